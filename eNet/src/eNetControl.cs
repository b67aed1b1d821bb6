/*
 * A WinForms user control that shows LAN and WLAN link state, wireless signal strength, the list
 * of nearby access points, the profile list and the VPN buttons, and lets the user act on them.
 * Helper methods enable or grey out groups of controls, map a signal reading to one of six stacked
 * signal images, judge from authentication and encryption bit masks whether an access point is
 * open, and add access points to the list with key and band icons. Scans, repairs and DHCP changes
 * each run on a worker thread, and a new one starts only when the last has finished. Three timers
 * drive polling: the adapter timer every second, the free-AP timer every 30 seconds and the VPN
 * timer every 5 seconds. An operation locks the UI with changeButtonsState1 and unlocks it with
 * changeButtonsState2, and the shared flags decide which buttons and timers come back on.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Alririo.Empowering.Windows.Forms;

namespace eNet
{
    public partial class eNetControl : Alririo.Empowering.Windows.Forms.UserControl, eNetControlInterface
    {
        #region import dll

        /// <summary>
        /// Source of every localized UI string; getText and setlblMessage look their tags up here.
        /// </summary>
        eNet.MultiLang.CMultiLang m_pMultiLang = new eNet.MultiLang.CMultiLang();
        #endregion import dll

        #region member variables

        // handle to edit pf, settings dlg.
        private unsafe HWND__* m_activeHandle;
        /// <summary>
        /// changeButtonsState1 and changeButtonsState2 post their menu enable and disable messages
        /// to this window and to hwd_PfMgr.
        /// </summary>
        private unsafe HWND__* hwd_Plugin;
        private unsafe HWND__* hwd_Tray;

        private unsafe HWND__* hwd_PfMgr;
        private unsafe HWND__* hwd_Settings;

        string InstallPath = "";

        // current active profile name
        public string m_activeProfileName = "(default)";
        public unsafe sbyte* c_activeProfileName;

        // ipc client and listener pointer for sending msg from and listening msg to
        // other component
        private unsafe enm_pvl_alririo.CeNMIPCmm* m_pCeNMIPCmm;
        private unsafe enm_pvl_alririo.CIPCListener* m_pIPCListener;

        // AP list message strings
        string AvailableWlanStr;

        // m_pPfMgrAPI pointer
        private unsafe PfMgrAPI* m_pPfMgrAPI;

        // m_pAPMgrAPI pointer
        private unsafe APMgrAPI* m_pAPMgrAPI;

        // profile database path
        private unsafe sbyte* m_ProfileDatabasePath;

        // m_pFileHeaderMgrAPI pointer
        private unsafe FileHeaderMgrAPI* m_pFileHeaderMgrAPI;

        //manage currnd profile apply or stop
        bool m_isApplied = false;
        /// <summary>
        /// Picks the text of btnSave in showComputerGraph: EditStr once it is true, StopStr while
        /// it is false.
        /// </summary>
        bool m_applyComplete = false;

        bool m_LANdiagnosisResult = false;
        bool m_WLANdiagnosisResult = false;
        int LANDiagnosisErrorCode = 0;
        int WLANDiagnosisErrorCode = 0;

        // manage is auto profile switching or not
        bool isAutoPfSwitch = false;

        // indicate whether gui AP list isn't empty
        int m_CurrentAPCount = 0;

        // indicate the switch is user click or auto
        bool m_isManualSwitch = false;
        /// <summary>
        /// showComputerGraph hides the advisor button when this holds any of four switch policies.
        /// </summary>
        int m_switchPolicy = 0;
        // indicate the page if saved.
        bool m_isSaveState = false;
        // indicate connecting vpn
        bool m_bConnectingVPN = false;
        // diagnosing connection
        bool m_Diagnosing = false;

        //shown current UI state
        int m_Currstate = (int)UI_CURR_STATE.STATE_0;

        int m_UserMode = (int)USER_MODE.UM_BEGINNER;

        // LAN medie state
        int m_LANAdapterState = (int)NIC_STATE.NIC_UNKNOWN;

        // WLAN medie state
        int m_WLANAdapterState = (int)NIC_STATE.NIC_UNKNOWN;

        int m_WLANMode = (int)WLAN_MODE.WM_DEFAULT_MODE;
        int m_WLANAntenna = (int)WLAN_RADIO_STATE.WRS_ON;
        // for remeber to save status or not
        int m_SaveAsPolicy = (int)SAVE_POLICY.SP_DEFAULT;
        uint m_messageCode = 0; //Normal Error
        bool m_WLANMediaState = false;
        bool m_LANMediaState = true;

        // flag indicating current chosen AP
        string m_activeAPname = "(unknown)";
        /// <summary>
        /// Together with m_activeAPname and m_activeAPBand, showAPInfo reads this to draw the
        /// current access point's name, band icon and key icon.
        /// </summary>
        bool m_activeAPisOpen = false;
        uint m_activeAPBand = 0;
        unsafe byte* m_activeAPMAC;

        /// <summary>
        /// ClosePage sets this back to true whenever the page's child forms are torn down.
        /// </summary>
        bool m_FirstSync = true;
        bool m_isManualAssoc = false;
        bool isAutoAssociateComplete = true;
        bool isAutoAssociate = false;
        bool isAssociate = false;

        int m_associatedType = (int)ASSOIECATE_TYPE.ASSOC_TO_WLAN;
        string AssociatedSSID = "";
        int m_AuthStatus = (int)AUTH_STATUS.AUTH_FAIL;
        // flag to indicate the widget is stopping
        bool m_Stopping = false;

        // diagnosis policy
        private int m_DiagnosisPolicy = (int)DIAGNOSIS_POLICY.DP_ALL_CONDITION;

        // to determine whether events or variables of widget has been synced
        bool m_hasSync = false;
        bool m_isVPNConnected = false;

        #region UI String
        /// <summary>
        /// These labels are localized at run time; btnSave switches between EditStr and StopStr at
        /// run time.
        /// </summary>
        string ConnStatusStr1;
        string ConnStatusStr2;
        string ConnStatusStr3;
        string ConnStatusStr4;
        string ConnStatusStr5;
        string ConnStatusStr6;
        string ConnectStr;
        string DisconnectStr;
        string EditStr;
        string StopStr;
        string SaveStr;
        #endregion

        // thread variables for monitoring network medie
        monitorAdapter_Thread i_monitorAdapter;
        /// <summary>
        /// Each worker thread is kept with its work object, so the start methods can test IsAlive
        /// and refuse to start a second copy.
        /// </summary>
        Thread t_monitorAdapterThread;

        // thread variables for get ap list
        GetAPListThread GetAPListThreadObj;
        Thread m_pGetAPListThread;

        // thread variables for repair connection
        RepairConnectionThread RepairConnThreadObj;
        Thread m_pRepairConnThread;

        // thread variables for set dhcp mode
        SetDHCPModeThread SetDHCPModeThreadObj;
        Thread m_pEnableDHCPModeThread;

        // guid for lan and wlan adapter
        unsafe sbyte* m_LANGuid;
        unsafe sbyte* m_WLANGuid;
        unsafe sbyte* Default_LAN_Card;
        unsafe sbyte* Default_WLAN_Card;

        // record signal strength level
        int m_signalLevel = 0;

        // radio band to be chosen
        uint m_Band = 0;
        // speed to be chosen
        uint m_Speed = 0;

        //antenna state
        int m_hwAntennaState = (int)WLAN_RADIO_STATE.WRS_ON;
        /// <summary>
        /// changeButtonsState2 enables the connect and disconnect buttons only when neither this
        /// nor m_hwAntennaState is WRS_OFF.
        /// </summary>
        int m_swAntennaState = (int)WLAN_RADIO_STATE.WRS_ON;

		// lan and wlan adapter state
        int LANAdapterState = (int)NIC_STATE.NIC_UNKNOWN;
        /// <summary>
        /// lblWiFiNetwork_Click sends this value as the wParam of its popup-menu message.
        /// </summary>
        int WLANAdapterState = (int)NIC_STATE.NIC_UNKNOWN;

        // AP list
        unsafe ALRIRIO_AP_LIST* m_pAPList;
        // the AP count which the profile predefind
        int m_APCountinProfile = 0;

        // a flag indicate whether Wireless eMgr UI is closed
        bool bisWirelessMgrClosed = false;

        // connect manager
        unsafe CWLAN* m_pWlanObj;

        // WLAN scan result
        unsafe ALRIRIO_SCAN_LIST* m_pScanList;

        // eNet app root
        unsafe sbyte* szAppRoot;
        #endregion member variables

        /// <summary>
        /// Created in initUI, so the mouse-enter handlers that set tooltips need initUI to have run
        /// first.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private bool noSwitchProfile = false;
        private bool isWidgetAlive = false;
		
        private unsafe ALRIRIO_ENM_PROFILE* profile = null;

        /// <summary>
        /// Created on the first ShowHelp call and reused after that.
        /// </summary>
        CeNetHelp eNetHelp;

        // message UI for promot message
        FrmMessage m_pMessageForm = null;

        FrmSaveProfile m_pSaveProfileForm = null;

        // adviosr UI for command connect
        FrmNetworkAdvisor m_pAdvisorForm = null;

        // profile edit UI
        FrmPfEdit m_pProfileEdit = null;

        // profile rename UI
        FrmRename m_pchangeProfileNameForm = null;

        // VPN profile edit UI
        FrmVPNSettings m_pVPNSetting = null;

        // wireless manage UI
        eNMWirelessMgrUI.FrmSimpleSecure m_pFrmSimpleSecure = null;
        /// <summary>
        /// Unlike the other child forms, the two wireless forms are shut with Close, not ClosePage.
        /// </summary>
        eNMWirelessMgrUI.FrmWlanDetailSetting m_pFrmWlanDetailSetting = null;

        #region UI member variables
        //--------------------------------------------------------------------
        // below are UI components

        private Alririo.Empowering.Windows.Forms.Panel panel1;
        /// <summary>
        /// The six signal images sit at the same location, and showSignal keeps only one of them
        /// visible.
        /// </summary>
        private Alririo.Empowering.Windows.Forms.PictureBox imgWirelessSignal_5;
        private Alririo.Empowering.Windows.Forms.Label lblWLANSpeed;
        private Alririo.Empowering.Windows.Forms.PictureBox imgWirelessSignal_4;
        private Alririo.Empowering.Windows.Forms.PictureBox imgWirelessSignal_3;
        private Alririo.Empowering.Windows.Forms.PictureBox imgWirelessSignal_2;
        private Alririo.Empowering.Windows.Forms.PictureBox imgWirelessSignal_1;
        private Alririo.Empowering.Windows.Forms.PictureBox imgWirelessSignal_0;
        private Alririo.Empowering.Windows.Forms.PictureBox imgWLAN;
        private Alririo.Empowering.Windows.Forms.Label lblWiFiNetwork;
        /// <summary>
        /// showComputerGraph may hide this button, and the lock and unlock methods toggle its
        /// Enabled state.
        /// </summary>
        private Alririo.Empowering.Windows.Forms.ImageButton btnAdvisor;

        private Alririo.Empowering.Windows.Forms.PictureBox LAN_spLine;
        private Alririo.Empowering.Windows.Forms.PictureBox WLAN_spLine;
        private Alririo.Empowering.Windows.Forms.Label lblLANConn;
        private Alririo.Empowering.Windows.Forms.Label lblWLANConn;
        /// <summary>
        /// Disabling or enabling this list fires APList_EnabledChanged, which cascades the same
        /// state to the AP name label and the icons.
        /// </summary>
        private Alririo.Empowering.Windows.Forms.ComboBox APList;
        private Alririo.Empowering.Windows.Forms.Animation Status_animation;
        private Alririo.Empowering.Windows.Forms.Button btnSave;
        private Alririo.Empowering.Windows.Forms.ComboBox ProfileList;
        private Alririo.Empowering.Windows.Forms.Label lblWLAN;
        private Alririo.Empowering.Windows.Forms.Label lblWiFi;
        private Alririo.Empowering.Windows.Forms.Label lblLAN;
        private Alririo.Empowering.Windows.Forms.Label lblLANDisconn;
        private Alririo.Empowering.Windows.Forms.Label lblWLANDisconn;
        /// <summary>
        /// Starts enabled with a 1000 ms interval. changeButtonsState1 stops it and
        /// changeButtonsState2 restarts it.
        /// </summary>
        private System.Windows.Forms.Timer m_monitorAdapterTimer;
        /// <summary>
        /// Starts disabled with a 30000 ms interval. It is re-armed only when bisWirelessMgrClosed
        /// is set or an edit form closes.
        /// </summary>
        private System.Windows.Forms.Timer m_monitorFreeAPsTimer;
        /// <summary>
        /// btnVPNOn and btnVPNOff share one location, and both route clicks to btnVPN_Click.
        /// </summary>
        private Alririo.Empowering.Windows.Forms.ImageButton btnVPNOn;
        private Alririo.Empowering.Windows.Forms.ImageButton btnVPNOff;

        private System.Windows.Forms.PictureBox imgBandG;
        private System.Windows.Forms.PictureBox imgBandB;
        private System.Windows.Forms.PictureBox imgBandA;
        private System.Windows.Forms.PictureBox imgKey;

        private System.Windows.Forms.Label lblWLANAPName;

        /// <summary>
        /// The hidden _N and _D pictures only hold the normal and disabled background images that
        /// the enable and disable code copies onto the visible controls.
        /// </summary>
        private System.Windows.Forms.PictureBox imgWLANAPName_N;
        private System.Windows.Forms.PictureBox imgWLANAPName_D;
        private System.Windows.Forms.PictureBox imgABGKeyBG_N;
        private System.Windows.Forms.PictureBox imgABGKeyBG_D;
        private System.Windows.Forms.Label lblMessage;
        /// <summary>
        /// btnWirelessState and btnWirelessState_1 sit on top of each other, and changeConnectState
        /// shows only one of them at a time.
        /// </summary>
        private Alririo.Empowering.Windows.Forms.Button btnWirelessState;
        private Alririo.Empowering.Windows.Forms.Button btnWirelessState_1;

        private Alririo.Empowering.Windows.Forms.Label lblSpeed;
        private Alririo.Empowering.Windows.Forms.PictureBox imgInfoBG;
        private Alririo.Empowering.Windows.Forms.PictureBox imgTitleBG;
        private Alririo.Empowering.Windows.Forms.Label lblSignalStrength;
        /// <summary>
        /// A hidden picture whose image initUI copies in as the background of lblCurrProfile.
        /// </summary>
        private Alririo.Empowering.Windows.Forms.PictureBox imgProfileBG;
        private System.Windows.Forms.Label lblCurrProfile;
        /// <summary>
        /// Runs every 5000 ms, and each tick re-reads the VPN status.
        /// </summary>
        private System.Windows.Forms.Timer m_monitorVPNTimer;
        private Alririo.Empowering.Windows.Forms.Label lblWiFiNumber;

        // Required designer variable.
        private System.ComponentModel.IContainer components;
        #endregion UI member variables

        #region UI event functions
        /// <summary>
        /// Gives the AP list, the AP name label and the key and band icons their normal background
        /// images and enables them. Setting APList.Enabled also fires APList_EnabledChanged, which
        /// sets the same states again, so the end result is the same whichever runs last.
        /// </summary>
        private void enableApList()
        {
            imgABGKeyBG_N.Visible = true;
            imgABGKeyBG_D.Visible = false;
            lblWLANAPName.BackgroundImage = imgWLANAPName_N.Image;
            imgKey.BackgroundImage = imgABGKeyBG_N.Image;
            imgBandG.BackgroundImage = imgABGKeyBG_N.Image;
            imgBandB.BackgroundImage = imgABGKeyBG_N.Image;
            imgBandA.BackgroundImage = imgABGKeyBG_N.Image;

            imgKey.Enabled = true;
            imgBandA.Enabled = true;
            imgBandB.Enabled = true;
            imgBandG.Enabled = true;
            imgABGKeyBG_D.Enabled = true;
            imgABGKeyBG_N.Enabled = true;
            lblWLANAPName.Enabled = true;
            APList.Enabled = true;
        }
        /// <summary>
        /// Mirror of enableApList: it swaps in the disabled images and disables every control in
        /// the AP group.
        /// </summary>
        private void disableAPList()
        {
            lblWLANAPName.BackgroundImage = imgWLANAPName_D.Image;
            imgABGKeyBG_N.Visible = false;
            imgABGKeyBG_D.Visible = true;
            imgKey.BackgroundImage = imgABGKeyBG_D.Image;
            imgBandG.BackgroundImage = imgABGKeyBG_D.Image;
            imgBandB.BackgroundImage = imgABGKeyBG_D.Image;
            imgBandA.BackgroundImage = imgABGKeyBG_D.Image;

            imgKey.Enabled = false;
            imgBandA.Enabled = false;
            imgBandB.Enabled = false;
            imgBandG.Enabled = false;
            imgABGKeyBG_D.Enabled = false;
            imgABGKeyBG_N.Enabled = false;

            lblWLANAPName.Enabled = false;
            APList.Enabled = false;
        }
        private void setlblMessage(string sId)
        {
            // The text comes from the multi-language table, looked up by its tag.
            lblMessage.Text = getText(sId);
        }
        /// <summary>
        /// The key icon is hidden for an open access point and shown for a secured one.
        /// </summary>
        private void setKey(bool bOpen)
        {
            if (bOpen)
            {
                imgKey.Visible = false;
            }
            else
            {
                imgKey.Visible = true;
            }
        }
        /// <summary>
        /// While an apply is still running, btnSave reads Stop; once it is complete, btnSave reads
        /// Edit. Switch policies other than the four listed leave the advisor button's visibility
        /// unchanged.
        /// </summary>
        private void showComputerGraph(int Mode)
        {
            if (m_applyComplete)
            {
                btnSave.Text = EditStr;
            }
            else
            {
                btnSave.Text = StopStr;
            }
            switch (m_switchPolicy)
            {
                case (int)enmProfile.SWITCH_POLICY.EXTENDED_AREA_ONLY:
                case (int)enmProfile.SWITCH_POLICY.LAN_FIRE_WLAN:
                case (int)enmProfile.SWITCH_POLICY.WLAN_FIRE_LAN:
                case (int)enmProfile.SWITCH_POLICY.OUT_OF_RANGE_ONLY:
                    btnAdvisor.Visible = false;
                    break;
                default:
                    break;
            }         
        }
        /// <summary>
        /// DISCONNECT_MODE shows btnWirelessState_1, which the designer labels Disconnect. Every
        /// other mode shows btnWirelessState, which the designer labels Connect.
        /// </summary>
        private void changeConnectState(int Mode)
        {
            if (Mode == (int)UI_MODE.DISCONNECT_MODE)
            {
                btnWirelessState_1.Visible = true;
                btnWirelessState.Visible = false;
            }
            else
            {
                btnWirelessState.Visible = true;
                btnWirelessState_1.Visible = false;
            }
        }
        /// <summary>
        /// Unlike changeButtonsState1, this posts no plugin messages, leaves the adapter timer and
        /// the advisor button alone, and keeps btnSave disabled.
        /// </summary>
        private void DisableMainUI()
        {
            ProfileList.Enabled = false;
            btnVPNOn.Enabled = false;
            btnVPNOff.Enabled = false;
            lblWiFiNetwork.Enabled = false;
            btnWirelessState.Enabled = false;
            btnWirelessState_1.Enabled = false;
            disableAPList();
            btnSave.Enabled = false;
            m_monitorFreeAPsTimer.Enabled = false;
        }
        /// <summary>
        /// Locks the page while an operation runs. The menu-enable messages go to the plugin and
        /// profile-manager windows first. Stopping the adapter timer halts the one-second polling
        /// until changeButtonsState2 restarts it. btnSave stays usable as a Stop button unless a
        /// VPN connection or a diagnosis is in progress, and then it is disabled too.
        /// </summary>
        private unsafe void changeButtonsState1()
        {
            // return painting process or service
            Module.PostMessageA(hwd_Plugin, (uint)ENM_PLUGIN_MESSAGE.PM_ENABLE_MENUABOUT, 0, 0);
            Module.PostMessageA(hwd_PfMgr, (uint)ENM_PLUGIN_MESSAGE.PM_ENABLE_MENUABOUT, 0, 0);
            m_monitorAdapterTimer.Enabled = false;
            ProfileList.Enabled = false;
            btnVPNOn.Enabled = false;
            btnVPNOff.Enabled = false;
            lblWiFiNetwork.Enabled = false;
            btnWirelessState.Enabled = false;
            btnWirelessState_1.Enabled = false;
            disableAPList();
            btnAdvisor.Enabled = false;
            if (!m_bConnectingVPN && !m_Diagnosing)
            {
                btnSave.Text = StopStr;
                btnSave.Enabled = true;
            }
            else
                btnSave.Enabled = false;
            if (m_monitorFreeAPsTimer.Enabled)  //first one
                m_monitorFreeAPsTimer.Enabled = false;
        }
        /// <summary>
        /// Undoes changeButtonsState1. The VPN buttons are not enabled directly; getVPNStatus
        /// decides them. The connect buttons depend on both antenna states. The free-AP timer
        /// resumes only when bisWirelessMgrClosed is set, and adapter polling is restarted last.
        /// </summary>
        private unsafe void changeButtonsState2()
        {
            Module.PostMessageA(hwd_Plugin, (uint)ENM_PLUGIN_MESSAGE.PM_DISABLE_MENUABOUT, 0, 0);
            Module.PostMessageA(hwd_PfMgr, (uint)ENM_PLUGIN_MESSAGE.PM_DISABLE_MENUABOUT, 0, 0);
            ProfileList.Enabled = true;
            getVPNStatus();
            lblWiFiNetwork.Enabled = true;
            if (m_hwAntennaState != (int)WLAN_RADIO_STATE.WRS_OFF && m_swAntennaState != (int)WLAN_RADIO_STATE.WRS_OFF)
            {
                btnWirelessState.Enabled = true;
                btnWirelessState_1.Enabled = true;
            }
            else
            {
                btnWirelessState.Enabled = false;
                btnWirelessState_1.Enabled = false;
            }
            enableApList();
            btnAdvisor.Enabled = true;
            btnSave.Enabled = true;
            if (bisWirelessMgrClosed)
                m_monitorFreeAPsTimer.Enabled = true;
            m_monitorAdapterTimer.Enabled = true;
        }
        private unsafe void deleteSelectedProfile(sbyte* profileName)
        {
            // The list is refreshed before the active item is reselected, so the selection is made
            // against the updated list.
            Module.deleteSelectedProfile(m_pPfMgrAPI, m_ProfileDatabasePath, profileName);
            refreshProfileList();
            setActiveProfileItem();
        }
        private unsafe void getFileName(sbyte* fileName)
        {
            // Passes the caller's buffer straight to Module.getFileName, along with the file
            // header manager.
            Module.getFileName(m_pFileHeaderMgrAPI, fileName);
        }
        /// <summary>
        /// Re-enables all four connection labels, undoing any side that hideStatusInfo greyed out.
        /// </summary>
        private void showStatusInfo()
        {
            lblLANConn.Enabled = true;
            lblLANDisconn.Enabled = true;
            lblWLANConn.Enabled = true;
            lblWLANDisconn.Enabled = true;
        }
        /// <summary>
        /// Greys out the status labels of the side the mode names (LAN, WLAN or, for VM_NONE, both);
        /// the hybrid LAN mode is handled like plain LAN, and any other mode changes nothing.
        /// </summary>
        private void hideStatusInfo(int Mode)
        {
            switch (Mode)
            {
                case (int)ENM_MODE.VM_NONE:
                    lblLANConn.Enabled = false;
                    lblLANDisconn.Enabled = false;
                    lblWLANConn.Enabled = false;
                    lblWLANDisconn.Enabled = false;
                    break;
                case (int)ENM_MODE.VM_LAN:
                case (int)ENM_MODE.VM_LAN_HYBRID:
                    lblLANConn.Enabled = false;
                    lblLANDisconn.Enabled = false;
                    break;
                case (int)ENM_MODE.VM_WLAN:
                    lblWLANConn.Enabled = false;
                    lblWLANDisconn.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// With no item selected, SelectedPfName is left untouched.
        /// </summary>
        private unsafe void getSelectedProfileName(StlString* SelectedPfName)
        {
            if (ProfileList.SelectedIndex > -1)
            {
                // get the profile name to be edited

                IntPtr TempPtr = Marshal.StringToHGlobalAnsi(ProfileList.SelectedItem.ToString());
                sbyte* pProfileName = (sbyte*)TempPtr.ToPointer();
                uint byteNum = Module.strlen(pProfileName);

                Module.StlStringAssign(SelectedPfName, pProfileName, byteNum);

                // This rebuilds the same address the buffer was allocated at. The buffer is freed
                // only after the assign call has returned.
                TempPtr = new System.IntPtr(pProfileName);
                Marshal.FreeHGlobal(TempPtr);
            }
        }
        /// <summary>
        /// Starts the status animation and shows it; stopAnimater stops it and hides it again.
        /// </summary>
        private void playAnimater()
        {
            Status_animation.Start();
            Status_animation.Visible = true;
        }
        private void stopAnimater()
        {
            Status_animation.Stop();
            Status_animation.Visible = false;
        }

        /// <summary>
        /// Maps a reading onto levels 0 to 5 by testing it against five ascending bounds in turn;
        /// the first bound it does not exceed sets the level. A reading above SIGNAL_4_BOUND
        /// becomes level 5 if it is negative but level 0 if it is zero or positive. Because that
        /// sign test comes after the bounds, it only sees readings that have passed all five.
        /// </summary>
        private int getSignalLevel(int Rssi)
        {
            int signalLevel;
            if (Rssi <= (int)WLAN_SIGNAL_LEVEL.SIGNAL_0_BOUND)
            {
                signalLevel = 0;
            }
            else if (Rssi <= (int)WLAN_SIGNAL_LEVEL.SIGNAL_1_BOUND)
            {
                signalLevel = 1;
            }
            else if (Rssi <= (int)WLAN_SIGNAL_LEVEL.SIGNAL_2_BOUND)
            {
                signalLevel = 2;
            }
            else if (Rssi <= (int)WLAN_SIGNAL_LEVEL.SIGNAL_3_BOUND)
            {
                signalLevel = 3;
            }
            else if (Rssi <= (int)WLAN_SIGNAL_LEVEL.SIGNAL_4_BOUND)
            {
                signalLevel = 4;
            }
            else if (Rssi >= 0)
            {
                signalLevel = 0;
            }
            else
            {
                signalLevel = 5;
            }
            return signalLevel;
        }
        /// <summary>
        /// Exactly one of the six stacked images is left visible. A level outside 0 to 5 matches no
        /// case, so the image that was showing before stays.
        /// </summary>
        private void showSignal(int Level)
        {
            switch (Level)
            {
                case 0:
                    {
                        imgWirelessSignal_0.Visible = true;
                        imgWirelessSignal_1.Visible = false;
                        imgWirelessSignal_2.Visible = false;
                        imgWirelessSignal_3.Visible = false;
                        imgWirelessSignal_4.Visible = false;
                        imgWirelessSignal_5.Visible = false;
                        break;
                    }
                case 1:
                    {
                        imgWirelessSignal_0.Visible = false;
                        imgWirelessSignal_1.Visible = true;
                        imgWirelessSignal_2.Visible = false;
                        imgWirelessSignal_3.Visible = false;
                        imgWirelessSignal_4.Visible = false;
                        imgWirelessSignal_5.Visible = false;
                        break;
                    }
                case 2:
                    {
                        imgWirelessSignal_0.Visible = false;
                        imgWirelessSignal_1.Visible = false;
                        imgWirelessSignal_2.Visible = true;
                        imgWirelessSignal_3.Visible = false;
                        imgWirelessSignal_4.Visible = false;
                        imgWirelessSignal_5.Visible = false;
                        break;
                    }
                case 3:
                    {
                        imgWirelessSignal_0.Visible = false;
                        imgWirelessSignal_1.Visible = false;
                        imgWirelessSignal_2.Visible = false;
                        imgWirelessSignal_3.Visible = true;
                        imgWirelessSignal_4.Visible = false;
                        imgWirelessSignal_5.Visible = false;
                        break;
                    }
                case 4:
                    {
                        imgWirelessSignal_0.Visible = false;
                        imgWirelessSignal_1.Visible = false;
                        imgWirelessSignal_2.Visible = false;
                        imgWirelessSignal_3.Visible = false;
                        imgWirelessSignal_4.Visible = true;
                        imgWirelessSignal_5.Visible = false;
                        break;
                    }
                case 5:
                    {
                        imgWirelessSignal_0.Visible = false;
                        imgWirelessSignal_1.Visible = false;
                        imgWirelessSignal_2.Visible = false;
                        imgWirelessSignal_3.Visible = false;
                        imgWirelessSignal_4.Visible = false;
                        imgWirelessSignal_5.Visible = true;
                        break;
                    }
            }
        }
        /// <summary>
        /// Starts a scan on its own thread only when no earlier scan thread exists or it has ended.
        /// A call made while a scan is running is dropped, not queued.
        /// </summary>
        private unsafe void Scan(HWND__* handle)
        {
            if ((m_pGetAPListThread == null) || (m_pGetAPListThread.IsAlive == false))
            {
                GetAPListThreadObj = new GetAPListThread(this, handle);
                m_pGetAPListThread = new Thread(new ThreadStart(GetAPListThreadObj.ThreadProc));
                m_pGetAPListThread.Name = "GetAPListThread";
                m_pGetAPListThread.Start();
            }

        }

        /// <summary>
        /// Same single-instance rule as Scan: a repair request made while a repair thread is alive
        /// does nothing.
        /// </summary>
        private void StartRepairConnection()
        {
            if ((m_pRepairConnThread == null) || (m_pRepairConnThread.IsAlive == false))
            {
                RepairConnThreadObj = new RepairConnectionThread(this);
                m_pRepairConnThread = new Thread(new ThreadStart(RepairConnThreadObj.ThreadProc));
                m_pRepairConnThread.Name = "RepairConnection";
                m_pRepairConnThread.Start();
            }
        }

        /// <summary>
        /// Same single-instance rule: only one DHCP-mode thread can run at a time.
        /// </summary>
        private void EnableDHCPMode()
        {
            if ((m_pEnableDHCPModeThread == null) || (m_pEnableDHCPModeThread.IsAlive == false))
            {
                SetDHCPModeThreadObj = new SetDHCPModeThread(this);
                m_pEnableDHCPModeThread = new Thread(new ThreadStart(SetDHCPModeThreadObj.ThreadProc));
                m_pEnableDHCPModeThread.Name = "EnableDHCPMode";
                m_pEnableDHCPModeThread.Start();
            }
        }

        /// <summary>
        /// An access point counts as open only when no security authentication bit and no
        /// encryption bit is set. The authentication tests stop at the first bit found, and OPEN is
        /// tested before WPANONE, WPAPSK and WPA2. So a mask with both OPEN and WPA2 set is judged
        /// not secured on the authentication side, while OPEN with WPA set is judged secured.
        /// Example: an AuthLevel with only OPEN set and an EncryptionLevel of zero returns true.
        /// </summary>
        private bool isOpenedAP(uint EncryptionLevel, uint AuthLevel)
        {
            bool isOpen;
            bool hasSecurity = false, hasEncryption = false;
            isOpen = false;
            //test authentication
            if ((AuthLevel & (uint)WLAN_AUTHLEVEL.NDISUSERAUTHMODESHARE) > 0)
            {
                hasSecurity = true;
            }
            else if ((AuthLevel & (uint)WLAN_AUTHLEVEL.NDISUSERAUTHMODE802d1x) > 0)
            {
                hasSecurity = true;
            }
            else if ((AuthLevel & (uint)WLAN_AUTHLEVEL.NDISUSERAUTHMODEWPA) > 0)
            {
                hasSecurity = true;
            }
            else if ((AuthLevel & (uint)WLAN_AUTHLEVEL.NDISUSERAUTHMODEOPEN) > 0)//open
            {
                hasSecurity = false;
            }
            else if ((AuthLevel & (uint)WLAN_AUTHLEVEL.NDISUSERAUTHMODEWPANONE) > 0)
            {
                hasSecurity = true;
            }
            else if ((AuthLevel & (uint)WLAN_AUTHLEVEL.NDISUSERAUTHMODEWPAPSK) > 0)
            {
                hasSecurity = true;
            }
            else if ((AuthLevel & (uint)WLAN_AUTHLEVEL.NDISUSERAUTHMODEWPA2) > 0)
            {
                hasSecurity = true;
            }
            //test encryption
            if ((EncryptionLevel & (uint)WLAN_ENCRYPTIONLEVEL.NDISUSEREDENCRYPTION1Enabled) > 0)
            {
                hasEncryption = true;
            }
            else if ((EncryptionLevel & (uint)WLAN_ENCRYPTIONLEVEL.NDISUSEREDENCRYPTION2Enabled) > 0)
            {
                hasEncryption = true;
            }
            else if ((EncryptionLevel & (uint)WLAN_ENCRYPTIONLEVEL.NDISUSEREDENCRYPTION3Enabled) > 0)
            {
                hasEncryption = true;
            }
            else if ((EncryptionLevel & (uint)WLAN_ENCRYPTIONLEVEL.NDISUSEREDENCRYPTION3KSIPEnabled) > 0)
            {
                hasEncryption = true;
            }
            else if ((EncryptionLevel & (uint)WLAN_ENCRYPTIONLEVEL.NDISUSEREDENCRYPTION3NODROPEnabled) > 0)
            {
                hasEncryption = true;
            }
            else if ((EncryptionLevel & (uint)WLAN_ENCRYPTIONLEVEL.NDISUSEREDENCRYPTIONModeMAX) > 0)
            {
                hasEncryption = true;
            }
            else if ((EncryptionLevel & (uint)WLAN_ENCRYPTIONLEVEL.NDISUSEREDENCRYPTIONModeMIN) > 0)
            {
                hasEncryption = true;
            }
            if (!hasSecurity && !hasEncryption) isOpen = true;
            return isOpen;
        }

        /// <summary>
        /// The A, B and G band values each get their matching icon, and any other band gets no band
        /// icon. Open access points get no key image. An access point that belongs to the active
        /// profile gets a fixed highlight background.
        /// </summary>
        private void AddAPList(string APName, int Band, bool isOpen, bool isInProfile)
        {
            Image imgBandMode;
            switch (Band)
            {
                case ((int)ALRIRIO_WLAN_NIC_TYPE.WNT_A):
                    imgBandMode = imgBandA.Image;
                    break;
                case ((int)ALRIRIO_WLAN_NIC_TYPE.WNT_B):
                    imgBandMode = imgBandB.Image;
                    break;
                case ((int)ALRIRIO_WLAN_NIC_TYPE.WNT_G):
                    imgBandMode = imgBandG.Image;
                    break;
                default:
                    imgBandMode = null;
                    break;
            }
            ImageItem item = new ImageItem(APName, (isOpen) ? null : imgKey.Image, imgBandMode);
            if (isInProfile)
            {
                item.BackColor = Color.FromArgb(255, 239, 153);
            }
            APList.Items.Add(item);
        }
        //Determine Language
        private int getLanguageID()
        {
            int CurrectLanguageID = 1033;
            int wPrimaryLanguageID = Module.GetUserDefaultLangID() & 0x000000ff;

            if (wPrimaryLanguageID == 0x04)
            {
                if (Module.GetUserDefaultLangID() == 0x0804) CurrectLanguageID = 0x0804; // 中文簡

                else if (Module.GetUserDefaultLangID() == 0x1004) CurrectLanguageID = 0x0409; // 中文新加坡

                else CurrectLanguageID = 0x0404;

                // default //中文繁體
            }
            else
            {
                CurrectLanguageID = (0x400 + wPrimaryLanguageID); // 加0x400
                switch (CurrectLanguageID)
                {
                    case 0x0404: //中文繁體
                    case 0x0407: //German
                    case 0x0409: //English
                    case 0x040A: //Spanish
                    case 0x040C: //French
                    case 0x0410: //Italian
                    case 0x0416: //Portuguese (Brazil)
                    case 0x0804: //中文簡
                    case 0x0411: //Japanese
                    case 0x0413: //Dutch
                    case 0x041D: //Swedish
                        break;
                    default:
                        CurrectLanguageID = 0x0409; //default
                        break;
                }
            }
            return CurrectLanguageID;
        }
        /// <summary>
        /// Lays out the page once, before any tooltip is shown.
        /// </summary>
        private void initUI()
        {
            lblCurrProfile.BackgroundImage = imgProfileBG.Image;

            int xloc = 0;
            Point temp = new Point();
            Size tempSize = new Size();

            // Each separator line starts 3 px to the right of its section label and stops 23 px
            // short of the panel's right edge. Example with the designer values: lblWLAN at X 25
            // and 42 px wide puts the line at X 70, with width 497 − 23 − 70 = 404.
            temp = WLAN_spLine.Location;
            temp.X = lblWLAN.Location.X + lblWLAN.Size.Width + 3;
            WLAN_spLine.Location = temp;
            tempSize = WLAN_spLine.Size;
            tempSize.Width = -23 - WLAN_spLine.Location.X + (panel1.Size).Width;
            WLAN_spLine.Size = tempSize;

            temp = LAN_spLine.Location;
            temp.X = lblLAN.Location.X + lblLAN.Size.Width + 3;
            LAN_spLine.Location = temp;
            tempSize = LAN_spLine.Size;
            tempSize.Width = -23 - LAN_spLine.Location.X + (panel1.Size).Width;
            LAN_spLine.Size = tempSize;

            // For the German UI, the value column is moved to start 3 px after the Speed label.
            // xloc becomes the shift from lblWLANSpeed's old X, and the key icon, band icons and
            // AP name label move by the same shift. The signal images move 15 px right and the
            // percent label 12 px right.
            if (getLanguageID() == 0x0407)//German
            {
                xloc = lblSpeed.Location.X + lblSpeed.Size.Width + 3;
                // temp keeps this X while only its Y changes, so lblWLANSpeed, lblWiFiNetwork and
                // APList all end up in one aligned column.
                temp.X = xloc;
                temp.Y = lblWLANSpeed.Location.Y;
                xloc -= lblWLANSpeed.Location.X;
                lblWLANSpeed.Location = temp;


                temp.Y = lblWiFiNetwork.Location.Y;
                lblWiFiNetwork.Location = temp;
                temp.Y = APList.Location.Y;
                APList.Location = temp;

                temp.X = imgKey.Location.X + xloc;
                temp.Y = imgKey.Location.Y;
                imgKey.Location = temp;
                imgABGKeyBG_D.Location = temp;
                imgABGKeyBG_N.Location = temp;

                temp.X = imgBandA.Location.X + xloc;
                temp.Y = imgBandA.Location.Y;
                imgBandA.Location = temp;
                imgBandG.Location = temp;
                imgBandB.Location = temp;

                temp.X = lblWLANAPName.Location.X + xloc;
                temp.Y = lblWLANAPName.Location.Y;
                lblWLANAPName.Location = temp;

                temp.X = imgWirelessSignal_0.Location.X + 15;
                temp.Y = imgWirelessSignal_0.Location.Y;
                imgWirelessSignal_0.Location = temp;
                imgWirelessSignal_1.Location = temp;
                imgWirelessSignal_2.Location = temp;

                imgWirelessSignal_3.Location = temp;
                imgWirelessSignal_4.Location = temp;
                imgWirelessSignal_5.Location = temp;

                temp.X = lblSignalStrength.Location.X + 12;
                temp.Y = lblSignalStrength.Location.Y;
                lblSignalStrength.Location = temp;

            }



            // The signal display starts at level 0 with a strength of 0, until real readings
            // arrive.
            showSignal((int)UI_SIGNAL_LEVEL.LEVEL_0);
            setSignalStrength(0);

            toolTip = new System.Windows.Forms.ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

        }
        #endregion UI event functions

        #region eNetControlInterface functions
        /// <summary>
        /// Returns the localized string for a tag, using the same table as setlblMessage.
        /// </summary>
        public string getText(string Tag)
        {
            return m_pMultiLang.getText(Tag);
        }

        public void ShowHelp()
        {
            if (eNetHelp == null)
            {
                eNetHelp = new CeNetHelp();
            }
            eNetHelp.ShowHelp();
        }
        /// <summary>
        /// Closes every child form that is open and clears its reference, so the next open builds a
        /// fresh form. m_FirstSync is set back to true.
        /// </summary>
        public void ClosePage()
        {
            m_FirstSync = true;

            if (m_pMessageForm != null)
            {
                m_pMessageForm.ClosePage();
                m_pMessageForm = null;
            }

            if (m_pSaveProfileForm != null)
            {
                m_pSaveProfileForm.ClosePage();
                m_pSaveProfileForm = null;
            }

            if (m_pAdvisorForm != null)
            {
                m_pAdvisorForm.ClosePage();
                m_pAdvisorForm = null;
            }

            if (m_pProfileEdit != null)
            {
                m_pProfileEdit.ClosePage();
                m_pProfileEdit = null;
            }
            if (m_pchangeProfileNameForm != null)
            {
                m_pchangeProfileNameForm.ClosePage();
                m_pchangeProfileNameForm = null;
            }
            if (m_pVPNSetting != null)
            {
                m_pVPNSetting.ClosePage();
                m_pVPNSetting = null;
            }
             
            if(m_pFrmSimpleSecure!=null)
            {
                m_pFrmSimpleSecure.Close();
                m_pFrmSimpleSecure = null;
            }

            if(m_pFrmWlanDetailSetting!=null)
            {
                m_pFrmWlanDetailSetting.Close();
                m_pFrmWlanDetailSetting = null;
            }
        }

        public string get_ActiveProfileName()
        {
            return m_activeProfileName;
        }

        /// <summary>
        /// Runs the repair call on the calling thread, then hands its result and a message tag to
        /// connectionRepaired.
        /// </summary>
        public unsafe void RepairConn()
        {
            connectionRepaired(Module.RepairConnection(szAppRoot), "TAG_MAIN_REPAIR");
        }
        /// <summary>
        /// Applies DHCP mode to the default WLAN card, then reports through connectionRepaired with
        /// a message tag, as RepairConn does.
        /// </summary>
        public unsafe void toSetDHCPMode()
        {
            connectionRepaired(Module.SetDHCPMode(Default_WLAN_Card, szAppRoot), "TAG_MAIN_DHCP");
        }

        /// <summary>
        /// Control.Invoke runs getAssocInfo on the control's UI thread and blocks the caller until
        /// it finishes, so worker threads can use this to update the page.
        /// </summary>
        public void updateAssocInfo()
        {
            Invoke(new MethodInvoker(getAssocInfo));
        }
        #endregion eNetControlInterface functions

        #region Component code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(eNetControl));
            this.panel1 = new Alririo.Empowering.Windows.Forms.Panel();
            this.lblCurrProfile = new System.Windows.Forms.Label();
            this.imgProfileBG = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.lblSignalStrength = new Alririo.Empowering.Windows.Forms.Label();
            this.lblSpeed = new Alririo.Empowering.Windows.Forms.Label();
            this.btnWirelessState = new Alririo.Empowering.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.imgWLANAPName_D = new System.Windows.Forms.PictureBox();
            this.imgWLANAPName_N = new System.Windows.Forms.PictureBox();
            this.lblWLANAPName = new System.Windows.Forms.Label();
            this.btnVPNOff = new Alririo.Empowering.Windows.Forms.ImageButton();
            this.lblWLANDisconn = new Alririo.Empowering.Windows.Forms.Label();
            this.lblWLANSpeed = new Alririo.Empowering.Windows.Forms.Label();
            this.imgWLAN = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.lblWiFiNetwork = new Alririo.Empowering.Windows.Forms.Label();
            this.btnAdvisor = new Alririo.Empowering.Windows.Forms.ImageButton();
            this.LAN_spLine = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.WLAN_spLine = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.lblWLANConn = new Alririo.Empowering.Windows.Forms.Label();
            this.Status_animation = new Alririo.Empowering.Windows.Forms.Animation();
            this.lblWiFiNumber = new Alririo.Empowering.Windows.Forms.Label();
            this.btnSave = new Alririo.Empowering.Windows.Forms.Button();
            this.ProfileList = new Alririo.Empowering.Windows.Forms.ComboBox();
            this.lblWLAN = new Alririo.Empowering.Windows.Forms.Label();
            this.lblWiFi = new Alririo.Empowering.Windows.Forms.Label();
            this.lblLAN = new Alririo.Empowering.Windows.Forms.Label();
            this.btnVPNOn = new Alririo.Empowering.Windows.Forms.ImageButton();
            this.lblLANDisconn = new Alririo.Empowering.Windows.Forms.Label();
            this.lblLANConn = new Alririo.Empowering.Windows.Forms.Label();
            this.imgWirelessSignal_5 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.imgWirelessSignal_4 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.imgWirelessSignal_3 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.imgWirelessSignal_2 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.imgWirelessSignal_1 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.imgWirelessSignal_0 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.imgBandG = new System.Windows.Forms.PictureBox();
            this.imgBandB = new System.Windows.Forms.PictureBox();
            this.imgBandA = new System.Windows.Forms.PictureBox();
            this.imgKey = new System.Windows.Forms.PictureBox();
            this.imgInfoBG = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.imgTitleBG = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.btnWirelessState_1 = new Alririo.Empowering.Windows.Forms.Button();
            this.imgABGKeyBG_N = new System.Windows.Forms.PictureBox();
            this.imgABGKeyBG_D = new System.Windows.Forms.PictureBox();
            this.APList = new Alririo.Empowering.Windows.Forms.ComboBox();
            this.m_monitorAdapterTimer = new System.Windows.Forms.Timer(this.components);
            this.m_monitorFreeAPsTimer = new System.Windows.Forms.Timer(this.components);
            this.m_monitorVPNTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.panel1.BorderImage = null;
            this.panel1.Controls.Add(this.lblCurrProfile);
            this.panel1.Controls.Add(this.imgProfileBG);
            this.panel1.Controls.Add(this.lblSignalStrength);
            this.panel1.Controls.Add(this.lblSpeed);
            this.panel1.Controls.Add(this.btnWirelessState);
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Controls.Add(this.imgWLANAPName_D);
            this.panel1.Controls.Add(this.imgWLANAPName_N);
            this.panel1.Controls.Add(this.lblWLANAPName);
            this.panel1.Controls.Add(this.btnVPNOff);
            this.panel1.Controls.Add(this.lblWLANDisconn);
            this.panel1.Controls.Add(this.lblWLANSpeed);
            this.panel1.Controls.Add(this.imgWLAN);
            this.panel1.Controls.Add(this.lblWiFiNetwork);
            this.panel1.Controls.Add(this.btnAdvisor);
            this.panel1.Controls.Add(this.LAN_spLine);
            this.panel1.Controls.Add(this.WLAN_spLine);
            this.panel1.Controls.Add(this.lblWLANConn);
            this.panel1.Controls.Add(this.Status_animation);
            this.panel1.Controls.Add(this.lblWiFiNumber);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.ProfileList);
            this.panel1.Controls.Add(this.lblWLAN);
            this.panel1.Controls.Add(this.lblWiFi);
            this.panel1.Controls.Add(this.lblLAN);
            this.panel1.Controls.Add(this.btnVPNOn);
            this.panel1.Controls.Add(this.lblLANDisconn);
            this.panel1.Controls.Add(this.lblLANConn);
            this.panel1.Controls.Add(this.imgWirelessSignal_5);
            this.panel1.Controls.Add(this.imgWirelessSignal_4);
            this.panel1.Controls.Add(this.imgWirelessSignal_3);
            this.panel1.Controls.Add(this.imgWirelessSignal_2);
            this.panel1.Controls.Add(this.imgWirelessSignal_1);
            this.panel1.Controls.Add(this.imgWirelessSignal_0);
            this.panel1.Controls.Add(this.imgBandG);
            this.panel1.Controls.Add(this.imgBandB);
            this.panel1.Controls.Add(this.imgBandA);
            this.panel1.Controls.Add(this.imgKey);
            this.panel1.Controls.Add(this.imgInfoBG);
            this.panel1.Controls.Add(this.imgTitleBG);
            this.panel1.Controls.Add(this.btnWirelessState_1);
            this.panel1.Controls.Add(this.imgABGKeyBG_N);
            this.panel1.Controls.Add(this.imgABGKeyBG_D);
            this.panel1.Controls.Add(this.APList);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(497, 439);
            this.panel1.TabIndex = 0;
            // 
            // lblCurrProfile
            // 
            this.lblCurrProfile.AutoSize = true;
            this.lblCurrProfile.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblCurrProfile.Location = new System.Drawing.Point(24, 19);
            this.lblCurrProfile.Name = "lblCurrProfile";
            this.lblCurrProfile.Size = new System.Drawing.Size(63, 22);
            this.lblCurrProfile.TabIndex = 122;
            this.lblCurrProfile.Text = "Profile:";
            // 
            // imgProfileBG
            // 
            this.imgProfileBG.BackColor = System.Drawing.Color.Transparent;
            this.imgProfileBG.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imgProfileBG.Image = ((System.Drawing.Image)(resources.GetObject("imgProfileBG.Image")));
            this.imgProfileBG.Location = new System.Drawing.Point(464, 136);
            this.imgProfileBG.Name = "imgProfileBG";
            this.imgProfileBG.Size = new System.Drawing.Size(1, 22);
            this.imgProfileBG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgProfileBG.TabIndex = 121;
            this.imgProfileBG.TabStop = false;
            this.imgProfileBG.Visible = false;
            // 
            // lblSignalStrength
            // 
            this.lblSignalStrength.AutoSize = true;
            this.lblSignalStrength.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblSignalStrength.DrawLine = false;
            this.lblSignalStrength.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblSignalStrength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblSignalStrength.Image2 = null;
            this.lblSignalStrength.ImageCount = 0;
            this.lblSignalStrength.Location = new System.Drawing.Point(421, 198);
            this.lblSignalStrength.Name = "lblSignalStrength";
            this.lblSignalStrength.Size = new System.Drawing.Size(20, 22);
            this.lblSignalStrength.TabIndex = 120;
            this.lblSignalStrength.Text = "%";
            this.lblSignalStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblSpeed.DrawLine = false;
            this.lblSpeed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblSpeed.Image2 = null;
            this.lblSpeed.ImageCount = 0;
            this.lblSpeed.Location = new System.Drawing.Point(26, 226);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(40, 17);
            this.lblSpeed.TabIndex = 117;
            this.lblSpeed.Text = "Speed";
            this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnWirelessState
            // 
            this.btnWirelessState.AutoResizeWithText = true;
            this.btnWirelessState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.btnWirelessState.ButtonIcon = null;
            this.btnWirelessState.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            this.btnWirelessState.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnWirelessState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnWirelessState.Location = new System.Drawing.Point(370, 258);
            this.btnWirelessState.Name = "btnWirelessState";
            this.btnWirelessState.Size = new System.Drawing.Size(105, 26);
            this.btnWirelessState.TabIndex = 115;
            this.btnWirelessState.Text = "Connect";
            this.btnWirelessState.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnWirelessState.Visible = false;
            this.btnWirelessState.Click += new System.EventHandler(this.btnWirelessState_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(55, 391);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(415, 28);
            this.lblMessage.TabIndex = 114;
            // 
            // imgWLANAPName_D
            // 
            this.imgWLANAPName_D.Image = ((System.Drawing.Image)(resources.GetObject("imgWLANAPName_D.Image")));
            this.imgWLANAPName_D.Location = new System.Drawing.Point(56, 280);
            this.imgWLANAPName_D.Name = "imgWLANAPName_D";
            this.imgWLANAPName_D.Size = new System.Drawing.Size(102, 16);
            this.imgWLANAPName_D.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWLANAPName_D.TabIndex = 111;
            this.imgWLANAPName_D.TabStop = false;
            this.imgWLANAPName_D.Visible = false;
            // 
            // imgWLANAPName_N
            // 
            this.imgWLANAPName_N.Image = ((System.Drawing.Image)(resources.GetObject("imgWLANAPName_N.Image")));
            this.imgWLANAPName_N.Location = new System.Drawing.Point(56, 256);
            this.imgWLANAPName_N.Name = "imgWLANAPName_N";
            this.imgWLANAPName_N.Size = new System.Drawing.Size(102, 16);
            this.imgWLANAPName_N.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWLANAPName_N.TabIndex = 110;
            this.imgWLANAPName_N.TabStop = false;
            this.imgWLANAPName_N.Visible = false;
            // 
            // lblWLANAPName
            // 
            this.lblWLANAPName.Location = new System.Drawing.Point(209, 199);
            this.lblWLANAPName.Name = "lblWLANAPName";
            this.lblWLANAPName.Size = new System.Drawing.Size(125, 16);
            this.lblWLANAPName.TabIndex = 109;
            this.lblWLANAPName.Click += new System.EventHandler(this.lblWLANAPName_Click);
            this.lblWLANAPName.EnabledChanged += new System.EventHandler(this.lblWLANAPName_EnabledChanged);
            this.lblWLANAPName.MouseEnter += new System.EventHandler(this.lblWLANAPName_MouseEnter);
            this.lblWLANAPName.MouseLeave += new System.EventHandler(this.lblWLANAPName_MouseLeave);
            // 
            // btnVPNOff
            // 
            this.btnVPNOff.BackColor = System.Drawing.Color.Transparent;
            this.btnVPNOff.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVPNOff.BackgroundImage")));
            this.btnVPNOff.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("btnVPNOff.DisabledImage")));
            this.btnVPNOff.Enabled = false;
            this.btnVPNOff.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnVPNOff.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("btnVPNOff.HoveredImage")));
            this.btnVPNOff.Location = new System.Drawing.Point(25, 49);
            this.btnVPNOff.Name = "btnVPNOff";
            this.btnVPNOff.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("btnVPNOff.NormalImage")));
            this.btnVPNOff.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("btnVPNOff.PressedImage")));
            this.btnVPNOff.Size = new System.Drawing.Size(52, 26);
            this.btnVPNOff.Strechable = false;
            this.btnVPNOff.TabIndex = 90;
            this.btnVPNOff.Text = "imageButton1";
            this.btnVPNOff.TextVisiable = false;
            this.btnVPNOff.Click += new System.EventHandler(this.btnVPN_Click);
            // 
            // lblWLANDisconn
            // 
            this.lblWLANDisconn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblWLANDisconn.DrawLine = false;
            this.lblWLANDisconn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblWLANDisconn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblWLANDisconn.Image = ((System.Drawing.Image)(resources.GetObject("lblWLANDisconn.Image")));
            this.lblWLANDisconn.Image2 = null;
            this.lblWLANDisconn.ImageCount = 1;
            this.lblWLANDisconn.Location = new System.Drawing.Point(25, 136);
            this.lblWLANDisconn.Name = "lblWLANDisconn";
            this.lblWLANDisconn.Size = new System.Drawing.Size(155, 23);
            this.lblWLANDisconn.TabIndex = 79;
            this.lblWLANDisconn.Text = "Disconnected";
            this.lblWLANDisconn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWLANSpeed
            // 
            this.lblWLANSpeed.AutoSize = true;
            this.lblWLANSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblWLANSpeed.DrawLine = false;
            this.lblWLANSpeed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblWLANSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblWLANSpeed.Image2 = null;
            this.lblWLANSpeed.ImageCount = 0;
            this.lblWLANSpeed.Location = new System.Drawing.Point(162, 226);
            this.lblWLANSpeed.Name = "lblWLANSpeed";
            this.lblWLANSpeed.Size = new System.Drawing.Size(56, 17);
            this.lblWLANSpeed.TabIndex = 71;
            this.lblWLANSpeed.Text = "Unknown";
            this.lblWLANSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgWLAN
            // 
            this.imgWLAN.BackColor = System.Drawing.Color.Transparent;
            this.imgWLAN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.imgWLAN.Image = ((System.Drawing.Image)(resources.GetObject("imgWLAN.Image")));
            this.imgWLAN.Location = new System.Drawing.Point(28, 169);
            this.imgWLAN.Name = "imgWLAN";
            this.imgWLAN.Size = new System.Drawing.Size(14, 17);
            this.imgWLAN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWLAN.TabIndex = 63;
            this.imgWLAN.TabStop = false;
            // 
            // lblWiFiNetwork
            // 
            this.lblWiFiNetwork.AutoSize = true;
            this.lblWiFiNetwork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblWiFiNetwork.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWiFiNetwork.DrawLine = false;
            this.lblWiFiNetwork.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblWiFiNetwork.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblWiFiNetwork.Image2 = null;
            this.lblWiFiNetwork.ImageCount = 0;
            this.lblWiFiNetwork.Location = new System.Drawing.Point(162, 169);
            this.lblWiFiNetwork.Name = "lblWiFiNetwork";
            this.lblWiFiNetwork.Size = new System.Drawing.Size(76, 17);
            this.lblWiFiNetwork.TabIndex = 61;
            this.lblWiFiNetwork.Text = "WiFi network";
            this.lblWiFiNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWiFiNetwork.Click += new System.EventHandler(this.lblWiFiNetwork_Click);
            // 
            // btnAdvisor
            // 
            this.btnAdvisor.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvisor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdvisor1.BackgroundImage")));
            this.btnAdvisor.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("btnAdvisor1.DisabledImage")));
            this.btnAdvisor.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdvisor.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("btnAdvisor1.HoveredImage")));
            this.btnAdvisor.Location = new System.Drawing.Point(314, 50);
            this.btnAdvisor.Name = "btnAdvisor";
            this.btnAdvisor.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("btnAdvisor1.NormalImage")));
            this.btnAdvisor.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("btnAdvisor1.PressedImage")));
            this.btnAdvisor.Size = new System.Drawing.Size(38, 24);
            this.btnAdvisor.Strechable = false;
            this.btnAdvisor.TabIndex = 60;
            this.btnAdvisor.TextVisiable = false;
            this.btnAdvisor.Visible = false;
            this.btnAdvisor.Click += new System.EventHandler(this.btnAdvisor_Click);
            this.btnAdvisor.MouseEnter += new System.EventHandler(this.btnAdvisor_MouseEnter);
            // 
            // LAN_spLine
            // 
            this.LAN_spLine.BackColor = System.Drawing.Color.Transparent;
            this.LAN_spLine.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.LAN_spLine.Image = ((System.Drawing.Image)(resources.GetObject("LAN_spLine.Image")));
            this.LAN_spLine.Location = new System.Drawing.Point(57, 321);
            this.LAN_spLine.Name = "LAN_spLine";
            this.LAN_spLine.Size = new System.Drawing.Size(282, 2);
            this.LAN_spLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LAN_spLine.TabIndex = 57;
            this.LAN_spLine.TabStop = false;
            // 
            // WLAN_spLine
            // 
            this.WLAN_spLine.BackColor = System.Drawing.Color.Transparent;
            this.WLAN_spLine.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.WLAN_spLine.Image = ((System.Drawing.Image)(resources.GetObject("WLAN_spLine.Image")));
            this.WLAN_spLine.Location = new System.Drawing.Point(63, 120);
            this.WLAN_spLine.Name = "WLAN_spLine";
            this.WLAN_spLine.Size = new System.Drawing.Size(282, 2);
            this.WLAN_spLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.WLAN_spLine.TabIndex = 56;
            this.WLAN_spLine.TabStop = false;
            // 
            // lblWLANConn
            // 
            this.lblWLANConn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblWLANConn.DrawLine = false;
            this.lblWLANConn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblWLANConn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblWLANConn.Image = ((System.Drawing.Image)(resources.GetObject("lblWLANConn.Image")));
            this.lblWLANConn.Image2 = null;
            this.lblWLANConn.ImageCount = 1;
            this.lblWLANConn.Location = new System.Drawing.Point(24, 137);
            this.lblWLANConn.Name = "lblWLANConn";
            this.lblWLANConn.Size = new System.Drawing.Size(155, 23);
            this.lblWLANConn.TabIndex = 54;
            this.lblWLANConn.Text = "Connected";
            this.lblWLANConn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Status_animation
            // 
            this.Status_animation.BackColor = System.Drawing.Color.Transparent;
            this.Status_animation.DelayPerFrame = 50;
            this.Status_animation.DelayPerLoop = 1000;
            this.Status_animation.HoverImage = null;
            this.Status_animation.IsPaused = false;
            this.Status_animation.Location = new System.Drawing.Point(17, 388);
            this.Status_animation.Loop = 0;
            this.Status_animation.Name = "Status_animation";
            this.Status_animation.PressedImage = null;
            this.Status_animation.Size = new System.Drawing.Size(36, 36);
            this.Status_animation.TabIndex = 51;
            this.Status_animation.Visible = false;
            // 
            // lblWiFiNumber
            // 
            this.lblWiFiNumber.AutoSize = true;
            this.lblWiFiNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblWiFiNumber.DrawLine = false;
            this.lblWiFiNumber.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblWiFiNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblWiFiNumber.Image2 = null;
            this.lblWiFiNumber.ImageCount = 0;
            this.lblWiFiNumber.Location = new System.Drawing.Point(46, 169);
            this.lblWiFiNumber.Name = "lblWiFiNumber";
            this.lblWiFiNumber.Size = new System.Drawing.Size(81, 17);
            this.lblWiFiNumber.TabIndex = 48;
            this.lblWiFiNumber.Text = "WiFi in range:";
            this.lblWiFiNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.AutoResizeWithText = false;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.ButtonIcon = null;
            this.btnSave.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSave.Location = new System.Drawing.Point(363, 49);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 26);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "Save";
            this.btnSave.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ProfileList
            // 
            this.ProfileList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ProfileList.BackgroundImage")));
            this.ProfileList.DroppedDown = false;
            this.ProfileList.Enabled = false;
            this.ProfileList.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ProfileList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.ProfileList.ImageCount = 0;
            this.ProfileList.Location = new System.Drawing.Point(243, 15);
            this.ProfileList.MaxDropDownItems = 8;
            this.ProfileList.MouseEntered = false;
            this.ProfileList.Name = "ProfileList";
            this.ProfileList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(193)))), ((int)(((byte)(251)))));
            this.ProfileList.SelectedIndex = -1;
            this.ProfileList.Size = new System.Drawing.Size(226, 25);
            this.ProfileList.TabIndex = 41;
            this.ProfileList.Click += new System.EventHandler(this.ProfileList_Click);
            this.ProfileList.MouseEnter += new System.EventHandler(this.ProfileList_MouseEnter);
            this.ProfileList.SelectedIndexChanged += new System.EventHandler(this.ProfileList_SelectedIndexChanged);
            // 
            // lblWLAN
            // 
            this.lblWLAN.AutoSize = true;
            this.lblWLAN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblWLAN.DrawLine = false;
            this.lblWLAN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblWLAN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblWLAN.Image2 = null;
            this.lblWLAN.ImageCount = 0;
            this.lblWLAN.Location = new System.Drawing.Point(25, 110);
            this.lblWLAN.Name = "lblWLAN";
            this.lblWLAN.Size = new System.Drawing.Size(42, 17);
            this.lblWLAN.TabIndex = 43;
            this.lblWLAN.Text = "WLAN";
            this.lblWLAN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWiFi
            // 
            this.lblWiFi.AutoSize = true;
            this.lblWiFi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblWiFi.DrawLine = false;
            this.lblWiFi.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblWiFi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblWiFi.Image2 = null;
            this.lblWiFi.ImageCount = 0;
            this.lblWiFi.Location = new System.Drawing.Point(26, 197);
            this.lblWiFi.Name = "lblWiFi";
            this.lblWiFi.Size = new System.Drawing.Size(79, 17);
            this.lblWiFi.TabIndex = 45;
            this.lblWiFi.Text = "WiFi network:";
            this.lblWiFi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLAN
            // 
            this.lblLAN.AutoSize = true;
            this.lblLAN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblLAN.DrawLine = false;
            this.lblLAN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblLAN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblLAN.Image2 = null;
            this.lblLAN.ImageCount = 0;
            this.lblLAN.Location = new System.Drawing.Point(25, 309);
            this.lblLAN.Name = "lblLAN";
            this.lblLAN.Size = new System.Drawing.Size(30, 17);
            this.lblLAN.TabIndex = 44;
            this.lblLAN.Text = "LAN";
            this.lblLAN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnVPNOn
            // 
            this.btnVPNOn.BackColor = System.Drawing.Color.Transparent;
            this.btnVPNOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVPNOn.BackgroundImage")));
            this.btnVPNOn.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("btnVPNOn.DisabledImage")));
            this.btnVPNOn.Enabled = false;
            this.btnVPNOn.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnVPNOn.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("btnVPNOn.HoveredImage")));
            this.btnVPNOn.Location = new System.Drawing.Point(25, 49);
            this.btnVPNOn.Name = "btnVPNOn";
            this.btnVPNOn.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("btnVPNOn.NormalImage")));
            this.btnVPNOn.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("btnVPNOn.PressedImage")));
            this.btnVPNOn.Size = new System.Drawing.Size(52, 26);
            this.btnVPNOn.Strechable = false;
            this.btnVPNOn.TabIndex = 91;
            this.btnVPNOn.Text = "imageButton2";
            this.btnVPNOn.TextVisiable = false;
            this.btnVPNOn.Click += new System.EventHandler(this.btnVPN_Click);
            // 
            // lblLANDisconn
            // 
            this.lblLANDisconn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblLANDisconn.DrawLine = false;
            this.lblLANDisconn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblLANDisconn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblLANDisconn.Image = ((System.Drawing.Image)(resources.GetObject("lblLANDisconn.Image")));
            this.lblLANDisconn.Image2 = null;
            this.lblLANDisconn.ImageCount = 1;
            this.lblLANDisconn.Location = new System.Drawing.Point(25, 335);
            this.lblLANDisconn.Name = "lblLANDisconn";
            this.lblLANDisconn.Size = new System.Drawing.Size(155, 23);
            this.lblLANDisconn.TabIndex = 80;
            this.lblLANDisconn.Text = "Disconnected";
            this.lblLANDisconn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLANConn
            // 
            this.lblLANConn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lblLANConn.DrawLine = false;
            this.lblLANConn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblLANConn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblLANConn.Image = ((System.Drawing.Image)(resources.GetObject("lblLANConn.Image")));
            this.lblLANConn.Image2 = null;
            this.lblLANConn.ImageCount = 1;
            this.lblLANConn.Location = new System.Drawing.Point(24, 336);
            this.lblLANConn.Name = "lblLANConn";
            this.lblLANConn.Size = new System.Drawing.Size(155, 23);
            this.lblLANConn.TabIndex = 55;
            this.lblLANConn.Text = "Connected";
            this.lblLANConn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgWirelessSignal_5
            // 
            this.imgWirelessSignal_5.BackColor = System.Drawing.Color.Transparent;
            this.imgWirelessSignal_5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.imgWirelessSignal_5.Image = ((System.Drawing.Image)(resources.GetObject("imgWirelessSignal_5.Image")));
            this.imgWirelessSignal_5.Location = new System.Drawing.Point(374, 197);
            this.imgWirelessSignal_5.Name = "imgWirelessSignal_5";
            this.imgWirelessSignal_5.Size = new System.Drawing.Size(44, 21);
            this.imgWirelessSignal_5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWirelessSignal_5.TabIndex = 69;
            this.imgWirelessSignal_5.TabStop = false;
            // 
            // imgWirelessSignal_4
            // 
            this.imgWirelessSignal_4.BackColor = System.Drawing.Color.Transparent;
            this.imgWirelessSignal_4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.imgWirelessSignal_4.Image = ((System.Drawing.Image)(resources.GetObject("imgWirelessSignal_4.Image")));
            this.imgWirelessSignal_4.Location = new System.Drawing.Point(374, 197);
            this.imgWirelessSignal_4.Name = "imgWirelessSignal_4";
            this.imgWirelessSignal_4.Size = new System.Drawing.Size(44, 21);
            this.imgWirelessSignal_4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWirelessSignal_4.TabIndex = 68;
            this.imgWirelessSignal_4.TabStop = false;
            // 
            // imgWirelessSignal_3
            // 
            this.imgWirelessSignal_3.BackColor = System.Drawing.Color.Transparent;
            this.imgWirelessSignal_3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.imgWirelessSignal_3.Image = ((System.Drawing.Image)(resources.GetObject("imgWirelessSignal_3.Image")));
            this.imgWirelessSignal_3.Location = new System.Drawing.Point(374, 197);
            this.imgWirelessSignal_3.Name = "imgWirelessSignal_3";
            this.imgWirelessSignal_3.Size = new System.Drawing.Size(44, 21);
            this.imgWirelessSignal_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWirelessSignal_3.TabIndex = 67;
            this.imgWirelessSignal_3.TabStop = false;
            // 
            // imgWirelessSignal_2
            // 
            this.imgWirelessSignal_2.BackColor = System.Drawing.Color.Transparent;
            this.imgWirelessSignal_2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.imgWirelessSignal_2.Image = ((System.Drawing.Image)(resources.GetObject("imgWirelessSignal_2.Image")));
            this.imgWirelessSignal_2.Location = new System.Drawing.Point(374, 197);
            this.imgWirelessSignal_2.Name = "imgWirelessSignal_2";
            this.imgWirelessSignal_2.Size = new System.Drawing.Size(44, 21);
            this.imgWirelessSignal_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWirelessSignal_2.TabIndex = 66;
            this.imgWirelessSignal_2.TabStop = false;
            // 
            // imgWirelessSignal_1
            // 
            this.imgWirelessSignal_1.BackColor = System.Drawing.Color.Transparent;
            this.imgWirelessSignal_1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.imgWirelessSignal_1.Image = ((System.Drawing.Image)(resources.GetObject("imgWirelessSignal_1.Image")));
            this.imgWirelessSignal_1.Location = new System.Drawing.Point(374, 197);
            this.imgWirelessSignal_1.Name = "imgWirelessSignal_1";
            this.imgWirelessSignal_1.Size = new System.Drawing.Size(44, 21);
            this.imgWirelessSignal_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWirelessSignal_1.TabIndex = 65;
            this.imgWirelessSignal_1.TabStop = false;
            // 
            // imgWirelessSignal_0
            // 
            this.imgWirelessSignal_0.BackColor = System.Drawing.Color.Transparent;
            this.imgWirelessSignal_0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.imgWirelessSignal_0.Image = ((System.Drawing.Image)(resources.GetObject("imgWirelessSignal_0.Image")));
            this.imgWirelessSignal_0.Location = new System.Drawing.Point(374, 197);
            this.imgWirelessSignal_0.Name = "imgWirelessSignal_0";
            this.imgWirelessSignal_0.Size = new System.Drawing.Size(44, 21);
            this.imgWirelessSignal_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWirelessSignal_0.TabIndex = 64;
            this.imgWirelessSignal_0.TabStop = false;
            // 
            // imgBandG
            // 
            this.imgBandG.Image = ((System.Drawing.Image)(resources.GetObject("imgBandG.Image")));
            this.imgBandG.Location = new System.Drawing.Point(187, 199);
            this.imgBandG.Name = "imgBandG";
            this.imgBandG.Size = new System.Drawing.Size(16, 16);
            this.imgBandG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgBandG.TabIndex = 35;
            this.imgBandG.TabStop = false;
            this.imgBandG.Visible = false;
            this.imgBandG.Click += new System.EventHandler(this.lblWLANAPName_Click);
            this.imgBandG.EnabledChanged += new System.EventHandler(this.imgBandG_EnabledChanged);
            this.imgBandG.MouseEnter += new System.EventHandler(this.lblWLANAPName_MouseEnter);
            this.imgBandG.MouseLeave += new System.EventHandler(this.lblWLANAPName_MouseLeave);
            // 
            // imgBandB
            // 
            this.imgBandB.Image = ((System.Drawing.Image)(resources.GetObject("imgBandB.Image")));
            this.imgBandB.Location = new System.Drawing.Point(187, 199);
            this.imgBandB.Name = "imgBandB";
            this.imgBandB.Size = new System.Drawing.Size(16, 16);
            this.imgBandB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgBandB.TabIndex = 34;
            this.imgBandB.TabStop = false;
            this.imgBandB.Visible = false;
            this.imgBandB.Click += new System.EventHandler(this.lblWLANAPName_Click);
            this.imgBandB.EnabledChanged += new System.EventHandler(this.imgBandB_EnabledChanged);
            this.imgBandB.MouseEnter += new System.EventHandler(this.lblWLANAPName_MouseEnter);
            this.imgBandB.MouseLeave += new System.EventHandler(this.lblWLANAPName_MouseLeave);
            // 
            // imgBandA
            // 
            this.imgBandA.Image = ((System.Drawing.Image)(resources.GetObject("imgBandA.Image")));
            this.imgBandA.Location = new System.Drawing.Point(187, 199);
            this.imgBandA.Name = "imgBandA";
            this.imgBandA.Size = new System.Drawing.Size(16, 16);
            this.imgBandA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgBandA.TabIndex = 33;
            this.imgBandA.TabStop = false;
            this.imgBandA.Visible = false;
            this.imgBandA.Click += new System.EventHandler(this.lblWLANAPName_Click);
            this.imgBandA.EnabledChanged += new System.EventHandler(this.imgBandA_EnabledChanged);
            this.imgBandA.MouseEnter += new System.EventHandler(this.lblWLANAPName_MouseEnter);
            this.imgBandA.MouseLeave += new System.EventHandler(this.lblWLANAPName_MouseLeave);
            // 
            // imgKey
            // 
            this.imgKey.Image = ((System.Drawing.Image)(resources.GetObject("imgKey.Image")));
            this.imgKey.Location = new System.Drawing.Point(168, 199);
            this.imgKey.Name = "imgKey";
            this.imgKey.Size = new System.Drawing.Size(16, 16);
            this.imgKey.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgKey.TabIndex = 36;
            this.imgKey.TabStop = false;
            this.imgKey.Visible = false;
            this.imgKey.Click += new System.EventHandler(this.lblWLANAPName_Click);
            this.imgKey.EnabledChanged += new System.EventHandler(this.imgKey_EnabledChanged);
            this.imgKey.MouseEnter += new System.EventHandler(this.lblWLANAPName_MouseEnter);
            this.imgKey.MouseLeave += new System.EventHandler(this.lblWLANAPName_MouseLeave);
            // 
            // imgInfoBG
            // 
            this.imgInfoBG.BackColor = System.Drawing.Color.Transparent;
            this.imgInfoBG.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imgInfoBG.Image = ((System.Drawing.Image)(resources.GetObject("imgInfoBG.Image")));
            this.imgInfoBG.Location = new System.Drawing.Point(11, 385);
            this.imgInfoBG.Name = "imgInfoBG";
            this.imgInfoBG.Size = new System.Drawing.Size(475, 42);
            this.imgInfoBG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgInfoBG.TabIndex = 118;
            this.imgInfoBG.TabStop = false;
            // 
            // imgTitleBG
            // 
            this.imgTitleBG.BackColor = System.Drawing.Color.Transparent;
            this.imgTitleBG.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imgTitleBG.Image = ((System.Drawing.Image)(resources.GetObject("imgTitleBG.Image")));
            this.imgTitleBG.Location = new System.Drawing.Point(2, 2);
            this.imgTitleBG.Name = "imgTitleBG";
            this.imgTitleBG.Size = new System.Drawing.Size(493, 80);
            this.imgTitleBG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgTitleBG.TabIndex = 119;
            this.imgTitleBG.TabStop = false;
            // 
            // btnWirelessState_1
            // 
            this.btnWirelessState_1.AutoResizeWithText = true;
            this.btnWirelessState_1.BackColor = System.Drawing.Color.Transparent;
            this.btnWirelessState_1.ButtonIcon = null;
            this.btnWirelessState_1.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            this.btnWirelessState_1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnWirelessState_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnWirelessState_1.Location = new System.Drawing.Point(370, 258);
            this.btnWirelessState_1.Name = "btnWirelessState_1";
            this.btnWirelessState_1.Size = new System.Drawing.Size(105, 26);
            this.btnWirelessState_1.TabIndex = 116;
            this.btnWirelessState_1.Text = "Disconnect";
            this.btnWirelessState_1.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnWirelessState_1.Visible = false;
            this.btnWirelessState_1.Click += new System.EventHandler(this.btnWirelessState_1_Click);
            // 
            // imgABGKeyBG_N
            // 
            this.imgABGKeyBG_N.Image = ((System.Drawing.Image)(resources.GetObject("imgABGKeyBG_N.Image")));
            this.imgABGKeyBG_N.Location = new System.Drawing.Point(168, 199);
            this.imgABGKeyBG_N.Name = "imgABGKeyBG_N";
            this.imgABGKeyBG_N.Size = new System.Drawing.Size(16, 16);
            this.imgABGKeyBG_N.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgABGKeyBG_N.TabIndex = 112;
            this.imgABGKeyBG_N.TabStop = false;
            this.imgABGKeyBG_N.Visible = false;
            this.imgABGKeyBG_N.Click += new System.EventHandler(this.lblWLANAPName_Click);
            this.imgABGKeyBG_N.MouseEnter += new System.EventHandler(this.lblWLANAPName_MouseEnter);
            this.imgABGKeyBG_N.MouseLeave += new System.EventHandler(this.lblWLANAPName_MouseLeave);
            // 
            // imgABGKeyBG_D
            // 
            this.imgABGKeyBG_D.Image = ((System.Drawing.Image)(resources.GetObject("imgABGKeyBG_D.Image")));
            this.imgABGKeyBG_D.Location = new System.Drawing.Point(168, 199);
            this.imgABGKeyBG_D.Name = "imgABGKeyBG_D";
            this.imgABGKeyBG_D.Size = new System.Drawing.Size(16, 16);
            this.imgABGKeyBG_D.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgABGKeyBG_D.TabIndex = 113;
            this.imgABGKeyBG_D.TabStop = false;
            this.imgABGKeyBG_D.Visible = false;
            // 
            // APList
            // 
            this.APList.DroppedDown = false;
            this.APList.Enabled = false;
            this.APList.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.APList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.APList.ImageCount = 2;
            this.APList.Location = new System.Drawing.Point(162, 195);
            this.APList.MaxDropDownItems = 16;
            this.APList.MouseEntered = false;
            this.APList.Name = "APList";
            this.APList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(193)))), ((int)(((byte)(251)))));
            this.APList.SelectedIndex = -1;
            this.APList.Size = new System.Drawing.Size(190, 25);
            this.APList.TabIndex = 53;
            this.APList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.APList_MouseDown);
            this.APList.EnabledChanged += new System.EventHandler(this.APList_EnabledChanged);
            this.APList.SelectedIndexChanged += new System.EventHandler(this.APList_SelectedIndexChanged);
            // 
            // m_monitorAdapterTimer
            // 
            this.m_monitorAdapterTimer.Enabled = true;
            this.m_monitorAdapterTimer.Interval = 1000;
            this.m_monitorAdapterTimer.Tick += new System.EventHandler(this.m_monitorAdapterTimer_Tick);
            // 
            // m_monitorFreeAPsTimer
            // 
            this.m_monitorFreeAPsTimer.Enabled = false;
            this.m_monitorFreeAPsTimer.Interval = 30000;
            this.m_monitorFreeAPsTimer.Tick += new System.EventHandler(this.m_monitorFreeAPsTimer_Tick);
            // 
            // m_monitorVPNTimer
            // 
            this.m_monitorVPNTimer.Enabled = false;
            this.m_monitorVPNTimer.Interval = 5000;
            this.m_monitorVPNTimer.Tick += new System.EventHandler(this.m_monitorVPNTimer_Tick);
            // 
            // eNetControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Name = "eNetControl";
            this.Size = new System.Drawing.Size(497, 439);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component code

        /// <summary>
        /// SendMessageA is synchronous, so this handler waits until the target window has handled
        /// the popup request.
        /// </summary>
        private unsafe void lblWiFiNetwork_Click(object sender, System.EventArgs e)
        {
            Module.SendMessageA(m_activeHandle, (uint)PF_EDIT_PLUGIN.PF_POP_MENU, (uint)(WLANAdapterState), 0);
        }

        /// <summary>
        /// Restarts the 30-second free-AP polling once the edit form has closed, if it is not
        /// already running.
        /// </summary>
        void EditProfileClosed(object sender, EventArgs e)
        {
            if (!m_monitorFreeAPsTimer.Enabled)
                m_monitorFreeAPsTimer.Enabled = true;
        }

        /// <summary>
        /// Redraws the AP name, band icon and key icon from the cached active-AP fields.
        /// </summary>
        private void showAPInfo()
        {
            setActiveAPName(m_activeAPname);
            setBand(m_activeAPBand);
            setKey(m_activeAPisOpen);
        }

        private void APList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Every mouse press on the list rebuilds its items.
            refreshAPList();
        }
        /// <summary>
        /// refresh ap count and association info every 30 sec.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_monitorFreeAPsTimer_Tick(object sender, System.EventArgs e)
        {
            // Turning the timer off here and back on at the end restarts the 30-second wait from
            // the moment this tick's work is done.
            m_monitorFreeAPsTimer.Enabled = false;
            getAPCount();
            // Association info is read here only when the adapter monitor thread is not running.
            // The one-second adapter timer is paused around the read.
            if ((t_monitorAdapterThread == null) || (!t_monitorAdapterThread.IsAlive))
            {
                m_monitorAdapterTimer.Enabled = false;
                getAssocInfo();
                m_monitorAdapterTimer.Enabled = true;
            }
            // Unless bisWirelessMgrClosed is set, the timer stays off after this tick until
            // EditProfileClosed or changeButtonsState2 turns it back on.
            if (bisWirelessMgrClosed)
                m_monitorFreeAPsTimer.Enabled = true;
        }

        private void ProfileList_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Sends a left button down and up to the AP list's own window, so clicking the name label
        /// or any of the icons that share this handler works like clicking the list itself.
        /// </summary>
        private unsafe void lblWLANAPName_Click(object sender, System.EventArgs e)
        {
            HWND__* hwd = (HWND__*)APList.Handle.ToPointer();
            Module.SendMessageA(hwd, (uint)MOUSE_CLICK.WM_LBUTTONDOWN, 0, 0);
            Module.SendMessageA(hwd, (uint)MOUSE_CLICK.WM_LBUTTONUP, 0, 0);
        }

        /// <summary>
        /// Shared by the label and the icons. It marks the list as hovered and sets the active AP
        /// name as the tooltip on both controls.
        /// </summary>
        private void lblWLANAPName_MouseEnter(object sender, System.EventArgs e)
        {
            APList.MouseEntered = true;
            toolTip.SetToolTip(APList, m_activeAPname);
            toolTip.SetToolTip(lblWLANAPName, m_activeAPname);
        }

        private void lblWLANAPName_MouseLeave(object sender, System.EventArgs e)
        {
            APList.MouseEntered = false;
        }
        private void ProfileList_MouseEnter(object sender, System.EventArgs e)
        {
            // The tooltip shows the active profile name, which may differ from the item currently
            // selected in the list.
            toolTip.SetToolTip(ProfileList, m_activeProfileName);
        }

        /// <summary>
        /// Keeps the label's background in step with its enabled state, matching enableApList and
        /// disableAPList.
        /// </summary>
        private void lblWLANAPName_EnabledChanged(object sender, System.EventArgs e)
        {
            if (lblWLANAPName.Enabled)
            {
                lblWLANAPName.BackgroundImage = imgWLANAPName_N.Image;
            }
            else
            {
                lblWLANAPName.BackgroundImage = imgWLANAPName_D.Image;
            }
        }

        /// <summary>
        /// The key icon and the three band icons each use the shared normal or disabled badge
        /// background, following their own Enabled state.
        /// </summary>
        private void imgKey_EnabledChanged(object sender, System.EventArgs e)
        {
            if (imgKey.Enabled)
            {
                imgKey.BackgroundImage = imgABGKeyBG_N.Image;
            }
            else
            {
                imgKey.BackgroundImage = imgABGKeyBG_D.Image;
            }

        }

        private void imgBandG_EnabledChanged(object sender, System.EventArgs e)
        {
            if (imgBandG.Enabled)
            {
                imgBandG.BackgroundImage = imgABGKeyBG_N.Image;
            }
            else
            {
                imgBandG.BackgroundImage = imgABGKeyBG_D.Image;
            }
        }

        private void imgBandB_EnabledChanged(object sender, System.EventArgs e)
        {
            if (imgBandB.Enabled)
            {
                imgBandB.BackgroundImage = imgABGKeyBG_N.Image;
            }
            else
            {
                imgBandB.BackgroundImage = imgABGKeyBG_D.Image;
            }
        }

        private void imgBandA_EnabledChanged(object sender, System.EventArgs e)
        {
            if (imgBandA.Enabled)
            {
                imgBandA.BackgroundImage = imgABGKeyBG_N.Image;
            }
            else
            {
                imgBandA.BackgroundImage = imgABGKeyBG_D.Image;
            }
        }
        /// <summary>
        /// Cascades the list's enabled state to the AP name label and all four icons. Their own
        /// EnabledChanged handlers then swap in the matching backgrounds.
        /// </summary>
        private void APList_EnabledChanged(object sender, System.EventArgs e)
        {
            if (APList.Enabled)
            {
                lblWLANAPName.Enabled = true;
                imgBandG.Enabled = true;
                imgBandB.Enabled = true;
                imgBandA.Enabled = true;
                imgKey.Enabled = true;
            }
            else
            {
                lblWLANAPName.Enabled = false;
                imgBandG.Enabled = false;
                imgBandB.Enabled = false;
                imgBandA.Enabled = false;
                imgKey.Enabled = false;
            }
        }

        private void m_monitorVPNTimer_Tick(object sender, System.EventArgs e)
        {
            // Polls the VPN status on every tick; getVPNStatus is also what decides the VPN
            // buttons in changeButtonsState2.
            getVPNStatus();
        }
    }
}
