/*
 * A dialog that asks for a user name, domain and one-time password and hands them to a
 * caller-owned native struct. The constructor builds the controls, registers the form and its
 * labels and buttons with the language module, then translates them. The caller passes the struct
 * with setOTPInfo before showing the dialog, and afterwards reads isOKPressed. OK copies the three
 * texts into the struct if a pointer was given, while Cancel writes nothing; both close the form.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Alririo.Empowering.Windows.Forms;


namespace eNMWirelessMgrUI
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class OTPSetting : Dialog
	{
		/// <summary>
		/// Starts false and becomes true only in btnOK_Click, so any close without OK reads false.
		/// </summary>
		private bool m_isOKPress;

		private int m_iMultiLangHandle;

		/// <summary>
		/// Points to memory the caller owns. The dialog keeps only the address, so the caller must
		/// keep it valid until the dialog closes.
		/// </summary>
		private unsafe ALRIRIO_ENM_IEEE8021XAUTHINFO *m_pOTPInfo;

		private Alririo.Empowering.Windows.Forms.Label label3;

		private Alririo.Empowering.Windows.Forms.Label lblUserName;

		private Alririo.Empowering.Windows.Forms.Label lblDomain;

		private Alririo.Empowering.Windows.Forms.Label lblPassword;

		private Alririo.Empowering.Windows.Forms.TextBox UserNameEdit;

		private Alririo.Empowering.Windows.Forms.TextBox DomainEdit;

		private Alririo.Empowering.Windows.Forms.TextBox PasswordEdit;

		private Alririo.Empowering.Windows.Forms.Button btnOK;

		private Alririo.Empowering.Windows.Forms.Button btnCancel;

		private System.ComponentModel.Container components;

		public OTPSetting()
		{
			this.InitializeComponent();
			this.m_iMultiLangHandle = Module.CreateMultiLangHandle();
			Module.RegisterMultiLangInstance(this.Handle.ToInt32(), "OTPSetting");
			Module.RegisterMultiLangInstance(this.label3.Handle.ToInt32(), "OTPSetting_label3");
			Module.RegisterMultiLangInstance(this.lblUserName.Handle.ToInt32(), "OTPSetting_lblUserName");
			Module.RegisterMultiLangInstance(this.lblDomain.Handle.ToInt32(), "OTPSetting_lblDomain");
			Module.RegisterMultiLangInstance(this.lblPassword.Handle.ToInt32(), "OTPSetting_lblPassword");
			Module.RegisterMultiLangInstance(this.btnOK.Handle.ToInt32(), "OTPSetting_btnOK");
			Module.RegisterMultiLangInstance(this.btnCancel.Handle.ToInt32(), "OTPSetting_btnCancel");
			// Called after all seven handles are registered, so the edit boxes are never
			// registered.
			Module.TranslateMultiLangInstance(this.m_iMultiLangHandle);
		}

		public unsafe bool isOKPressed()
		{
			return this.m_isOKPress;
		}

		/// <summary>
		/// Must come before OK is clicked; with no pointer set, OK still reports success but copies
		/// nothing.
		/// </summary>
		public unsafe void setOTPInfo(ALRIRIO_ENM_IEEE8021XAUTHINFO *pOTPInfo)
		{
			this.m_pOTPInfo = pOTPInfo;
		}

		protected unsafe override void Dispose(bool disposing)
		{
			// Freed outside the disposing check, so the language handle is released on the
			// finalizer path too.
			Module.DeleteMultiLangHandle(this.m_iMultiLangHandle);
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(eNMWirelessMgrUI.OTPSetting));
			this.label3 = new Alririo.Empowering.Windows.Forms.Label();
			this.lblUserName = new Alririo.Empowering.Windows.Forms.Label();
			this.lblDomain = new Alririo.Empowering.Windows.Forms.Label();
			this.lblPassword = new Alririo.Empowering.Windows.Forms.Label();
			this.UserNameEdit = new Alririo.Empowering.Windows.Forms.TextBox();
			this.DomainEdit = new Alririo.Empowering.Windows.Forms.TextBox();
			this.PasswordEdit = new Alririo.Empowering.Windows.Forms.TextBox();
			this.btnOK = new Alririo.Empowering.Windows.Forms.Button();
			this.btnCancel = new Alririo.Empowering.Windows.Forms.Button();
			base.SuspendLayout();
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.label3.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.label3.Image2 = null;
			this.label3.ImageCount = 0;
			this.label3.Location = new System.Drawing.Point(21, 44);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(202, 17);
			this.label3.TabIndex = 1;
			this.label3.Text = "Please enter the one time password";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUserName.AutoSize = true;
			this.lblUserName.BackColor = System.Drawing.Color.Transparent;
			this.lblUserName.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblUserName.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblUserName.Image2 = null;
			this.lblUserName.ImageCount = 0;
			this.lblUserName.Location = new System.Drawing.Point(22, 78);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(74, 17);
			this.lblUserName.TabIndex = 2;
			this.lblUserName.Text = "User Name: ";
			this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDomain.AutoSize = true;
			this.lblDomain.BackColor = System.Drawing.Color.Transparent;
			this.lblDomain.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblDomain.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblDomain.Image2 = null;
			this.lblDomain.ImageCount = 0;
			this.lblDomain.Location = new System.Drawing.Point(22, 106);
			this.lblDomain.Name = "lblDomain";
			this.lblDomain.Size = new System.Drawing.Size(57, 17);
			this.lblDomain.TabIndex = 3;
			this.lblDomain.Text = "Domain : ";
			this.lblDomain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblPassword.AutoSize = true;
			this.lblPassword.BackColor = System.Drawing.Color.Transparent;
			this.lblPassword.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblPassword.Image2 = null;
			this.lblPassword.ImageCount = 0;
			this.lblPassword.Location = new System.Drawing.Point(22, 134);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(69, 17);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = "Password : ";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UserNameEdit.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.UserNameEdit.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.UserNameEdit.Location = new System.Drawing.Point(140, 77);
			this.UserNameEdit.MaxLength = 65;
			this.UserNameEdit.Name = "UserNameEdit";
			this.UserNameEdit.Size = new System.Drawing.Size(140, 21);
			this.UserNameEdit.TabIndex = 5;
			this.UserNameEdit.Text = "";
			this.DomainEdit.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.DomainEdit.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.DomainEdit.Location = new System.Drawing.Point(140, 105);
			this.DomainEdit.MaxLength = 65;
			this.DomainEdit.Name = "DomainEdit";
			this.DomainEdit.Size = new System.Drawing.Size(140, 21);
			this.DomainEdit.TabIndex = 6;
			this.DomainEdit.Text = "";
			this.PasswordEdit.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.PasswordEdit.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.PasswordEdit.Location = new System.Drawing.Point(140, 133);
			this.PasswordEdit.MaxLength = 65;
			this.PasswordEdit.Name = "PasswordEdit";
			this.PasswordEdit.PasswordChar = '*';
			this.PasswordEdit.Size = new System.Drawing.Size(140, 21);
			this.PasswordEdit.TabIndex = 7;
			this.PasswordEdit.Text = "";
			this.btnOK.AutoResizeWithText = true;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			this.btnOK.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.btnOK.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnOK.Location = new System.Drawing.Point(212, 178);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(105, 26);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.AutoResizeWithText = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			this.btnCancel.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnCancel.Location = new System.Drawing.Point(322, 178);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 26);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			base.CaptionIcon = (System.Drawing.Bitmap)resources.GetObject("$this.CaptionIcon");
			base.ClientSize = new System.Drawing.Size(440, 216);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.PasswordEdit);
			base.Controls.Add(this.DomainEdit);
			base.Controls.Add(this.UserNameEdit);
			base.Controls.Add(this.lblPassword);
			base.Controls.Add(this.lblDomain);
			base.Controls.Add(this.lblUserName);
			base.Controls.Add(this.label3);
			this.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Name = "OTPSetting";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "OTP Setting";
			base.Controls.SetChildIndex(this.label3, 0);
			base.Controls.SetChildIndex(this.lblUserName, 0);
			base.Controls.SetChildIndex(this.lblDomain, 0);
			base.Controls.SetChildIndex(this.lblPassword, 0);
			base.Controls.SetChildIndex(this.UserNameEdit, 0);
			base.Controls.SetChildIndex(this.DomainEdit, 0);
			base.Controls.SetChildIndex(this.PasswordEdit, 0);
			base.Controls.SetChildIndex(this.btnOK, 0);
			base.Controls.SetChildIndex(this.btnCancel, 0);
			base.ResumeLayout(false);
		}

		private unsafe void btnOK_Click(object sender, EventArgs e)
		{
			// The LEAP prompt has no caller's struct to write to.
			if (this.m_pOTPInfo != null)
			{
				// Each field is written with a bound of 66, and the edit boxes cap input at 65
				// characters.
				AnsiText.Put(this.m_pOTPInfo->UserName, 66, this.UserNameEdit.Text);
				AnsiText.Put(this.m_pOTPInfo->Domain, 66, this.DomainEdit.Text);
				AnsiText.Put(this.m_pOTPInfo->Password, 66, this.PasswordEdit.Text);
			}
			this.m_isOKPress = true;
			base.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cleared before closing so isOKPressed reads false after a cancel.
			this.m_isOKPress = false;
			base.Close();
		}
	}
}
