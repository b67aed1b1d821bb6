using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using eNet;
using Xunit;

/// <summary>
/// The profile manager page. eNetControl is not in the build yet, so the page is made the way
/// MainControl makes it, with a main page that answers the page's messages as eNetControl's
/// WndProc does (1301 answered by 1300 with the active name; 1279 noted).
/// </summary>
[Collection("native")]
public class Issue10PagesTests
{
    static readonly Type ModuleType = typeof(FrmMessage).Assembly.GetType("Module");
    string dir;

    class MainPage : Alririo.Empowering.Windows.Forms.UserControl, eNetControlInterface
    {
        public string Active;
        public IntPtr PfMgr;
        public List<int> Got = new List<int>();
        protected override unsafe void WndProc(ref Message m)
        {
            if (m.Msg == 1301)
            {
                PfMgr = m.LParam;
                byte[] b = Encoding.Default.GetBytes(Active + "\0");
                byte* p = (byte*)Pointer.Unbox(ModuleType.GetMethod("apj").Invoke(null, new object[] { (uint)b.Length }));
                for (int i = 0; i < b.Length; i++) p[i] = b[i];
                Send(m.LParam, 1300, (int)(long)p);
            }
            else if (m.Msg == 1279) Got.Add(1279);
            else base.WndProc(ref m);
        }
        public void updateAssocInfo() { }
        public unsafe void getScanAPList(HWND__* h) { }
        public string get_ActiveProfileName() { return Active; }
        public string getText(string tag) { return tag; }
        public void RepairConn() { }
        public void toSetDHCPMode() { }
    }

    static void Send(IntPtr to, int msg, int lParam) =>
        ModuleType.GetMethod("SendMessageA").Invoke(null, new object[] { to, (uint)msg, 0u, lParam });

    MainPage main;
    eNetPfManagerControl page;

    public Issue10PagesTests()
    {
        dir = Path.Combine(Path.GetTempPath(), "enet10-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("ENET_STANDIN_DIR", dir);
        main = new MainPage { Active = "Office" };
        page = new eNetPfManagerControl(main, main.Handle);
        foreach (string n in new[] { "Home", "Office", "Travel" }) Seed(n);
        Form host = new Form();
        host.Controls.Add(page);
        host.Show();
        Send(page.Handle, 1296, 0);
    }

    unsafe void Seed(string name)
    {
        ALRIRIO_ENM_PROFILE p = new ALRIRIO_ENM_PROFILE();
        byte[] b = Encoding.Default.GetBytes(name);
        for (int i = 0; i < b.Length; i++) p.Name[i] = (sbyte)b[i];
        fixed (byte* f = Encoding.Default.GetBytes(Path.Combine(dir, "folder26", "Profile.dat") + "\0"))
            ModuleType.GetMethod("apv").Invoke(null, new object[] { IntPtr.Zero, (IntPtr)f, p });
    }

    static T F<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

    static void Click(object o, string button) => F<Button>(o, button).PerformClick();

    static void Answer<T>(Action<T> act) where T : Form
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null) return;
            timer.Stop();
            act(form);
        };
        timer.Start();
    }

    ListBox List => F<ListBox>(page, "lstProfile");
    string[] Items => List.Items.Cast<string>().ToArray();

    void Select(string name) => List.SelectedItem = name;

    /// <summary>Rows drawn with the check image: the image is made red to be seen.</summary>
    string[] Marked()
    {
        F<PictureBox>(page, "imgCheck").Image = new Bitmap(16, 16);
        using (Graphics g = Graphics.FromImage(F<PictureBox>(page, "imgCheck").Image)) g.Clear(Color.Red);
        MethodInfo draw = page.GetType().GetMethod("lstProfile_DrawItem", BindingFlags.Instance | BindingFlags.NonPublic);
        List<string> marked = new List<string>();
        for (int i = 0; i < List.Items.Count; i++)
            using (Bitmap bmp = new Bitmap(300, 22))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                draw.Invoke(page, new object[] { List, new DrawItemEventArgs(g, List.Font, new Rectangle(0, 0, 300, 22), i, DrawItemState.None) });
                if (bmp.GetPixel(10, 11).ToArgb() == Color.Red.ToArgb()) marked.Add((string)List.Items[i]);
            }
        return marked.ToArray();
    }

    [Fact]
    public void ListShowsTheProfilesWithTheActiveOneMarked_AndHandsItsHandleToTheMainPage()
    {
        Assert.Equal(new[] { "Home", "Office", "Travel" }, Items);
        Assert.Equal(new[] { "Office" }, Marked());
        Assert.Equal(page.Handle, main.PfMgr);
        Assert.False(F<Button>(page, "btnDeleteProfile").Enabled);
        Select("Home");
        Assert.True(F<Button>(page, "btnDeleteProfile").Enabled && F<Button>(page, "btnEditProfile").Enabled);
    }

    [Fact]
    public void DeleteRemovesTheProfile_ButNotTheActiveOne()
    {
        Select("Home");
        Answer<FrmMessage>(m => Click(m, "YesOK"));
        Click(page, "btnDeleteProfile");
        Assert.Equal(new[] { "Office", "Travel" }, Items);

        Select("Office");
        Answer<FrmMessage>(m => Click(m, "YesOK"));
        Click(page, "btnDeleteProfile");
        Assert.Equal(new[] { "Office", "Travel" }, Items);
    }

    [Fact]
    public void RenameKeepsTheActiveMark_AndAnExistingNameIsRefused()
    {
        Select("Office");
        Answer<FrmRename>(r => { r.txtNewProfileName.Text = "Work"; Click(r, "btnOK"); });
        Click(page, "btnRenameProfile");
        Assert.Equal(new[] { "Home", "Travel", "Work" }, Items);
        Assert.Equal(new[] { "Work" }, Marked());
        Application.DoEvents();
        Assert.Contains(1279, main.Got);

        Select("Home");
        Answer<FrmRename>(r =>
        {
            r.txtNewProfileName.Text = "Travel";
            Answer<FrmMessage>(m => Click(m, "NoCancel"));
            Click(r, "btnOK");
            Assert.True(r.Visible);
            r.DialogResult = DialogResult.Cancel;
        });
        Click(page, "btnRenameProfile");
        Assert.Equal(new[] { "Home", "Travel", "Work" }, Items);
    }

    [Fact]
    public void NewAndEditOpenTheirDialogs_AndTellTheMainPage()
    {
        Answer<FrmPfWizard>(w => { F<TextBox>(w, "txtName").Text = "Cafe"; Click(w, "btnOK"); });
        Click(page, "btnNewProfile");
        Assert.Contains("Cafe", Items);
        Application.DoEvents();
        Assert.Single(main.Got);

        Select("Cafe");
        Answer<FrmPfEdit>(w => { F<TextBox>(w, "txtName").Text = "Bistro"; Click(w, "btnOK"); });
        Click(page, "btnEditProfile");
        Assert.Equal(new[] { "Bistro", "Home", "Office", "Travel" }, Items);
        Application.DoEvents();
        Assert.Equal(2, main.Got.Count);
    }

    [Fact]
    public void ExportListsTheProfiles()
    {
        string[] listed = null;
        Answer<FrmExportProfile>(x => { listed = F<CheckedListBox>(x, "lstProfile").Items.Cast<string>().ToArray(); x.Hide(); });
        Click(page, "btnExportProfile");
        Assert.Equal(new[] { "Home", "Office", "Travel" }, listed);

    }

    [Fact]
    public void BusyMainPageDisablesThePage()
    {
        Send(page.Handle, 1337, 0);
        Assert.False(F<Button>(page, "btnNewProfile").Enabled || List.Enabled);
        Send(page.Handle, 1336, 0);
        Assert.True(F<Button>(page, "btnNewProfile").Enabled && List.Enabled);
    }
}
