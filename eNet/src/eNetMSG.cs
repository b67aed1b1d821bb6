/*
 * Holds the window message numbers exchanged through SendMessage and PostMessage between the
 * plugin, its widget, its panels and the tray window; sender and receiver must use the same value
 * for each.
 */
namespace eNet
{
	public class eNetMSG
	{
		public eNetMSG(){
		}

        public const int WM_USER = 0x400;
        public const int WM_QUERY_TRAY_STATE = 1334;
        public const int WM_RESULT_TRAY_STATE = 1335;


        public const int WM_ENABLE_BUTTON = 1336;
        public const int WM_DISABLE_BUTTON = 1337;

        public const int WM_ND_MAINDISPOSED = 0x50B;
        public const int WM_ND_MAINUIALIVE = 0x50C;
        public const int WM_ND_WIDGETDISPOSED = 0x50D;
        public const int WM_ND_WIDGETALIVE = 0x50E;
        public const int WM_ND_OPENWIRELESSMGRFORM = 1320;
        public const int WM_ND_CLOSEWIRELESSMGRFORM = 0x50A;
        public const int WM_ND_WLAN_JUMP_TO_FOREGROUND = 0x6CC;
        public const int WM_CMD_DISABLE = 1345;
    }
}
