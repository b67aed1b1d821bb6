/*
 * Shows a dialog where the user turns VPN use on or off and picks either an entry from the RAS
 * phone book's VPN list or an external VPN program by its path. The constructor builds the
 * controls, replaces their placeholder captions with localized text, places two controls from
 * their neighbours' sizes, and then loads the list and the stored choice from the current user's
 * registry key. Between them, the checkbox and the two radio handlers decide which controls are
 * enabled, and the order in which their Checked values are set decides the final state. Remove
 * deletes a phone book entry at once through a native Module call, and Add and Edit open a
 * separate connection dialog. The registry values are written only when OK is pressed.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using Alririo.Empowering.Windows.Forms;

namespace eNet
{
	public partial class FrmVPNSettings : Dialog
	{
		/// <summary>
		/// These are Win32 heap flags passed to HeapAlloc in btnVPNEdit_Click. One zero-fills the
		/// block, and the other raises an exception instead of returning null when allocation
		/// fails.
		/// </summary>
		private const uint HEAP_GENERATE_EXCEPTIONS = 0x00000004;
		private const uint HEAP_ZERO_MEMORY = 0x00000008;

		private System.ComponentModel.Container components = new System.ComponentModel.Container();
		private Panel panel1;
		private Button btnOK;
		private Button btnCancel;
		private Button btnVPNRemove;
		private Button btnVPNEdit;
		private Button btnVPNAdd;
		private Button btnSelectVPN;
		private TextBox VPNProgram;
		private RadioButton RBVPNProgram;
		private RadioButton RBMSVPNProgram;
		private CheckBox CBenableVPN;
		private PictureBox pictureBox8;
		private Label lblVPNLocation;
		private Label lblRASVPN;
		private RadioListBox VPNList;
		private System.Windows.Forms.OpenFileDialog OpenDialog_Program1;
		private FrmMessage m_pMessageForm = null;
		/// <summary>
		/// This holds the add or edit dialog only while it is open. Both click handlers create a
		/// fresh one and reset this field to null after disposing it.
		/// </summary>
		private FrmAddRASConn m_pAddConnection = null;
		unsafe FileHeaderMgrAPI* m_pFileHeaderMgrAPI;
		private string caption;
		/// <summary>
		/// This supplies every caption through getText. It is disposed together with the components
		/// container in Dispose.
		/// </summary>
		private eNet.MultiLang.CMultiLang m_pMultiLang = new eNet.MultiLang.CMultiLang();
		/// <summary>
		/// The order matters. initText needs the controls that InitializeComponent creates. initUI
		/// reads sizes after the captions are set. initPage comes last because setting the checkbox
		/// fires the handlers that enable the other controls.
		/// </summary>
		public FrmVPNSettings()
		{
			InitializeComponent();
			initText();
			initUI();
			initPage();
		}
		/// <summary>
		/// This disposes the form directly through Dispose(true), without going through Close.
		/// </summary>
		public void ClosePage()
		{
			Dispose(true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing) 
		{
			if(disposing && components != null)
			{
				m_pMultiLang.Dispose();
				components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmVPNSettings));
			this.panel1 = new Alririo.Empowering.Windows.Forms.Panel();
			this.VPNList = new Alririo.Empowering.Windows.Forms.RadioListBox();
			this.btnVPNRemove = new Alririo.Empowering.Windows.Forms.Button();
			this.btnVPNEdit = new Alririo.Empowering.Windows.Forms.Button();
			this.btnVPNAdd = new Alririo.Empowering.Windows.Forms.Button();
			this.btnSelectVPN = new Alririo.Empowering.Windows.Forms.Button();
			this.VPNProgram = new Alririo.Empowering.Windows.Forms.TextBox();
			this.RBVPNProgram = new Alririo.Empowering.Windows.Forms.RadioButton();
			this.RBMSVPNProgram = new Alririo.Empowering.Windows.Forms.RadioButton();
			this.CBenableVPN = new Alririo.Empowering.Windows.Forms.CheckBox();
			this.pictureBox8 = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.lblVPNLocation = new Alririo.Empowering.Windows.Forms.Label();
			this.lblRASVPN = new Alririo.Empowering.Windows.Forms.Label();
			this.btnOK = new Alririo.Empowering.Windows.Forms.Button();
			this.btnCancel = new Alririo.Empowering.Windows.Forms.Button();
			this.OpenDialog_Program1 = new System.Windows.Forms.OpenFileDialog();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_btnClose
			// 
			this.m_btnClose.Location = new System.Drawing.Point(440, 10);
			this.m_btnClose.Name = "m_btnClose";
			// 
			// m_btnHelp
			// 
			this.m_btnHelp.Name = "m_btnHelp";
			// 
			// m_btnMin
			// 
			this.m_btnMin.Name = "m_btnMin";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.panel1.Controls.Add(this.VPNList);
			this.panel1.Controls.Add(this.btnVPNRemove);
			this.panel1.Controls.Add(this.btnVPNEdit);
			this.panel1.Controls.Add(this.btnVPNAdd);
			this.panel1.Controls.Add(this.btnSelectVPN);
			this.panel1.Controls.Add(this.VPNProgram);
			this.panel1.Controls.Add(this.RBVPNProgram);
			this.panel1.Controls.Add(this.RBMSVPNProgram);
			this.panel1.Controls.Add(this.CBenableVPN);
			this.panel1.Controls.Add(this.pictureBox8);
			this.panel1.Controls.Add(this.lblVPNLocation);
			this.panel1.Controls.Add(this.lblRASVPN);
			this.panel1.Location = new System.Drawing.Point(11, 58);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(446, 398);
			this.panel1.TabIndex = 1;
			// 
			// VPNList
			// 
			this.VPNList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(219)), ((System.Byte)(230)), ((System.Byte)(242)));
			this.VPNList.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.VPNList.Location = new System.Drawing.Point(41, 119);
			this.VPNList.Name = "VPNList";
			this.VPNList.SelectedIndex = -1;
			this.VPNList.Size = new System.Drawing.Size(365, 137);
			this.VPNList.TabIndex = 13;
			this.VPNList.SelectedIndexChanged += new System.EventHandler(this.VPNList_SelectedIndexChanged);
			// 
			// btnVPNRemove
			// 
			this.btnVPNRemove.AutoResizeWithText = true;
			this.btnVPNRemove.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.btnVPNRemove.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnVPNRemove.Enabled = false;
			this.btnVPNRemove.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnVPNRemove.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnVPNRemove.Location = new System.Drawing.Point(281, 264);
			this.btnVPNRemove.Name = "btnVPNRemove";
			this.btnVPNRemove.Size = new System.Drawing.Size(105, 26);
			this.btnVPNRemove.TabIndex = 16;
			this.btnVPNRemove.Text = "button4";
			this.btnVPNRemove.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnVPNRemove.Click += new System.EventHandler(this.btnVPNRemove_Click);
			// 
			// btnVPNEdit
			// 
			this.btnVPNEdit.AutoResizeWithText = true;
			this.btnVPNEdit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.btnVPNEdit.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnVPNEdit.Enabled = false;
			this.btnVPNEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnVPNEdit.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnVPNEdit.Location = new System.Drawing.Point(170, 264);
			this.btnVPNEdit.Name = "btnVPNEdit";
			this.btnVPNEdit.Size = new System.Drawing.Size(105, 26);
			this.btnVPNEdit.TabIndex = 15;
			this.btnVPNEdit.Text = "button3";
			this.btnVPNEdit.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnVPNEdit.Click += new System.EventHandler(this.btnVPNEdit_Click);
			// 
			// btnVPNAdd
			// 
			this.btnVPNAdd.AutoResizeWithText = true;
			this.btnVPNAdd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.btnVPNAdd.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnVPNAdd.Enabled = false;
			this.btnVPNAdd.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnVPNAdd.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnVPNAdd.Location = new System.Drawing.Point(59, 264);
			this.btnVPNAdd.Name = "btnVPNAdd";
			this.btnVPNAdd.Size = new System.Drawing.Size(105, 26);
			this.btnVPNAdd.TabIndex = 14;
			this.btnVPNAdd.Text = "button2";
			this.btnVPNAdd.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnVPNAdd.Click += new System.EventHandler(this.btnVPNAdd_Click);
			// 
			// btnSelectVPN
			// 
			this.btnSelectVPN.AutoResizeWithText = true;
			this.btnSelectVPN.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.btnSelectVPN.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnSelectVPN.Enabled = false;
			this.btnSelectVPN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnSelectVPN.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnSelectVPN.Location = new System.Drawing.Point(281, 356);
			this.btnSelectVPN.Name = "btnSelectVPN";
			this.btnSelectVPN.Size = new System.Drawing.Size(105, 26);
			this.btnSelectVPN.TabIndex = 20;
			this.btnSelectVPN.Text = "button1";
			this.btnSelectVPN.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnSelectVPN.Click += new System.EventHandler(this.btnSelectVPN_Click);
			// 
			// VPNProgram
			// 
			this.VPNProgram.Enabled = false;
			this.VPNProgram.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.VPNProgram.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.VPNProgram.Location = new System.Drawing.Point(112, 330);
			this.VPNProgram.MaxLength = 255;
			this.VPNProgram.Name = "VPNProgram";
			this.VPNProgram.Size = new System.Drawing.Size(296, 21);
			this.VPNProgram.TabIndex = 19;
			this.VPNProgram.Text = "";
			// 
			// RBVPNProgram
			// 
			this.RBVPNProgram.AutoResize = true;
			this.RBVPNProgram.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.RBVPNProgram.Enabled = false;
			this.RBVPNProgram.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.RBVPNProgram.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.RBVPNProgram.Location = new System.Drawing.Point(39, 301);
			this.RBVPNProgram.Name = "RBVPNProgram";
			this.RBVPNProgram.Size = new System.Drawing.Size(94, 18);
			this.RBVPNProgram.TabIndex = 17;
			this.RBVPNProgram.TabStop = true;
			this.RBVPNProgram.Text = "radioButton2";
			this.RBVPNProgram.CheckedChanged += new System.EventHandler(this.RBVPNProgram_CheckedChanged);
			// 
			// RBMSVPNProgram
			// 
			this.RBMSVPNProgram.AutoResize = true;
			this.RBMSVPNProgram.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.RBMSVPNProgram.Enabled = false;
			this.RBMSVPNProgram.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.RBMSVPNProgram.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.RBMSVPNProgram.Location = new System.Drawing.Point(39, 94);
			this.RBMSVPNProgram.Name = "RBMSVPNProgram";
			this.RBMSVPNProgram.Size = new System.Drawing.Size(94, 18);
			this.RBMSVPNProgram.TabIndex = 12;
			this.RBMSVPNProgram.TabStop = true;
			this.RBMSVPNProgram.Text = "radioButton1";
			this.RBMSVPNProgram.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.RBMSVPNProgram.CheckedChanged += new System.EventHandler(this.RBMSVPNProgram_CheckedChanged);
			// 
			// CBenableVPN
			// 
			this.CBenableVPN.AutoResize = true;
			this.CBenableVPN.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.CBenableVPN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.CBenableVPN.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.CBenableVPN.Location = new System.Drawing.Point(20, 65);
			this.CBenableVPN.Name = "CBenableVPN";
			this.CBenableVPN.Size = new System.Drawing.Size(84, 18);
			this.CBenableVPN.TabIndex = 11;
			this.CBenableVPN.Text = "checkBox1";
			this.CBenableVPN.CheckedChanged += new System.EventHandler(this.CBenableVPN_CheckedChanged);
			// 
			// pictureBox8
			// 
			this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
			this.pictureBox8.Location = new System.Drawing.Point(136, 75);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(282, 2);
			this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox8.TabIndex = 32;
			this.pictureBox8.TabStop = false;
			// 
			// lblVPNLocation
			// 
			this.lblVPNLocation.AutoSize = true;
			this.lblVPNLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblVPNLocation.DrawLine = false;
			this.lblVPNLocation.Enabled = false;
			this.lblVPNLocation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblVPNLocation.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblVPNLocation.Image2 = null;
			this.lblVPNLocation.ImageCount = 0;
			this.lblVPNLocation.Location = new System.Drawing.Point(55, 332);
			this.lblVPNLocation.Name = "lblVPNLocation";
			this.lblVPNLocation.Size = new System.Drawing.Size(37, 17);
			this.lblVPNLocation.TabIndex = 18;
			this.lblVPNLocation.Text = "label2";
			this.lblVPNLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRASVPN
			// 
			this.lblRASVPN.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblRASVPN.DrawLine = false;
			this.lblRASVPN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblRASVPN.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblRASVPN.Image2 = null;
			this.lblRASVPN.ImageCount = 0;
			this.lblRASVPN.Location = new System.Drawing.Point(18, 16);
			this.lblRASVPN.Name = "lblRASVPN";
			this.lblRASVPN.Size = new System.Drawing.Size(404, 42);
			this.lblRASVPN.TabIndex = 10;
			this.lblRASVPN.Text = "label1";
			this.lblRASVPN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnOK
			// 
			this.btnOK.AutoResizeWithText = true;
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
			this.btnOK.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnOK.Location = new System.Drawing.Point(242, 464);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(105, 26);
			this.btnOK.TabIndex = 21;
			this.btnOK.Text = "button1";
			this.btnOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoResizeWithText = true;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
			this.btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnCancel.Location = new System.Drawing.Point(352, 464);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 26);
			this.btnCancel.TabIndex = 22;
			this.btnCancel.Text = "button2";
			this.btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FrmVPNSettings
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
			this.ClientSize = new System.Drawing.Size(466, 497);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(444, 12);
			this.Name = "FrmVPNSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FrmVPNSettings";
			this.Controls.SetChildIndex(m_btnClose, 0);
			this.Controls.SetChildIndex(m_btnMin, 0);
			this.Controls.SetChildIndex(m_btnHelp, 0);
			this.Controls.SetChildIndex(panel1, 0);
			this.Controls.SetChildIndex(btnOK, 0);
			this.Controls.SetChildIndex(btnCancel, 0);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void initUI()
		{
			// Point and Size are structs, and the property returns a copy, so each value is
			// copied, changed and assigned back. Assigning to Location.X directly is not allowed.
			Point linePoint = pictureBox8.Location;
			// The separator line starts 3 px right of the checkbox. With the designer values it
			// lands at 20 + 84 + 3 = 107.
			linePoint.X = CBenableVPN.Location.X + CBenableVPN.Size.Width + 3;
			pictureBox8.Location = linePoint;

			Size lineSize = pictureBox8.Size;
			// With panel X 11, panel width 446 and line X 107, the width is 446 - 107 - 11 - 20 =
			// 308.
			lineSize.Width = -20 - pictureBox8.Location.X - panel1.Location.X + panel1.Size.Width;
			pictureBox8.Size = lineSize;
			Point pathPoint = VPNProgram.Location;
			// The path box starts 2 px right of its label. With the designer values that is 55 +
			// 37 + 2 = 94.
			pathPoint.X = lblVPNLocation.Location.X + lblVPNLocation.Size.Width + 2;
			VPNProgram.Location = pathPoint;

			Size pathSize = VPNProgram.Size;
			// This makes the path box's right edge line up with the Remove button's right edge.
			// With the designer values the width is 281 - 94 + 105 = 292.
			pathSize.Width = btnVPNRemove.Location.X - VPNProgram.Location.X + btnVPNRemove.Size.Width;
			VPNProgram.Size = pathSize;
		}

		private string getText(string tag)
		{
			return m_pMultiLang.getText(tag);
		}
		/// <summary>
		/// Turning VPN on always resets the choice to the RAS list. initPage relies on this by
		/// selecting the program radio only after it sets the checkbox.
		/// </summary>
		private void CBenableVPN_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.CBenableVPN.Checked == true)
			{
				RBVPNProgram.Enabled = true;
				RBMSVPNProgram.Enabled = true;
				// Order matters. Neither radio handler tests Checked, so clearing RBVPNProgram
				// runs its handler, which disables the list. Checking RBMSVPNProgram afterwards
				// runs the other handler, which enables it again.
				RBVPNProgram.Checked = false;
				RBMSVPNProgram.Checked = true;
				lblVPNLocation.Enabled = false ;
				VPNProgram.Enabled = false ;
				btnSelectVPN.Enabled = false;
				VPNList.Enabled = true ;
				btnVPNAdd.Enabled = true ;
				// Edit and Remove are enabled only while an entry is selected.
				if (VPNList.SelectedIndex != -1)
				{
					btnVPNEdit.Enabled = true;
					btnVPNRemove.Enabled = true;
				}
			}
			else
			{
				//Disable all
				RBVPNProgram.Enabled = false ;
				// Only Enabled changes here. The radios keep their Checked values, so btnOK_Click
				// still stores UseVPNProgram from RBVPNProgram while VPN is off.
				RBMSVPNProgram.Enabled = false ;
				lblVPNLocation.Enabled = false ;
				VPNProgram.Enabled = false ;
				btnSelectVPN.Enabled = false;
				VPNList.Enabled = false ;
				btnVPNAdd.Enabled = false ;
				btnVPNEdit.Enabled = false ;
				btnVPNRemove.Enabled = false;
			}
		}

		/// <summary>
		/// This closes without writing the registry. A Remove already done through
		/// DeleteRasConnection stays done.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void VPNList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (VPNList.SelectedIndex != -1)
			{
				btnVPNRemove.Enabled = true;
				btnVPNEdit.Enabled = true;
			}
			else
			{
				btnVPNRemove.Enabled = false;
				btnVPNEdit.Enabled = false;
			}
		}

		/// <summary>
		/// This loads the selected entry's stored data into two zeroed native buffers. It passes
		/// four strings, read at fixed offsets in those buffers, to the connection dialog in edit
		/// mode, and frees the buffers once the dialog has closed.
		/// </summary>
		private unsafe void btnVPNEdit_Click(object sender, System.EventArgs e)
		{
			IntPtr szEntryName;
			sbyte* pEntryName;
			if (VPNList.SelectedIndex > -1)
			{
				m_pAddConnection = new FrmAddRASConn();
				// The buffer is zero-filled, so every string read from it below ends at a
				// terminator even when GetRasConnectionData writes nothing into it.
				tagRASENTRYA *tmpRasEntryA = (tagRASENTRYA *)Module.HeapAlloc(Module.GetProcessHeap(), HEAP_ZERO_MEMORY, 2884u);
				tagRASCREDENTIALSA *tmpCredA = (tagRASCREDENTIALSA *)Module.HeapAlloc(Module.GetProcessHeap(), HEAP_GENERATE_EXCEPTIONS | HEAP_ZERO_MEMORY, 540u);
						
				// This is an unmanaged ANSI copy of the selected entry name. It stays alive until
				// the edit dialog closes and is released with Marshal.FreeHGlobal further down.
				szEntryName = Marshal.StringToHGlobalAnsi(VPNList.IndexOf(VPNList.SelectedIndex));
				pEntryName = (sbyte*)szEntryName.ToPointer();
				// This fills both buffers for the named entry. The same pointer is read again
				// below for the entry name itself.
				Module.GetRasConnectionData(pEntryName, tmpRasEntryA, tmpCredA);
				// Edit uses mode 1 with type 2, and Add uses mode 0 with the same type.
				m_pAddConnection.setType(2);
				// Each new string(sbyte*) makes a managed copy, so the dialog does not depend on
				// the unmanaged buffers freed afterwards.
				m_pAddConnection.SetConnectionData(
					new string(pEntryName),
					new string((sbyte *)tmpRasEntryA + 27),
					new string((sbyte *)tmpCredA + 8),
					new string((sbyte *)tmpCredA + 265));
				m_pAddConnection.SetMode(1);
				m_pAddConnection.ShowDialog(this);
				m_pAddConnection.Dispose();
				//Free memory
				Module.FreeRasEntry(tmpRasEntryA);
				Module.FreeRasCredentails(tmpCredA);
				Marshal.FreeHGlobal(szEntryName);				
				
				// Clearing the field keeps it from pointing at a disposed form.
				m_pAddConnection = null;
			}
		}

		/// <summary>
		/// This opens the connection dialog in add mode. When the dialog reports OK, it reloads the
		/// list and selects the entry whose name matches the dialog's phone book name.
		/// </summary>
		private void btnVPNAdd_Click(object sender, System.EventArgs e)
		{
			m_pAddConnection = new FrmAddRASConn();
			m_pAddConnection.setType(2);
			m_pAddConnection.SetMode(0);
			m_pAddConnection.ShowDialog(this);

			if (m_pAddConnection.GetisOK() == true)
			{
				//Refresh VPN List
				initVPNList();
				int count;
				int selectIndex = -1;
				// The name must be read here, before the dialog is disposed below.
				string vpnPhonebookName = m_pAddConnection.getPhoneBookName();

				for (count = 0; count < VPNList.Count; count++)
				{
					// string.Compare is case-sensitive. For example, with the list Office, Home
					// and the name Home, selectIndex becomes 1. With no match it stays -1 and the
					// selection is cleared.
					if (string.Compare(vpnPhonebookName, VPNList.IndexOf(count)) == 0)
					{
						selectIndex = count;
						break;
					}
				}
				VPNList.SelectedIndex = selectIndex;
			}
			
			// The dialog is disposed whether or not the user confirmed it.
			m_pAddConnection.Dispose();
			m_pAddConnection = null;
		}

		/// <summary>
		/// This runs on both check and uncheck, so the final state comes from whichever radio
		/// handler fires last.
		/// </summary>
		private void RBMSVPNProgram_CheckedChanged(object sender, System.EventArgs e)
		{
			lblVPNLocation.Enabled = false ;
			VPNProgram.Enabled = false ;
			btnSelectVPN.Enabled = false;
			VPNList.Enabled = true ;
			btnVPNAdd.Enabled = true ;
			// With nothing selected, Edit and Remove keep whatever state they already had.
			if (VPNList.SelectedIndex != -1)
			{
				btnVPNEdit.Enabled = true ;
				btnVPNRemove.Enabled = true ;
			}
		}

		/// <summary>
		/// This runs on both check and uncheck. It switches input from the RAS list to the program
		/// path and disables every list button.
		/// </summary>
		private void RBVPNProgram_CheckedChanged(object sender, System.EventArgs e)
		{
			lblVPNLocation.Enabled = true ;
			VPNProgram.Enabled = true ;
			btnSelectVPN.Enabled = true ;
			VPNList.Enabled = false ;
			btnVPNAdd.Enabled = false ;
			btnVPNEdit.Enabled = false ;
			btnVPNRemove.Enabled = false ;
		}

		// Where the VPN choice is kept: the product's key, beside the settings page's options.
		private const string VPN_KEY = @"Software\Alririo\eNet Management";

		/// <summary>
		/// Each designer placeholder caption, such as button1, is replaced by the text for its tag.
		/// </summary>
		private void initText()
		{
			this.Text = getText("TAG_VPN_TITLE");
			lblRASVPN.Text = getText("TAG_VPN_DESCRIPTION");
			CBenableVPN.Text = getText("TAG_VPN_ENABLE");
			RBMSVPNProgram.Text = getText("TAG_VPN_MS");
			RBVPNProgram.Text = getText("TAG_VPN_PROGRAM");
			lblVPNLocation.Text = getText("TAG_VPN_LOCATION");
			btnVPNAdd.Text = getText("TAG_VPN_ADD");
			btnVPNEdit.Text = getText("TAG_VPN_EDIT");
			btnVPNRemove.Text = getText("TAG_VPN_REMOVE");
			btnSelectVPN.Text = getText("TAG_VPN_BROWSE");
			btnOK.Text = getText("Common_OK");
			btnCancel.Text = getText("Common_Cancel");
		}

		/// <summary>
		/// Lists the phone book's VPN entries and shows the stored choice: VPN on or off, and the
		/// RAS list or the VPN program at its path.
		/// </summary>
		private void initPage()
		{
			initVPNList();
			// CreateSubKey opens the key or creates it empty. On a first run every GetValue then
			// falls back to its default, and VPN starts off.
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(VPN_KEY);
			VPNProgram.Text = (string)key.GetValue("VPNProgram", "");
			// The int casts expect DWORD values, which is how btnOK_Click writes them. Setting
			// Checked to true fires CBenableVPN_CheckedChanged. With 0 the checkbox stays
			// unchecked, no handler runs and the controls keep their disabled designer state.
			CBenableVPN.Checked = (int)key.GetValue("EnableVPN", 0) != 0;
			if (CBenableVPN.Checked && (int)key.GetValue("UseVPNProgram", 0) != 0)
			{
				// Clearing the RAS radio runs its handler first. Checking the program radio then
				// runs the other handler last, so the path box ends up enabled and the list
				// disabled.
				RBMSVPNProgram.Checked = false;
				RBVPNProgram.Checked = true;
			}
			key.Close();
		}

		/// <summary>
		/// The first call, with a null buffer, only reports the entry count. The second fills one
		/// 257-byte slot per name. With count 3 the buffer is 772 bytes and the names start at 0,
		/// 257 and 514. With count 0 it is 1 byte and the list ends up empty.
		/// </summary>
		private unsafe void initVPNList()
		{
			int count = 0;
			Module.GetRasConnectionList(2, null, &count);
			sbyte* names = stackalloc sbyte[257 * count + 1];
			Module.GetRasConnectionList(2, names, &count);
			// Clearing first lets Add and Remove call this again without duplicating entries.
			VPNList.Items.Clear();
			for (int i = 0; i < count; i++)
				VPNList.Items.Add(new string(names + 257 * i));
			VPNList.SelectedIndex = -1;
		}

		/// <summary>
		/// This deletes the selected entry from the phone book right away. It uses an unmanaged
		/// ANSI copy of the entry's name, frees that copy after the call, and then reloads the
		/// list.
		/// </summary>
		private unsafe void btnVPNRemove_Click(object sender, System.EventArgs e)
		{
			if (VPNList.SelectedIndex > -1)
			{
				IntPtr name = Marshal.StringToHGlobalAnsi(VPNList.IndexOf(VPNList.SelectedIndex));
				Module.DeleteRasConnection((sbyte*)name.ToPointer());
				Marshal.FreeHGlobal(name);
				initVPNList();
			}
		}

		/// <summary>
		/// The path changes only when the file dialog returns OK. Cancelling keeps the old text.
		/// </summary>
		private void btnSelectVPN_Click(object sender, System.EventArgs e)
		{
			if (OpenDialog_Program1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				VPNProgram.Text = OpenDialog_Program1.FileName;
		}

		/// <summary>
		/// This writes the three values that initPage reads, 1 or 0 for each flag plus the path
		/// string, and then closes. It writes them even when VPN is turned off.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(VPN_KEY);
			key.SetValue("EnableVPN", CBenableVPN.Checked ? 1 : 0);
			key.SetValue("UseVPNProgram", RBVPNProgram.Checked ? 1 : 0);
			key.SetValue("VPNProgram", VPNProgram.Text);
			key.Close();
			this.Close();
		}
	}
}
