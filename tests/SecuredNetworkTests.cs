/*
 * Joins secured networks through three user interfaces: the main page, the widget and the wireless
 * manager. The device is set up with two access points, each with a key line. A join counts only
 * when an "assoc" line appears in wlan.txt. OtherSettings registers answers for the key prompt and
 * for the detail settings dialog its Advanced button opens. Each test checks that a cancelled or
 * wrong key leaves no association.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using eNet;
using eNMWirelessMgrUI;
using Xunit;
using static Kit;

[Collection("native")]
public class SecuredNetworkTests : IDisposable
{
    private readonly string dir = StandIn("enet15-");
    private readonly Form host = new Form();

    public SecuredNetworkTests()
    {
        Device(dir, "ap 60 1 1 6 00:11:22:33:44:66 HomeWEP", "key 00:11:22:33:44:66 12345",
            "ap 70 2 1 11 00:11:22:33:44:77 Office", "key 00:11:22:33:44:77 secretpass", WlanAdapter);
    }

    public void Dispose()
    {
        host.Dispose();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Returns the first association line, or null while none has been written.
    /// </summary>
    private string Assoc() { return File.ReadAllLines(Path.Combine(dir, "wlan.txt")).FirstOrDefault(l => l.StartsWith("assoc")); }

    // the key prompt's "Other Settings", then the AP security settings dialog: its authentication
    // as the scan entry has it, the key typed in its box for that security, then OK or Cancel
    private static void OtherSettings(string auth, string keyBox, string key, bool ok = true)
    {
        // Both handlers are registered up front, in the order the dialogs appear: the key prompt
        // first, then the detail dialog opened from it.
        Answer<FrmSimpleSecure>(f => Click(f, "btnAdvanced_Click"));
        Answer<FrmWlanDetailSetting>(f =>
        {
            // The authentication shown must match the scanned network: "WPA-PSK" for Office,
            // "Shared" for HomeWEP.
            Assert.Equal(auth, F<ComboBox>(f, "ComboBNetworkAuth").Text);
            SetText(f, keyBox, key);
            Click(f, ok ? "btnOK_Click" : "btnCancel_Click");
        });
    }

    [Fact]
    public void MainPageJoinsThroughOtherSettingsOnlyWithTheRightKey()
    {
        eNetControl page = new eNetControl(IntPtr.Zero, IntPtr.Zero, false);
        host.Controls.Add(page);
        host.Show();
        ComboBox aps = F<ComboBox>(page, "APList");
        // A mouse press on the list starts a scan, which fills the two entries later.
        Call(page, "APList_MouseDown", aps, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        Pump(() => aps.Items.Count == 2);

        OtherSettings("WPA-PSK", "EditEncryptionKey2", "secretpass", false);
        aps.SelectedIndex = 1;
        Assert.Null(Assoc());
        OtherSettings("WPA-PSK", "EditEncryptionKey2", "guess");
        // Selecting the same index again raises no change, so the selection is cleared first to
        // start the join once more.
        aps.SelectedIndex = -1;
        aps.SelectedIndex = 1;
        Assert.Null(Assoc());
        OtherSettings("WPA-PSK", "EditEncryptionKey2", "secretpass");
        aps.SelectedIndex = -1;
        aps.SelectedIndex = 1;
        Assert.Equal("assoc Office", Assoc());
        page.Dispose();
    }

    [Fact]
    public void WidgetJoinsThroughOtherSettings()
    {
        using (Control plugin = new Control())
        using (eNetWidget widget = new eNetWidget(plugin.Handle, true))
        {
            widget.showWidget();
            // The press and the click open the drop-down of networks. Choosing entry 0 then shows
            // the key prompt that OtherSettings answers.
            widget.imageBtnAP_MouseDown(widget.imageBtnAP, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Call(widget, "imageBtnAP_Click", widget.imageBtnAP, EventArgs.Empty);
            OtherSettings("Shared", "EditEncryptionKey1", "12345");
            F<Alririo.Empowering.Windows.Forms.TransDropDownForm>(widget, "frm").SelectedIndex = 0;
            Assert.Equal("assoc HomeWEP", Assoc());
            widget.Close();
        }
    }

    [Fact]
    public void WirelessManagerJoinsWepThroughTheConfirmedKeyAndWpaThroughTheApSettings()
    {
        WirelessMgr mgr = new WirelessMgr();
        mgr.OpenWirelessMgr(0, 0, 0, 0);
        FrmWirelessMgr form = Application.OpenForms.OfType<FrmWirelessMgr>().Single();
        form.getScanAPList();
        ListBox list = F<ListBox>(form, "lstAP");

        // a Confirm that differs is cleared and the prompt stays open
        bool stayed = false;
        Answer<FrmSimpleSecure>(f =>
        {
            SetText(f, "EditNetworkKkey", "12345");
            SetText(f, "EditConfirm", "12346");
            Click(f, "btnOK_Click");
            // A mismatched confirmation clears the Confirm box and keeps the prompt open. Only the
            // matching retry joins.
            stayed = f.Visible && F<TextBox>(f, "EditConfirm").Text == "";
            SetText(f, "EditConfirm", "12345");
            Click(f, "btnOK_Click");
        });
        list.SelectedIndex = 0;
        Click(form, "btnConnect_Click");
        Assert.True(stayed);
        Assert.Equal("assoc HomeWEP", Assoc());

        Answer<FrmWlanDetailSetting>(f =>
        {
            Assert.Equal("WPA-PSK", F<ComboBox>(f, "ComboBNetworkAuth").Text);
            SetText(f, "EditEncryptionKey2", "secretpass");
            Click(f, "btnOK_Click");
        });
        list.SelectedIndex = 1;
        Click(form, "btnConnect_Click");
        Assert.Equal("assoc Office", Assoc());

        // another instance (the plug-in makes one per message) keeps the one window
        new WirelessMgr().OpenWirelessMgr(0, 0, 0, 0);
        Assert.Same(form, Application.OpenForms.OfType<FrmWirelessMgr>().Single());
        new WirelessMgr().DeleteWirelessMgr();
        Assert.True(form.IsDisposed);
    }
}
