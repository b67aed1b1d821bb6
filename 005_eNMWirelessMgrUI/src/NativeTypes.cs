// Native types that both eNet and eNMWirelessMgrUI use, declared once here (eNet references this
// assembly). The managers and the card are native objects that the code only points at.
using System.Runtime.InteropServices;

public struct CWLAN { }
public struct PfMgrAPI { }
public struct APMgrAPI { }
public struct FileHeaderMgrAPI { }

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public unsafe struct ALRIRIO_ENM_WLAN_AP_SETTINGS
{
    public fixed sbyte AP[33];
    // wireless manager dialogs (issue 5)
    public fixed sbyte NetworkKey[27];
    public int KeyIsHex;
    public int KeyIndex;
    public int Encryption;
    public fixed sbyte IPAddr[16];
    public fixed sbyte SubnetMask[16];
    public fixed sbyte Gateway[16];
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public unsafe struct ALRIRIO_ENM_IEEE8021XAUTHINFO
{
    // wireless manager dialogs (issue 5): OTPSetting's three boxes, 65 characters each
    public fixed sbyte UserName[66];
    public fixed sbyte Domain[66];
    public fixed sbyte Password[66];
}

// One network in range, as the wireless card stand-in lists it (CWLAN_GetBSSList). Security:
// 0 open, 1 WEP, 2 WPA. Mode: 1 infrastructure, 2 ad hoc (ManualAddAP.getOperationMode).
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public unsafe struct ALRIRIO_SCAN_LIST
{
    public fixed sbyte SSID[33];
    public fixed byte MAC[6];
    public int Signal;
    public int Security;
    public int Mode;
    public int Channel;
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public unsafe struct ALRIRIO_ENM_PROFILE
{
    public fixed sbyte Name[64];
    public int SwitchPolicy;
    public int APCount;
    public fixed sbyte APList[8 * 33];
    // wireless manager dialogs (issue 5): the name FrmSaveProfile shows and gives back
    public fixed sbyte ProfileName[65];
}
