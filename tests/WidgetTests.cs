/*
 * Tests the eNetWidget gadget against a wlan.txt state file in a per-test folder, with a bare
 * Control whose handle serves as the plug-in window. Each test writes device lines (ap scan
 * results, assoc, key, adapter) and builds the widget. It then calls refresh methods such as
 * showWidget, getAssocInfo and refreshAPList, invokes private handlers by reflection, or sends
 * window messages through WndProc. It checks the status, signal, labels and the assoc lines
 * written back to the file. With false as the constructor's second argument the widget starts in
 * APPUNEXEC until the main UI announces itself.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using eNet;
using Xunit;
using static Kit;

[Collection("native")]
public class WidgetTests : IDisposable
{
    /// <summary>
    /// This is a wired adapter line in the same pipe format as Kit.WlanAdapter. One test swaps its
    /// 1|1|100 tail for 1|0|0 to show LAN as disconnected.
    /// </summary>
    private const string LanAdapter = "adapter Local Area Connection|LAN card|6|00-12|10.0.1.2|255.0.0.0|10.0.1.1|1|1|100|{L}";
    private readonly string dir = StandIn("enet11-");
    // the plug-in's window, whose handle eNetPlugin.Widget hands to the widget
    private readonly Control plugin = new Control();
    private eNetWidget widget;

    public void Dispose()
    {
        // The widget is created inside each test, so it can still be null here.
        if (widget != null) { widget.Close(); widget.Dispose(); }
        plugin.Dispose();
        Directory.Delete(dir, true);
    }

    private void Device(params string[] lines) { Kit.Device(dir, lines); }

    /// <summary>
    /// Reads back what the widget wrote, such as an assoc line after a network is chosen.
    /// </summary>
    private string Read() { return File.ReadAllText(Path.Combine(dir, "wlan.txt")); }

    private void Send(int msg)
    {
        // WndProc is protected, so Call invokes it by reflection with a message addressed to the
        // widget's own handle and no parameters.
        Message m = Message.Create(widget.Handle, msg, IntPtr.Zero, IntPtr.Zero);
        Call(widget, "WndProc", m);
    }

    [Fact]
    public void ShowsStateSignalAndApOfTheDevice()
    {
        // HomeNet is associated and its first number, 100, is expected to give five bars; Office's
        // 40 gives two further down. Both adapters are present, so WLAN shows 54 Mbps and LAN
        // shows 100 Mbps.
        Device("ap 100 0 1 6 00:11:22:33:44:55 HomeNet", "ap 40 2 1 11 00:11:22:33:44:66 Office", "assoc HomeNet", WlanAdapter, LanAdapter);
        // The profile lists HomeNet, so the profile label shows its name while HomeNet is
        // associated.
        Profile("Home", "HomeNet");
        widget = new eNetWidget(plugin.Handle, true);
        widget.showWidget();

        Assert.Equal(eNMWidget.WidgetState.CONNECTED, widget.eNetStatus);
        Assert.Equal(5, widget.SignalStrength);
        Assert.Equal("HomeNet", widget.labelAP.Text);
        Assert.Equal("Connected ( 54 Mbps )", widget.labelWLAN.Text);
        Assert.Equal("Connected ( 100 Mbps )", widget.labelLAN.Text);
        Assert.Equal("Profile: Home", widget.labelProfile.Text);

        // Office is now associated and the LAN line carries the disconnected tail. No profile
        // lists Office, so the profile label keeps only its prefix.
        Device("ap 40 2 1 11 00:11:22:33:44:66 Office", "assoc Office", WlanAdapter, LanAdapter.Replace("|1|1|100|", "|1|0|0|"));
        widget.getAssocInfo();
        Assert.Equal(2, widget.SignalStrength);
        Assert.Equal("Office", widget.labelAP.Text);
        Assert.Equal("Disconnected", widget.labelLAN.Text);
        Assert.Equal("Profile: ", widget.labelProfile.Text);

        // With no assoc line the widget reports DISCONNECTED with zero signal, even though Office
        // is still in the scan.
        Device("ap 40 2 1 11 00:11:22:33:44:66 Office", WlanAdapter);
        widget.getAssocInfo();
        Assert.Equal(eNMWidget.WidgetState.DISCONNECTED, widget.eNetStatus);
        Assert.Equal(0, widget.SignalStrength);
        Assert.Equal("Disconnected", widget.labelWLAN.Text);
    }

    [Fact]
    public void ChoosingAnApInTheDropDownAssociatesIt()
    {
        Device("ap 80 0 1 6 00:11:22:33:44:55 HomeNet", "ap 60 0 1 1 00:11:22:33:44:77 Cafe");
        widget = new eNetWidget(plugin.Handle, true);
        widget.showWidget();
        Assert.Equal(eNMWidget.WidgetState.DISCONNECTED, widget.eNetStatus);

        // The mouse-down and click handlers together open the drop-down, which is then read from
        // the private field frm.
        widget.imageBtnAP_MouseDown(widget.imageBtnAP, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Call(widget, "imageBtnAP_Click", widget.imageBtnAP, EventArgs.Empty);
        TransDropDownForm drop = F<TransDropDownForm>(widget, "frm");
        Assert.Equal(2, widget.AP.Count);
        // Items keep scan order, so index 1 is Cafe.
        Assert.Equal("Cafe", ((ItemInTransDropDownForm)widget.AP[1]).m_strItem);

        // Setting SelectedIndex alone starts the association: the status turns CONNECTING and an
        // assoc Cafe line is written to the file.
        drop.SelectedIndex = 1;
        Assert.Equal(eNMWidget.WidgetState.CONNECTING, widget.eNetStatus);
        // The written state is kept so it can be restored after the scan-only rewrite below.
        string state = Read();
        Assert.Contains("assoc Cafe", state);

        // Cafe leaves the scan list before the next poll: the choice and its label go with it
        Device("ap 80 0 1 6 00:11:22:33:44:55 HomeNet");
        // With Cafe gone from the scan, this refresh clears the selection to -1 and empties the AP
        // label.
        widget.refreshAPList();
        Assert.Equal(-1, widget.SelectedIndex);
        Assert.Equal("", widget.labelAP.Text);
        // Restoring the scan lines together with assoc Cafe lets the next poll report the
        // association.
        File.WriteAllText(Path.Combine(dir, "wlan.txt"), state);

        widget.getAssocInfo();
        Assert.Equal(eNMWidget.WidgetState.CONNECTED, widget.eNetStatus);
        Assert.Equal("Cafe", widget.labelAP.Text);
        // Cafe's first number is 60, which gives three bars, between 40's two and 100's five.
        Assert.Equal(3, widget.SignalStrength);
    }

    [Fact]
    public void ASecuredApAsksForItsKeyAndTakesOnlyTheRightOne()
    {
        // Office has a key line naming its MAC and the key the device accepts.
        Device("ap 60 2 1 1 00:11:22:33:44:77 Office", "key 00:11:22:33:44:77 secret", WlanAdapter);
        widget = new eNetWidget(plugin.Handle, true);
        widget.showWidget();
        widget.imageBtnAP_MouseDown(widget.imageBtnAP, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Call(widget, "imageBtnAP_Click", widget.imageBtnAP, EventArgs.Empty);
        TransDropDownForm drop = F<TransDropDownForm>(widget, "frm");

        // The wrong key comes first. The prompt must appear on both rounds, and an assoc line is
        // written only after the matching key.
        foreach (string key in new[] { "guess", "secret" })
        {
            bool asked = false;
            Key(key, () => asked = true);
            // Resetting to -1 first makes index 0 a fresh selection on each round.
            drop.SelectedIndex = -1;
            drop.SelectedIndex = 0;
            Assert.True(asked);
            if (key == "guess")
            {
                Assert.DoesNotContain("assoc", Read());
                Assert.Equal(eNMWidget.WidgetState.DISCONNECTED, widget.eNetStatus);
            }
        }
        Assert.Contains("assoc Office", Read());
        widget.getAssocInfo();
        Assert.Equal(eNMWidget.WidgetState.CONNECTED, widget.eNetStatus);
    }

    [Fact]
    public void TheServiceEventOfAStateChangeRefreshesTheWidget()
    {
        Device("ap 80 0 1 6 00:11:22:33:44:55 HomeNet", WlanAdapter);
        widget = new eNetWidget(plugin.Handle, true);
        widget.showWidget();
        // no poll: only the service's event can tell the widget
        F<System.Windows.Forms.Timer>(widget, "m_monitorAdapterTimer").Enabled = false;
        Assert.Equal(eNMWidget.WidgetState.DISCONNECTED, widget.eNetStatus);

        Thread.Sleep(50);
        Device("ap 80 0 1 6 00:11:22:33:44:55 HomeNet", "assoc HomeNet", WlanAdapter);
        // With the poll timer off, Pump runs the message loop for up to 5000 ms until the status
        // turns CONNECTED, since no direct call refreshes the widget here.
        Pump(() => widget.eNetStatus == eNMWidget.WidgetState.CONNECTED);
        Assert.Equal(eNMWidget.WidgetState.CONNECTED, widget.eNetStatus);
        Assert.Equal("HomeNet", widget.labelAP.Text);
    }

    [Fact]
    public void IconClickPostsLaunchToTheHostWindow()
    {
        // An empty state file is enough, because only the message the icon posts is checked.
        Device();
        using (HostWindow host = new HostWindow())
        {
            host.Show();
            widget = new eNetWidget(plugin.Handle, true);
            // The message is posted rather than handled at once, so the loop pumps messages for up
            // to 3 s until the host's WndProc records a WParam.
            widget.callAP(widget, EventArgs.Empty);
            Stopwatch sw = Stopwatch.StartNew();
            while (host.Launched == 0 && sw.ElapsedMilliseconds < 3000) { Application.DoEvents(); Thread.Sleep(10); }
            // 4000 is the WParam expected with message 0x0903.
            Assert.Equal(4000, host.Launched);
        }
    }

    /// <summary>
    /// Records the WParam of message 0x0903 and passes every message on to the base form.
    /// </summary>
    private class HostWindow : Form
    {
        public int Launched;
        public HostWindow() { Text = "Alririo Empowering Technology"; }
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0903) Launched = m.WParam.ToInt32();
            base.WndProc(ref m);
        }
    }

    [Fact]
    public void MainPageAliveAndDisposedSwitchTheWidgetOnAndOff()
    {
        Device("ap 100 0 1 6 00:11:22:33:44:55 HomeNet", "assoc HomeNet");
        // false starts the widget in APPUNEXEC with the AP button hidden, even though HomeNet is
        // associated.
        widget = new eNetWidget(plugin.Handle, false);
        widget.showWidget();
        Assert.Equal(eNMWidget.WidgetState.APPUNEXEC, widget.eNetStatus);
        Assert.False(widget.imageBtnAP.Visible);

        // WM_ND_MAINUIALIVE brings the widget live, and it reads the device at once, reaching
        // CONNECTED.
        Send(eNetMSG.WM_ND_MAINUIALIVE);
        Assert.Equal(eNMWidget.WidgetState.CONNECTED, widget.eNetStatus);
        Assert.True(widget.imageBtnAP.Visible);

        // WM_ND_MAINDISPOSED returns the widget to APPUNEXEC and shows the disabled image button.
        Send(eNetMSG.WM_ND_MAINDISPOSED);
        Assert.Equal(eNMWidget.WidgetState.APPUNEXEC, widget.eNetStatus);
        Assert.True(widget.imageButtonDisable.Visible);
    }

    [Fact]
    public void DraggingMovesTheWidgetAndFreesTheDragLock()
    {
        Device();
        widget = new eNetWidget(plugin.Handle, true);
        widget.Location = new Point(100, 100);
        widget.showWidget();
        Point start = widget.Location;
        // A press at (10,10) followed by a move with no offset starts the drag.
        widget.mouseDownOnAPIcon(null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        widget.mouseMoveOnAPIcon(null, new MouseEventArgs(MouseButtons.Left, 0, 10, 10, 0));
        Mutex drag = F<Mutex>(widget, "dragMutex");
        // The check runs on another thread because a Mutex can be re-entered by its owning thread.
        // WaitOne(0) succeeding there shows no thread holds the lock between moves, and the mutex
        // is released right away.
        Assert.True(Task.Run(() => { bool free = drag.WaitOne(0); if (free) drag.ReleaseMutex(); return free; }).Result);

        widget.mouseMoveOnAPIcon(null, new MouseEventArgs(MouseButtons.Left, 0, 30, 5, 0));
        // Moving from (10,10) to (30,5) shifts the form by the mouse delta: +20 in X and -5 in Y.
        Assert.Equal(new Point(start.X + 20, start.Y - 5), widget.Location);
        // Ends the drag started above.
        widget.mouseUpOnAPIcon(null, new MouseEventArgs(MouseButtons.Left, 1, 30, 5, 0));
    }
}
