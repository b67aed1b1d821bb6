/*
 * Hosts a MainControl on a form and drives its profile manager page and settings page, checking
 * that each action reaches the main page and that the options persist. The constructor records the
 * four registry options and seeds a profile file with three profiles. Dispose writes the options
 * back and deletes the directory. Each test that needs the pages calls Open first, which waits
 * until "Office" is active and all three profiles are listed. Dialogs are answered by registering
 * a handler with Answer before the press that opens them, and Pump waits for changes the pages
 * make later.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using eNet;
using Microsoft.Win32;
using Xunit;
using static Kit;
using Timer = System.Windows.Forms.Timer;

/// <summary>
/// The profile manager page and the settings page, built as the plug-in builds them
/// (MainControl: the settings page, the main page given its handle, the profile page given the
/// main page's), so the pages' messages go to the real main page.
/// </summary>
[Collection("native")]
public class PagesTests : IDisposable
{
    /// <summary>
    /// Registry value names that are also the settings page's check box names. Dispose restores
    /// them by index from saved, so the order must stay the same in both.
    /// </summary>
    static readonly string[] Options = { "UseSSO", "AutoAssociation", "AutoSwitch", "AutoRun" };
    string dir;
    /// <summary>
    /// Registry values found before the test, in Options order. A null entry means the value did
    /// not exist, so Dispose deletes it rather than writing it.
    /// </summary>
    object[] saved;
    Form host = new Form();
    MainControl control;
    eNetControl main;
    eNetPfManagerControl page;
    eNetSettingsControl settings;

    static void Send(IntPtr to, int msg, int lParam) =>
        ModuleType.GetMethod("SendMessageA").Invoke(null, new object[] { to, (uint)msg, 0u, lParam });

    public PagesTests()
    {
        dir = StandIn("enet10-");
        // Db lives under this folder, so it must exist before the seeding below writes the file.
        Directory.CreateDirectory(Path.Combine(dir, "folder26"));
        // the options are the user's: kept and put back by Dispose
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(eNetSettingsControl.KEY))
            saved = Options.Select(o => key.GetValue(o)).ToArray();
        // Seeds three profiles with a switch policy of 0, each listing one network named after it
        // ("HomeNet" and so on). The AutoAssociation test matches these names against the device's
        // networks.
        foreach (string n in new[] { "Home", "Office", "Travel" }) Store(Db, Record(n, 0, n + "Net"));
    }

    // the pages as the plug-in makes them; "Office" chosen on the main page (no network of it in
    // range, so it is active at once)
    void Open(params string[] device)
    {
        // Device lines must be written before MainControl is built, since the pages read the
        // device as they start.
        Device(dir, device);
        control = new MainControl(IntPtr.Zero, false);
        main = control.eNet; page = control.pfMgr; settings = control.Settings;
        host.ClientSize = control.Size;
        host.Controls.Add(control);
        host.Show();
        // Selecting on the main page's combo box applies that profile. The wait covers both the
        // activation and the profile page's list filling to three rows, which arrive separately.
        MainList.SelectedItem = "Office";
        Pump(() => main.m_activeProfileName == "Office" && Items.Length == 3);
    }

    public void Dispose()
    {
        // Disposing the form also disposes the MainControl it holds, and with it the three pages.
        host.Dispose();
        // A value that was absent before the test is deleted rather than set, so a run leaves the
        // user's key as it found it.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(eNetSettingsControl.KEY))
            for (int i = 0; i < Options.Length; i++)
                if (saved[i] == null) key.DeleteValue(Options[i], false);
                else key.SetValue(Options[i], saved[i]);
        Directory.Delete(dir, true);
    }

    string Db => Path.Combine(dir, "folder26", "Profile.dat");

    /// <summary>
    /// Waits up to 4000 ms for the condition.
    /// </summary>
    static void Pump(Func<bool> done) => Kit.Pump(done, 4000, 1);

    ComboBox MainList => F<ComboBox>(main, "ProfileList");
    string[] MainItems => MainList.Items.Cast<string>().ToArray();

    ListBox List => F<ListBox>(page, "lstProfile");
    string[] Items => List.Items.Cast<string>().ToArray();

    void Select(string name) => List.SelectedItem = name;

    /// <summary>Rows drawn with the check image: the image is made red to be seen.</summary>
    string[] Marked()
    {
        // Replaces the check picture with a solid red 16x16 bitmap, then calls the list's
        // owner-draw handler for each row onto its own 300x22 bitmap. A row counts as marked only
        // when pixel (10, 11) comes out red, so any row drawn without the check image fails the
        // test at that point.
        F<PictureBox>(page, "imgCheck").Image = new Bitmap(16, 16);
        using (Graphics g = Graphics.FromImage(F<PictureBox>(page, "imgCheck").Image)) g.Clear(Color.Red);
        MethodInfo draw = page.GetType().GetMethod("lstProfile_DrawItem", BindingFlags.Instance | BindingFlags.NonPublic);
        List<string> marked = new List<string>();
        for (int i = 0; i < List.Items.Count; i++)
            using (Bitmap bmp = new Bitmap(300, 22))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                draw.Invoke(page, new object[] { List, new DrawItemEventArgs(g, List.Font, new Rectangle(0, 0, 300, 22), i, DrawItemState.None) });
                // Colours are compared by ARGB because Color equality also compares the colour's
                // name, and a pixel read back never equals the named Color.Red.
                if (bmp.GetPixel(10, 11).ToArgb() == Color.Red.ToArgb()) marked.Add((string)List.Items[i]);
            }
        return marked.ToArray();
    }

    [Fact]
    public void ListShowsTheProfilesWithTheActiveOneMarked()
    {
        Open();
        // The list is sorted by name.
        Assert.Equal(new[] { "Home", "Office", "Travel" }, Items);
        Assert.Equal(new[] { "Office" }, Marked());
        // With no row selected, Delete stays disabled. Selecting a profile that is not the active
        // one enables both Delete and Edit.
        Assert.False(F<Button>(page, "btnDeleteProfile").Enabled);
        Select("Home");
        Assert.True(F<Button>(page, "btnDeleteProfile").Enabled && F<Button>(page, "btnEditProfile").Enabled);
    }

    [Fact]
    public void DeleteRemovesTheProfile_ButNotTheActiveOne()
    {
        Open();
        Select("Home");
        // The confirmation appears during the press, so its answer must be registered first.
        Answer<FrmMessage>(m => Press(m, "YesOK"));
        Press(page, "btnDeleteProfile");
        Assert.Equal(new[] { "Office", "Travel" }, Items);
        // The main page's combo box is refreshed later than the page's list, so it is polled.
        Pump(() => MainItems.Length == 2);
        Assert.Equal(new[] { "Office", "Travel" }, MainItems);

        // The active profile stays listed even after the deletion is confirmed.
        Select("Office");
        Answer<FrmMessage>(m => Press(m, "YesOK"));
        Press(page, "btnDeleteProfile");
        Assert.Equal(new[] { "Office", "Travel" }, Items);
    }

    [Fact]
    public void RenameKeepsTheActiveProfileActive_AndAnExistingNameIsReplacedOnlyWhenAgreed()
    {
        Open();
        Select("Office");
        // Renaming the active profile also moves the main page's active name and its selection to
        // the new name.
        Answer<FrmRename>(r => { r.txtNewProfileName.Text = "Work"; Press(r, "btnOK"); });
        Press(page, "btnRenameProfile");
        Assert.Equal(new[] { "Home", "Travel", "Work" }, Items);
        Assert.Equal(new[] { "Work" }, Marked());
        Assert.Equal("Work", main.m_activeProfileName);
        Assert.Equal("Work", MainList.SelectedItem);

        Select("Home");
        // Each message handler is registered just before the OK press that shows it. After No, the
        // rename dialog stays open. After Yes, "Travel" is replaced by the renamed "Home", which
        // leaves two profiles.
        Answer<FrmRename>(r =>
        {
            r.txtNewProfileName.Text = "Travel";
            Answer<FrmMessage>(m => Press(m, "NoCancel"));
            Press(r, "btnOK");
            Assert.True(r.Visible);
            Answer<FrmMessage>(m => Press(m, "YesOK"));
            Press(r, "btnOK");
        });
        Press(page, "btnRenameProfile");
        Assert.Equal(new[] { "Travel", "Work" }, Items);
    }

    [Fact]
    public void NewAndEditOpenTheirDialogs_AndTheMainPageListsTheResult()
    {
        Open();
        // The wizard writes the new profile itself on OK. The page then reloads its list, and the
        // main page follows later.
        Answer<FrmPfWizard>(w => { F<TextBox>(w, "txtName").Text = "Cafe"; Press(w, "btnOK"); });
        Press(page, "btnNewProfile");
        Assert.Contains("Cafe", Items);
        Pump(() => MainItems.Contains("Cafe"));
        Assert.Contains("Cafe", MainItems);

        Select("Cafe");
        Answer<FrmPfEdit>(w => { F<TextBox>(w, "txtName").Text = "Bistro"; Press(w, "btnOK"); });
        Press(page, "btnEditProfile");
        // Edit saves under the new name and drops "Cafe", so the sorted list puts "Bistro" first.
        Assert.Equal(new[] { "Bistro", "Home", "Office", "Travel" }, Items);
        Pump(() => MainItems.Contains("Bistro"));
        Assert.Contains("Bistro", MainItems);
    }

    [Fact]
    public void ImportedProfilesAreListedOnBothPages_ExportListsTheProfiles()
    {
        Open();
        string file = Path.Combine(dir, "import.pf");
        // Writes a one-profile file to import from.
        Store(file, Record("Cafe", 0, "CafeNet"));
        Answer<FrmImportProfile>(x =>
        {
            F<TextBox>(x, "FileName").Text = file;
            // openFile loads the file's profiles into CLB_Profile. Only the checked entry is
            // imported when the import handler is called.
            Call(x, "openFile");
            F<CheckedListBox>(x, "CLB_Profile").SetItemChecked(0, true);
            Click(x, "btnImport_Click");
        });
        Press(page, "btnImportProfile");
        Assert.Equal(new[] { "Cafe", "Home", "Office", "Travel" }, Items);
        Pump(() => MainItems.Contains("Cafe"));
        Assert.Contains("Cafe", MainItems);

        string[] listed = null;
        // Captures the export dialog's names, then hides it, which ends the dialog without
        // exporting anything.
        Answer<FrmExportProfile>(x => { listed = F<CheckedListBox>(x, "lstProfile").Items.Cast<string>().ToArray(); x.Hide(); });
        // called as a click calls it: under Mono the host window reads disabled after a modal dialog
        Click(page, "btnExportProfile_Click");
        // The page's list is sorted, so the export list is compared after sorting.
        Assert.Equal(Items, listed.OrderBy(n => n));
    }

    [Fact]
    public void BusyMainPageDisablesThePage()
    {
        Open();
        // Marks the main page busy. The profile page is disabled afterwards rather than during the
        // call, so the test waits for it.
        Call(main, "changeButtonsState1");
        Pump(() => !List.Enabled);
        Assert.False(F<Button>(page, "btnNewProfile").Enabled || List.Enabled);
        Call(main, "changeButtonsState2");
        Pump(() => List.Enabled);
        Assert.True(F<Button>(page, "btnNewProfile").Enabled && List.Enabled);
    }

    CheckBox Option(string name) => F<CheckBox>(settings, name);

    [Fact]
    public void OptionsSurviveRecreatingTheSettingsPage()
    {
        // No MainControl is built here: two settings pages, made one after the other, show whether
        // each toggle is written through to the registry and read back.
        bool[] before;
        using (eNetSettingsControl first = new eNetSettingsControl())
        {
            before = Options.Select(o => F<CheckBox>(first, o).Checked).ToArray();
            // Inverts every option on the first page, so the second page must show the inverse of
            // each starting value.
            foreach (string o in Options) F<CheckBox>(first, o).Checked = !F<CheckBox>(first, o).Checked;
        }
        using (eNetSettingsControl second = new eNetSettingsControl())
            Assert.Equal(before.Select(b => !b), Options.Select(o => F<CheckBox>(second, o).Checked));
    }

    [Fact]
    public void AnAppliedProfileReloadsTheSettings()
    {
        Open();
        bool was = Option("AutoRun").Checked;
        // Writes the inverse of AutoRun straight into the registry, outside the page. Only
        // applying a profile below makes the settings page read it again.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(eNetSettingsControl.KEY))
            key.SetValue("AutoRun", was ? 0 : 1);
        MainList.SelectedItem = "Home";
        Pump(() => Option("AutoRun").Checked != was);
        Assert.NotEqual(was, Option("AutoRun").Checked);
    }

    [Fact]
    public void AutoAssociationAndAutoSwitchAreHonouredByTheMainPage()
    {
        // Two access points, HomeNet and TravelNet, plus the adapter line. Associations appear in
        // wlan.txt as "assoc" lines.
        Open("ap 80 0 1 6 00:11:22:33:44:55 HomeNet", "ap 60 0 1 1 00:11:22:33:44:77 TravelNet", WlanAdapter);
        // With AutoAssociation off, applying Home must not write any association.
        Option("AutoAssociation").Checked = false;
        MainList.SelectedItem = "Home";
        Pump(() => main.m_activeProfileName == "Home");
        Assert.DoesNotContain("assoc", File.ReadAllText(Path.Combine(dir, "wlan.txt")));

        Option("AutoAssociation").Checked = true;
        Option("AutoSwitch").Checked = true;
        MainList.SelectedItem = "Office";
        Pump(() => main.m_activeProfileName == "Office");
        // the card roams to Travel's network: the page switches to Travel
        File.AppendAllText(Path.Combine(dir, "wlan.txt"), "assoc TravelNet\n");
        Pump(() => main.m_activeProfileName == "Travel");
        Assert.Equal("Travel", main.m_activeProfileName);

        Option("AutoSwitch").Checked = false;
        // The file is rewritten so the card is associated with HomeNet.
        File.WriteAllLines(Path.Combine(dir, "wlan.txt"), new[] { "ap 80 0 1 6 00:11:22:33:44:55 HomeNet", "assoc HomeNet", WlanAdapter });
        // The label waits until the page has seen the new association. The next wait is expected
        // to run out, because with AutoSwitch off "Travel" must stay active.
        Pump(() => F<Label>(main, "lblWLANAPName").Text == "HomeNet");
        Pump(() => main.m_activeProfileName != "Travel");
        Assert.Equal("Travel", main.m_activeProfileName);
    }

    void OpensAndClosePageCloses<T>(string button, string field) where T : Form
    {
        Form seen = null;
        // The dialog must be the one stored in the given settings field. ClosePage, called while
        // the dialog is open, must dispose it and clear that field.
        Answer<T>(d => { seen = d; Assert.Same(d, F<Form>(settings, field)); settings.ClosePage(); });
        Click(settings, button);
        Assert.True(seen is T && seen.IsDisposed);
        Assert.Null(F<Form>(settings, field));
    }

    [Fact]
    public void SettingsButtonsOpenTheirDialogs()
    {
        Open();
        OpensAndClosePageCloses<FrmNetInfo>("btnNetInfo_Click", "m_pFrmNetInfo");
        OpensAndClosePageCloses<FrmVPNSettings>("btnVPNSetting_Click", "m_pVPNSetting");
        OpensAndClosePageCloses<eNMWirelessMgrUI.CCXSetting>("btnCCXv4Settings_Click", "m_pfrmCCXv4Settings");
        OpensAndClosePageCloses<FrmAIDGroups>("btnAIDGroup_Click", "m_pfrmAIDGroups");
    }

    [Fact]
    public void NetworkCardButtonsOpenTheNetworkConnectionsAtTheirCard()
    {
        Open();
        string display = Environment.GetEnvironmentVariable("DISPLAY");
        // The clicks log their commands to control.txt in dir. DISPLAY is restored in finally even
        // when a wait or assertion fails.
        Environment.SetEnvironmentVariable("DISPLAY", null); // the stand-in then shows no window
        try
        {
            Click(settings, "btnSetting_Click");
            string log = Path.Combine(dir, "control.txt");
            // Waits for the first line to be complete before the second click, so the log has
            // exactly two lines in click order.
            Pump(() => File.Exists(log) && File.ReadAllText(log).Contains("\n"));
            Click(settings, "btnSetting1_Click");
            Pump(() => File.ReadAllLines(log).Length == 2);
            Assert.Equal(new[] { "ncpa.cpl Wireless Network Connection", "ncpa.cpl Local Area Connection" }, File.ReadAllLines(log));
        }
        finally { Environment.SetEnvironmentVariable("DISPLAY", display); }
    }
}
