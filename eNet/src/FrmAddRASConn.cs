/*
 * Creates a RAS phone-book entry, or changes the host of an existing one, through native Module
 * calls. The caller sets the type and mode and, for editing, fills the fields with
 * SetConnectionData. It then shows the dialog and afterwards reads GetisOK and getPhoneBookName.
 * OK converts the fields to ANSI heap strings, calls the add or update function the mode selects,
 * frees the strings and closes.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using Alririo.Empowering.Windows.Forms;

namespace eNet
{
	/// <summary>
	/// Adds a RAS phone-book entry (mode 0) or edits the host of one (mode 1).
	/// </summary>
	public class FrmAddRASConn : Dialog
	{
		private System.ComponentModel.Container components = new System.ComponentModel.Container();
		private Label lblName, lblHost, lblUser, lblPassword;
		private TextBox txtName, txtHost, txtUser, txtPassword;
		private Button btnOK, btnCancel;
		private eNet.MultiLang.CMultiLang m_pMultiLang = new eNet.MultiLang.CMultiLang();
		/// <summary>
		/// Passed only to AddRasConnection; the update path does not use it.
		/// </summary>
		private int m_type;
		/// <summary>
		/// 0 adds an entry; any other value takes the update path in btnOK_Click and disables the
		/// name, user and password boxes.
		/// </summary>
		private int m_mode;
		/// <summary>
		/// Set only after the native call returns. It stays false on Cancel, the close box, or when
		/// an empty name is refused.
		/// </summary>
		private bool m_isOK = false;
		/// <summary>
		/// Key the update uses to find the entry. It stays empty unless SetConnectionData was
		/// called.
		/// </summary>
		private string m_oldName = "";

		public FrmAddRASConn()
		{
			InitializeComponent();
			initText();
		}

		public void setType(int type) { m_type = type; }

		/// <summary>
		/// In edit mode the entry keeps its name and credentials; only the host is edited.
		/// </summary>
		public void SetMode(int mode)
		{
			m_mode = mode;
			// The host box stays enabled in every mode.
			txtName.Enabled = txtUser.Enabled = txtPassword.Enabled = (mode == 0);
		}

		public void SetConnectionData(string name, string host, string user, string password)
		{
			m_oldName = name;
			txtName.Text = name;
			txtHost.Text = host;
			txtUser.Text = user;
			txtPassword.Text = password;
		}

		public bool GetisOK() { return m_isOK; }

		public string getPhoneBookName() { return txtName.Text; }

		public void ClosePage() { Dispose(true); }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				m_pMultiLang.Dispose();
				components.Dispose();
				components = null;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAddRASConn));
			Label[] labels = { lblName = new Label(), lblHost = new Label(), lblUser = new Label(), lblPassword = new Label() };
			TextBox[] boxes = { txtName = new TextBox(), txtHost = new TextBox(), txtUser = new TextBox(), txtPassword = new TextBox() };
			this.SuspendLayout();
			this.m_btnClose.Location = new System.Drawing.Point(330, 10);
			for (int i = 0; i < 4; i++)
			{
				labels[i].BackColor = System.Drawing.Color.Transparent;
				labels[i].Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
				labels[i].ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
				labels[i].Location = new System.Drawing.Point(22, 48 + 34 * i);
				labels[i].Size = new System.Drawing.Size(110, 21);
				boxes[i].Font = labels[i].Font;
				boxes[i].Location = new System.Drawing.Point(140, 48 + 34 * i);
				boxes[i].MaxLength = 256;
				boxes[i].Size = new System.Drawing.Size(200, 21);
				boxes[i].TabIndex = i;
				this.Controls.Add(labels[i]);
				this.Controls.Add(boxes[i]);
			}
			this.txtPassword.PasswordChar = '*';
			this.btnOK = new Button();
			this.btnCancel = new Button();
			Button[] buttons = { btnOK, btnCancel };
			for (int i = 0; i < 2; i++)
			{
				buttons[i].AutoResizeWithText = true;
				buttons[i].BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
				buttons[i].Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
				buttons[i].ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
				buttons[i].Location = new System.Drawing.Point(125 + 110 * i, 190);
				buttons[i].Size = new System.Drawing.Size(105, 26);
				buttons[i].TabIndex = 4 + i;
				this.Controls.Add(buttons[i]);
			}
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
			this.ClientSize = new System.Drawing.Size(360, 228);
			this.Name = "FrmAddRASConn";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		private void initText()
		{
			this.Text = m_pMultiLang.getText("TAG_RAS_CONNECTION");
			lblName.Text = m_pMultiLang.getText("TAG_RAS_NAME");
			lblHost.Text = m_pMultiLang.getText("TAG_RAS_HOST");
			lblUser.Text = m_pMultiLang.getText("TAG_RAS_USER");
			lblPassword.Text = m_pMultiLang.getText("TAG_RAS_PASSWORD");
			btnOK.Text = m_pMultiLang.getText("Common_OK");
			btnCancel.Text = m_pMultiLang.getText("Common_Cancel");
		}

		private unsafe void btnOK_Click(object sender, System.EventArgs e)
		{
			// Whitespace-only names are refused, but the untrimmed text is what gets sent. For
			// example, " a " is passed with its spaces.
			if (txtName.Text.Trim().Length == 0)
			{
				FrmMessage message = new FrmMessage();
				message.SetMode(0);
				message.ShowMessage(0, this.Text, m_pMultiLang.getText("TAG_RAS_NONAME"));
				message.ShowDialog();
				message.ClosePage();
				return;
			}
			// All five strings are allocated whichever branch runs, and each is freed after the
			// native call returns.
			IntPtr name = Marshal.StringToHGlobalAnsi(txtName.Text);
			IntPtr host = Marshal.StringToHGlobalAnsi(txtHost.Text);
			IntPtr user = Marshal.StringToHGlobalAnsi(txtUser.Text);
			IntPtr password = Marshal.StringToHGlobalAnsi(txtPassword.Text);
			IntPtr oldName = Marshal.StringToHGlobalAnsi(m_oldName);
			if (m_mode == 0)
				Module.AddRasConnection(m_type, (sbyte*)name, (sbyte*)host, (sbyte*)user, (sbyte*)password);
			else
				Module.UpdateRasConnection((sbyte*)oldName, (sbyte*)name, (sbyte*)host);
			Marshal.FreeHGlobal(name);
			Marshal.FreeHGlobal(host);
			Marshal.FreeHGlobal(user);
			Marshal.FreeHGlobal(password);
			Marshal.FreeHGlobal(oldName);
			// Reached only after a non-empty name has been passed to the native call.
			m_isOK = true;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
