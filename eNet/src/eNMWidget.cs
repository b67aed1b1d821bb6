/*
 * Runs a borderless, always-on-top status widget with a connection icon, a signal-strength
 * picture, WLAN and LAN labels, and a button that opens a drop-down list of access points. Status
 * changes arrive through eNetStatus, which swaps the icon, starts or stops the 50 ms animation
 * timer, and on entering or leaving APPUNEXEC calls eNetEnabled to switch between the enabled
 * layout and the disabled layout with its launch button. The access point list lstAP, the
 * drop-down form frm and the SelectedIndex property share selectedIndex and itemSelcted, keeping
 * labelAP and the two pictures in step with the chosen entry and raising SelectedIndexChanged.
 * Dragging the icon moves the form, and a click without a drag posts a message to another window
 * found by its title. Only the two image buttons and the icon are real child controls; the labels
 * and pictures are handed to AddPostControl, and the two backgrounds and the shadow are drawn in
 * OnPaintBackground.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using Alririo.Empowering.DrawingTools;
using System.Runtime.InteropServices;
using System.Threading;
using Label = System.Windows.Forms.Label;

namespace eNet
{
    /// <summary>
    /// Summary description for eNMWidget.
    /// </summary>
	public class eNMWidget : BaseWidget
	{
		#region Golbal varibles definision
		/// <summary>
		/// FindWindow and PostMessage are used only by callAP, which finds the target window by
		/// title and posts WM_ETFLAUNCH to it.
		/// </summary>
		[DllImport("user32.dll")]
		static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
		// Import PostMessage
		[DllImport("user32.dll")]
		static extern int PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);
		// Window message base ID
		const int WM_USER = 0x0400;
		// ETF Open Main UI Message ID
		const int WM_ETFLAUNCH = 0x0903;

		/// <summary>
		/// -1 means no selection; otherwise an index into lstAP, kept within -1..AP.Count-1 by the
		/// SelectedIndex setter.
		/// </summary>
		int selectedIndex = -1;
		/// <summary>
		/// Holds the selected entry object itself, so that lstAP_ItemChanged can find it again by
		/// reference after the list changes and its index shifts.
		/// </summary>
		ItemInTransDropDownForm itemSelcted = null;
	    /// <summary>
	    /// Distance in pixels from the right edge of a button bitmap to the left edge of the
	    /// drop-down arrow drawn by createButtonMap.
	    /// </summary>
	    static int g_nArrowMargin = 17;

	    /// <summary>
	    /// Raised when the selection changes through the drop-down, SelectedIndex, SetAPItem or a
	    /// change to lstAP; frm_SelectedIndexChanged raises it even when the index stays the same.
	    /// </summary>
	    public event EventHandler SelectedIndexChanged;

		/// <summary>
		/// CONNECTING and STATE_APPLYING both run the icon animation, APPUNEXEC switches to the
		/// disabled layout, and DISCONNECTED is handled by the default branch of the eNetStatus
		/// setter.
		/// </summary>
		public enum WidgetState
		{
			CONNECTED,
			CONNECTING,
			DISCONNECTED,
			APPUNEXEC,
			STATE_APPLYING,
		}

		/// <summary>
		/// Entries shown in the drop-down, exposed through AP; its ItemChanged event re-locates the
		/// current selection.
		/// </summary>
		ItemInTransDropDownFormArray lstAP = new ItemInTransDropDownFormArray();

		/// <summary>
		/// Starts true, but the constructor sets eNetEnabled to false, so the widget first shows
		/// the disabled layout.
		/// </summary>
		bool	m_bEnable = true;
		/// <summary>
		/// Starts at APPUNEXEC, which decides whether the eNetStatus setter will toggle eNetEnabled
		/// on the first status change.
		/// </summary>
		WidgetState m_nStatus = WidgetState.APPUNEXEC;

		System.ComponentModel.Container components = null;

		/// <summary>
		/// A WinForms timer, so Tick runs on the UI thread; it runs only while the status is
		/// CONNECTING or STATE_APPLYING.
		/// </summary>
		System.Windows.Forms.Timer timerIcon = new System.Windows.Forms.Timer();
		/// <summary>
		/// Fifteen animation frames cycled by timerIcon_Tick.
		/// </summary>
		ArrayList arrayAnimation = new ArrayList();
		/// <summary>
		/// Six signal images indexed by SignalStrength, so valid strengths are 0 to 5.
		/// </summary>
		ArrayList arraySignal = new ArrayList();
		/// <summary>
		/// Index of the animation frame currently shown.
		/// </summary>
		int nFrame = 0;
		/// <summary>
		/// Signal strength after clamping to the range of arraySignal.
		/// </summary>
		int nStrength = 0;

		#endregion

        private System.Windows.Forms.PictureBox pictureSignal;
        private System.Windows.Forms.PictureBox pictureEnableBG1;
        private System.Windows.Forms.PictureBox pictureImage1;
        private System.Windows.Forms.PictureBox pictureImage2;
        public Label labelWLAN;
        public Label labelStaticLAN;
        public Label labelLAN;
        public Label labelProfile;
        public ImageButton imageBtnAP;
        public Label labelAP;
        public Label labelStaticWLAN;
        private System.Windows.Forms.PictureBox pictureDisableBG1;
        public Label labelDisable;
        public Label labelDisableButton;
        public ImageButton imageButtonDisable;
        private System.Windows.Forms.PictureBox pictureIcon;
        private Alririo.Empowering.Windows.Forms.PictureBox pictureShadowBG;
        #region Constructor and Destructor
		/// <summary>
		/// Order matters here: both InitializeComponent methods must create every control before
		/// the eNetEnabled and eNetStatus setters touch them, and arraySignal must be filled before
		/// SignalStrength is set, because the setter skips the image update when the array is
		/// empty.
		/// </summary>
		public eNMWidget()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Creates the labels and pictures that eNetEnabled shows and hides; without it the
			// setter call at the end of construction would dereference null fields.
			InitializeComponent2();

            #region Load Animation into array
			// Load Animation into array
			arrayAnimation.Add(Resources.eNMWidget.Animation1);
			arrayAnimation.Add(Resources.eNMWidget.Animation2);
			arrayAnimation.Add(Resources.eNMWidget.Animation3);
			arrayAnimation.Add(Resources.eNMWidget.Animation4);
			arrayAnimation.Add(Resources.eNMWidget.Animation5);
			arrayAnimation.Add(Resources.eNMWidget.Animation6);
			arrayAnimation.Add(Resources.eNMWidget.Animation7);
			arrayAnimation.Add(Resources.eNMWidget.Animation8);
			arrayAnimation.Add(Resources.eNMWidget.Animation9);
			arrayAnimation.Add(Resources.eNMWidget.Animation10);
			arrayAnimation.Add(Resources.eNMWidget.Animation11);
			arrayAnimation.Add(Resources.eNMWidget.Animation12);
			arrayAnimation.Add(Resources.eNMWidget.Animation13);
			arrayAnimation.Add(Resources.eNMWidget.Animation14);
			arrayAnimation.Add(Resources.eNMWidget.Animation15);
			#endregion

			#region Load Signal into array
			arraySignal.Add(Resources.eNMWidget.Signal01);
			arraySignal.Add(Resources.eNMWidget.Signal02);
			arraySignal.Add(Resources.eNMWidget.Signal03);
			arraySignal.Add(Resources.eNMWidget.Signal04);
			arraySignal.Add(Resources.eNMWidget.Signal05);
			arraySignal.Add(Resources.eNMWidget.Signal06);
			#endregion

            // The inherited close button is placed near the right end of the 550-pixel-wide client
            // area.
            buttonClose.Location = new Point(500, 30);
			
			// Needed because m_nStatus already starts at APPUNEXEC, so the eNetStatus line below
			// does not toggle the layout; this call is what hides the enabled controls and shows
			// the disabled view.
			eNetEnabled = false;
			eNetStatus = WidgetState.APPUNEXEC;

			timerIcon.Interval = 50;
			// The timer is only configured here; eNetStatus starts it.
			timerIcon.Tick +=new EventHandler(timerIcon_Tick);

			// Goes through the setter, so pictureSignal shows the first signal image and is
			// repainted.
			SignalStrength = 0;

			imageBtnAP.Click +=new EventHandler(imageBtnAP_Click);		
            	
			lstAP.ItemChanged +=new EventHandler(lstAP_ItemChanged);
			
			// WinForms raises Click before MouseUp, so callAP still sees the noMove flag left by
			// any drag before mouseUpOnAPIcon resets it.
			pictureIcon.Click += new EventHandler(callAP);
			pictureIcon.MouseDown += new MouseEventHandler(mouseDownOnAPIcon);
			pictureIcon.MouseUp += new MouseEventHandler(mouseUpOnAPIcon);
			pictureIcon.MouseMove += new MouseEventHandler(mouseMoveOnAPIcon);
			OnPaint();
		}
        				
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// timerIcon and dragMutex are not held in components, so they are released here
			// explicitly.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// the connecting animation and the drag lock end with the widget
				timerIcon.Dispose();
				dragMutex.Close();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Builds the labels and pictures. Positions refer to the 550 × 126 client area, and fonts
		/// use pixel units so the text size does not follow the screen DPI.
		/// </summary>
		private void InitializeComponent2()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(eNMWidget));

            this.pictureEnableBG1 = new System.Windows.Forms.PictureBox();
            this.labelProfile = new Label();
            this.labelWLAN = new Label();
            this.pictureSignal = new System.Windows.Forms.PictureBox();
            this.labelStaticLAN = new Label();
            this.labelLAN = new Label();
            this.labelAP = new Label();
            this.pictureShadowBG = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.labelStaticWLAN = new Label();
            this.labelDisableButton = new Label();            
            this.pictureDisableBG1 = new System.Windows.Forms.PictureBox();
            this.labelDisable = new Label();
            this.pictureImage1 = new System.Windows.Forms.PictureBox();
            this.pictureImage2 = new System.Windows.Forms.PictureBox();                                                                
            //BG
            this.pictureEnableBG1.Image = Resources.eNMWidget.BG_Enable;
            // The enabled and disabled backgrounds occupy the same 550 × 106 area starting at y =
            // 20; eNetEnabled keeps only one of them visible, and OnPaintBackground draws
            // whichever matches m_bEnable.
            this.pictureEnableBG1.Location = new Point(0, 20);
            this.pictureEnableBG1.Name = "pictureEnableBG1";
            this.pictureEnableBG1.Size = new Size(550, 106);
            this.pictureEnableBG1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureEnableBG1.TabIndex = 0;
            this.pictureEnableBG1.TabStop = false;
            //pictureImage
            this.pictureImage1.Image = null;
            this.pictureImage1.Location = new Point(158, 66);
            this.pictureImage1.Name = "pictureImage1";
            this.pictureImage1.Size = new Size(80, 80);
            this.pictureImage1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureImage1.TabIndex = 1;
            this.pictureImage1.TabStop = false;
            // These pictures and labels are registered with AddPostControl and never added to
            // Controls, so they are not standalone child windows.
            AddPostControl(pictureImage1);
            this.pictureImage2.Image = null;
            this.pictureImage2.Location = new Point(174, 67);
            this.pictureImage2.Name = "pictureImage2";
            this.pictureImage2.Size = new Size(80, 80);
            this.pictureImage2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureImage2.TabIndex = 1;
            this.pictureImage2.TabStop = false;
            AddPostControl(pictureImage2);     
            
            this.labelProfile.BackColor = SystemColors.Control;
            this.labelProfile.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.labelProfile.ForeColor = Color.FromArgb(0, 50, 45);
            this.labelProfile.Location = new Point(129, 35);
            this.labelProfile.Name = "labelProfile";
            this.labelProfile.Size = new Size(343, 22);
            this.labelProfile.TabIndex = 2;
            // The labels are public, so code outside this class can replace this initial text.
            this.labelProfile.Text = "Profile: Office-WLAN";
            this.labelProfile.TextAlign = ContentAlignment.MiddleLeft;
            AddPostControl(labelProfile);
            // WLAN
            this.labelWLAN.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)0));
            this.labelWLAN.ForeColor = System.Drawing.Color.White;
            this.labelWLAN.Location = new Point(110, 90);
            this.labelWLAN.Name = "labelWLAN";
            this.labelWLAN.Size = new Size(157, 22);
            this.labelWLAN.TabIndex = 4;
            this.labelWLAN.Text = "Connected ( 100 Mpbs )";
            this.labelWLAN.TextAlign = ContentAlignment.MiddleLeft;
            AddPostControl(labelWLAN);

            // Initial image; the constructor overwrites it through SignalStrength.
            this.pictureSignal.Image = Resources.eNMWidget.Signal01;
            this.pictureSignal.Location = new Point(293, 90);
            this.pictureSignal.Name = "pictureSignal";
            this.pictureSignal.Size = new Size(44, 21);
            this.pictureSignal.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureSignal.TabIndex = 5;
            this.pictureSignal.TabStop = false;
            AddPostControl(pictureSignal);

            // LAN
            this.labelStaticLAN.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)0));
            this.labelStaticLAN.ForeColor = ColorTranslator.FromHtml("#FFFFFF");
            this.labelStaticLAN.Location = new Point(348, 66);
            this.labelStaticLAN.Name = "labelStaticLAN";
            this.labelStaticLAN.Size = new Size(116, 22);
            this.labelStaticLAN.TabIndex = 6;
            this.labelStaticLAN.Text = "LAN";
            this.labelStaticLAN.TextAlign = ContentAlignment.MiddleLeft;
            AddPostControl(labelStaticLAN);
            //labelLAN
            this.labelLAN.Name = "labelLAN";
            this.labelLAN.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)0));
            this.labelLAN.ForeColor = ColorTranslator.FromHtml("#FFFFFF");
            this.labelLAN.Location = new Point(348, 90);
            this.labelLAN.Size = new Size(172, 20);
            this.labelLAN.TabIndex = 7;
            this.labelLAN.Text = "Disconnected";
            this.labelLAN.TextAlign = ContentAlignment.MiddleLeft;
            AddPostControl(labelLAN);
            //labelAP
            this.labelAP.Name = "labelAP";
            this.labelAP.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)0));
            this.labelAP.ForeColor = System.Drawing.Color.White;
            this.labelAP.Location = new Point(192, 66);
            this.labelAP.Size = new Size(120, 16);
            this.labelAP.TabIndex = 9;
            // Stays empty until a selection, SetAPItem or SelectedIndex fills it.
            this.labelAP.Text = "";
            this.labelAP.TextAlign = ContentAlignment.MiddleLeft;
            AddPostControl(labelAP);

            
            // Neither added to Controls nor passed to AddPostControl; it appears only because
            // OnPaintBackground draws it.
            this.pictureShadowBG.BackColor = Color.Transparent;
            this.pictureShadowBG.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pictureShadowBG.Image = Resources.eNMWidget.IconShadow;
            this.pictureShadowBG.Location = new Point(24, 80);
            this.pictureShadowBG.Name = "pictureShadowBG";
            this.pictureShadowBG.Size = new Size(76, 33);
            this.pictureShadowBG.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureShadowBG.TabIndex = 10;
            this.pictureShadowBG.TabStop = false;

            // WLAN
            this.labelStaticWLAN.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.labelStaticWLAN.ForeColor = System.Drawing.Color.White;
            this.labelStaticWLAN.Location = new Point(108, 66);
            this.labelStaticWLAN.Name = "labelStaticWLAN";
            this.labelStaticWLAN.Size = new Size(42, 16);
            this.labelStaticWLAN.TabIndex = 11;
            this.labelStaticWLAN.Text = "WLAN";
            this.labelStaticWLAN.TextAlign = ContentAlignment.MiddleLeft;
            AddPostControl(labelStaticWLAN);
            //BG
            this.pictureDisableBG1.Image = Resources.eNMWidget.BG_Disable;
            this.pictureDisableBG1.Location = new Point(0, 20);
            this.pictureDisableBG1.Name = "pictureDisableBG1";
            this.pictureDisableBG1.Size = new Size(550, 106);
            this.pictureDisableBG1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureDisableBG1.TabIndex = 9;
            this.pictureDisableBG1.TabStop = false;
            // eNet disable
            this.labelDisable.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(136)));
            this.labelDisable.ForeColor = System.Drawing.Color.White;
            this.labelDisable.Location = new Point(110, 63);
            this.labelDisable.Name = "labelDisable";
            this.labelDisable.Size = new Size(384, 20);
            this.labelDisable.TabIndex = 12;
            this.labelDisable.Text = "Alririo eNet Management is turned off";
            this.labelDisable.TextAlign = ContentAlignment.MiddleCenter;
            AddPostControl(labelDisable);          

            this.labelDisableButton.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)0));
            this.labelDisableButton.ForeColor = System.Drawing.Color.White;
            // Uses the same position and size as imageButtonDisable (213, 84, 179 × 24). This
            // label supplies the visible text over that button, whose own text is turned off.
            this.labelDisableButton.Location = new Point(213, 84);
            this.labelDisableButton.Name = "labelDisableButton";
            this.labelDisableButton.Size = new Size(179, 24);
            this.labelDisableButton.TabIndex = 14;
            this.labelDisableButton.Text = "Launch";
            this.labelDisableButton.TextAlign = ContentAlignment.MiddleCenter;
            AddPostControl(labelDisableButton);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.imageBtnAP = new ImageButton();                                    
            this.pictureIcon = new System.Windows.Forms.PictureBox();            
            this.imageButtonDisable = new ImageButton();            
            this.SuspendLayout();
            // 
            // imageBtnAP
            // 
            this.imageBtnAP.SizeChanged += new EventHandler(imageBtnAP_SizeChanged);
            this.imageBtnAP.BackColor = Color.Transparent;
            this.imageBtnAP.Strechable = true;
            this.imageBtnAP.DisabledImage = null;
            this.imageBtnAP.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.imageBtnAP.HoveredImage = null;
            this.imageBtnAP.Location = new Point(150, 62);
            this.imageBtnAP.Name = "imageBtnAP";
            this.imageBtnAP.NormalImage = null;
            this.imageBtnAP.PressedImage = null;
            this.imageBtnAP.Size = new Size(179, 24);
            this.imageBtnAP.TabIndex = 8;
            this.imageBtnAP.TextVisiable = false;					            
            // 
            // pictureIcon
            // 
            this.pictureIcon.Image = Resources.eNMWidget.IconConnect;
            this.pictureIcon.Location = new Point(21, 0);
            this.pictureIcon.Name = "pictureIcon";
            this.pictureIcon.Size = new Size(80, 80);
            this.pictureIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureIcon.TabIndex = 1;
            this.pictureIcon.TabStop = false;
            this.pictureIcon.Cursor = Cursors.Hand;       
            // 
            // imageButtonDisable
            // 
            this.imageButtonDisable.SizeChanged += new EventHandler(imageButtonDisable_SizeChanged);
            this.imageButtonDisable.BackColor = Color.Transparent;
            this.imageButtonDisable.Strechable = true;
            this.imageButtonDisable.DisabledImage = null;
            this.imageButtonDisable.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.imageButtonDisable.HoveredImage = null;
            this.imageButtonDisable.Location = new Point(213, 84);
            this.imageButtonDisable.Name = "imageButtonDisable";
            this.imageButtonDisable.NormalImage = null;
            this.imageButtonDisable.PressedImage = null;
            this.imageButtonDisable.Size = new Size(179, 24);
            this.imageButtonDisable.TabIndex = 13;
            this.imageButtonDisable.Text = "Lunch";
            this.imageButtonDisable.TextVisiable = false;                                                      
            // 
            // eNMWidget
            // 
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new Size(550, 126);
            this.Controls.Add(this.imageButtonDisable);
            this.Controls.Add(this.imageBtnAP);                        
            this.Controls.Add(this.pictureIcon);                                    
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "eNMWidget";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "eNMWidget";
            this.TopMost = true;
            this.ResumeLayout(false);
		}
	    #endregion

	    #region Public property
		/// <summary>
		/// Setting the status updates the icon and the animation timer and repaints only the icon's
		/// bounds. For example, moving from APPUNEXEC to CONNECTING first turns on the enabled
		/// layout, then starts the animation from frame 0.
		/// </summary>
		public WidgetState eNetStatus
		{
			get { return m_nStatus; }
			set
			{
				// The layout changes only when crossing into or out of APPUNEXEC; a change such as
				// CONNECTED to DISCONNECTED leaves eNetEnabled alone.
				if (m_nStatus != WidgetState.APPUNEXEC && value == WidgetState.APPUNEXEC)
				{
					eNetEnabled = false;
				}

				if (m_nStatus == WidgetState.APPUNEXEC && value != WidgetState.APPUNEXEC)
				{
					eNetEnabled = true;
				}

				m_nStatus = value;
				// The switch reads the new value, so the comparisons above had to run before
				// m_nStatus was overwritten.
				switch (m_nStatus)
				{
					case WidgetState.CONNECTED:
						if (timerIcon.Enabled)
							timerIcon.Stop();
						pictureIcon.Image = Resources.eNMWidget.IconConnect;
						break;
					case WidgetState.CONNECTING:
					case WidgetState.STATE_APPLYING:
						// The frame is reset only when the timer is idle, so a change from
						// CONNECTING to STATE_APPLYING continues the running animation without
						// restarting it. The icon image is not changed here; the first tick shows
						// it.
						if (!timerIcon.Enabled)
						{
							nFrame = 0;
							timerIcon.Start();
						}
						break;
					case WidgetState.APPUNEXEC:
						if (timerIcon.Enabled)
							timerIcon.Stop();
						pictureIcon.Image = Resources.eNMWidget.IconDisable;
						break;
					// Reached by DISCONNECTED.
					default:
						if (timerIcon.Enabled)
							timerIcon.Stop();
                        pictureIcon.Image = Resources.eNMWidget.IconDisconnect;
						break;
				}
                // Repaints only the icon's rectangle rather than the whole widget.
                OnPaint(pictureIcon.Bounds);
			}
		}

		/// <summary>
		/// Shows the enabled group and hides the disabled group, or the reverse. It then calls
		/// CreateBG and repaints the whole widget, since the background changes as well.
		/// </summary>
		bool eNetEnabled
		{
			get { return m_bEnable; }
			set
			{
				m_bEnable = value;

                labelWLAN.Visible = m_bEnable;
                pictureSignal.Visible = m_bEnable;
                labelStaticLAN.Visible = m_bEnable;
                labelLAN.Visible = m_bEnable;
                imageBtnAP.Visible = m_bEnable;
                labelAP.Visible = m_bEnable;
                pictureEnableBG1.Visible = m_bEnable; 
                labelStaticWLAN.Visible = m_bEnable;
                pictureImage1.Visible = m_bEnable;
                pictureImage2.Visible = m_bEnable;

                pictureDisableBG1.Visible = !m_bEnable;
                labelDisable.Visible = !m_bEnable;
                labelDisableButton.Visible = !m_bEnable;
                imageButtonDisable.Visible = !m_bEnable;
				CreateBG();

                OnPaint();
			}
		}
		#endregion

		#region eNetFunction
		//Show eNet access point list
        public void callAP(object sender, EventArgs e)
        {
            #region Mouse
            // If the pointer moved while the button was held, this click only ends a drag, so the
            // drag state is reset and no message is posted.
            this.dragMutex.WaitOne();

            if (!this.noMove)
            {
                this.dragMutex.ReleaseMutex();
                cleanUpDrag();
                return;
            }
            this.dragMutex.ReleaseMutex();
            #endregion

            // A null class name lets FindWindow match any window class with this title; if no
            // window is found, nothing is sent.
            IntPtr FindHnd = FindWindow(null, "Alririo Empowering Technology");
            if (FindHnd != IntPtr.Zero)
            {
                // PostMessage queues the message and returns without waiting for the other window
                // to handle it.
                PostMessage(FindHnd, WM_ETFLAUNCH, 4000, 0);
            }

            // Resets the drag state even after a successful post, so the next press starts clean.
            cleanUpDrag();
        }

        #region Mouse
        /// <summary>
        /// Guards doDrag, noMove and previousLocation. It is created unowned, and every handler
        /// acquires and releases it around its own access.
        /// </summary>
        private Mutex dragMutex = new Mutex(false);
        private bool doDrag = false;
        /// <summary>
        /// Stays true until the first real movement during a press, which is what lets callAP tell
        /// a click from a drag.
        /// </summary>
        private bool noMove = true;
        private Point previousLocation = Point.Empty;

		public void mouseDownOnAPIcon(object sender, MouseEventArgs e) 
        {
            dragMutex.WaitOne();
            doDrag = true;
            // Screen coordinates are used because the form itself moves during the drag, so client
            // coordinates would shift along with it.
            this.previousLocation = this.PointToScreen(new Point(e.X, e.Y));
            dragMutex.ReleaseMutex();
        }

		public void mouseMoveOnAPIcon(object sender, MouseEventArgs e) 
        {
            this.dragMutex.WaitOne();
            if ( this.doDrag )
            {
                Point newLocation = this.PointToScreen(new Point(e.X, e.Y));

                // A move event that reports the same point is ignored, so pressing and releasing
                // without motion still counts as a click.
                if ( newLocation.X == this.previousLocation.X && newLocation.Y == this.previousLocation.Y)
                {                    
                    dragMutex.ReleaseMutex();
                    return;
                }
                // Moves the form by the pointer's movement: previous (400, 300) and new (405, 298)
                // shift the form 5 pixels right and 2 pixels up.
                this.Location = new Point(this.Location.X+newLocation.X-this.previousLocation.X, this.Location.Y+newLocation.Y-this.previousLocation.Y );
                this.previousLocation = newLocation;
                this.noMove = false;
                // The arrow cursor shows during a drag; cleanUpDrag restores the hand cursor.
                this.pictureIcon.Cursor = Cursors.Default;
            }
            dragMutex.ReleaseMutex();
        }

        /// <summary>
        /// Returns to the idle state: not dragging, no movement recorded, and the hand cursor on
        /// the icon.
        /// </summary>
        private void cleanUpDrag()
        {
            this.dragMutex.WaitOne();
            this.doDrag = false;
            this.noMove = true;
            this.previousLocation = Point.Empty;
            this.pictureIcon.Cursor = Cursors.Hand;
            this.dragMutex.ReleaseMutex();
        }


		public void mouseUpOnAPIcon(object sender, MouseEventArgs e) 
        {
            cleanUpDrag();
        }
        #endregion

		#endregion
		#region ImageBtnSizeChange
		/// <summary>
		/// The four state bitmaps are built to the button's exact size, so they are rebuilt on
		/// every resize. Old bitmaps are disposed first so each resize does not leak GDI handles.
		/// An empty size is skipped because createButtonMap would return null.
		/// </summary>
		private void imageBtnAP_SizeChanged(object sender, EventArgs e)
		{
			if (imageBtnAP.Size.IsEmpty)
				return;

			if (imageBtnAP.NormalImage != null)
				imageBtnAP.NormalImage.Dispose();
			imageBtnAP.NormalImage = createButtonMap(
				imageBtnAP.Size,
				Resources.eNMWidget.CL_N,
				Resources.eNMWidget.CM_N,
				Resources.eNMWidget.CR_N,
				Resources.eNMWidget.CA);

			if (imageBtnAP.HoveredImage != null)
				imageBtnAP.HoveredImage.Dispose();
			imageBtnAP.HoveredImage = createButtonMap(
				imageBtnAP.Size,
				Resources.eNMWidget.CL_H,
				Resources.eNMWidget.CM_H,
				Resources.eNMWidget.CR_H,
				Resources.eNMWidget.CA);

			if (imageBtnAP.DisabledImage != null)
				imageBtnAP.DisabledImage.Dispose();
			imageBtnAP.DisabledImage = createButtonMap(
				imageBtnAP.Size,
				Resources.eNMWidget.CL_D,
				Resources.eNMWidget.CM_D,
				Resources.eNMWidget.CR_D,
				Resources.eNMWidget.CA);

			if (imageBtnAP.PressedImage != null)
				imageBtnAP.PressedImage.Dispose();
			imageBtnAP.PressedImage = createButtonMap(
				imageBtnAP.Size,
				Resources.eNMWidget.CL_P,
				Resources.eNMWidget.CM_P,
				Resources.eNMWidget.CR_P,
				Resources.eNMWidget.CA);
		}

		/// <summary>
		/// Same rebuild as for imageBtnAP, but with a null arrow, so the launch button has no
		/// drop-down arrow.
		/// </summary>
		private void imageButtonDisable_SizeChanged(object sender, EventArgs e)
		{
			if (imageButtonDisable.Size.IsEmpty)
				return;

			if (imageButtonDisable.NormalImage != null)
				imageButtonDisable.NormalImage.Dispose();
			imageButtonDisable.NormalImage = createButtonMap(
				imageButtonDisable.Size,
				Resources.eNMWidget.CL_N,
				Resources.eNMWidget.CM_N,
				Resources.eNMWidget.CR_N,
				null);

			if (imageButtonDisable.HoveredImage != null)
				imageButtonDisable.HoveredImage.Dispose();
			imageButtonDisable.HoveredImage = createButtonMap(
				imageButtonDisable.Size,
				Resources.eNMWidget.CL_H,
				Resources.eNMWidget.CM_H,
				Resources.eNMWidget.CR_H,
				null);

			if (imageButtonDisable.DisabledImage != null)
				imageButtonDisable.DisabledImage.Dispose();
			imageButtonDisable.DisabledImage = createButtonMap(
				imageButtonDisable.Size,
				Resources.eNMWidget.CL_D,
				Resources.eNMWidget.CM_D,
				Resources.eNMWidget.CR_D,
				null);

			if (imageButtonDisable.PressedImage != null)
				imageButtonDisable.PressedImage.Dispose();
			imageButtonDisable.PressedImage = createButtonMap(
				imageButtonDisable.Size,
				Resources.eNMWidget.CL_P,
				Resources.eNMWidget.CM_P,
				Resources.eNMWidget.CR_P,
				null);
		}

		/// <summary>
		/// Measures each entry's text with frm's font and returns the widest width rounded up, or 0
		/// for an empty list. frm must already exist, which imageBtnAP_Click ensures by creating it
		/// before calling this.
		/// </summary>
		private int getFormWidth()
		{
			SizeF size = SizeF.Empty;
			Graphics g = frm.CreateGraphics();
			for (int i=0;i<lstAP.Count;i++)
			{
				ItemInTransDropDownForm item = lstAP[i] as ItemInTransDropDownForm;
				SizeF itemSize = g.MeasureString(item.m_strItem, frm.Font);
				if (itemSize.Width > size.Width)
					size = itemSize;
			}
			g.Dispose();
			return (int)Math.Ceiling(size.Width);
		}
        #endregion
		#region Other Event
	    private TransDropDownForm frm = null;
		/// <summary>
		/// Each click creates a new drop-down form, placed just below the button in screen
		/// coordinates.
		/// </summary>
		private void imageBtnAP_Click(object sender, EventArgs e)
		{
			frm = new TransDropDownForm();

			Point pt = new Point(imageBtnAP.Left, imageBtnAP.Bottom+2); //Avoid FORM cover image button
			pt = PointToScreen(pt);

			// Widest entry plus 60 pixels, but never narrower than the button. For example, a
			// widest text of 95.3 becomes 96, plus 60 gives 156, which is below 179, so the width
			// becomes 179.
			int nWidth = getFormWidth() + 60;
			if (nWidth < imageBtnAP.Width)
				nWidth = imageBtnAP.Width;
			
			frm.Show(this, lstAP, pt, nWidth, 2);
			frm.Activate();
            frm.SelectedIndexChanged += new EventHandler(frm_SelectedIndexChanged);
        }
		#region createButtonMap
		/// <summary>
		/// Composes a button bitmap from three slices: the left and right caps keep their own
		/// widths and the middle fills the gap between them. For a 179 × 24 size with 10-pixel
		/// caps, the left cap covers x 0–10, the right cap x 169–179 and the middle x 10–169. An
		/// optional arrow is drawn at its natural size at (179 − 17, 9) = (162, 9).
		/// </summary>
		private Bitmap createButtonMap(Size size, Bitmap bmLeft, Bitmap bmMid, Bitmap bmRight, Bitmap bmArrow)
		{
			if (size.IsEmpty)
				return null;
			Bitmap bmMap = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			if (bmMap == null)
				return null;
			Graphics  g = Graphics.FromImage(bmMap);
			if (g == null)
			{
				bmMap.Dispose();
				return null;
			}

		
			Bitmap bm;
			Rectangle rect, rectBase = new Rectangle(0, 0, size.Width, size.Height);
			bm = bmLeft;
			if (bm != null)
			{
				rect = new Rectangle(rectBase.Left, rectBase.Top, bm.Width, rectBase.Height);
				Drawing.DrawTexture(g,rect,bm); // Avoid image stretch
				// Shrinks the remaining area from the left by the cap width. Bottom equals Height
				// here because Top is 0.
				rectBase = new Rectangle(rectBase.Left + rect.Width, rectBase.Top, rectBase.Width - rect.Width, rectBase.Bottom);
			}
			bm = bmRight;
			if (bm != null)
			{
				rect = new Rectangle(rectBase.Right - bm.Width, rectBase.Top, bm.Width, rectBase.Height);
				Drawing.DrawTexture(g,rect,bm); // Avoid image stretch
				// Shrinks the remaining area from the right, so the middle slice is drawn only
				// between the two caps.
				rectBase = new Rectangle(rectBase.Left, rectBase.Top, rectBase.Width - rect.Width, rectBase.Bottom);
			}
			bm = bmMid;
			if (bm != null)
			{
				Drawing.DrawTexture(g,rectBase,bm); // Avoid image stretch
			}
			bm = bmArrow;
			if (bm != null)
			{
				rect = new Rectangle(size.Width - g_nArrowMargin, 9, bm.Width, bm.Height);
				g.DrawImage(bm, rect);
			}
			g.Dispose();

			return bmMap;
		}
		#endregion
        /// <summary>
        /// Runs when the user picks an entry in the drop-down. An index inside lstAP shows the
        /// entry; an out-of-range index or a non-item entry clears the selection to -1.
        /// </summary>
        private void frm_SelectedIndexChanged(object sender, EventArgs e)
        {
            TransDropDownForm trans = sender as TransDropDownForm;
            if (trans != null)
            {     
                // The index from the form is checked against the current lstAP, since the list may
                // have changed while the form was open.
                if (trans.SelectedIndex >= 0 && trans.SelectedIndex < lstAP.Count)
                {
                    selectedIndex = trans.SelectedIndex;
                    ItemInTransDropDownForm item = lstAP[selectedIndex] as ItemInTransDropDownForm;
                    if (item != null)
                    {
                        itemSelcted = item;
                        string strAP = item.m_strItem;

                        // Limit displayed length
                        if (strAP.Length > 13)
                            strAP = strAP.Substring(0, 13) + "...";
                        // Names longer than 13 characters are cut: "OfficeNetwork-5G" (16
                        // characters) becomes "OfficeNetwork...".
                        labelAP.Text = strAP;
                        pictureImage1.Image = item.m_bmPic1;
                        pictureImage2.Image = item.m_bmPic2;

                        OnPaint(pictureImage1.Bounds);
                        OnPaint(pictureImage2.Bounds);
                    }
                    else
                    {
                        itemSelcted = null;
                        pictureImage1.Image = null;
                        pictureImage2.Image = null;
                        labelAP.Text = "";
                        selectedIndex = -1;
                    }
                }
                else
                {
                    itemSelcted = null;
                    pictureImage1.Image = null;
                    pictureImage2.Image = null;
                    labelAP.Text = "";
                    selectedIndex = -1;
                }
            }
            // Raised even when the index is unchanged or the sender is not a TransDropDownForm.
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, new EventArgs());
            
            buttonClose.Visible = false;
        }
		#region Signal Animation

		/// <summary>
		/// Advances the connecting animation by one frame per tick and repaints only the icon's
		/// bounds.
		/// </summary>
		private void timerIcon_Tick(object sender, EventArgs e)
		{
			// The timer stops itself once the state is no longer CONNECTING or STATE_APPLYING, in
			// case a state change did not stop it.
			if (m_nStatus != WidgetState.CONNECTING && m_nStatus != WidgetState.STATE_APPLYING)
			{
				timerIcon.Stop();
				return;
			}

			if (arrayAnimation.Count == 0)
			{
				timerIcon.Stop();
				return;
			}

			// Increments before showing, so a freshly started animation shows frame 1 first, and
			// frame 0 appears when the index wraps from 14 to 15 and back to 0.
			nFrame++;
			if (nFrame >= arrayAnimation.Count)
				nFrame = 0;
			try
			{
				pictureIcon.Image = arrayAnimation[nFrame] as Bitmap;
                OnPaint(pictureIcon.Bounds);
			}
			catch {}		//Avoid Thread competition!
		}
		#endregion

		#region SetAPItem
		/// <summary>
		/// Shows an access point that is not taken from lstAP; the text is not truncated. Any list
		/// selection is dropped to -1 and the event raised, but itemSelcted is kept;
		/// lstAP_ItemChanged ignores it because it checks selectedIndex first.
		/// </summary>
		public void SetAPItem(string strAP, Bitmap bmImage1, Bitmap bmImage2)
		{			
			labelAP.Text = strAP;
			pictureImage1.Image = bmImage1;
			pictureImage2.Image = bmImage2;

			// Repaints the button's rectangle, where labelAP and the pictures sit.
			OnPaint(imageBtnAP.Bounds);
			if (selectedIndex != -1)
			{
				selectedIndex = -1;
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Keeps the selection pointing at the same entry after the list changes. Any open
		/// drop-down is closed because it shows the old list.
		/// </summary>
		private void lstAP_ItemChanged(object sender, EventArgs e)
		{			
			if (frm != null)
				frm.Close();

			// Searches by reference for the selected item. If it is now at index 4 instead of 2,
			// selectedIndex becomes 4 and the event is raised.
			if (selectedIndex != -1 && itemSelcted != null)
			{
				for (int i=0;i<lstAP.Count;i++)
				{
					if (lstAP[i] == itemSelcted)
					{
						if (selectedIndex != i)
						{
							selectedIndex = i;
                            if (SelectedIndexChanged != null)
                                SelectedIndexChanged(this, new EventArgs());
						}
					}
				}
				// The selected item left the list: the selection and its label are cleared.
				if (selectedIndex >= lstAP.Count || lstAP[selectedIndex] != itemSelcted)
					SelectedIndex = -1;
			}
			else
			{				
				// Handles a stale index whose item was already cleared: it is reset to -1 and the
				// event raised once.
				if (selectedIndex != -1)
				{
					selectedIndex = -1;
                    if (SelectedIndexChanged != null)
                        SelectedIndexChanged(this, new EventArgs());
				}
			}
		}
		#endregion
		#region Public property
		/// <summary>
		/// Returns the list itself, so callers change entries directly and rely on its ItemChanged
		/// event to update the selection.
		/// </summary>
		public ItemInTransDropDownFormArray AP
		{
			get { return lstAP; }
		}

		/// <summary>
		/// Clamps the value into 0..arraySignal.Count−1 before choosing an image: 9 becomes 5 (the
		/// sixth image) and −3 becomes 0. The clamped value is what the getter returns.
		/// </summary>
		public int SignalStrength
		{
			get { return nStrength; }
			set
			{
				nStrength = value;
				if (nStrength < 0)
					nStrength = 0;
				if(arraySignal.Count >0)
				{
					if (nStrength >= arraySignal.Count)
						nStrength = arraySignal.Count-1;
					pictureSignal.Image = arraySignal[nStrength] as Bitmap;
                    OnPaint(pictureSignal.Bounds);
				}
			}
		}

		/// <summary>
		/// Accepts −1..AP.Count−1, so an empty list allows only −1; anything else throws. The event
		/// is raised only when the value differs from the current one.
		/// </summary>
		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				if(value > AP.Count-1 || value < -1)
				{
					throw new ArgumentOutOfRangeException();
				}
				if(selectedIndex!=value)
				{
					selectedIndex = value;
					if (selectedIndex >= 0)
					{
						// An entry that is not an ItemInTransDropDownForm clears the selection
						// back to −1 instead of keeping the requested index.
						ItemInTransDropDownForm item = AP[selectedIndex] as ItemInTransDropDownForm;
						if (item != null)
						{
							string strAP = item.m_strItem;

                            // Limit displayed length
                            if (strAP.Length > 13)
                                strAP = strAP.Substring(0, 13) + "...";
							labelAP.Text = strAP;
							pictureImage1.Image = item.m_bmPic1;
							pictureImage2.Image = item.m_bmPic2;
							itemSelcted = item;
                            OnPaint(pictureImage1.Bounds);
                            OnPaint(pictureImage2.Bounds);
						}
						else
						{
							pictureImage1.Image = null;
							pictureImage2.Image = null;
							labelAP.Text = "";
							selectedIndex = -1;
							itemSelcted = null;
                            
						}	
					}
					else
					{
						pictureImage1.Image = null;
						pictureImage2.Image = null;
						labelAP.Text = "";
						selectedIndex = -1;
						itemSelcted = null;
                        
					}
					if (SelectedIndexChanged != null)
						SelectedIndexChanged(this,new EventArgs());	
				}
			}
		}    
	    #endregion
        #endregion
		#region OnPaint
		/// <summary>
		/// Left empty, so nothing extra is painted over child regions.
		/// </summary>
		protected override void OnChildPaint(Graphics g, Rectangle rectClip)
		{

		}

		protected override void OnChildPaint(Graphics g)
		{

		}

		/// <summary>
		/// Draws the background that matches m_bEnable, then the shadow, so the shadow lies on top
		/// of it.
		/// </summary>
		protected override void OnPaintBackground(Graphics g)
		{
			if (m_bEnable)
				DrawControl(g, pictureEnableBG1);
			else
				DrawControl(g, pictureDisableBG1);
            DrawControl(g, pictureShadowBG);
        }
		#endregion
	}
}
