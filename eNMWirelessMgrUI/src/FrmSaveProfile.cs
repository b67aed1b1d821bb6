/*
 * A modal dialog that asks whether to save into the active profile or into a new profile under a
 * typed name. The caller passes the mode and the active name through SetMode before showing it,
 * and the Load handler uses them to set the radio buttons. OK or Cancel records the choice in
 * fields and closes the form. Afterwards the caller reads isOKPressed, getSaveType, getProfileName
 * and isOverWrite. Control texts are registered for translation in the constructor, and the
 * translation handle is released in Dispose.
 */
namespace eNMWirelessMgrUI {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Resources;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Alririo.Empowering.Windows.Forms;
	using Button = Alririo.Empowering.Windows.Forms.Button;
	using Label = Alririo.Empowering.Windows.Forms.Label;
	using RadioButton = Alririo.Empowering.Windows.Forms.RadioButton;
	using TextBox = Alririo.Empowering.Windows.Forms.TextBox;

	[ClassInterface(ClassInterfaceType.None)]
	public partial class FrmSaveProfile : Dialog {
		private Button btnYesOK;

		private Button btnNoCancel;

		private RadioButton RBSave2CurrProfile;

		private RadioButton RBSave2NewProfile;

		private Label lblProfileName;

		private Label Label3;

		private TextBox Edit1;

		private Container components;

		/// <summary>
		/// Handle from CreateMultiLangHandle in initText. It is kept so that Dispose can delete it.
		/// </summary>
		private int m_MultiHwd;

		private string m_currentDir;

		private string m_activeProfileName;

		private unsafe PfMgrAPI* m_pPfMgrAPI;

		private unsafe sbyte* m_ProfileDatabasePath;

		private unsafe FileHeaderMgrAPI* m_pFileHeaderMgrAPI;

		private bool m_isOKPressed;

		private bool isShow;

		private int m_Mode;

		/// <summary>
		/// This stays 0 until OK is pressed, so a cancelled or unanswered dialog reports save type
		/// 0 rather than 1 or 2.
		/// </summary>
		private int m_SaveType;

		private bool isProfilenameOverwrite;

		private unsafe ALRIRIO_ENM_PROFILE* m_pCurrProfile;

		/// <summary>
		/// Places the name box just right of the label, whose width is known only after AutoSize
		/// runs. For example, a label at X 45 that is 37 wide puts the box at X 82.
		/// </summary>
		private void initPos() {
			Point location = Edit1.Location;
			location.X = lblProfileName.Size.Width + lblProfileName.Location.X;
			Edit1.Location = location;
		}

		public FrmSaveProfile() {
			InitializeComponent();
			initText();
			// initPos runs after initText so it measures the label once its text has been set.
			// Running it earlier would place the box against the designer placeholder width.
			initPos();
		}

		private void initText() {
			m_MultiHwd = Module.CreateMultiLangHandle();
			// Reading Handle creates each window handle if it does not exist yet, so the controls
			// have handles to register here before the form is shown.
			Module.RegisterMultiLangInstance(Handle.ToInt32(), "FrmSaveProfile");
			Module.RegisterMultiLangInstance(Label3.Handle.ToInt32(), "FrmSaveProfile_Label3");
			Module.RegisterMultiLangInstance(RBSave2CurrProfile.Handle.ToInt32(), "FrmSaveProfile_RBSave2CurrProfile");
			Module.RegisterMultiLangInstance(RBSave2NewProfile.Handle.ToInt32(), "FrmSaveProfile_RBSave2NewProfile");
			Module.RegisterMultiLangInstance(lblProfileName.Handle.ToInt32(), "FrmSaveProfile_lblProfileName");
			Module.RegisterMultiLangInstance(btnYesOK.Handle.ToInt32(), "FrmSaveProfile_btnYesOK");
			Module.RegisterMultiLangInstance(btnNoCancel.Handle.ToInt32(), "FrmSaveProfile_btnNoCancel");
			Module.TranslateMultiLangInstance(m_MultiHwd);
		}

		/// <summary>
		/// Save type 1 overwrites the current profile, 2 saves a new one under the typed name.
		/// </summary>
		private void btnYesOK_Click(object sender, EventArgs e) {
			m_SaveType = RBSave2NewProfile.Checked ? 2 : 1;
			isProfilenameOverwrite = RBSave2CurrProfile.Checked;
			isShow = false;
			m_isOKPressed = true;
			Close();
		}

		/// <summary>
		/// This reads the radio state at call time, not a value captured on OK. The new-profile
		/// name can be empty, because Load clears the box, and it is at most 64 characters.
		/// </summary>
		public string getProfileName() {
			return RBSave2NewProfile.Checked ? Edit1.Text : m_activeProfileName;
		}

		/// <summary>
		/// Must be called before the form loads, since the Load handler reads m_Mode. Mode 0 forces
		/// the new-profile option.
		/// </summary>
		public void SetMode(int Mode, string CurrProfileName) {
			m_Mode = Mode;
			m_activeProfileName = CurrProfileName;
		}

		public int getSaveType() {
			return m_SaveType;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isOverWrite() {
			return isProfilenameOverwrite;
		}

		public unsafe void setCurrentProfile(ALRIRIO_ENM_PROFILE* pProfile) {
			m_pCurrProfile = pProfile;
		}

		/// <summary>
		/// The multi-language handle is released on every Dispose call, including the finalizer
		/// path where disposing is false.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			Module.DeleteMultiLangHandle(m_MultiHwd);
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Edit1 starts disabled at X 160. initPos later replaces that X. Each SetChildIndex(…, 0)
		/// call brings one control to the front, so Edit1, set last, ends on top.
		/// </summary>
		private void InitializeComponent() {
			ResourceManager resources = new ResourceManager(typeof(FrmSaveProfile));
			btnYesOK = new Button();
			btnNoCancel = new Button();
			RBSave2CurrProfile = new RadioButton();
			RBSave2NewProfile = new RadioButton();
			lblProfileName = new Label();
			Label3 = new Label();
			Edit1 = new TextBox();
			SuspendLayout();

			btnYesOK.AutoResizeWithText = true;
			btnYesOK.BackColor = Color.Transparent;
			btnYesOK.DisableTextColor = Color.FromArgb(168, 168, 168);
			btnYesOK.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point);
			btnYesOK.ForeColor = Color.FromArgb(255, 255, 255);
			btnYesOK.Location = new Point(212, 178);
			btnYesOK.Name = "btnYesOK";
			btnYesOK.Size = new Size(105, 26);
			btnYesOK.TabIndex = 1;
			btnYesOK.Text = "button1";
			btnYesOK.TextRendering = TextRenderingHint.SystemDefault;
			btnYesOK.Click += new EventHandler(btnYesOK_Click);

			btnNoCancel.AutoResizeWithText = true;
			btnNoCancel.BackColor = Color.Transparent;
			btnNoCancel.DisableTextColor = Color.FromArgb(168, 168, 168);
			btnNoCancel.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point);
			btnNoCancel.ForeColor = Color.FromArgb(255, 255, 255);
			btnNoCancel.Location = new Point(322, 178);
			btnNoCancel.Name = "btnNoCancel";
			btnNoCancel.Size = new Size(105, 26);
			btnNoCancel.TabIndex = 2;
			btnNoCancel.Text = "button2";
			btnNoCancel.TextRendering = TextRenderingHint.SystemDefault;
			btnNoCancel.Click += new EventHandler(btnNoCancel_Click);

			RBSave2CurrProfile.AutoResize = false;
			RBSave2CurrProfile.BackColor = Color.Transparent;
			RBSave2CurrProfile.Checked = true;
			RBSave2CurrProfile.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point);
			RBSave2CurrProfile.ForeColor = Color.FromArgb(3, 62, 104);
			RBSave2CurrProfile.Location = new Point(24, 41);
			RBSave2CurrProfile.Name = "RBSave2CurrProfile";
			RBSave2CurrProfile.Size = new Size(400, 24);
			RBSave2CurrProfile.TabIndex = 3;
			RBSave2CurrProfile.TabStop = true;
			RBSave2CurrProfile.Text = "radioButton1";
			RBSave2CurrProfile.CheckedChanged += new EventHandler(RBSave2CurrProfile_CheckedChanged);

			RBSave2NewProfile.AutoResize = false;
			RBSave2NewProfile.BackColor = Color.Transparent;
			RBSave2NewProfile.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point);
			RBSave2NewProfile.ForeColor = Color.FromArgb(3, 62, 104);
			RBSave2NewProfile.Location = new Point(24, 66);
			RBSave2NewProfile.Name = "RBSave2NewProfile";
			RBSave2NewProfile.Size = new Size(400, 24);
			RBSave2NewProfile.TabIndex = 4;
			RBSave2NewProfile.Text = "radioButton2";
			RBSave2NewProfile.CheckedChanged += new EventHandler(RBSave2NewProfile_CheckedChanged);

			lblProfileName.AutoSize = true;
			lblProfileName.BackColor = Color.Transparent;
			lblProfileName.Enabled = false;
			lblProfileName.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point);
			lblProfileName.ForeColor = Color.FromArgb(3, 62, 104);
			lblProfileName.Image2 = null;
			lblProfileName.ImageCount = 0;
			lblProfileName.Location = new Point(45, 96);
			lblProfileName.Name = "lblProfileName";
			lblProfileName.Size = new Size(37, 17);
			lblProfileName.TabIndex = 5;
			lblProfileName.Text = "label1";
			lblProfileName.TextAlign = ContentAlignment.MiddleLeft;

			Label3.BackColor = Color.Transparent;
			Label3.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point);
			Label3.ForeColor = Color.FromArgb(3, 62, 104);
			Label3.Image2 = null;
			Label3.ImageCount = 0;
			Label3.Location = new Point(24, 127);
			Label3.Name = "Label3";
			Label3.Size = new Size(400, 49);
			Label3.TabIndex = 6;
			Label3.Text = "label2";
			Label3.TextAlign = ContentAlignment.MiddleLeft;

			Edit1.Enabled = false;
			Edit1.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point);
			Edit1.ForeColor = Color.FromArgb(3, 62, 104);
			Edit1.Location = new Point(160, 96);
			Edit1.MaxLength = 64;
			Edit1.Name = "Edit1";
			Edit1.Size = new Size(144, 21);
			Edit1.TabIndex = 7;
			Edit1.Text = "";

			AutoScaleBaseSize = new Size(5, 15);
			CaptionIcon = (Bitmap)resources.GetObject("$this.CaptionIcon");
			ClientSize = new Size(440, 216);
			Controls.Add(Edit1);
			Controls.Add(Label3);
			Controls.Add(lblProfileName);
			Controls.Add(RBSave2NewProfile);
			Controls.Add(RBSave2CurrProfile);
			Controls.Add(btnNoCancel);
			Controls.Add(btnYesOK);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "FrmSaveProfile";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "FrmSaveProfile";
			Load += new EventHandler(FrmSaveProfile_Load);
			Controls.SetChildIndex(btnYesOK, 0);
			Controls.SetChildIndex(btnNoCancel, 0);
			Controls.SetChildIndex(RBSave2CurrProfile, 0);
			Controls.SetChildIndex(RBSave2NewProfile, 0);
			Controls.SetChildIndex(lblProfileName, 0);
			Controls.SetChildIndex(Label3, 0);
			Controls.SetChildIndex(Edit1, 0);
			ResumeLayout(false);
		}

		/// <summary>
		/// Both radio handlers toggle the same two controls, so each state change is applied twice
		/// with the same result.
		/// </summary>
		private void RBSave2CurrProfile_CheckedChanged(object sender, EventArgs e) {
			if (RBSave2CurrProfile.Checked) {
				lblProfileName.Enabled = false;
				Edit1.Enabled = false;
			} else {
				lblProfileName.Enabled = true;
				Edit1.Enabled = true;
			}
		}

		private void RBSave2NewProfile_CheckedChanged(object sender, EventArgs e) {
			if (RBSave2NewProfile.Checked) {
				lblProfileName.Enabled = true;
				Edit1.Enabled = true;
			} else {
				lblProfileName.Enabled = false;
				Edit1.Enabled = false;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isOKPressed() {
			return m_isOKPressed;
		}

		/// <summary>
		/// Cancel clears the OK flag, so a caller that reads isOKPressed after Close sees false.
		/// </summary>
		private void btnNoCancel_Click(object sender, EventArgs e) {
			isShow = false;
			m_isOKPressed = false;
			Close();
		}

		private unsafe void getFilePath(sbyte* path) {
			Module.FileHeaderMgrAPI_GetFilePath(m_pFileHeaderMgrAPI, path);
		}

		private void FrmSaveProfile_Load(object sender, EventArgs e) {
			Edit1.Text = "";
			// Mode 0 is taken as "no active profile": overwriting is disabled and the new-profile
			// option is forced on, which also enables the name box through its CheckedChanged
			// handler.
			if (m_Mode == 0) {
				RBSave2CurrProfile.Enabled = false;
				RBSave2NewProfile.Checked = true;
			} else {
				RBSave2CurrProfile.Enabled = true;
				RBSave2CurrProfile.Checked = true;
			}
			// Setting TopMost on and then off raises the dialog above other windows once without
			// keeping it pinned on top.
			TopMost = true;
			TopMost = false;
		}
	}
}
