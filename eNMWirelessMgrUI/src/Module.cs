// eNMWirelessMgrUI's own imports (it cannot see eNet's internal Module). Multi_Lang.Module is the
// same class under the name FrmSimpleSecure uses.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
	/// <summary>
	/// Returns an int handle that the other MultiLang calls and GetText take; DeleteMultiLangHandle
	/// releases it.
	/// </summary>
	[DllImport("MultiLangDll.dll", EntryPoint = "CreateMultiLangHandle")]
	public static extern int CreateMultiLangHandle();

	[DllImport("MultiLangDll.dll", EntryPoint = "DeleteMultiLangHandle")]
	public static extern int DeleteMultiLangHandle(int handle);

	/// <summary>
	/// The window handle goes in as an int, and LPWStr marshals the key as a UTF-16 string.
	/// </summary>
	[DllImport("MultiLangDll.dll", EntryPoint = "RegisterMultiLangInstance")]
	public static extern int RegisterMultiLangInstance(int hwnd, [MarshalAs(UnmanagedType.LPWStr)] [In] string key);

	[DllImport("MultiLangDll.dll", EntryPoint = "TranslateMultiLangInstance")]
	public static extern int TranslateMultiLangInstance(int handle);

	/// <summary>
	/// Writes through ppText the address of the UTF-16 text found by Id; GetText does not read the
	/// int result.
	/// </summary>
	[DllImport("MultiLangDll.dll", EntryPoint = "GetMultiLangText")]
	public static extern unsafe int GetMultiLangText(int handle, [MarshalAs(UnmanagedType.LPWStr)] [In] string Id, ushort** ppText);

	/// <summary>
	/// A text of the string table, for list entries (they have no window to register).
	/// </summary>
	public static unsafe string GetText(int handle, string id)
	{
		ushort* text = null;
		GetMultiLangText(handle, id, &text);
		// Copies the native characters up to the first null character into a managed string, so
		// the result does not depend on the native buffer afterwards.
		return new string((char*)text);
	}

	/// <summary>
	/// Cdecl matches the C runtime's calling convention; this free pairs with the malloc declared
	/// below from the same runtime.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern void free([In] void* memblock);

	/// <summary>
	/// Writes a path as ANSI bytes into the caller's buffer; no size is passed, so the buffer must
	/// be large enough for the stored path.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "FileHeaderMgrAPI_GetFilePath", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern void FileHeaderMgrAPI_GetFilePath([In] FileHeaderMgrAPI* self, [In] sbyte* path);

	// The wireless card, as eNet's Module declares it (the main window of the wireless manager).
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Init", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern void CWLAN_Init([In] CWLAN* self);

	/// <summary>
	/// list and count are in/out pointers: the native side writes the address of ALRIRIO_SCAN_LIST
	/// entries and their number into the caller's variables.
	/// </summary>
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_GetBSSList", CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int CWLAN_GetBSSList([In] CWLAN* self, [In] [Out] ALRIRIO_SCAN_LIST** list, [In] [Out] int* count);

	/// <summary>
	/// Takes a scan list pointer, such as the one CWLAN_GetBSSList writes, back to the card object.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_ResetBSSList", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern void CWLAN_ResetBSSList([In] CWLAN* self, [In] [Out] ALRIRIO_SCAN_LIST* list);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Connect", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int CWLAN_Connect([In] CWLAN* self, int index);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_Disconnect", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public unsafe static extern int CWLAN_Disconnect([In] CWLAN* self, int p1);

	// The AP security settings dialog: its own copy of the client certificate, the card's PACs.
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern void* malloc(uint size);

	/// <summary>
	/// Writes through list the address of ALRIRIO_PAC entries, each an A-ID, its description and
	/// its group in 64-byte fields.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "CWLAN_GetPAC", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int CWLAN_GetPAC([In] CWLAN* self, [In] [Out] ALRIRIO_PAC** list);

	// The AP settings store in the application-data folder, as eNet's Module declares it.
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("SHFolder.dll", EntryPoint = "SHGetFolderPathA")]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SHGetFolderPathA([In] void* hwnd, int csidl, [In] void* hToken, uint dwFlags, [In] [Out] sbyte* pszPath);

	/// <summary>
	/// settings goes by value, so the native side gets its own copy; in GiveKey, mac is the scan
	/// entry's 6-byte MAC.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("NetRegDll.dll", EntryPoint = "APMgrAPI_GetProfile0", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern int APMgrAPI_GetProfile0([In] APMgrAPI* self, [In] sbyte* path, [In] byte* mac, [In] ALRIRIO_ENM_WLAN_AP_SETTINGS settings, int p4);
}

namespace Multi_Lang
{
	/// <summary>
	/// An empty subclass: the static externs and GetText of global::Module are reached through it
	/// by inheritance, so both names bind to one set of declarations.
	/// </summary>
	internal class Module : global::Module
	{
	}
}
