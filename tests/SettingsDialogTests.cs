/*
 * Drives the settings dialogs through their private controls and handlers, reading results from
 * files in a folder that StandIn creates and names in ENET_STANDIN_DIR. The adapter info form and
 * the AID group list are filled from lines of wlan.txt. The VPN dialog's add, edit and remove
 * reach rasphone.pbk, and the VPN and CCX choices persist across new dialog instances. Modal
 * dialogs are handled by Answer, whose timer fires while the dialog's loop runs, so each Answer
 * call must come before the Click or ShowDialog that opens the dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eNet;
using RadioListBox = Alririo.Empowering.Windows.Forms.RadioListBox;
using Xunit;
using static Kit;

// The settings dialogs, opened the way the settings page opens them (eNetSettingsControl.cs),
// against a fresh stand-in folder.
[Collection("native")]
public class SettingsDialogTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own folder and files
    /// written by one test never reach another.
    /// </summary>
    private readonly string dir = StandIn("enet7-");

    public void Dispose()
    {
        // The recursive delete removes whatever the dialogs wrote there, such as rasphone.pbk.
        Directory.Delete(dir, true);
    }

    private string PhoneBook()
    {
        string path = Path.Combine(dir, "rasphone.pbk");
        // A missing file reads as "", the same as an emptied one, so the remove step can assert ""
        // in either case.
        return File.Exists(path) ? File.ReadAllText(path) : "";
    }

    [Fact]
    public void NetInfoShowsTheAdaptersOfTheStateFile()
    {
        // Two pipe-separated adapter lines surround an unrelated scan line. eth0 ends in 1|1|100
        // and is expected as Connected at 100 Mbps. wlan0 ends in 0|0|54 and is expected as
        // Disconnected at 54 Mbps. The scan line must not break the parse.
        File.WriteAllText(Path.Combine(dir, "wlan.txt"),
            "adapter eth0|Wired Card|6|00-11-22-33-44-55|192.168.5.20|255.255.255.0|192.168.5.1|1|1|100|{AAAA-1}\n" +
            "scan something else\n" +
            "adapter wlan0|Wireless Card|71|66-77-88-99-AA-BB|10.1.2.3|255.0.0.0|10.0.0.1|0|0|54|{BBBB-2}\n");
        FrmNetInfo form = new FrmNetInfo();
        string text = F<RichTextBox>(form, "RichEdit1").Text;
        string[] wired = { "Wired Card", "{AAAA-1}", "00-11-22-33-44-55", "192.168.5.20", "192.168.5.1", "Connected", "100 Mbps" };
        string[] wireless = { "Wireless Card", "{BBBB-2}", "10.1.2.3", "255.0.0.0", "Disconnected", "54 Mbps" };
        foreach (string s in wired.Concat(wireless))
            Assert.Contains(s, text);
        // Adapters are listed in file order.
        Assert.True(text.IndexOf("Wired Card") < text.IndexOf("Wireless Card"));
        // The names after "adapter" land in the form's default card fields: eth0 as LAN and wlan0
        // as WLAN.
        Assert.Equal("eth0", F<object>(form, "Default_LAN_Card"));
        Assert.Equal("wlan0", F<object>(form, "Default_WLAN_Card"));
        form.ClosePage();
    }

    // Fills the RAS dialog that the VPN dialog opens modally, then presses its OK.
    private static void AnswerRasDialog(Action<FrmAddRASConn> answer)
    {
        // The answer is armed before the caller clicks Add or Edit. The timer finds the RAS dialog
        // once its modal loop shows it, fills it, and invokes btnOK_Click directly.
        Answer<FrmAddRASConn>(dlg =>
        {
            answer(dlg);
            Click(dlg, "btnOK_Click");
        });
    }

    [Fact]
    public void VpnAddEditRemoveReachTheListAndThePhoneBook()
    {
        FrmVPNSettings form = new FrmVPNSettings();
        form.Show();
        RadioListBox list = F<RadioListBox>(form, "VPNList");
        Assert.Equal(0, list.Count);

        // The entry is typed into the RAS dialog. Add then writes one phone-book line: a leading
        // 2, then name, host, user and password separated by |.
        AnswerRasDialog(dlg =>
        {
            F<TextBox>(dlg, "txtName").Text = "Office";
            F<TextBox>(dlg, "txtHost").Text = "vpn1.example";
            F<TextBox>(dlg, "txtUser").Text = "ann";
            F<TextBox>(dlg, "txtPassword").Text = "secret";
        });
        Click(form, "btnVPNAdd_Click");
        Assert.Equal(1, list.Count);
        // The new entry is selected, and the list's IndexOf takes an index and returns that item's
        // text.
        Assert.Equal("Office", list.IndexOf(list.SelectedIndex));
        Assert.Equal("2|Office|vpn1.example|ann|secret\n", PhoneBook());

        // These are captured inside the answer so the test can check that Edit opened prefilled
        // with the stored host and user before the answer changed the host.
        string shownHost = null, shownUser = null;
        AnswerRasDialog(dlg =>
        {
            shownHost = F<TextBox>(dlg, "txtHost").Text;
            shownUser = F<TextBox>(dlg, "txtUser").Text;
            F<TextBox>(dlg, "txtHost").Text = "vpn2.example";
        });
        Click(form, "btnVPNEdit_Click");
        Assert.Equal("vpn1.example", shownHost);
        Assert.Equal("ann", shownUser);
        Assert.Equal("Office", list.IndexOf(0));
        // Edit rewrites the same line in place. The name is unchanged, the host is replaced, and
        // there is still only one line.
        Assert.Equal("2|Office|vpn2.example|ann|secret\n", PhoneBook());

        // Remove acts on the selected entry, so index 0 is selected explicitly. Afterwards the
        // phone book reads as empty.
        list.SelectedIndex = 0;
        Click(form, "btnVPNRemove_Click");
        Assert.Equal(0, list.Count);
        Assert.Equal("", PhoneBook());
        form.ClosePage();
    }

    [Fact]
    public void VpnListShowsOnlyVpnEntriesAndOkKeepsTheChoice()
    {
        // This file has a line starting with 1 and a line starting with 2. Only the 2 entry, Home,
        // appears in the VPN list.
        File.WriteAllText(Path.Combine(dir, "rasphone.pbk"), "1|Dial-up|555|a|b\n2|Home|h.example|c|d\n");
        FrmVPNSettings form = new FrmVPNSettings();
        RadioListBox list = F<RadioListBox>(form, "VPNList");
        Assert.Equal(new[] { "Home" }, list.Items.Cast<object>().Select(o => o.ToString()));

        F<CheckBox>(form, "CBenableVPN").Checked = true;
        F<RadioButton>(form, "RBVPNProgram").Checked = true;
        F<TextBox>(form, "VPNProgram").Text = "/opt/vpn/client";
        // OK stores the checkbox, the radio choice and the program path. A fresh form reading them
        // back proves they persisted.
        Click(form, "btnOK_Click");

        FrmVPNSettings again = new FrmVPNSettings();
        Assert.True(F<CheckBox>(again, "CBenableVPN").Checked);
        Assert.True(F<RadioButton>(again, "RBVPNProgram").Checked);
        Assert.Equal("/opt/vpn/client", F<TextBox>(again, "VPNProgram").Text);
        // The stored choice is put back to disabled with an empty program path, through the same
        // OK path.
        F<CheckBox>(again, "CBenableVPN").Checked = false;
        F<TextBox>(again, "VPNProgram").Text = "";
        Click(again, "btnOK_Click");
    }

    [Fact]
    public void AidGroupsListsThePacsOfTheStateFileByGroup()
    {
        // Lines read pac AID|description|group. Groups appear in first-seen order, each followed
        // by its PACs indented four spaces with two spaces between AID and description. A2
        // therefore joins Corp under A1, even though Lab's line comes between them.
        File.WriteAllText(Path.Combine(dir, "wlan.txt"),
            "pac A1|Head office|Corp\n" +
            "pac B7|Lab server|Lab\n" +
            "pac A2|Branch|Corp\n");
        FrmAIDGroups form = new FrmAIDGroups();
        ListBox list = F<ListBox>(form, "lstAIDGroups");
        Assert.Equal(new[] { "Corp", "    A1  Head office", "    A2  Branch", "Lab", "    B7  Lab server" },
            list.Items.Cast<object>().Select(o => o.ToString()));
        form.ClosePage();
    }

    // The page: m_pfrmCCXv4Settings = CCXv4Settings.Open(m_pMultiLang.getHandle()); ShowDialog().
    private static void PressOnCCX(eNMWirelessMgrUI.CCXSetting dlg, string button, Action<eNMWirelessMgrUI.CCXSetting> change)
    {
        // The answer is armed before ShowDialog. The timer applies the changes and invokes the
        // given handler, ShowDialog returns after that, and ClosePage then releases the dialog.
        Answer<eNMWirelessMgrUI.CCXSetting>(d =>
        {
            change(d);
            Click(d, button);
        });
        dlg.ShowDialog();
        dlg.ClosePage();
    }

    [Fact]
    public void CcxV4ChoiceIsKeptOnOkAndReadBack()
    {
        eNet.MultiLang.CMultiLang lang = new eNet.MultiLang.CMultiLang();
        // Each Open builds a new dialog that reads the stored settings, so the second one shows
        // what the first stored on OK.
        PressOnCCX(CCXv4Settings.Open(lang.getHandle()), "btnOK_Click", dlg =>
        {
            F<CheckBox>(dlg, "enableCCXCheckBox").Checked = true;
            F<CheckBox>(dlg, "enableRadioMgrCheckBox").Checked = false;
            F<CheckBox>(dlg, "enableMixCellCheckBox").Checked = true;
        });
        eNMWirelessMgrUI.CCXSetting again = CCXv4Settings.Open(lang.getHandle());
        Assert.True(again.isEnableCCXCB());
        Assert.False(again.isEnableRadioCB());
        Assert.True(again.isEnableMixCell());

        // Cancel keeps what was stored.
        PressOnCCX(again, "btnCancel_Click", dlg => F<CheckBox>(dlg, "enableCCXCheckBox").Checked = false);
        // Cancel on a dialog whose box was cleared leaves CCX enabled in storage.
        Assert.True(CCXv4Settings.Open(lang.getHandle()).isEnableCCXCB());
        // OK with the box cleared stores it as off, so the next Open reports false.
        PressOnCCX(CCXv4Settings.Open(lang.getHandle()), "btnOK_Click", dlg => F<CheckBox>(dlg, "enableCCXCheckBox").Checked = false);
        Assert.False(CCXv4Settings.Open(lang.getHandle()).isEnableCCXCB());
        // The language object is disposed only after every dialog that used its handle.
        lang.Dispose();
    }
}
