/*
 * Shows a modal message box with an OK, OK/Cancel or Yes/No button layout, an icon picked by mode
 * and a result flag the caller reads afterwards. The caller sets things up with SetMode,
 * SetTopMost and ShowMessage before the form is shown, because the Load handler is what applies
 * the icon and top-most state. The constructor opens a multi-language handle, and Dispose releases
 * it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using System.Runtime.InteropServices;

namespace eNMWirelessMgrUI
{
	/// <summary>
	/// Summary description for MessageDialog.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]	
	public class MessageDialog : Dialog
	{
		#region member variables
		private bool m_bTopMost;
		private int m_MultiHwd;
		/// <summary>
		/// Stays false unless YesOK is clicked. NoCancel resets it, and other ways of closing leave
		/// it unchanged.
		/// </summary>
		private bool m_isOKPressed = false;
		private int m_Mode = 0;
		/// <summary>
		/// Ends with a directory separator, so initImage can append bare file names.
		/// </summary>
		private string m_ResDir = "";

		private string lblOK = "OK";
		private string lblCancel = "Cancel";
		private string lblYes = "Yes";
		private string lblNo = "No";

		private string message1 = "Are you sure you want to change to this favorite network?";
		private string message2 = "Are you sure you want to leave the wireless device on but not connect to any wireless network? This will override the automatic connection to favorite networks.";
		private string message3 = "Are you sure you want to turn off your wireless device? This will override the selected wireless network";
		private string message4 = "You have messages from your friends. Please check the award below";
		#endregion

		public const int MODE_OK = 0;
		public const int MODE_OKCANCEL = 1;
		public const int MODE_YESNO = 2;
		private Alririo.Empowering.Windows.Forms.Label ShowText;
		private Alririo.Empowering.Windows.Forms.Button YesOK;
		private Alririo.Empowering.Windows.Forms.Button NoCancel;
		private Alririo.Empowering.Windows.Forms.PictureBox pictureBox1;
		private System.ComponentModel.Container components = null;

		#region "utility functions"
        [return: MarshalAs(UnmanagedType.U1)]
		public bool isOKPressed()
		{
		  return this.m_isOKPressed;
		}
        
		/// <summary>
		/// load images 
		/// </summary>
		private void initImage()
		{
			// The icon is loaded from the res folder. A mode outside 0–4 leaves the picture empty.
			// A missing file makes Image.FromFile throw.
			if( MODE_OK == m_Mode )	//information
			{
				Image img = Image.FromFile(m_ResDir + "info_icon_1.png");
				this.pictureBox1.Image = img;
			}
			else if ( MODE_OKCANCEL == m_Mode )	//confirm 
			{
				Image img = Image.FromFile(m_ResDir + "info_icon_2.png");
				this.pictureBox1.Image = img;
			}
			else if ( MODE_YESNO == m_Mode )	//warning
			{
				Image img = Image.FromFile(m_ResDir + "Help.png");
				this.pictureBox1.Image = img;
			}
			else if ( 3 == m_Mode )	//warning
			{
				Image img = Image.FromFile(m_ResDir + "Help.png");
				this.pictureBox1.Image = img;
			}
			else if ( 4 == m_Mode )	//Award
			{
				Image img = Image.FromFile(m_ResDir + "info_icon_3.png");
				this.pictureBox1.Image = img;
			}
		}
	
		#endregion

		public MessageDialog()
		{
			InitializeComponent();
			// Resolves the res folder beside this assembly, not the working directory. For
			// example, an assembly in C:\App gives C:\App\res\.
			m_ResDir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(MessageDialog).Assembly.Location), "res") + System.IO.Path.DirectorySeparatorChar;
			m_MultiHwd = Module.CreateMultiLangHandle();
		}

		/// <summary>
		/// Mode 0 shows OK only, 1 shows OK/Cancel and 2 shows Yes/No (as the twin FrmMessage).
		/// </summary>
		public void ShowMessage(int MODE_ID, string caption, string message)
		{
			this.ShowText.Text = message;
			this.Text = caption;
			switch (MODE_ID)
			{
				case MODE_OK:
					// With only one button, OK moves to x 322, the Cancel spot, so it sits at the
					// right edge. The other modes restore the designer's 212. Any other MODE_ID
					// leaves the buttons as they were.
					this.YesOK.Location = new Point(322, this.YesOK.Location.Y);
					this.NoCancel.Visible = false;
					this.YesOK.Text = lblOK;
					break;
				case MODE_OKCANCEL:
					this.YesOK.Location = new Point(212, this.YesOK.Location.Y);
					this.NoCancel.Visible = true;
					this.YesOK.Text = lblOK;
					this.NoCancel.Text = lblCancel;
					break;
				case MODE_YESNO:
					this.YesOK.Location = new Point(212, this.YesOK.Location.Y);
					this.NoCancel.Visible = true;
					this.YesOK.Text = lblYes;
					this.NoCancel.Text = lblNo;
					break;
			}
		}

		/// <summary>
		/// Stored only; the icon follows the mode when the dialog loads.
		/// </summary>
		public void SetMode(int Mode)
		{
			// initImage reads this when the form loads, so it must be set before showing. Values 3
			// and 4 only choose an icon and are not button layouts.
			m_Mode = Mode;
		}
        
		public void SetTopMost()
		{
			m_bTopMost = true;
		}

		protected override void Dispose( bool disposing )
		{
			//need to close multi language resource
			Module.DeleteMultiLangHandle(m_MultiHwd);

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// the icon initImage loaded from its file
				if(pictureBox1.Image != null)
				{
					pictureBox1.Image.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageDialog));
			this.ShowText = new Alririo.Empowering.Windows.Forms.Label();
			this.YesOK = new Alririo.Empowering.Windows.Forms.Button();
			this.NoCancel = new Alririo.Empowering.Windows.Forms.Button();
			this.pictureBox1 = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// ShowText
			// 
			this.ShowText.BackColor = System.Drawing.Color.Transparent;
			this.ShowText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ShowText.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.ShowText.Image2 = null;
			this.ShowText.ImageCount = 0;
			this.ShowText.Location = new System.Drawing.Point(109, 37);
			this.ShowText.Name = "ShowText";
			this.ShowText.Size = new System.Drawing.Size(305, 122);
			this.ShowText.TabIndex = 0;
			this.ShowText.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// YesOK
			// 
			this.YesOK.AutoResizeWithText = true;
			this.YesOK.BackColor = System.Drawing.Color.Transparent;
			this.YesOK.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.YesOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.YesOK.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.YesOK.Location = new System.Drawing.Point(212, 178);
			this.YesOK.Name = "YesOK";
			this.YesOK.Size = new System.Drawing.Size(105, 26);
			this.YesOK.TabIndex = 1;
			this.YesOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.YesOK.Click += new System.EventHandler(this.YesOK_Click);
			// 
			// NoCancel
			// 
			this.NoCancel.AutoResizeWithText = true;
			this.NoCancel.BackColor = System.Drawing.Color.Transparent;
			this.NoCancel.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.NoCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NoCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.NoCancel.Location = new System.Drawing.Point(322, 178);
			this.NoCancel.Name = "NoCancel";
			this.NoCancel.Size = new System.Drawing.Size(105, 26);
			this.NoCancel.TabIndex = 2;
			this.NoCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.NoCancel.Click += new System.EventHandler(this.NoCancel_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
			this.pictureBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.pictureBox1.Location = new System.Drawing.Point(32, 67);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(62, 62);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// MessageDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
			this.ClientSize = new System.Drawing.Size(440, 216);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.NoCancel);
			this.Controls.Add(this.YesOK);
			this.Controls.Add(this.ShowText);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MessageDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MessageDialog";
			this.Load += new System.EventHandler(this.MessageDialog_Load);
			this.Controls.SetChildIndex(this.ShowText, 0);
			this.Controls.SetChildIndex(this.YesOK, 0);
			this.Controls.SetChildIndex(this.NoCancel, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.ResumeLayout(false);

		}
		#endregion

		private void YesOK_Click(object sender, System.EventArgs e)
		{
			// The flag is set before Close so that isOKPressed returns the choice once ShowDialog
			// returns.
			m_isOKPressed = true;
			Close();
		}

		private void NoCancel_Click(object sender, System.EventArgs e)
		{
			m_isOKPressed = false;
			Close();
		}

		private void MessageDialog_Load(object sender, System.EventArgs e)
		{
			bool bTopMost = true;
			// Resets the picture to 62×62 before the icon is assigned.
			Size size = new Size(62,62);	
			this.pictureBox1.Size = size;
			initImage();
			
			// The form is top-most only if SetTopMost was called before it loaded. Otherwise
			// m_bTopMost is false, and this is turned back off.
			this.TopMost = true;
			if( m_bTopMost != bTopMost )
				this.TopMost = false;
		}
	}
}
