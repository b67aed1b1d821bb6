/*
 * Tests FrmWlanDetailSetting, the dialog that edits one access point's security settings in an AP
 * settings struct held in unmanaged memory. Each test sets struct fields, binds the struct and
 * shows the form through Open, and drives combos, text boxes and buttons. It then checks the
 * selected tab and shown texts, or the fields OK wrote back. Depending on the chosen method OK
 * covers one or two pages, with the first press only moving on. Cancel and Previous leave the
 * struct unchanged. Certificates come from certs/<store>/user.cer files, and PACs come from pac
 * lines of wlan.txt in the per-test folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eNMWirelessMgrUI;
using Xunit;
using static Kit;

[Collection("native")]
public unsafe class WlanDetailTests : IDisposable
{
    // A self-signed certificate for "CN=Test User", DER.
    const string Cert = "MIIBfjCCASOgAwIBAgIUZFigRRTkomE6SczKOYV9CtbGCPIwCgYIKoZIzj0EAwIwFDESMBAGA1UEAwwJVGVzdCBVc2VyMB4XDTI2MTIxMzIxMTEyMloXDTM2MTIxMDIxMTEyMlowFDESMBAGA1UEAwwJVGVzdCBVc2VyMFkwEwYHKoZIzj0CAQYIKoZIzj0DAQcDQgAE3QEUw9cDup0mtbJKgPEi8SkYe4xRiDOFD1i2yOHgCgyAkAsK7r76D9kjwXKuewxdffECLGXdQc1Q927ZYmo6yKNTMFEwHQYDVR0OBBYEFAtAar1IJol1WlkknDrSI0muAs9xMB8GA1UdIwQYMBaAFAtAar1IJol1WlkknDrSI0muAs9xMA8GA1UdEwEB/wQFMAMBAf8wCgYIKoZIzj0EAwIDSQAwRgIhAOCAnPqCpfLImEkCOJTorRlIt0U10fGRVMcgg+qF+sdwAiEA9/6KXXCJEV9/6fZomBf140F9uXfCj3lQFzFsEvftVLM=";

    readonly string dir = StandIn("enet-i4-");
    /// <summary>
    /// The struct lives in unmanaged memory so the form can be given a raw pointer. Dispose frees
    /// it after the form.
    /// </summary>
    readonly IntPtr mem = System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(ALRIRIO_ENM_WLAN_AP_SETTINGS));
    ALRIRIO_ENM_WLAN_AP_SETTINGS* ap;
    FrmWlanDetailSetting form;

    public WlanDetailTests()
    {
        // The struct is zeroed for every test, so fields that are not set read as 0 and strings
        // read as empty.
        ap = (ALRIRIO_ENM_WLAN_AP_SETTINGS*)mem;
        *ap = default(ALRIRIO_ENM_WLAN_AP_SETTINGS);
    }

    public void Dispose()
    {
        // The form was given a pointer into mem, so it is disposed before the memory is freed.
        if (form != null) form.Dispose();
        System.Runtime.InteropServices.Marshal.FreeHGlobal(mem);
        Directory.Delete(dir, true);
    }

    T Get<T>(string name) { return F<T>(form, name); }
    ComboBox Combo(string name) { return Get<ComboBox>(name); }
    /// <summary>
    /// Messages are pumped after PerformClick so the click's effects are processed before the
    /// asserts.
    /// </summary>
    void Press(string button) { Get<Button>(button).PerformClick(); Application.DoEvents(); }

    void Open()
    {
        form = new FrmWlanDetailSetting();
        // The struct and name are set before Show. ShowsTheAPSettings checks that the shown
        // controls reflect them.
        form.SetCurrentAP(ap);
        form.setSelectedAPName("Office");
        form.Show();
        Application.DoEvents();
    }

    [Fact]
    public void ShowsTheAPSettings()
    {
        // AuthMode 5 is expected to show as WPA2, EAPMethod 5 as PEAP, TunMethod 6 as GTC, and the
        // form on tab 7.
        ap->AuthMode = 5; ap->Enable8021x = 1; ap->EAPMethod = 5; ap->TunMethod = 6;
        Put(ap->UserName, "alice");
        Open();
        Assert.Equal("Office", Get<Label>("lblSSID").Text);
        Assert.Equal("WPA2", Combo("ComboBNetworkAuth").Text);
        Assert.Equal("PEAP", Combo("ComboB1xAuthAlg").Text);
        Assert.Equal("GTC", Combo("ComboBAuthTunAlg").Text);
        Assert.Equal(7, Get<TabControl>("dot11Settings").SelectedIndex);
        Assert.Equal("alice", Get<TextBox>("EditUserName1").Text);
        // The certificate choice list offers the smart-card option second.
        Assert.Equal("Use my smart card", Combo("ComboBUseCert").Items[1]);
    }

    [Fact]
    public void OkWritesTheEditsBack()
    {
        // AuthMode 1 with DataSecurity 2 opens on tab 1.
        ap->AuthMode = 1; ap->DataSecurity = 2;
        Open();
        Assert.Equal(1, Get<TabControl>("dot11Settings").SelectedIndex);
        Combo("ComboBNetworkAuth").SelectedIndex = 4;       // WPA2: 802.1x on
        // Choosing WPA2 checks the 802.1x box and enables the method combo by itself.
        Assert.True(Get<CheckBox>("CBenable1xAuth").Checked);
        Assert.True(Combo("ComboB1xAuthAlg").Enabled);
        Combo("ComboB1xAuthAlg").SelectedIndex = 1;          // TLS
        Combo("ComboBSecurity").SelectedIndex = 2;           // AES
        // With TLS chosen the tab moves to 5.
        Assert.Equal(5, Get<TabControl>("dot11Settings").SelectedIndex);
        Press("btnOK");                                       // on to the second page
        // The first OK only moves to the second page, so isOKPressed stays false until that page
        // is confirmed.
        Assert.False(form.isOKPressed());
        Press("btnOK");
        Assert.True(form.isOKPressed());
        // Written codes: list index 4 becomes AuthMode 5, TLS at index 1 becomes EAPMethod 3, and
        // AES at index 2 becomes DataSecurity 5.
        Assert.Equal(5, ap->AuthMode);
        Assert.Equal(3, ap->EAPMethod);
        Assert.Equal(5, ap->DataSecurity);
        Assert.Equal(1, ap->Enable8021x);
    }

    [Fact]
    public void CancelAndPreviousLeaveTheSettings()
    {
        ap->AuthMode = 2; ap->DataSecurity = 2;
        Open();
        // The combo change is made and then discarded by Cancel.
        Combo("ComboBNetworkAuth").SelectedIndex = 3;
        Press("btnCancel");
        Assert.False(form.isOKPressed());
        Assert.Equal(2, ap->AuthMode);
        // Open replaces the field, so the old form is disposed first.
        form.Dispose();
        Open();
        Combo("ComboBNetworkAuth").SelectedIndex = 3;
        Press("btnPrevious");
        // Previous is reported apart from OK and likewise writes nothing.
        Assert.True(form.isPreviousPressed());
        Assert.False(form.isOKPressed());
        Assert.Equal(2, ap->AuthMode);
    }

    [Fact]
    public void ListPositionsAndCodesMatch()
    {
        // These are code tables indexed by stored value. null marks a code with no list entry: 0
        // in both tables and 6 among the EAP methods.
        string[] eap = { null, "MD5", "LEAP", "TLS", "TTLS", "PEAP", null, "EAP-FAST" };
        string[] sec = { null, "Disabled", "WEP", "CKIP", "TKIP", "AES" };
        Open();
        // The combos can hold different items under each of the six auth modes, so the round trip
        // is checked per mode.
        for (int mode = 0; mode < 6; mode++)
        {
            Combo("ComboBNetworkAuth").SelectedIndex = mode;
            for (int i = 1; i <= Combo("ComboB1xAuthAlg").Items.Count; i++)
            {
                // shiftAuthAlgIndex maps a 1-based list position to a stored code, and
                // shiftAuthAlgIndex2 maps it back. In mode 4, TLS sits at SelectedIndex 1, so i =
                // 2 gives code 3, eap[3] is TLS, and code 3 maps back to 2.
                int code = (int)Call(form, "shiftAuthAlgIndex", i);
                Assert.Equal(eap[code], Combo("ComboB1xAuthAlg").Items[i - 1]);
                Assert.Equal(i, (int)Call(form, "shiftAuthAlgIndex2", code));
            }
            for (int i = 1; i <= Combo("ComboBSecurity").Items.Count; i++)
            {
                // Security makes the same round trip: in mode 4, AES at SelectedIndex 2 is i = 3
                // and code 5.
                int code = (int)Call(form, "shiftSecurityIndex", i);
                Assert.Equal(sec[code], Combo("ComboBSecurity").Items[i - 1]);
                Assert.Equal(i, (int)Call(form, "shiftSecurityIndex2", code));
            }
        }
    }

    [Fact]
    public void MismatchedConfirmPasswordKeepsTheDialog()
    {
        // EAPMethod 1 opens tab 3, whose fields end in 2.
        ap->AuthMode = 1; ap->Enable8021x = 1; ap->EAPMethod = 1;
        Open();
        Assert.Equal(3, Get<TabControl>("dot11Settings").SelectedIndex);
        Get<TextBox>("EditUserName2").Text = "bob";
        Get<TextBox>("EditPassword2").Text = "secret";
        Get<TextBox>("EditConfirmPassword2").Text = "secreT";
        // The confirm text differs only in letter case, and OK is refused with nothing written, so
        // the comparison is case-sensitive.
        Press("btnOK");
        Assert.False(form.isOKPressed());
        Assert.Equal("", new string(ap->UserName));
        // A matching confirm lets a single OK write the user name and password.
        Get<TextBox>("EditConfirmPassword2").Text = "secret";
        Press("btnOK");
        Assert.True(form.isOKPressed());
        Assert.Equal("bob", new string(ap->UserName));
        Assert.Equal("secret", new string(ap->Password));
    }

    [Fact]
    public void WepKeyIsKeptPerIndex()
    {
        // Key index 1 reads its key at offset 27 in WEPKey and index 3 at offset 81, so each slot
        // is 27 bytes wide.
        ap->AuthMode = 1; ap->DataSecurity = 2; ap->KeyIndex = 1;
        Put(ap->WEPKey + 27, "22222");
        Open();
        Assert.Equal("22222", Get<TextBox>("EditEncryptionKey1").Text);
        // Switching the key index swaps the text box to that slot's key: empty for 3, then back to
        // 22222 for 1.
        Combo("ComboBKeyIndex").SelectedIndex = 3;
        Assert.Equal("", Get<TextBox>("EditEncryptionKey1").Text);
        Get<TextBox>("EditEncryptionKey1").Text = "44444";
        Combo("ComboBKeyIndex").SelectedIndex = 1;
        Assert.Equal("22222", Get<TextBox>("EditEncryptionKey1").Text);
        // OK keeps the selected index and writes both edited slots.
        Press("btnOK");
        Assert.Equal(1, ap->KeyIndex);
        Assert.Equal("22222", new string(ap->WEPKey + 27));
        Assert.Equal("44444", new string(ap->WEPKey + 81));
    }

    void Store(string name)
    {
        // Places the certificate as certs/<name>/user.cer under the per-test folder, where the
        // form reads the named store.
        Directory.CreateDirectory(Path.Combine(dir, "certs", name));
        File.WriteAllBytes(Path.Combine(dir, "certs", name, "user.cer"), Convert.FromBase64String(Cert));
    }

    [Fact]
    public void TlsCertificateIsPickedFromTheStore()
    {
        // The certificate goes in the MY store, and EAPMethod 3 is set on the AP.
        Store("MY");
        ap->AuthMode = 1; ap->Enable8021x = 1; ap->EAPMethod = 3;
        Open();
        // The picker takes the only certificate there, and lbl1 shows its subject.
        Press("btnSelectCA2");
        Assert.Equal("CN=Test User", Get<Label>("lbl1").Text);
        Press("btnOK");
        Press("btnOK");
        // Two OKs confirm both pages. ClientCertLen must equal the decoded certificate's byte
        // count.
        Assert.Equal(Convert.FromBase64String(Cert).Length, (int)ap->ClientCertLen);
        // Removing the store leaves only the struct's data for the reopened form.
        Directory.Delete(Path.Combine(dir, "certs"), true);
        form.Dispose();
        Open();
        Assert.Equal("CN=Test User", Get<Label>("lbl1").Text);   // shown from the AP's copy
    }

    [Fact]
    public void SecondPageValuesAreWrittenBack()
    {
        // The ROOT store feeds the CA issuer list on the second page.
        Store("ROOT");
        ap->AuthMode = 1; ap->Enable8021x = 1; ap->EAPMethod = 5;
        Open();
        // With EAPMethod 5, tunnel index 2 leads to tab 6 after the first OK.
        Combo("ComboBAuthTunAlg").SelectedIndex = 2;          // inner TLS
        Get<TextBox>("EditUserName4").Text = "carol";
        Get<TextBox>("EditRoamingID2").Text = "anon";
        Press("btnOK");
        Assert.Equal(6, Get<TabControl>("dot11Settings").SelectedIndex);
        // Only one certificate exists, so index 0 is that certificate, and its subject is written
        // as CAIssuer.
        Combo("ComboBCAIssuer").SelectedIndex = 0;
        Get<TextBox>("EditServerName").Text = "radius";
        Press("btnOK");
        Assert.Equal("CN=Test User", new string(ap->CAIssuer));
        Assert.Equal("radius", new string(ap->ServerName));
        Assert.Equal("anon", new string(ap->RoamingID));
        Assert.Equal("carol", new string(ap->UserName));
    }

    [Fact]
    public void ServerIsChosenAmongTheCardsPACs()
    {
        // Three PACs in two groups; each group is listed once, in first-seen order.
        File.WriteAllLines(Path.Combine(dir, "wlan.txt"), new[] { "pac A1|first|G1", "pac A2|second|G2", "pac A3|third|G2" });
        ap->AuthMode = 1; ap->Enable8021x = 1; ap->EAPMethod = 7;
        Open();
        Assert.Equal(new object[] { "G1", "G2" }, Combo("ComboBServerGroup").Items.Cast<object>());
        // Selecting G2 limits the offered servers to A2 and A3.
        Combo("ComboBServerGroup").SelectedIndex = 1;
        var shown = new System.Collections.Generic.List<string>();
        var timer = new Timer { Interval = 100 };
        // The timer answers each PAC dialog once. A2 is cancelled so the next PAC is offered, and
        // A3 is accepted and stops the timer. The shown list keeps a still-visible dialog from
        // being handled twice.
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f is PACProvisioningForm && f.Visible)
                {
                    string aid = F<Label>(f, "lblstrAuthority").Text;
                    if (shown.Contains(aid)) return;
                    shown.Add(aid);
                    if (aid == "A3") timer.Stop();
                    Click(f, aid == "A3" ? "btnOK_Click" : "btnCancel_Click");
                    return;
                }
        };
        timer.Start();
        Press("btnSelectServer");
        // Only G2's PACs were offered, in file order, and the accepted one is selected.
        Assert.Equal(new[] { "A2", "A3" }, shown);
        Assert.Equal("A3", Get<Label>("lblSelectedServer").Text);
        Get<TextBox>("EditRoamingID3").Text = "anon";
        // Two OKs finish both pages. The AID and group are then written along with the roaming ID.
        Press("btnOK");
        Press("btnOK");
        Assert.Equal("A3", new string(ap->PACAid));
        Assert.Equal("G2", new string(ap->PACGroup));
        Assert.Equal("anon", new string(ap->RoamingID));
    }

    [Fact]
    public void CcxSettingsKeepTheFeatureBits()
    {
        // The bits start at 0x2ff. Checking radio management adds 0x104, whose 0x4 part is already
        // set, and the other bits survive, giving 0x3ff.
        ap->AuthMode = 1; ap->CCXFeature = 0x7f | 0x200 | 0x80;
        Open();
        Answer<CCXSetting>(f =>
        {
            F<CheckBox>(f, "enableRadioMgrCheckBox").Checked = true;
            Click(f, "btnOK_Click");
        });
        // The CCX dialog is answered by the timer armed just before. Its OK returns to this form,
        // whose OK then writes the merged bits.
        Press("btnCCXsetting");
        Press("btnOK");
        Assert.Equal((uint)(0x7f | 0x104 | 0x200 | 0x80), ap->CCXFeature);
    }
}
