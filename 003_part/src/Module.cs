/*
 * Declares native functions from user32, kernel32, the C runtime and coredll so that unsafe
 * managed code can call them directly with raw pointers and no marshaling.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Holds only extern declarations and keeps no state.
/// </summary>
internal class Module {
    /// <summary>
    /// The ANSI variant takes sbyte pointers to null-terminated 8-bit strings and returns the ID of
    /// the button pressed.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity(), DllImport("USER32.dll", ExactSpelling=false, CallingConvention=CallingConvention.Winapi, EntryPoint="MessageBoxA", SetLastError=false)]
    public unsafe static extern int MessageBoxA(void* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType);
    /// <summary>
    /// Queues the message and returns at once without waiting; a nonzero result means the post
    /// succeeded.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity(), DllImport("USER32.dll", ExactSpelling=false, CallingConvention=CallingConvention.Winapi, EntryPoint="PostMessageA", SetLastError=false)]
    public unsafe static extern int PostMessageA(void* hWnd, uint Msg, uint wParam, int lParam);
    /// <summary>
    /// Copies through the terminating null, so the destination must hold at least the source length
    /// plus one char.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity(), DllImport("MSVCRT.dll", ExactSpelling=false, CallingConvention=CallingConvention.Cdecl, EntryPoint="wcscpy", SetLastError=false)]
    public unsafe static extern char* wcscpy(char* strDestination, char* strSource);
    /// <summary>
    /// Blocks the calling thread for the given number of milliseconds.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity(), DllImport("KERNEL32.dll", ExactSpelling=false, CallingConvention=CallingConvention.Winapi, EntryPoint="Sleep", SetLastError=false)]
    public static extern void Sleep(uint dwMilliseconds);
    /// <summary>
    /// Returns a null pointer when no top-level window matches; a null argument matches any class
    /// or title.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity(), DllImport("USER32.dll", ExactSpelling=false, CallingConvention=CallingConvention.Winapi, EntryPoint="FindWindowA", SetLastError=false)]
    public unsafe static extern void* FindWindowA(sbyte* lpClassName, sbyte* lpWindowName);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity(), DllImport("COREDLL.dll", ExactSpelling=false, CallingConvention=CallingConvention.Winapi, PreserveSig=true, EntryPoint="_WinMainCRTStartup", SetLastError=false)]
    public static extern uint _WinMainCRTStartup();
}
