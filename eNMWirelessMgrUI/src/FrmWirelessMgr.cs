/*
 * Shows the wireless card's scan list in a window and connects to the network the user picks. On
 * Load, a background thread runs m_scanApThread.getScanAPList. getScanAPList here copies the
 * card's list into managed ScanEntry values and shows them through ShowScanList on the UI thread.
 * Connect chooses the dialog that suits the entry's mode and security, has WirelessMgr.GiveKey
 * store the key, then passes the entry's list position straight to CWLAN_Connect. That works
 * because m_scanList is built in the card's own order. m_selectedSSID carries the name to reselect
 * after each refresh.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;

namespace eNMWirelessMgrUI
{
    /// <summary>
    /// The wireless manager's main window: the networks in range (refreshed by ScanApThread from
    /// the wireless card), connecting to one through the dialog its security needs, and adding a
    /// network by hand.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class FrmWirelessMgr : Dialog, IwLANmainForm
    {
        /// <summary>
        /// One row of the list: the SSID as a managed string, used for display and name matching,
        /// next to a copy of the card's record.
        /// </summary>
        private struct ScanEntry
        {
            public string SSID;
            public ALRIRIO_SCAN_LIST AP;
        }

        private readonly WirelessMgr m_pWirelessMgr;
        private readonly ScanApThread m_scanApThread = new ScanApThread();
        private unsafe CWLAN* m_pWlanObj;
        private unsafe APMgrAPI* m_pAPMgrAPI;
        /// <summary>
        /// Starts empty, so btnAdd_Click can search it before the first scan has arrived.
        /// </summary>
        private ScanEntry[] m_scanList = new ScanEntry[0];
        /// <summary>
        /// The name to keep selected across refreshes. WirelessMgr.OpenWirelessMgr sets it, and so
        /// does a successful connect.
        /// </summary>
        private string m_selectedSSID = "";
        private int m_MultiHwd;

        private Alririo.Empowering.Windows.Forms.Label lblNetworks;
        private Alririo.Empowering.Windows.Forms.ListBox lstAP;
        private Alririo.Empowering.Windows.Forms.Button btnConnect;
        private Alririo.Empowering.Windows.Forms.Button btnAdd;
        private Alririo.Empowering.Windows.Forms.Button btnClose;

        public unsafe FrmWirelessMgr(WirelessMgr pWirelessMgr)
        {
            m_pWirelessMgr = pWirelessMgr;
            // The card object lives in unmanaged memory owned by this form. CWLAN_Init sets it up
            // here, and Dispose frees it.
            m_pWlanObj = (CWLAN*)Marshal.AllocHGlobal(16);
            Module.CWLAN_Init(m_pWlanObj);
            // This buffer is only handed on to WirelessMgr.GiveKey, together with each key it
            // stores.
            m_pAPMgrAPI = (APMgrAPI*)Marshal.AllocHGlobal(8);
            // The scan thread is prepared here but started only on Load, once the controls exist.
            m_scanApThread.Init(this);
            InitializeComponent();
            // Reading Handle creates each control's window, so registration follows
            // InitializeComponent. TranslateMultiLangInstance then applies the texts for every
            // registered key.
            m_MultiHwd = Module.CreateMultiLangHandle();
            Module.RegisterMultiLangInstance(this.Handle.ToInt32(), "FrmWirelessMgr");
            Module.RegisterMultiLangInstance(lblNetworks.Handle.ToInt32(), "FrmWirelessMgr_lblNetworks");
            Module.RegisterMultiLangInstance(btnConnect.Handle.ToInt32(), "FrmWirelessMgr_btnConnect");
            Module.RegisterMultiLangInstance(btnAdd.Handle.ToInt32(), "FrmWirelessMgr_btnAdd");
            Module.RegisterMultiLangInstance(btnClose.Handle.ToInt32(), "FrmWirelessMgr_btnClose");
            Module.TranslateMultiLangInstance(m_MultiHwd);
        }

        private void InitializeComponent()
        {
            lblNetworks = new Alririo.Empowering.Windows.Forms.Label { Location = new Point(20, 30), Size = new Size(400, 20), Text = "Wireless networks in range:" };
            lstAP = new Alririo.Empowering.Windows.Forms.ListBox { Location = new Point(20, 52), Size = new Size(400, 180), Name = "lstAP" };
            btnConnect = new Alririo.Empowering.Windows.Forms.Button { Location = new Point(20, 245), Size = new Size(105, 26), Text = "Connect", Name = "btnConnect" };
            btnAdd = new Alririo.Empowering.Windows.Forms.Button { Location = new Point(135, 245), Size = new Size(105, 26), Text = "Add", Name = "btnAdd" };
            btnClose = new Alririo.Empowering.Windows.Forms.Button { Location = new Point(315, 245), Size = new Size(105, 26), Text = "Close", Name = "btnClose" };
            btnConnect.Click += new EventHandler(btnConnect_Click);
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            lstAP.DoubleClick += new EventHandler(btnConnect_Click);
            Controls.AddRange(new Control[] { lblNetworks, lstAP, btnConnect, btnAdd, btnClose });
            ClientSize = new Size(440, 285);
            Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmWirelessMgr";
            Text = "Wireless Manager";
            Load += new EventHandler(FrmWirelessMgr_Load);
        }

        internal void SetSelectedSSID(string ssid)
        {
            m_selectedSSID = ssid;
        }

        private void FrmWirelessMgr_Load(object sender, EventArgs e)
        {
            // IsBackground lets the process exit without waiting for the scan thread.
            new Thread(new ThreadStart(m_scanApThread.getScanAPList)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Reads the card's scan list (on ScanApThread's thread) and shows it.
        /// </summary>
        public unsafe void getScanAPList()
        {
            ALRIRIO_SCAN_LIST* pScanList = null;
            int count = 0;
            // The card returns a pointer to its own list and a count. Entries are copied out
            // before CWLAN_ResetBSSList gives the list back, so nothing here points into it
            // afterwards.
            Module.CWLAN_GetBSSList(m_pWlanObj, &pScanList, &count);
            ScanEntry[] list = new ScanEntry[count];
            for (int i = 0; i < count; i++)
            {
                list[i].SSID = new string(pScanList[i].SSID);
                list[i].AP = pScanList[i];
            }
            if (pScanList != null)
                Module.CWLAN_ResetBSSList(m_pWlanObj, pScanList);
            // Called from a worker thread, the list is marshalled to the UI thread with
            // BeginInvoke. Otherwise it is shown directly.
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new MethodInvoker(delegate { ShowScanList(list); }));
            else
                ShowScanList(list);
        }

        private void ShowScanList(ScanEntry[] list)
        {
            m_scanList = list;
            lstAP.Items.Clear();
            foreach (ScanEntry entry in list)
                lstAP.Items.Add(entry.SSID);
            // FindIndex gives -1 when the remembered name is not in range, which leaves nothing
            // selected.
            lstAP.SelectedIndex = Array.FindIndex(list, entry => entry.SSID == m_selectedSSID);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // A double-click on the list also comes here. With nothing selected it does nothing.
            if (lstAP.SelectedIndex >= 0)
                Connect(lstAP.SelectedIndex);
        }

        /// <summary>
        /// Open networks connect at once, ad hoc ones after their settings, WEP ones after the
        /// key prompt, others after the AP security settings; the key given goes to the AP
        /// settings store first.
        /// </summary>
        private unsafe void Connect(int index)
        {
            ScanEntry entry = m_scanList[index];
            ALRIRIO_SCAN_LIST* ap = &entry.AP;
            WirelessMgr.AskSettings ask = m_pWirelessMgr.OpenAPSetting;
            // Mode is tested before Security. For example, an ad hoc WEP network (Mode 2, Security
            // 1) gets the ad hoc dialog, and an infrastructure WPA network (Security 2) keeps the
            // full AP settings dialog.
            if (ap->Mode == 2)
                ask = OpenAdHoc;
            else if (ap->Security == 1)
                ask = m_pWirelessMgr.OpenSimpleSecurity;
            // Only open infrastructure networks skip the dialog. For any other, a cancelled dialog
            // makes GiveKey return false, and short-circuiting then skips CWLAN_Connect. The
            // remembered name changes only when the connect returns non-zero.
            if (((ap->Security == 0 && ap->Mode != 2) || WirelessMgr.GiveKey(ap, m_pAPMgrAPI, ask)) && Module.CWLAN_Connect(m_pWlanObj, index) != 0)
                m_selectedSSID = entry.SSID;
        }

        /// <summary>
        /// Matches WirelessMgr.AskSettings: it returns 1 when the ad hoc dialog is confirmed and 0
        /// otherwise, and the dialog edits the settings in place.
        /// </summary>
        private unsafe int OpenAdHoc(ALRIRIO_ENM_WLAN_AP_SETTINGS* pAPSettings)
        {
            using (FrmAdHocSettings form = new FrmAdHocSettings())
            {
                form.SetCurrentAP(pAPSettings);
                form.ShowDialog(this);
                return form.isOKPressed() ? 1 : 0;
            }
        }

        /// <summary>
        /// A network added by hand is connected when it is in range.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name;
            using (ManualAddAP form = new ManualAddAP(m_MultiHwd))
            {
                form.ShowDialog(this);
                if (!form.isOKPressed())
                    return;
                name = form.getNetworkName();
            }
            // Only a network seen in the last scan can be connected. A name not in range is
            // dropped without a message.
            int index = Array.FindIndex(m_scanList, entry => entry.SSID == name);
            if (index >= 0)
                Connect(index);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override unsafe void Dispose(bool disposing)
        {
            Module.DeleteMultiLangHandle(m_MultiHwd);
            // Each pointer is nulled after freeing, so a repeated Dispose skips these frees.
            if (m_pWlanObj != null)
                Marshal.FreeHGlobal((IntPtr)m_pWlanObj);
            m_pWlanObj = null;
            if (m_pAPMgrAPI != null)
                Marshal.FreeHGlobal((IntPtr)m_pAPMgrAPI);
            m_pAPMgrAPI = null;
            base.Dispose(disposing);
        }
    }
}
