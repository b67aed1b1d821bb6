// eNMWirelessMgrUI's own imports (it cannot see eNet's internal Module). Multi_Lang.Module is the
// same class under the name FrmSimpleSecure uses.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
	[DllImport("MultiLangDll.dll", EntryPoint = "CreateMultiLangHandle")]
	public static extern int CreateMultiLangHandle();

	[DllImport("MultiLangDll.dll", EntryPoint = "DeleteMultiLangHandle")]
	public static extern int DeleteMultiLangHandle(int handle);

	[DllImport("MultiLangDll.dll", EntryPoint = "RegisterMultiLangInstance")]
	public static extern int RegisterMultiLangInstance(int hwnd, [MarshalAs(UnmanagedType.LPWStr)] [In] string key);

	[DllImport("MultiLangDll.dll", EntryPoint = "TranslateMultiLangInstance")]
	public static extern int TranslateMultiLangInstance(int handle);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("msvcr71.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern void vo([In] void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DllImport("NetRegDll.dll", EntryPoint = "FileHeaderMgrAPI_GetFilePath", CallingConvention = CallingConvention.StdCall)]
	public unsafe static extern void vv([In] FileHeaderMgrAPI* p0, [In] sbyte* p1);
}

namespace Multi_Lang
{
	internal class Module : global::Module
	{
	}
}
