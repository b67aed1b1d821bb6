/*
 * Implements the host framework's plugin interface for eNet management: it gives the host names,
 * icons, images and tooltip, and lazily creates the main page and the widget. Tray state arrives
 * by window messages. queryTrayStatus runs at construction, on a one-minute timer and on page
 * creation. It finds the tray window by class name and posts it a query carrying this control's
 * handle. The reply, WM_RESULT_TRAY_STATE, is stored by WndProc in m_eNetState and announced
 * through OnUpdateApp. The host then rereads the state-dependent images and tooltip. The page and
 * widget learn of each other's creation and disposal through messages sent from here.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Drawing;
using Alririo.Empowering.Framework.Interface;
using Alririo.Empowering.Framework.Interface.IPluginDelegates;
using Alririo.Empowering.Windows.Forms;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Security.Principal;
using Microsoft.Win32;
using eNet.MultiLang;
using eNMWirelessMgrUI;


namespace eNet
{
	public class eNetPlugin : Alririo.Empowering.Windows.Forms.UserControl, Alririo.Empowering.Framework.Interface.IPlugin{
		/// <summary>
		/// Used only by createCursor to load the drag-and-drop cursor from a file path.
		/// </summary>
		[DllImport("user32.dll",CharSet=CharSet.Unicode)] 
		public static extern IntPtr LoadCursorFromFile(String str); 

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(String className, String windowName);

        /// <summary>
        /// PostMessage queues the message and returns at once; SendMessage, below, waits until the
        /// target window has handled it.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int PostMessage(int hWnd, int msg, int wParam, int lParam);

        [DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int SendMessage(int hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// The tray's reply WParam is cast straight to this enum, so the numbering must match what
        /// the tray sends: 0 connected, 1 connecting, 2 disconnected, 3 disable, 4 off.
        /// </summary>
        public enum ALRIRIO_eNET_LAUNCH_BAR_STATE
        {
            eNetConnected = 0,
            eNetConnecting,
            eNetDisconnected,
            eNetDisable,
            eNetOff
        }

        /// <summary>
        /// Starting at eNetOff makes the first reply with any other state count as a change, and a
        /// missing tray window at startup fires no OnUpdateApp.
        /// </summary>
        ALRIRIO_eNET_LAUNCH_BAR_STATE m_eNetState = ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetOff;


        private readonly string appName = "Alririo eNet Management";
        private readonly int id = 4000;
        private readonly int order = 1000;
        private string tooltip = "Alririo eNet Management";
        private eNetWidget widget;
		private MainControl appPage = null;
		private System.Collections.ArrayList appFuncBtns = null;
		private ImageRadio Icon1,Icon2,Icon3;
		private readonly AppFeatureCollection appFeatures = null;
		private System.Windows.Forms.Cursor appDNDCursor = null;
		private System.Windows.Forms.Timer UpdateTimer = null;
		readonly Version version = typeof(eNetPlugin).Assembly.GetName().Version;
		private StringCollection versionCollection = null;
        CMultiLang multiLangText;

		private AlphaImageList  appHoverImage = null;
		private AlphaImageList  DisabledImage = null;
		private AlphaImageList  ConnectedImage = null;
		private AlphaImageList  DisconnectedImage = null;

        IntPtr hwd_Tray;
        WirelessMgr WirelessMgr;
		private readonly string cursorFile = "eNM.cur";

        /// <summary>
        /// queryTrayStatus runs before anything else; when the tray window exists, reading
        /// this.Handle inside it creates this control's window handle now, so the tray's reply has
        /// a window to reach.
        /// </summary>
        public eNetPlugin()
        {
            queryTrayStatus();
			multiLangText = new CMultiLang();
            appFeatures = new AppFeatureCollection();
            WindowsIdentity Identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal p = new WindowsPrincipal(Identity);
            // AdminAccount is added only for administrators, while GuestAccount is always added;
            // Widget and AppPage repeat the same administrator check.
            if (p.IsInRole(WindowsBuiltInRole.Administrator))
            {
                appFeatures.Add(AppFeature.AdminAccount);
            }
            appFeatures.Add(AppFeature.GuestAccount);
            appFuncBtns = new ArrayList();
            buildAppFunButtonList();
			UpdateTimer = new System.Windows.Forms.Timer();
			// 60000 ms, so a tray window that appears or goes away after construction is picked up
			// within a minute.
			UpdateTimer.Interval = 60000;
			UpdateTimer.Tick += new EventHandler(UpdateTimer_Tick);
			UpdateTimer.Enabled = true;

			// Each list holds a single image, so AppHoverImage chooses between whole lists rather
			// than indices.
			ConnectedImage = new AlphaImageList();
			ConnectedImage.Add(eNet.Resources.eNetPluginCommonResources.eNetConnected);

			DisconnectedImage = new AlphaImageList();
			DisconnectedImage.Add(eNet.Resources.eNetPluginCommonResources.eNetDisconnected);

			DisabledImage = new AlphaImageList();
			DisabledImage.Add(eNet.Resources.eNetPluginCommonResources.eNetDisabled);

        }

        /// <summary>
        /// Handled cases break rather than return, so every message, including those handled here,
        /// still reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m_eNetMSG)
        {
			switch (m_eNetMSG.Msg) 
			{

                case eNetMSG.WM_RESULT_TRAY_STATE:

                    // Only a changed state is stored. From eNetOff (4), a reply with WParam 0 sets
                    // eNetConnected; a repeated 0 does nothing, so unchanged one-minute polls do
                    // not make the host refresh.
                    if ((int)m_eNetState != (int)m_eNetMSG.WParam)
                    {
                        m_eNetState = (ALRIRIO_eNET_LAUNCH_BAR_STATE)((int)m_eNetMSG.WParam);
                        // Switching to off closes every existing panel and the widget page through
                        // ClosePage.
                        if (m_eNetState == ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetOff)
                        {
                            ClosePage();
                        }
                        // appHoverImage is set only inside the AppHoverImage getter, so
                        // OnUpdateApp fires only after the host has read that property at least
                        // once.
                        if (appHoverImage != null)
                        {
                            if (OnUpdateApp != null)
                            {
                                OnUpdateApp(this, null);
                            }
                        }
                    }
                    break;

                case eNetMSG.WM_QUERY_TRAY_STATE:
                    // Receiving this message here starts a fresh poll, so another window can
                    // request an immediate status update.
                    queryTrayStatus();
                    break;
                case eNetMSG.WM_ND_OPENWIRELESSMGRFORM:
                    // Each open request makes a new WirelessMgr that replaces the previous
                    // reference; the message's WParam is passed as the last argument.
                    WirelessMgr = new WirelessMgr();
                    WirelessMgr.OpenWirelessMgr(0, 0, 0, (int)m_eNetMSG.WParam);
                    break;
                case eNetMSG.WM_ND_CLOSEWIRELESSMGRFORM:
                    // If no open request has been handled yet, a fresh WirelessMgr is created just
                    // to call DeleteWirelessMgr on it.
                    if (WirelessMgr == null)
                        WirelessMgr = new WirelessMgr();
                    WirelessMgr.DeleteWirelessMgr();
                    break;
                case eNetMSG.WM_ENABLE_BUTTON:
                    // The three buttons are enabled or disabled together; they start disabled, so
                    // they stay unusable until WM_ENABLE_BUTTON arrives.
                    Icon1.Enabled = true;
                    Icon2.Enabled = true;
                    Icon3.Enabled = true;
                    break;
                case eNetMSG.WM_DISABLE_BUTTON:
                    Icon1.Enabled = false;
                    Icon2.Enabled = false;
                    Icon3.Enabled = false;
                    break;
            }


            base.WndProc(ref m_eNetMSG);
        }
        

		/// <summary>
		/// Creates the three radio-style buttons that pick which MainControl panel is visible.
		/// Icon1 starts checked, so the eNet panel is the first choice. Button names are fixed
		/// strings, while the texts come from CMultiLang.
		/// </summary>
		private void buildAppFunButtonList(){
			Icon1 = new ImageRadio();
			Icon2 = new ImageRadio();
			Icon3 = new ImageRadio();
			this.Icon1.BackColor = System.Drawing.Color.Transparent;
			this.Icon1.DisabledImage = eNet.Resources.eNetPluginCommonResources.Icon1_Disabled;
			this.Icon1.Enabled = false;
			this.Icon1.NormalImage = eNet.Resources.eNetPluginCommonResources.Icon1_Normal;
			this.Icon1.HoveredImage = eNet.Resources.eNetPluginCommonResources.Icon1_Hovered;
			this.Icon1.PressedImage = eNet.Resources.eNetPluginCommonResources.Icon1_Pressed;
			this.Icon1.Name = "eNet Management";
			this.Icon1.TextVisiable = true;
			this.Icon1.Checked = true;
			this.Icon2.BackColor = System.Drawing.Color.Transparent;
			this.Icon2.DisabledImage = eNet.Resources.eNetPluginCommonResources.Icon2_Disabled;
			this.Icon2.Enabled = false;
			this.Icon2.NormalImage = eNet.Resources.eNetPluginCommonResources.Icon2_Normal;
			this.Icon2.HoveredImage = eNet.Resources.eNetPluginCommonResources.Icon2_Hovered;
			this.Icon2.PressedImage = eNet.Resources.eNetPluginCommonResources.Icon2_Pressed;
			this.Icon2.TextVisiable = true;
			this.Icon2.Name = "Profile Manager";
			this.Icon3.BackColor = System.Drawing.Color.Transparent;
			this.Icon3.DisabledImage = eNet.Resources.eNetPluginCommonResources.Icon3_Disabled;
			this.Icon3.Enabled = false;
			this.Icon3.NormalImage = eNet.Resources.eNetPluginCommonResources.Icon3_Normal;
			this.Icon3.HoveredImage = eNet.Resources.eNetPluginCommonResources.Icon3_Hovered;
			this.Icon3.PressedImage = eNet.Resources.eNetPluginCommonResources.Icon3_Pressed;
			this.Icon3.TextVisiable = true;
			this.Icon3.Name = "Settings";

			this.Icon1.Text = multiLangText.getText("TAG_MAIN_BUTTON");
			this.Icon2.Text = multiLangText.getText("ProfileManager_title");
			this.Icon3.Text = multiLangText.getText("MainForm_Options");


			appFuncBtns.Add(Icon1);
			appFuncBtns.Add(Icon2);
			appFuncBtns.Add(Icon3);


			// Disposed removes a button from appFuncBtns, so AppFuncBtns can rebuild the list once
			// all three are gone; CheckedChanged drives the panel switching below.
			Icon1.Disposed += new EventHandler(AppFunBtn_Disposed);
			Icon2.Disposed += new EventHandler(AppFunBtn_Disposed);
			Icon3.Disposed += new EventHandler(AppFunBtn_Disposed);
			Icon1.CheckedChanged += new EventHandler(Icon1CheckChange);
			Icon2.CheckedChanged += new EventHandler(Icon2CheckChange);
			Icon3.CheckedChanged += new EventHandler(Icon3CheckChange);


        }
        /// <summary>
        /// Each handler acts only on the button that became checked, showing its panel and hiding
        /// the other two; the event from the button being unchecked does nothing. appPage is the
        /// MainControl built by AppPage.
        /// </summary>
        public void Icon1CheckChange(Object sender, EventArgs e)
        {
            if (Icon1.Checked == true)
            {
                appPage.eNet.Visible = true;
                appPage.pfMgr.Visible = false;
                appPage.Settings.Visible = false;
            }
        }
        public void Icon2CheckChange(Object sender, EventArgs e)
        {
            if (Icon2.Checked == true)
            {
                appPage.eNet.Visible = false;
                appPage.pfMgr.Visible = true;
                appPage.Settings.Visible = false;
            }
        }
        public void Icon3CheckChange(Object sender, EventArgs e)
        {
            if (Icon3.Checked == true)
            {
                appPage.eNet.Visible = false;
                appPage.pfMgr.Visible = false;
                appPage.Settings.Visible = true;
            }
        }

		public StringCollection Version{
			get{
				if (versionCollection==null){
					versionCollection = new StringCollection();
					versionCollection.Add(String.Format("{0},{1}.{2}.{3}",AppName,version.Major,version.Minor,version.Build));
				}
				return versionCollection;
			}				
		}
		public AppFeatureCollection AppFeatures{
			get { return appFeatures; }
		}
		public string AppName{
			get { return appName; }
		}
		/// <summary>
		/// Recomputed from m_eNetState on every read, so after OnUpdateApp the host gets localized
		/// text for the current state. The default branch catches a cast reply value outside the
		/// enum, such as 7, and returns the fixed app name.
		/// </summary>
		public string Tooltip{
			get {
                switch (m_eNetState)
                {
                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetConnected:
						tooltip = multiLangText.getText("IDS_BALLOON_STR03");
                        break;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetDisconnected:
                        tooltip = multiLangText.getText("IDS_BALLOON_STR04");
                        break;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetDisable:
                        tooltip = multiLangText.getText("TAG_DISABLED_STATE");
                        break;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetConnecting:
                        tooltip = multiLangText.getText("IDS_BALLOON_STR12");
                        break;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetOff:
                        tooltip = multiLangText.getText("TAG_WIDGET_DISABLED_LABEL");
                        break;

                    default:
                        tooltip = "Alririo eNet Management";
                        break;
                }

                return tooltip;
            }
        }
		public int ID{
			get { return id; }
		}
		public int Order{
			get { return order; }
		}
		public Image AppIcon{
			get { return eNet.Resources.eNetPluginCommonResources.AppIcon; }
		}
		/// <summary>
		/// Connecting shows the disconnected list and off shows the disabled list, matching
		/// AppFormImage. Assigning appHoverImage here is also what enables the OnUpdateApp call in
		/// WndProc.
		/// </summary>
		public AlphaImageList AppHoverImage
        {
			get
            {
                switch (m_eNetState)
                {
                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetConnected:
                        appHoverImage = ConnectedImage;
                        break;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetDisconnected:
                        appHoverImage = DisconnectedImage;
                        break;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetDisable:
                        appHoverImage = DisabledImage;
                        break;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetConnecting:
                        appHoverImage = DisconnectedImage;
                        break;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetOff:
                        appHoverImage = DisabledImage;
                        break;

                    default:
                        appHoverImage = DisabledImage;
                        break;

                }
                
                if (appHoverImage == null)
				{
					return DisabledImage;
				}
				return appHoverImage;
			}
		}
		public Image AppHoverTextImage{
			get { return eNet.Resources.eNetPluginCommonResources.AppHoverTextImage; }
		}
		/// <summary>
		/// Same state mapping as AppHoverImage, but it returns resource images directly and keeps
		/// no field.
		/// </summary>
		public Image AppFormImage{
			get
            {
                switch (m_eNetState)
                {
                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetConnected:
                        return eNet.Resources.eNetPluginCommonResources.AppFormImage;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetDisconnected:
                        return eNet.Resources.eNetPluginCommonResources.AppFormImageDisconnected;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetDisable:
                        return eNet.Resources.eNetPluginCommonResources.AppFormImageDisabled;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetConnecting:
                        return eNet.Resources.eNetPluginCommonResources.AppFormImageDisconnected;

                    case ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetOff:
                        return eNet.Resources.eNetPluginCommonResources.AppFormImageDisabled;

                    default:
                        return eNet.Resources.eNetPluginCommonResources.AppFormImageDisabled;

                }
            }
		}
		public Image AppFormTextImage{
			get { return eNet.Resources.eNetPluginCommonResources.AppFormTextImage; }
		}
		/// <summary>
		/// Created once on first read and only for administrators; other accounts get null here,
		/// whereas AppPage throws. The widget is told whether a page exists, and an existing page's
		/// eNet panel is told synchronously that a widget is alive. The Disposed handlers below
		/// keep this pairing in step when either side goes away.
		/// </summary>
		public Form Widget{
			get{
				if (this.widget==null){
                    WindowsIdentity Identity = WindowsIdentity.GetCurrent();
                    WindowsPrincipal p = new WindowsPrincipal(Identity);
                    if (!p.IsInRole(WindowsBuiltInRole.Administrator))
                    {
                        return null;
                    }
				
					widget=new eNetWidget(this.Handle,(appPage!=null));
					
					widget.Disposed+= new EventHandler(eNetWidget_Disposed);
					if(appPage!=null)
					{
						SendMessage(appPage.eNet.Handle.ToInt32(), eNetMSG.WM_ND_WIDGETALIVE, 0, 0);

					}


				}
				return widget;
			}
		}

		/// <summary>
		/// Clearing the field lets the next Widget read build a new widget; an open page is then
		/// told synchronously that the widget is gone.
		/// </summary>
		void eNetWidget_Disposed(Object sender,EventArgs e){
			this.widget=null;

			if(this.appPage!=null)
			{
				SendMessage(appPage.eNet.Handle.ToInt32(), eNetMSG.WM_ND_WIDGETDISPOSED, 0, 0);

			}
		}
		/// <summary>
		/// Non-administrators get a SecurityException. After creation, any widget is notified and
		/// the tray is polled at once. The new page thus gets a state reply, or a disable command
		/// when no tray window exists, without waiting for the timer.
		/// </summary>
		public System.Windows.Forms.UserControl AppPage{
			get{
				if (this.appPage==null){
                    WindowsIdentity Identity = WindowsIdentity.GetCurrent();
                    WindowsPrincipal p = new WindowsPrincipal(Identity);
                    if (!p.IsInRole(WindowsBuiltInRole.Administrator))
                    {
                        throw new System.Security.SecurityException("Limited account");
                    }

					appPage = new MainControl(this.Handle,(widget!=null));
					appPage.Disposed+= new EventHandler(appPage_Disposed);
		
					if(widget!=null)
					{
						SendMessage(widget.Handle.ToInt32(), eNetMSG.WM_ND_MAINUIALIVE, 0, 0);
					}
					queryTrayStatus();
				}
				return this.appPage;
			}
		}

		/// <summary>
		/// Clearing the field makes the next AppPage read build a fresh page, and an existing
		/// widget is told the main page is gone.
		/// </summary>
		void appPage_Disposed(Object sender,EventArgs e){
			this.appPage=null;
			if(this.widget!=null)
			{
				SendMessage(widget.Handle.ToInt32(),eNetMSG.WM_ND_MAINDISPOSED, 0, 0);
			}
		}
		/// <summary>
		/// The list is rebuilt only when every button has been disposed and removed; a partly
		/// emptied list is returned as it is, and a rebuild replaces Icon1 to Icon3.
		/// </summary>
		public ArrayList AppFuncBtns{
			get{
				if (this.appFuncBtns.Count == 0){
					this.buildAppFunButtonList();
				}
				return this.appFuncBtns;
			}

		}
		public void ShowWidget(){
			widget.showWidget();
		}
		public void CloseWidget(){
			widget.Close();
		}
		public void HideWidget(){
			widget.hideWidget();
		}
		/// <summary>
		/// Acts only when a page exists: the eNet panel launches the tray first, then the page is
		/// shown.
		/// </summary>
		public void ShowPage(){
			if(this.appPage != null){
				appPage.eNet.LaunchTray();
				appPage.Show();
			}
		}
		public void HidePage(){
			this.appPage.Hide();
		}
		public event UpdateHandler OnUpdateApp;
		public int AppHoverImageInterval{
			get{ return -1; }
		}
		/// <summary>
		/// The cursor is loaded from file on first read and reused after that.
		/// </summary>
		public Cursor AppDNDCursor{
			get{
				if (this.appDNDCursor == null){
					this.createCursor();
				}
				return this.appDNDCursor;
			}
		}
		/// <summary>
		/// Forwards the close to each panel and to the widget, each only if it exists; WndProc
		/// calls this when the tray reports off.
		/// </summary>
		public void ClosePage(){
			if (this.appPage!=null){
                appPage.eNet.ClosePage();
                appPage.pfMgr.ClosePage();
                appPage.Settings.ClosePage();
			}

			if(widget!=null){
				widget.ClosePage();
			}
		}

		// The tray poll ends with the control: its tick would ask a disposed control for its handle.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				UpdateTimer.Dispose();
			base.Dispose(disposing);
		}
        /// <summary>
        /// Each checked button opens help for its own panel; since the buttons switch panels as a
        /// radio group, this follows the visible panel.
        /// </summary>
        public void LaunchHelp()
        {
            if (Icon1.Checked == true)
            {
                appPage.eNet.ShowHelp();
            }
            if (Icon2.Checked == true)
            {
                appPage.pfMgr.ShowHelp();
            }
            if (Icon3.Checked == true)
            {
                appPage.Settings.ShowHelp();
            }
        }
		/// <summary>
		/// For an install path of C:\App, the cursor is read from C:\App\res\eNM.cur.
		/// </summary>
		public void createCursor(){
			string path = String.Format(@"{0}\res\{1}",multiLangText.getInstallPath(),cursorFile);
			IntPtr hCsr = LoadCursorFromFile(path);
			appDNDCursor = new Cursor(hCsr);
		}

		private void UpdateTimer_Tick(object sender, EventArgs e)
		{
            queryTrayStatus();
		}

		/// <summary>
		/// sender is the disposed button; removing it lets AppFuncBtns see an empty list and
		/// rebuild.
		/// </summary>
		private void AppFunBtn_Disposed(Object sender,EventArgs e){
			appFuncBtns.Remove(sender);
		}

        /// <summary>
        /// With no tray window, the state is forced to eNetOff, with OnUpdateApp only on a change,
        /// and an open page's eNet panel is posted WM_CMD_DISABLE on every poll. Otherwise the
        /// query goes out with this control's handle as WParam, telling the tray where to reply.
        /// The answer arrives later in WndProc, not here.
        /// </summary>
        private void queryTrayStatus()
        {
            hwd_Tray = getTrayHandle();
            if (hwd_Tray == IntPtr.Zero)
            {
                if (m_eNetState!= ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetOff)
                {
                    m_eNetState = ALRIRIO_eNET_LAUNCH_BAR_STATE.eNetOff;
                    if (OnUpdateApp != null)
                    {
                        OnUpdateApp(this, null);
                    }
                }
                if (appPage != null)
                {
                    PostMessage(appPage.eNet.Handle.ToInt32(), eNetMSG.WM_CMD_DISABLE, 0, 0);
                }
            }
            else
            {
                PostMessage(hwd_Tray.ToInt32(), eNetMSG.WM_QUERY_TRAY_STATE, this.Handle.ToInt32(), 0);
            }
        }

        /// <summary>
        /// The tray window is matched by class name only, since the window name is null;
        /// IntPtr.Zero means no such window exists.
        /// </summary>
        private IntPtr getTrayHandle()
        {
            String className = "Alririo eNet Management";
            return FindWindow(className, null);
        }

	}
}
