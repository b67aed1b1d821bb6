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

[Collection("native")]
public class Issue11WidgetTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "enet11-" + Guid.NewGuid().ToString("N"));
    private eNetWidget widget;

    public Issue11WidgetTests()
    {
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("ENET_STANDIN_DIR", dir);
    }

    public void Dispose()
    {
        if (widget != null) widget.Close();
        Directory.Delete(dir, true);
    }

    private void Device(params string[] lines) { File.WriteAllLines(Path.Combine(dir, "wlan.txt"), lines); }

    private string Read() { return File.ReadAllText(Path.Combine(dir, "wlan.txt")); }

    private static object Call(object target, Type type, string name, params object[] args)
    {
        return type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    private void Send(int msg)
    {
        Message m = Message.Create(widget.Handle, msg, IntPtr.Zero, IntPtr.Zero);
        Call(widget, typeof(eNetWidget), "WndProc", m);
    }

    [Fact]
    public void ShowsStateSignalAndApOfTheDevice()
    {
        Device("ap 100 0 1 6 00:11:22:33:44:55 HomeNet", "ap 40 2 1 11 00:11:22:33:44:66 Office", "assoc HomeNet");
        widget = new eNetWidget(IntPtr.Zero, true);
        widget.showWidget();

        Assert.Equal(eNMWidget.WidgetState.CONNECTED, widget.eNetStatus);
        Assert.Equal(5, widget.SignalStrength);
        Assert.Equal("HomeNet", widget.labelAP.Text);
        Assert.Equal("Connected", widget.labelWLAN.Text);

        Device("ap 40 2 1 11 00:11:22:33:44:66 Office", "assoc Office");
        widget.getAssocInfo();
        Assert.Equal(2, widget.SignalStrength);
        Assert.Equal("Office", widget.labelAP.Text);

        Device("ap 40 2 1 11 00:11:22:33:44:66 Office");
        widget.getAssocInfo();
        Assert.Equal(eNMWidget.WidgetState.DISCONNECTED, widget.eNetStatus);
        Assert.Equal(0, widget.SignalStrength);
        Assert.Equal("Disconnected", widget.labelWLAN.Text);
    }

    [Fact]
    public void ChoosingAnApInTheDropDownAssociatesIt()
    {
        Device("ap 80 0 1 6 00:11:22:33:44:55 HomeNet", "ap 60 0 1 1 00:11:22:33:44:77 Cafe");
        widget = new eNetWidget(IntPtr.Zero, true);
        widget.showWidget();
        Assert.Equal(eNMWidget.WidgetState.DISCONNECTED, widget.eNetStatus);

        widget.imageBtnAP_MouseDown(widget.imageBtnAP, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Call(widget, typeof(eNMWidget), "imageBtnAP_Click", widget.imageBtnAP, EventArgs.Empty);
        TransDropDownForm drop = (TransDropDownForm)typeof(eNMWidget).GetField("frm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(widget);
        Assert.Equal(2, widget.AP.Count);
        Assert.Equal("Cafe", ((ItemInTransDropDownForm)widget.AP[1]).m_strItem);

        drop.SelectedIndex = 1;
        Assert.Equal(eNMWidget.WidgetState.CONNECTING, widget.eNetStatus);
        Assert.Contains("assoc Cafe", Read());

        widget.getAssocInfo();
        Assert.Equal(eNMWidget.WidgetState.CONNECTED, widget.eNetStatus);
        Assert.Equal("Cafe", widget.labelAP.Text);
        Assert.Equal(3, widget.SignalStrength);
    }

    [Fact]
    public void IconClickPostsLaunchToTheHostWindow()
    {
        Device();
        using (HostWindow host = new HostWindow())
        {
            host.Show();
            widget = new eNetWidget(IntPtr.Zero, true);
            widget.callAP(widget, EventArgs.Empty);
            Stopwatch sw = Stopwatch.StartNew();
            while (host.Launched == 0 && sw.ElapsedMilliseconds < 3000) { Application.DoEvents(); Thread.Sleep(10); }
            Assert.Equal(4000, host.Launched);
        }
    }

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
        widget = new eNetWidget(IntPtr.Zero, false);
        widget.showWidget();
        Assert.Equal(eNMWidget.WidgetState.APPUNEXEC, widget.eNetStatus);
        Assert.False(widget.imageBtnAP.Visible);

        Send(eNetMSG.WM_ND_MAINUIALIVE);
        Assert.Equal(eNMWidget.WidgetState.CONNECTED, widget.eNetStatus);
        Assert.True(widget.imageBtnAP.Visible);

        Send(eNetMSG.WM_ND_MAINDISPOSED);
        Assert.Equal(eNMWidget.WidgetState.APPUNEXEC, widget.eNetStatus);
        Assert.True(widget.imageButtonDisable.Visible);
    }

    [Fact]
    public void DraggingMovesTheWidgetAndFreesTheDragLock()
    {
        Device();
        widget = new eNetWidget(IntPtr.Zero, true);
        widget.Location = new Point(100, 100);
        widget.showWidget();
        Point start = widget.Location;
        widget.mouseDownOnAPIcon(null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        widget.mouseMoveOnAPIcon(null, new MouseEventArgs(MouseButtons.Left, 0, 10, 10, 0));
        Mutex drag = (Mutex)typeof(eNMWidget).GetField("dragMutex", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(widget);
        Assert.True(Task.Run(() => { bool free = drag.WaitOne(0); if (free) drag.ReleaseMutex(); return free; }).Result);

        widget.mouseMoveOnAPIcon(null, new MouseEventArgs(MouseButtons.Left, 0, 30, 5, 0));
        Assert.Equal(new Point(start.X + 20, start.Y - 5), widget.Location);
        widget.mouseUpOnAPIcon(null, new MouseEventArgs(MouseButtons.Left, 1, 30, 5, 0));
    }
}
