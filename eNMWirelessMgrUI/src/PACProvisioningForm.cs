/*
 * A dialog that shows three caller-supplied strings beside fixed captions and records whether OK
 * or Cancel closed it. The constructor builds the controls, registers each caption with a
 * multi-language handle, translates them, and then lines up the value labels. Callers fill the
 * values with setData, show the dialog, and afterwards read isOKPressed. The handle created in the
 * constructor is released in Dispose.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Alririo.Empowering.Windows.Forms;
using System.Net.NetworkInformation;

using System.Net.Sockets;
using Microsoft.Win32;
using System.Timers;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Reflection;

namespace eNMWirelessMgrUI
{
    [ClassInterface(ClassInterfaceType.None)]
    public class PACProvisioningForm : Dialog
    {
        public PACProvisioningForm()
        {
            InitializeComponent();
            m_iMultiLangHandle = Module.CreateMultiLangHandle();
            // Each control is registered by its window handle, so reading Handle here forces the
            // control to be created before registration.
            Module.RegisterMultiLangInstance(btnOK.Handle.ToInt32(), "PACProvisioningForm_btnOK_0");
            Module.RegisterMultiLangInstance(btnCancel.Handle.ToInt32(), "PACProvisioningForm_btnCancel_1");
            Module.RegisterMultiLangInstance(this.Handle.ToInt32(), "3119");
            Module.RegisterMultiLangInstance(lblDes.Handle.ToInt32(), "3120");
            Module.RegisterMultiLangInstance(lblProfile.Handle.ToInt32(), "3121");
            Module.RegisterMultiLangInstance(lblAuthority.Handle.ToInt32(), "3122");
            Module.RegisterMultiLangInstance(lblIssued2.Handle.ToInt32(), "3123");
            // Translation runs only after every control is registered, because controls registered
            // later would not be translated.
            Module.TranslateMultiLangInstance(m_iMultiLangHandle);
            this.BackColor = System.Drawing.SystemColors.Window;
            btnOK.BackColor = System.Drawing.SystemColors.Window;
            btnCancel.BackColor = System.Drawing.SystemColors.Window;
            // Runs after translation, so the widths it measures belong to the captions' final
            // text.
            initPos();
        }

        private void initPos()
        {
           lblDes.TextAlign = ContentAlignment.TopLeft;

            // The shift is the widest caption width minus the designer gap between the value and
            // caption columns. With the designer values, that is max(43,57,58) - (100 - 26) = 58 -
            // 74 = -16. The values move left to X 84, exactly the right edge of the widest
            // caption.
            int difStartPos = Math.Max(lblProfile.Size.Width, Math.Max(lblAuthority.Size.Width, lblIssued2.Size.Width)) - lblstrprofile.Location.X + lblProfile.Location.X;
            lblstrprofile.Location = new Point(lblstrprofile.Location.X + difStartPos, lblstrprofile.Location.Y);
            lblstrAuthority.Location = new Point(lblstrAuthority.Location.X + difStartPos, lblstrAuthority.Location.Y);
            lblstrissued2.Location = new Point(lblstrissued2.Location.X + difStartPos, lblstrissued2.Location.Y);

        }
        /// <summary>
        /// The multi-language handle is released on every call, including when disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Module.DeleteMultiLangHandle(m_iMultiLangHandle);
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Stays false unless OK was clicked, so closing through any other path reports false.
        /// </summary>
        public bool isOKPressed()
        {
            return m_isOKPress;
        }
        /// <summary>
        /// The value labels are AutoSize, so longer text grows to the right from the column that
        /// initPos set.
        /// </summary>
        public void setData(String profileName, String authority, String issued2)
        {
            lblstrprofile.Text = profileName;
            lblstrAuthority.Text = authority;
            lblstrissued2.Text = issued2;
        }
        #region 說明：
        #region : 程式：Designer自動產生的程式碼。

        #region Windows Form Designer generated code
        /// <summary>
        /// m_btnClose, m_btnHelp and m_btnMin are not created here. Each SetChildIndex(…, 0) call
        /// moves a control to the front, so the last one called ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PACProvisioningForm));
            lblDes = new Alririo.Empowering.Windows.Forms.Label();
            btnOK = new Alririo.Empowering.Windows.Forms.Button();
            btnCancel = new Alririo.Empowering.Windows.Forms.Button();
            lblProfile = new System.Windows.Forms.Label();
            lblAuthority = new System.Windows.Forms.Label();
            lblIssued2 = new System.Windows.Forms.Label();
            lblstrprofile = new System.Windows.Forms.Label();
            lblstrAuthority = new System.Windows.Forms.Label();
            lblstrissued2 = new System.Windows.Forms.Label();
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
            // lblDes
            // 
            this.lblDes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(237)))), ((int)(((byte)(242)))));
            this.lblDes.DrawLine = false;
            this.lblDes.Font = new System.Drawing.Font("Arial", 12F);
            this.lblDes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lblDes.Image2 = null;
            this.lblDes.ImageCount = 0;
            this.lblDes.Location = new System.Drawing.Point(25, 44);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(390, 72);
            this.lblDes.TabIndex = 1;
            this.lblDes.Text = "label1";
            // 
            // btnOK
            // 
            this.btnOK.AutoResizeWithText = true;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(237)))), ((int)(((byte)(242)))));
            this.btnOK.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnOK.Location = new System.Drawing.Point(212, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(105, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoResizeWithText = true;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(237)))), ((int)(((byte)(242)))));
            this.btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCancel.Location = new System.Drawing.Point(322, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblProfile
            // 
            this.lblProfile.AutoSize = true;
            this.lblProfile.Font = new System.Drawing.Font("Arial", 12F);
            this.lblProfile.Location = new System.Drawing.Point(26, 119);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(43, 17);
            this.lblProfile.TabIndex = 4;
            this.lblProfile.Text = "Profile:";
            this.lblProfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAuthority
            // 
            this.lblAuthority.AutoSize = true;
            this.lblAuthority.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAuthority.Location = new System.Drawing.Point(26, 143);
            this.lblAuthority.Name = "lblAuthority";
            this.lblAuthority.Size = new System.Drawing.Size(57, 17);
            this.lblAuthority.TabIndex = 5;
            this.lblAuthority.Text = "Authority:";
            this.lblAuthority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIssued2
            // 
            this.lblIssued2.AutoSize = true;
            this.lblIssued2.Font = new System.Drawing.Font("Arial", 12F);
            this.lblIssued2.Location = new System.Drawing.Point(26, 167);
            this.lblIssued2.Name = "lblIssued2";
            this.lblIssued2.Size = new System.Drawing.Size(58, 17);
            this.lblIssued2.TabIndex = 6;
            this.lblIssued2.Text = "Issued to:";
            this.lblIssued2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblstrprofile
            // 
            this.lblstrprofile.AutoSize = true;
            this.lblstrprofile.Font = new System.Drawing.Font("Arial", 12F);
            this.lblstrprofile.Location = new System.Drawing.Point(100, 119);
            this.lblstrprofile.Name = "lblstrprofile";
            this.lblstrprofile.Size = new System.Drawing.Size(29, 17);
            this.lblstrprofile.TabIndex = 7;
            this.lblstrprofile.Text = "Text";
            this.lblstrprofile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblstrAuthority
            // 
            this.lblstrAuthority.AutoSize = true;
            this.lblstrAuthority.Font = new System.Drawing.Font("Arial", 12F);
            this.lblstrAuthority.Location = new System.Drawing.Point(100, 143);
            this.lblstrAuthority.Name = "lblstrAuthority";
            this.lblstrAuthority.Size = new System.Drawing.Size(29, 17);
            this.lblstrAuthority.TabIndex = 8;
            this.lblstrAuthority.Text = "Text";
            this.lblstrAuthority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblstrissued2
            // 
            this.lblstrissued2.AutoSize = true;
            this.lblstrissued2.Font = new System.Drawing.Font("Arial", 12F);
            this.lblstrissued2.Location = new System.Drawing.Point(100, 167);
            this.lblstrissued2.Name = "lblstrissued2";
            this.lblstrissued2.Size = new System.Drawing.Size(29, 17);
            this.lblstrissued2.TabIndex = 9;
            this.lblstrissued2.Text = "Text";
            this.lblstrissued2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PACProvisioningForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
            this.ClientSize = new System.Drawing.Size(440, 390);
            this.Controls.Add(this.lblstrissued2);
            this.Controls.Add(this.lblstrAuthority);
            this.Controls.Add(this.lblstrprofile);
            this.Controls.Add(this.lblIssued2);
            this.Controls.Add(this.lblAuthority);
            this.Controls.Add(this.lblProfile);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblDes);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.Location = new System.Drawing.Point(414, 10);
            this.Name = "PACProvisioningForm";
            this.Text = "PACProvisioningForm";
            this.Load += new System.EventHandler(this.PACProvisioningForm_Load);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_btnMin, 0);
            this.Controls.SetChildIndex(this.m_btnHelp, 0);
            this.Controls.SetChildIndex(this.lblDes, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblProfile, 0);
            this.Controls.SetChildIndex(this.lblAuthority, 0);
            this.Controls.SetChildIndex(this.lblIssued2, 0);
            this.Controls.SetChildIndex(this.lblstrprofile, 0);
            this.Controls.SetChildIndex(this.lblstrAuthority, 0);
            this.Controls.SetChildIndex(this.lblstrissued2, 0);
            this.ResumeLayout(false);

        }
        #endregion


        #endregion
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The flag is set before Close, so the caller sees it once the dialog returns.
            m_isOKPress = true;
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            m_isOKPress = false;
            Close();
        }

        private void PACProvisioningForm_Load(object sender, System.EventArgs e)
        {
        }

        #endregion

        #region 宣告：

        #region 自行宣告：
        private Alririo.Empowering.Windows.Forms.Button btnOK;
        private Alririo.Empowering.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblProfile;
        private System.Windows.Forms.Label lblAuthority;
        private System.Windows.Forms.Label lblIssued2;
        private System.Windows.Forms.Label lblstrprofile;
        private System.Windows.Forms.Label lblstrAuthority;
        private System.Windows.Forms.Label lblstrissued2;
        private Alririo.Empowering.Windows.Forms.Label lblDes;
        private bool m_isOKPress;
        private int m_iMultiLangHandle;
        #endregion

        #endregion
        private System.ComponentModel.Container components = null;
    }
}
