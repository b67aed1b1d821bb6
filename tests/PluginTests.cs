/*
 * Starts eNetPlugin as a host would, with or without a TrayWindow first, and checks its identity,
 * its page buttons, and how its tooltip and update count follow the device lines. Start creates
 * the plug-in and counts its OnUpdateApp events. ShowPage puts the plug-in's buttons and page on a
 * form. Query posts WM_QUERY_TRAY_STATE to the plug-in's handle and waits for the resulting
 * update. Dispose closes any wireless manager window, then the page, the host form, the plug-in
 * and the tray, and finally deletes the directory.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using eNet;
using Host;
using Xunit;
using static Kit;

[Collection("native")]
public class PluginTests : IDisposable
{
    private readonly string dir = StandIn("enet12-");
    private TrayWindow tray;
    private eNetPlugin plugin;
    private Form host;
    /// <summary>
    /// Number of OnUpdateApp events since Start. The tests compare it before and after each Query.
    /// </summary>
    private int updates;

    public void Dispose()
    {
        // Application.OpenForms is copied first because closing a form removes it from the
        // collection while the loop is still walking it.
        foreach (Form f in new ArrayList(Application.OpenForms)) if (f is eNMWirelessMgrUI.FrmWirelessMgr) f.Close();
        if (plugin != null) plugin.ClosePage();
        if (host != null) host.Dispose();
        if (plugin != null) plugin.Dispose();
        if (tray != null) tray.Dispose();
        Directory.Delete(dir, true);
    }

    private void Device(params string[] lines) { Kit.Device(dir, lines); }

    private static void Pump(Func<bool> done, int ms = 3000) { Kit.Pump(done, ms, 20); }

    // as the host starts it: tray first, then the plug-in, whose launch-bar image is read once
    private void Start(bool withTray)
    {
        if (withTray) tray = new TrayWindow();
        plugin = new eNetPlugin();
        Assert.NotNull(plugin.AppHoverImage);
        plugin.OnUpdateApp += (s, e) => updates++;
        // With a tray, the first answer arrives as an update after start. Without one, none is
        // waited for.
        if (withTray) Pump(() => updates > 0);
    }

    // the host's window: the page buttons in a strip, the page under them
    private MainControl ShowPage()
    {
        host = new Form();
        FlowLayoutPanel strip = new FlowLayoutPanel();
        // The plug-in's button list is added to the strip in order: main page, profiles, settings.
        foreach (Control b in plugin.AppFuncBtns) strip.Controls.Add(b);
        host.Controls.Add(strip);
        MainControl page = (MainControl)plugin.AppPage;
        page.Top = 40;
        host.Controls.Add(page);
        // ShowPage is called on the plug-in before the form is shown.
        plugin.ShowPage();
        host.Show();
        return page;
    }

    // the plug-in asks the tray again (its poll); waits for the next update, or a moment when none is due
    private void Query(bool change)
    {
        int before = updates;
        eNetPlugin.PostMessage(plugin.Handle.ToInt32(), eNetMSG.WM_QUERY_TRAY_STATE, 0, 0);
        // When no change is expected, the condition stays false, so the wait runs its full 300 ms
        // and the test then checks that the count did not move.
        Pump(() => change && updates > before, change ? 3000 : 300);
    }

    [Fact]
    public void IdentityAndPageButtons()
    {
        Device();
        Start(false);
        Assert.Equal("Alririo eNet Management", plugin.AppName);
        Assert.Equal(4000, plugin.ID);
        Assert.Equal(1000, plugin.Order);
        Assert.StartsWith("Alririo eNet Management,", plugin.Version[0]);
        Assert.NotEqual(IntPtr.Zero, plugin.AppDNDCursor.Handle);

        ArrayList buttons = plugin.AppFuncBtns;
        Assert.Equal(3, buttons.Count);
        Assert.Equal(new[] { "eNet Management", "Profile Manager", "Settings" },
            Array.ConvertAll(buttons.ToArray(), b => ((ImageRadio)b).Text));
        Assert.True(((ImageRadio)buttons[0]).Checked);
        // Without a tray and before any page is shown, every page button starts disabled while the
        // first stays checked.
        foreach (ImageRadio b in buttons) Assert.False(b.Enabled);
    }

    [Fact]
    public void StateFollowsTheTraysAnswerOnceAChange()
    {
        Device("ap 80 0 1 6 00:11:22:33:44:55 HomeNet", "assoc HomeNet");
        Start(true);
        // Exactly one update at start, carrying the tray's first answer.
        Assert.Equal(1, updates);
        Assert.Equal("Connected", plugin.Tooltip);

        // The same device state gives no new update.
        Query(false);
        Assert.Equal(1, updates);

        Device("ap 80 0 1 6 00:11:22:33:44:55 HomeNet");
        Query(true);
        Assert.Equal(2, updates);
        Assert.Equal("Disconnected", plugin.Tooltip);

        Device("ap 0 0 1 6 00:11:22:33:44:55 HomeNet", "assoc HomeNet");
        Query(true);
        Assert.Equal("Connecting", plugin.Tooltip);

        Device("radio off");
        Query(true);
        // Four updates so far: one at start plus one for each of the three changes.
        Assert.Equal(4, updates);
        Assert.Equal("Wireless is disabled", plugin.Tooltip);
    }

    [Fact]
    public void NoTrayMeansOffAndTheMainPageDisabled()
    {
        Device("ap 80 0 1 6 00:11:22:33:44:55 HomeNet", "assoc HomeNet");
        Start(true);
        MainControl page = ShowPage();
        Assert.True(F<Control>(page.eNet, "lblWiFiNetwork").Enabled);

        // With the tray gone, the next query reports the plug-in as turned off and disables the
        // main page's controls.
        tray.Dispose();
        tray = null;
        Query(true);
        Assert.Equal(2, updates);
        Assert.Equal("Alririo eNet Management is turned off", plugin.Tooltip);
        Assert.False(F<Control>(page.eNet, "lblWiFiNetwork").Enabled);
    }

    [Fact]
    public void OffFromTheTrayClosesThePagesDialogs()
    {
        Device("ap 80 0 1 6 00:11:22:33:44:55 HomeNet", "assoc HomeNet");
        Start(true);
        MainControl page = ShowPage();
        FrmMessage message = new FrmMessage();
        // Puts a message form into the main page's private field, so the off handling has an open
        // dialog to close.
        typeof(eNetControl).GetField("m_pMessageForm", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page.eNet, message);
        message.Show();

        // With wlan.txt removed, the next query also reports off.
        File.Delete(Path.Combine(dir, "wlan.txt"));
        Query(true);
        Assert.Equal("Alririo eNet Management is turned off", plugin.Tooltip);
        Assert.True(message.IsDisposed);
    }

    [Fact]
    public void PageButtonsFollowTheMainPageAndSwitchPages()
    {
        Device("ap 80 0 1 6 00:11:22:33:44:55 HomeNet", "assoc HomeNet");
        Start(true);
        MainControl page = ShowPage();
        // The profile button is enabled only after the main page has finished loading, so the test
        // waits for it.
        Pump(() => ((ImageRadio)plugin.AppFuncBtns[1]).Enabled);
        ImageRadio main = (ImageRadio)plugin.AppFuncBtns[0], profiles = (ImageRadio)plugin.AppFuncBtns[1], settings = (ImageRadio)plugin.AppFuncBtns[2];
        Assert.True(profiles.Enabled);

        // Each button shows only its own page and unchecks the others.
        profiles.PerformClick();
        Assert.True(page.pfMgr.Visible);
        Assert.False(page.eNet.Visible || page.Settings.Visible || main.Checked);
        settings.PerformClick();
        Assert.True(page.Settings.Visible);
        Assert.False(page.eNet.Visible || page.pfMgr.Visible || profiles.Checked);

        // busy (applying a profile): the buttons are off until the page is idle again
        Call(page.eNet, "changeButtonsState1");
        Pump(() => !main.Enabled);
        Assert.False(main.Enabled);
        Call(page.eNet, "changeButtonsState2");
        Pump(() => main.Enabled);
        main.PerformClick();
        Assert.True(page.eNet.Visible);
        Assert.False(page.pfMgr.Visible || page.Settings.Visible);
    }

    [Fact]
    public void WiFiNetworkLinkOpensTheWirelessManagerAnd0x50AClosesIt()
    {
        Device("ap 80 0 1 6 00:11:22:33:44:55 HomeNet", "assoc HomeNet");
        Start(true);
        MainControl page = ShowPage();
        Click(page.eNet, "lblWiFiNetwork_Click");
        Form mgr = null;
        foreach (Form f in Application.OpenForms) if (f is eNMWirelessMgrUI.FrmWirelessMgr) mgr = f;
        Assert.NotNull(mgr);
        Assert.True(mgr.Visible);

        // This message, posted to the plug-in's handle, closes the wireless manager window.
        eNetPlugin.PostMessage(plugin.Handle.ToInt32(), eNetMSG.WM_ND_CLOSEWIRELESSMGRFORM, 0, 0);
        Pump(() => mgr.IsDisposed);
        Assert.True(mgr.IsDisposed);
    }
}
