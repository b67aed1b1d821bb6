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
			Module.TranslateMultiLangInstance(this.m_iMultiLangHandle);
		}

		public unsafe bool isOKPressed()
		{
			return this.m_isOKPress;
		}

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
			((System.Windows.Forms.Label)this.label3).AutoSize = true;
			((System.Windows.Forms.Label)this.label3).BackColor = System.Drawing.Color.Transparent;
			((System.Windows.Forms.Control)this.label3).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			((System.Windows.Forms.Control)this.label3).ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.label3.Image2 = null;
			this.label3.ImageCount = 0;
			((System.Windows.Forms.Control)this.label3).Location = new System.Drawing.Point(21, 44);
			((System.Windows.Forms.Control)this.label3).Name = "label3";
			((System.Windows.Forms.Control)this.label3).Size = new System.Drawing.Size(202, 17);
			((System.Windows.Forms.Control)this.label3).TabIndex = 1;
			((System.Windows.Forms.Control)this.label3).Text = "Please enter the one time password";
			((System.Windows.Forms.Label)this.label3).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			((System.Windows.Forms.Label)this.lblUserName).AutoSize = true;
			((System.Windows.Forms.Label)this.lblUserName).BackColor = System.Drawing.Color.Transparent;
			((System.Windows.Forms.Control)this.lblUserName).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			((System.Windows.Forms.Control)this.lblUserName).ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblUserName.Image2 = null;
			this.lblUserName.ImageCount = 0;
			((System.Windows.Forms.Control)this.lblUserName).Location = new System.Drawing.Point(22, 78);
			((System.Windows.Forms.Control)this.lblUserName).Name = "lblUserName";
			((System.Windows.Forms.Control)this.lblUserName).Size = new System.Drawing.Size(74, 17);
			((System.Windows.Forms.Control)this.lblUserName).TabIndex = 2;
			((System.Windows.Forms.Control)this.lblUserName).Text = "User Name: ";
			((System.Windows.Forms.Label)this.lblUserName).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			((System.Windows.Forms.Label)this.lblDomain).AutoSize = true;
			((System.Windows.Forms.Label)this.lblDomain).BackColor = System.Drawing.Color.Transparent;
			((System.Windows.Forms.Control)this.lblDomain).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			((System.Windows.Forms.Control)this.lblDomain).ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblDomain.Image2 = null;
			this.lblDomain.ImageCount = 0;
			((System.Windows.Forms.Control)this.lblDomain).Location = new System.Drawing.Point(22, 106);
			((System.Windows.Forms.Control)this.lblDomain).Name = "lblDomain";
			((System.Windows.Forms.Control)this.lblDomain).Size = new System.Drawing.Size(57, 17);
			((System.Windows.Forms.Control)this.lblDomain).TabIndex = 3;
			((System.Windows.Forms.Control)this.lblDomain).Text = "Domain : ";
			((System.Windows.Forms.Label)this.lblDomain).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			((System.Windows.Forms.Label)this.lblPassword).AutoSize = true;
			((System.Windows.Forms.Label)this.lblPassword).BackColor = System.Drawing.Color.Transparent;
			((System.Windows.Forms.Control)this.lblPassword).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			((System.Windows.Forms.Control)this.lblPassword).ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblPassword.Image2 = null;
			this.lblPassword.ImageCount = 0;
			((System.Windows.Forms.Control)this.lblPassword).Location = new System.Drawing.Point(22, 134);
			((System.Windows.Forms.Control)this.lblPassword).Name = "lblPassword";
			((System.Windows.Forms.Control)this.lblPassword).Size = new System.Drawing.Size(69, 17);
			((System.Windows.Forms.Control)this.lblPassword).TabIndex = 4;
			((System.Windows.Forms.Control)this.lblPassword).Text = "Password : ";
			((System.Windows.Forms.Label)this.lblPassword).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UserNameEdit.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			((System.Windows.Forms.TextBoxBase)this.UserNameEdit).ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			((System.Windows.Forms.Control)this.UserNameEdit).Location = new System.Drawing.Point(140, 77);
			((System.Windows.Forms.TextBoxBase)this.UserNameEdit).MaxLength = 65;
			((System.Windows.Forms.Control)this.UserNameEdit).Name = "UserNameEdit";
			((System.Windows.Forms.Control)this.UserNameEdit).Size = new System.Drawing.Size(140, 21);
			((System.Windows.Forms.Control)this.UserNameEdit).TabIndex = 5;
			((System.Windows.Forms.TextBox)this.UserNameEdit).Text = "";
			this.DomainEdit.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			((System.Windows.Forms.TextBoxBase)this.DomainEdit).ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			((System.Windows.Forms.Control)this.DomainEdit).Location = new System.Drawing.Point(140, 105);
			((System.Windows.Forms.TextBoxBase)this.DomainEdit).MaxLength = 65;
			((System.Windows.Forms.Control)this.DomainEdit).Name = "DomainEdit";
			((System.Windows.Forms.Control)this.DomainEdit).Size = new System.Drawing.Size(140, 21);
			((System.Windows.Forms.Control)this.DomainEdit).TabIndex = 6;
			((System.Windows.Forms.TextBox)this.DomainEdit).Text = "";
			this.PasswordEdit.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			((System.Windows.Forms.TextBoxBase)this.PasswordEdit).ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			((System.Windows.Forms.Control)this.PasswordEdit).Location = new System.Drawing.Point(140, 133);
			((System.Windows.Forms.TextBoxBase)this.PasswordEdit).MaxLength = 65;
			((System.Windows.Forms.Control)this.PasswordEdit).Name = "PasswordEdit";
			((System.Windows.Forms.TextBox)this.PasswordEdit).PasswordChar = '*';
			((System.Windows.Forms.Control)this.PasswordEdit).Size = new System.Drawing.Size(140, 21);
			((System.Windows.Forms.Control)this.PasswordEdit).TabIndex = 7;
			((System.Windows.Forms.TextBox)this.PasswordEdit).Text = "";
			this.btnOK.AutoResizeWithText = true;
			((System.Windows.Forms.Control)this.btnOK).BackColor = System.Drawing.Color.Transparent;
			this.btnOK.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			((System.Windows.Forms.Control)this.btnOK).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			((System.Windows.Forms.Control)this.btnOK).ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			((System.Windows.Forms.Control)this.btnOK).Location = new System.Drawing.Point(212, 178);
			((System.Windows.Forms.Control)this.btnOK).Name = "btnOK";
			((System.Windows.Forms.Control)this.btnOK).Size = new System.Drawing.Size(105, 26);
			((System.Windows.Forms.Control)this.btnOK).TabIndex = 8;
			((System.Windows.Forms.Control)this.btnOK).Text = "OK";
			this.btnOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			((System.Windows.Forms.Control)this.btnOK).Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.AutoResizeWithText = true;
			((System.Windows.Forms.Control)this.btnCancel).BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			((System.Windows.Forms.Control)this.btnCancel).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			((System.Windows.Forms.Control)this.btnCancel).ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			((System.Windows.Forms.Control)this.btnCancel).Location = new System.Drawing.Point(322, 178);
			((System.Windows.Forms.Control)this.btnCancel).Name = "btnCancel";
			((System.Windows.Forms.Control)this.btnCancel).Size = new System.Drawing.Size(105, 26);
			((System.Windows.Forms.Control)this.btnCancel).TabIndex = 9;
			((System.Windows.Forms.Control)this.btnCancel).Text = "Cancel";
			this.btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			((System.Windows.Forms.Control)this.btnCancel).Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			base.CaptionIcon = (System.Drawing.Bitmap)resources.GetObject("$this.CaptionIcon");
			base.ClientSize = new System.Drawing.Size(440, 216);
			base.Controls.Add((System.Windows.Forms.Control)this.btnCancel);
			base.Controls.Add((System.Windows.Forms.Control)this.btnOK);
			base.Controls.Add((System.Windows.Forms.Control)this.PasswordEdit);
			base.Controls.Add((System.Windows.Forms.Control)this.DomainEdit);
			base.Controls.Add((System.Windows.Forms.Control)this.UserNameEdit);
			base.Controls.Add((System.Windows.Forms.Control)this.lblPassword);
			base.Controls.Add((System.Windows.Forms.Control)this.lblDomain);
			base.Controls.Add((System.Windows.Forms.Control)this.lblUserName);
			base.Controls.Add((System.Windows.Forms.Control)this.label3);
			this.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Name = "OTPSetting";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "OTP Setting";
			base.Controls.SetChildIndex((System.Windows.Forms.Control)this.label3, 0);
			base.Controls.SetChildIndex((System.Windows.Forms.Control)this.lblUserName, 0);
			base.Controls.SetChildIndex((System.Windows.Forms.Control)this.lblDomain, 0);
			base.Controls.SetChildIndex((System.Windows.Forms.Control)this.lblPassword, 0);
			base.Controls.SetChildIndex((System.Windows.Forms.Control)this.UserNameEdit, 0);
			base.Controls.SetChildIndex((System.Windows.Forms.Control)this.DomainEdit, 0);
			base.Controls.SetChildIndex((System.Windows.Forms.Control)this.PasswordEdit, 0);
			base.Controls.SetChildIndex((System.Windows.Forms.Control)this.btnOK, 0);
			base.Controls.SetChildIndex((System.Windows.Forms.Control)this.btnCancel, 0);
			base.ResumeLayout(false);
		}

		private unsafe void btnOK_Click(object sender, EventArgs e)
		{
			// The LEAP prompt has no caller's struct to write to.
			if (this.m_pOTPInfo != null)
			{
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
