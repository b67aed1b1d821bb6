// Stand-in for the tray program (another program, window class "Alririo eNet Management"): a
// hidden window in the host example's process. It answers the plug-in's state query (1334) by
// posting the state (1335) to the window named in wParam, computed from the wireless card of the
// device stand-in: no card is off, radio off is disabled, not associated is disconnected,
// associated at no signal yet is connecting, associated is connected. When that state changes, it
// asks the window that queried it to query again (1334), as the tray program does.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Host
{
    public class TrayWindow : Form
    {
        const int WM_QUERY_TRAY_STATE = 1334, WM_RESULT_TRAY_STATE = 1335;
        readonly Timer watch = new Timer { Interval = 1000 };
        IntPtr asker;
        int answered;

        [StructLayout(LayoutKind.Sequential)]
        struct AssociationInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)] public byte[] SSID;
            public int Rssi, Security, Channel;
        }

        [DllImport("NetRegDll.dll")]
        static extern int CWLAN_Get_CardStatus(IntPtr wlan, out int radio);

        [DllImport("NetRegDll.dll")]
        static extern int CWLAN_Association_Info(IntPtr wlan, ref AssociationInfo info);

        [DllImport("USER32.dll")]
        static extern int PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public TrayWindow()
        {
            CreateHandle();
            watch.Tick += (s, e) => { if (asker != IntPtr.Zero && State() != answered) PostMessage(asker, WM_QUERY_TRAY_STATE, 0, 0); };
            watch.Start();
        }

        protected override CreateParams CreateParams
        {
            get { CreateParams cp = base.CreateParams; cp.ClassName = "Alririo eNet Management"; return cp; }
        }

        // 0 connected, 1 connecting, 2 disconnected, 3 disabled, 4 off (the plug-in's numbering)
        public static int State()
        {
            AssociationInfo info = new AssociationInfo();
            int radio;
            if (CWLAN_Get_CardStatus(IntPtr.Zero, out radio) != 0) return 4;
            if (radio == 0) return 3;
            if (CWLAN_Association_Info(IntPtr.Zero, ref info) == 0) return 2;
            return info.Rssi <= -100 ? 1 : 0;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_QUERY_TRAY_STATE)
                PostMessage(asker = m.WParam, WM_RESULT_TRAY_STATE, answered = State(), 0);
            else
                base.WndProc(ref m);
        }
    }
}
