using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using enm_pvl_alririo;

namespace eNet
{
    /// <summary>
    /// The main page's other half: construction, the window procedure, the attached handlers and
    /// the routines that read the device and the profile store.
    /// </summary>
    public partial class eNetControl
    {
        // service event: the network state changed (family 16, event 0)
        const int WM_NETWORK_STATE_CHANGED = 1234;

        // the VPN connection the page dials
        string m_VPNName = "";

        // the profile being applied, active once the network reports the change
        string m_applyingProfile = "";

        public unsafe eNetControl(IntPtr hwd_plugin, IntPtr hwd_settings, bool isWidgetAlive)
        {
            hwd_Plugin = (HWND__*)hwd_plugin.ToPointer();
            m_activeHandle = hwd_Plugin;
            hwd_Settings = (HWND__*)hwd_settings.ToPointer();
            this.isWidgetAlive = isWidgetAlive;

            InitializeComponent();
            initUI();
            initText();

            InstallPath = m_pMultiLang.getInstallPath();
            szAppRoot = (sbyte*)Marshal.StringToHGlobalAnsi(InstallPath).ToPointer();
            // the adapters are read by their connection names
            Default_WLAN_Card = (sbyte*)Marshal.StringToHGlobalAnsi("Wireless Network Connection").ToPointer();
            Default_LAN_Card = (sbyte*)Marshal.StringToHGlobalAnsi("Local Area Connection").ToPointer();
            m_WLANGuid = Default_WLAN_Card;
            m_LANGuid = Default_LAN_Card;

            m_pWlanObj = (CWLAN*)Module.@new(64);
            Module.CWLAN_Init(m_pWlanObj);

            ProfileStore.open(out m_pPfMgrAPI, out m_pFileHeaderMgrAPI, out m_ProfileDatabasePath);
            m_pAPMgrAPI = (APMgrAPI*)Module.@new(8);

            // the service's events reach WndProc through the listener (Module.CIPCListener_OnMessage)
            m_pCeNMIPCmm = Module.startIPC(Handle, "eNetMain", out m_pIPCListener);

            refreshProfileList();
            setActiveProfileItem();
            // the designer starts the page busy; going idle also reads the VPN state
            changeButtonsState2();
            getAssocInfo();
            getAPCount();

            // the wireless manager is closed at start, so the 30 s AP refresh runs
            bisWirelessMgrClosed = true;
            m_monitorFreeAPsTimer.Enabled = true;
            m_monitorVPNTimer.Enabled = true;
            i_monitorAdapter = new monitorAdapter_Thread(this);
            t_monitorAdapterThread = new Thread(new ThreadStart(i_monitorAdapter.ThreadProc));
            t_monitorAdapterThread.Name = "monitorAdapter";
            t_monitorAdapterThread.IsBackground = true;
            t_monitorAdapterThread.Start();
        }

        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_monitorAdapterTimer.Enabled = false;
                m_monitorFreeAPsTimer.Enabled = false;
                m_monitorVPNTimer.Enabled = false;
                ClosePage();
                if (components != null)
                    components.Dispose();
            }
            if (m_pCeNMIPCmm != null)
            {
                Module.CeNMIPCmm_dtor(m_pCeNMIPCmm);
                m_pCeNMIPCmm = null;
            }
            ProfileStore.close(m_pPfMgrAPI, m_pFileHeaderMgrAPI, m_ProfileDatabasePath);
            m_pPfMgrAPI = null;
            base.Dispose(disposing);
        }

        private void initText()
        {
            ConnStatusStr1 = getText("TAG_MAIN_CONNSTATUS1");
            ConnStatusStr2 = getText("TAG_MAIN_CONNSTATUS2");
            ConnStatusStr3 = getText("TAG_MAIN_CONNSTATUS3");
            ConnStatusStr4 = getText("TAG_MAIN_CONNSTATUS4");
            ConnStatusStr5 = getText("TAG_MAIN_CONNSTATUS5");
            ConnStatusStr6 = getText("TAG_MAIN_CONNSTATUS6");
            ConnectStr = getText("TAG_MAIN_CONNECT");
            DisconnectStr = getText("TAG_MAIN_DISCONNECT");
            EditStr = getText("TAG_MAIN_EDIT");
            StopStr = getText("TAG_MAIN_STOP");
            SaveStr = getText("TAG_MAIN_SAVE");
            AvailableWlanStr = getText("TAG_MAIN_AVAILABLE_WLAN");

            lblCurrProfile.Text = getText("TAG_MAIN_CURRENT_PROFILE");
            lblWLAN.Text = getText("TAG_MAIN_WLAN");
            lblLAN.Text = getText("TAG_MAIN_LAN");
            lblWiFi.Text = getText("TAG_MAIN_WIFI");
            lblWiFiNetwork.Text = getText("TAG_MAIN_WIFI_NETWORK");
            lblSpeed.Text = getText("TAG_MAIN_SPEED");
            lblWLANConn.Text = ConnStatusStr1;
            lblWLANDisconn.Text = ConnStatusStr2;
            lblLANConn.Text = ConnStatusStr1;
            lblLANDisconn.Text = ConnStatusStr2;
            btnWirelessState.Text = DisconnectStr;
            btnWirelessState_1.Text = ConnectStr;
            btnSave.Text = SaveStr;
        }

        /// <summary>
        /// Starts the tray program unless a window of its class is already there.
        /// </summary>
        public unsafe void LaunchTray()
        {
            sbyte* className = (sbyte*)Marshal.StringToHGlobalAnsi("Alririo eNet Management").ToPointer();
            hwd_Tray = Module.FindWindowA(className, null);
            Marshal.FreeHGlobal((IntPtr)className);
            if (hwd_Tray != null)
                return;
            _STARTUPINFOA si = new _STARTUPINFOA();
            si.cb = (uint)sizeof(_STARTUPINFOA);
            _PROCESS_INFORMATION pi = new _PROCESS_INFORMATION();
            sbyte* cmd = (sbyte*)Marshal.StringToHGlobalAnsi(InstallPath + "\\eNetTray.exe").ToPointer();
            Module.CreateProcessA(null, cmd, null, null, 0, 0, null, szAppRoot, &si, &pi);
            Marshal.FreeHGlobal((IntPtr)cmd);
        }

        protected override unsafe void WndProc(ref Message pMsg)
        {
            switch (pMsg.Msg)
            {
                case 1301:
                    // the profile page asks first, from its constructor: its handle is kept
                    if (hwd_PfMgr == null)
                        hwd_PfMgr = (HWND__*)pMsg.LParam.ToPointer();
                    Module.SendMessageA((HWND__*)pMsg.LParam.ToPointer(), 1300u, 0u, (int)c_activeProfileName);
                    break;
                case 1279:
                    refreshProfileList();
                    setActiveProfileItem();
                    EditProfileClosed(this, EventArgs.Empty);
                    break;
                case eNetMSG.WM_ND_WIDGETALIVE:
                    isWidgetAlive = true;
                    break;
                case eNetMSG.WM_ND_WIDGETDISPOSED:
                    isWidgetAlive = false;
                    break;
                case eNetMSG.WM_CMD_DISABLE:
                    DisableMainUI();
                    break;
                case WM_NETWORK_STATE_CHANGED:
                    getAssocInfo();
                    if (m_isApplied && !m_applyComplete)
                        applyFinished();
                    else if (m_applyComplete && eNetSettingsControl.option("AutoSwitch", 1))
                        autoSwitch();
                    break;
                default:
                    base.WndProc(ref pMsg);
                    break;
            }
        }

        #region status
        /// <summary>
        /// Reads the radio, the association, the signal, the media state and speed of both adapters
        /// and shows them.
        /// </summary>
        private unsafe void getAssocInfo()
        {
            int radio = 0;
            if (Module.CWLAN_Get_CardStatus(m_pWlanObj, &radio) != 0)
            {
                // no WLAN card
                WLANAdapterState = m_WLANAdapterState = (int)NIC_STATE.NIC_UNKNOWN;
                m_WLANMediaState = false;
                hideStatusInfo((int)ENM_MODE.VM_WLAN);
                lblMessage.Text = ConnStatusStr6;
                btnWirelessState.Enabled = false;
                btnWirelessState_1.Enabled = false;
                disableAPList();
            }
            else
            {
                m_hwAntennaState = m_swAntennaState = (radio != 0) ? (int)WLAN_RADIO_STATE.WRS_ON : (int)WLAN_RADIO_STATE.WRS_OFF;
                bool radioOn = radio != 0;
                if (!radioOn)
                    lblMessage.Text = ConnStatusStr5;
                else if (lblMessage.Text == ConnStatusStr5 || lblMessage.Text == ConnStatusStr6)
                    lblMessage.Text = "";
                btnWirelessState.Enabled = radioOn && ProfileList.Enabled;
                btnWirelessState_1.Enabled = radioOn && ProfileList.Enabled;
                if (ProfileList.Enabled)
                    enableApList();

                ALRIRIO_ASSOCIATION_INFO info = new ALRIRIO_ASSOCIATION_INFO();
                m_WLANMediaState = radioOn && Module.CWLAN_Association_Info(m_pWlanObj, &info) != 0;
                if (m_WLANMediaState)
                {
                    m_activeAPname = new string(info.SSID);
                    m_activeAPBand = (info.Channel > 14) ? (uint)ALRIRIO_WLAN_NIC_TYPE.WNT_A : (uint)ALRIRIO_WLAN_NIC_TYPE.WNT_G;
                    m_activeAPisOpen = info.Security == 0;
                    double rssi = info.Rssi;
                    Module.CWLAN_Get_SignalStrength(m_pWlanObj, &rssi);
                    m_signalLevel = getSignalLevel((int)rssi);
                    showSignal(m_signalLevel);
                    setSignalStrength((int)rssi);
                    changeConnectState(1);
                }
                else
                {
                    m_activeAPname = "";
                    m_activeAPBand = 0;
                    m_activeAPisOpen = true;
                    showSignal((int)UI_SIGNAL_LEVEL.LEVEL_0);
                    setSignalStrength(0);
                    changeConnectState((int)UI_MODE.DISCONNECT_MODE);
                }
                showAPInfo();
            }

            int media = 0, speed = 0;
            Module.GetAdapterMediaStatus(m_WLANGuid, &media);
            m_WLANMediaState = m_WLANMediaState && media != 0;
            WLANAdapterState = m_WLANAdapterState = media;
            Module.GetAdapterLinkSpeed(m_WLANGuid, &speed);
            m_Speed = (uint)speed;
            lblWLANSpeed.Text = m_WLANMediaState ? (speed + " Mbps") : "";
            lblWLANConn.Visible = m_WLANMediaState;
            lblWLANDisconn.Visible = !m_WLANMediaState;

            media = 0;
            bool hasLAN = Module.GetAdapterMediaStatus(m_LANGuid, &media) != 0;
            m_LANMediaState = media != 0;
            LANAdapterState = m_LANAdapterState = media;
            lblLANConn.Visible = m_LANMediaState;
            lblLANDisconn.Visible = !m_LANMediaState;

            // the diagnosis the advisor shows: an adapter is diagnosed while the other one does not
            // connect (a LAN only when there is one)
            WLANDiagnosisErrorCode = m_LANMediaState ? 0 : diagnose(m_WLANGuid, m_WLANMediaState);
            LANDiagnosisErrorCode = (hasLAN && !m_WLANMediaState) ? diagnose(m_LANGuid, m_LANMediaState) : 0;
            m_WLANdiagnosisResult = WLANDiagnosisErrorCode == 0;
            m_LANdiagnosisResult = LANDiagnosisErrorCode == 0;
            showDiagnosisResult();
        }

        /// <summary>
        /// The advisor's error code of an adapter: 1 not connected, 2 no IP address, 3 no default
        /// gateway, 0 none.
        /// </summary>
        private unsafe int diagnose(sbyte* card, bool connected)
        {
            if (!connected)
                return 1;
            _ALRIRIO_IP_ADAPTER_INFO info = new _ALRIRIO_IP_ADAPTER_INFO();
            if (Module.GetAdapterInfo(card, &info) == 0)
                return 0;
            string ip = new string(info.IpAddress), gateway = new string(info.Gateway);
            if (ip == "" || ip == "0.0.0.0")
                return 2;
            return (gateway == "" || gateway == "0.0.0.0") ? 3 : 0;
        }

        // repair and DHCP report their result here from their worker threads
        private void connectionRepaired(int result, string tag)
        {
            BeginInvoke(new MethodInvoker(delegate
            {
                getAssocInfo();
                setlblMessage(result != 0 ? tag + "_OK" : tag + "_FAILED");
            }));
        }

        private void setSignalStrength(int Rssi)
        {
            lblSignalStrength.Text = Rssi + " dBm";
        }

        private void setActiveAPName(string APName)
        {
            lblWLANAPName.Text = APName;
        }

        private void setBand(uint Band)
        {
            imgBandA.Visible = Band == (uint)ALRIRIO_WLAN_NIC_TYPE.WNT_A;
            imgBandB.Visible = Band == (uint)ALRIRIO_WLAN_NIC_TYPE.WNT_B;
            imgBandG.Visible = Band == (uint)ALRIRIO_WLAN_NIC_TYPE.WNT_G;
        }

        private void m_monitorAdapterTimer_Tick(object sender, System.EventArgs e)
        {
            getAssocInfo();
        }

        private unsafe void getVPNStatus()
        {
            sbyte* name = stackalloc sbyte[257];
            int connected = 0;
            Module.GetCurrentRASConnection(257, name, &connected);
            if (connected != 0)
                m_VPNName = new string(name);
            m_isVPNConnected = connected != 0;
            btnVPNOn.Visible = !m_isVPNConnected;
            btnVPNOff.Visible = m_isVPNConnected;
            // only with VPN enabled in the VPN settings, and not while the page is busy
            btnVPNOn.Enabled = btnVPNOff.Enabled = ProfileList.Enabled && eNetSettingsControl.option("EnableVPN", 0);
        }

        /// <summary>
        /// Starts the VPN program when the VPN settings choose one; else dials the first VPN entry
        /// of the phone book, or hangs up the connection.
        /// </summary>
        private unsafe void btnVPN_Click(object sender, System.EventArgs e)
        {
            if (!m_isVPNConnected && eNetSettingsControl.option("UseVPNProgram", 0))
            {
                // a program that cannot be started (a wrong path) is told on the page
                try
                {
                    System.Diagnostics.Process.Start((string)eNetSettingsControl.option("VPNProgram", ""));
                }
                catch (Exception)
                {
                    setlblMessage("TAG_MAIN_VPN_FAILED");
                }
                return;
            }
            if (!m_isVPNConnected)
            {
                int count = 1;
                sbyte* first = stackalloc sbyte[257];
                Module.GetRasConnectionList(2, first, &count);
                m_VPNName = count > 0 ? new string(first) : "";
            }
            m_bConnectingVPN = true;
            changeButtonsState1();
            sbyte* name = (sbyte*)Marshal.StringToHGlobalAnsi(m_VPNName).ToPointer();
            if (m_isVPNConnected)
                Module.HangUpRasConnection(name);
            else
                Module.DialRasConnection(name);
            Marshal.FreeHGlobal((IntPtr)name);
            m_bConnectingVPN = false;
            changeButtonsState2();
        }
        #endregion status

        #region wireless
        private unsafe void btnWirelessState_Click(object sender, System.EventArgs e)
        {
            Module.CWLAN_Disconnect(m_pWlanObj, 0);
            settingsChanged();
            getAssocInfo();
        }

        /// <summary>
        /// Connects the active profile's network when it is in range, else the first one listed.
        /// </summary>
        private unsafe void btnWirelessState_1_Click(object sender, System.EventArgs e)
        {
            if (associateProfileAP(m_activeProfileName) < 0)
                associate(0);
            settingsChanged();
            getAssocInfo();
        }

        // a failed association (a wrong key) is told on the page; a profile's apply keeps its message
        private unsafe bool associate(int index)
        {
            bool ok = Module.CWLAN_Connect(m_pWlanObj, index) != 0;
            if (!ok || lblMessage.Text != ConnStatusStr4)
                lblMessage.Text = ok ? "" : getText("TAG_MAIN_ASSOC_FAILED");
            return ok;
        }

        // the current settings no longer match a profile
        private void settingsChanged()
        {
            m_isSaveState = false;
            btnSave.Text = SaveStr;
        }

        /// <summary>
        /// Associates the first of the profile's networks that is in range; returns its scan
        /// index, -1 when none is (or the profile cannot be read).
        /// </summary>
        private unsafe int associateProfileAP(string name)
        {
            ALRIRIO_ENM_PROFILE p;
            int found = -1;
            if (!ProfileStore.read(m_pPfMgrAPI, m_ProfileDatabasePath, name, &p))
                return -1;
            m_switchPolicy = p.SwitchPolicy;
            m_APCountinProfile = p.APCount;
            ALRIRIO_SCAN_LIST* list = null;
            int count = 0;
            Module.CWLAN_GetBSSList(m_pWlanObj, &list, &count);
            for (int i = 0; i < p.APCount && found < 0; i++)
                for (int j = 0; j < count && found < 0; j++)
                    if (new string(p.APList + 33 * i) == new string(list[j].SSID))
                        found = j;
            if (list != null)
                Module.CWLAN_ResetBSSList(m_pWlanObj, list);
            if (found >= 0 && !associate(found))
                found = -1;
            return found;
        }

        private unsafe int getAPCount()
        {
            ALRIRIO_SCAN_LIST* list = null;
            int count = 0;
            Module.CWLAN_GetBSSList(m_pWlanObj, &list, &count);
            m_CurrentAPCount = count;
            lblWiFiNumber.Text = count + " " + AvailableWlanStr;
            return count;
        }

        private unsafe void refreshAPList()
        {
            // the thread fills the list on this thread (Invoke), so it is not waited for
            Scan((HWND__*)Handle.ToPointer());
        }

        /// <summary>
        /// Runs on the AP list thread: takes the card's scan list and fills the AP list on the UI
        /// thread.
        /// </summary>
        public unsafe void getScanAPList(HWND__* hwdPfMgr)
        {
            ALRIRIO_SCAN_LIST* list = null;
            int count = 0;
            Module.CWLAN_GetBSSList(m_pWlanObj, &list, &count);
            m_pScanList = list;
            m_CurrentAPCount = count;
            Invoke(new MethodInvoker(fillAPList));
        }

        private unsafe void fillAPList()
        {
            APList.SelectedIndexChanged -= new System.EventHandler(APList_SelectedIndexChanged);
            APList.Items.Clear();
            for (int i = 0; i < m_CurrentAPCount; i++)
            {
                ALRIRIO_SCAN_LIST* ap = m_pScanList + i;
                string name = new string(ap->SSID);
                uint auth, encryption;
                scanSecurity(ap, out auth, out encryption);
                AddAPList(name, (ap->Channel > 14) ? (int)ALRIRIO_WLAN_NIC_TYPE.WNT_A : (int)ALRIRIO_WLAN_NIC_TYPE.WNT_G,
                    isOpenedAP(encryption, auth), name == m_activeAPname);
            }
            lblWiFiNumber.Text = m_CurrentAPCount + " " + AvailableWlanStr;
            APList.SelectedIndexChanged += new System.EventHandler(APList_SelectedIndexChanged);
        }

        // the card reports 0 open, 1 WEP, 2 WPA
        private unsafe void scanSecurity(ALRIRIO_SCAN_LIST* ap, out uint auth, out uint encryption)
        {
            switch (ap->Security)
            {
                case 0:
                    auth = (uint)WLAN_AUTHLEVEL.NDISUSERAUTHMODEOPEN;
                    encryption = 0;
                    break;
                case 1:
                    auth = (uint)WLAN_AUTHLEVEL.NDISUSERAUTHMODESHARE;
                    encryption = (uint)WLAN_ENCRYPTIONLEVEL.NDISUSEREDENCRYPTION1Enabled;
                    break;
                default:
                    auth = (uint)WLAN_AUTHLEVEL.NDISUSERAUTHMODEWPAPSK;
                    encryption = (uint)WLAN_ENCRYPTIONLEVEL.NDISUSEREDENCRYPTION2Enabled;
                    break;
            }
        }

        /// <summary>
        /// Associates the chosen network; a secured one first asks for its key (or, through
        /// "Other Settings", its AP security settings), which goes to the AP settings store.
        /// </summary>
        private unsafe void APList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = APList.SelectedIndex;
            if (index < 0 || index >= m_CurrentAPCount)
                return;
            ALRIRIO_SCAN_LIST* ap = m_pScanList + index;
            if (ap->Security == 0 || eNMWirelessMgrUI.WirelessMgr.GiveKey(ap, m_pAPMgrAPI,
                    s => eNMWirelessMgrUI.WirelessMgr.OpenSimpleSecurity(this, s, ref m_pFrmSimpleSecure, ref m_pFrmWlanDetailSetting)))
                associate(index);
            settingsChanged();
            getAssocInfo();
        }
        #endregion wireless

        #region profiles
        private unsafe void refreshProfileList()
        {
            noSwitchProfile = true;
            ProfileList.Items.Clear();
            foreach (string name in ProfileStore.names(m_pFileHeaderMgrAPI))
                ProfileList.Items.Add(name);
            noSwitchProfile = false;
        }

        private unsafe void setActiveProfileItem()
        {
            noSwitchProfile = true;
            ProfileList.SelectedIndex = ProfileList.Items.IndexOf(m_activeProfileName);
            noSwitchProfile = false;
            if (c_activeProfileName != null)
                Module.delete(c_activeProfileName);
            IntPtr name = Marshal.StringToHGlobalAnsi(m_activeProfileName);
            uint length = Module.strlen((sbyte*)name.ToPointer());
            c_activeProfileName = (sbyte*)Module.@new(length + 1);
            Module.memmove(c_activeProfileName, name.ToPointer(), length + 1);
            Marshal.FreeHGlobal(name);
        }

        private void ProfileList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (noSwitchProfile || ProfileList.SelectedIndex < 0)
                return;
            m_isManualSwitch = true;
            m_isApplied = true;
            m_applyComplete = false;
            changeButtonsState1();
            playAnimater();
            applyProfile(ProfileList.SelectedItem.ToString());
        }

        /// <summary>
        /// Associates the profile's network; the profile is active once the network reports the
        /// change (WndProc), or at once when none of its networks is in range.
        /// </summary>
        private void applyProfile(string name)
        {
            m_applyingProfile = name;
            lblMessage.Text = ConnStatusStr4;
            if (!eNetSettingsControl.option("AutoAssociation", 1) || associateProfileAP(name) < 0)
                applyFinished();
        }

        /// <summary>
        /// Auto switch, once a profile is applied (not after Stop): the network now associated is
        /// not one of the active profile's but another profile's, which becomes the active one.
        /// </summary>
        private unsafe void autoSwitch()
        {
            string[] holding = m_WLANMediaState
                ? ProfileStore.holding(m_pPfMgrAPI, m_pFileHeaderMgrAPI, m_ProfileDatabasePath, m_activeAPname) : new string[0];
            if (holding.Length == 0 || Array.IndexOf(holding, m_activeProfileName) >= 0)
                return;
            m_isManualSwitch = false;
            m_applyingProfile = holding[0];
            applyFinished();
        }

        private unsafe void applyFinished()
        {
            m_applyComplete = true;
            m_activeProfileName = m_applyingProfile;
            if (lblMessage.Text == ConnStatusStr4)
                lblMessage.Text = "";
            stopAnimater();
            changeButtonsState2();
            m_isSaveState = true;
            showComputerGraph(0);
            setActiveProfileItem();
            Module.PostMessageA(hwd_PfMgr, 1296u, 0u, 0);
            Module.PostMessageA(hwd_Settings, 1267u, 0u, 0);
        }

        private unsafe void btnSave_Click(object sender, System.EventArgs e)
        {
            if (m_isApplied && !m_applyComplete)
            {
                // Stop
                m_isApplied = false;
                lblMessage.Text = "";
                stopAnimater();
                changeButtonsState2();
                btnSave.Text = m_isSaveState ? EditStr : SaveStr;
                setActiveProfileItem();
                return;
            }
            string[] before = ProfileStore.names(m_pFileHeaderMgrAPI);
            if (!m_isSaveState)
                saveProfile();
            else
            {
                // Edit: the active profile, followed under a new name
                m_pProfileEdit = new FrmPfEdit(m_activeProfileName);
                m_pProfileEdit.ShowDialog(this);
                string[] after = ProfileStore.names(m_pFileHeaderMgrAPI);
                if (Array.IndexOf(after, m_activeProfileName) < 0)
                    foreach (string name in after)
                        if (Array.IndexOf(before, name) < 0)
                            m_activeProfileName = name;
                if (m_pProfileEdit != null)
                    m_pProfileEdit.ClosePage();
                m_pProfileEdit = null;
            }
            refreshProfileList();
            setActiveProfileItem();
            Module.PostMessageA(hwd_PfMgr, 1296u, 0u, 0);
        }

        /// <summary>
        /// Saves the current settings (the switch policy and the associated network) as the
        /// active profile or a new one, which becomes active.
        /// </summary>
        private unsafe void saveProfile()
        {
            ALRIRIO_ENM_PROFILE* current = (ALRIRIO_ENM_PROFILE*)Module.@new((uint)sizeof(ALRIRIO_ENM_PROFILE));
            *current = new ALRIRIO_ENM_PROFILE();
            current->SwitchPolicy = m_switchPolicy;
            if (m_WLANMediaState)
            {
                current->APCount = 1;
                ProfileStore.copy(current->APList, 33, m_activeAPname);
            }
            m_pSaveProfileForm = new FrmSaveProfile();
            m_pSaveProfileForm.setCurrentProfile(current);
            m_pSaveProfileForm.setActiveProfile(m_activeProfileName);
            m_pSaveProfileForm.SetMode(ProfileList.Items.IndexOf(m_activeProfileName) < 0 ? 0 : 1);
            m_pSaveProfileForm.ShowDialog(this);
            if (m_pSaveProfileForm != null && m_pSaveProfileForm.isOKPressed())
            {
                if (m_pSaveProfileForm.getSaveType() == 1)
                    m_activeProfileName = m_pSaveProfileForm.getProfileName().Trim();
                m_isSaveState = true;
                btnSave.Text = EditStr;
            }
            if (m_pSaveProfileForm != null)
                m_pSaveProfileForm.ClosePage();
            m_pSaveProfileForm = null;
            Module.delete(current);
        }
        #endregion profiles
    }
}

internal partial class Module
{
    // the listener's handler as the service calls it: handler(listener, message)
    unsafe delegate void IPCListenerHandler(CIPCListener* self, _ENM_MSG* msg);
    static IPCListenerHandler m_IPCHandler;

    /// <summary>
    /// Starts the IPC client of the channel: the service's events reach the window through the
    /// listener (CIPCListener_OnMessage). The main page and the widget each have one.
    /// </summary>
    public unsafe static CeNMIPCmm* startIPC(IntPtr hWnd, string channel, out CIPCListener* listener)
    {
        if (m_IPCHandler == null)
            m_IPCHandler = new IPCListenerHandler(CIPCListener_OnMessage);
        int* handlers = (int*)@new(8);
        *(IntPtr*)handlers = Marshal.GetFunctionPointerForDelegate(m_IPCHandler);
        listener = (CIPCListener*)@new(8);
        listener->vptr = (int)handlers;
        listener->hWnd = hWnd.ToInt32();
        CeNMIPCmm* client = (CeNMIPCmm*)@new(16);
        sbyte* name = (sbyte*)Marshal.StringToHGlobalAnsi(channel).ToPointer();
        CeNMIPCmm_ctor(client, name, (IeNMListener*)listener);
        Marshal.FreeHGlobal((IntPtr)name);
        CeNMIPC_Init(client);
        return client;
    }

    // dial and hang up a RAS phone-book entry
    [DllImport("NetRegDll.dll", EntryPoint = "DialRasConnection", CallingConvention = CallingConvention.StdCall)]
    public unsafe static extern int DialRasConnection([In] sbyte* p0);

    [DllImport("NetRegDll.dll", EntryPoint = "HangUpRasConnection", CallingConvention = CallingConvention.StdCall)]
    public unsafe static extern int HangUpRasConnection([In] sbyte* p0);
}
