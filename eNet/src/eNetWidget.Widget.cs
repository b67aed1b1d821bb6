using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using enm_pvl_alririo;
using eNMWirelessMgrUI;
using eNet.MultiLang;

namespace eNet
{
    /// <summary>
    /// The half of eNetWidget that makes it run: construction, the wireless card, the AP list,
    /// the association poll and the window messages.
    /// </summary>
    public partial class eNetWidget
    {
        // Posted by getScanAPList to the window it is given once the scan list is read.
        const int WM_WIDGET_SCANLIST = eNetMSG.WM_USER + 0x150;

        // service event: the network state changed (family 16, event 0), as the main page has it
        const int WM_NETWORK_STATE_CHANGED = 1234;

        int m_ScanCount = 0;

        public unsafe eNetWidget(IntPtr hwd_plugin, bool isMainAlive)
        {
            InitializeComponent();
            this.hwd_Plugin = (HWND__*)hwd_plugin.ToPointer();
            this.isMainAlive = isMainAlive;

            this.m_pMultiLang = new CMultiLang();
            this.sz_ConnStatusStr = getText("TAG_WIDGET_CONNECTED");
            this.sz_DisconnStatusStr = getText("TAG_WIDGET_DISCONNECTED");
            this.sz_SpeedStr = getText("TAG_WIDGET_SPEED");
            this.sz_ProfileNameStr = getText("TAG_WIDGET_PROFILE");

            this.toolTip = new ToolTip();
            this.imageBtnAP.MouseDown += new MouseEventHandler(imageBtnAP_MouseDown);
            this.imageBtnAP.MouseEnter += new EventHandler(imageBtnAP_MouseEnter);
            this.SelectedIndexChanged += new EventHandler(eNetWidget_SelectedIndexChanged);

            this.m_pWlanObj = (CWLAN*)Module.@new((uint)sizeof(CWLAN));
            Module.CWLAN_Init(this.m_pWlanObj);
            this.i_monitorAdapter = new monitorAdapter_Thread(this);

            // the adapters, the profile store and the AP settings store, as the main page has them
            this.Default_WLAN_Card = (sbyte*)Marshal.StringToHGlobalAnsi("Wireless Network Connection").ToPointer();
            this.Default_LAN_Card = (sbyte*)Marshal.StringToHGlobalAnsi("Local Area Connection").ToPointer();
            this.m_WLANGuid = this.Default_WLAN_Card;
            this.m_LANGuid = this.Default_LAN_Card;
            ProfileStore.open(out this.m_pPfMgrAPI, out this.m_pFileHeaderMgrAPI, out this.m_ProfileDatabasePath);
            this.m_pAPMgrAPI = (APMgrAPI*)Module.@new(8);

            // the service's events reach WndProc through the listener, as on the main page
            this.m_pCeNMIPCmm = Module.startIPC(Handle, "eNetWidget", out this.m_pIPCListener);

            getAssocInfo();
        }

        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (this.m_pCeNMIPCmm != null)
            {
                Module.CeNMIPCmm_dtor(this.m_pCeNMIPCmm);
                this.m_pCeNMIPCmm = null;
            }
            ProfileStore.close(this.m_pPfMgrAPI, this.m_pFileHeaderMgrAPI, this.m_ProfileDatabasePath);
            this.m_pPfMgrAPI = null;
            base.Dispose(disposing);
        }

        public void showWidget()
        {
            this.Show();
            getAssocInfo();
        }

        /// <summary>
        /// Reads the scan list now and puts it in the drop-down: the SSID, a key for a secured
        /// network, and the band.
        /// </summary>
        public unsafe void refreshAPList()
        {
            getScanAPList(null);
            fillAPList();
        }

        unsafe void fillAPList()
        {
            this.AP.Clear();
            for (int i = 0; i < this.m_ScanCount; i++)
            {
                ALRIRIO_SCAN_LIST* ap = this.m_pScanList + i;
                this.AP.Add(new ItemInTransDropDownForm(new string(ap->SSID),
                    ap->Security != 0 ? (Bitmap)this.imgKey.Image : null, (Bitmap)this.imgBandG.Image));
            }
        }

        /// <summary>
        /// Reads the card's scan list into m_pScanList; a window given is told when it is there.
        /// The AP list thread calls this off the UI thread.
        /// </summary>
        public unsafe void getScanAPList(HWND__* hwdPfMgr)
        {
            ALRIRIO_SCAN_LIST* list = null;
            int count = 0;
            lock (this)
            {
                if (this.m_pScanList != null)
                {
                    Module.CWLAN_ResetBSSList(this.m_pWlanObj, this.m_pScanList);
                }
                Module.CWLAN_BSSList(this.m_pWlanObj, &list, &count);
                this.m_pScanList = list;
                this.m_ScanCount = count;
            }
            if (hwdPfMgr != null)
            {
                Module.PostMessageA(hwdPfMgr, WM_WIDGET_SCANLIST, (uint)count, 0);
            }
        }

        /// <summary>
        /// Shows what the card is associated with, the media state and speed of both adapters and
        /// the active profile. While the main page is not running the widget shows its "turned
        /// off" layout instead.
        /// </summary>
        public unsafe void getAssocInfo()
        {
            if (!this.isMainAlive)
            {
                this.eNetStatus = WidgetState.APPUNEXEC;
                return;
            }
            ALRIRIO_ASSOCIATION_INFO info;
            if (Module.CWLAN_Association_Info(this.m_pWlanObj, &info) != 0)
            {
                this.m_WLANMediaState = true;
                this.m_activeAPname = new string(info.SSID);
                this.m_signalLevel = getSignalLevel(info.Rssi);
                this.eNetStatus = WidgetState.CONNECTED;
                SetAPItem(this.m_activeAPname, info.Security != 0 ? (Bitmap)this.imgKey.Image : null, (Bitmap)this.imgBandG.Image);
            }
            else
            {
                this.m_WLANMediaState = false;
                this.m_activeAPname = "";
                this.m_signalLevel = 0;
                if (this.eNetStatus != WidgetState.CONNECTING)
                {
                    this.eNetStatus = WidgetState.DISCONNECTED;
                }
                SetAPItem("", null, null);
            }
            this.SignalStrength = this.m_signalLevel;

            int media = 0, speed = 0;
            Module.GetAdapterMediaStatus(this.m_WLANGuid, &media);
            this.m_WLANMediaState = this.m_WLANMediaState && media != 0;
            this.m_WLANdiagnosisResult = this.m_WLANMediaState;
            Module.GetAdapterLinkSpeed(this.m_WLANGuid, &speed);
            setWLANStatusStr(speed + " Mbps");
            media = 0;
            speed = 0;
            Module.GetAdapterMediaStatus(this.m_LANGuid, &media);
            this.m_LANMediaState = this.m_LANdiagnosisResult = media != 0;
            Module.GetAdapterLinkSpeed(this.m_LANGuid, &speed);
            setLANStatusStr(speed + " Mbps");

            this.m_activeProfileName = getProfileOfAP(this.m_activeAPname);
            this.labelProfile.Text = string.Format(this.sz_ProfileNameStr, this.m_activeProfileName);
        }

        /// <summary>
        /// The profile in the profile store whose networks hold the associated one, "" when none
        /// does: the profile the main page applied to reach it.
        /// </summary>
        unsafe string getProfileOfAP(string ssid)
        {
            if (ssid == "")
            {
                return "";
            }
            string[] holding = ProfileStore.holding(this.m_pPfMgrAPI, this.m_pFileHeaderMgrAPI, this.m_ProfileDatabasePath, ssid);
            return holding.Length > 0 ? holding[0] : "";
        }

        /// <summary>
        /// Each tick hands the association poll to the monitor thread, unless the last one runs.
        /// </summary>
        private void m_monitorAdapterTimer_Tick(object sender, EventArgs e)
        {
            if (this.t_monitorAdapterThread == null || !this.t_monitorAdapterThread.IsAlive)
            {
                this.t_monitorAdapterThread = new Thread(new ThreadStart(this.i_monitorAdapter.ThreadProc));
                this.t_monitorAdapterThread.IsBackground = true;
                this.t_monitorAdapterThread.Start();
            }
        }

        /// <summary>
        /// A network chosen in the drop-down is associated; a secured one asks its key first.
        /// The state animates as connecting until the next poll sees the association.
        /// </summary>
        private unsafe void eNetWidget_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.SelectedIndex;
            if (index < 0 || index >= this.m_ScanCount)
            {
                return;
            }
            ALRIRIO_SCAN_LIST* ap = this.m_pScanList + index;
            // the key (or the AP security settings) goes to the AP settings store, where the card looks for it
            if (ap->Security != 0 && !WirelessMgr.GiveKey(ap, this.m_pAPMgrAPI,
                    s => WirelessMgr.OpenSimpleSecurity(this, s, ref this.m_pFrmSimpleSecure, ref this.m_pFrmWlanDetailSetting)))
            {
                return;
            }
            this.m_isManualAssoc = true;
            this.eNetStatus = WidgetState.CONNECTING;
            if (Module.CWLAN_Connect(this.m_pWlanObj, index) == 0)
            {
                this.eNetStatus = WidgetState.DISCONNECTED;
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case eNetMSG.WM_ND_MAINUIALIVE:
                    this.isMainAlive = true;
                    getAssocInfo();
                    break;
                case eNetMSG.WM_ND_MAINDISPOSED:
                    this.isMainAlive = false;
                    this.m_FirstSync = true;
                    getAssocInfo();
                    break;
                case WM_WIDGET_SCANLIST:
                    fillAPList();
                    break;
                case WM_NETWORK_STATE_CHANGED:
                    getAssocInfo();
                    break;
            }
            base.WndProc(ref m);
        }
    }
}
