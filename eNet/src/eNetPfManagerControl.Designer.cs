using System;
using System.Drawing;
using System.Windows.Forms;

using Alririo.Empowering.Windows.Forms;
namespace eNet
{
	public partial class eNetPfManagerControl : System.Windows.Forms.UserControl
	{
		private unsafe PfMgrAPI* m_pPfMgrAPI;
		private unsafe FileHeaderMgrAPI* m_pFileHeaderMgrAPI;
		private unsafe sbyte* m_ProfileDatabasePath;
		private string m_pCurrProfileName;

		private unsafe sbyte* m_activeProfileName;

		private eNetControlInterface MainUI;

		private unsafe HWND__* hwdMainUI;

		private int myhandle;

		private uint helpPID;

		private unsafe ALRIRIO_ENM_PROFILE* profile;

		private bool editActiveProfile;

		private Rectangle workingArea;

		private System.Windows.Forms.ToolTip toolTip;

		private FrmPfWizard m_pNewProfileWizard;

		private FrmPfEdit m_pProfileEdit;

		private FrmMessage m_pMessageForm;

		private FrmImportProfile frmImportProfile;

		private FrmExportProfile frmExportProfile;

		private FrmRename frmRename;

		private FrmRename m_pchangeProfileNameForm;

		private Alririo.Empowering.Windows.Forms.PictureBox spLine;

		private Alririo.Empowering.Windows.Forms.PictureBox imgCheck;

		private Alririo.Empowering.Windows.Forms.ListBox lstProfile;

		private Alririo.Empowering.Windows.Forms.Panel panel1;

		private Alririo.Empowering.Windows.Forms.Label lblPfManager;

		private Alririo.Empowering.Windows.Forms.Button btnEditProfile;

		private Alririo.Empowering.Windows.Forms.Button btnRenameProfile;

		private Alririo.Empowering.Windows.Forms.Button btnNewProfile;

		private Alririo.Empowering.Windows.Forms.Button btnDeleteProfile;

		private Alririo.Empowering.Windows.Forms.Button btnImportProfile;

		private Alririo.Empowering.Windows.Forms.Button btnExportProfile;

		private System.ComponentModel.IContainer components;

		public void ClosePage()
		{
			if (m_pNewProfileWizard != null)
			{
				m_pNewProfileWizard.ClosePage();
				m_pNewProfileWizard = null;
			}
			if (m_pProfileEdit != null)
			{
				m_pProfileEdit.ClosePage();
				m_pProfileEdit = null;
			}
			if (m_pMessageForm != null)
			{
				m_pMessageForm.ClosePage();
				m_pMessageForm = null;
			}
			if (frmImportProfile != null)
			{
				frmImportProfile.ClosePage();
				frmImportProfile = null;
			}
			if (frmExportProfile != null)
			{
				frmExportProfile.ClosePage();
				frmExportProfile = null;
			}
			if (frmRename != null)
			{
				frmRename.ClosePage();
				frmRename = null;
			}
			if (m_pchangeProfileNameForm != null)
			{
				m_pchangeProfileNameForm.ClosePage();
				m_pchangeProfileNameForm = null;
			}
		}

		public void DisablePfMgr()
		{
			btnDeleteProfile.Enabled = false;
			btnRenameProfile.Enabled = false;
			btnEditProfile.Enabled = false;
			btnNewProfile.Enabled = false;
			btnImportProfile.Enabled = false;
			btnExportProfile.Enabled = false;
			lstProfile.Enabled = false;
		}

		public void EnablePfMgr()
		{
			if (lstProfile.SelectedIndex != -1)
			{
				btnDeleteProfile.Enabled = true;
				btnRenameProfile.Enabled = true;
				btnEditProfile.Enabled = true;
			}
			btnNewProfile.Enabled = true;
			btnImportProfile.Enabled = true;
			btnExportProfile.Enabled = true;
			lstProfile.Enabled = true;
		}

		public unsafe void getActiveProfileName()
		{
			Module.SendMessageA(hwdMainUI, 1301u, 0u, myhandle);
		}

		public void setActiveProfileItem()
		{
		}

		protected unsafe override void WndProc(ref System.Windows.Forms.Message pMsg)
		{
			int lParam = pMsg.LParam.ToInt32();
			switch (pMsg.Msg)
			{
			case 1296:
				refreshProfileList();
				break;
			case 1300:
				m_activeProfileName = (sbyte*)lParam;
				break;
			default:
				if (pMsg.Msg == eNetMSG.WM_ENABLE_BUTTON)
				{
					EnablePfMgr();
				}
				else if (pMsg.Msg == eNetMSG.WM_DISABLE_BUTTON)
				{
					DisablePfMgr();
				}
				else
				{
					base.WndProc(ref pMsg);
				}
				break;
			}
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(eNetPfManagerControl));
			panel1 = new Alririo.Empowering.Windows.Forms.Panel();
			imgCheck = new Alririo.Empowering.Windows.Forms.PictureBox();
			lstProfile = new Alririo.Empowering.Windows.Forms.ListBox();
			btnExportProfile = new Alririo.Empowering.Windows.Forms.Button();
			btnImportProfile = new Alririo.Empowering.Windows.Forms.Button();
			btnDeleteProfile = new Alririo.Empowering.Windows.Forms.Button();
			btnNewProfile = new Alririo.Empowering.Windows.Forms.Button();
			btnRenameProfile = new Alririo.Empowering.Windows.Forms.Button();
			btnEditProfile = new Alririo.Empowering.Windows.Forms.Button();
			lblPfManager = new Alririo.Empowering.Windows.Forms.Label();
			spLine = new Alririo.Empowering.Windows.Forms.PictureBox();
			panel1.SuspendLayout();
			base.SuspendLayout();
			panel1.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
			panel1.Controls.Add(imgCheck);
			panel1.Controls.Add(lstProfile);
			panel1.Controls.Add(btnExportProfile);
			panel1.Controls.Add(btnImportProfile);
			panel1.Controls.Add(btnDeleteProfile);
			panel1.Controls.Add(btnNewProfile);
			panel1.Controls.Add(btnRenameProfile);
			panel1.Controls.Add(btnEditProfile);
			panel1.Controls.Add(lblPfManager);
			panel1.Controls.Add(spLine);
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(497, 439);
			panel1.TabIndex = 0;
			imgCheck.BackColor = System.Drawing.Color.Transparent;
			imgCheck.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			imgCheck.Image = (System.Drawing.Image)resourceManager.GetObject("imgCheck.Image");
			imgCheck.Location = new System.Drawing.Point(400, 336);
			imgCheck.Name = "imgCheck";
			imgCheck.Size = new System.Drawing.Size(16, 16);
			imgCheck.TabIndex = 12;
			imgCheck.TabStop = false;
			imgCheck.Visible = false;
			lstProfile.BackColor = System.Drawing.Color.FromArgb(219, 230, 242);
			lstProfile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			lstProfile.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lstProfile.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			lstProfile.ItemHeight = 22;
			lstProfile.Location = new System.Drawing.Point(32, 55);
			lstProfile.Name = "lstProfile";
			lstProfile.Size = new System.Drawing.Size(315, 185);
			lstProfile.Sorted = true;
			lstProfile.TabIndex = 7;
			lstProfile.DoubleClick += new System.EventHandler(btnEditProfile_Click);
			lstProfile.VisibleChanged += new System.EventHandler(lstProfile_VisibleChanged);
			lstProfile.SelectedIndexChanged += new System.EventHandler(lstProfile_SelectedIndexChanged);
			lstProfile.MouseMove += new System.Windows.Forms.MouseEventHandler(lstProfile_MouseMove);
			lstProfile.DrawItem += new System.Windows.Forms.DrawItemEventHandler(lstProfile_DrawItem);
			btnExportProfile.AutoResizeWithText = true;
			btnExportProfile.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
			btnExportProfile.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			btnExportProfile.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
			btnExportProfile.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			btnExportProfile.Location = new System.Drawing.Point(244, 246);
			btnExportProfile.Name = "btnExportProfile";
			btnExportProfile.Size = new System.Drawing.Size(105, 26);
			btnExportProfile.TabIndex = 6;
			btnExportProfile.Text = "Export";
			btnExportProfile.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			btnExportProfile.Click += new System.EventHandler(btnExportProfile_Click);
			btnImportProfile.AutoResizeWithText = true;
			btnImportProfile.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
			btnImportProfile.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			btnImportProfile.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
			btnImportProfile.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			btnImportProfile.Location = new System.Drawing.Point(133, 246);
			btnImportProfile.Name = "btnImportProfile";
			btnImportProfile.Size = new System.Drawing.Size(105, 26);
			btnImportProfile.TabIndex = 5;
			btnImportProfile.Text = "Import";
			btnImportProfile.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			btnImportProfile.Click += new System.EventHandler(btnImportProfile_Click);
			btnDeleteProfile.AutoResizeWithText = true;
			btnDeleteProfile.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
			btnDeleteProfile.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			btnDeleteProfile.Enabled = false;
			btnDeleteProfile.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
			btnDeleteProfile.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			btnDeleteProfile.Location = new System.Drawing.Point(358, 147);
			btnDeleteProfile.Name = "btnDeleteProfile";
			btnDeleteProfile.Size = new System.Drawing.Size(105, 26);
			btnDeleteProfile.TabIndex = 4;
			btnDeleteProfile.Text = "Delete";
			btnDeleteProfile.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			btnDeleteProfile.Click += new System.EventHandler(btnDeleteProfile_Click);
			btnNewProfile.AutoResizeWithText = true;
			btnNewProfile.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
			btnNewProfile.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			btnNewProfile.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
			btnNewProfile.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			btnNewProfile.Location = new System.Drawing.Point(358, 119);
			btnNewProfile.Name = "btnNewProfile";
			btnNewProfile.Size = new System.Drawing.Size(105, 26);
			btnNewProfile.TabIndex = 3;
			btnNewProfile.Text = "New";
			btnNewProfile.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			btnNewProfile.Click += new System.EventHandler(btnNewProfile_Click);
			btnRenameProfile.AutoResizeWithText = true;
			btnRenameProfile.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
			btnRenameProfile.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			btnRenameProfile.Enabled = false;
			btnRenameProfile.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
			btnRenameProfile.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			btnRenameProfile.Location = new System.Drawing.Point(358, 83);
			btnRenameProfile.Name = "btnRenameProfile";
			btnRenameProfile.Size = new System.Drawing.Size(105, 26);
			btnRenameProfile.TabIndex = 2;
			btnRenameProfile.Text = "Rename";
			btnRenameProfile.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			btnRenameProfile.Click += new System.EventHandler(btnRenameProfile_Click);
			btnEditProfile.AutoResizeWithText = true;
			btnEditProfile.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
			btnEditProfile.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			btnEditProfile.Enabled = false;
			btnEditProfile.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
			btnEditProfile.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			btnEditProfile.Location = new System.Drawing.Point(358, 54);
			btnEditProfile.Name = "btnEditProfile";
			btnEditProfile.Size = new System.Drawing.Size(105, 26);
			btnEditProfile.TabIndex = 1;
			btnEditProfile.Text = "Edit";
			btnEditProfile.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			btnEditProfile.Click += new System.EventHandler(btnEditProfile_Click);
			lblPfManager.AutoSize = true;
			lblPfManager.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
			lblPfManager.DrawLine = false;
			lblPfManager.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
			lblPfManager.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			lblPfManager.Image2 = null;
			lblPfManager.ImageCount = 0;
			lblPfManager.Location = new System.Drawing.Point(34, 23);
			lblPfManager.Name = "lblPfManager";
			lblPfManager.Size = new System.Drawing.Size(97, 17);
			lblPfManager.TabIndex = 0;
			lblPfManager.Text = "Profile Manager";
			lblPfManager.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			spLine.BackColor = System.Drawing.Color.Transparent;
			spLine.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
			spLine.Image = (System.Drawing.Image)resourceManager.GetObject("spLine.Image");
			spLine.Location = new System.Drawing.Point(112, 35);
			spLine.Name = "spLine";
			spLine.Size = new System.Drawing.Size(282, 2);
			spLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			spLine.TabIndex = 7;
			spLine.TabStop = false;
			base.Controls.Add(panel1);
			base.Name = "eNetPfManagerControl";
			base.Size = new System.Drawing.Size(497, 439);
			base.VisibleChanged += new System.EventHandler(eNetPfManagerControl_VisibleChanged);
			base.Load += new System.EventHandler(eNetPfManagerControl_Load);
			panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private unsafe void getFilePath(sbyte* path)
		{
			Module.FileHeaderMgrAPI_GetFilePath(m_pFileHeaderMgrAPI, path);
		}

		private unsafe void deleteSelectedProfile(sbyte* profileName)
		{
			Module.deleteSelectedProfile(m_pPfMgrAPI, m_ProfileDatabasePath, profileName);
		}

		private void eNetPfManagerControl_Load(object sender, EventArgs e)
		{
			btnEditProfile.Enabled = false;
			btnRenameProfile.Enabled = false;
			btnDeleteProfile.Enabled = false;
		}

		private unsafe void NewProfileClosed(object sender, EventArgs e)
		{
			Module.PostMessageA(hwdMainUI, 1279u, 1u, 0);
		}

		private unsafe void EditProfileClosed(object sender, EventArgs e)
		{
			Module.PostMessageA(hwdMainUI, 1279u, 1u, 0);
		}

		private unsafe void btnImportProfile_Click(object sender, EventArgs e)
		{
			frmImportProfile = new FrmImportProfile(hwdMainUI);
			frmImportProfile.VisibleChanged += new System.EventHandler(ImportProfileVisibleChanged);
			frmImportProfile.ShowDialog();
			frmImportProfile = null;
		}

		private void btnExportProfile_Click(object sender, EventArgs e)
		{
			frmExportProfile = new FrmExportProfile();
			frmExportProfile.ShowDialog();
			frmExportProfile = null;
		}

		private void eNetPfManagerControl_VisibleChanged(object sender, EventArgs e)
		{
			if (base.Visible)
			{
				refreshProfileList();
			}
		}

		private void lstProfile_VisibleChanged(object sender, EventArgs e)
		{
			if (lstProfile.Visible)
			{
				btnDeleteProfile.Enabled = false;
				btnEditProfile.Enabled = false;
				btnRenameProfile.Enabled = false;
			}
		}

		private void initUI()
		{
			Point point = spLine.Location;
			point.X = lblPfManager.Location.X + lblPfManager.Size.Width + 3;
			spLine.Location = point;
			Size size = spLine.Size;
			size.Width = -25 - point.X + base.Size.Width;
			spLine.Size = size;
			toolTip = new System.Windows.Forms.ToolTip();
			toolTip.AutoPopDelay = 5000;
			toolTip.InitialDelay = 1000;
			toolTip.ReshowDelay = 500;
			toolTip.ShowAlways = true;
		}
	}
}
