/*
 * Saves the caller's profile struct either under the active profile's name or under a newly typed
 * name, asking first when the typed name is already taken. The constructor sets translated texts,
 * places the name box and opens the profile store, which Dispose closes. The caller sets the mode,
 * profile pointer and active name before showing the dialog. Load picks the radio button by mode,
 * and OK saves a renamed copy and sets the confirm flag that callers read with getSaveType and
 * getProfileName.
 */
namespace eNet
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Alririo.Empowering.Windows.Forms;
	using eNet.MultiLang;
	using Button = Alririo.Empowering.Windows.Forms.Button;
	using RadioButton = Alririo.Empowering.Windows.Forms.RadioButton;
	using Label = Alririo.Empowering.Windows.Forms.Label;
	using TextBox = Alririo.Empowering.Windows.Forms.TextBox;
	
	public partial class FrmSaveProfile : Dialog
	{
		private eNet.MultiLang.CMultiLang m_pMultiLang;
		private Button btnYesOK;
		private Button btnNoCancel;
		private RadioButton RBSave2CurrProfile;
		private RadioButton RBSave2NewProfile;
		private Label lblProfileName;
		private Label Label3;
		private TextBox Edit1;

		private string m_activeProfileName;
		
		/// <summary>
		/// Native handles and path from ProfileStore.open in the constructor, released by
		/// ProfileStore.close in Dispose.
		/// </summary>
		private unsafe PfMgrAPI* m_pPfMgrAPI;
		private unsafe sbyte *m_ProfileDatabasePath;
		private unsafe FileHeaderMgrAPI* m_pFileHeaderMgrAPI;

		/// <summary>
		/// Set true only after the user agrees to overwrite an existing name, and reset at each OK
		/// click.
		/// </summary>
		public bool isProfilenameOverwrite;

		private bool m_isOKPressed = false;
		private bool isShow;

		private int m_Mode;
		/// <summary>
		/// 0 after saving to the active profile, 1 after saving under a new name.
		/// </summary>
		private int m_SaveType;

		/// <summary>
		/// Caller-owned and not copied: it is dereferenced on OK, so it must be set and stay valid
		/// until the dialog closes.
		/// </summary>
		private unsafe ALRIRIO_ENM_PROFILE* m_pCurrProfile;

		private FrmMessage m_pMessageForm;

		private string caption;

		public unsafe FrmSaveProfile()
		{
			m_pMultiLang = new CMultiLang();
			InitializeComponent();
			caption = getText("SaveProfile_title");
			Text = caption;
			btnYesOK.Text = getText("Common_OK");
			btnNoCancel.Text = getText("Common_Cancel");
			RBSave2CurrProfile.Text = getText("SaveProfile_current");
			RBSave2NewProfile.Text = getText("SaveProfile_new");
			lblProfileName.Text = getText("SaveProfile_name");
			Label3.Text = getText("SaveProfile_note");
			initUI();
			ProfileStore.open(out m_pPfMgrAPI, out m_pFileHeaderMgrAPI, out m_ProfileDatabasePath);
		}

		public void ClosePage()
		{
			Dispose();
		}

		protected override unsafe void Dispose(bool disposing)
		{
			// Closes the store opened in the constructor before the base class disposes the
			// controls.
			ProfileStore.close(m_pPfMgrAPI, m_pFileHeaderMgrAPI, m_ProfileDatabasePath);
			m_pPfMgrAPI = null;
			base.Dispose(disposing);
		}

		private void FrmSaveProfile_Load(object sender, EventArgs e)
		{
			Edit1.Text = "";
			// Mode 0: no active profile, so only a new profile can be saved.
			if (m_Mode == 0)
			{
				// Checking the new-profile button fires its CheckedChanged handler, which enables
				// the name label and box.
				RBSave2CurrProfile.Enabled = false;
				RBSave2NewProfile.Checked = true;
			}
			else
			{
				RBSave2CurrProfile.Enabled = true;
				RBSave2CurrProfile.Checked = true;
			}
			isShow = true;
		}

		/// <summary>
		/// Saves the current settings to the active profile, or to the typed name after asking
		/// whether to overwrite a profile of that name.
		/// </summary>
		private unsafe void btnYesOK_Click(object sender, EventArgs e)
		{
			string name = m_activeProfileName;
			isProfilenameOverwrite = false;
			m_SaveType = RBSave2CurrProfile.Checked ? 0 : 1;
			if (m_SaveType == 1)
			{
				// Trimmed, so "  Work " is saved as "Work" and a name of spaces only counts as
				// empty.
				name = Edit1.Text.Trim();
				int index;
				int inUse;
				// fixed pins the ANSI bytes from ProfileStore.ansi while the native check reads
				// them; a nonzero result leads to the overwrite question.
				fixed (sbyte* n = ProfileStore.ansi(name))
					inUse = Module.PFMgrAPI_CheckSameProfileName(m_pPfMgrAPI, m_ProfileDatabasePath, n, &index);
				if (name.Length == 0 || inUse != 0)
				{
					m_pMessageForm = new FrmMessage();
					m_pMessageForm.SetMode(name.Length == 0 ? 0 : 2);
					m_pMessageForm.ShowMessage(name.Length == 0 ? 0 : 2, caption, getText(name.Length == 0 ? "SaveProfile_noname" : "SaveProfile_overwrite"));
					m_pMessageForm.ShowDialog();
					// For an empty name yes stays false whatever button is pressed, so the dialog
					// stays open; for a taken name only OK goes on to the save.
					bool yes = name.Length != 0 && m_pMessageForm.isOKPressed();
					m_pMessageForm.ClosePage();
					m_pMessageForm = null;
					if (!yes)
						return;
					isProfilenameOverwrite = true;
				}
			}
			// Renames a by-value copy, so the caller's struct keeps its name: with active "Home"
			// and typed "Office", only the saved copy is called "Office".
			ALRIRIO_ENM_PROFILE profile = *m_pCurrProfile;
			ProfileStore.copy(profile.Name, 64, name);
			Module.PFMgrAPI_Save(m_pPfMgrAPI, m_ProfileDatabasePath, profile);
			isShow = false;
			m_isOKPressed = true;
			Close();
		}

		public string getText(string tag)
		{
			return m_pMultiLang.getText(tag);
		}
		/// <summary>
		/// The caller sets the mode before showing the dialog; it is stored here and read elsewhere
		/// in the class.
		/// </summary>
		public void SetMode(int Mode)
		{
			m_Mode = Mode;
		}
		public int getSaveType()
		{
			return m_SaveType;
		}
		/// <summary>
		/// Returns the typed text even when saving to the current profile, so callers should check
		/// the save type first.
		/// </summary>
		public string getProfileName()
		{
			return Edit1.Text;
		}

		public bool isOverWrite()
		{
			return isProfilenameOverwrite;
		}

		public unsafe void setCurrentProfile(ALRIRIO_ENM_PROFILE* pProfile)
		{
			m_pCurrProfile = pProfile;
		}
		public void setActiveProfile(string profileName)
		{
			m_activeProfileName = profileName;
		}

		/// <summary>
		/// Reads false unless the user confirmed, because Cancel clears the flag before closing.
		/// </summary>
		public bool isOKPressed()
		{
			return m_isOKPressed;
		}
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// MaxLength 63 leaves room for the terminator in the 64-byte Name; the label and box start
		/// disabled with the current-profile button checked, and Load then sets the real choice.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmSaveProfile));
			this.btnYesOK = new Button();
			this.btnNoCancel = new Button();
			this.RBSave2CurrProfile = new RadioButton();
			this.RBSave2NewProfile = new RadioButton();
			this.lblProfileName = new Label();
			this.Label3 = new Label();
			this.Edit1 = new TextBox();
			this.SuspendLayout();
			// 
			// m_btnClose
			// 
			this.m_btnClose.Location = new System.Drawing.Point(414, 10);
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
			// btnYesOK
			// 
			this.btnYesOK.AutoResizeWithText = true;
			this.btnYesOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
			this.btnYesOK.ButtonIcon = null;
			this.btnYesOK.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnYesOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.btnYesOK.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnYesOK.Location = new System.Drawing.Point(212, 178);
			this.btnYesOK.Name = "btnYesOK";
			this.btnYesOK.Size = new System.Drawing.Size(105, 26);
			this.btnYesOK.TabIndex = 8;
			this.btnYesOK.Text = "button1";
			this.btnYesOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnYesOK.Click += new EventHandler(this.btnYesOK_Click);
			// 
			// btnNoCancel
			// 
			this.btnNoCancel.AutoResizeWithText = true;
			this.btnNoCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
			this.btnNoCancel.ButtonIcon = null;
			this.btnNoCancel.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnNoCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.btnNoCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnNoCancel.Location = new System.Drawing.Point(322, 178);
			this.btnNoCancel.Name = "btnNoCancel";
			this.btnNoCancel.Size = new System.Drawing.Size(105, 26);
			this.btnNoCancel.TabIndex = 9;
			this.btnNoCancel.Text = "button2";
			this.btnNoCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnNoCancel.Click += new EventHandler(this.btnNoCancel_Click);
			// 
			// RBSave2CurrProfile
			// 
			this.RBSave2CurrProfile.AutoResize = true;
			this.RBSave2CurrProfile.BackColor = System.Drawing.Color.Transparent;
			this.RBSave2CurrProfile.Checked = true;
			this.RBSave2CurrProfile.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.RBSave2CurrProfile.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.RBSave2CurrProfile.Location = new System.Drawing.Point(24, 36);
			this.RBSave2CurrProfile.Name = "RBSave2CurrProfile";
			this.RBSave2CurrProfile.Size = new System.Drawing.Size(94, 18);
			this.RBSave2CurrProfile.TabIndex = 3;
			this.RBSave2CurrProfile.TabStop = true;
			this.RBSave2CurrProfile.Text = "radioButton1";
			this.RBSave2CurrProfile.CheckedChanged += new EventHandler(this.RBSave2CurrProfile_CheckedChanged);
			// 
			// RBSave2NewProfile
			// 
			this.RBSave2NewProfile.AutoResize = true;
			this.RBSave2NewProfile.BackColor = System.Drawing.Color.Transparent;
			this.RBSave2NewProfile.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.RBSave2NewProfile.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.RBSave2NewProfile.Location = new System.Drawing.Point(24, 61);
			this.RBSave2NewProfile.Name = "RBSave2NewProfile";
			this.RBSave2NewProfile.Size = new System.Drawing.Size(94, 18);
			this.RBSave2NewProfile.TabIndex = 4;
			this.RBSave2NewProfile.TabStop = true;
			this.RBSave2NewProfile.Text = "radioButton2";
			this.RBSave2NewProfile.CheckedChanged += new EventHandler(this.RBSave2NewProfile_CheckedChanged);
			// 
			// lblProfileName
			// 
			this.lblProfileName.AutoSize = true;
			this.lblProfileName.BackColor = System.Drawing.Color.Transparent;
			this.lblProfileName.DrawLine = false;
			this.lblProfileName.Enabled = false;
			this.lblProfileName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.lblProfileName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblProfileName.Image2 = null;
			this.lblProfileName.ImageCount = 0;
			this.lblProfileName.Location = new System.Drawing.Point(42, 92);
			this.lblProfileName.Name = "lblProfileName";
			this.lblProfileName.Size = new System.Drawing.Size(37, 17);
			this.lblProfileName.TabIndex = 5;
			this.lblProfileName.Text = "label1";
			this.lblProfileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label3
			// 
			this.Label3.BackColor = System.Drawing.Color.Transparent;
			this.Label3.DrawLine = false;
			this.Label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Label3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.Label3.Image2 = null;
			this.Label3.ImageCount = 0;
			this.Label3.Location = new System.Drawing.Point(22, 124);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(400, 49);
			this.Label3.TabIndex = 7;
			this.Label3.Text = "label2";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Edit1
			// 
			this.Edit1.Enabled = false;
			this.Edit1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Edit1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.Edit1.Location = new System.Drawing.Point(160, 91);
			this.Edit1.MaxLength = 63;
			this.Edit1.Name = "Edit1";
			this.Edit1.Size = new System.Drawing.Size(144, 21);
			this.Edit1.TabIndex = 6;
			this.Edit1.Text = "";
			// 
			// FrmSaveProfile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
			this.ClientSize = new System.Drawing.Size(440, 216);
			this.Controls.Add(this.Edit1);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.lblProfileName);
			this.Controls.Add(this.RBSave2NewProfile);
			this.Controls.Add(this.RBSave2CurrProfile);
			this.Controls.Add(this.btnNoCancel);
			this.Controls.Add(this.btnYesOK);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(414, 10);
			this.Name = "FrmSaveProfile";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FrmSaveProfile";
			this.TopMost = true;
			this.Load += new EventHandler(this.FrmSaveProfile_Load);
			this.Controls.SetChildIndex(this.m_btnClose, 0);
			this.Controls.SetChildIndex(this.m_btnMin, 0);
			this.Controls.SetChildIndex(this.m_btnHelp, 0);
			this.Controls.SetChildIndex(this.btnYesOK, 0);
			this.Controls.SetChildIndex(this.btnNoCancel, 0);
			this.Controls.SetChildIndex(this.RBSave2CurrProfile, 0);
			this.Controls.SetChildIndex(this.RBSave2NewProfile, 0);
			this.Controls.SetChildIndex(this.lblProfileName, 0);
			this.Controls.SetChildIndex(this.Label3, 0);
			this.Controls.SetChildIndex(this.Edit1, 0);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// This handler and the next mirror each other, so either radio button's event leaves the
		/// name label and box enabled only while saving to a new profile.
		/// </summary>
		private void RBSave2CurrProfile_CheckedChanged(object sender, EventArgs e)
		{
			if ( RBSave2CurrProfile.Checked == true )
			{
				lblProfileName.Enabled	= false;
				Edit1.Enabled			= false;
			}
			else
			{
				lblProfileName.Enabled	= true;
				Edit1.Enabled			= true;

			}
		}

		private void RBSave2NewProfile_CheckedChanged(object sender, EventArgs e)
		{
			if ( RBSave2NewProfile.Checked == true )
			{
				lblProfileName.Enabled	= true;
				Edit1.Enabled			= true;
			}
			else
			{
				lblProfileName.Enabled	= false;
				Edit1.Enabled			= false;
			}
		}

		/// <summary>
		/// Clears the confirm flag so a caller reading isOKPressed after the dialog closes sees a
		/// cancel.
		/// </summary>
		private void btnNoCancel_Click(object sender, EventArgs e)
		{
			isShow = false;
			m_isOKPressed = false;
			Close();
		}

		private unsafe void getFilePath(sbyte* path)
		{
			Module.FileHeaderMgrAPI_GetFilePath(m_pFileHeaderMgrAPI, path);
		}

		/// <summary>
		/// Places the name box 2 pixels right of the label's current width, so it follows the label
		/// once its text is set.
		/// </summary>
		private void initUI()
		{
			// Point is a struct, so the copy is changed and assigned back; with the designer's
			// label at X 42 and width 37 the box lands at X 81.
			System.Drawing.Point loc = this.Edit1.Location;
			loc.X = this.lblProfileName.Location.X + this.lblProfileName.Size.Width + 2;
			this.Edit1.Location = loc;
		}
	}
}
