// Stand-in part: the managed side of the USER32 stand-in (stubs/native/USER32.c). Registered
// before the framework's first window is made; forwards SendMessage (synchronous) and
// PostMessage (queued) to Mono's own XplatUI by reflection, finds windows of this process by
// class or title, sets a window's text, and loads a cursor file.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using SWF = System.Windows.Forms;

namespace Alririo.Empowering
{
    internal static class NativeBridge
    {
        private delegate IntPtr SendFn(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
        private delegate int PostFn(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
        private delegate IntPtr FindFn(IntPtr cls, IntPtr title);
        private delegate int SetTextFn(IntPtr hwnd, IntPtr text);
        private delegate IntPtr LoadCursorFn(IntPtr file);

        [DllImport("USER32.dll")]
        private static extern void AlririoRegisterBridge(SendFn send, PostFn post, FindFn find, SetTextFn setText, LoadCursorFn loadCursor);

        private static readonly Assembly swf = typeof(SWF.Control).Assembly;
        private static readonly Type xplatUI = swf.GetType("System.Windows.Forms.XplatUI");
        private static readonly Type msgType = swf.GetType("System.Windows.Forms.Msg");
        private static readonly SendFn send = Send;
        private static readonly PostFn post = Post;
        private static readonly FindFn find = Find;
        private static readonly SetTextFn setText = SetText;
        private static readonly LoadCursorFn loadCursor = LoadCursor;
        private static readonly ArrayList cursors = new ArrayList();
        private static bool registered;

        internal static void Register()
        {
            lock (typeof(NativeBridge))
            {
                if (registered) return;
                AlririoRegisterBridge(send, post, find, setText, loadCursor);
                registered = true;
            }
        }

        private static object Call(string name, IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            MethodInfo m = xplatUI.GetMethod(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null,
                new Type[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) }, null);
            return m.Invoke(null, new object[] { hwnd, Enum.ToObject(msgType, msg), wParam, lParam });
        }

        private static IntPtr Send(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return (IntPtr)Call("SendMessage", hwnd, msg, wParam, lParam);
        }

        private static int Post(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return (bool)Call("PostMessage", hwnd, msg, wParam, lParam) ? 1 : 0;
        }

        /// <summary>
        /// FindWindow compares the title without regard to case, while here the class name and the
        /// Text must match exactly; a null string matches any window.
        /// </summary>
        private static IntPtr Find(IntPtr cls, IntPtr title)
        {
            string className = cls == IntPtr.Zero ? null : Marshal.PtrToStringUni(cls);
            string text = title == IntPtr.Zero ? null : Marshal.PtrToStringUni(title);
            Hashtable windows = (Hashtable)swf.GetType("System.Windows.Forms.Hwnd")
                .GetField("windows", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            ArrayList handles;
            lock (windows) handles = new ArrayList(windows.Keys);
            foreach (IntPtr handle in handles)
            {
                SWF.Control c = SWF.Control.FromHandle(handle);
                if (c == null || !c.IsHandleCreated) continue;
                SWF.CreateParams cp = (SWF.CreateParams)typeof(SWF.Control)
                    .GetProperty("CreateParams", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c, null);
                if ((className == null || className == cp.ClassName) && (text == null || text == c.Text))
                    return c.Handle;
            }
            return IntPtr.Zero;
        }

        private static int SetText(IntPtr hwnd, IntPtr text)
        {
            SWF.Control c = SWF.Control.FromHandle(hwnd);
            if (c == null) return 0;
            c.Text = Marshal.PtrToStringUni(text);
            return 1;
        }

        // the handle stays valid while its Cursor is kept here
        private static IntPtr LoadCursor(IntPtr file)
        {
            // LoadCursorFromFile gives a null handle for a file it cannot load, while here the
            // Cursor constructor throws instead; backslashes in the path are turned into slashes
            // first.
            SWF.Cursor c = new SWF.Cursor(Marshal.PtrToStringUni(file).Replace('\\', '/'));
            lock (cursors) cursors.Add(c);
            return c.Handle;
        }
    }
}
