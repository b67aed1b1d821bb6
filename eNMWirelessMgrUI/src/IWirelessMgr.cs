/*
 * Declares paired Open and Delete operations for a set of forms and message boxes. Most return an
 * int, and data is passed as uint values or plain ints rather than managed objects. An implementer
 * must provide every member.
 */
using System.Windows.Forms;
using System.Timers;
using Microsoft.Win32;
using Alririo.Empowering.Windows.Forms;
using System.Security.AccessControl;


namespace eNMWirelessMgrUI
{
    public interface IWirelessMgr
    {
        int OpenWirelessMgr(int iMode, uint pbyMACAddr, uint ptcSSID, int bStatus);
        int DeleteWirelessMgr();
        int OpenAPSettingForm(uint dwpAPData);
        int DeleteAPSettingForm();
        int OpenAdHocSettingForm(uint dwpAPData);
        int DeleteAdHocSettingForm();
        int OpenOTPForm(uint dwpAuthInfo);
        int DeleteOTPForm();
        int OpenMessageBoxForm(int iMode, uint ptcCaption, uint ptcMessage, int iType);
        int DeleteMessageBoxForm();
        /// <summary>
        /// Unlike the other Open methods, this one returns nothing, so the caller gets no status
        /// back from it.
        /// </summary>
        void OpenLEAPSForm(int iAuthMode, uint ptcCardName, uint ptcProfileName);
        int DeleteLEAPSForm();
        int Open1xAuthForm(int iAuthMode, int iType, uint dwpAuthData);
        int Delete1xAuthForm();
        int OpenSaveProfileForm(int iType, uint dwProfile);
        int DeleteSaveProfileForm();
        int OpenSimpleSecurityForm(uint dwpAPData);
        int DeleteSimpleSecurityForm();
        /// <summary>
        /// This is the only Open method without a matching Delete method in the interface.
        /// </summary>
        int OpenMessageBoxTopMost(int iMode, uint ptcCaption, uint ptcMessage, int iType);
    }
}
