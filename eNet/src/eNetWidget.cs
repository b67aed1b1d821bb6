/*
 * Drives a network status widget for a wired (LAN) and a wireless (WLAN) adapter. It keeps native
 * pointers to IPC, profile, access-point, file-header and WLAN objects next to managed flags and
 * strings that track media, diagnosis, association and profile state. The LAN and WLAN labels are
 * filled from localized strings according to those flags, and hideStatusInfo clears them by view
 * mode. getSignalLevel turns an RSSI into a 0–5 level, and isOpenedAP decides from authentication
 * and encryption bitmasks whether an access point is open. InitializeComponent builds four hidden
 * key and band icons and a 2-second timer that calls m_monitorAdapterTimer_Tick.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using enm_pvl_alririo;
using eNMWirelessMgrUI;
using eNet.MultiLang;

namespace eNet
{
    public partial class eNetWidget : eNet.eNMWidget,eNet.eNetControlInterface
    {
        /*****************************************************/
        #region unsafe variables
        //IPC
        unsafe private CeNMIPCmm* m_pCeNMIPCmm = null;
        /// <summary>
        /// Native pointers start null, so any method that passes one to a native call, such as
        /// getFileName with m_pFileHeaderMgrAPI, needs it assigned first.
        /// </summary>
        unsafe private CIPCListener* m_pIPCListener = null;

        /// <summary>
        /// Raw window handles, null until assigned.
        /// </summary>
        unsafe private HWND__* m_activeHandle = null;
        unsafe private HWND__* hwd_Tray = null;
        unsafe private HWND__* hwd_Plugin = null;

        //m_pMultiLang
        private CMultiLang m_pMultiLang;

        //Module path
        private string InstallPath = "";

        //accessor to enm_fml
        unsafe private PfMgrAPI* m_pPfMgrAPI = null;
        unsafe private APMgrAPI* m_pAPMgrAPI = null;
        unsafe private sbyte* m_ProfileDatabasePath = null;
        unsafe private FileHeaderMgrAPI* m_pFileHeaderMgrAPI = null;

        //bool value
        bool m_isApplied = false;
        bool m_applyComplete = false;
        /// <summary>
        /// Status labels read these diagnosis results together with the media state flags, so a
        /// link that is up but failed diagnosis still shows the disconnected text.
        /// </summary>
        bool m_LANdiagnosisResult = false;
        bool m_WLANdiagnosisResult = false;
		/// <summary>
		/// Error codes reported by LAN and WLAN diagnosis, left at the int default of 0 until set.
		/// </summary>
		int LANDiagnosisErrorCode;
		int WLANDiagnosisErrorCode;
        bool isAutoPfSwitch = false;
        bool m_isManualSwitch = false;
        int m_switchPolicy;
        bool m_isSaveState = false;
        bool m_bConnectingVPN = false;
        bool m_Diagnosing = false;

        //WLAN state variable
        int m_Currstate;
        int m_UserMode;
        int m_LANAdapterState;
        int m_WLANAdapterState;
        int m_WLANMode;
        int m_WLANAntenna;
        int m_SaveAsPolicy;

        uint m_messageCode = 10000; //default
        bool m_WLANMediaState = false;
        bool m_LANMediaState = false;

        /// <summary>
        /// Active access point name, also used as the AP button tooltip, so it stays an empty
        /// string rather than null until a network is known.
        /// </summary>
        string m_activeAPname = "";        
        bool m_activeAPisOpen = false;
        uint m_activeAPBand = 2;
        /// <summary>
        /// Native buffer for the active access point's hardware address, null until assigned.
        /// </summary>
        unsafe byte* m_activeAPMAC = null;

        bool m_FirstSync = false;
        bool m_isManualAssoc = false;
        bool isAutoAssociateComplete = false;
        bool isAutoAssociate = false;
        bool isAssociate = false;
        int m_associatedType = 0;
        string AssociatedSSID = "";
        int m_AuthStatus = 0;

        bool m_Stopping = false;
        int m_DiagnosisPolicy;
        bool m_hasSync = false;
        bool m_isVPNConnected = false;
        string ConnectStr;
        string DisconnectStr;
        private monitorAdapter_Thread i_monitorAdapter;
        Thread t_monitorAdapterThread;
        unsafe sbyte* m_LANGuid;
        unsafe sbyte* m_WLANGuid;
        unsafe sbyte* Default_LAN_Card = null;
	    unsafe sbyte* Default_WLAN_Card = null;
        int m_signalLevel;
        uint m_Band;
        uint m_Speed;
        int m_hwAntennaState;
        int m_swAntennaState;
        int LANAdapterState;
        int WLANAdapterState;
        unsafe ALRIRIO_AP_LIST* m_pAPList;
        int m_APCountinProfile;
        /// <summary>
        /// Starts true.
        /// </summary>
        bool bisWirelessMgrClosed = true;
        unsafe CWLAN* m_pWlanObj = null;
        unsafe ALRIRIO_SCAN_LIST* m_pScanList = null;
        string m_activeProfileName = "";
        string sz_ConnStatusStr;
        string sz_DisconnStatusStr;
        string sz_SpeedStr;   
        string sz_ProfileNameStr;
        unsafe sbyte* szAppRoot = null;
        unsafe sbyte* szModulePath = null;

        bool isMainAlive = false;
		private ToolTip toolTip;

        /// <summary>
        /// Child forms owned by the widget; ClosePage closes each and drops the reference.
        /// </summary>
        private FrmMessage m_pMessageForm = null;
        private FrmSimpleSecure m_pFrmSimpleSecure = null;

        private FrmWlanDetailSetting m_pFrmWlanDetailSetting = null;


		#endregion

        /*****************************************************/
		#region SAC interface

        /// <summary>
        /// Hide Widget
        /// </summary>
        public void hideWidget()
        {
            this.Hide();
        }//hideWidget

        /// <summary>
        /// Close Page
        /// </summary>
        public void ClosePage()
        {
            // Raises m_FirstSync before closing the child forms; each reference is nulled after
            // closing, so a repeated call skips forms already closed.
            this.m_FirstSync = true;
            if (this.m_pMessageForm != null)
            {
                // The message form is shut through its own ClosePage rather than Close.
                this.m_pMessageForm.ClosePage();
                this.m_pMessageForm = null;
            }
            if (this.m_pFrmSimpleSecure != null)
            {
                this.m_pFrmSimpleSecure.Close();
                this.m_pFrmSimpleSecure = null;
            }
            if (this.m_pFrmWlanDetailSetting != null)
            {
                this.m_pFrmWlanDetailSetting.Close();
                this.m_pFrmWlanDetailSetting = null;
            }
        }//ClosePage
		#endregion

        #region eNPLW Widget for A7-15081  
        public void imageBtnAP_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {            
            // Pressing the AP button triggers a refresh of the access point list.
            refreshAPList();
        }
        public void imageBtnAP_MouseEnter(object sender, System.EventArgs e)
        {
            // The tooltip is re-set on every mouse enter, so it always shows the current value of
            // m_activeAPname.
            this.toolTip.SetToolTip(this.imageBtnAP, this.m_activeAPname);
        }

        public void setWLANStatusStr(string speed)
        {
            // Connected text is shown only when both the media state and the diagnosis result are
            // true; otherwise the disconnected text is shown.
            if (this.m_WLANMediaState && this.m_WLANdiagnosisResult)
            {
                if (speed != null)
                {
                    // sz_SpeedStr is a composite format: the connected string is argument 0 and
                    // speed is argument 1. An empty speed still goes through the format; only null
                    // drops the speed.
                    this.labelWLAN.Text = string.Format(this.sz_SpeedStr, this.sz_ConnStatusStr, speed);
                }
                else
                {
                    this.labelWLAN.Text = this.sz_ConnStatusStr;
                }
            }
            else
            {
                this.labelWLAN.Text = this.sz_DisconnStatusStr;
            }
        }
        public void clearWLANStatusStr()
        {
            // Guarded against a null label so clearing works before the label exists.
            if (this.labelWLAN != null)
            {
                this.labelWLAN.Text = string.Empty;
            }
        }
        public void setLANStatusStr(string speed)
        {
            // Same rule as the WLAN label, using the LAN media state and LAN diagnosis result.
            if (this.m_LANMediaState && this.m_LANdiagnosisResult)
            {
                if (speed != null)
                {
                    this.labelLAN.Text = string.Format(this.sz_SpeedStr, this.sz_ConnStatusStr, speed);
                }
                else
                {
                    this.labelLAN.Text = this.sz_ConnStatusStr;
                }
            }
            else
            {
                this.labelLAN.Text = this.sz_DisconnStatusStr;
            }
        }
        /// <summary>
        /// Same null guard as clearWLANStatusStr.
        /// </summary>
        public void clearLANStatusStr()
        {
            if (this.labelLAN != null)
            {
                this.labelLAN.Text = string.Empty;
            }
        }
        
        public void setApplyProfileState()
        {
            // Sets the widget state to applying and disables the AP button so no list refresh
            // starts while a profile is being applied.
            this.eNetStatus = eNMWidget.WidgetState.STATE_APPLYING;
            this.imageBtnAP.Enabled = false;
        }
        public void setNormalState()
        {
            // Re-enables the AP button only; eNetStatus is left as it is.
            this.imageBtnAP.Enabled = true;
        }
        
        #endregion

        #region SAC member functions
        //SAC interface
                #region Abstract member functions

        public void RepairConn()
        { 
        }
        public void toSetDHCPMode()
        { 
        }
        #endregion

        public void setlblMessage(string sId)
        {            
        }
        /// <summary>
        /// Passes the file-header manager pointer and the caller's buffer to the native path call;
        /// the buffer is owned and sized by the caller.
        /// </summary>
        unsafe public void getFileName(sbyte* path)
        {
            global::Module.FileHeaderMgrAPI_GetFilePath(this.m_pFileHeaderMgrAPI, path);
        }
        public void showStatusInfo()
        {
        }
        public void hideStatusInfo(int Mode)
        {
            // VM_LAN_HYBRID clears only the LAN label, the same as VM_LAN. Unknown modes leave
            // both labels unchanged.
            switch (Mode)
            {
                case (int)ENM_MODE.VM_NONE://hide LAN&WLAN
                    this.clearLANStatusStr();
                    this.clearWLANStatusStr();
                    break;
                case (int)ENM_MODE.VM_LAN://hide LAN
                    this.clearLANStatusStr();
                    break;
                case (int)ENM_MODE.VM_WLAN://hide WLAN
                    this.clearWLANStatusStr();
                    break;
                case (int)ENM_MODE.VM_LAN_HYBRID://hide LAN
                    this.clearLANStatusStr();
                    break;
                default:
                    break;
            }       
        }       

        public int getSignalLevel(int Rssi)
        {
            // Bounds are tested from lowest to highest, and the first bound the RSSI does not
            // exceed decides the level. With the bounds in the inline comments, -70 passes -90,
            // -81 and -74 and stops at -68, giving 3.
            if (Rssi <= (int)WLAN_SIGNAL_LEVEL.SIGNAL_0_BOUND)	// -90 <=,	<5% : 0		
                return 0;
            else if (Rssi <= (int)WLAN_SIGNAL_LEVEL.SIGNAL_1_BOUND) // -89 ~ -81,  5 ~ 20% : 1		
                return 1;
            else if (Rssi <= (int)WLAN_SIGNAL_LEVEL.SIGNAL_2_BOUND) // -80 ~ -74,  25 ~ 50%: 2
                return 2;
            else if (Rssi <= (int)WLAN_SIGNAL_LEVEL.SIGNAL_3_BOUND) // -73 ~ -68,  55 ~ 70%: 3
                return 3;
            else if (Rssi <= (int)WLAN_SIGNAL_LEVEL.SIGNAL_4_BOUND) // -67 ~ -58, 75 ~ 90% : 4
                return 4;
            else if (Rssi >= 0)
                return 0;
            else
                return 5;
        }
        unsafe public bool isOpenedAP(uint EncryptionLevel, uint AuthLevel)
        {            
            bool isEncrypted = false;
            bool isAuthenticated = false;

            // Any single matching authentication bit marks the access point as authenticated. The
            // chain only sets a flag, so the order of the tests does not change the result.
            if ((AuthLevel & (uint)tag_AE.GET_INFO_ATTRIB_AUTH_TYPE.AUTH_TYPE_RSNA_PSK) != 0)
            {
                isAuthenticated = true;
            }
            else if ((AuthLevel & (uint)tag_AE.GET_INFO_ATTRIB_AUTH_TYPE.AUTH_TYPE_RSNA) != 0)
            {
                isAuthenticated = true;
            }
            else if ((AuthLevel & (uint)tag_AE.GET_INFO_ATTRIB_AUTH_TYPE.AUTH_TYPE_WPANone) != 0)
            {

                isAuthenticated = true;
            }
            else if ((AuthLevel & (uint)tag_AE.GET_INFO_ATTRIB_AUTH_TYPE.AUTH_TYPE_WPA) != 0)
            {
                isAuthenticated = true;
            }
            else if ((AuthLevel & (uint)tag_AE.GET_INFO_ATTRIB_AUTH_TYPE.AUTH_TYPE_WPA2PSK) != 0)
            {
                isAuthenticated = true;
            }
            else if ((AuthLevel & (uint)tag_AE.GET_INFO_ATTRIB_AUTH_TYPE.AUTH_TYPE_WPA2) != 0)
            {
                isAuthenticated = true;
            }
            else if ((AuthLevel & (uint)tag_AE.GET_INFO_ATTRIB_AUTH_TYPE.AUTH_TYPE_WPA1AUTO) != 0)
            {

                isAuthenticated = true;
            }

            // The disabled-encryption bit is tested first. If it is set, the access point counts
            // as unencrypted even when WEP, TKIP or other encryption bits are also present.
            if ((EncryptionLevel & (uint)tag_AE.GET_INFO_ATTRIB_ENCRYPTION_TYPE.ENCRYPTION_TYPE_ENCRYPTION_DISABLED) != 0)
            {
                isEncrypted = false;
            }
            else if ((EncryptionLevel & (uint)tag_AE.GET_INFO_ATTRIB_ENCRYPTION_TYPE.ENCRYPTION_TYPE_WEP) != 0)
            {
                isEncrypted = true;
            }
            else if ((EncryptionLevel & (uint)tag_AE.GET_INFO_ATTRIB_ENCRYPTION_TYPE.ENCRYPTION_TYPE_TKIP) != 0)
            {
                isEncrypted = true;
            }
            else if ((EncryptionLevel & (uint)tag_AE.GET_INFO_ATTRIB_ENCRYPTION_TYPE.ENCRYPTION_TYPE_AES_CCMP) != 0)
            {

                isEncrypted = true;
            }
            else if ((EncryptionLevel & (uint)tag_AE.GET_INFO_ATTRIB_ENCRYPTION_TYPE.ENCRYPTION_TYPE_CKIP) != 0)
            {
                isEncrypted = true;
            }
            else if ((EncryptionLevel & (uint)tag_AE.GET_INFO_ATTRIB_ENCRYPTION_TYPE.ENCRYPTION_TYPE_KRK) != 0)
            {
                isEncrypted = true;
            }
            else if ((EncryptionLevel & (uint)tag_AE.GET_INFO_ATTRIB_ENCRYPTION_TYPE.ENCRYPTION_TYPE_TRANSITION_MODE) != 0)
            {

                isEncrypted = true;
            }

            // Open means no authentication bit matched and encryption is not on. For example,
            // AuthLevel 0 with EncryptionLevel 0 returns true.
            if (isAuthenticated == false && isEncrypted == false)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void updateAssocInfo()
        {
            // use invoke to solve cross thread problem
            MethodInvoker getAssocInfoInvoker = new MethodInvoker(getAssocInfo);
            // Invoke runs getAssocInfo on the thread that owns the control and blocks the caller
            // until it returns, so worker threads can use this safely. It needs the control's
            // window handle to exist.
            this.Invoke( getAssocInfoInvoker );
        }//updateAssocInfo
        public string getText(string tag)
        {
            // Looks the tag up in m_pMultiLang, which must be set before any label text is
            // requested.
            return this.m_pMultiLang.getText(tag);
        }
        public string get_ActiveProfileName()
        {
            return this.m_activeProfileName;
        }
		#endregion
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created enabled with a 2000 ms interval, so it starts ticking as soon as the message
        /// loop runs.
        /// </summary>
        private System.Windows.Forms.Timer m_monitorAdapterTimer;
        private System.Windows.Forms.PictureBox imgKey;
        /// <summary>
        /// Band and key icons are created hidden at fixed positions 16 pixels apart.
        /// </summary>
        private System.Windows.Forms.PictureBox imgBandA;
        private System.Windows.Forms.PictureBox imgBandB;
        private System.Windows.Forms.PictureBox imgBandG;

        protected override void OnClosed(System.EventArgs e)
        {
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(eNetWidget));
            this.imgKey = new System.Windows.Forms.PictureBox();
            this.imgBandA = new System.Windows.Forms.PictureBox();
            this.imgBandB = new System.Windows.Forms.PictureBox();
            this.imgBandG = new System.Windows.Forms.PictureBox();
            this.m_monitorAdapterTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();	
            // 
            // imgKey
            // 
            this.imgKey.Image = ((System.Drawing.Image)(resources.GetObject("imgKey.Image")));
            this.imgKey.Location = new System.Drawing.Point(112, 128);
            this.imgKey.Name = "imgKey";
            this.imgKey.Size = new System.Drawing.Size(11, 14);
            this.imgKey.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgKey.TabIndex = 0;
            this.imgKey.TabStop = false;
            this.imgKey.Visible = false;
            // 
            // imgBandA
            // 
            this.imgBandA.Image = ((System.Drawing.Image)(resources.GetObject("imgBandA.Image")));
            this.imgBandA.Location = new System.Drawing.Point(128, 128);
            this.imgBandA.Name = "imgBandA";
            this.imgBandA.Size = new System.Drawing.Size(11, 14);
            this.imgBandA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgBandA.TabIndex = 1;
            this.imgBandA.TabStop = false;
            this.imgBandA.Visible = false;
            // 
            // imgBandB
            // 
            this.imgBandB.Image = ((System.Drawing.Image)(resources.GetObject("imgBandB.Image")));
            this.imgBandB.Location = new System.Drawing.Point(144, 128);
            this.imgBandB.Name = "imgBandB";
            this.imgBandB.Size = new System.Drawing.Size(11, 14);
            this.imgBandB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgBandB.TabIndex = 2;
            this.imgBandB.TabStop = false;
            this.imgBandB.Visible = false;
            // 
            // imgBandG
            // 
            this.imgBandG.Image = ((System.Drawing.Image)(resources.GetObject("imgBandG.Image")));
            this.imgBandG.Location = new System.Drawing.Point(160, 128);
            this.imgBandG.Name = "imgBandG";
            this.imgBandG.Size = new System.Drawing.Size(11, 14);
            this.imgBandG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgBandG.TabIndex = 3;
            this.imgBandG.TabStop = false;
            this.imgBandG.Visible = false;
            // 
            // m_monitorAdapterTimer
            // 
            this.m_monitorAdapterTimer.Enabled = true;
            this.m_monitorAdapterTimer.Interval = 2000;
            this.m_monitorAdapterTimer.Tick += new System.EventHandler(this.m_monitorAdapterTimer_Tick);
            // 
            // eNetWidget
            // 
            this.Controls.Add(this.imgBandG);
            this.Controls.Add(this.imgBandB);
            this.Controls.Add(this.imgBandA);
            this.Controls.Add(this.imgKey);
            this.Name = "eNetWidget";
            this.Text = "eNetWidget";
            this.ResumeLayout(false);

        }
        #endregion		

    }
}
