// Example of the wireless manager's other caller: stands in for the background program that, while
// it connects, asks the user for credentials and choices through eNMWirelessMgrUI.WirelessMgr. It
// builds the struct or ANSI string the method takes (below 4 GB, from the msvcr71 stand-in's
// malloc: IWirelessMgr takes 32-bit addresses), calls the method, prints its return value and what
// the dialog wrote back, then calls the matching Delete*. It does the caller's part and no more.
using System;
using System.Runtime.InteropServices;
using eNMWirelessMgrUI;

namespace WirelessMgrExample
{
    static unsafe class Program
    {
        const string Usage = @"usage: WirelessMgrExample METHOD VALUES...
  otp|1x [USER DOMAIN PASSWORD]               the credentials struct before the dialog
  leap CARD PROFILE
  message|topmost CAPTION TEXT [TYPE [ICON]]  TYPE 0 OK, 1 OK/Cancel (default), 2 Yes/No
  saveprofile PROFILE [MODE]                  MODE 0: no current profile; default 1
  apsettings|adhoc|simple SSID";

        [DllImport("msvcr71.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
        static extern byte* malloc(uint size);

        static string[] args;

        static string Arg(int i, string otherwise = "")
        {
            return i < args.Length ? args[i] : otherwise;
        }

        static byte* Zeroed(int size)
        {
            byte* p = malloc((uint)size);
            for (int i = 0; i < size; i++)
                p[i] = 0;
            return p;
        }

        /// <summary>An ANSI string into a char array of size bytes, cut to fit.</summary>
        static void Put(sbyte* p, int size, string s)
        {
            byte[] b = System.Text.Encoding.Default.GetBytes(s);
            int n = Math.Min(b.Length, size - 1);
            Marshal.Copy(b, 0, (IntPtr)p, n);
            p[n] = 0;
        }

        static uint Text(string s)
        {
            int size = System.Text.Encoding.Default.GetByteCount(s) + 1;
            sbyte* p = (sbyte*)Zeroed(size);
            Put(p, size, s);
            return (uint)p;
        }

        static string S(sbyte* p)
        {
            return "\"" + new string(p) + "\"";
        }

        static ALRIRIO_ENM_IEEE8021XAUTHINFO* Credentials()
        {
            var info = (ALRIRIO_ENM_IEEE8021XAUTHINFO*)Zeroed(sizeof(ALRIRIO_ENM_IEEE8021XAUTHINFO));
            Put(info->UserName, 66, Arg(1));
            Put(info->Domain, 66, Arg(2));
            Put(info->Password, 66, Arg(3));
            return info;
        }

        static void Print(ALRIRIO_ENM_IEEE8021XAUTHINFO* info)
        {
            Console.WriteLine("user {0}, domain {1}, password {2}", S(info->UserName), S(info->Domain), S(info->Password));
        }

        static ALRIRIO_ENM_WLAN_AP_SETTINGS* AP()
        {
            var ap = (ALRIRIO_ENM_WLAN_AP_SETTINGS*)Zeroed(sizeof(ALRIRIO_ENM_WLAN_AP_SETTINGS));
            Put(ap->AP, 33, Arg(1));
            return ap;
        }

        static void Print(ALRIRIO_ENM_WLAN_AP_SETTINGS* ap)
        {
            Console.WriteLine("AP {0}, network key {1} (hex {2}), key index {3}, encryption {4}", S(ap->AP), S(ap->NetworkKey), ap->KeyIsHex, ap->KeyIndex, ap->Encryption);
            Console.WriteLine("IP {0}, mask {1}, gateway {2}", S(ap->IPAddr), S(ap->SubnetMask), S(ap->Gateway));
            Console.WriteLine("auth {0}, data security {1}, 802.1x {2}, EAP {3}, tunnel {4}", ap->AuthMode, ap->DataSecurity, ap->Enable8021x, ap->EAPMethod, ap->TunMethod);
            Console.WriteLine("WEP keys {0} {1} {2} {3}, WPA key {4}", S(ap->WEPKey), S(ap->WEPKey + 27), S(ap->WEPKey + 54), S(ap->WEPKey + 81), S(ap->WPAKey));
            Console.WriteLine("user {0}, domain {1}, password {2}, client certificate {3} bytes", S(ap->UserName), S(ap->Domain), S(ap->Password), ap->ClientCertLen);
            Console.WriteLine("CA {0}, server {1}, roaming ID {2}, CCX {3}, PAC A-ID {4}, I-ID {5}, group {6}", S(ap->CAIssuer), S(ap->ServerName), S(ap->RoamingID), ap->CCXFeature, S(ap->PACAid), S(ap->PACIid), S(ap->PACGroup));
        }

        [STAThread]
        static int Main(string[] a)
        {
            args = a;
            WirelessMgr mgr = new WirelessMgr();
            ALRIRIO_ENM_IEEE8021XAUTHINFO* info;
            ALRIRIO_ENM_WLAN_AP_SETTINGS* ap;
            switch (Arg(0))
            {
                case "otp":
                    info = Credentials();
                    Console.WriteLine("OpenOTPForm returned " + mgr.OpenOTPForm((uint)info));
                    Print(info);
                    mgr.DeleteOTPForm();
                    break;
                case "1x":
                    info = Credentials();
                    Console.WriteLine("Open1xAuthForm returned " + mgr.Open1xAuthForm(0, 0, (uint)info));
                    Print(info);
                    mgr.Delete1xAuthForm();
                    break;
                case "leap":
                    mgr.OpenLEAPSForm(0, Text(Arg(1)), Text(Arg(2)));
                    Console.WriteLine("OpenLEAPSForm returned (void; no struct is passed to write to)");
                    mgr.DeleteLEAPSForm();
                    break;
                case "message":
                    Console.WriteLine("OpenMessageBoxForm returned " + mgr.OpenMessageBoxForm(int.Parse(Arg(4, "0")), Text(Arg(1)), Text(Arg(2)), int.Parse(Arg(3, "1"))));
                    mgr.DeleteMessageBoxForm();
                    break;
                case "topmost":
                    Console.WriteLine("OpenMessageBoxTopMost returned " + mgr.OpenMessageBoxTopMost(int.Parse(Arg(4, "0")), Text(Arg(1)), Text(Arg(2)), int.Parse(Arg(3, "1"))));
                    break;
                case "saveprofile":
                    var profile = (ALRIRIO_ENM_PROFILE*)Zeroed(sizeof(ALRIRIO_ENM_PROFILE));
                    Put(profile->Name, 64, Arg(1));
                    Console.WriteLine("OpenSaveProfileForm returned " + mgr.OpenSaveProfileForm(int.Parse(Arg(2, "1")), (uint)profile));
                    Console.WriteLine("profile name " + S(profile->Name));
                    mgr.DeleteSaveProfileForm();
                    break;
                case "apsettings":
                    ap = AP();
                    Console.WriteLine("OpenAPSettingForm returned " + mgr.OpenAPSettingForm((uint)ap));
                    Print(ap);
                    mgr.DeleteAPSettingForm();
                    break;
                case "adhoc":
                    ap = AP();
                    Console.WriteLine("OpenAdHocSettingForm returned " + mgr.OpenAdHocSettingForm((uint)ap));
                    Print(ap);
                    mgr.DeleteAdHocSettingForm();
                    break;
                case "simple":
                    ap = AP();
                    Console.WriteLine("OpenSimpleSecurityForm returned " + mgr.OpenSimpleSecurityForm((uint)ap));
                    Print(ap);
                    mgr.DeleteSimpleSecurityForm();
                    break;
                default:
                    Console.Error.WriteLine(Usage);
                    return 2;
            }
            return 0;
        }
    }
}
