/*
 * Binds native routines from the C runtime, Win32 and the NetRegDll, Netmngs and MultiLangDll
 * libraries, and rebuilds over raw memory the C++ standard string, vector and list code those
 * native objects share. The managed helpers work at fixed byte offsets. A string is 28 bytes with
 * its text or heap pointer at 4, length at 20 and capacity at 24. A vector keeps first, last and
 * end at 4, 8 and 12 over 28-byte string elements, and a list keeps a head node at 4 and a count
 * at 8 over 12-byte nodes. Blocks the helpers allocate come from @new, which is malloc, and go
 * back through delete, which is free; pointers are held in 4-byte ints, so the layout assumes a
 * 32-bit process. CIPCListener_OnMessage turns incoming notification records into window messages
 * posted to one stored window.
 */
using enm_pvl_alririo;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
	/// <summary>
	/// Id is marshalled as a NUL-terminated UTF-16 string for the length of the call only. ppText
	/// is a pointer to a pointer, so the native side hands back the address of 16-bit characters
	/// rather than filling a managed string.
	/// </summary>
	[DllImport("MultiLangDll.dll", EntryPoint = "GetMultiLangText")]
	public static extern unsafe int GetMultiLangText(int handle, [MarshalAsAttribute(UnmanagedType.LPWStr)] [In] string Id, ushort** ppText);

	/// <summary>
	/// fileName is passed as a wide string, and the result is a plain int handle that the other two
	/// calls here take as their first argument.
	/// </summary>
	[DllImport("MultiLangDll.dll", EntryPoint = "NewMultiLangHandle")]
	public static extern int NewMultiLangHandle([MarshalAsAttribute(UnmanagedType.LPWStr)] [In] string fileName);

	[DllImport("MultiLangDll.dll", EntryPoint = "DeleteMultiLangHandle")]
	public static extern int DeleteMultiLangHandle(int handle);

	/// <summary>
	/// Compares exactly count bytes as unsigned char values and does not stop at a NUL. Only the
	/// sign of the result matters. Cdecl matches the caller-cleans convention that the C runtime
	/// exports use.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "memcmp", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int memcmp([In] void* buf1, [In] void* buf2, uint count);

	/// <summary>
	/// Counts bytes up to the first NUL, which is not included in the result. str must be
	/// terminated, or the scan runs past the buffer.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "strlen", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strlen([In] sbyte* str);

	/// <summary>
	/// Takes an ANSI path. A nonzero result means the directory was created; zero means it was not,
	/// for example because it already exists, with the reason available from GetLastError.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("KERNEL32.dll", EntryPoint = "CreateDirectoryA")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CreateDirectoryA([In] sbyte* lpPathName, [In] _SECURITY_ATTRIBUTES* lpSecurityAttributes);

	/// <summary>
	/// Unlike memcpy, memmove copies correctly when source and destination overlap, and it returns
	/// dest. The string assign routine relies on this when the source text lies inside the string
	/// being overwritten.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "memmove", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memmove([In] void* dest, [In] void* src, uint count);

	/// <summary>
	/// Blocks until the target window procedure has handled the message and returns that
	/// procedure's result. PostMessageA, by contrast, only queues.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("USER32.dll", EntryPoint = "SendMessageA")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SendMessageA([In] HWND__* hWnd, uint Msg, uint wParam, int lParam);

	/// <summary>
	/// Multibyte compare under the current code page, so a lead byte and its trail byte are
	/// compared as one character and never split.
	/// </summary>
	[DllImport("msvcr71.dll", EntryPoint = "_mbscmp", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _mbscmp([In] byte* string1, [In] byte* string2);

	/// <summary>
	/// Case-insensitive counterpart of the compare above, with the same code page handling of
	/// double-byte characters.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "_mbsicmp", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern int _mbsicmp([In] byte* string1, [In] byte* string2);

	/// <summary>
	/// ThisCall passes self in the register the C++ runtime expects for this. The constructor takes
	/// the runtime's lock, and the matching destructor entry further down releases it, so the two
	/// must be paired on every path, including failure paths.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcp71.dll", EntryPoint = "?_Lockit_ctor@_Lockit@std@@QAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern void _Lockit_ctor([In] std._Lockit* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SpecialName]
	[DllImport("msvcp71.dll", EntryPoint = "?assign@_Lockit@std@@QAE?AU12@I@Z", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern std._Lockit* _Lockit_assign([In] std._Lockit* self, int p1);

	/// <summary>
	/// Releases one kernel handle, such as one from OpenProcess, CreateToolhelp32Snapshot or the
	/// two handles CreateProcessA writes into its process information. Each such handle must be
	/// closed exactly once.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "CloseHandle")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CloseHandle([In] void* hObject);

	/// <summary>
	/// uFlags decides which of position, size and z-order are applied; arguments it marks as
	/// ignored may hold any value.
	/// </summary>
	[DllImport("USER32.dll", EntryPoint = "SetWindowPos")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetWindowPos([In] HWND__* hWnd, [In] [Out] HWND__* hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

	/// <summary>
	/// The result tells whether the window was visible before the call, not whether the call
	/// succeeded.
	/// </summary>
	[DllImport("USER32.dll", EntryPoint = "ShowWindow")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ShowWindow([In] HWND__* hWnd, int nCmdShow);

	/// <summary>
	/// Nonzero while the window is minimized.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("USER32.dll", EntryPoint = "IsIconic")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int IsIconic([In] HWND__* hWnd);

	/// <summary>
	/// Either argument may be null to match any class or any title. The result is null when no
	/// top-level window matches.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("USER32.dll", EntryPoint = "FindWindowA")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HWND__* FindWindowA([In] sbyte* lpClassName, [In] sbyte* lpWindowName);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcp71.dll", EntryPoint = "?_Lockit_dtor@_Lockit@std@@QAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern void _Lockit_dtor([In] void* self);

	/// <summary>
	/// Returns a LANGID: the primary language in the low 10 bits and the sublanguage in the upper
	/// 6.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetUserDefaultLangID")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ushort GetUserDefaultLangID();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern void* malloc(uint size);

	/// <summary>
	/// Returns null on failure. A non-null handle must later be passed to CloseHandle.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("KERNEL32.dll", EntryPoint = "OpenProcess")]
	public unsafe static extern void* OpenProcess(uint dwDesiredAccess, int bInheritHandle, uint dwProcessId);

	/// <summary>
	/// StdCall with self passed explicitly as the first argument, unlike the ThisCall constructors
	/// and destructors bound further down, where self travels as the C++ this pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "FileHeaderMgrAPI_GetFilePath", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern void FileHeaderMgrAPI_GetFilePath([In] FileHeaderMgrAPI* self, [In] sbyte* path);

	/// <summary>
	/// name is a caller buffer passed as a bare pointer with no length, so it must already be large
	/// enough for whatever the native side writes.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "GetComputersName", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int GetComputersName([In] sbyte* name);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "GetSysDefaultPrinter", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int GetSysDefaultPrinter([In] sbyte* printerName);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "__CxxUnregisterExceptionObject", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject([In] void* pStorage, int rethrow);

	[DllImport("msvcr71.dll", EntryPoint = "__CxxRegisterExceptionObject", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject([In] void* ppExcept, [In] void* pStorage);

	/// <summary>
	/// settings is written in place through the pointer and no marshaller copies it, so the managed
	/// struct layout must match the native one byte for byte.
	/// </summary>
	[DllImport("netregdll.dll", EntryPoint = "GetIESettings", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetIESettings([In] [Out] ALRIRIO_ENM_PROXY_SETTINGS* settings);

	[DllImport("msvcr71.dll", EntryPoint = "__CxxQueryExceptionSize", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "__CxxDetectRethrow", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow([In] void* ppExcept);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr71.dll", EntryPoint = "__CxxExceptionFilter", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern int __CxxExceptionFilter([In] void* ppExcept, [In] void* pType, int adjectives, [In] void* pBuildObj);

	/// <summary>
	/// status is read back through the pointer after the call, and the returned int is a separate
	/// result.
	/// </summary>
	[DllImport("NetRegDll.dll", EntryPoint = "GetFirewallStatus", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetFirewallStatus([In] [Out] int* status);

	/// <summary>
	/// Byte-by-byte and case-sensitive, stopping at the first difference or NUL. Unlike _mbscmp it
	/// knows nothing of double-byte characters.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "strcmp", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern int strcmp([In] sbyte* string1, [In] sbyte* string2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "GetPPPAdapterInfo", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int GetPPPAdapterInfo([In] sbyte* p0, [In] sbyte* p1, [In] [Out] _ALRIRIO_IP_ADAPTER_INFO* info);

	/// <summary>
	/// Unlike most buffer calls here, a size is passed beside the name buffer, and the second
	/// result comes back through connected.
	/// </summary>
	[DllImport("NetRegDll.dll", EntryPoint = "GetCurrentRASConnection", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void GetCurrentRASConnection(int size, [In] sbyte* name, [In] [Out] int* connected);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Get_SignalQuality", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CWLAN_Get_SignalQuality([In] CWLAN* self, [In] [Out] ALRIRIO_SIGNAL_PARAMETERS* quality);

	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Get_SignalStrength", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CWLAN_Get_SignalStrength([In] CWLAN* self, [In] [Out] double* rssi);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Association_Info", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int CWLAN_Association_Info([In] CWLAN* self, [In] [Out] ALRIRIO_ASSOCIATION_INFO* info);

	/// <summary>
	/// On success the process information receives a process handle and a thread handle, and each
	/// must be closed with CloseHandle. The startup info's cb field must hold the size of that
	/// struct before the call.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "CreateProcessA")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int CreateProcessA([In] sbyte* lpApplicationName, [In] sbyte* lpCommandLine, [In] _SECURITY_ATTRIBUTES* lpProcessAttributes, [In] _SECURITY_ATTRIBUTES* lpThreadAttributes, int bInheritHandles, uint dwCreationFlags, [In] void* lpEnvironment, [In] sbyte* lpCurrentDirectory, [In] _STARTUPINFOA* lpStartupInfo, [In] [Out] _PROCESS_INFORMATION* lpProcessInformation);

	/// <summary>
	/// Ends the process at once with uExitCode and runs none of its cleanup code. The handle needs
	/// terminate access.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("KERNEL32.dll", EntryPoint = "TerminateProcess")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int TerminateProcess([In] void* hProcess, uint uExitCode);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern void delete([In] void* memblock);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Init", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern void CWLAN_Init([In] CWLAN* self);

	/// <summary>
	/// cbMultiByte -1 converts up to and including the NUL. cchWideChar 0 writes nothing and only
	/// returns the number of wide characters needed, so a first call with 0 can size the buffer for
	/// a second.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "MultiByteToWideChar")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int MultiByteToWideChar(uint CodePage, uint dwFlags, [In] sbyte* lpMultiByteStr, int cbMultiByte, [In] [Out] ushort* lpWideCharStr, int cchWideChar);

	/// <summary>
	/// With cchData 0 nothing is written and the result is the size needed, terminator included.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("KERNEL32.dll", EntryPoint = "GetLocaleInfoA")]
	public unsafe static extern int GetLocaleInfoA(uint Locale, uint LCType, [In] [Out] sbyte* lpLCData, int cchData);

	/// <summary>
	/// Gives the language of the user interface, which can differ from GetUserDefaultLangID, the
	/// language of the user's regional formats.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "GetUserDefaultUILanguage")]
	public static extern ushort GetUserDefaultUILanguage();

	/// <summary>
	/// Each successful LoadLibraryA is matched by one FreeLibrary. The module stays loaded until
	/// its count reaches zero.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "FreeLibrary")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FreeLibrary([In] HINSTANCE__* hLibModule);

	/// <summary>
	/// Returns as soon as the message is queued, before the window sees it; nonzero means it was
	/// queued.
	/// </summary>
	[DllImport("USER32.dll", EntryPoint = "PostMessageA")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PostMessageA([In] HWND__* hWnd, uint Msg, uint wParam, int lParam);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("netregdll.dll", EntryPoint = "ShowEditRasConnection", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern void ShowEditRasConnection([In] sbyte* name);

	/// <summary>
	/// Both names and count are in-out pointers into caller memory, and the caller owns and sizes
	/// the names buffer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "GetRasConnectionList", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern void GetRasConnectionList(int type, [In] [Out] sbyte* names, [In] [Out] int* count);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "FileHeaderMgrAPI_Open", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void FileHeaderMgrAPI_Open([In] FileHeaderMgrAPI* self, [In] sbyte* path);

	/// <summary>
	/// settings is passed by value, so the native side gets a copy and nothing it writes comes
	/// back; APMgrAPI_Read0 below takes a pointer instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "APMgrAPI_GetProfile0", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int APMgrAPI_GetProfile0([In] APMgrAPI* self, [In] sbyte* path, [In] byte* mac, [In] ALRIRIO_ENM_WLAN_AP_SETTINGS settings, int p4);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "APMgrAPI_Read0", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int APMgrAPI_Read0([In] APMgrAPI* self, [In] sbyte* path, [In] byte* mac, [In] [Out] ALRIRIO_ENM_WLAN_AP_SETTINGS* settings, [In] sbyte* p4);

	/// <summary>
	/// Blocks the calling thread. On a window's thread, messages wait the whole time. An argument
	/// of 0 only gives up the rest of the time slice.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "Sleep")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public static extern void Sleep(uint dwMilliseconds);

	/// <summary>
	/// size is in-out: it goes in as the room behind value and comes back as a count set by the
	/// native side.
	/// </summary>
	[DllImport("NetRegDll.dll", EntryPoint = "FileHeaderMgrAPI_GetValue", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int FileHeaderMgrAPI_GetValue([In] FileHeaderMgrAPI* self, [In] sbyte* key, [In] byte* value, [In] [Out] uint* size);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Connect", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int CWLAN_Connect([In] CWLAN* self, int index);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Disconnect", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int CWLAN_Disconnect([In] CWLAN* self, int p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "SetFileAttributesA")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int SetFileAttributesA([In] sbyte* lpFileName, uint dwFileAttributes);

	/// <summary>
	/// profile is copied onto the call stack by value, so changes the native side makes are not
	/// visible to the caller afterwards.
	/// </summary>
	[DllImport("NetRegDll.dll", EntryPoint = "PFMgrAPI_Save", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PFMgrAPI_Save([In] PfMgrAPI* self, [In] sbyte* path, ALRIRIO_ENM_PROFILE profile);

	[DllImport("NetRegDll.dll", EntryPoint = "PFMgrAPI_Read", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PFMgrAPI_Read([In] PfMgrAPI* self, [In] sbyte* path, [In] sbyte* profileName, [In] [Out] ALRIRIO_ENM_PROFILE* profile);

	/// <summary>
	/// U1 reads the result as a single byte, matching a C++ bool. Without it, the default would
	/// read a 4-byte BOOL.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "PFMgrAPI_Delete", CallingConvention = CallingConvention.StdCall)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool PFMgrAPI_Delete([In] PfMgrAPI* self, [In] sbyte* path, [In] sbyte* profileName);

	[DllImport("NetRegDll.dll", EntryPoint = "FileHeaderMgrAPI_SetValue", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FileHeaderMgrAPI_SetValue([In] FileHeaderMgrAPI* self, [In] sbyte* key, [In] sbyte* value, bool add);

	/// <summary>
	/// pszPath needs room for 260 characters, the Windows MAX_PATH. csidl selects the folder, and a
	/// result of 0 means success.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("SHFolder.dll", EntryPoint = "SHGetFolderPathA")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SHGetFolderPathA([In] HWND__* hwnd, int csidl, [In] void* hToken, uint dwFlags, [In] [Out] sbyte* pszPath);

	[DllImport("NetRegDll.dll", EntryPoint = "RepairConnection", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RepairConnection([In] sbyte* appRoot);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "SetDHCPMode", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int SetDHCPMode([In] sbyte* card, [In] sbyte* appRoot);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_ResetBSSList", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern void CWLAN_ResetBSSList([In] CWLAN* self, [In] [Out] ALRIRIO_SCAN_LIST* list);

	/// <summary>
	/// list is a pointer to a pointer, so an array address comes back through it, and count is
	/// written through its own pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_BSSList", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int CWLAN_BSSList([In] CWLAN* self, [In] [Out] ALRIRIO_SCAN_LIST** list, [In] [Out] int* count);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "GetAdapterLinkSpeed", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int GetAdapterLinkSpeed([In] sbyte* adapterName, [In] [Out] int* speed);

	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Get_BSSType", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CWLAN_Get_BSSType([In] CWLAN* self, [In] [Out] int* bssType);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Get_CardStatus", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int CWLAN_Get_CardStatus([In] CWLAN* self, [In] [Out] int* radio);

	[DllImport("NetRegDll.dll", EntryPoint = "GetAdapterMediaStatus", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int GetAdapterMediaStatus([In] sbyte* adapterName, [In] [Out] int* status);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "GetAdapterState", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern void GetAdapterState([In] sbyte* adapterName, [In] [Out] int* state);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "GetAdapterGuid", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetAdapterGuid([In] sbyte* adapterName, [In] [Out] sbyte* guid);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Netmngs.dll", EntryPoint = "CeNMIPC_Init", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern void CeNMIPC_Init([In] [Out] CeNMIPCmm* self);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "ChangeProxyServerRegisty", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool ChangeProxyServerRegisty([In] APMgrAPI* pAPMgrAPI, [In] sbyte* p1, [In] byte* p2, [In] sbyte* p3);

	/// <summary>
	/// Bits set in mask are replaced by the same bits of newControl, and mask 0 changes nothing and
	/// only reads. The result is the control word after the change.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr71.dll", EntryPoint = "_controlfp", CallingConvention = CallingConvention.Cdecl)]
	public static extern uint _controlfp(uint newControl, uint mask);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "FileHeaderMgrAPI_DeleteKey", CallingConvention = CallingConvention.StdCall)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool FileHeaderMgrAPI_DeleteKey([In] FileHeaderMgrAPI* self, [In] sbyte* key);

	/// <summary>
	/// Copy-constructor form: self is raw memory to build into and other the source; the result is
	/// self.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[SpecialName]
	[DllImport("NetRegDll.dll", EntryPoint = "??0FileHeaderMgrAPI@@QAE@ABV0@@Z", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern FileHeaderMgrAPI* FileHeaderMgrAPI_ctor([In] FileHeaderMgrAPI* self, [In] FileHeaderMgrAPI* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SpecialName]
	[DllImport("NetRegDll.dll", EntryPoint = "??0APMgrAPI@@QAE@ABV0@@Z", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern APMgrAPI* APMgrAPI_ctor([In] APMgrAPI* self, [In] APMgrAPI* other);

	[SpecialName]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "??0PFMgrAPI@@QAE@ABV0@@Z", CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern PfMgrAPI* PFMgrAPI_ctor([In] PfMgrAPI* self, [In] PfMgrAPI* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Get_BSSMode", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int CWLAN_Get_BSSMode([In] CWLAN* self, int p1);

	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Set_BSSMode", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int CWLAN_Set_BSSMode([In] CWLAN* self, int bssMode);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Set_BSSType", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int CWLAN_Set_BSSType([In] CWLAN* self, int bssType);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Get_DriverVersion", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CWLAN_Get_DriverVersion([In] CWLAN* self, [In] [Out] int* version);

	/// <summary>
	/// Copy-constructor form for the WLAN object; the default form is bound further down.
	/// </summary>
	[SpecialName]
	[DllImport("NetRegDll.dll", EntryPoint = "??0CWLAN@@QAE@ABV0@@Z", CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern CWLAN* CWLAN_ctor([In] CWLAN* self, [In] CWLAN* other);

	/// <summary>
	/// Builds into caller memory at self. Only the listener's address is passed, so the listener
	/// must outlive the object that keeps it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[SpecialName]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("Netmngs.dll", EntryPoint = "??0CeNMIPCmm@enm_pvl_alririo@@QAE@PBDPAVIeNMListener@1@@Z", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern CeNMIPCmm* CeNMIPCmm_ctor([In] CeNMIPCmm* self, [In] sbyte* channel, [In] IeNMListener* listener);

	/// <summary>
	/// A second binding of malloc. It returns null when no block can be had and throws nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint size);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "??1FileHeaderMgrAPI@@UAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern void FileHeaderMgrAPI_dtor([In] FileHeaderMgrAPI* self);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "??1PFMgrAPI@@UAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void PFMgrAPI_dtor([In] PfMgrAPI* self);

	[DllImport("NetRegDll.dll", EntryPoint = "??1APMgrAPI@@UAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void APMgrAPI_dtor([In] APMgrAPI* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("Netmngs.dll", EntryPoint = "??1CeNMIPCmm@enm_pvl_alririo@@UAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern void CeNMIPCmm_dtor([In] CeNMIPCmm* self);

	[DllImport("MSVCP71.dll", EntryPoint = "?_Tidy@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@IAEX_NI@Z", CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern void basic_string__Tidy([In] std._String_base* self, [MarshalAs(UnmanagedType.U1)] bool _Built = false, uint _Newsize = 0u);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("netregdll.dll", EntryPoint = "FreeRasCredentails", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern void FreeRasCredentails([In] tagRASCREDENTIALSA* credentials);

	[DllImport("netregdll.dll", EntryPoint = "FreeRasEntry", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void FreeRasEntry([In] tagRASENTRYA* entry);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("netregdll.dll", EntryPoint = "GetRasConnectionData", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int GetRasConnectionData([In] sbyte* name, [In] [Out] tagRASENTRYA* entry, [In] [Out] tagRASCREDENTIALSA* credentials);

	/// <summary>
	/// The process heap handle is not owned by the caller and must never be closed.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetProcessHeap")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* GetProcessHeap();

	/// <summary>
	/// Blocks from here belong to the process heap and must not be released with delete, which is
	/// free.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "HeapAlloc")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern void* HeapAlloc([In] void* hHeap, uint dwFlags, uint dwBytes);

	/// <summary>
	/// Returns null on failure. A non-null module is released with FreeLibrary.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "LoadLibraryA")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* LoadLibraryA([In] sbyte* lpLibFileName);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("netregdll.dll", EntryPoint = "UpdateRasConnection", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void UpdateRasConnection([In] sbyte* name, [In] sbyte* newName, [In] sbyte* host);

	[DllImport("netregdll.dll", EntryPoint = "AddRasConnection", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern void AddRasConnection(int type, [In] sbyte* name, [In] sbyte* host, [In] sbyte* user, [In] sbyte* password);

	[DllImport("netregdll.dll", EntryPoint = "DeleteRasConnection", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern void DeleteRasConnection([In] sbyte* name);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "FileHeaderMgrAPI_DeleteSection", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern void FileHeaderMgrAPI_DeleteSection([In] FileHeaderMgrAPI* self, [In] sbyte* section);

	/// <summary>
	/// Returns 0 to 32767 from the C runtime's generator. Without a seed, the sequence repeats from
	/// run to run.
	/// </summary>
	[DllImport("msvcr71.dll", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int rand();

	/// <summary>
	/// Returns seconds since 1970 in UTC as an int and also stores the value through timer when
	/// timer is not null.
	/// </summary>
	[DllImport("msvcr71.dll", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int time([In] [Out] int* timer);

	[DllImport("msvcr71.dll", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException([In] void* pExceptionObject, [In] _s__ThrowInfo* pThrowInfo);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("MSVCP71.dll", EntryPoint = "?_Tidy@?$basic_string@_WU?$char_traits@_W@std@@V?$allocator@_W@2@@std@@IAEX_NI@Z", CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void wstring__Tidy([In] std._String_base* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("MSVCR71.dll", EntryPoint = "??1exception@std@@UAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern void exception_dtor([In] exception* self);

	[DllImport("MSVCP71.dll", EntryPoint = "??0exception@std@@QAE@ABV01@@Z", CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern exception* exception_ctor([In] exception* self, [In] exception* _Right);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCP71.dll", EntryPoint = "??0exception@std@@QAE@ABQBD@Z", CallingConvention = CallingConvention.ThisCall)]
	[SpecialName]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern exception* exception_ctor([In] exception* self, [In] sbyte** _What);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("netregdll.dll", EntryPoint = "GetAdapterInfo", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int GetAdapterInfo([In] sbyte* adapterName, [In] [Out] _ALRIRIO_IP_ADAPTER_INFO* info);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "PFMgrAPI_CheckSameProfileName", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int PFMgrAPI_CheckSameProfileName([In] PfMgrAPI* self, [In] sbyte* path, [In] sbyte* profileName, [In] [Out] int* index);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("netregdll.dll", EntryPoint = "GetPrinterList", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetPrinterList([In] sbyte* printerList);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_GetBSSList", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CWLAN_GetBSSList([In] CWLAN* self, [In] [Out] ALRIRIO_SCAN_LIST** list, [In] [Out] int* count);

	[DllImport("NetRegDll.dll", EntryPoint = "MergerProfileToXPSupplicant", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int MergerProfileToXPSupplicant([In] PfMgrAPI* pPfMgrAPI, [In] sbyte* p1, [In] sbyte* p2, ALRIRIO_ENM_PROFILE profile);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "DoSSIDCorrect", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DoSSIDCorrect([In] PfMgrAPI* pPfMgrAPI, [In] sbyte* p1, [In] sbyte* p2);

	/// <summary>
	/// Case-insensitive and ordered by the user's locale rather than by byte value, so results can
	/// differ from strcmp.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "lstrcmpiA")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int lstrcmpiA([In] sbyte* lpString1, [In] sbyte* lpString2);

	/// <summary>
	/// Returns 0 when signalled, 258 on timeout and 0xFFFFFFFF on failure. dwMilliseconds
	/// 0xFFFFFFFF waits with no limit.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("KERNEL32.dll", EntryPoint = "WaitForSingleObject")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint WaitForSingleObject([In] void* hHandle, uint dwMilliseconds);

	/// <summary>
	/// Wide-character form: class and title are UTF-16 pointers, either of which may be null to
	/// match anything.
	/// </summary>
	[DllImport("USER32.dll", EntryPoint = "FindWindowW")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HWND__* FindWindowW([In] ushort* lpClassName, [In] ushort* lpWindowName);

	[DllImport("NetRegDll.dll", EntryPoint = "FileHeaderMgrAPI_IsKeyExists", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FileHeaderMgrAPI_IsKeyExists([In] FileHeaderMgrAPI* self, [In] sbyte* key, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "PFMgrAPI_Exist", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern uint PFMgrAPI_Exist([In] PfMgrAPI* self, [In] sbyte* p1);

	[DllImport("NetRegDll.dll", EntryPoint = "GetFileValue", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int GetFileValue([In] FileHeaderMgrAPI* pFileHeaderMgrAPI, [In] sbyte* p1, [In] sbyte* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "FileHeaderMgrAPI_IsValid", CallingConvention = CallingConvention.StdCall)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool FileHeaderMgrAPI_IsValid([In] FileHeaderMgrAPI* self, [In] sbyte* path);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "FileHeaderMgrAPI_GetSettings", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int FileHeaderMgrAPI_GetSettings([In] FileHeaderMgrAPI* self, [In] sbyte* names, [In] [Out] uint* size);

	/// <summary>
	/// Returns -1 on failure. The buffer struct receives details of the file it opened.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "OpenFile")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int OpenFile([In] sbyte* lpFileName, [In] [Out] _OFSTRUCT* lpReOpenBuff, uint uStyle);

	/// <summary>
	/// c must be a value an unsigned char can hold, or EOF; a negative sbyte widened to int falls
	/// outside that range.
	/// </summary>
	[DllImport("msvcr71.dll", EntryPoint = "isxdigit", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int isxdigit(int c);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_GetPAC", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int CWLAN_GetPAC([In] CWLAN* self, [In] [Out] ALRIRIO_PAC** list);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Get_ProfileSupported", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int CWLAN_Get_ProfileSupported([In] CWLAN* self, [In] [Out] int* supported);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Netmngs.dll", EntryPoint = "??1IeNMListener@enm_pvl_alririo@@UAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern IeNMListener* IeNMListener_dtor([In] IeNMListener* self);

	/// <summary>
	/// Returns 0 when no more entries remain. Both entry points are the wide forms, so the entry
	/// struct must use the wide layout.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("KERNEL32.dll", EntryPoint = "Process32NextW")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int Process32Next([In] void* hSnapshot, [In] [Out] tagPROCESSENTRY32* lppe);

	/// <summary>
	/// Starts the walk; the entry's size field must hold the struct size before this first call.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "Process32FirstW")]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int Process32First([In] void* hSnapshot, [In] [Out] tagPROCESSENTRY32* lppe);

	/// <summary>
	/// Failure is reported as -1, not null. A valid snapshot is closed with CloseHandle.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "CreateToolhelp32Snapshot")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern void* CreateToolhelp32Snapshot(uint dwFlags, uint th32ProcessID);

	/// <summary>
	/// Copies a single character and adds no terminator.
	/// </summary>
	public unsafe static void char_traits_assign(sbyte* _Left, sbyte* _Right)
	{
		sbyte value = *_Right;
		*_Left = value;
	}

	/// <summary>
	/// memcmp compares bytes as unsigned values and treats NUL like any other byte, so _Count 0
	/// returns 0.
	/// </summary>
	public unsafe static int char_traits_compare(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return Module.memcmp((void*)_First1, (void*)_First2, _Count);
	}

	/// <summary>
	/// The count excludes the terminator, which must be present.
	/// </summary>
	public unsafe static uint char_traits_length(sbyte* _First)
	{
		return Module.strlen(_First);
	}

	/// <summary>
	/// Uses memmove, so overlapping ranges copy correctly; the result is the destination.
	/// </summary>
	public unsafe static sbyte* char_traits_move(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)Module.memmove((void*)_First1, (void*)_First2, _Count);
	}

	/// <summary>
	/// Placement form: returns _Where unchanged and allocates nothing. Its delete counterpart must
	/// therefore free nothing.
	/// </summary>
	public unsafe static void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// _Construct calls this two-argument form from its finally block, and because it frees
	/// nothing, the caller's slot is never released there.
	/// </summary>
	public unsafe static void delete(void* _Ptr, void* _Where)
	{
	}

	/// <summary>
	/// Allocators hold no state, so copying one writes nothing and just returns self.
	/// </summary>
	[SpecialName]
	public unsafe static std.allocator* allocator_ctor(std.allocator* self, std.allocator* _Right)
	{
		return self;
	}

	/// <summary>
	/// Reads the message text of an exception object. The embedded string starts 12 bytes into the
	/// object, and its capacity field is read 24 bytes further in.
	/// </summary>
	public unsafe static sbyte* logic_error_what(std.logic_error* self)
	{
		// For an object at 1000, the string starts at 1012, the inline text or heap pointer is at
		// 1016 and the capacity is read at 1036.
		byte* message = (byte*)self + 12;
		// Capacity 16 or more means the text lives on the heap and the word at offset 4 points to
		// it. Otherwise the text sits inline at offset 4. Every string accessor in this file uses
		// the same test.
		return ((uint)(*(int*)(message + 24)) >= 16u) ? (sbyte*)(*(int*)(message + 4)) : (sbyte*)(message + 4);
	}

	/// <summary>
	/// Takes over the pointer held by _Right and zeroes the source, so only one of the two objects
	/// owns it afterwards.
	/// </summary>
	[SpecialName]
	public unsafe static std._Timevec* _Timevec_ctor(std._Timevec* self, std._Timevec* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)_Right = 0;
		return self;
	}

	/// <summary>
	/// Assignment moves ownership the same way as the copy constructor, leaving _Right holding 0.
	/// </summary>
	public unsafe static std._Timevec* _Timevec_op_Assign(std._Timevec* self, std._Timevec* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)_Right = 0;
		return self;
	}

	/// <summary>
	/// Copies the implementation pointer and passes it to _Locimp__Incref before returning.
	/// </summary>
	[SpecialName]
	public unsafe static std.locale* locale_ctor(std.locale* self, std.locale* _Right)
	{
		int impl = *(int*)_Right;
		*(int*)self = impl;
		_Locimp__Incref(impl);
		return self;
	}

	/// <summary>
	/// Runs the native CWLAN teardown, then frees the object only when bit 0 of flags is set.
	/// Without that bit the memory belongs to the caller, for example an embedded or stack object.
	/// </summary>
	public unsafe static void* CWLAN_deleting_dtor(CWLAN* self, uint flags)
	{
		// Teardown runs before the free, so the native destructor still works on valid memory.
		DestroyWLAN(self);
		if ((flags & 1u) != 0u)
		{
			Module.delete((void*)self);
		}
		// Returns the address only. When bit 0 was set, the memory behind it has already been
		// freed.
		return (void*)self;
	}

	/// <summary>
	/// Same rule as above: bit 0 decides whether the listener's memory is also freed.
	/// </summary>
	public unsafe static void* CIPCListener_deleting_dtor(CIPCListener* self, uint flags)
	{
		// Same order as the WLAN case: destructor first, then the conditional free.
		CIPCListener_dtor(self);
		if ((flags & 1u) != 0u)
		{
			Module.delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Puts a string into the empty state: capacity 15, length 0, and a NUL in the inline buffer.
	/// Capacity 15 is the largest that keeps the inline form, so the length-16 threshold treats the
	/// string as short.
	/// </summary>
	[SpecialName]
	public unsafe static std.basic_string* basic_string_ctor(std.basic_string* self)
	{
		*(int*)((byte*)self + 24) = 15;
		*(int*)((byte*)self + 20) = 0;
		*(sbyte*)((byte*)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Copies all of _Right: offset 0 with count uint.MaxValue, which the assign routine clamps to
	/// _Right's length.
	/// </summary>
	[SpecialName]
	public unsafe static std.basic_string* basic_string_ctor(std.basic_string* self, std.basic_string* _Right)
	{
		*(int*)((byte*)self + 24) = 15;
		*(int*)((byte*)self + 20) = 0;
		*(sbyte*)((byte*)self + 4) = 0;
		// The string must be empty and inline before assigning, because the assign routine may
		// free the old buffer when capacity is 16 or more.
		basic_string_assign(self, _Right, 0u, uint.MaxValue);
		return self;
	}

	/// <summary>
	/// The length comes from strlen, so _Ptr must be NUL-terminated; the assign routine writes its
	/// own terminator after the copied characters.
	/// </summary>
	[SpecialName]
	public unsafe static std.basic_string* basic_string_ctor(std.basic_string* self, sbyte* _Ptr)
	{
		*(int*)((byte*)self + 24) = 15;
		*(int*)((byte*)self + 20) = 0;
		*(sbyte*)((byte*)self + 4) = 0;
		uint length = Module.strlen(_Ptr);
		basic_string_assign(self, _Ptr, length);
		return self;
	}

	/// <summary>
	/// Frees the heap block only when capacity is 16 or more. The inline buffer belongs to the
	/// object itself and must never be passed to free.
	/// </summary>
	public unsafe static void basic_string_dtor(std.basic_string* self)
	{
		if ((uint)(*(int*)((byte*)self + 24)) >= 16u)
		{
			// The pointer to free sits where inline text would otherwise be. The reset that
			// follows means a repeated call sees capacity 15 and frees nothing.
			Module.delete((void*)(*(int*)((byte*)self + 4)));
		}
		*(int*)((byte*)self + 24) = 15;
		*(int*)((byte*)self + 20) = 0;
		*(sbyte*)((byte*)self + 4) = 0;
	}

	/// <summary>
	/// Offset 0 can never exceed _Right's length, so the throwing path of the four-argument assign
	/// is never taken here.
	/// </summary>
	public unsafe static std.basic_string* basic_string_op_Assign(std.basic_string* self, std.basic_string* _Right)
	{
		return basic_string_assign(self, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Stops at the first NUL, so any text after an embedded NUL is not copied.
	/// </summary>
	public unsafe static std.basic_string* basic_string_op_Assign(std.basic_string* self, sbyte* _Ptr)
	{
		uint length = Module.strlen(_Ptr);
		return basic_string_assign(self, _Ptr, length);
	}

	/// <summary>
	/// Every assign writes a 0 after the last character, so the pointer returned here points to
	/// terminated text.
	/// </summary>
	public unsafe static sbyte* basic_string_c_str(std.basic_string* self)
	{
		sbyte* result = ((uint)(*(int*)((byte*)self + 24)) >= 16u) ? (sbyte*)(*(int*)((byte*)self + 4)) : (sbyte*)((byte*)self + 4);
		return result;
	}

	/// <summary>
	/// Length in characters, not counting the terminator.
	/// </summary>
	public unsafe static uint basic_string_size(std.basic_string* self)
	{
		return (uint)(*(int*)((byte*)self + 20));
	}

	/// <summary>
	/// Nothing is allocated here; all three pointers stay null until vector__Buy reserves a block.
	/// </summary>
	[SpecialName]
	public unsafe static std.vector* vector_ctor(std.vector* self)
	{
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		return self;
	}

	/// <summary>
	/// Destroys each element before freeing the block, because each string may own its own heap
	/// buffer. The pointers are then cleared so the vector can be reused or destroyed again.
	/// </summary>
	public unsafe static void vector_dtor(std.vector* self)
	{
		uint first = (uint)(*(int*)((byte*)self + 4));
		if (first != 0u)
		{
			std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
			// Only slots up to last hold constructed strings, so the walk stops there; slots
			// between last and end are raw memory.
			_Destroy_range((std.basic_string*)first, (std.basic_string*)(*(int*)((byte*)self + 8)), (std.allocator_string*)self, tag);
			Module.delete((void*)(*(int*)((byte*)self + 4)));
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Iterators are bare element addresses. For a vector that was never allocated, begin and end
	/// are both null and compare equal.
	/// </summary>
	public unsafe static std.vector.iterator* vector_begin(std.vector* self, std.vector.iterator* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	/// <summary>
	/// Last is one past the final element, not the end of the reserved block at offset 12.
	/// </summary>
	public unsafe static std.vector.iterator* vector_end(std.vector* self, std.vector.iterator* result)
	{
		*(int*)result = *(int*)((byte*)self + 8);
		return result;
	}

	/// <summary>
	/// Element count is the span from first to last divided by 28. A null first means the vector
	/// was never allocated, and the count is 0.
	/// </summary>
	public unsafe static uint vector_size(std.vector* self)
	{
		// With first at 1000 and last at 1084, the count is 84 divided by 28, which is 3.
		uint first = (uint)(*(int*)((byte*)self + 4));
		return (uint)((first == 0u) ? 0 : ((*(int*)((byte*)self + 8) - (int)first) / 28));
	}

	/// <summary>
	/// The head node is a sentinel. Its next field points at the first element and its previous
	/// field at the last, and in an empty list both point back at the head.
	/// </summary>
	[SpecialName]
	public unsafe static std.list* list_ctor(std.list* self)
	{
		*(int*)((byte*)self + 4) = (int)list__Buynode(self);
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Clears the nodes first and then frees the head node. The head pointer is nulled so the list
	/// cannot be freed a second time.
	/// </summary>
	public unsafe static void list_dtor(std.list* self)
	{
		list_clear(self);
		Module.delete((void*)(*(int*)((byte*)self + 4)));
		*(int*)((byte*)self + 4) = 0;
	}

	/// <summary>
	/// The end iterator is the head itself, so a walk along next pointers stops when it comes round
	/// to the head again.
	/// </summary>
	public unsafe static std.list.iterator* list_end(std.list* self, std.list.iterator* i)
	{
		*(int*)i = *(int*)((byte*)self + 4);
		return i;
	}

	/// <summary>
	/// A default iterator holds null and refers to no node.
	/// </summary>
	[SpecialName]
	public unsafe static std.list.iterator* list_iterator_ctor(std.list.iterator* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Returns the address of the value at offset 8, after the next and previous pointers, not the
	/// value itself.
	/// </summary>
	public unsafe static int* list_iterator_op_PointerDereference(std.list.iterator* self)
	{
		return (int*)(*(int*)self + 8);
	}

	/// <summary>
	/// Equal only when both refer to the same node address; the values are not compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool list_const_iterator_op_Equality(std.list.const_iterator* _Left, std.list.const_iterator* _Right)
	{
		return *(int*)_Left == *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool list_const_iterator_op_Inequality(std.list.const_iterator* _Left, std.list.const_iterator* _Right)
	{
		return *(int*)_Left != *(int*)_Right;
	}

	public unsafe static std.basic_string* basic_string_assign(std.basic_string* _Left, std.basic_string* _Right)
	{
		return basic_string_assign(_Left, _Right, 0u, uint.MaxValue);
	}

	public unsafe static std.basic_string* basic_string_assign(std.basic_string* _Left, sbyte* _Ptr)
	{
		uint length = Module.strlen(_Ptr);
		return basic_string_assign(_Left, _Ptr, length);
	}

	/// <summary>
	/// Same short-buffer rule as the other accessors; writing through the result changes the string
	/// in place.
	/// </summary>
	public unsafe static sbyte* basic_string__Myptr(std.basic_string* self)
	{
		return ((uint)(*(int*)((byte*)self + 24)) >= 16u) ? (sbyte*)(*(int*)((byte*)self + 4)) : (sbyte*)((byte*)self + 4);
	}

	/// <summary>
	/// The allocator and base-part constructors below write nothing and return self, because none
	/// of them holds state.
	/// </summary>
	[SpecialName]
	public unsafe static std._String_val* _String_val_ctor(std._String_val* self, std.allocator_char* _Al)
	{
		return self;
	}

	[SpecialName]
	public unsafe static std.allocator_char* allocator_char_ctor(std.allocator_char* self)
	{
		return self;
	}

	[SpecialName]
	public unsafe static std.allocator_char* allocator_char_ctor(std.allocator_char* self, std.allocator_char* _Right)
	{
		return self;
	}

	/// <summary>
	/// Capacity uses the end pointer at offset 12 instead of last at offset 8. Like the count, it
	/// is 0 when nothing was allocated.
	/// </summary>
	public unsafe static uint vector_capacity(std.vector* self)
	{
		// With first at 1000 and end at 1112, the capacity is 112 divided by 28, which is 4.
		uint first = (uint)(*(int*)((byte*)self + 4));
		return (uint)((first != 0u) ? ((*(int*)((byte*)self + 12) - (int)first) / 28) : 0);
	}

	/// <summary>
	/// Allocates room for _Capacity elements of 28 bytes each and sets first, last and end. With 3
	/// elements, 84 bytes are allocated, last equals first, and end is first plus 84.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool vector__Buy(std.vector* self, uint _Capacity)
	{
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		// A request for zero leaves all three pointers null and reports false, so no block is
		// allocated for an empty vector.
		if (_Capacity == 0)
		{
			return false;
		}
		// The limit 153391689 is 4294967295 divided by 28, rounded down. Above it, the byte count
		// below would overflow 32 bits, so the limit handler is called first.
		if (_Capacity > 153391689u)
		{
			vector__Xlen(self);
		}
		// After the check above, the product fits in 32 bits: at the limit, 153391689 times 28 is
		// 4294967292.
		uint size = _Capacity * 28u;
		// The new block holds no constructed strings yet, so last is set equal to first and the
		// count starts at 0.
		int buffer = (int)Module.@new(size);
		*(int*)((byte*)self + 4) = buffer;
		*(int*)((byte*)self + 8) = buffer;
		*(int*)((byte*)self + 12) = (int)size + buffer;
		return true;
	}

	/// <summary>
	/// Same teardown as the other clear routine. Both must stay in step with the 28-byte element
	/// layout.
	/// </summary>
	public unsafe static void vector__Tidy(std.vector* self)
	{
		uint first = (uint)(*(int*)((byte*)self + 4));
		if (first != 0u)
		{
			std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
			_Destroy_range((std.basic_string*)first, (std.basic_string*)(*(int*)((byte*)self + 8)), (std.allocator_string*)self, tag);
			Module.delete((void*)(*(int*)((byte*)self + 4)));
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Fills _Count slots starting at _Ptr and returns the address just past them. For example, 2
	/// slots starting at 1000 return 1056.
	/// </summary>
	public unsafe static std.basic_string* vector__Ufill(std.vector* self, std.basic_string* _Ptr, uint _Count, std.basic_string* _Val)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		// The slots must be raw memory. Each copy is constructed fresh, and nothing that might
		// have been there before is released.
		_Uninit_fill_n(_Ptr, _Count, _Val, (std.allocator_string*)self, tag);
		return (std.basic_string*)((int)(_Count * 28u) + (nint)_Ptr);
	}

	[SpecialName]
	public unsafe static std._Vector_val* _Vector_val_ctor(std._Vector_val* self, std.allocator_string* _Al)
	{
		return self;
	}

	[SpecialName]
	public unsafe static std.allocator_string* allocator_string_ctor(std.allocator_string* self)
	{
		return self;
	}

	[SpecialName]
	public unsafe static std.vector.iterator* vector_iterator_ctor(std.vector.iterator* self, std.basic_string* _Ptr)
	{
		*(int*)self = (int)_Ptr;
		return self;
	}

	/// <summary>
	/// The stored address is already the element, so no offset is added, unlike list node
	/// dereference.
	/// </summary>
	public unsafe static std.basic_string* vector_iterator_op_PointerDereference(std.vector.iterator* self)
	{
		return (std.basic_string*)(*(int*)self);
	}

	/// <summary>
	/// next is the first field, so the node address is also the address of its next pointer.
	/// </summary>
	public unsafe static std._List_nod._Node** list__Nextnode(std._List_nod._Node* _Pnode)
	{
		return (std._List_nod._Node**)_Pnode;
	}

	/// <summary>
	/// Same three steps as the list destructor: clear the nodes, free the head, then null the head
	/// pointer.
	/// </summary>
	public unsafe static void list__Tidy(std.list* self)
	{
		list_clear(self);
		Module.delete((void*)(*(int*)((byte*)self + 4)));
		*(int*)((byte*)self + 4) = 0;
	}

	[SpecialName]
	public unsafe static std._List_ptr* _List_ptr_ctor(std._List_ptr* self, std.allocator_int* _Al)
	{
		return self;
	}

	[SpecialName]
	public unsafe static std.allocator_int* allocator_int_ctor(std.allocator_int* self)
	{
		return self;
	}

	[SpecialName]
	public unsafe static std.list.iterator* list_iterator_ctor(std.list.iterator* self, std._List_nod._Node* _Pnode)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	[SpecialName]
	public unsafe static std.list.const_iterator* list_const_iterator_ctor(std.list.const_iterator* self)
	{
		*(int*)self = 0;
		return self;
	}

	public unsafe static int* list_const_iterator_op_PointerDereference(std.list.const_iterator* self)
	{
		return (int*)(*(int*)self + 8);
	}

	public unsafe static sbyte* basic_string_data(std.basic_string* self)
	{
		sbyte* result = ((uint)(*(int*)((byte*)self + 24)) >= 16u) ? (sbyte*)(*(int*)((byte*)self + 4)) : (sbyte*)((byte*)self + 4);
		return result;
	}

	/// <summary>
	/// _Count is ignored because free needs only the address.
	/// </summary>
	public unsafe static void allocator_char_deallocate(std.allocator_char* self, sbyte* _Ptr, uint _Count)
	{
		Module.delete((void*)_Ptr);
	}

	/// <summary>
	/// Same 153391689-element limit as the allocation check. The two values must change together.
	/// </summary>
	public unsafe static uint vector_max_size(std.vector* self)
	{
		return 153391689u;
	}

	/// <summary>
	/// Destroys the strings in the range but keeps the block, so the slots can be filled again.
	/// </summary>
	public unsafe static void vector__Destroy(std.vector* self, std.basic_string* _First, std.basic_string* _Last)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		_Destroy_range(_First, _Last, (std.allocator_string*)self, tag);
	}

	[SpecialName]
	public unsafe static std.allocator_string* allocator_string_ctor(std.allocator_string* self, std.allocator_string* _Right)
	{
		return self;
	}

	public unsafe static void allocator_string_deallocate(std.allocator_string* self, std.basic_string* _Ptr, uint _Count)
	{
		Module.delete((void*)_Ptr);
	}

	/// <summary>
	/// The memory is raw. The strings in it exist only after _Construct has run on each slot.
	/// </summary>
	public unsafe static std.basic_string* allocator_string_allocate(std.allocator_string* self, uint _Count)
	{
		return (std.basic_string*)Module.@new(_Count * 28u);
	}

	/// <summary>
	/// Iterator steps are in 28-byte elements. An offset of 2 moves the stored address by 56 bytes.
	/// </summary>
	public unsafe static std.vector.iterator* vector_iterator_op_AdditionAssignment(std.vector.iterator* self, int _Off)
	{
		*(int*)self += _Off * 28;
		return self;
	}

	[SpecialName]
	public unsafe static std.vector.const_iterator* vector_const_iterator_ctor(std.vector.const_iterator* self, std.basic_string* _Ptr)
	{
		*(int*)self = (int)_Ptr;
		return self;
	}

	public unsafe static std.basic_string* vector_const_iterator_op_PointerDereference(std.vector.const_iterator* self)
	{
		return (std.basic_string*)(*(int*)self);
	}

	public unsafe static std._List_nod._Node** list__Prevnode(std._List_nod._Node* _Pnode)
	{
		return (std._List_nod._Node**)((byte*)_Pnode + 4);
	}

	public unsafe static int* list__Myval(std._List_nod._Node* _Pnode)
	{
		return (int*)((byte*)_Pnode + 8);
	}

	[SpecialName]
	public unsafe static std._List_val* _List_val_ctor(std._List_val* self, std.allocator_int* _Al)
	{
		return self;
	}

	[SpecialName]
	public unsafe static std.allocator_int* allocator_int_ctor(std.allocator_int* self, std.allocator_int* _Right)
	{
		return self;
	}

	public unsafe static void allocator_node_deallocate(std.allocator_node* self, std._List_nod._Node* _Ptr, uint _Count)
	{
		Module.delete((void*)_Ptr);
	}

	/// <summary>
	/// List nodes are 12 bytes: next at 0, previous at 4, and an int value at 8.
	/// </summary>
	public unsafe static std._List_nod._Node* allocator_node_allocate(std.allocator_node* self, uint _Count)
	{
		return (std._List_nod._Node*)Module.@new(_Count * 12u);
	}

	/// <summary>
	/// Stores through _Ptr only when it is non-null, so construction into a null slot is skipped.
	/// </summary>
	public unsafe static void allocator_node_ptr_construct(std.allocator_node_ptr* self, std._List_nod._Node** _Ptr, std._List_nod._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	public unsafe static void allocator_node_ptr_destroy(std.allocator_node_ptr* self, std._List_nod._Node** _Ptr)
	{
	}

	[SpecialName]
	public unsafe static std.list.const_iterator* list_const_iterator_ctor(std.list.const_iterator* self, std._List_nod._Node* _Pnode)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	public unsafe static std._List_nod._Node* list_const_iterator__Mynode(std.list.const_iterator* self)
	{
		return (std._List_nod._Node*)(*(int*)self);
	}

	/// <summary>
	/// Largest length reported for a string, which is one less than the maximum unsigned value,
	/// 4294967294.
	/// </summary>
	public unsafe static uint basic_string_max_size(std.basic_string* self)
	{
		return 4294967294u;
	}

	/// <summary>
	/// True when _Ptr points inside this string's current text, from the first character up to but
	/// not including the end. Callers use it to detect a source that overlaps the destination
	/// before they overwrite the buffer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool basic_string__Inside(std.basic_string* self, sbyte* _Ptr)
	{
		uint capacity = (uint)(*(int*)((byte*)self + 24));
		byte* buffer = (byte*)self + 4;
		// For an inline string at 2000 with length 5, the text starts at 2004, so pointers 2004 to
		// 2008 are inside and 2009 is not.
		int start = (capacity >= 16u) ? *(int*)buffer : (int)buffer;
		if ((uint)_Ptr >= (uint)start)
		{
			int data = (capacity >= 16u) ? *(int*)buffer : (int)buffer;
			// The end bound is data plus length, not plus capacity. A pointer into the unused tail
			// counts as outside.
			if ((uint)(*(int*)((byte*)self + 20) + data) > (uint)_Ptr)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same element limit as vector_max_size.
	/// </summary>
	public unsafe static uint allocator_string_max_size(std.allocator_string* self)
	{
		return 153391689u;
	}

	/// <summary>
	/// The difference between two iterators is in elements. The result is only exact when both
	/// point into the same array.
	/// </summary>
	public unsafe static int vector_const_iterator_op_Subtraction(std.vector.const_iterator* _Left, std.vector.const_iterator* _Right)
	{
		// Addresses 1084 and 1000 give 84 divided by 28, which is 3.
		return (int)(*(int*)_Left - *(int*)_Right) / 28;
	}

	/// <summary>
	/// List size limit: 1073741823 is 4294967295 divided by 4, rounded down.
	/// </summary>
	public unsafe static uint list_max_size(std.list* self)
	{
		return 1073741823u;
	}

	[SpecialName]
	public unsafe static std._List_nod* _List_nod_ctor(std._List_nod* self, std.allocator_int* _Al)
	{
		return self;
	}

	public unsafe static void allocator_node_destroy(std.allocator_node* self, std._List_nod._Node* _Ptr)
	{
	}

	/// <summary>
	/// Links a node between its neighbours and copies the value. The neighbours themselves are not
	/// updated here.
	/// </summary>
	[SpecialName]
	public unsafe static std._List_nod._Node* _Node_ctor(std._List_nod._Node* self, std._List_nod._Node* _Nextarg, std._List_nod._Node* _Prevarg, int* _Myvalarg)
	{
		*(int*)self = (int)_Nextarg;
		*(int*)((byte*)self + 4) = (int)_Prevarg;
		*(int*)((byte*)self + 8) = *_Myvalarg;
		return self;
	}

	/// <summary>
	/// The count is in bytes, one per character, so room for the terminator must be part of it.
	/// </summary>
	public unsafe static sbyte* allocator_char_allocate(std.allocator_char* self, uint _Count)
	{
		return (sbyte*)Module.@new(_Count);
	}

	public unsafe static uint allocator_char_max_size(std.allocator_char* self)
	{
		return uint.MaxValue;
	}

	/// <summary>
	/// Same limit as list_max_size.
	/// </summary>
	public unsafe static uint allocator_int_max_size(std.allocator_int* self)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Builds the head node first so insertion has a list to link into. The range is then appended
	/// in order.
	/// </summary>
	[SpecialName]
	public unsafe static std.list* list_ctor(std.list* self, int* _First, int* _Last)
	{
		*(int*)((byte*)self + 4) = (int)list__Buynode(self);
		*(int*)((byte*)self + 8) = 0;
		std.input_iterator_tag tag = default(std.input_iterator_tag);
		list__Construct(self, _First, _Last, tag);
		return self;
	}

	public unsafe static void _Uninitialized_fill_n(std.basic_string* _First, uint _Count, std.basic_string* _Val, std.allocator_string* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		_Uninit_fill_n(_First, _Count, _Val, _Al, tag);
	}

	public unsafe static void _Destroy_range(std.basic_string* _First, std.basic_string* _Last, std.allocator_string* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		_Destroy_range(_First, _Last, _Al, tag);
	}

	/// <summary>
	/// Constructs copies in raw slots starting at _Ptr and returns the slot just past the last
	/// copy.
	/// </summary>
	public unsafe static std.basic_string* vector__Ucopy(std.vector* self, std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return _Uninit_copy(_First, _Last, _Ptr, (std.allocator_string*)self, tag);
	}

	/// <summary>
	/// Assigns _Val to each slot in the range. The slots must already hold constructed strings,
	/// because assigning may free their old buffers.
	/// </summary>
	public unsafe static void fill(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Val)
	{
		if (_First != _Last)
		{
			do
			{
				basic_string_assign(_First, _Val, 0u, uint.MaxValue);
				// Each step moves by the size of one string object.
				_First = (std.basic_string*)((byte*)_First + 28);
			}
			while (_First != _Last);
		}
	}

	public unsafe static std.basic_string* copy_backward(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return _Copy_backward_opt(_First, _Last, _Dest, tag);
	}

	/// <summary>
	/// _Ty only selects this overload by its type. The block holds _Count raw 28-byte slots.
	/// </summary>
	public unsafe static std.basic_string* _Allocate(uint _Count, std.basic_string* _Ty)
	{
		return (std.basic_string*)Module.@new(_Count * 28u);
	}

	[SpecialName]
	public unsafe static std.allocator_node_ptr* allocator_node_ptr_ctor(std.allocator_node_ptr* self, std.allocator_int* _Right)
	{
		return self;
	}

	public unsafe static std._List_nod._Node* _Allocate(uint _Count, std._List_nod._Node* _Ty)
	{
		void* memory = Module.@new(_Count * 12u);
		return (std._List_nod._Node*)memory;
	}

	public unsafe static void _Construct(std._List_nod._Node** _Ptr, std._List_nod._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	public unsafe static void _Destroy(std._List_nod._Node** _Ptr)
	{
	}

	[SpecialName]
	public unsafe static std.allocator_node* allocator_node_ctor(std.allocator_node* self, std.allocator_int* _Right)
	{
		return self;
	}

	/// <summary>
	/// A node holds only pointers and an int, so destroying it releases nothing.
	/// </summary>
	public unsafe static void _Destroy(std._List_nod._Node* _Ptr)
	{
	}

	public unsafe static sbyte* _Allocate(uint _Count, sbyte* _Ty)
	{
		return (sbyte*)Module.@new(_Count);
	}

	[SpecialName]
	public unsafe static std.list* list_ctor(std.list* self, std.allocator_int* _Al)
	{
		*(int*)((byte*)self + 4) = (int)list__Buynode(self);
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Empty means a stored size of 0. The head node is still allocated.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool list_empty(std.list* self)
	{
		return *(int*)((byte*)self + 8) == 0;
	}

	/// <summary>
	/// Swaps two lists by exchanging their head pointers and sizes only. No nodes are copied, and
	/// iterators stay attached to their nodes.
	/// </summary>
	public unsafe static void list_swap(std.list* self, std.list* _Right)
	{
		std._List_nod._Node** head = (std._List_nod._Node**)((byte*)self + 4);
		std._List_nod._Node* node = *head;
		std._List_nod._Node** otherHead = (std._List_nod._Node**)((byte*)_Right + 4);
		*head = *otherHead;
		*otherHead = node;
		int size = *(int*)((byte*)self + 8);
		*(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
		*(int*)((byte*)_Right + 8) = size;
	}

	/// <summary>
	/// Tag objects carry no data, so the category is known from the overload alone.
	/// </summary>
	public unsafe static std.random_access_iterator_tag* _Iter_cat(std.random_access_iterator_tag* self, int** _Iter)
	{
		return self;
	}

	/// <summary>
	/// The non-scalar tag sends strings down the element-by-element path, because each string needs
	/// its own copy and its own destruction.
	/// </summary>
	public unsafe static std._Nonscalar_ptr_iterator_tag _Ptr_cat(std.basic_string** _First, std.basic_string** _Dest)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return tag;
	}

	/// <summary>
	/// Destroys strings in place from _First up to _Last in 28-byte steps. _Last must be reachable
	/// by whole steps from _First, or the loop never ends.
	/// </summary>
	public unsafe static void _Destroy_range(std.basic_string* _First, std.basic_string* _Last, std.allocator_string* _Al, std._Nonscalar_ptr_iterator_tag _Tag)
	{
		if (_First != _Last)
		{
			do
			{
				if ((uint)(*(int*)((byte*)_First + 24)) >= 16u)
				{
					Module.delete((void*)(*(int*)((byte*)_First + 4)));
				}
				*(int*)((byte*)_First + 24) = 15;
				*(int*)((byte*)_First + 20) = 0;
				*(sbyte*)((byte*)_First + 4) = 0;
				_First = (std.basic_string*)((byte*)_First + 28);
			}
			while (_First != _Last);
		}
	}

	public unsafe static std.basic_string* _Uninitialized_copy(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest, std.allocator_string* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return _Uninit_copy(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies backwards from the end of the range. A destination that overlaps the source to the
	/// right is therefore copied without overwriting unread elements. The return value is the new
	/// start of the destination.
	/// </summary>
	public unsafe static std.basic_string* _Copy_backward_opt(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest, std._Nonscalar_ptr_iterator_tag _Tag)
	{
		if (_First != _Last)
		{
			do
			{
				// Copying three elements from 1000 to 1084 into a range ending at 1112 assigns
				// 1056 to 1084, then 1028 to 1056, then 1000 to 1028, and returns 1028. Each
				// destination must already hold a constructed string.
				_Last = (std.basic_string*)((byte*)_Last - 28);
				_Dest = (std.basic_string*)((byte*)_Dest - 28);
				basic_string_assign(_Dest, _Last, 0u, uint.MaxValue);
			}
			while (_Last != _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Allocators hold no state, so any two compare equal and memory from one may be freed through
	/// another.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool allocator_int_op_Equality(std.allocator_int* _Left, std.allocator_int* _Right)
	{
		return true;
	}

	public unsafe static void swap(std._List_nod._Node** _Left, std._List_nod._Node** _Right)
	{
		std._List_nod._Node* node = *_Left;
		*_Left = *_Right;
		*_Right = node;
	}

	public unsafe static void swap(uint* _Left, uint* _Right)
	{
		uint value = (uint)(*(int*)_Left);
		*(int*)_Left = *(int*)_Right;
		*(int*)_Right = (int)value;
	}

	/// <summary>
	/// _Distance2 adds to *_Off instead of setting it, so the caller must start it at 0.
	/// </summary>
	public unsafe static void _Distance(std.list.iterator _First, std.list.iterator _Last, uint* _Off)
	{
		std.bidirectional_iterator_tag tag = default(std.bidirectional_iterator_tag);
		_Distance2(_First, _Last, _Off, tag);
	}

	/// <summary>
	/// Each source node's int value is copied into a new node placed before _Where; the source list
	/// is left unchanged.
	/// </summary>
	public unsafe static void list_insert(std.list* self, std.list.iterator _Where, std.list.iterator _First, std.list.iterator _Last)
	{
		std.forward_iterator_tag tag = default(std.forward_iterator_tag);
		list__Insert(self, _Where, _First, _Last, tag);
	}

	public unsafe static void allocator_string_construct(std.allocator_string* self, std.basic_string* _Ptr, std.basic_string* _Val)
	{
		_Construct(_Ptr, _Val);
	}

	public unsafe static void allocator_string_destroy(std.allocator_string* self, std.basic_string* _Ptr)
	{
		if ((uint)(*(int*)((byte*)_Ptr + 24)) >= 16u)
		{
			Module.delete((void*)(*(int*)((byte*)_Ptr + 4)));
		}
		*(int*)((byte*)_Ptr + 24) = 15;
		*(int*)((byte*)_Ptr + 20) = 0;
		*(sbyte*)((byte*)_Ptr + 4) = 0;
	}

	/// <summary>
	/// Strictly greater: equal values give false, so ordering with it puts larger values first.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool greater_int_op_FunctionCall(std.greater_int* self, int* _Left, int* _Right)
	{
		return *_Left > (*_Right);
	}

	public unsafe static void list_insert(std.list* self, std.list.iterator _Where, int* _First, int* _Last)
	{
		std.forward_iterator_tag tag = default(std.forward_iterator_tag);
		list__Insert(self, _Where, _First, _Last, tag);
	}

	public unsafe static std.bidirectional_iterator_tag* _Iter_cat(std.bidirectional_iterator_tag* self, std.list.iterator* _Iter)
	{
		return self;
	}

	/// <summary>
	/// Constructs a copy of _Val in raw memory at _Ptr. A null _Ptr constructs nothing. The flag
	/// makes the finally block release the memory only when construction did not finish, for
	/// example when the copy throws.
	/// </summary>
	public unsafe static void _Construct(std.basic_string* _Ptr, std.basic_string* _Val)
	{
		std.basic_string* memory = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				// Marked done so the finally block treats the null case as success.
				constructed = true;
				return;
			}
			*(int*)((byte*)_Ptr + 24) = 15;
			*(int*)((byte*)_Ptr + 20) = 0;
			*(sbyte*)((byte*)_Ptr + 4) = 0;
			// The empty inline state is written first, so the assign routine reads capacity 15 and
			// never treats raw memory as a heap pointer to free.
			basic_string_assign(_Ptr, _Val, 0u, uint.MaxValue);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				// This is the two-argument delete, which frees nothing, so the slot memory stays
				// with the caller.
				Module.delete((void*)memory, (void*)_Ptr);
			}
		}
	}

	public unsafe static void _Destroy(std.basic_string* _Ptr)
	{
		if ((uint)(*(int*)((byte*)_Ptr + 24)) >= 16u)
		{
			Module.delete((void*)(*(int*)((byte*)_Ptr + 4)));
		}
		*(int*)((byte*)_Ptr + 24) = 15;
		*(int*)((byte*)_Ptr + 20) = 0;
		*(sbyte*)((byte*)_Ptr + 4) = 0;
	}

	/// <summary>
	/// Releases the string's heap text, if there is one, before the object itself. Bit 0 of flags
	/// decides whether the object's memory is freed as well.
	/// </summary>
	public unsafe static void* basic_string_deleting_dtor(std.basic_string* self, uint flags)
	{
		if ((uint)(*(int*)((byte*)self + 24)) >= 16u)
		{
			Module.delete((void*)(*(int*)((byte*)self + 4)));
		}
		*(int*)((byte*)self + 24) = 15;
		*(int*)((byte*)self + 20) = 0;
		*(sbyte*)((byte*)self + 4) = 0;
		if ((flags & 1u) != 0u)
		{
			Module.delete((void*)self);
		}
		return (void*)self;
	}

	public unsafe static std.vector.iterator* vector_iterator_op_Increment(std.vector.iterator* self)
	{
		*(int*)self = *(int*)self + 28;
		return self;
	}

	public unsafe static std.vector.iterator* vector_iterator_op_Decrement(std.vector.iterator* self)
	{
		*(int*)self = *(int*)self - 28;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool vector_const_iterator_op_Equality(std.vector.const_iterator* _Left, std.vector.const_iterator* _Right)
	{
		return *(int*)_Left == *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool vector_const_iterator_op_Inequality(std.vector.const_iterator* _Left, std.vector.const_iterator* _Right)
	{
		return *(int*)_Left != *(int*)_Right;
	}

	/// <summary>
	/// Addresses are compared as unsigned, so blocks above 2 GB still order correctly.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool vector_const_iterator_op_LessThan(std.vector.const_iterator* _Left, std.vector.const_iterator* _Right)
	{
		return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
	}

	/// <summary>
	/// An offset of 3 moves the stored address back by 84 bytes.
	/// </summary>
	public unsafe static std.vector.iterator* vector_iterator_op_SubtractionAssignment(std.vector.iterator* self, int _Off)
	{
		*(int*)self = *(int*)self - _Off * 28;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool basic_string_op_LessThan(std.basic_string* _Left, std.basic_string* _Right)
	{
		uint count = (uint)(*(int*)((byte*)_Right + 20));
		// Capacity 16 or more means the text is in a separate heap block whose pointer is at
		// offset 4. Below 16 the text is stored inline starting at offset 4.
		int text = ((uint)(*(int*)((byte*)_Right + 24)) >= 16u) ? *(int*)((byte*)_Right + 4) : (int)((byte*)_Right + 4);
		// Equal strings give 0 and thus false, so only a strict ordering returns true.
		return basic_string_compare(_Left, 0u, (uint)(*(int*)((byte*)_Left + 20)), (sbyte*)text, count) < 0;
	}

	/// <summary>
	/// Only the pointer's type matters here, because it selects the five-argument _Rotate, which
	/// never reads the value.
	/// </summary>
	public unsafe static int* _Dist_type(std.vector.iterator _Iter)
	{
		return (int*)null;
	}

	public unsafe static std.basic_string* _Val_type(std.vector.iterator _Iter)
	{
		return (std.basic_string*)null;
	}

	/// <summary>
	/// Three-way compare of two whole strings. The size is read at offset 20 and the text through
	/// the same short-buffer rule as the accessors.
	/// </summary>
	public unsafe static int basic_string_compare(std.basic_string* _Left, std.basic_string* _Right)
	{
		uint count = (uint)(*(int*)((byte*)_Right + 20));
		int text = ((uint)(*(int*)((byte*)_Right + 24)) >= 16u) ? *(int*)((byte*)_Right + 4) : (int)((byte*)_Right + 4);
		return basic_string_compare(_Left, 0u, (uint)(*(int*)((byte*)_Left + 20)), (sbyte*)text, count);
	}

	/// <summary>
	/// Compares up to _N0 characters of this string, starting at _Off, with _Count characters at
	/// _Ptr. The result is negative, zero or positive, like memcmp. When the shared prefix is
	/// equal, the shorter side sorts first. For example, "ab" against "abc" returns -1 and "abc"
	/// against "ab" returns 1.
	/// </summary>
	public unsafe static int basic_string_compare(std.basic_string* self, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
	{
		// An offset past the current length is out of range. The subtraction below would wrap
		// around if this check were skipped.
		if ((uint)(*(int*)((byte*)self + 20)) < _Off)
		{
			basic_string__Tidy((std._String_base*)self);
		}
		// Clamps _N0 to the characters that are actually left. With length 5 and _Off 3, at most 2
		// characters are compared, however large _N0 is.
		uint remaining = (uint)(*(int*)((byte*)self + 20)) - _Off;
		if (remaining < _N0)
		{
			_N0 = remaining;
		}
		// An empty range skips memcmp, so the result comes only from the length test below.
		if (_N0 != 0)
		{
			// Only the shorter of the two lengths is compared, so memcmp never reads past either
			// buffer.
			uint length = ((_N0 >= _Count) ? _Count : _N0);
			byte* buffer = ((uint)(*(int*)((byte*)self + 24)) >= 16u) ? (byte*)(*(int*)((byte*)self + 4)) : ((byte*)self + 4);
			// memcmp compares unsigned bytes, so a character of 200 sorts after one of 100 even
			// though sbyte would read it as negative.
			uint result = (uint)Module.memcmp((void*)(buffer + (int)_Off), (void*)_Ptr, length);
			if (result != 0)
			{
				return (int)result;
			}
		}
		// Reached when the compared prefix is equal. The lengths alone then decide the order.
		if (_N0 < _Count)
		{
			return -1;
		}
		// Equal text and equal lengths give 0.
		uint longer = ((_N0 != _Count) ? 1u : 0u);
		return (int)longer;
	}

	public unsafe static void swap(std.basic_string* _Left, std.basic_string* _Right)
	{
		basic_string_swap(_Left, _Right);
	}

	public unsafe static std.random_access_iterator_tag* _Iter_cat(std.random_access_iterator_tag* self, std.vector.iterator* _Iter)
	{
		return self;
	}

	/// <summary>
	/// The random-access tag routes to the three-reversal rotation below.
	/// </summary>
	public unsafe static void _Rotate(std.vector.iterator _First, std.vector.iterator _Mid, std.vector.iterator _Last, std.random_access_iterator_tag _Tag)
	{
		_Rotate(_First, _Mid, _Last, _Dist_type(_First), _Val_type(_First));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool allocator_char_op_Equality(std.allocator_char* _Left, std.allocator_char* _Right)
	{
		return true;
	}

	/// <summary>
	/// ANSI path; nonzero means the directory was created.
	/// </summary>
	public unsafe static int CreateDirectory(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
	{
		return Module.CreateDirectoryA(lpPathName, lpSecurityAttributes);
	}

	/// <summary>
	/// The multibyte-aware compare routines are used so double-byte code pages compare by
	/// character, not by raw byte.
	/// </summary>
	public unsafe static int _tcsicmp(sbyte* _s1, sbyte* _s2)
	{
		return Module._mbsicmp((byte*)_s1, (byte*)_s2);
	}

	/// <summary>
	/// Blocks until the window procedure returns, unlike the posts used for notifications.
	/// </summary>
	public unsafe static int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
	{
		return Module.SendMessageA(hWnd, Msg, wParam, lParam);
	}

	public unsafe static int _tcscmp(sbyte* _s1, sbyte* _s2)
	{
		return Module._mbscmp((byte*)_s1, (byte*)_s2);
	}

	/// <summary>
	/// Routes one notification from the background service to the window whose handle is stored at
	/// offset 4 of the listener. The ushort at offset 0 selects the family and the ushort at offset
	/// 2 selects the event. Only families 16, 32 and 48 post anything. Any other value is dropped
	/// silently.
	/// </summary>
	public unsafe static void CIPCListener_OnMessage(CIPCListener* self, _ENM_MSG* msg)
	{
		// The handle is read on every call, not cached, so the listener must hold a valid window
		// handle before notifications start arriving.
		HWND__* target = (HWND__*)(*(int*)((byte*)self + 4));
		// Example: family 32 with event 1 and sub-state 3 reaches case 2 of the inner switch and
		// posts 1242.
		ushort type = *(ushort*)msg;
		// Family 16 is checked twice. This first switch handles events 26 to 29, shifted down by
		// 26. Any other event skips it and carries on into the shared switch below.
		if (type == 16)
		{
			// Events 26 to 29 of family 16 also reach the shared switch, where cases 26 to 31 are
			// empty. So each of them posts exactly one message, not two.
			switch (*(ushort*)((byte*)msg + 2) - 26)
			{
			case 0:
				Module.PostMessageA(target, 1279u, 0u, 0);
				break;
			case 1:
				Module.PostMessageA(target, 1280u, 0u, 0);
				break;
			case 2:
				Module.PostMessageA(target, 1319u, 0u, 0);
				break;
			case 3:
				// The wParam carries the address of the payload at offset 8 of the message.
				// PostMessage returns before the window reads it, so the message buffer must stay
				// valid until the window has handled it.
				Module.PostMessageA(target, 1283u, (uint)((byte*)msg + 8), 0);
				break;
			}
		}
		// Families 16 and 32 share one event table, so an event code added here applies to both.
		if (type == 16 || type == 32)
		{
			// Example: family 32 with event 8 posts 1229, with lParam holding the address of the
			// payload at offset 8.
			switch (*(ushort*)((byte*)msg + 2))
			{
			case 0:
				Module.PostMessageA(target, 1234u, 0u, 0);
				break;
			case 1:
				// For event 1 the int at offset 8 picks a sub-state. Subtracting 1 maps sub-state
				// 1 to case 0. Sub-state 0, and anything above 39, posts nothing.
				switch (*(int*)((byte*)msg + 8) - 1)
				{
				// The message numbers do not follow sub-state order. Sub-state 1 posts 1235, but
				// sub-state 6 posts 1236.
				case 0:
					Module.PostMessageA(target, 1235u, 0u, 0);
					break;
				case 1:
					Module.PostMessageA(target, 1238u, 0u, 0);
					break;
				case 2:
					Module.PostMessageA(target, 1242u, 0u, 0);
					break;
				case 3:
					Module.PostMessageA(target, 1245u, 0u, 0);
					break;
				case 4:
					Module.PostMessageA(target, 1248u, 0u, 0);
					break;
				case 5:
					Module.PostMessageA(target, 1236u, 0u, 0);
					break;
				case 6:
					Module.PostMessageA(target, 1237u, 0u, 0);
					break;
				case 7:
					Module.PostMessageA(target, 1239u, 0u, 0);
					break;
				case 8:
					Module.PostMessageA(target, 1240u, 0u, 0);
					break;
				// Sub-states 10 to 15, 21 and 26 to 32 have no window message. The empty cases
				// keep them from falling through to a neighbouring post.
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
					break;
				case 15:
					Module.PostMessageA(target, 1241u, 0u, 0);
					break;
				case 16:
					Module.PostMessageA(target, 1243u, 0u, 0);
					break;
				case 17:
					Module.PostMessageA(target, 1244u, 0u, 0);
					break;
				case 18:
					Module.PostMessageA(target, 1246u, 0u, 0);
					break;
				case 19:
					Module.PostMessageA(target, 1247u, 0u, 0);
					break;
				case 20:
					break;
				case 21:
					Module.PostMessageA(target, 1249u, 0u, 0);
					break;
				case 22:
					Module.PostMessageA(target, 1250u, 0u, 0);
					break;
				case 23:
					Module.PostMessageA(target, 1251u, 0u, 0);
					break;
				case 24:
					Module.PostMessageA(target, 1252u, 0u, 0);
					break;
				case 25:
				case 26:
				case 27:
				case 28:
				case 29:
				case 30:
				case 31:
					break;
				case 32:
					Module.PostMessageA(target, 1253u, 0u, 0);
					break;
				case 33:
					Module.PostMessageA(target, 1254u, 0u, 0);
					break;
				case 34:
					Module.PostMessageA(target, 1255u, 0u, 0);
					break;
				case 35:
					Module.PostMessageA(target, 1256u, 0u, 0);
					break;
				case 36:
					Module.PostMessageA(target, 1257u, 0u, 0);
					break;
				case 37:
					Module.PostMessageA(target, 1258u, 0u, 0);
					break;
				case 38:
					Module.PostMessageA(target, 1259u, 0u, 0);
					break;
				}
				break;
			case 2:
				// Events that carry data pass the address of offset 8 as lParam instead of wParam,
				// unlike case 3 of the first switch. The receiving handler must read the matching
				// parameter.
				Module.PostMessageA(target, 1262u, 0u, (int)((byte*)msg + 8));
				break;
			case 3:
				Module.PostMessageA(target, 1263u, 0u, 0);
				break;
			// Events 4 to 6, 18, 19, 22, 23, 26 to 31 and 36 are accepted but post nothing.
			case 4:
			case 5:
			case 6:
				break;
			case 7:
				Module.PostMessageA(target, 1266u, 0u, 0);
				break;
			case 8:
				Module.PostMessageA(target, 1229u, 0u, (int)((byte*)msg + 8));
				break;
			case 9:
				Module.PostMessageA(target, 1230u, 0u, (int)((byte*)msg + 8));
				break;
			case 10:
				Module.PostMessageA(target, 1269u, 0u, (int)((byte*)msg + 8));
				break;
			case 11:
				Module.PostMessageA(target, 1232u, 0u, (int)((byte*)msg + 8));
				break;
			case 12:
				Module.PostMessageA(target, 1233u, 0u, 0);
				break;
			case 13:
				Module.PostMessageA(target, 1260u, 0u, 0);
				break;
			case 14:
				Module.PostMessageA(target, 1261u, 0u, 0);
				break;
			case 15:
				Module.PostMessageA(target, 1315u, 0u, (int)((byte*)msg + 8));
				break;
			case 16:
				Module.PostMessageA(target, 1265u, 0u, (int)((byte*)msg + 8));
				break;
			case 17:
				Module.PostMessageA(target, 1270u, 0u, (int)((byte*)msg + 8));
				break;
			case 18:
			case 19:
				break;
			case 20:
				Module.PostMessageA(target, 1317u, 0u, 0);
				break;
			case 21:
				Module.PostMessageA(target, 1289u, 0u, (int)((byte*)msg + 8));
				break;
			case 22:
			case 23:
				break;
			case 24:
				Module.PostMessageA(target, 1281u, 0u, 0);
				break;
			case 25:
				Module.PostMessageA(target, 1282u, 0u, 0);
				break;
			case 26:
			case 27:
			case 28:
			case 29:
			case 30:
			case 31:
				break;
			case 32:
				Module.PostMessageA(target, 1284u, 0u, (int)((byte*)msg + 8));
				break;
			case 33:
				Module.PostMessageA(target, 1285u, 0u, 0);
				break;
			case 34:
				Module.PostMessageA(target, 1286u, 0u, (int)((byte*)msg + 8));
				break;
			case 35:
				Module.PostMessageA(target, 1287u, 0u, 0);
				break;
			case 36:
				break;
			case 37:
				Module.PostMessageA(target, 1288u, 0u, 0);
				break;
			}
		}
		else if (type == 48)
		{
			// Family 48 recognises only events 1 and 2, and both pass the payload address in
			// lParam. Event 0, for example, posts nothing.
			switch (*(ushort*)((byte*)msg + 2))
			{
			case 1:
				Module.PostMessageA(target, 1318u, 0u, (int)((byte*)msg + 8));
				break;
			case 2:
				Module.PostMessageA(target, 1316u, 0u, (int)((byte*)msg + 8));
				break;
			}
		}
	}

	/// <summary>
	/// Returns the address of character _Off using the short-buffer rule. There is no bounds check,
	/// so _Off must not exceed the length.
	/// </summary>
	public unsafe static sbyte* basic_string_op_Subscript(std.basic_string* self, uint _Off)
	{
		byte* text = ((uint)(*(int*)((byte*)self + 24)) >= 16u) ? (byte*)(*(int*)((byte*)self + 4)) : ((byte*)self + 4);
		// For a heap string whose pointer is 5000, _Off 3 returns 5003. For an inline string at
		// 2000 it returns 2007.
		return (sbyte*)(text + (int)_Off);
	}

	/// <summary>
	/// Overload for a NUL-terminated right-hand side. The count comes from strlen, so the
	/// terminator is never compared.
	/// </summary>
	public unsafe static int basic_string_compare(std.basic_string* self, uint _Off, uint _N0, sbyte* _Ptr)
	{
		uint length = Module.strlen(_Ptr);
		return basic_string_compare(self, _Off, _N0, _Ptr, length);
	}

	// The default constructors; the caller allocates the object (Module.@new) and passes it as this.
	[DllImport("NetRegDll.dll", EntryPoint = "??0FileHeaderMgrAPI@@QAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern FileHeaderMgrAPI* FileHeaderMgrAPI_ctor([In] FileHeaderMgrAPI* self);

	[DllImport("NetRegDll.dll", EntryPoint = "??0APMgrAPI@@QAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern APMgrAPI* APMgrAPI_ctor([In] APMgrAPI* self);

	[DllImport("NetRegDll.dll", EntryPoint = "??0PFMgrAPI@@QAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern PfMgrAPI* PFMgrAPI_ctor([In] PfMgrAPI* self);

	[DllImport("NetRegDll.dll", EntryPoint = "??0CWLAN@@QAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern CWLAN* CWLAN_ctor([In] CWLAN* self);

	/// <summary>
	/// Runs the native destructor without freeing the memory. CWLAN_deleting_dtor frees it
	/// afterwards only when bit 0 of its flags is set.
	/// </summary>
	[DllImport("NetRegDll.dll", EntryPoint = "??1CWLAN@@UAE@XZ", CallingConvention = CallingConvention.ThisCall)]
	public unsafe static extern void DestroyWLAN([In] CWLAN* self);

	/// <summary>
	/// Copies exactly _Count characters without calling strlen, so _Ptr need not be terminated.
	/// </summary>
	public unsafe static std.basic_string* StlStringAssign(std.basic_string* _Left, sbyte* _Ptr, uint _Count)
	{
		return basic_string_assign(_Left, _Ptr, _Count);
	}

	/// <summary>
	/// The caller's buffer goes straight to the native call, which gets no size for it.
	/// </summary>
	public unsafe static void getFileName(FileHeaderMgrAPI* pFileHeaderMgrAPI, sbyte* fileName)
	{
		FileHeaderMgrAPI_GetFilePath(pFileHeaderMgrAPI, fileName);
	}

	/// <summary>
	/// The native result is a single byte, read as a bool through U1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool deleteSelectedProfile(PfMgrAPI* pPfMgrAPI, sbyte* dbPath, sbyte* profileName)
	{
		return PFMgrAPI_Delete(pPfMgrAPI, dbPath, profileName);
	}

	/// <summary>
	/// The install path: the folder eNet.dll was loaded from, without a trailing separator.
	/// </summary>
	public static string getInstallPath()
	{
		// Location is the full path of the loaded file, and GetDirectoryName drops the file name
		// from it.
		return System.IO.Path.GetDirectoryName(typeof(Module).Assembly.Location);
	}

	/// <summary>
	/// assign(_Ptr, _Count): grows into a new heap block when the text does not fit, copying
	/// before the old block is freed, so a source inside this string stays valid.
	/// </summary>
	public unsafe static std.basic_string* basic_string_assign(std.basic_string* self, sbyte* _Ptr, uint _Count)
	{
		uint capacity = (uint)(*(int*)((byte*)self + 24));
		sbyte* text;
		// The buffer always has capacity plus one bytes, so any _Count up to the capacity fits. An
		// inline string holds up to 15 characters in its 16 bytes.
		if (_Count > capacity)
		{
			// Rounds the capacity up so its low four bits are all set. _Count 20 gives 31, so 32
			// bytes are allocated, one of them for the terminator; _Count 40 gives 47.
			uint newCapacity = _Count | 15u;
			text = (sbyte*)Module.@new(newCapacity + 1u);
			Module.memmove((void*)text, (void*)_Ptr, _Count);
			if (capacity >= 16u)
			{
				Module.delete((void*)(*(int*)((byte*)self + 4)));
			}
			*(int*)((byte*)self + 4) = (int)text;
			*(int*)((byte*)self + 24) = (int)newCapacity;
		}
		else
		{
			// Fits in place, and memmove handles a source that overlaps this string's own text.
			text = basic_string_c_str(self);
			Module.memmove((void*)text, (void*)_Ptr, _Count);
		}
		// With _Count 0 this leaves an empty, terminated string. No heap buffer is freed, so the
		// capacity is kept.
		text[_Count] = 0;
		*(int*)((byte*)self + 20) = (int)_Count;
		return self;
	}

	/// <summary>
	/// assign(_Right, _Roff, _Count): at most the characters _Right holds from _Roff on.
	/// </summary>
	public unsafe static std.basic_string* basic_string_assign(std.basic_string* self, std.basic_string* _Right, uint _Roff, uint _Count)
	{
		uint size = (uint)(*(int*)((byte*)_Right + 20));
		if (size < _Roff)
		{
			// _Roff equal to the length is allowed and copies nothing. Only a larger _Roff throws.
			throw new ArgumentOutOfRangeException("_Roff", "invalid string position");
		}
		uint left = size - _Roff;
		// For _Right holding "hello", _Roff 1 with _Count 3 copies "ell", and with _Count
		// uint.MaxValue it copies "ello". When _Right is self, the count never exceeds the current
		// capacity, so the copy stays in place.
		return basic_string_assign(self, basic_string_c_str(_Right) + _Roff, (_Count < left) ? _Count : left);
	}

	// locale::_Locimp::_Incref: the reference count sits after the vptr.
	public unsafe static void _Locimp__Incref(int impl)
	{
		*(int*)(impl + 4) += 1;
	}

	// ~CIPCListener: only the IeNMListener base has a destructor.
	public unsafe static void CIPCListener_dtor(CIPCListener* self)
	{
		// The direct cast requires the IeNMListener part to sit at offset 0 of the listener.
		IeNMListener_dtor((IeNMListener*)self);
	}

	// list::_Buynode for the head: a 12-byte node linked to itself.
	public unsafe static std._List_nod._Node* list__Buynode(std.list* self)
	{
		// Only next and previous are set. The value slot at offset 8 keeps whatever malloc
		// returned, because the head carries no element.
		std._List_nod._Node* node = allocator_node_allocate((std.allocator_node*)self, 1u);
		*(int*)node = (int)node;
		*(int*)((byte*)node + 4) = (int)node;
		return node;
	}

	// list::clear: frees every node but the head.
	public unsafe static void list_clear(std.list* self)
	{
		// With head H and nodes A then B, A and B are freed. H's links are then pointed back at H
		// and the size is set to 0.
		int head = *(int*)((byte*)self + 4);
		int node = *(int*)head;
		while (node != head)
		{
			int next = *(int*)node;
			Module.delete((void*)node);
			node = next;
		}
		*(int*)head = head;
		*(int*)(head + 4) = head;
		*(int*)((byte*)self + 8) = 0;
	}

	// vector::_Xlen
	public unsafe static void vector__Xlen(std.vector* self)
	{
		// Throwing here stops vector__Buy before it can compute a byte count that wraps around.
		throw new OutOfMemoryException("vector<T> too long");
	}

	// uninitialized_fill_n: constructs _Count copies of _Val from _First on.
	public unsafe static void _Uninit_fill_n(std.basic_string* _First, uint _Count, std.basic_string* _Val, std.allocator_string* _Al, std._Nonscalar_ptr_iterator_tag _Tag)
	{
		// _Count 0 constructs nothing. Each step advances by one 28-byte slot.
		for (; _Count != 0; _Count--)
		{
			_Construct(_First, _Val);
			_First = (std.basic_string*)((byte*)_First + 28);
		}
	}

	// list::insert(end(), _First, _Last)
	public unsafe static void list__Construct(std.list* self, int* _First, int* _Last, std.input_iterator_tag _Tag)
	{
		// The end iterator is the head node read from offset 4, so the values are appended after
		// any existing ones.
		std.list.iterator end = default(std.list.iterator);
		*(int*)&end = *(int*)((byte*)self + 4);
		list__Insert(self, end, _First, _Last, default(std.forward_iterator_tag));
	}

	// uninitialized_copy: constructs copies of [_First, _Last) at _Dest and returns the end.
	public unsafe static std.basic_string* _Uninit_copy(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest, std.allocator_string* _Al, std._Nonscalar_ptr_iterator_tag _Tag)
	{
		// Returns the slot after the last copy. Two sources copied to 3000 return 3056.
		for (; _First != _Last; _First = (std.basic_string*)((byte*)_First + 28))
		{
			_Construct(_Dest, _First);
			_Dest = (std.basic_string*)((byte*)_Dest + 28);
		}
		return _Dest;
	}

	// distance: adds the number of nodes from _First to _Last to *_Off.
	public unsafe static void _Distance2(std.list.iterator _First, std.list.iterator _Last, uint* _Off, std.bidirectional_iterator_tag _Tag)
	{
		// Follows next pointers, so _Last must be reachable from _First, or the walk circles the
		// list forever.
		for (int node = *(int*)&_First; node != *(int*)&_Last; node = *(int*)node)
		{
			*_Off += 1u;
		}
	}

	// list::insert(_Where, _First, _Last) from another list's range.
	public unsafe static void list__Insert(std.list* self, std.list.iterator _Where, std.list.iterator _First, std.list.iterator _Last, std.forward_iterator_tag _Tag)
	{
		// Each node's value at offset 8 is inserted as a one-element int range that ends at offset
		// 12.
		for (int node = *(int*)&_First; node != *(int*)&_Last; node = *(int*)node)
		{
			list__Insert(self, _Where, (int*)(node + 8), (int*)(node + 12), _Tag);
		}
	}

	// list::insert(_Where, _First, _Last): each value gets a node linked in before _Where.
	public unsafe static void list__Insert(std.list* self, std.list.iterator _Where, int* _First, int* _Last, std.forward_iterator_tag _Tag)
	{
		// _Where's previous pointer moves to each new node as it is linked, so later values follow
		// earlier ones. Inserting 7 and 8 before the head of an empty list gives head, 7, 8, head.
		std._List_nod._Node* next = (std._List_nod._Node*)(*(int*)&_Where);
		for (; _First != _Last; _First++)
		{
			std._List_nod._Node* prev = (std._List_nod._Node*)(*(int*)((byte*)next + 4));
			std._List_nod._Node* node = _Node_ctor(allocator_node_allocate((std.allocator_node*)self, 1u), next, prev, _First);
			*(int*)prev = (int)node;
			*(int*)((byte*)next + 4) = (int)node;
			*(int*)((byte*)self + 8) += 1;
		}
	}

	// string::swap: the 28 bytes change places (the inline text moves with them).
	public unsafe static void basic_string_swap(std.basic_string* _Left, std.basic_string* _Right)
	{
		// No buffer is copied or freed, so the swap cannot fail partway and a heap pointer stays
		// valid wherever it is stored.
		std.basic_string value = *_Left;
		*_Left = *_Right;
		*_Right = value;
	}

	// rotate: [_Mid, _Last) moves to the front, by three reversals.
	public unsafe static void _Rotate(std.vector.iterator _First, std.vector.iterator _Mid, std.vector.iterator _Last, int* _Diff, std.basic_string* _Ty)
	{
		// With A B C D E and mid at D, the steps give C B A D E, then C B A E D, then D E A B C.
		int first = *(int*)&_First, mid = *(int*)&_Mid, last = *(int*)&_Last;
		_Reverse(first, mid);
		_Reverse(mid, last);
		_Reverse(first, last);
	}

	private unsafe static void _Reverse(int first, int last)
	{
		// last starts one element before the end, and the pairs swap inward until they meet. With
		// five elements at 1000, the pairs at 1000 and 1112, then 1028 and 1084, are swapped, and
		// the middle one at 1056 stays where it is.
		for (last -= 28; first < last; first += 28, last -= 28)
		{
			basic_string_swap((std.basic_string*)first, (std.basic_string*)last);
		}
	}
}
