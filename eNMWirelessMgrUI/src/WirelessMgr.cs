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
        // one main window, whichever instance opens or closes it
        private static FrmWirelessMgr m_frmWirelessMgr;
        private FrmWlanDetailSetting m_frmAPSetting;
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
            Close(m_frmAPSetting);
            return OpenAPSetting(null, pAPSettings, ref m_frmAPSetting);
        }

        /// <summary>
        /// The AP security settings dialog on the caller's settings. form holds the dialog while it
        /// is shown: whoever closes it there and clears form has it read as cancelled.
        /// </summary>
        public static unsafe int OpenAPSetting(IWin32Window owner, ALRIRIO_ENM_WLAN_AP_SETTINGS* pAPSettings, ref FrmWlanDetailSetting form)
        {
            FrmWlanDetailSetting shown = form = new FrmWlanDetailSetting();
            shown.SetCurrentAP(pAPSettings);
            shown.setSelectedAPName(new string(pAPSettings->AP));
            shown.ShowDialog(owner);
            bool ok = form != null && shown.isOKPressed();
            form = null;
            shown.Dispose();
            return ok ? 1 : 0;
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
            m_frmSaveProfile.SetMode(iType, new string(pProfile->Name));
            m_frmSaveProfile.setCurrentProfile(pProfile);
            m_frmSaveProfile.ShowDialog();
            if (!m_frmSaveProfile.isOKPressed())
                return 0;
            AnsiText.Put(pProfile->Name, 64, m_frmSaveProfile.getProfileName());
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

        internal unsafe int OpenSimpleSecurity(ALRIRIO_ENM_WLAN_AP_SETTINGS* pAPSettings)
        {
            Close(m_frmSimpleSecure);
            Close(m_frmAPSetting);
            return OpenSimpleSecurity(null, pAPSettings, ref m_frmSimpleSecure, ref m_frmAPSetting);
        }

        /// <summary>
        /// The key prompt; "other settings" goes on to the AP security settings dialog. The two
        /// fields hold the dialogs while they are shown, as in OpenAPSetting.
        /// </summary>
        public static unsafe int OpenSimpleSecurity(IWin32Window owner, ALRIRIO_ENM_WLAN_AP_SETTINGS* pAPSettings, ref FrmSimpleSecure prompt, ref FrmWlanDetailSetting details)
        {
            FrmSimpleSecure shown = prompt = new FrmSimpleSecure();
            shown.SetCurrentAP(pAPSettings);
            shown.ShowDialog(owner);
            bool ok = prompt != null && shown.isOKPressed();
            bool other = prompt != null && shown.isOtherSettingsPressed();
            prompt = null;
            shown.Dispose();
            if (other)
                return OpenAPSetting(owner, pAPSettings, ref details);
            return ok ? 1 : 0;
        }

        public unsafe delegate int AskSettings(ALRIRIO_ENM_WLAN_AP_SETTINGS* pAPSettings);

        /// <summary>
        /// Asks the settings of a network of the card's scan list (filled in from the scan entry:
        /// name and security) and gives the key to the AP settings store, where the card looks for
        /// it before it associates. False when ask (1 for OK) is cancelled.
        /// </summary>
        public static unsafe bool GiveKey(ALRIRIO_SCAN_LIST* ap, APMgrAPI* pAPMgrAPI, AskSettings ask)
        {
            ALRIRIO_ENM_WLAN_AP_SETTINGS* pAPSettings = (ALRIRIO_ENM_WLAN_AP_SETTINGS*)Marshal.AllocHGlobal(sizeof(ALRIRIO_ENM_WLAN_AP_SETTINGS));
            *pAPSettings = default(ALRIRIO_ENM_WLAN_AP_SETTINGS);
            Buffer.MemoryCopy(ap->SSID, pAPSettings->AP, 33, 33);
            // the card reports 0 open, 1 WEP, 2 WPA: Open/disabled, Shared/WEP, WPA-PSK/TKIP
            pAPSettings->Encryption = ap->Security;
            pAPSettings->AuthMode = pAPSettings->DataSecurity = new int[] { 1, 2, 4 }[ap->Security];
            bool ok = ask(pAPSettings) != 0;
            if (ok)
            {
                sbyte* path = stackalloc sbyte[260];
                Module.SHGetFolderPathA(null, 0x1a, null, 0, path);
                AnsiText.Put(path, 260, new string(path) + "\\APSettings.dat");
                Module.APMgrAPI_GetProfile0(pAPMgrAPI, path, ap->MAC, *pAPSettings, 0);
            }
            Marshal.FreeHGlobal((IntPtr)pAPSettings);
            return ok;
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
