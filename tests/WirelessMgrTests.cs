/*
 * Exercises WirelessMgr's Open and Delete calls, which show the eNMWirelessMgrUI dialogs and
 * exchange data through native structs and strings passed as 32-bit addresses. Low maps memory
 * below 4 GiB so an address fits a uint. Text puts an ASCII string there, and Read turns a char
 * array back into a string. Modal calls are preceded by an Answer or Key that fills and closes the
 * dialog from a timer. The asserts check both the return value and what the dialog wrote into the
 * struct.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using eNMWirelessMgrUI;
using Xunit;
using static Kit;

[Collection("native")]
public unsafe class WirelessMgrTests
{
    // The dialogs take 32-bit addresses of the caller's structs and strings.
    [DllImport("libc", EntryPoint = "mmap")]
    static extern IntPtr mmap(IntPtr addr, UIntPtr len, int prot, int flags, int fd, IntPtr off);

    static uint Low(int size)
    {
        // This asks for a mapping near a fixed low hint address, with one extra flag only in
        // 64-bit x64 processes. The assert fails the test if the mapping landed at or above 4 GiB,
        // where a uint could not hold it.
        IntPtr p = mmap((IntPtr)0x30000000, (UIntPtr)(uint)size, 3, 0x22 | (IntPtr.Size == 8 && RuntimeInformation.ProcessArchitecture == Architecture.X64 ? 0x40 : 0), -1, IntPtr.Zero);
        Assert.True((ulong)p < 0x100000000UL);
        return (uint)(ulong)p;
    }

    static uint Text(string s)
    {
        // Length + 1 leaves room for the terminator. ASCII gives one byte per char, so s.Length
        // bytes are copied and the last byte is left as mapped.
        uint p = Low(s.Length + 1);
        byte[] b = System.Text.Encoding.ASCII.GetBytes(s);
        Marshal.Copy(b, 0, (IntPtr)p, b.Length);
        return p;
    }

    /// <summary>
    /// Reads a zero-terminated string through the sbyte* string constructor.
    /// </summary>
    static string Read(sbyte* p) { return new string(p); }

    [Fact]
    public void SimpleSecurity_KeyTypedAndOK_WritesKeyIntoAPStruct()
    {
        var ap = (ALRIRIO_ENM_WLAN_AP_SETTINGS*)Low(sizeof(ALRIRIO_ENM_WLAN_AP_SETTINGS));
        WirelessMgr mgr = new WirelessMgr();
        // Key types the key into both fields and presses OK on the next simple-security prompt.
        Key("1A2B3");
        // OK returns 1. The key lands in NetworkKey, and the all-hex "1A2B3" sets KeyIsHex to 1.
        Assert.Equal(1, mgr.OpenSimpleSecurityForm((uint)ap));
        Assert.Equal("1A2B3", Read(ap->NetworkKey));
        Assert.Equal(1, ap->KeyIsHex);
        Key("12G4");    // pasted, a non-hex character inside
        // The same struct is reused. G is not a hex digit, so KeyIsHex drops to 0.
        Assert.Equal(1, mgr.OpenSimpleSecurityForm((uint)ap));
        Assert.Equal(0, ap->KeyIsHex);
        mgr.DeleteSimpleSecurityForm();
    }

    [Fact]
    public void MessageBox_ReturnsTheButtonPressed()
    {
        WirelessMgr mgr = new WirelessMgr();
        string caption = null, yes = null;
        // The answer captures the caption and the first button's text before clicking that button.
        // In MODE_YESNO the button reads Yes, and the call returns 1.
        Answer<MessageDialog>(f => { caption = f.Text; yes = F<Button>(f, "YesOK").Text; Click(f, "YesOK_Click"); });
        Assert.Equal(1, mgr.OpenMessageBoxForm(1, Text("Wireless"), Text("Turn it off?"), MessageDialog.MODE_YESNO));
        Assert.Equal("Wireless", caption);
        Assert.Equal("Yes", yes);
        mgr.DeleteMessageBoxForm();

        bool topMost = false;
        Answer<MessageDialog>(f => { topMost = f.TopMost; Click(f, "NoCancel_Click"); });
        // NoCancel returns 0, and the captured flag shows the TopMost variant's dialog was
        // topmost.
        Assert.Equal(0, mgr.OpenMessageBoxTopMost(0, Text("c"), Text("m"), MessageDialog.MODE_OKCANCEL));
        Assert.True(topMost);
    }

    [Fact]
    public void SaveProfile_ReturnsSaveTypeAndName()
    {
        var profile = (ALRIRIO_ENM_PROFILE*)Low(sizeof(ALRIRIO_ENM_PROFILE));
        // The name starts as Home; the new-profile radio and text box replace it.
        Put(profile->Name, "Home");
        WirelessMgr mgr = new WirelessMgr();
        Answer<FrmSaveProfile>(f =>
        {
            F<RadioButton>(f, "RBSave2NewProfile").Checked = true;
            F<TextBox>(f, "Edit1").Text = "Office";
            Click(f, "btnYesOK_Click");
        });
        // Saving to a new profile returns 2 and writes the typed name into the struct.
        Assert.Equal(2, mgr.OpenSaveProfileForm(1, (uint)profile));
        Assert.Equal("Office", Read(profile->Name));
        mgr.DeleteSaveProfileForm();

        // Plain OK with the default choice returns 1 and leaves the name as the previous call left
        // it.
        Answer<FrmSaveProfile>(f => Click(f, "btnYesOK_Click"));
        Assert.Equal(1, mgr.OpenSaveProfileForm(1, (uint)profile));
        Assert.Equal("Office", Read(profile->Name));
        mgr.DeleteSaveProfileForm();
    }

    [Fact]
    public void OTPAnd1xAuth_WriteUserDomainPassword()
    {
        var info = (ALRIRIO_ENM_IEEE8021XAUTHINFO*)Low(sizeof(ALRIRIO_ENM_IEEE8021XAUTHINFO));
        WirelessMgr mgr = new WirelessMgr();
        // One filler serves the OTP, 802.1x and LEAP calls, because each comes up as an OTPSetting
        // form with the same user, domain and password boxes.
        Action<OTPSetting> fill = f =>
        {
            F<TextBox>(f, "UserNameEdit").Text = "ann";
            F<TextBox>(f, "DomainEdit").Text = "corp";
            F<TextBox>(f, "PasswordEdit").Text = "123456";
            Click(f, "btnOK_Click");
        };
        Answer(fill);
        Assert.Equal(1, mgr.OpenOTPForm((uint)info));
        Assert.Equal("ann", Read(info->UserName));
        Assert.Equal("corp", Read(info->Domain));
        Assert.Equal("123456", Read(info->Password));
        mgr.DeleteOTPForm();

        Answer<OTPSetting>(f => Click(f, "btnCancel_Click"));
        // Cancel on the 802.1x dialog returns 0.
        Assert.Equal(0, mgr.Open1xAuthForm(0, 0, (uint)info));
        mgr.Delete1xAuthForm();

        string caption = null;
        Answer<OTPSetting>(f => { caption = f.Text; fill(f); });
        // The LEAP call takes the adapter and network names as addresses, and its caption contains
        // the network name.
        mgr.OpenLEAPSForm(0, Text("wlan0"), Text("Office"));
        Assert.Contains("Office", caption);
        mgr.DeleteLEAPSForm();
    }

    [Fact]
    public void AdHoc_OKWritesAddressesAndKey()
    {
        var ap = (ALRIRIO_ENM_WLAN_AP_SETTINGS*)Low(sizeof(ALRIRIO_ENM_WLAN_AP_SETTINGS));
        // The SSID put in the struct appears in the dialog's label.
        Put(ap->AP, "party");
        WirelessMgr mgr = new WirelessMgr();
        string ssid = null;
        Answer<FrmAdHocSettings>(f =>
        {
            ssid = F<Label>(f, "lblSSID").Text;
            F<Control>(f, "IPMaskEdit").Text = "192.168.5.2";
            F<Control>(f, "SubnetMaskEdit").Text = "255.255.255.0";
            // Security index 1 and key index 2 are expected in Encryption and KeyIndex with the
            // same values.
            F<ComboBox>(f, "ComboBSecurity").SelectedIndex = 1;
            F<ComboBox>(f, "ComboBKeyIndex").SelectedIndex = 2;
            F<TextBox>(f, "EditEncryptionKey1").Text = "abcde";
            Click(f, "btnOK_Click");
        });
        Assert.Equal(1, mgr.OpenAdHocSettingForm((uint)ap));
        Assert.Equal("party", ssid);
        Assert.Equal("192.168.5.2", Read(ap->IPAddr));
        Assert.Equal("255.255.255.0", Read(ap->SubnetMask));
        Assert.Equal(1, ap->Encryption);
        Assert.Equal(2, ap->KeyIndex);
        Assert.Equal("abcde", Read(ap->NetworkKey));
        mgr.DeleteAdHocSettingForm();
    }

    /// <summary>
    /// Both an empty IP and one starting with 0 are refused.
    /// </summary>
    [Theory]
    [InlineData("")]
    [InlineData("0.1.2.3")]
    public void AdHoc_EmptyOrZeroIP_KeepsTheDialogOpen(string ip)
    {
        var ap = (ALRIRIO_ENM_WLAN_AP_SETTINGS*)Low(sizeof(ALRIRIO_ENM_WLAN_AP_SETTINGS));
        WirelessMgr mgr = new WirelessMgr();
        bool stillOpen = false;
        Answer<FrmAdHocSettings>(f =>
        {
            F<Control>(f, "IPMaskEdit").Text = ip;
            // OK is rejected, so the form is still visible. Cancel then ends the dialog with 0.
            Click(f, "btnOK_Click");
            stillOpen = f.Visible;
            Click(f, "btnCancel_Click");
        });
        Assert.Equal(0, mgr.OpenAdHocSettingForm((uint)ap));
        Assert.True(stillOpen);
        // The struct is never written before the dialog, so this relies on freshly mapped memory
        // reading as zero.
        Assert.Equal("", Read(ap->IPAddr));
        mgr.DeleteAdHocSettingForm();
    }

    [Fact]
    public void MainWindow_ListsDeviceNetworks_AndConnectingAssociates()
    {
        // This test makes its own folder and writes a wlan.txt for the main window to scan.
        string dir = StandIn("enet-i5-");
        string state = Path.Combine(dir, "wlan.txt");
        // SSIDs may contain spaces, because the name is the rest of the line after the MAC: "Cafe
        // Free".
        File.WriteAllText(state, "ap 80 0 1 6 00:11:22:33:44:55 Cafe Free\nap 60 1 1 11 00:11:22:33:44:66 HomeWEP\n");
        WirelessMgr mgr = new WirelessMgr();
        mgr.OpenWirelessMgr(0, 0, 0, 0);
        // OpenWirelessMgr does not block, so the form is found among the open forms and its scan
        // is triggered directly.
        FrmWirelessMgr form = Application.OpenForms.OfType<FrmWirelessMgr>().Single();
        form.getScanAPList();
        ListBox list = F<ListBox>(form, "lstAP");
        Assert.Equal(new[] { "Cafe Free", "HomeWEP" }, list.Items.Cast<string>());

        list.SelectedIndex = 0;
        // Connecting to Cafe Free writes its assoc line right away.
        Click(form, "btnConnect_Click");
        Assert.Contains("assoc Cafe Free", File.ReadAllLines(state));

        // a WEP network goes through the key prompt first
        Key("12345");
        list.SelectedIndex = 1;
        Click(form, "btnConnect_Click");
        // The key-prompt connect replaces the earlier assoc line rather than adding one: the last
        // line is HomeWEP, and only one assoc line exists.
        Assert.Equal("assoc HomeWEP", File.ReadAllLines(state).Last());
        Assert.Single(File.ReadAllLines(state), l => l.StartsWith("assoc"));

        // added by hand: connected when in range
        Answer<ManualAddAP>(f => { F<TextBox>(f, "NetworkNameEdit").Text = "Cafe Free"; Click(f, "btnOK_Click"); });
        // Adding Cafe Free by name associates it because it is in the scan list, and its assoc
        // line moves to the end.
        Click(form, "btnAdd_Click");
        Assert.Equal("assoc Cafe Free", File.ReadAllLines(state).Last());

        // DeleteWirelessMgr disposes the main form.
        mgr.DeleteWirelessMgr();
        Assert.True(form.IsDisposed);
    }
}
