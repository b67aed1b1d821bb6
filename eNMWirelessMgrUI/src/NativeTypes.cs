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
    // wireless manager dialogs
    public fixed sbyte NetworkKey[65];
    public int KeyIsHex;
    public int KeyIndex;
    public int Encryption;
    public fixed sbyte IPAddr[16];
    public fixed sbyte SubnetMask[16];
    public fixed sbyte Gateway[16];
    // AP security settings (FrmWlanDetailSetting)
    public int AuthMode;            // 1 Open, 2 Shared, 3 WPA, 4 WPA-PSK, 5 WPA2, 6 WPA2-PSK
    public int DataSecurity;        // 1 disabled, 2 WEP, 3 CKIP, 4 TKIP, 5 AES
    public int Enable8021x;
    public int EAPMethod;           // 1 MD5, 2 LEAP, 3 TLS, 4 TTLS, 5 PEAP, 7 EAP-FAST
    public int TunMethod;           // 1 CHAP, 2 MD5, 3 MS-CHAP, 4 MS-CHAPv2, 5 PAP, 6 GTC, 7 TLS
    public fixed sbyte WEPKey[4 * 27];
    public fixed sbyte WPAKey[65];
    public fixed sbyte UserName[61];
    public fixed sbyte Domain[21];
    public fixed sbyte Password[101];
    public fixed byte ClientCert[4096];  // the chosen client certificate, DER
    public uint ClientCertLen;
    public fixed sbyte PACAid[65];
    public fixed sbyte PACIid[65];
    public uint CCXFeature;
    public fixed sbyte CAIssuer[256];   // subject of the CA the server certificate must chain to
    public fixed sbyte ServerName[65];
    public fixed sbyte RoamingID[65];
    public fixed sbyte PACGroup[64];    // EAP-FAST server (A-ID) group
}

// The card's PACs (CWLAN_GetPAC): A-ID, its description, and the A-ID group.
[StructLayout(LayoutKind.Sequential)]
public unsafe struct ALRIRIO_PAC { public fixed sbyte AID[64]; public fixed sbyte AIDInfo[64]; public fixed sbyte Group[64]; }

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public unsafe struct ALRIRIO_ENM_IEEE8021XAUTHINFO
{
    // OTPSetting's three boxes, 65 characters each
    public fixed sbyte UserName[66];
    public fixed sbyte Domain[66];
    public fixed sbyte Password[66];
}

// One network in range, as the wireless card lists it (CWLAN_GetBSSList). Security:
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
}
