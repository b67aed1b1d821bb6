using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Shared by the test files: the stand-in folder, the forms' private members, answering a modal
/// dialog, pumping messages, ANSI text in the callers' structs.
/// </summary>
static class Kit
{
    public const string WlanAdapter = "adapter Wireless Network Connection|WLAN card|71|00-11|10.0.0.2|255.0.0.0|10.0.0.1|1|1|54|{W}";

    const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;

    /// <summary>A fresh stand-in folder, named by ENET_STANDIN_DIR.</summary>
    public static string StandIn(string prefix)
    {
        string dir = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("ENET_STANDIN_DIR", dir);
        return dir;
    }

    /// <summary>The device state file of the stand-in folder.</summary>
    public static void Device(string dir, params string[] lines)
    {
        File.WriteAllLines(Path.Combine(dir, "wlan.txt"), lines);
    }

    /// <summary>A field of o, declared by its class or a base class.</summary>
    public static T F<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, Members);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(name);
    }

    /// <summary>A method of o, declared by its class or a base class.</summary>
    public static object Call(object o, string name, params object[] args)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            MethodInfo m = t.GetMethod(name, Members);
            if (m != null) return m.Invoke(o, args);
        }
        throw new MissingMethodException(name);
    }

    /// <summary>Calls a handler the designer attaches, as a click does.</summary>
    public static void Click(object o, string handler)
    {
        Call(o, handler, o, EventArgs.Empty);
    }

    /// <summary>Clicks a button of a shown form.</summary>
    public static void Press(object o, string button)
    {
        F<Button>(o, button).PerformClick();
    }

    public static void SetText(object o, string control, string text)
    {
        F<Control>(o, control).Text = text;
    }

    /// <summary>The VPN settings, stored by the VPN settings dialog's OK.</summary>
    public static void Vpn(bool enable, bool program, string path)
    {
        using (eNet.FrmVPNSettings f = new eNet.FrmVPNSettings())
        {
            F<CheckBox>(f, "CBenableVPN").Checked = enable;
            F<RadioButton>(f, program ? "RBVPNProgram" : "RBMSVPNProgram").Checked = true;
            SetText(f, "VPNProgram", path);
            Click(f, "btnOK_Click");
        }
    }

    /// <summary>Acts on the next (newest) shown form of type T, from a timer while a modal loop runs.</summary>
    public static void Answer<T>(Action<T> act) where T : Form
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && !f.IsDisposed);
            if (form == null) return;
            timer.Stop();
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }

    /// <summary>Answers the next key prompt: the key typed twice (key and Confirm), then OK.</summary>
    public static void Key(string key, Action asked = null)
    {
        Answer<eNMWirelessMgrUI.FrmSimpleSecure>(f =>
        {
            asked?.Invoke();
            SetText(f, "EditNetworkKkey", key);
            SetText(f, "EditConfirm", key);
            Click(f, "btnOK_Click");
        });
    }

    /// <summary>Runs the message loop until done (at most ms), then for a few more rounds.</summary>
    public static void Pump(Func<bool> done, int ms = 5000, int after = 0)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!done() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
        for (int i = 0; i < after; i++) { Application.DoEvents(); Thread.Sleep(5); }
    }

    /// <summary>Writes s with its terminating zero into a char array of a struct.</summary>
    public static unsafe void Put(sbyte* p, string s)
    {
        byte[] b = System.Text.Encoding.Default.GetBytes(s);
        for (int i = 0; i < b.Length; i++) p[i] = (sbyte)b[i];
        p[b.Length] = 0;
    }

    /// <summary>eNet's imports (internal Module).</summary>
    public static readonly Type ModuleType = typeof(eNet.FrmMessage).Assembly.GetType("Module");

    /// <summary>A profile record: name, switch policy, networks.</summary>
    public static unsafe ALRIRIO_ENM_PROFILE Record(string name, int policy, params string[] aps)
    {
        ALRIRIO_ENM_PROFILE p = new ALRIRIO_ENM_PROFILE();
        Put(p.Name, name);
        p.SwitchPolicy = policy;
        foreach (string ap in aps)
            Put(p.APList + 33 * p.APCount++, ap);
        return p;
    }

    /// <summary>Adds a profile record to a profile file (PFMgrAPI_SaveProfile).</summary>
    public static unsafe void Store(string file, ALRIRIO_ENM_PROFILE p)
    {
        fixed (byte* f = System.Text.Encoding.Default.GetBytes(file + "\0"))
            ModuleType.GetMethod("PFMgrAPI_Save").Invoke(null, new object[] { IntPtr.Zero, (IntPtr)f, p });
    }

    /// <summary>A profile made through the profile wizard, as a user makes one.</summary>
    public static void Profile(string name, params string[] aps)
    {
        using (eNet.FrmPfWizard w = new eNet.FrmPfWizard())
        {
            SetText(w, "txtName", name);
            SetText(w, "txtAPList", string.Join("\r\n", aps));
            Click(w, "btnOK_Click");
        }
    }
}
