/*
 * Declares the fields and cleanup of a wireless security settings dialog: three groups of
 * page-number constants, references to its tab pages and input controls, and working state such as
 * saved key index and type, PAC identifiers and a client certificate. Before the dialog is used,
 * callers give it the access point record through SetCurrentAP and a display name through
 * setSelectedAPName, and both are stored exactly as passed. The dialog owns two unmanaged buffers,
 * the PAC id and the client certificate, and frees them in Dispose. Dispose also releases the
 * multi-language handle kept in m_MultiHwd, but it does not free the access point record.
 */
#region Using Directives

using System.Resources;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Alririo.Empowering.Windows.Forms;
using System.Windows.Forms;

#endregion

namespace eNMWirelessMgrUI {
    /// <summary>
    /// Summary description for WLANDetailSetting.
    /// </summary>
    [ClassInterface ( ClassInterfaceType.None ) ]
    public partial class FrmWlanDetailSetting : Dialog {

        /// <summary>
        /// The first page-number group runs 0 to 9 with no gaps, one value per name. PAGE_NUM_NONE
        /// is 0, so an unset int field compares equal to it.
        /// </summary>
        const int PAGE_NUM_NONE            = 0;
        const int PAGE_NUM_WEPCKIP_KEY     = 1;
        const int PAGE_NUM_WPAPSK_KEY      = 2;
        const int PAGE_NUM_MD5_LEAP_EAPFAST = 3;
        const int PAGE_NUM_EAP_SIM          = 4;
        const int PAGE_NUM_TLS_1            = 5;
        const int PAGE_NUM_TLS_TTLS_PEAP_2  = 6;
        const int PAGE_NUM_TTLS_PEAP_1      = 7;
        const int PAGE_NUM_EAP_FAST_1       = 8;
        const int PAGE_NUM_EAP_FAST_2       = 9;

        /// <summary>
        /// The numbering starts again at 0 here, so PAGE_NUM_OTHERS and PAGE_NUM_TLS share their
        /// values with PAGE_NUM_NONE and PAGE_NUM_WEPCKIP_KEY. A page number only means something
        /// when read against its own group.
        /// </summary>
        const int PAGE_NUM_OTHERS           = 0;
        const int PAGE_NUM_TLS              = 1;

        /// <summary>
        /// The third group also starts at 0. For example, PAGE_NUM_NO_INFO is 2, the same value as
        /// PAGE_NUM_WPAPSK_KEY in the first group, so constants from different groups must not be
        /// compared with each other.
        /// </summary>
        const int PAGE_NUM_USER_CRET_1      = 0;
        const int PAGE_NUM_USER_CRET_2      = 1;
        const int PAGE_NUM_NO_INFO          = 2;

        // Dialog control variable
        private Alririo.Empowering.Windows.Forms.TabPage pageEAPFAST_1;
        private Alririo.Empowering.Windows.Forms.TabPage pageEAPFAST_2;
        private Alririo.Empowering.Windows.Forms.CheckBox CBDisableCCXv4enha;
        private System.Windows.Forms.Label lblGroupBox1;
        private Alririo.Empowering.Windows.Forms.PictureBox pictureBox4;
        private Alririo.Empowering.Windows.Forms.CheckBox CBAllowunAuth;
        private Alririo.Empowering.Windows.Forms.CheckBox CBAllowAuth;
        private Alririo.Empowering.Windows.Forms.Label lblDefaultServer;
        private Alririo.Empowering.Windows.Forms.Label lblSelectedServer;
        private Alririo.Empowering.Windows.Forms.Button btnSelectServer;
        private Alririo.Empowering.Windows.Forms.Label lblServerGroup;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBServerGroup;
        private Alririo.Empowering.Windows.Forms.CheckBox CBUseTLS;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBUseCert;
        private Alririo.Empowering.Windows.Forms.Button btnUseCert;
        private Alririo.Empowering.Windows.Forms.Label lblUserName5;
        private Alririo.Empowering.Windows.Forms.TextBox EditUserName5;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBAuthProtocol;
        private Alririo.Empowering.Windows.Forms.Label lblAuthProtocol;
        private Alririo.Empowering.Windows.Forms.Panel panel3;
        private Alririo.Empowering.Windows.Forms.TabPage UserCret1;
        private Alririo.Empowering.Windows.Forms.TabPage NoInfo;

        private Alririo.Empowering.Windows.Forms.TabControl PageControl1;
        private Alririo.Empowering.Windows.Forms.TextBox EditRoamingID3;
        private Alririo.Empowering.Windows.Forms.TextBox EditConfirmPwd;
        private Alririo.Empowering.Windows.Forms.TextBox EditPwd;
        private Alririo.Empowering.Windows.Forms.TextBox EditDomain;
        private Alririo.Empowering.Windows.Forms.TextBox EditUserName;
        private Alririo.Empowering.Windows.Forms.Label lblConfirmPwd;
        private Alririo.Empowering.Windows.Forms.Label lblPwd;
        private Alririo.Empowering.Windows.Forms.Label lblDomain;
        private Alririo.Empowering.Windows.Forms.Label lblUserName;
        private Alririo.Empowering.Windows.Forms.RadioButton RBOTP1;
        private Alririo.Empowering.Windows.Forms.RadioButton RBSoftToken;
        private Alririo.Empowering.Windows.Forms.RadioButton RBStaticPwd;
        private Alririo.Empowering.Windows.Forms.Label lblConnPrompt;
        private Alririo.Empowering.Windows.Forms.TextBox EditRoamingID;
        private Alririo.Empowering.Windows.Forms.Label lblRoamingID;
        private Alririo.Empowering.Windows.Forms.TextBox EditRoamingID4;
        private Alririo.Empowering.Windows.Forms.Label lblNoInfo;
        private Alririo.Empowering.Windows.Forms.Label lblUserCred;
        private Alririo.Empowering.Windows.Forms.Label lblRoamingID3;
        private Alririo.Empowering.Windows.Forms.TabPage UserCret2;
        private Alririo.Empowering.Windows.Forms.Label lblRoamingID4;
        private Alririo.Empowering.Windows.Forms.CheckBox CBIDPro;
        private Alririo.Empowering.Windows.Forms.CheckBox CBValServerCert;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBUserCred;
        
        private Alririo.Empowering.Windows.Forms.Panel panel1;
        private Alririo.Empowering.Windows.Forms.Button btnOK;
        private Alririo.Empowering.Windows.Forms.Button btnCancel;
        private Alririo.Empowering.Windows.Forms.Button btnPrevious;
        private Alririo.Empowering.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblNetworkName;
        private System.Windows.Forms.Label lblNetworkAuth;
        private System.Windows.Forms.Label lblEncryption;
        private Alririo.Empowering.Windows.Forms.CheckBox CBenable1xAuth;
        private Alririo.Empowering.Windows.Forms.Button btnCCXsetting;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBNetworkAuth;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBSecurity;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboB1xAuthAlg;
        private Alririo.Empowering.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label Label2;
        private Alririo.Empowering.Windows.Forms.Panel Panel_1xSetting;
        private Alririo.Empowering.Windows.Forms.TabControl dot11Settings;
        private Alririo.Empowering.Windows.Forms.TabPage pageNone;
        private Alririo.Empowering.Windows.Forms.TabPage pageWEPCKIP_KEY;
        private Alririo.Empowering.Windows.Forms.TabPage pageWPAPSK_KEY;
        private Alririo.Empowering.Windows.Forms.TabPage pageMD5_LEAP_EAPFAST;
        private Alririo.Empowering.Windows.Forms.TabPage pageEAPSIM;
        private Alririo.Empowering.Windows.Forms.TabPage pageTLS_1;
        private Alririo.Empowering.Windows.Forms.TabPage pageTLS_TTLS_PEAP_2;
        private Alririo.Empowering.Windows.Forms.TabPage pageTTLS_PEAP_1;
        private Alririo.Empowering.Windows.Forms.PictureBox pictureBox3;
        private Alririo.Empowering.Windows.Forms.Panel panel2;
        private Alririo.Empowering.Windows.Forms.TabPage Others;
        private Alririo.Empowering.Windows.Forms.TabPage TLS;
        private Alririo.Empowering.Windows.Forms.Label lblMessage1;
        private Alririo.Empowering.Windows.Forms.Label lblKeyIndex;
        private Alririo.Empowering.Windows.Forms.Label lblKeyType1;
        private Alririo.Empowering.Windows.Forms.Label lblMessage3;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBKeyIndex;
        private Alririo.Empowering.Windows.Forms.Label lblKeyIndex1;
        private Alririo.Empowering.Windows.Forms.TextBox EditEncryptionKey1;
        private Alririo.Empowering.Windows.Forms.TextBox EditEncryptionKey2;
        private Alririo.Empowering.Windows.Forms.Label lblMessage2;
        private Alririo.Empowering.Windows.Forms.Label lblKeyType2;


        /// <summary>
        /// This starts as null, and Dispose disposes it only when it has been assigned. Leaving it
        /// null is therefore valid.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private Alririo.Empowering.Windows.Forms.Label lblPAC;
        private Alririo.Empowering.Windows.Forms.CheckBox CBPAC;
        private Alririo.Empowering.Windows.Forms.CheckBox CBCCKM;
        private Alririo.Empowering.Windows.Forms.Button btnSelect;
        private Alririo.Empowering.Windows.Forms.TextBox EditConfirmPassword2;
        private Alririo.Empowering.Windows.Forms.TextBox EditPassword2;
        private Alririo.Empowering.Windows.Forms.TextBox EditDomain2;
        private Alririo.Empowering.Windows.Forms.TextBox EditUserName2;
        private Alririo.Empowering.Windows.Forms.Label lblConfirmPassword2;
        private Alririo.Empowering.Windows.Forms.Label lblPassword2;
        private Alririo.Empowering.Windows.Forms.Label lblDomain2;
        private Alririo.Empowering.Windows.Forms.Label lblUserName2;
        private Alririo.Empowering.Windows.Forms.RadioButton RBUser2;
        private Alririo.Empowering.Windows.Forms.RadioButton RBSSO2;
        private Alririo.Empowering.Windows.Forms.Label lblCBPAC;
        private Alririo.Empowering.Windows.Forms.Label lblSelectPAC;
        private Alririo.Empowering.Windows.Forms.Label lblCAInfo3;
        private Alririo.Empowering.Windows.Forms.Label lbl3;
        private Alririo.Empowering.Windows.Forms.Label lbl2;
        private Alririo.Empowering.Windows.Forms.Label lbl1;
        private Alririo.Empowering.Windows.Forms.Label lblCAInfo2;
        private Alririo.Empowering.Windows.Forms.Label lblCAInfo1;
        private Alririo.Empowering.Windows.Forms.Label GBCAInfo1;
        private Alririo.Empowering.Windows.Forms.Label lblUserName3;
        private Alririo.Empowering.Windows.Forms.RadioButton RBUseCA1;
        private Alririo.Empowering.Windows.Forms.Button btnSelectCA2;
        private Alririo.Empowering.Windows.Forms.Label lblServerName;
        private Alririo.Empowering.Windows.Forms.Label lblCAIssuer;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBCAIssuer;
        private Alririo.Empowering.Windows.Forms.TextBox EditServerName;
        private Alririo.Empowering.Windows.Forms.RadioButton RBDomainName;
        private Alririo.Empowering.Windows.Forms.RadioButton RBServerName;
        private Alririo.Empowering.Windows.Forms.CheckBox CBallowCA;
        private Alririo.Empowering.Windows.Forms.CheckBox CBSpecifyName;
        private Alririo.Empowering.Windows.Forms.Label lblRBDomainName;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBAuthTunAlg;
        private Alririo.Empowering.Windows.Forms.Label lblAuthAlg;
        private Alririo.Empowering.Windows.Forms.Button btnSelectCA3;
        private Alririo.Empowering.Windows.Forms.RadioButton RBUseCA2;
        private Alririo.Empowering.Windows.Forms.Label lblUserName4;
        private Alririo.Empowering.Windows.Forms.Label lblCAInfo5;
        private Alririo.Empowering.Windows.Forms.Label lblRoamingID2;
        private Alririo.Empowering.Windows.Forms.Label lblCAInfo4;
        private Alririo.Empowering.Windows.Forms.Label lblCAInfo6;
        private Alririo.Empowering.Windows.Forms.Label GBCAInfo2;
        private Alririo.Empowering.Windows.Forms.Label lbl4;
        private Alririo.Empowering.Windows.Forms.TextBox EditRoamingID2;
        private Alririo.Empowering.Windows.Forms.TextBox EditUserName4;
        private Alririo.Empowering.Windows.Forms.RadioButton RBUser1;
        private Alririo.Empowering.Windows.Forms.RadioButton RBOTP;
        private Alririo.Empowering.Windows.Forms.Label lblUserName1;
        private Alririo.Empowering.Windows.Forms.Label lblDomain1;
        private Alririo.Empowering.Windows.Forms.Label lblPassword1;
        private Alririo.Empowering.Windows.Forms.Label lblConfirmPassword1;
        private Alririo.Empowering.Windows.Forms.TextBox EditRoamingID1;
        private Alririo.Empowering.Windows.Forms.Label lblRoamingID1;
        private Alririo.Empowering.Windows.Forms.Label lbl5;
        private Alririo.Empowering.Windows.Forms.Label lbl6;
        private Alririo.Empowering.Windows.Forms.Button btnSelectCA1;
        private Alririo.Empowering.Windows.Forms.CheckBox CBUseClientCA;
        private Alririo.Empowering.Windows.Forms.TabControl TunPageControl;
        private Alririo.Empowering.Windows.Forms.TextBox EditConfirmPassword1;
        private Alririo.Empowering.Windows.Forms.TextBox EditPassword1;
        private Alririo.Empowering.Windows.Forms.TextBox EditDomain1;
        private Alririo.Empowering.Windows.Forms.TextBox EditUserName1;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBKeyType2;
        private Alririo.Empowering.Windows.Forms.TextBox EditUserName3;

        // Define Internal Variable
        private int m_MultiHwd;
        /// <summary>
        /// This flag is the only internal flag that starts as true. The fields after it start as
        /// false, empty or zero.
        /// </summary>
        private bool isFirstTime = true;
        private string szWEP1 = "";
        private string szWEP2 = "";
        private string szWEP3 = "";
        private string szWEP4 = "";
        /// <summary>
        /// Both flags start as false and are set only through code that assigns them.
        /// </summary>
        private bool m_isSelectAuto = false;
        private bool m_isOKPressed = false;
        /// <summary>
        /// The two PAC strings default to null, unlike the szWEP strings above, which start empty.
        /// Code that reads them before they are assigned must handle null.
        /// </summary>
        private string m_selectPACAid;
        private string m_selectPACIid;
        /// <summary>
        /// Unmanaged buffer owned by this dialog. Dispose frees it with Module.free and resets it to
        /// null so it cannot be freed twice.
        /// </summary>
        private unsafe byte* m_pACAid = null;
        /// <summary>
        /// The previous key index and key type both start at 0 before any value is saved into them.
        /// </summary>
        private int m_oldKeyIndex = 0;
        private int m_oldKeyType = 0;
        /// <summary>
        /// This length goes with m_pClientCert. Dispose frees the buffer and sets the pointer to
        /// null but leaves this count as it is, so the pointer, not the length, shows whether a
        /// certificate buffer is held.
        /// </summary>
        private uint m_ClientCertLen = 0;
        /// <summary>
        /// The certificate buffer is owned by the dialog, just like m_pACAid. It is released with
        /// Module.free only on the disposing path and is then set to null.
        /// </summary>
        private unsafe byte* m_pClientCert = null;
        /// <summary>
        /// This field has no initializer, so it holds 0 until it is assigned.
        /// </summary>
        private uint m_dwCCXFeature;
        /// <summary>
        /// This pointer field defaults to null. Dispose does not free it, so whatever it points to
        /// stays owned by its allocator.
        /// </summary>
        private unsafe CWLAN* pWLAN;
        private string m_currentDir = "";
        private string m_selectedAPName;
        private System.Windows.Forms.Label lblSSID;
        /// <summary>
        /// This pointer is borrowed from the caller through SetCurrentAP and is never freed here.
        /// The record it points to must stay valid for as long as the dialog might read it.
        /// </summary>
        private unsafe ALRIRIO_ENM_WLAN_AP_SETTINGS* m_pAPSettings = null;
        private bool bCBValServerCertVisible = false;
        private bool m_isCCXv4Enabled = false;
        /// <summary>
        /// This field has no access modifier, so it is private, like the other fields. As a uint it
        /// starts at 0.
        /// </summary>
        uint m_selectPACAidType;

        public unsafe void SetCurrentAP(ALRIRIO_ENM_WLAN_AP_SETTINGS* pAPSettings)
        {
            // Only the pointer is stored, not a copy of the record. Changes the caller makes to
            // the record later are visible through m_pAPSettings, and passing null is accepted
            // without a check.
            this.m_pAPSettings = pAPSettings;
        }

        public void setSelectedAPName(string APName)
        {
            // The name is stored without validation, so null or an empty string is kept as given
            // and replaces any earlier name.
            this.m_selectedAPName = APName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override unsafe void Dispose( bool disposing )
        {
            // This call runs before the disposing check, so the handle in m_MultiHwd is released
            // on both the explicit Dispose path and the finalizer path. The two unmanaged buffers
            // below are freed only when disposing is true.
            Module.DeleteMultiLangHandle(m_MultiHwd);
            // Managed components are touched only when disposing is true. On the finalizer path,
            // other managed objects may already have been finalized.
            if( disposing )
            {
                // The null check skips disposing the container when it was never created.
                if (components != null)
                {
                    components.Dispose();
                }
                    // The unmanaged buffers are released on the managed dispose path.
                    if(m_pACAid != null)
                    {
                        // The buffer is freed with the module's own free routine, and the pointer
                        // is then cleared.
                        Module.free(m_pACAid);
                        m_pACAid = null;
                    }
                    if(m_pClientCert != null)
                    {
                        Module.free(m_pClientCert);
                        m_pClientCert = null;
                    }
            }
            // The base class is disposed last, after this dialog's own handle, container and
            // buffers have been cleaned up. This keeps the usual order where derived cleanup comes
            // before the base tears down its own resources.
            base.Dispose( disposing );
        }
    }
}
