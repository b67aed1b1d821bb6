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
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public unsafe struct ALRIRIO_ENM_IEEE8021XAUTHINFO
{
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public unsafe struct ALRIRIO_ENM_PROFILE
{
    public fixed sbyte Name[64];
    public int SwitchPolicy;
    public int APCount;
    public fixed sbyte APList[8 * 33];
}
