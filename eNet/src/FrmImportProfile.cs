/*
 * A modal dialog for importing profiles from a saved file. The user picks a file, which the
 * file-header manager checks; if the file's header holds a password, the user must enter it before
 * the file's profile names are listed with tick boxes. Import reads each ticked profile and saves
 * it into the profile database through the profile manager, then points the header manager back at
 * the database path. The native managers are opened in the constructor and closed in Dispose, so
 * they live as long as the form. Each time the form becomes visible it asks the main window for
 * the active profile name, which comes back through WndProc.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using eNet.MultiLang;

namespace eNet
{
	/// <summary>
	/// Import profiles from a saved file
	/// </summary>
	public partial class FrmImportProfile : Alririo.Empowering.Windows.Forms.Dialog
	{
		#region Toolbar
		private CMultiLang m_pMultiLang;
		#endregion
		
		/// <summary>
		/// Native manager handles owned by this form; ProfileStore.open fills them in the
		/// constructor and ProfileStore.close releases them in Dispose.
		/// </summary>
		private unsafe PfMgrAPI *		m_pPfMgrAPI;

		private unsafe FileHeaderMgrAPI *	m_pFileHeaderMgrAPI;

		private unsafe sbyte *				m_ProfileDatabasePath;

		private unsafe HWND__ *hwdMainUI;

		/// <summary>
		/// Set only by message 1300 and null until that reply arrives; btnImport_Click then
		/// compares against an empty string, so no profile counts as active.
		/// </summary>
		private unsafe sbyte *				m_activeProfileName;

		private unsafe APMgrAPI *			m_pAPMgrAPI;

		/// <summary>
		/// The form's own window handle as an int, sent with the 1301 request so the main window
		/// knows where to reply.
		/// </summary>
		private int					myhandle;

		private unsafe sbyte *c_FileName;

		/// <summary>
		/// Set by btnImport_Click and never cleared; callers read it through
		/// isActiveProfileModified after the dialog closes.
		/// </summary>
		private bool isModifyActiveProfile;
		
		private FrmMessage						m_pMessageForm;
		
		private FrmPassword						m_pPasswordForm;
		#region Toolbar

		public void ClosePage()
		{	
			// Dispose(true) runs the override below, so the native managers are closed here too.
			Dispose( true ); 
		}

		public string getText(string tag )
		{		
			return m_pMultiLang.getText(tag);
		}
		#endregion

		public unsafe FrmImportProfile(HWND__* hwnd)
		{
			hwdMainUI = hwnd;
			m_pMultiLang = new CMultiLang();
			InitializeComponent();
			this.Text = getText("Import_title");
			lblTitle.Text = getText("Import_file");
			lblSelectFile.Text = getText("Import_from");
			lblSelectProfile.Text = getText("Import_select");
			btnSelect.Text = getText("Common_Select");
			btnImport.Text = getText("Import_import");
			btnCancel.Text = getText("Common_Cancel");
			initUI();
			// Reading Handle creates the window handle if it does not yet exist; this runs after
			// InitializeComponent so the controls are built first.
			myhandle = Handle.ToInt32();
			ProfileStore.open(out m_pPfMgrAPI, out m_pFileHeaderMgrAPI, out m_ProfileDatabasePath);
		}

		protected override unsafe void Dispose(bool disposing)
		{
			ProfileStore.close(m_pPfMgrAPI, m_pFileHeaderMgrAPI, m_ProfileDatabasePath);
			m_pPfMgrAPI = null;
			base.Dispose(disposing);
		}

		private unsafe void FrmImportProfile_VisibleChanged(object sender, System.EventArgs e)
		{
			// Asked on every show so that the name is current when Import runs.
			if (Visible)
				getActiveProfileName();
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			if (OpenDialog_Import.ShowDialog() == DialogResult.OK)
			{
				FileName.Text = OpenDialog_Import.FileName;
				openFile();
			}
		}

		private void showMessage(string tag)
		{
			m_pMessageForm = new FrmMessage();
			m_pMessageForm.SetMode(0);
			m_pMessageForm.ShowMessage(0, this.Text, getText(tag));
			m_pMessageForm.ShowDialog();
			m_pMessageForm.ClosePage();
			m_pMessageForm = null;
		}

		/// <summary>
		/// Opens the chosen file; when it holds a password, asks it first. Then lists its profiles.
		/// </summary>
		private unsafe void openFile()
		{
			// The list is cleared and Import disabled before any check, so a rejected file leaves
			// nothing to import.
			CLB_Profile.Items.Clear();
			btnImport.Enabled = false;
			fixed (sbyte* file = ProfileStore.ansi(FileName.Text))
			{
				if (!Module.FileHeaderMgrAPI_IsValid(m_pFileHeaderMgrAPI, file))
				{
					showMessage("Import_invalid");
					return;
				}
				// From here the header manager works on the chosen file; the password key and the
				// profile names are read from it.
				Module.FileHeaderMgrAPI_Open(m_pFileHeaderMgrAPI, file);
			}
			fixed (sbyte* key = ProfileStore.ansi("Password"))
			{
				if (Module.FileHeaderMgrAPI_IsKeyExists(m_pFileHeaderMgrAPI, key, 0) != 0)
				{
					// 64-byte buffer; size passes its capacity to GetValue.
					sbyte* value = stackalloc sbyte[64];
					uint size = 64;
					Module.FileHeaderMgrAPI_GetValue(m_pFileHeaderMgrAPI, key, (byte*)value, &size);
					m_pPasswordForm = new FrmPassword();
					m_pPasswordForm.ShowDialog();
					bool ok = m_pPasswordForm.isOKPressed() && m_pPasswordForm.getPassword() == new string(value);
					// Separates a cancelled prompt, which returns silently, from a wrong password,
					// which shows a message.
					bool asked = m_pPasswordForm.isOKPressed();
					m_pPasswordForm.ClosePage();
					m_pPasswordForm = null;
					if (!ok)
					{
						if (asked)
							showMessage("Import_wrongpassword");
						return;
					}
				}
			}
			// Names are listed only once the file is valid and any password matched.
			foreach (string name in ProfileStore.names(m_pFileHeaderMgrAPI))
				CLB_Profile.Items.Add(name);
		}

		/// <summary>
		/// Copies the ticked profiles from the file into the database, over profiles of the same
		/// name, and notes whether the active profile was among them.
		/// </summary>
		private unsafe void btnImport_Click(object sender, System.EventArgs e)
		{
			// The comparison below ignores case, so "Home" and "home" both count as the active
			// profile.
			string active = (m_activeProfileName == null) ? "" : new string(m_activeProfileName);
			fixed (sbyte* file = ProfileStore.ansi(FileName.Text))
			{
				foreach (object item in CLB_Profile.CheckedItems)
				{
					ALRIRIO_ENM_PROFILE profile;
					// Profiles that cannot be read are skipped without a message.
					if (!ProfileStore.read(m_pPfMgrAPI, file, item.ToString(), &profile))
						continue;
					Module.PFMgrAPI_Save(m_pPfMgrAPI, m_ProfileDatabasePath, profile);
					if (string.Compare(item.ToString(), active, true) == 0)
						isModifyActiveProfile = true;
				}
			}
			// Afterwards getFilePath reports the database path rather than the imported file.
			Module.FileHeaderMgrAPI_Open(m_pFileHeaderMgrAPI, m_ProfileDatabasePath);
			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = DialogResult.OK;
		}

		public unsafe void getFilePath( sbyte* path )
		{
			// Writes into the caller's buffer the header manager's current path: the chosen file
			// while browsing, the database after an import.
			Module.FileHeaderMgrAPI_GetFilePath(m_pFileHeaderMgrAPI, path);
		}

		public bool isActiveProfileModified() 
		{
			return isModifyActiveProfile;
		}

		public unsafe void getActiveProfileName() 
		{
			// Asks the main window for the active profile name, passing myhandle so the reply can
			// be routed back here; the answer arrives as message 1300 in WndProc.
			Module.SendMessageA(hwdMainUI, 1301u, 0u, myhandle);
		}

		#region Toolbar
		/// <summary>
		/// 呼叫此函式用以接收eAPlug WndProc訊息
		/// 若本身是eApplcation則不須呼叫此函式
		/// </summary>
		/// <param name="pMsg"></param>
		protected override unsafe void WndProc(ref Message pMsg)
		{
			int lParam = pMsg.LParam.ToInt32();

			switch( pMsg.Msg )
			{
				// Reply to the 1301 request: lParam carries a pointer to the active profile name,
				// which is kept as is. All other messages go to the base dialog.
				case 1300:
				// The pointer is stored, not copied; its text is read when Import is clicked.
				m_activeProfileName = (sbyte *)lParam;
				break;

				default:
				base.WndProc(ref pMsg);
				break;
			}
		}

		#endregion

		
		//-----------------------------------------------------
		// Windows Form Designer Code
		//-----------------------------------------------------
		private void InitializeComponent()
		{
			System.Resources.ResourceManager manager = new System.Resources.ResourceManager(typeof(FrmImportProfile));
			OpenDialog_Import = new System.Windows.Forms.OpenFileDialog();
			CLB_Profile = new Alririo.Empowering.Windows.Forms.CheckedListBox();
			FileName = new Alririo.Empowering.Windows.Forms.TextBox();
			btnCancel = new Alririo.Empowering.Windows.Forms.Button();
			btnImport = new Alririo.Empowering.Windows.Forms.Button();
			btnSelect = new Alririo.Empowering.Windows.Forms.Button();
			lblSelectProfile = new Alririo.Empowering.Windows.Forms.Label();
			lblSelectFile = new Alririo.Empowering.Windows.Forms.Label();
			lblTitle = new Alririo.Empowering.Windows.Forms.Label();
			pictureBox1 = new Alririo.Empowering.Windows.Forms.PictureBox();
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
			// CLB_Profile
			// 
			this.CLB_Profile.BackColor = System.Drawing.Color.FromArgb(219, 230, 242);
			this.CLB_Profile.CheckOnClick = true;
			this.CLB_Profile.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.CLB_Profile.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.CLB_Profile.Location = new System.Drawing.Point(25, 114);
			this.CLB_Profile.Name = "CLB_Profile";
			this.CLB_Profile.Size = new System.Drawing.Size(391, 212);
			this.CLB_Profile.Sorted = true;
			this.CLB_Profile.TabIndex = 3;
			this.CLB_Profile.SelectedIndexChanged += new System.EventHandler(this.CLB_Profile_SelectedIndexChanged);
			this.CLB_Profile.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CLB_Profile_ItemCheck);
			// 
			// FileName
			// 
			this.FileName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.FileName.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.FileName.Location = new System.Drawing.Point(96, 64);
			this.FileName.MaxLength = 255;
			this.FileName.Name = "FileName";
			this.FileName.Size = new System.Drawing.Size(160, 21);
			this.FileName.TabIndex = 1;
			this.FileName.Text = "";
			// 
			// btnCancel
			// 
			this.btnCancel.AutoResizeWithText = true;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.btnCancel.ButtonIcon = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnCancel.Location = new System.Drawing.Point(322, 352);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 26);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnImport
			// 
			this.btnImport.AutoResizeWithText = true;
			this.btnImport.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.btnImport.ButtonIcon = null;
			this.btnImport.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			this.btnImport.Enabled = false;
			this.btnImport.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.btnImport.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnImport.Location = new System.Drawing.Point(212, 352);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(105, 26);
			this.btnImport.TabIndex = 4;
			this.btnImport.Text = "Import";
			this.btnImport.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.AutoResizeWithText = true;
			this.btnSelect.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.btnSelect.ButtonIcon = null;
			this.btnSelect.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			this.btnSelect.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.btnSelect.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnSelect.Location = new System.Drawing.Point(296, 62);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(105, 26);
			this.btnSelect.TabIndex = 2;
			this.btnSelect.Text = "Select";
			this.btnSelect.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// lblSelectProfile
			// 
			this.lblSelectProfile.AutoSize = true;
			this.lblSelectProfile.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.lblSelectProfile.DrawLine = false;
			this.lblSelectProfile.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.lblSelectProfile.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblSelectProfile.Image2 = null;
			this.lblSelectProfile.ImageCount = 0;
			this.lblSelectProfile.Location = new System.Drawing.Point(21, 93);
			this.lblSelectProfile.Name = "lblSelectProfile";
			this.lblSelectProfile.Size = new System.Drawing.Size(168, 17);
			this.lblSelectProfile.TabIndex = 21;
			this.lblSelectProfile.Text = "Select profiles to be imported:";
			this.lblSelectProfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSelectFile
			// 
			this.lblSelectFile.AutoSize = true;
			this.lblSelectFile.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.lblSelectFile.DrawLine = false;
			this.lblSelectFile.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.lblSelectFile.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblSelectFile.Image2 = null;
			this.lblSelectFile.ImageCount = 0;
			this.lblSelectFile.Location = new System.Drawing.Point(21, 64);
			this.lblSelectFile.Name = "lblSelectFile";
			this.lblSelectFile.Size = new System.Drawing.Size(70, 17);
			this.lblSelectFile.TabIndex = 20;
			this.lblSelectFile.Text = "Select from:";
			this.lblSelectFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.lblTitle.DrawLine = false;
			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblTitle.Image2 = null;
			this.lblTitle.ImageCount = 0;
			this.lblTitle.Location = new System.Drawing.Point(21, 40);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(151, 17);
			this.lblTitle.TabIndex = 19;
			this.lblTitle.Text = "Saved file to be imported";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.pictureBox1.Image = ((System.Drawing.Image)(manager.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(152, 52);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(282, 2);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 25;
			this.pictureBox1.TabStop = false;
			// 
			// FrmImportProfile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CaptionIcon = ((System.Drawing.Bitmap)(manager.GetObject("$this.CaptionIcon")));
			this.ClientSize = new System.Drawing.Size(440, 390);
			this.Controls.Add(this.CLB_Profile);
			this.Controls.Add(this.FileName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.lblSelectProfile);
			this.Controls.Add(this.lblSelectFile);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(manager.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(414, 400);
			this.Name = "FrmImportProfile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import profiles";
			this.VisibleChanged += new System.EventHandler(this.FrmImportProfile_VisibleChanged);
			this.Controls.SetChildIndex(this.m_btnClose, 0);
			this.Controls.SetChildIndex(this.m_btnMin, 0);
			this.Controls.SetChildIndex(this.m_btnHelp, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.Controls.SetChildIndex(this.lblSelectFile, 0);
			this.Controls.SetChildIndex(this.lblSelectProfile, 0);
			this.Controls.SetChildIndex(this.btnSelect, 0);
			this.Controls.SetChildIndex(this.btnImport, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.FileName, 0);
			this.Controls.SetChildIndex(this.CLB_Profile, 0);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Runs after the texts are localized, so positions follow the auto-sized labels' new
		/// widths.
		/// </summary>
		private void initUI()
		{
			System.Drawing.Size size;
			System.Drawing.Point tmpP = pictureBox1.Location;
			// The divider starts 3 px right of the title label.
			tmpP.X = lblTitle.Location.X + 3;
			pictureBox1.Location = tmpP;

			size = pictureBox1.Size;
			// Stretches the divider to end 8 px past the list's right edge. With the designer
			// values, X = 21 + 3 = 24, so Width = 8 - 24 + 391 + 25 = 400.
			size.Width = 8 - pictureBox1.Location.X + CLB_Profile.Size.Width + CLB_Profile.Location.X;
			pictureBox1.Size = size;

			tmpP = FileName.Location;
			// Places the text box 2 px after the label, e.g. 21 + 70 + 2 = 93.
			tmpP.X = lblSelectFile.Location.X + lblSelectFile.Size.Width + 2;
			FileName.Location = tmpP;

			tmpP = btnSelect.Location;
			// Keeps the Select button 7 px after the text box, e.g. 93 + 160 + 7 = 260.
			tmpP.X = FileName.Location.X + FileName.Size.Width + 7;
			btnSelect.Location = tmpP;
		}

		private System.Windows.Forms.OpenFileDialog  OpenDialog_Import;
		private Alririo.Empowering.Windows.Forms.CheckedListBox  CLB_Profile;
		private Alririo.Empowering.Windows.Forms.TextBox  FileName;
		private Alririo.Empowering.Windows.Forms.Button  btnCancel;
		private Alririo.Empowering.Windows.Forms.Button  btnImport;
		private Alririo.Empowering.Windows.Forms.Button  btnSelect;
		private Alririo.Empowering.Windows.Forms.Label  lblSelectProfile;
		private Alririo.Empowering.Windows.Forms.Label  lblSelectFile;
		private Alririo.Empowering.Windows.Forms.Label  lblTitle;
		private Alririo.Empowering.Windows.Forms.PictureBox  pictureBox1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Hides rather than disposes, so the dialog can be shown again; ClosePage disposes it.
			Hide();
		}

		private void CLB_Profile_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Import stays enabled only while at least one profile is ticked.
			if(CLB_Profile.CheckedItems.Count>0)
			{
				btnImport.Enabled=true;
			}
			else
			{
				btnImport.Enabled=false;
			}

		}

		// A tick by the space bar changes no selection; ItemCheck comes before the change, so the
		// count is corrected by the item's new and current values.
		private void CLB_Profile_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Example: one item ticked and the user unticks it: 1 + 0 - 1 = 0, so Import is
			// disabled.
			btnImport.Enabled = CLB_Profile.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0) > 0;
		}

	}
}
