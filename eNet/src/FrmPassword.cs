/*
 * Modal prompt for a password of at most 9 characters, shown masked. The caller shows it, checks
 * isOKPressed, reads getPassword, then calls ClosePage to dispose it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using eNet.MultiLang;

namespace eNet
{
	/// <summary>
	/// Asks the password of an import file (at most 9 characters).
	/// </summary>
	public class FrmPassword : Dialog
	{
		private CMultiLang m_pMultiLang;
		private Alririo.Empowering.Windows.Forms.Label lblPassword;
		private Alririo.Empowering.Windows.Forms.TextBox txtPassword;
		private Alririo.Empowering.Windows.Forms.Button btnOK;
		private Alririo.Empowering.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Set only by btnOK, which Enter also triggers as the AcceptButton. Escape, Cancel and the
		/// close box leave it false.
		/// </summary>
		private bool m_isOKPressed;

		public FrmPassword()
		{
			m_pMultiLang = new CMultiLang();
			InitializeComponent();
			Text = getText("Password_title");
			lblPassword.Text = getText("Password_label");
			btnOK.Text = getText("Common_OK");
			btnCancel.Text = getText("Common_Cancel");
		}

		public string getText(string tag)
		{
			return m_pMultiLang.getText(tag);
		}

		public void ClosePage()
		{
			Dispose(true);
		}

		public bool isOKPressed()
		{
			return m_isOKPressed;
		}

		public string getPassword()
		{
			return txtPassword.Text;
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPassword));
			lblPassword = new Alririo.Empowering.Windows.Forms.Label();
			txtPassword = new Alririo.Empowering.Windows.Forms.TextBox();
			btnOK = new Alririo.Empowering.Windows.Forms.Button();
			btnCancel = new Alririo.Empowering.Windows.Forms.Button();
			SuspendLayout();
			m_btnClose.Location = new Point(314, 10);
			Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			lblPassword.Location = new Point(21, 50); lblPassword.Size = new Size(100, 17);
			txtPassword.Location = new Point(130, 48); txtPassword.Size = new Size(104, 21);
			txtPassword.MaxLength = 9;
			txtPassword.PasswordChar = '*';
			btnOK.Location = new Point(112, 90); btnOK.Size = new Size(105, 26);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Location = new Point(222, 90); btnCancel.Size = new Size(105, 26);
			btnCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			CaptionIcon = (Bitmap)resources.GetObject("$this.CaptionIcon");
			ClientSize = new Size(340, 128);
			Controls.AddRange(new Control[] { lblPassword, txtPassword, btnOK, btnCancel });
			Icon = (Icon)resources.GetObject("$this.Icon");
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_isOKPressed = true;
			Close();
		}
	}
}
