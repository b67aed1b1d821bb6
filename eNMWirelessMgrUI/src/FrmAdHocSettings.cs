/*
 * Edits a caller-owned settings structure, reached through a raw pointer, covering the static IP,
 * subnet, gateway, encryption choice, key index and network key. The caller passes the pointer
 * with SetCurrentAP, which also shows the network name, and then shows the form; the
 * VisibleChanged handler fills the editors from that structure. Construction builds the controls,
 * registers labels and buttons for translated text, fills the combo boxes, and then realigns
 * controls to the translated label widths. OK validates the IP address, writes every value back
 * into the same structure and records the press, while Cancel just closes. The caller reads
 * isOKPressed afterwards to learn whether the structure was written.
 */
namespace eNMWirelessMgrUI
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public partial class FrmAdHocSettings : Alririo.Empowering.Windows.Forms.Dialog
	{
        private Alririo.Empowering.Windows.Forms.Panel PnlDialog;      
        private Alririo.Empowering.Windows.Forms.PictureBox PboxTitle;
		private Alririo.Empowering.Windows.Forms.PictureBox pictureBox2;
		private Alririo.Empowering.Windows.Forms.PictureBox pictureBox3;
		private Alririo.Empowering.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel PnlWEP;
        private System.Windows.Forms.Panel PnlStatic;
		private Alririo.Empowering.Windows.Forms.Label lblNetworkName;
		private Alririo.Empowering.Windows.Forms.Label lblSSID;
		private Alririo.Empowering.Windows.Forms.Label lblIPAddr;
		private Alririo.Empowering.Windows.Forms.Label lblSubnetAddr;
		private Alririo.Empowering.Windows.Forms.Label lblGatewayAddr;
		private Alririo.Empowering.Windows.Forms.Label Label2;
		private Alririo.Empowering.Windows.Forms.IPAddress GatewayMaskEdit;
		private Alririo.Empowering.Windows.Forms.IPAddress SubnetMaskEdit;
		private Alririo.Empowering.Windows.Forms.IPAddress IPMaskEdit;
		private Alririo.Empowering.Windows.Forms.Button btnOK;
		private Alririo.Empowering.Windows.Forms.Button btnCancel;
		private Alririo.Empowering.Windows.Forms.Label lblNetworkAuth;
		private Alririo.Empowering.Windows.Forms.Label lblEncryption;
		private Alririo.Empowering.Windows.Forms.Label Label3;
		private Alririo.Empowering.Windows.Forms.ComboBox ComboBNetworkAuth;
		private Alririo.Empowering.Windows.Forms.ComboBox ComboBSecurity;
		private Alririo.Empowering.Windows.Forms.Label lblKeyType1;
		private Alririo.Empowering.Windows.Forms.Label lblMessage3;
        private Alririo.Empowering.Windows.Forms.TextBox EditEncryptionKey1;
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Handle returned by Module.CreateMultiLangHandle in initText; Dispose passes it back to
        /// DeleteMultiLangHandle.
        /// </summary>
        private int m_MultiHwd = 0;

        private Alririo.Empowering.Windows.Forms.Label lblMessage1;
        private string m_currentDir = "";        
        /// <summary>
        /// Key index that OK writes to the structure; only ComboBKeyIndex_SelectedIndexChanged
        /// updates it, so it starts at 0 until a selection is made.
        /// </summary>
        private int m_oldKeyIndex = 0;
        /// <summary>
        /// Set only by btnOK_Click, just before the form closes.
        /// </summary>
        private bool m_isOKPressed = false;
        /// <summary>
        /// Null until SetCurrentAP is called; initPage skips its reads while this is null.
        /// </summary>
        private unsafe ALRIRIO_ENM_WLAN_AP_SETTINGS* m_pAPSettings = null;
        private string szWEP1;
        private string szWEP2;
        private string szWEP3;
        private string szWEP4;
        private Alririo.Empowering.Windows.Forms.Label lblKeyIndex;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBKeyIndex1;
        private Alririo.Empowering.Windows.Forms.ComboBox ComboBKeyIndex;


        private void initPos()
        {
            // Overrides the MiddleLeft alignment set in InitializeComponent so a long, wrapped
            // message starts at the top of its 64-pixel-high label.
            lblMessage3.TextAlign = ContentAlignment.TopLeft;

            // NetworkName
            lblSSID.Location = new Point(
                lblNetworkName.Location.X+lblNetworkName.Size.Width-2,
                lblSSID.Location.Y
                );

            // SSID
            pictureBox2.Location = new Point(Label2.Location.X+Label2.Size.Width, pictureBox2.Location.Y);
            // Stretches the separator from the end of Label2 to x = 425; with Label2 at 17 and
            // width 40 the line starts at 57 and is 368 wide.
            pictureBox2.Size     = new Size(425 - (Label2.Location.X+Label2.Size.Width), pictureBox2.Size.Height);

            // Encryption
            pictureBox4.Location = new Point(Label3.Location.X+Label3.Size.Width, pictureBox4.Location.Y);
            // Same rule for the encryption separator; if Label3 grows past x = 425 the width turns
            // negative.
            pictureBox4.Size     = new Size(425 - (Label3.Location.X+Label3.Size.Width), pictureBox4.Size.Height);

            // KeyMSG
            EditEncryptionKey1.Location = new Point(lblKeyType1.Location.X + lblKeyType1.Size.Width, EditEncryptionKey1.Location.Y);
            
            // Uses the widths after translation, so initPos must run after initText; the labels
            // are AutoSize, so their widths follow the translated text.
            int offset_X = Math.Max(Math.Max(lblIPAddr.Size.Width, lblSubnetAddr.Size.Width), lblGatewayAddr.Size.Width);
            // Shifts the three address editors together so the left edge of IPMaskEdit sits just
            // past the widest of the three address labels; the offset is measured from lblIPAddr,
            // so all labels are assumed to share its X.
            int offsetIP = offset_X - IPMaskEdit.Location.X + lblIPAddr.Location.X;            
            // With the designer values (label widths 37, lblIPAddr at x = 17, IPMaskEdit at x =
            // 153), offsetIP = 37 - 153 + 17 = -99, so all three editors move left to x = 54.
            IPMaskEdit.Location     = new Point(IPMaskEdit.Location.X + offsetIP, IPMaskEdit.Location.Y);
            SubnetMaskEdit.Location = new Point(SubnetMaskEdit.Location.X + offsetIP, SubnetMaskEdit.Location.Y);
            GatewayMaskEdit.Location = new Point(GatewayMaskEdit.Location.X + offsetIP, GatewayMaskEdit.Location.Y);

            int combobox_X = Math.Max(lblNetworkAuth.Size.Width ,lblEncryption.Size.Width);
            // Same alignment for the two combo boxes, keyed to the wider of the authentication and
            // encryption labels and measured from lblNetworkAuth.
            int combobox_offset = combobox_X - ComboBNetworkAuth.Location.X + lblNetworkAuth.Location.X;
            // With the designer values, combobox_offset = 40 - 153 + 17 = -96, so both combo boxes
            // move from x = 153 to x = 57.
            ComboBNetworkAuth.Location  = new Point(ComboBNetworkAuth.Location.X + combobox_offset, ComboBNetworkAuth.Location.Y); 
            ComboBSecurity.Location     = new Point(ComboBSecurity.Location.X + combobox_offset, ComboBSecurity.Location.Y);
           
            // Puts the key index combo right after its label; with the designer size of 44 it
            // lands at x = 44 inside PnlStatic.
            ComboBKeyIndex.Location = new Point(lblKeyIndex.Location.X + lblKeyIndex.Size.Width, ComboBKeyIndex.Location.Y);
        }

        public FrmAdHocSettings()
        {
            // The order matters: controls must exist before initText registers their handles, and
            // initPos reads label widths that only settle after translation.
            InitializeComponent();
            initText();
            initPos();
        }

        private void initText()
        {
            // Reading Handle on each control creates its window handle if needed, so every label,
            // the form and both buttons have a handle to register under a key built from
            // "FrmAdHocSettings_" and the control's Name.
            m_MultiHwd = Module.CreateMultiLangHandle();
            Alririo.Empowering.Windows.Forms.Label[] labels = { lblNetworkName, Label2, lblIPAddr, lblSubnetAddr, lblGatewayAddr, Label3, lblNetworkAuth, lblEncryption, lblMessage1, lblKeyIndex, lblKeyType1, lblMessage3 };
            foreach (Alririo.Empowering.Windows.Forms.Label label in labels)
                Module.RegisterMultiLangInstance(label.Handle.ToInt32(), "FrmAdHocSettings_" + label.Name);
            Module.RegisterMultiLangInstance(this.Handle.ToInt32(), "FrmAdHocSettings");
            Module.RegisterMultiLangInstance(btnOK.Handle.ToInt32(), "FrmAdHocSettings_btnOK");
            Module.RegisterMultiLangInstance(btnCancel.Handle.ToInt32(), "FrmAdHocSettings_btnCancel");
            Module.TranslateMultiLangInstance(m_MultiHwd);
            // Only one authentication choice is offered, and the designer disables this combo box
            // and its label.
            ComboBNetworkAuth.Items.Add("Open");
            ComboBNetworkAuth.SelectedIndex = 0;
            // Index 0 is no encryption (PnlWEP holds only its message), 1 is WEP (PnlStatic).
            ComboBSecurity.Items.Add("Disabled");
            ComboBSecurity.Items.Add("WEP");
            // Items "1" to "4" sit at indices 0 to 3, which is the range initPage clamps KeyIndex
            // to.
            for (int i = 1; i <= 4; i++)
                ComboBKeyIndex.Items.Add(i.ToString());
        }

        /// <summary>
        /// Shows what the caller's settings hold.
        /// </summary>
        private unsafe void initPage()
        {
            // Since VisibleChanged fires on hide too, the Visible test makes hiding a no-op;
            // values are read only when the form is showing and a pointer has been set.
            if (m_pAPSettings == null || !Visible)
                return;
            IPMaskEdit.Text = new string(m_pAPSettings->IPAddr);
            SubnetMaskEdit.Text = new string(m_pAPSettings->SubnetMask);
            GatewayMaskEdit.Text = new string(m_pAPSettings->Gateway);
            // Clamps stored values to the two items, so Encryption 5 selects index 1 (WEP) and -2
            // selects index 0 (Disabled).
            ComboBSecurity.SelectedIndex = Math.Min(Math.Max(m_pAPSettings->Encryption, 0), 1);
            // Same clamp for the four key indices, so a stored KeyIndex of 7 selects index 3,
            // shown as "4".
            ComboBKeyIndex.SelectedIndex = Math.Min(Math.Max(m_pAPSettings->KeyIndex, 0), 3);
            EditEncryptionKey1.Text = new string(m_pAPSettings->NetworkKey);
        }

        private unsafe void btnOK_Click(object sender, System.EventArgs e)
        {
            // Only the IP editor decides whether saving proceeds; an empty address is tested
            // first, then CheckIPAddress, and both failures refocus the IP editor and leave the
            // structure untouched.
            if (isIPEmpty(IPMaskEdit) || !CheckIPAddress())
            {
                IPMaskEdit.Focus();
                return;
            }
            AnsiText.Put(m_pAPSettings->IPAddr, 16, IPMaskEdit.Text);
            AnsiText.Put(m_pAPSettings->SubnetMask, 16, SubnetMaskEdit.Text);
            AnsiText.Put(m_pAPSettings->Gateway, 16, GatewayMaskEdit.Text);
            // Writes the combo index directly, so 0 and 1 match the range initPage reads back.
            m_pAPSettings->Encryption = ComboBSecurity.SelectedIndex;
            // Takes m_oldKeyIndex rather than ComboBKeyIndex.SelectedIndex, so no selection (-1)
            // is saved as 0.
            m_pAPSettings->KeyIndex = m_oldKeyIndex;
            // The text box allows at most 26 characters (MaxLength in InitializeComponent), and
            // the key is written with a limit of 27.
            AnsiText.Put(m_pAPSettings->NetworkKey, 27, EditEncryptionKey1.Text);
            // Set before Close so isOKPressed already returns true once the dialog has closed.
            m_isOKPressed = true;
            this.Close();
        }

        private void ComboBKeyIndex_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Maps no selection (-1) to 0, so the saved key index never goes below 0.
            m_oldKeyIndex = Math.Max(ComboBKeyIndex.SelectedIndex, 0);
        }

        private void EditEncryptionKey1_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// These editor handlers are attached in InitializeComponent and have empty bodies, so
        /// changes reach the structure only through btnOK_Click.
        /// </summary>
        private void IPMaskEdit_FieldChangedEvent(object sender, Alririo.Empowering.Windows.Forms.FieldChangedEventArgs e)
        {
        }

        private void IPMaskEdit_Leave(object sender, System.EventArgs e)
        {
        }

        private void SubnetMaskEdit_FieldChangedEvent(object sender, Alririo.Empowering.Windows.Forms.FieldChangedEventArgs e)
        {
        }

        private void SubnetMaskEdit_Leave(object sender, System.EventArgs e)
        {
        }

        private void GatewayMaskEdit_FieldChangedEvent(object sender, Alririo.Empowering.Windows.Forms.FieldChangedEventArgs e)
        {
        }

        private void GatewayMaskEdit_Leave(object sender, System.EventArgs e)
        {
        }

        //---------------------------------------------------------------
        public unsafe void SetCurrentAP(ALRIRIO_ENM_WLAN_AP_SETTINGS* pAPSettings)
        {
            // The pointer is stored, not copied; later reads see whatever the caller's structure
            // holds then.
            m_pAPSettings = pAPSettings;
            // Reads AP as a null-terminated byte string, so the caller must keep the structure
            // alive and terminated for as long as this form may use the pointer.
            this.lblSSID.Text = new string(m_pAPSettings->AP);
        }

	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing ) 
        {
            // Runs on every Dispose call, including from the finalizer, before the managed-only
            // cleanup below.
            Module.DeleteMultiLangHandle(m_MultiHwd);

			// Managed components are released only on an explicit dispose, never from the
			// finalizer.
			if( disposing )
            {
				if(components != null)
				{
					components.Dispose();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAdHocSettings));
            this.btnOK = new Alririo.Empowering.Windows.Forms.Button();
            this.btnCancel = new Alririo.Empowering.Windows.Forms.Button();
            this.PnlDialog = new Alririo.Empowering.Windows.Forms.Panel();
            this.PnlStatic = new System.Windows.Forms.Panel();
            this.ComboBKeyIndex = new Alririo.Empowering.Windows.Forms.ComboBox();
            this.EditEncryptionKey1 = new Alririo.Empowering.Windows.Forms.TextBox();
            this.lblMessage3 = new Alririo.Empowering.Windows.Forms.Label();
            this.lblKeyType1 = new Alririo.Empowering.Windows.Forms.Label();
            this.lblKeyIndex = new Alririo.Empowering.Windows.Forms.Label();
            this.PnlWEP = new System.Windows.Forms.Panel();
            this.lblMessage1 = new Alririo.Empowering.Windows.Forms.Label();
            this.ComboBSecurity = new Alririo.Empowering.Windows.Forms.ComboBox();
            this.ComboBNetworkAuth = new Alririo.Empowering.Windows.Forms.ComboBox();
            this.Label3 = new Alririo.Empowering.Windows.Forms.Label();
            this.lblEncryption = new Alririo.Empowering.Windows.Forms.Label();
            this.lblNetworkAuth = new Alririo.Empowering.Windows.Forms.Label();
            this.pictureBox4 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.pictureBox3 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.IPMaskEdit = new Alririo.Empowering.Windows.Forms.IPAddress();
            this.SubnetMaskEdit = new Alririo.Empowering.Windows.Forms.IPAddress();
            this.GatewayMaskEdit = new Alririo.Empowering.Windows.Forms.IPAddress();
            this.Label2 = new Alririo.Empowering.Windows.Forms.Label();
            this.lblGatewayAddr = new Alririo.Empowering.Windows.Forms.Label();
            this.lblSubnetAddr = new Alririo.Empowering.Windows.Forms.Label();
            this.lblIPAddr = new Alririo.Empowering.Windows.Forms.Label();
            this.pictureBox2 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.lblSSID = new Alririo.Empowering.Windows.Forms.Label();
            this.lblNetworkName = new Alririo.Empowering.Windows.Forms.Label();
            this.PboxTitle = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.ComboBKeyIndex1 = new Alririo.Empowering.Windows.Forms.ComboBox();
            
            this.PnlDialog.SuspendLayout();
            this.PnlStatic.SuspendLayout();
            this.PnlWEP.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AutoResizeWithText = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
            this.btnOK.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btnOK.Location = new System.Drawing.Point(242, 464);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(105, 26);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "button1";
            this.btnOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoResizeWithText = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
            this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btnCancel.Location = new System.Drawing.Point(352, 464);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "button2";
            this.btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PnlDialog
            // 
            this.PnlDialog.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.PnlDialog.Controls.Add(this.PnlStatic);
            this.PnlDialog.Controls.Add(this.PnlWEP);
            this.PnlDialog.Controls.Add(this.ComboBSecurity);
            this.PnlDialog.Controls.Add(this.ComboBNetworkAuth);
            this.PnlDialog.Controls.Add(this.Label3);
            this.PnlDialog.Controls.Add(this.lblEncryption);
            this.PnlDialog.Controls.Add(this.lblNetworkAuth);
            this.PnlDialog.Controls.Add(this.pictureBox4);
            this.PnlDialog.Controls.Add(this.pictureBox3);
            this.PnlDialog.Controls.Add(this.IPMaskEdit);
            this.PnlDialog.Controls.Add(this.SubnetMaskEdit);
            this.PnlDialog.Controls.Add(this.GatewayMaskEdit);
            this.PnlDialog.Controls.Add(this.Label2);
            this.PnlDialog.Controls.Add(this.lblGatewayAddr);
            this.PnlDialog.Controls.Add(this.lblSubnetAddr);
            this.PnlDialog.Controls.Add(this.lblIPAddr);
            this.PnlDialog.Controls.Add(this.pictureBox2);
            this.PnlDialog.Controls.Add(this.lblSSID);
            this.PnlDialog.Controls.Add(this.lblNetworkName);
            this.PnlDialog.Controls.Add(this.PboxTitle);
            this.PnlDialog.Location = new System.Drawing.Point(11, 58);
            this.PnlDialog.Name = "panel1";
            this.PnlDialog.Size = new System.Drawing.Size(445, 398);
            this.PnlDialog.TabIndex = 8;
            // 
            // PnlStatic
            // 
            this.PnlStatic.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.PnlStatic.Controls.Add(this.ComboBKeyIndex);
            this.PnlStatic.Controls.Add(this.EditEncryptionKey1);
            this.PnlStatic.Controls.Add(this.lblMessage3);
            this.PnlStatic.Controls.Add(this.lblKeyType1);
            this.PnlStatic.Controls.Add(this.lblKeyIndex);
            this.PnlStatic.Location = new System.Drawing.Point(17, 260);
            this.PnlStatic.Name = "panel3";
            this.PnlStatic.Size = new System.Drawing.Size(426, 130);
            this.PnlStatic.TabIndex = 31;
            // 
            // ComboBKeyIndex
            // 
            this.ComboBKeyIndex.DroppedDown = false;
            this.ComboBKeyIndex.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ComboBKeyIndex.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.ComboBKeyIndex.ImageCount = 0;
            this.ComboBKeyIndex.Location = new System.Drawing.Point(136, 0);
            this.ComboBKeyIndex.MaxDropDownItems = 8;
            this.ComboBKeyIndex.MouseEntered = false;
            this.ComboBKeyIndex.Name = "ComboBKeyIndex";
            this.ComboBKeyIndex.SelectedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(78)), ((System.Byte)(193)), ((System.Byte)(251)));
            this.ComboBKeyIndex.SelectedIndex = -1;
            this.ComboBKeyIndex.Size = new System.Drawing.Size(105, 25);
            this.ComboBKeyIndex.TabIndex = 33;
            this.ComboBKeyIndex.SelectedIndexChanged += new System.EventHandler(this.ComboBKeyIndex_SelectedIndexChanged);
            // 
            // EditEncryptionKey1
            // 
            this.EditEncryptionKey1.Font = new System.Drawing.Font("Arial", 12F);
            this.EditEncryptionKey1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.EditEncryptionKey1.Location = new System.Drawing.Point(136, 31);
            this.EditEncryptionKey1.MaxLength = 26;
            this.EditEncryptionKey1.Name = "EditEncryptionKey1";
            this.EditEncryptionKey1.PasswordChar = '*';
            this.EditEncryptionKey1.Size = new System.Drawing.Size(125, 21);
            this.EditEncryptionKey1.TabIndex = 3;
            this.EditEncryptionKey1.Text = "";
            this.EditEncryptionKey1.TextChanged += new System.EventHandler(this.EditEncryptionKey1_TextChanged);
            // 
            // lblMessage3
            // 
            this.lblMessage3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.lblMessage3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMessage3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.lblMessage3.Image2 = null;
            this.lblMessage3.ImageCount = 0;
            this.lblMessage3.Location = new System.Drawing.Point(0, 64);
            this.lblMessage3.Name = "lblMessage3";
            this.lblMessage3.Size = new System.Drawing.Size(400, 64);
            this.lblMessage3.TabIndex = 2;
            this.lblMessage3.Text = "label13";
            this.lblMessage3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKeyType1
            // 
            this.lblKeyType1.AutoSize = true;
            this.lblKeyType1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.lblKeyType1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblKeyType1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.lblKeyType1.Image2 = null;
            this.lblKeyType1.ImageCount = 0;
            this.lblKeyType1.Location = new System.Drawing.Point(0, 33);
            this.lblKeyType1.Name = "lblKeyType1";
            this.lblKeyType1.Size = new System.Drawing.Size(44, 17);
            this.lblKeyType1.TabIndex = 1;
            this.lblKeyType1.Text = "label12";
            this.lblKeyType1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKeyIndex
            // 
            this.lblKeyIndex.AutoSize = true;
            this.lblKeyIndex.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.lblKeyIndex.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblKeyIndex.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.lblKeyIndex.Image2 = null;
            this.lblKeyIndex.ImageCount = 0;
            this.lblKeyIndex.Location = new System.Drawing.Point(0, 4);
            this.lblKeyIndex.Name = "lblKeyIndex";
            this.lblKeyIndex.Size = new System.Drawing.Size(44, 17);
            this.lblKeyIndex.TabIndex = 0;
            this.lblKeyIndex.Text = "label11";
            this.lblKeyIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PnlWEP
            // 
            this.PnlWEP.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.PnlWEP.Controls.Add(this.lblMessage1);
            this.PnlWEP.Location = new System.Drawing.Point(17, 260);
            this.PnlWEP.Name = "panel2";
            this.PnlWEP.Size = new System.Drawing.Size(420, 130);
            this.PnlWEP.TabIndex = 30;
            // 
            // lblMessage1
            // 
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.lblMessage1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMessage1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.lblMessage1.Image2 = null;
            this.lblMessage1.ImageCount = 0;
            this.lblMessage1.Location = new System.Drawing.Point(0, 0);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(44, 17);
            this.lblMessage1.TabIndex = 0;
            this.lblMessage1.Text = "label10";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBSecurity
            // 
            this.ComboBSecurity.DroppedDown = false;
            this.ComboBSecurity.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ComboBSecurity.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.ComboBSecurity.ImageCount = 0;
            this.ComboBSecurity.Location = new System.Drawing.Point(153, 198);
            this.ComboBSecurity.MaxDropDownItems = 8;
            this.ComboBSecurity.MouseEntered = false;
            this.ComboBSecurity.Name = "ComboBSecurity";
            this.ComboBSecurity.SelectedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(78)), ((System.Byte)(193)), ((System.Byte)(251)));
            this.ComboBSecurity.SelectedIndex = -1;
            this.ComboBSecurity.Size = new System.Drawing.Size(105, 25);
            this.ComboBSecurity.TabIndex = 0;
            this.ComboBSecurity.SelectedIndexChanged += new System.EventHandler(this.ComboBSecurity_SelectedIndexChanged);
            // 
            // ComboBNetworkAuth
            // 
            this.ComboBNetworkAuth.DroppedDown = false;
            this.ComboBNetworkAuth.Enabled = false;
            this.ComboBNetworkAuth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ComboBNetworkAuth.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.ComboBNetworkAuth.ImageCount = 0;
            this.ComboBNetworkAuth.Location = new System.Drawing.Point(153, 172);
            this.ComboBNetworkAuth.MaxDropDownItems = 8;
            this.ComboBNetworkAuth.MouseEntered = false;
            this.ComboBNetworkAuth.Name = "ComboBNetworkAuth";
            this.ComboBNetworkAuth.SelectedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(78)), ((System.Byte)(193)), ((System.Byte)(251)));
            this.ComboBNetworkAuth.SelectedIndex = -1;
            this.ComboBNetworkAuth.Size = new System.Drawing.Size(105, 25);
            this.ComboBNetworkAuth.TabIndex = 1;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.Label3.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Label3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.Label3.Image2 = null;
            this.Label3.ImageCount = 0;
            this.Label3.Location = new System.Drawing.Point(17, 234);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(40, 17);
            this.Label3.TabIndex = 27;
            this.Label3.Text = "label9";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEncryption
            // 
            this.lblEncryption.AutoSize = true;
            this.lblEncryption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.lblEncryption.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblEncryption.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.lblEncryption.Image2 = null;
            this.lblEncryption.ImageCount = 0;
            this.lblEncryption.Location = new System.Drawing.Point(17, 200);
            this.lblEncryption.Name = "lblEncryption";
            this.lblEncryption.Size = new System.Drawing.Size(40, 17);
            this.lblEncryption.TabIndex = 26;
            this.lblEncryption.Text = "label8";
            this.lblEncryption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetworkAuth
            // 
            this.lblNetworkAuth.AutoSize = true;
            this.lblNetworkAuth.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.lblNetworkAuth.Enabled = false;
            this.lblNetworkAuth.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblNetworkAuth.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.lblNetworkAuth.Image2 = null;
            this.lblNetworkAuth.ImageCount = 0;
            this.lblNetworkAuth.Location = new System.Drawing.Point(17, 174);
            this.lblNetworkAuth.Name = "lblNetworkAuth";
            this.lblNetworkAuth.Size = new System.Drawing.Size(40, 17);
            this.lblNetworkAuth.TabIndex = 25;
            this.lblNetworkAuth.Text = "label7";
            this.lblNetworkAuth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(104, 248);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(312, 2);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 24;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(20, 159);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(405, 2);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 23;
            this.pictureBox3.TabStop = false;
            // 
            // IPMaskEdit
            // 
            this.IPMaskEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.IPMaskEdit.Location = new System.Drawing.Point(153, 73);
            this.IPMaskEdit.Name = "IPMaskEdit";
            this.IPMaskEdit.Size = new System.Drawing.Size(166, 20);
            this.IPMaskEdit.TabIndex = 1;
            this.IPMaskEdit.FieldChangedEvent += new Alririo.Empowering.Windows.Forms.FieldChangedHandler(this.IPMaskEdit_FieldChangedEvent);
            this.IPMaskEdit.Leave += new System.EventHandler(this.IPMaskEdit_Leave);
            // 
            // SubnetMaskEdit
            // 
            this.SubnetMaskEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.SubnetMaskEdit.Location = new System.Drawing.Point(153, 96);
            this.SubnetMaskEdit.Name = "SubnetMaskEdit";
            this.SubnetMaskEdit.Size = new System.Drawing.Size(166, 20);
            this.SubnetMaskEdit.TabIndex = 2;
            this.SubnetMaskEdit.FieldChangedEvent += new Alririo.Empowering.Windows.Forms.FieldChangedHandler(this.SubnetMaskEdit_FieldChangedEvent);
            this.SubnetMaskEdit.Leave += new System.EventHandler(this.SubnetMaskEdit_Leave);
            // 
            // GatewayMaskEdit
            // 
            this.GatewayMaskEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.GatewayMaskEdit.Location = new System.Drawing.Point(153, 119);
            this.GatewayMaskEdit.Name = "GatewayMaskEdit";
            this.GatewayMaskEdit.Size = new System.Drawing.Size(166, 20);
            this.GatewayMaskEdit.TabIndex = 3;
            this.GatewayMaskEdit.FieldChangedEvent += new Alririo.Empowering.Windows.Forms.FieldChangedHandler(this.GatewayMaskEdit_FieldChangedEvent);
            this.GatewayMaskEdit.Leave += new System.EventHandler(this.GatewayMaskEdit_Leave);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.Label2.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.Label2.Image2 = null;
            this.Label2.ImageCount = 0;
            this.Label2.Location = new System.Drawing.Point(17, 50);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(40, 17);
            this.Label2.TabIndex = 18;
            this.Label2.Text = "label6";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGatewayAddr
            // 
            this.lblGatewayAddr.AutoSize = true;
            this.lblGatewayAddr.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.lblGatewayAddr.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGatewayAddr.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.lblGatewayAddr.Image2 = null;
            this.lblGatewayAddr.ImageCount = 0;
            this.lblGatewayAddr.Location = new System.Drawing.Point(17, 122);
            this.lblGatewayAddr.Name = "lblGatewayAddr";
            this.lblGatewayAddr.Size = new System.Drawing.Size(37, 17);
            this.lblGatewayAddr.TabIndex = 17;
            this.lblGatewayAddr.Text = "label5";
            this.lblGatewayAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSubnetAddr
            // 
            this.lblSubnetAddr.AutoSize = true;
            this.lblSubnetAddr.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.lblSubnetAddr.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSubnetAddr.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.lblSubnetAddr.Image2 = null;
            this.lblSubnetAddr.ImageCount = 0;
            this.lblSubnetAddr.Location = new System.Drawing.Point(17, 98);
            this.lblSubnetAddr.Name = "lblSubnetAddr";
            this.lblSubnetAddr.Size = new System.Drawing.Size(37, 17);
            this.lblSubnetAddr.TabIndex = 16;
            this.lblSubnetAddr.Text = "label4";
            this.lblSubnetAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIPAddr
            // 
            this.lblIPAddr.AutoSize = true;
            this.lblIPAddr.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.lblIPAddr.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblIPAddr.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.lblIPAddr.Image2 = null;
            this.lblIPAddr.ImageCount = 0;
            this.lblIPAddr.Location = new System.Drawing.Point(17, 74);
            this.lblIPAddr.Name = "lblIPAddr";
            this.lblIPAddr.Size = new System.Drawing.Size(37, 17);
            this.lblIPAddr.TabIndex = 15;
            this.lblIPAddr.Text = "label3";
            this.lblIPAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(136, 63);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(282, 2);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // lblSSID
            // 
            this.lblSSID.AutoSize = true;
            this.lblSSID.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.lblSSID.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSSID.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.lblSSID.Image2 = null;
            this.lblSSID.ImageCount = 0;
            this.lblSSID.Location = new System.Drawing.Point(200, 16);
            this.lblSSID.Name = "lblSSID";
            this.lblSSID.Size = new System.Drawing.Size(40, 17);
            this.lblSSID.TabIndex = 13;
            this.lblSSID.Text = "label2";
            this.lblSSID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetworkName
            // 
            this.lblNetworkName.AutoSize = true;
            this.lblNetworkName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.lblNetworkName.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblNetworkName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.lblNetworkName.Image2 = null;
            this.lblNetworkName.ImageCount = 0;
            this.lblNetworkName.Location = new System.Drawing.Point(55, 16);
            this.lblNetworkName.Name = "lblNetworkName";
            this.lblNetworkName.Size = new System.Drawing.Size(40, 17);
            this.lblNetworkName.TabIndex = 12;
            this.lblNetworkName.Text = "label1";
            this.lblNetworkName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PboxTitle
            // 
            this.PboxTitle.BackColor = System.Drawing.Color.Transparent;
            this.PboxTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.PboxTitle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.PboxTitle.Location = new System.Drawing.Point(18, 8);
            this.PboxTitle.Name = "pictureBox1";
            this.PboxTitle.Size = new System.Drawing.Size(36, 36);
            this.PboxTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PboxTitle.TabIndex = 11;
            this.PboxTitle.TabStop = false;
            // 
            // ComboBKeyIndex1
            // 
            this.ComboBKeyIndex1.DroppedDown = false;
            this.ComboBKeyIndex1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ComboBKeyIndex1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.ComboBKeyIndex1.ImageCount = 0;
            this.ComboBKeyIndex1.Location = new System.Drawing.Point(0, 44);
            this.ComboBKeyIndex1.MaxDropDownItems = 8;
            this.ComboBKeyIndex1.MouseEntered = false;
            this.ComboBKeyIndex1.Name = "ComboBKeyIndex1";
            this.ComboBKeyIndex1.SelectedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(78)), ((System.Byte)(193)), ((System.Byte)(251)));
            this.ComboBKeyIndex1.SelectedIndex = -1;
            this.ComboBKeyIndex1.Size = new System.Drawing.Size(105, 25);
            this.ComboBKeyIndex1.TabIndex = 0;
            // 
            // FrmAdHocSettings
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
            this.ClientSize = new System.Drawing.Size(467, 498);
            this.Controls.Add(this.PnlDialog);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAdHocSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAdHocSettings";
            this.VisibleChanged += new System.EventHandler(this.FrmAdHocSettings_VisibleChanged);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.PnlDialog, 0);
            this.PnlDialog.ResumeLayout(false);
            this.PnlStatic.ResumeLayout(false);
            this.PnlWEP.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        //---------------------------------------------------------------
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without touching m_isOKPressed, so a cancelled dialog reports false unless OK
            // was pressed earlier.
            this.Close();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool isIPEmpty(Alririo.Empowering.Windows.Forms.IPAddress ipAddress)
        {
            // An address counts as empty only when all four fields are blank; one filled field
            // makes it non-empty.
            if (ipAddress.GetFieldText(0).Length == 0 && ipAddress.GetFieldText(1).Length == 0 && ipAddress.GetFieldText(2).Length == 0 && ipAddress.GetFieldText(3).Length == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //----------------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CheckIPAddress()
        {
            bool isOK = true;

            // Only the first field is tested: an address starting with "0" is rejected, and a
            // blank first field still passes.
            if (0 == String.Compare(IPMaskEdit.GetFieldText(0),"0"))
            {
                isOK = false;
            }
            return isOK;
        }

        //----------------------------------------------------------------
        private void ComboBSecurity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 shows PnlWEP and any other index, including -1 for no selection, shows
            // PnlStatic; both panels share one location, so exactly one is visible at a time.
            if (0 == this.ComboBSecurity.SelectedIndex)
            {
                PnlWEP.Visible = true;
                PnlStatic.Visible = false;
            }
            else
            {
                PnlWEP.Visible = false;
                PnlStatic.Visible = true;
            }            
        }


        //------------------------------------------------------------
        private void FrmAdHocSettings_VisibleChanged(object sender, System.EventArgs e)
        {
            // Fires on both show and hide, so initPage runs each time visibility changes, not only
            // on first display.
            initPage();
        }

        //-------------------------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool isOKPressed()
        {
            // Reports the recorded OK state so the caller can tell confirmation from Cancel or
            // closing the window, which both leave it unchanged.
            return this.m_isOKPressed;
        }
	}
}
