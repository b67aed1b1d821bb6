/*
 * Drives the profile dialogs directly: save, rename, export, import, new and edit. Each writes to
 * a profile file under the test's directory, and the results are read back through the native
 * PFMgrAPI_Read. The constructor gives every test its own fresh directory, and Db follows whatever
 * dir currently holds.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using eNet;
using Xunit;
using static Kit;

[Collection("native")]
public class ProfileTests
{
    string dir;

    public ProfileTests() { dir = StandIn("enet6-"); }

    string Db => Path.Combine(dir, "folder26", "Profile.dat");

    /// <summary>
    /// Pins null-terminated ANSI copies of the path and the name and passes them, with the address
    /// of a local struct, to PFMgrAPI_Read. A nonzero result means the profile was found and the
    /// struct was filled. Zero gives null.
    /// </summary>
    static unsafe ALRIRIO_ENM_PROFILE? Read(string file, string name)
    {
        ALRIRIO_ENM_PROFILE p;
        fixed (byte* f = Encoding.Default.GetBytes(file + "\0"), n = Encoding.Default.GetBytes(name + "\0"))
        {
            object r = ModuleType.GetMethod("PFMgrAPI_Read").Invoke(null, new object[] {
                IntPtr.Zero, (IntPtr)f, (IntPtr)n, (IntPtr)(&p) });
            // For example, reading "Office" after only Home and Travel were imported into a fresh
            // directory returns null.
            return (int)r != 0 ? p : (ALRIRIO_ENM_PROFILE?)null;
        }
    }

    /// <summary>
    /// Reads the Name buffer up to its first NUL.
    /// </summary>
    static unsafe string Name(ALRIRIO_ENM_PROFILE p) => new string(p.Name);
    /// <summary>
    /// AP entries are 33 elements apart, so entry 1 starts at element 33 of APList.
    /// </summary>
    static unsafe string AP(ALRIRIO_ENM_PROFILE p, int i) => new string(p.APList + 33 * i);

    unsafe FrmSaveProfile SaveNew(string name, ALRIRIO_ENM_PROFILE* current)
    {
        // Mode 1 with "Home" as the active profile. The radio button then makes the dialog save
        // under the typed name instead of the active one.
        FrmSaveProfile form = new FrmSaveProfile();
        form.SetMode(1);
        form.setActiveProfile("Home");
        form.setCurrentProfile(current);
        form.Show();
        F<RadioButton>(form, "RBSave2NewProfile").Checked = true;
        F<TextBox>(form, "Edit1").Text = name;
        Press(form, "btnYesOK");
        return form;
    }

    [Fact]
    public unsafe void SaveToCurrentProfileThenReadItBack()
    {
        // The record's own name is not used: saving to the current profile stores it under the
        // active name "Home", with its policy of 2 and its two APs.
        ALRIRIO_ENM_PROFILE current = Record("ignored", 2, "CafeNet", "Office");
        FrmSaveProfile form = new FrmSaveProfile();
        form.SetMode(1);
        form.setActiveProfile("Home");
        form.setCurrentProfile(&current);
        form.Show();
        Assert.Equal("Save profile", form.Text);
        Press(form, "btnYesOK");
        Assert.True(form.isOKPressed());
        // The save type is 0 for the current profile and 1 for a new one.
        Assert.Equal(0, form.getSaveType());
        ALRIRIO_ENM_PROFILE back = Read(Db, "Home").Value;
        Assert.Equal("Home", Name(back));
        Assert.Equal(2, back.SwitchPolicy);
        Assert.Equal(2, back.APCount);
        Assert.Equal("Office", AP(back, 1));
    }

    [Fact]
    public unsafe void SecondSaveUnderTheSameNameAsksToOverwrite()
    {
        ALRIRIO_ENM_PROFILE first = Record("", 1), second = Record("", 3);
        FrmSaveProfile form = SaveNew("Work", &first);
        Assert.True(form.isOKPressed());
        Assert.False(form.isOverWrite());

        Answer<FrmMessage>(m => Press(m, "NoCancel"));
        // "work" clashes with "Work" regardless of case. Answering No cancels the save and leaves
        // the stored policy at 1.
        form = SaveNew("work", &second);
        Assert.False(form.isOKPressed());
        Assert.Equal(1, Read(Db, "Work").Value.SwitchPolicy);

        Answer<FrmMessage>(m => { Assert.Equal("Yes", F<Button>(m, "YesOK").Text); Press(m, "YesOK"); });
        form = SaveNew("Work", &second);
        Assert.True(form.isOKPressed() && form.isOverWrite());
        Assert.Equal(1, form.getSaveType());
        Assert.Equal("Work", form.getProfileName());
        Assert.Equal(3, Read(Db, "Work").Value.SwitchPolicy);
    }

    /// <summary>A std::vector of std::string, laid out as the 32-bit runtime does, in low memory.</summary>
    static unsafe void* Vector(params string[] names)
    {
        MethodInfo malloc = ModuleType.GetMethod("malloc");
        // Allocates a 16-byte header plus 28 bytes per string through the module's malloc. The
        // header holds the begin pointer at offset 4, and the end and capacity pointers at 8 and
        // 12. Each string keeps its text inline from offset 4, its length at 20 and capacity 15 at
        // 24. Each name must therefore fit in 15 bytes. For two names the block is 72 bytes, and
        // the end pointer is first plus 56.
        byte* v = (byte*)Pointer.Unbox(malloc.Invoke(null, new object[] { (uint)(16 + 28 * names.Length) }));
        byte* first = v + 16;
        *(int*)(v + 4) = (int)(long)first;
        *(int*)(v + 8) = *(int*)(v + 12) = (int)(long)(first + 28 * names.Length);
        for (int i = 0; i < names.Length; i++)
        {
            byte* s = first + 28 * i;
            byte[] b = Encoding.Default.GetBytes(names[i] + "\0");
            Marshal.Copy(b, 0, (IntPtr)(s + 4), b.Length);
            *(int*)(s + 20) = b.Length - 1;
            *(int*)(s + 24) = 15;
        }
        return v;
    }

    [Fact]
    public unsafe void RenameToANameInUseIsRefusedUnlessOverwritten()
    {
        FrmRename form = new FrmRename();
        form.setProfileNames((std.vector*)Vector("Home", "Work"));
        form.setActiveProfileName("Home");
        form.Show();
        Answer<FrmMessage>(m => Press(m, "NoCancel"));
        // A name differing only in case still counts as in use. After No, the dialog stays open
        // and nothing is marked for overwrite.
        form.txtNewProfileName.Text = "work";
        Press(form, "btnOK");
        Assert.True(form.Visible);
        Assert.False(form.isOverwriteProfile());

        Answer<FrmMessage>(m => Press(m, "YesOK"));
        // Overwriting the active profile's own name sets both overwrite flags.
        form.txtNewProfileName.Text = "Home";
        Press(form, "btnOK");
        Assert.Equal(DialogResult.OK, form.DialogResult);
        Assert.Equal("Home", form.getprofileName());
        Assert.True(form.isOverwriteProfile() && form.isOverwriteActiveProfile());
    }

    unsafe void Seed(string name, int policy)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Db));
        // Every call adds one profile to the same file, so three seeds give the three names the
        // export list shows.
        Store(Db, Record(name, policy, "AP-" + name));
    }

    unsafe FrmImportProfile Import(string file, string password)
    {
        FrmImportProfile form = new FrmImportProfile(null);
        form.Show();
        F<TextBox>(form, "FileName").Text = file;
        // The password prompt appears while openFile runs. For "wrong", the message that follows
        // is answered before OK is pressed.
        Answer<FrmPassword>(p =>
        {
            F<TextBox>(p, "txtPassword").Text = password;
            if (password == "wrong")
                Answer<FrmMessage>(m => Press(m, "YesOK"));
            Press(p, "btnOK");
        });
        Call(form, "openFile");
        return form;
    }

    [Fact]
    public unsafe void ExportTwoOfThreeThenImportWithRightAndWrongPassword()
    {
        Seed("Home", 1); Seed("Office", 2); Seed("Travel", 3);
        string file = Path.Combine(dir, "export.pf");
        FrmExportProfile export = new FrmExportProfile();
        export.Show();
        CheckedListBox list = F<CheckedListBox>(export, "lstProfile");
        Assert.Equal(new[] { "Home", "Office", "Travel" }, list.Items.Cast<string>().ToArray());
        F<TextBox>(export, "txtFileName").Text = file;
        // ticked and unticked by keyboard (no selection change): Export follows the ticks
        list.SetItemChecked(0, true);
        Assert.True(F<Button>(export, "btnExport").Enabled);
        list.SetItemChecked(0, false);
        Assert.False(F<Button>(export, "btnExport").Enabled);
        list.SetItemChecked(0, true);
        list.SetItemChecked(2, true);
        F<CheckBox>(export, "cbPassword").Checked = true;
        F<TextBox>(export, "txtPassword").Text = "secret";
        F<TextBox>(export, "txtConfirmPassword").Text = "secret";
        Press(export, "btnExport");
        Assert.Equal(DialogResult.OK, export.DialogResult);

        // Switches to a fresh directory, so the import starts with no profile file. The export
        // file keeps its earlier path.
        dir = StandIn("enet6-");
        FrmImportProfile import = Import(file, "secret");
        CheckedListBox clb = F<CheckedListBox>(import, "CLB_Profile");
        Assert.Equal(new[] { "Home", "Travel" }, clb.Items.Cast<string>().ToArray());
        clb.SetItemChecked(0, true);
        clb.SetItemChecked(1, true);
        Click(import, "btnImport_Click");
        // Only the two exported profiles arrive, and Travel keeps its policy of 3.
        Assert.Equal(3, Read(Db, "Travel").Value.SwitchPolicy);
        Assert.NotNull(Read(Db, "Home"));
        Assert.Null(Read(Db, "Office"));

        import = Import(file, "wrong");
        // After the wrong password, nothing is loaded.
        Assert.Empty(F<CheckedListBox>(import, "CLB_Profile").Items);
    }

    [Fact]
    public unsafe void NewAndEditWriteTheProfileFields()
    {
        FrmPfWizard wizard = new FrmPfWizard();
        bool closed = false;
        wizard.Closed += (s, e) => closed = true;
        wizard.Show();
        F<TextBox>(wizard, "txtName").Text = "Cafe";
        F<ComboBox>(wizard, "cbPolicy").SelectedIndex = 3;
        // The blank line is dropped, so two APs are stored and "Mocha" becomes entry 1.
        F<TextBox>(wizard, "txtAPList").Lines = new[] { "Latte", "", "Mocha" };
        Press(wizard, "btnOK");
        Assert.True(closed);
        ALRIRIO_ENM_PROFILE p = Read(Db, "Cafe").Value;
        Assert.Equal(3, p.SwitchPolicy);
        Assert.Equal(2, p.APCount);
        Assert.Equal("Mocha", AP(p, 1));

        FrmPfEdit edit = new FrmPfEdit("Cafe");
        edit.Show();
        Assert.Equal(new[] { "Latte", "Mocha" }, F<TextBox>(edit, "txtAPList").Lines);
        F<TextBox>(edit, "txtName").Text = "Bistro";
        F<ComboBox>(edit, "cbPolicy").SelectedIndex = 1;
        Press(edit, "btnOK");
        // Saving the edit under a new name removes the old entry.
        Assert.Null(Read(Db, "Cafe"));
        Assert.Equal(1, Read(Db, "Bistro").Value.SwitchPolicy);
    }
}
