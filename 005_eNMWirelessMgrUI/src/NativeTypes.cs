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
    // AP security settings (FrmWlanDetailSetting)
    public int AuthMode;            // 1 Open, 2 Shared, 3 WPA, 4 WPA-PSK, 5 WPA2, 6 WPA2-PSK
    public int Encryption;          // 1 disabled, 2 WEP, 3 CKIP, 4 TKIP, 5 AES
    public int Enable8021x;
    public int EAPMethod;           // 1 MD5, 2 LEAP, 3 TLS, 4 TTLS, 5 PEAP, 7 EAP-FAST
    public int TunMethod;           // 1 CHAP, 2 MD5, 3 MS-CHAP, 4 MS-CHAPv2, 5 PAP, 6 GTC, 7 TLS
    public int KeyIndex;            // 0-3
    public fixed sbyte WEPKey[4 * 27];
    public fixed sbyte WPAKey[65];
    public fixed sbyte UserName[61];
    public fixed sbyte Domain[21];
    public fixed sbyte Password[101];
    public fixed sbyte ClientCert[256];  // subject of the chosen client certificate
    public fixed sbyte PACAid[65];
    public fixed sbyte PACIid[65];
    public uint CCXFeature;
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public unsafe struct ALRIRIO_ENM_IEEE8021XAUTHINFO
{
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public unsafe struct ALRIRIO_ENM_PROFILE
{
}
