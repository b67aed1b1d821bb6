// Native types that only eNet uses (the ones eNMWirelessMgrUI also uses are in its NativeTypes.cs).
// The layouts are the 32-bit ones the code reads: pointers are kept in 4-byte fields.
// eNetControl's name for std.basic_string (basic_string<char>).
global using StlString = std.basic_string;
using System.Runtime.InteropServices;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("eNet.Tests")]

// ---- Windows handles and SDK structs (sizes as the code allocates them)
public struct HWND__ { public int unused; }
public struct HINSTANCE__ { public int unused; }

[StructLayout(LayoutKind.Sequential, Size = 12)]
public struct _SECURITY_ATTRIBUTES { public uint nLength; public int lpSecurityDescriptor; public int bInheritHandle; }

[StructLayout(LayoutKind.Sequential, Size = 68)]
public struct _STARTUPINFOA { public uint cb; }

[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct _PROCESS_INFORMATION { public int hProcess; public int hThread; public uint dwProcessId; public uint dwThreadId; }

[StructLayout(LayoutKind.Sequential, Size = 136)]
public unsafe struct _OFSTRUCT { public byte cBytes; public byte fFixedDisk; public ushort nErrCode; public ushort Reserved1; public ushort Reserved2; public fixed sbyte szPathName[128]; }

// The W layout: Process32FirstW/NextW are the entry points.
[StructLayout(LayoutKind.Sequential, Size = 556)]
public unsafe struct tagPROCESSENTRY32 { public uint dwSize; public uint cntUsage; public uint th32ProcessID; public int th32DefaultHeapID; public uint th32ModuleID; public uint cntThreads; public uint th32ParentProcessID; public int pcPriClassBase; public uint dwFlags; public fixed ushort szExeFile[260]; }

// The code reads szLocalPhoneNumber at +27.
[StructLayout(LayoutKind.Sequential, Size = 2884)]
public struct tagRASENTRYA { public uint dwSize; }

// The code reads szUserName at +8 and szPassword at +265.
[StructLayout(LayoutKind.Sequential, Size = 540)]
public struct tagRASCREDENTIALSA { public uint dwSize; public uint dwMask; }

[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct _s__ThrowInfo { public uint attributes; public int pmfnUnwind; public int pForwardCompat; public int pCatchableTypeArray; }

// ---- ALRIRIO_* structs only eNet uses (the empty ones are only pointed at)
public struct ALRIRIO_AP_LIST { }
public struct ALRIRIO_SIGNAL_PARAMETERS { }
// The network the card is associated with (CWLAN_Association_Info): its SSID, its signal in dBm
// and its security as in the scan list (0 open).
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public unsafe struct ALRIRIO_ASSOCIATION_INFO { public fixed sbyte SSID[33]; public int Rssi; public int Security; public int Channel; }
public struct ALRIRIO_ENM_PROXY_SETTINGS { }
// One adapter (GetAdapterInfo): Type 6 wired, 71 wireless; the addresses as text.
[StructLayout(LayoutKind.Sequential)]
public unsafe struct _ALRIRIO_IP_ADAPTER_INFO { public uint Type; public int DhcpEnabled; public fixed sbyte AdapterName[260]; public fixed sbyte Description[132]; public fixed sbyte Address[20]; public fixed sbyte IpAddress[16]; public fixed sbyte IpMask[16]; public fixed sbyte Gateway[16]; }

// The C++ runtime's exception object: vptr, what, doFree.
[StructLayout(LayoutKind.Sequential, Size = 12)]
public struct exception { public int vptr; public int what; public int doFree; }

// One message from the background service: family at +0, event at +2, payload from +8.
[StructLayout(LayoutKind.Sequential, Size = 12)]
public struct _ENM_MSG { public ushort family; public ushort @event; public int reserved; public int state; }

namespace enm_pvl_alririo
{
	// The IPC client and its listener: a vptr, then (for the listener) the target window at +4.
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public struct IeNMListener { public int vptr; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct CIPCListener { public int vptr; public int hWnd; }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public struct CeNMIPCmm { public int vptr; }
}

// ---- the VC7.1 standard library objects the helpers in Module.cs work on (x86 layouts)
namespace std
{
	// basic_string<char>: text or heap pointer at +4, size at +20, capacity at +24.
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public struct basic_string { }

	// vector<basic_string<char>>: first +4, last +8, end +12.
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public struct vector
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		public struct iterator { public int ptr; }
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		public struct const_iterator { public int ptr; }
	}

	// list<int>: head node +4, size +8.
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public struct list
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		public struct iterator { public int node; }
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		public struct const_iterator { public int node; }
	}

	public struct _List_nod
	{
		// next +0, previous +4, value +8.
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		public struct _Node { public int _Next; public int _Prev; public int _Myval; }
	}

	// exception (vptr, what, doFree), then the message string at +12.
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	public struct logic_error { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public struct _Timevec { public int ptr; }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public struct locale { public int ptr; }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public struct _Lockit { public int ptr; }
	public struct _String_base { }

	// Allocators, comparers, container bases and iterator tags: empty, passed by value.
	public struct allocator { }
	public struct greater_int { }
	public struct allocator_char { }
	public struct allocator_string { }
	public struct allocator_int { }
	public struct _String_val { }
	public struct _Vector_val { }
	public struct _List_ptr { }
	public struct _List_val { }
	public struct allocator_node { }
	public struct allocator_node_ptr { }
	public struct _Nonscalar_ptr_iterator_tag { }
	public struct input_iterator_tag { }
	public struct forward_iterator_tag { }
	public struct bidirectional_iterator_tag { }
	public struct random_access_iterator_tag { }
}

// ---- enums and constants of the eNet files
public enum UI_CURR_STATE { STATE_0 }
public enum USER_MODE { UM_BEGINNER }
public enum NIC_STATE { NIC_UNKNOWN }
public enum WLAN_MODE { WM_DEFAULT_MODE }
public enum WLAN_RADIO_STATE { WRS_OFF, WRS_ON }
public enum SAVE_POLICY { SP_DEFAULT }
public enum ASSOIECATE_TYPE { ASSOC_TO_WLAN }
public enum AUTH_STATUS { AUTH_FAIL }
public enum DIAGNOSIS_POLICY { DP_ALL_CONDITION }
public enum UI_MODE { DISCONNECT_MODE }
// The receivers handle 1336 as "enable the page buttons" and 1337 as "disable"; the busy state
// (PM_ENABLE_MENUABOUT) must disable them.
public enum ENM_PLUGIN_MESSAGE { PM_DISABLE_MENUABOUT = 1336, PM_ENABLE_MENUABOUT = 1337 }
// Following the twin eNetWidget.hideStatusInfo.
public enum ENM_MODE { VM_NONE = 0, VM_LAN = 1, VM_WLAN = 2, VM_LAN_HYBRID = 3 }
// Following the twin eNetWidget.getSignalLevel.
public enum WLAN_SIGNAL_LEVEL { SIGNAL_0_BOUND = -90, SIGNAL_1_BOUND = -81, SIGNAL_2_BOUND = -74, SIGNAL_3_BOUND = -68, SIGNAL_4_BOUND = -58 }
public enum UI_SIGNAL_LEVEL { LEVEL_0 }
public enum WLAN_AUTHLEVEL { NDISUSERAUTHMODEOPEN = 1, NDISUSERAUTHMODESHARE = 2, NDISUSERAUTHMODE802d1x = 4, NDISUSERAUTHMODEWPA = 8, NDISUSERAUTHMODEWPAPSK = 16, NDISUSERAUTHMODEWPANONE = 32, NDISUSERAUTHMODEWPA2 = 64 }
public enum WLAN_ENCRYPTIONLEVEL { NDISUSEREDENCRYPTION1Enabled = 1, NDISUSEREDENCRYPTION2Enabled = 2, NDISUSEREDENCRYPTION3Enabled = 4, NDISUSEREDENCRYPTION3KSIPEnabled = 8, NDISUSEREDENCRYPTION3NODROPEnabled = 16, NDISUSEREDENCRYPTIONModeMAX = 32, NDISUSEREDENCRYPTIONModeMIN = 64 }
public enum ALRIRIO_WLAN_NIC_TYPE { WNT_A = 1, WNT_B = 2, WNT_G = 3 }
// What the plug-in handles as WM_ND_OPENWIRELESSMGRFORM.
public enum PF_EDIT_PLUGIN { PF_POP_MENU = 1320 }
public enum MOUSE_CLICK { WM_LBUTTONDOWN = 0x0201, WM_LBUTTONUP = 0x0202 }
public class enmProfile
{
	public enum SWITCH_POLICY { EXTENDED_AREA_ONLY, LAN_FIRE_WLAN, WLAN_FIRE_LAN, OUT_OF_RANGE_ONLY }
}

// ---- the authentication and cipher bits of an AP (eNetWidget.isOpenedAP)
public struct tag_AE
{
	public enum GET_INFO_ATTRIB_AUTH_TYPE { AUTH_TYPE_WPA = 1, AUTH_TYPE_RSNA = 2, AUTH_TYPE_RSNA_PSK = 4, AUTH_TYPE_WPANone = 8, AUTH_TYPE_WPA2 = 16, AUTH_TYPE_WPA2PSK = 32, AUTH_TYPE_WPA1AUTO = 64 }
	public enum GET_INFO_ATTRIB_ENCRYPTION_TYPE { ENCRYPTION_TYPE_ENCRYPTION_DISABLED = 1, ENCRYPTION_TYPE_WEP = 2, ENCRYPTION_TYPE_TKIP = 4, ENCRYPTION_TYPE_AES_CCMP = 8, ENCRYPTION_TYPE_CKIP = 16, ENCRYPTION_TYPE_KRK = 32, ENCRYPTION_TYPE_TRANSITION_MODE = 64 }
}
