// The host example, the start of the program: stands in for the host framework's application
// ("Alririo Empowering Technology"), which loads the plug-in. It starts the tray stand-in, creates
// eNetPlugin, shows its launch-bar entry (image and tooltip, re-read on OnUpdateApp), its page
// buttons, its page and its widget; opens the page on 0x0903 with the plug-in's ID; F1 asks the
// plug-in for help; dragging the launch-bar entry shows the plug-in's drag cursor; on exit it closes
// the page and the widget. It does the host's part and no more.
using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Interface;

namespace Host
{
    class HostForm : Form
    {
        const int WM_ETFLAUNCH = 0x0903;

        readonly TrayWindow tray = new TrayWindow();
        readonly IPlugin plugin;
        readonly Button launchBar = new Button();
        readonly ToolTip tooltip = new ToolTip { ShowAlways = true };	// a launch bar's tips show on an inactive window too
        readonly FlowLayoutPanel strip = new FlowLayoutPanel();
        Control page;
        Form widget;

        [STAThread]
        static void Main()
        {
            Application.Run(new HostForm());
        }

        HostForm()
        {
            Text = "Alririo Empowering Technology";
            ClientSize = new Size(640, 484);
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;
            plugin = new eNet.eNetPlugin();
            plugin.OnUpdateApp += (s, e) => ShowLaunchBar();

            launchBar.SetBounds(4, 4, 130, 32);
            launchBar.Text = plugin.AppName;
            launchBar.TextImageRelation = TextImageRelation.ImageBeforeText;
            launchBar.Click += (s, e) => OpenPage();
            launchBar.MouseMove += (s, e) => { if (e.Button == MouseButtons.Left) launchBar.Cursor = plugin.AppDNDCursor; };
            launchBar.MouseUp += (s, e) => launchBar.Cursor = Cursors.Default;
            strip.SetBounds(138, 4, 498, 32);
            foreach (Control button in plugin.AppFuncBtns)
            {
                button.Size = new Size(130, 28);
                strip.Controls.Add(button);
            }
            Controls.Add(launchBar);
            Controls.Add(strip);
            ShowLaunchBar();
            Load += (s, e) =>
            {
                OpenPage();
                widget = plugin.Widget;
                if (widget != null)
                    plugin.ShowWidget();
            };
        }

        void ShowLaunchBar()
        {
            launchBar.Image = plugin.AppHoverImage[0];
            launchBar.BackgroundImage = plugin.AppFormImage;
            tooltip.SetToolTip(launchBar, plugin.Tooltip);
        }

        void OpenPage()
        {
            if (page == null)
            {
                page = plugin.AppPage;
                page.Location = new Point(138, 40);
                Controls.Add(page);
            }
            plugin.ShowPage();
            Activate();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_ETFLAUNCH && m.WParam.ToInt32() == plugin.ID)
                OpenPage();
            base.WndProc(ref m);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                plugin.LaunchHelp();
            base.OnKeyDown(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            plugin.ClosePage();
            if (widget != null && !widget.IsDisposed)
                plugin.CloseWidget();
            base.OnFormClosing(e);
        }
    }
}
