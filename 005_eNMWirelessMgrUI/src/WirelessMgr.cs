using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace eNMWirelessMgrUI
{
    /// <summary>
    /// Opens the wireless manager's window and dialogs for the plug-in and the native caller. Each
    /// uint argument is a 32-bit address of the caller's struct or ANSI string; a dialog writes its
    /// edits back into the caller's struct and returns 1 for OK, 0 otherwise.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class WirelessMgr : IWirelessMgr
    {
        private FrmWirelessMgr m_frmWirelessMgr;
        private Form m_frmAPSetting;
        private FrmAdHocSettings m_frmAdHoc;
        private OTPSetting m_frmOTP;
        private MessageDialog m_frmMessage;
        private OTPSetting m_frmLEAP;
        private OTPSetting m_frm1xAuth;
        private FrmSaveProfile m_frmSaveProfile;
        private FrmSimpleSecure m_frmSimpleSecure;

        private static int Close(Form form)
        {
            if (form != null)
            {
                form.Close();
                form.Dispose();
            }
            return 1;
        }

        public int OpenWirelessMgr(int iMode, uint pbyMACAddr, uint ptcSSID, int bStatus)
        {
            if (m_frmWirelessMgr == null || m_frmWirelessMgr.IsDisposed)
                m_frmWirelessMgr = new FrmWirelessMgr(this);
            m_frmWirelessMgr.SetSelectedSSID(AnsiText.Get(ptcSSID));
            m_frmWirelessMgr.Show();
            m_frmWirelessMgr.Activate();
            return 1;
        }

        public int DeleteWirelessMgr()
        {
            Close(m_frmWirelessMgr);
            m_frmWirelessMgr = null;
            return 1;
        }

        public unsafe int OpenAPSettingForm(uint dwpAPData)
        {
            return OpenAPSetting((ALRIRIO_ENM_WLAN_AP_SETTINGS*)dwpAPData);
        }

        /// <summary>
        /// The AP security settings dialog, for the native caller, the simple security dialog's
        /// "other settings" and the main window.
        /// </summary>
        internal unsafe int OpenAPSetting(ALRIRIO_ENM_WLAN_AP_SETTINGS* pAPSettings)
        {
            FrmWlanDetailSetting form = new FrmWlanDetailSetting();
            Close(m_frmAPSetting);
            m_frmAPSetting = form;
            form.SetCurrentAP(pAPSettings);
            form.setSelectedAPName(new string(pAPSettings->AP));
            form.ShowDialog();
            return form.isOKPressed() ? 1 : 0;
        }

        public int DeleteAPSettingForm()
        {
            Close(m_frmAPSetting);
            m_frmAPSetting = null;
            return 1;
        }

        public unsafe int OpenAdHocSettingForm(uint dwpAPData)
        {
            Close(m_frmAdHoc);
            m_frmAdHoc = new FrmAdHocSettings();
            m_frmAdHoc.SetCurrentAP((ALRIRIO_ENM_WLAN_AP_SETTINGS*)dwpAPData);
            m_frmAdHoc.ShowDialog();
            return m_frmAdHoc.isOKPressed() ? 1 : 0;
        }

        public int DeleteAdHocSettingForm()
        {
            Close(m_frmAdHoc);
            m_frmAdHoc = null;
            return 1;
        }

        public int OpenOTPForm(uint dwpAuthInfo)
        {
            Close(m_frmOTP);
            m_frmOTP = OpenCredentials(dwpAuthInfo, null);
            return m_frmOTP.isOKPressed() ? 1 : 0;
        }

        private unsafe static OTPSetting OpenCredentials(uint dwpAuthInfo, string caption)
        {
            OTPSetting form = new OTPSetting();
            form.setOTPInfo((ALRIRIO_ENM_IEEE8021XAUTHINFO*)dwpAuthInfo);
            if (caption != null)
                form.Text = caption;
            form.ShowDialog();
            return form;
        }

        public int DeleteOTPForm()
        {
            Close(m_frmOTP);
            m_frmOTP = null;
            return 1;
        }

        /// <summary>
        /// iMode picks the icon (MessageDialog.SetMode), iType the buttons (MODE_OK,
        /// MODE_OKCANCEL, MODE_YESNO).
        /// </summary>
        public int OpenMessageBoxForm(int iMode, uint ptcCaption, uint ptcMessage, int iType)
        {
            Close(m_frmMessage);
            m_frmMessage = OpenMessage(iMode, ptcCaption, ptcMessage, iType, false);
            return m_frmMessage.isOKPressed() ? 1 : 0;
        }

        private static MessageDialog OpenMessage(int iMode, uint ptcCaption, uint ptcMessage, int iType, bool topMost)
        {
            MessageDialog form = new MessageDialog();
            form.SetMode(iMode);
            if (topMost)
                form.SetTopMost();
            form.ShowMessage(iType, AnsiText.Get(ptcCaption), AnsiText.Get(ptcMessage));
            form.ShowDialog();
            return form;
        }

        public int DeleteMessageBoxForm()
        {
            Close(m_frmMessage);
            m_frmMessage = null;
            return 1;
        }

        /// <summary>
        /// LEAP asks for the same user, domain and password; the caller passes no struct for them.
        /// </summary>
        public void OpenLEAPSForm(int iAuthMode, uint ptcCardName, uint ptcProfileName)
        {
            Close(m_frmLEAP);
            m_frmLEAP = OpenCredentials(0, AnsiText.Get(ptcProfileName) + " - " + AnsiText.Get(ptcCardName));
        }

        public int DeleteLEAPSForm()
        {
            Close(m_frmLEAP);
            m_frmLEAP = null;
            return 1;
        }

        public int Open1xAuthForm(int iAuthMode, int iType, uint dwpAuthData)
        {
            Close(m_frm1xAuth);
            m_frm1xAuth = OpenCredentials(dwpAuthData, null);
            return m_frm1xAuth.isOKPressed() ? 1 : 0;
        }

        public int Delete1xAuthForm()
        {
            Close(m_frm1xAuth);
            m_frm1xAuth = null;
            return 1;
        }

        /// <summary>
        /// iType is the form's mode (0: no current profile). Returns 0 when cancelled, else the save
        /// type (1 current profile, 2 new profile); the chosen name goes into the profile struct.
        /// </summary>
        public unsafe int OpenSaveProfileForm(int iType, uint dwProfile)
        {
            ALRIRIO_ENM_PROFILE* pProfile = (ALRIRIO_ENM_PROFILE*)dwProfile;
            Close(m_frmSaveProfile);
            m_frmSaveProfile = new FrmSaveProfile();
            m_frmSaveProfile.SetMode(iType, new string(pProfile->ProfileName));
            m_frmSaveProfile.setCurrentProfile(pProfile);
            m_frmSaveProfile.ShowDialog();
            if (!m_frmSaveProfile.isOKPressed())
                return 0;
            AnsiText.Put(pProfile->ProfileName, 65, m_frmSaveProfile.getProfileName());
            return m_frmSaveProfile.getSaveType();
        }

        public int DeleteSaveProfileForm()
        {
            Close(m_frmSaveProfile);
            m_frmSaveProfile = null;
            return 1;
        }

        public unsafe int OpenSimpleSecurityForm(uint dwpAPData)
        {
            return OpenSimpleSecurity((ALRIRIO_ENM_WLAN_AP_SETTINGS*)dwpAPData);
        }

        /// <summary>
        /// The WEP key prompt; "other settings" goes on to the AP settings dialog.
        /// </summary>
        internal unsafe int OpenSimpleSecurity(ALRIRIO_ENM_WLAN_AP_SETTINGS* pAPSettings)
        {
            Close(m_frmSimpleSecure);
            m_frmSimpleSecure = new FrmSimpleSecure();
            m_frmSimpleSecure.SetCurrentAP(pAPSettings);
            m_frmSimpleSecure.ShowDialog();
            if (m_frmSimpleSecure.isOtherSettingsPressed())
                return OpenAPSetting(pAPSettings);
            return m_frmSimpleSecure.isOKPressed() ? 1 : 0;
        }

        public int DeleteSimpleSecurityForm()
        {
            Close(m_frmSimpleSecure);
            m_frmSimpleSecure = null;
            return 1;
        }

        public int OpenMessageBoxTopMost(int iMode, uint ptcCaption, uint ptcMessage, int iType)
        {
            using (MessageDialog form = OpenMessage(iMode, ptcCaption, ptcMessage, iType, true))
                return form.isOKPressed() ? 1 : 0;
        }
    }

    /// <summary>
    /// The callers' ANSI strings: read from an address, written into a fixed buffer.
    /// </summary>
    internal static unsafe class AnsiText
    {
        public static string Get(uint address)
        {
            return address == 0 ? "" : new string((sbyte*)address);
        }

        public static void Put(sbyte* buffer, int size, string text)
        {
            byte[] bytes = System.Text.Encoding.Default.GetBytes(text ?? "");
            int n = Math.Min(bytes.Length, size - 1);
            for (int i = 0; i < n; i++)
                buffer[i] = (sbyte)bytes[i];
            buffer[n] = 0;
        }
    }
}
