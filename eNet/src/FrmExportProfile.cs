/*
 * Shows a dialog that lists the profiles in a profile database as check boxes and writes the
 * ticked ones to a file the user names, optionally with a password in that file's header. The
 * constructor localizes the texts, lays out the controls and opens the native handles through
 * ProfileStore. Dispose, reached through ClosePage, closes those handles. The header manager
 * handle is shared: it points at the database for listing, is switched to the export file inside
 * btnExport_Click, then switched back. Three handlers apply the same rule for enabling Export.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using Alririo.Empowering.Windows.Forms;
using eNet.MultiLang;

namespace eNet
{
    public partial class FrmExportProfile : Dialog
    {
        private CMultiLang m_pMultiLang;
        /// <summary>
        /// Native handles and the ANSI database path are all filled by ProfileStore.open in the
        /// constructor and released together in Dispose; listing and export pass them to the native
        /// calls.
        /// </summary>
        private unsafe PfMgrAPI* m_pPfMgrAPI;
        private unsafe FileHeaderMgrAPI* m_pFileHeaderMgrAPI;
        private unsafe sbyte* m_ProfileDatabasePath;
        private Alririo.Empowering.Windows.Forms.CheckedListBox lstProfile;
        private Alririo.Empowering.Windows.Forms.Label lblTitle;
        private Alririo.Empowering.Windows.Forms.PictureBox pictureBox1;
        private Alririo.Empowering.Windows.Forms.TextBox txtConfirmPassword;
        private Alririo.Empowering.Windows.Forms.TextBox txtPassword;
        private Alririo.Empowering.Windows.Forms.CheckBox cbPassword;
        private Alririo.Empowering.Windows.Forms.TextBox txtFileName;
        private Alririo.Empowering.Windows.Forms.Label lblConfirmPassword;
        private Alririo.Empowering.Windows.Forms.Label lblSaveTo;
        private Alririo.Empowering.Windows.Forms.Button btnCancel;
        private Alririo.Empowering.Windows.Forms.Button btnExport;
        private Alririo.Empowering.Windows.Forms.Button btnSelect;
        private SaveFileDialog SaveDialog_Export;
        /// <summary>
        /// Assigned only in btnExport_Click, to the path that was written.
        /// </summary>
        private String fileName;
        private unsafe APMgrAPI* m_pAPMgrAPI;
        private FrmMessage m_pMessageForm;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Returns the localized string for a tag from the form's CMultiLang instance.
        /// </summary>
        private String getText(String tag)
        {
            return (m_pMultiLang.getText(tag));
        }
        /// <summary>
        /// Dispose(true) runs the override below, which also closes the ProfileStore handles, so
        /// the form cannot be shown again afterwards.
        /// </summary>
        public void ClosePage()
        {
            Dispose(true);
        }

        public unsafe FrmExportProfile()
        {
            m_pMultiLang = new CMultiLang();
            InitializeComponent();
            // Texts are localized before initUI because the AutoSize labels take their final
            // widths from this text, and initUI places controls by those widths.
            this.Text = getText("Export_title");
            lblTitle.Text = getText("Export_select");
            lblSaveTo.Text = getText("Export_saveto");
            cbPassword.Text = getText("Export_usepassword");
            lblConfirmPassword.Text = getText("Export_confirm");
            btnSelect.Text = getText("Common_Select");
            btnExport.Text = getText("Export_export");
            btnCancel.Text = getText("Common_Cancel");
            initUI();
            // Opened before the dialog is shown, since VisibleChanged uses these handles on first
            // display.
            ProfileStore.open(out m_pPfMgrAPI, out m_pFileHeaderMgrAPI, out m_ProfileDatabasePath);
        }

        protected override unsafe void Dispose(bool disposing)
        {
            // Releases the handles obtained in the constructor; only the profile manager pointer
            // is cleared afterwards.
            ProfileStore.close(m_pPfMgrAPI, m_pFileHeaderMgrAPI, m_ProfileDatabasePath);
            m_pPfMgrAPI = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lists the profiles of the database each time the dialog is shown.
        /// </summary>
        private unsafe void FrmExportProfile_VisibleChanged(object sender, System.EventArgs e)
        {
            if (!Visible)
                return;
            lstProfile.Items.Clear();
            // The header manager is pointed back at the database before reading names, because an
            // export leaves it on the export file until its last step.
            Module.FileHeaderMgrAPI_Open(m_pFileHeaderMgrAPI, m_ProfileDatabasePath);
            foreach (string name in ProfileStore.names(m_pFileHeaderMgrAPI))
                lstProfile.Items.Add(name);
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            if (SaveDialog_Export.ShowDialog() == DialogResult.OK)
                txtFileName.Text = SaveDialog_Export.FileName;
        }

        /// <summary>
        /// Writes the ticked profiles to the file, with the password if one is set; the two
        /// password boxes must agree.
        /// </summary>
        private unsafe void btnExport_Click(object sender, System.EventArgs e)
        {
            // Confirmation is compared only while the box is ticked; with it unticked, leftover
            // text in the boxes is ignored.
            if (cbPassword.Checked && txtPassword.Text != txtConfirmPassword.Text)
            {
                // A new message form is made for each mismatch, shown modally, then disposed with
                // ClosePage.
                m_pMessageForm = new FrmMessage();
                m_pMessageForm.SetMode(0);
                m_pMessageForm.ShowMessage(0, this.Text, getText("Export_mismatch"));
                m_pMessageForm.ShowDialog();
                m_pMessageForm.ClosePage();
                m_pMessageForm = null;
                return;
            }
            fileName = txtFileName.Text;
            // Any existing file at the chosen path is deleted first, so the export is written to a
            // path with no prior file.
            System.IO.File.Delete(fileName);
            // fixed pins the ANSI buffer so the pointer stays valid for every native call inside
            // the block.
            fixed (sbyte* file = ProfileStore.ansi(fileName))
            {
                Module.FileHeaderMgrAPI_Open(m_pFileHeaderMgrAPI, file);
                // Ticking the box with both fields empty passes the mismatch check but writes no
                // password.
                if (cbPassword.Checked && txtPassword.Text.Length > 0)
                    fixed (sbyte* key = ProfileStore.ansi("Password"), value = ProfileStore.ansi(txtPassword.Text))
                        Module.FileHeaderMgrAPI_SetValue(m_pFileHeaderMgrAPI, key, value, true);
                foreach (object item in lstProfile.CheckedItems)
                {
                    ALRIRIO_ENM_PROFILE profile;
                    // The profile is read from the database by its listed name into a stack
                    // struct; a name that fails to read is skipped without notice.
                    if (ProfileStore.read(m_pPfMgrAPI, m_ProfileDatabasePath, item.ToString(), &profile))
                        Module.PFMgrAPI_Save(m_pPfMgrAPI, file, profile);
                }
            }
            // Switches the shared header manager back to the database so later listing and
            // getFilePath see it again.
            Module.FileHeaderMgrAPI_Open(m_pFileHeaderMgrAPI, m_ProfileDatabasePath);
            // Setting DialogResult closes the dialog when it was shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        public unsafe void getFilePath(sbyte* path)
        {
            // Writes the path of the file the header manager currently has open into the caller's
            // buffer; after a listing or an export this is the database.
            Module.FileHeaderMgrAPI_GetFilePath(m_pFileHeaderMgrAPI, path);
        }
        /// <summary>
        /// Designer layout; the English texts are replaced by localized ones in the constructor,
        /// and several X positions are recomputed by initUI.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmExportProfile));
            this.SaveDialog_Export = new System.Windows.Forms.SaveFileDialog();
            this.lstProfile = new Alririo.Empowering.Windows.Forms.CheckedListBox();
            this.lblTitle = new Alririo.Empowering.Windows.Forms.Label();
            this.pictureBox1 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.txtConfirmPassword = new Alririo.Empowering.Windows.Forms.TextBox();
            this.txtPassword = new Alririo.Empowering.Windows.Forms.TextBox();
            this.cbPassword = new Alririo.Empowering.Windows.Forms.CheckBox();
            this.txtFileName = new Alririo.Empowering.Windows.Forms.TextBox();
            this.lblConfirmPassword = new Alririo.Empowering.Windows.Forms.Label();
            this.lblSaveTo = new Alririo.Empowering.Windows.Forms.Label();
            this.btnCancel = new Alririo.Empowering.Windows.Forms.Button();
            this.btnExport = new Alririo.Empowering.Windows.Forms.Button();
            this.btnSelect = new Alririo.Empowering.Windows.Forms.Button();
            this.SuspendLayout();
            m_btnClose.Location = new System.Drawing.Point(414, 10);
            m_btnClose.Name = "m_btnClose";
            m_btnHelp.Name = "m_btnHelp";
            m_btnMin.Name = "m_btnMin";
            lstProfile.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(219)), ((System.Byte)(230)), ((System.Byte)(242)));
            lstProfile.CheckOnClick = true;
            lstProfile.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lstProfile.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            lstProfile.Location = new System.Drawing.Point(25, 67);
            lstProfile.Name = "lstProfile";
            lstProfile.Size = new System.Drawing.Size(391, 164);
            lstProfile.TabIndex = 1;
            lstProfile.SelectedIndexChanged += new System.EventHandler(this.lstProfile_SelectedIndexChanged);
            lstProfile.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstProfile_ItemCheck);
            lblTitle.AutoSize = true;
            lblTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
            lblTitle.DrawLine = false;
            lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            lblTitle.Image2 = null;
            lblTitle.ImageCount = 0;
            lblTitle.Location = new System.Drawing.Point(22, 40);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(204, 17);
            lblTitle.TabIndex = 33;
            lblTitle.Text = "Select profile you want to Export :";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new System.Drawing.Point(184, 52);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(282, 2);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 40;
            pictureBox1.TabStop = false;
            txtConfirmPassword.Enabled = false;
            txtConfirmPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            txtConfirmPassword.Location = new System.Drawing.Point(144, 294);
            txtConfirmPassword.MaxLength = 9;
            txtConfirmPassword.Name = "txtConfirmPassword";
            txtConfirmPassword.PasswordChar = '*';
            txtConfirmPassword.Size = new System.Drawing.Size(104, 21);
            txtConfirmPassword.TabIndex = 6;
            txtConfirmPassword.Text = "";
            txtPassword.Enabled = false;
            txtPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtPassword.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            txtPassword.Location = new System.Drawing.Point(144, 270);
            txtPassword.MaxLength = 9;
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new System.Drawing.Size(104, 21);
            txtPassword.TabIndex = 5;
            txtPassword.Text = "";
            cbPassword.AutoResize = true;
            cbPassword.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
            cbPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            cbPassword.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            cbPassword.Location = new System.Drawing.Point(24, 273);
            cbPassword.Name = "cbPassword";
            cbPassword.Size = new System.Drawing.Size(103, 18);
            cbPassword.TabIndex = 4;
            cbPassword.Text = "Use Possword";
            cbPassword.CheckedChanged += new System.EventHandler(this.cbPassword_CheckedChanged);
            txtFileName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtFileName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            txtFileName.Location = new System.Drawing.Point(120, 241);
            txtFileName.MaxLength = 255;
            txtFileName.Name = "txtFileName";
            txtFileName.Size = new System.Drawing.Size(184, 21);
            txtFileName.TabIndex = 2;
            txtFileName.Text = "";
            txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            lblConfirmPassword.AutoSize = true;
            lblConfirmPassword.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
            lblConfirmPassword.DrawLine = false;
            lblConfirmPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            lblConfirmPassword.Image2 = null;
            lblConfirmPassword.ImageCount = 0;
            lblConfirmPassword.Location = new System.Drawing.Point(43, 298);
            lblConfirmPassword.Name = "lblConfirmPassword";
            lblConfirmPassword.Size = new System.Drawing.Size(105, 17);
            lblConfirmPassword.TabIndex = 35;
            lblConfirmPassword.Text = "Confirm Password";
            lblConfirmPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblSaveTo.AutoSize = true;
            lblSaveTo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
            lblSaveTo.DrawLine = false;
            lblSaveTo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblSaveTo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            lblSaveTo.Image2 = null;
            lblSaveTo.ImageCount = 0;
            lblSaveTo.Location = new System.Drawing.Point(22, 242);
            lblSaveTo.Name = "lblSaveTo";
            lblSaveTo.Size = new System.Drawing.Size(50, 17);
            lblSaveTo.TabIndex = 34;
            lblSaveTo.Text = "Save to:";
            lblSaveTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancel.AutoResizeWithText = true;
            btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
            btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            btnCancel.Location = new System.Drawing.Point(322, 352);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(105, 26);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Cancel";
            btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            btnExport.AutoResizeWithText = true;
            btnExport.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
            btnExport.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
            btnExport.Enabled = false;
            btnExport.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnExport.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            btnExport.Location = new System.Drawing.Point(212, 352);
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(105, 26);
            btnExport.TabIndex = 7;
            btnExport.Text = "Export";
            btnExport.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            btnExport.Click += new System.EventHandler(this.btnExport_Click);
            btnSelect.AutoResizeWithText = true;
            btnSelect.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
            btnSelect.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
            btnSelect.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnSelect.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            btnSelect.Location = new System.Drawing.Point(312, 239);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new System.Drawing.Size(105, 26);
            btnSelect.TabIndex = 3;
            btnSelect.Text = "Select";
            btnSelect.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
            this.ClientSize = new System.Drawing.Size(440, 390);
            this.Controls.Add(lstProfile);
            this.Controls.Add(lblTitle);
            this.Controls.Add(pictureBox1);
            this.Controls.Add(txtConfirmPassword);
            this.Controls.Add(txtPassword);
            this.Controls.Add(cbPassword);
            this.Controls.Add(txtFileName);
            this.Controls.Add(lblConfirmPassword);
            this.Controls.Add(lblSaveTo);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnExport);
            this.Controls.Add(btnSelect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(414, 10);
            this.Name = "FrmExportProfile";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Export profiles";
            this.VisibleChanged += new System.EventHandler(this.FrmExportProfile_VisibleChanged);
            this.Controls.SetChildIndex(m_btnClose, 0);
            this.Controls.SetChildIndex(m_btnMin, 0);
            this.Controls.SetChildIndex(m_btnHelp, 0);
            this.Controls.SetChildIndex(btnSelect, 0);
            this.Controls.SetChildIndex(btnExport, 0);
            this.Controls.SetChildIndex(btnCancel, 0);
            this.Controls.SetChildIndex(lblSaveTo, 0);
            this.Controls.SetChildIndex(lblConfirmPassword, 0);
            this.Controls.SetChildIndex(txtFileName, 0);
            this.Controls.SetChildIndex(cbPassword, 0);
            this.Controls.SetChildIndex(txtPassword, 0);
            this.Controls.SetChildIndex(txtConfirmPassword, 0);
            this.Controls.SetChildIndex(pictureBox1, 0);
            this.Controls.SetChildIndex(lblTitle, 0);
            this.Controls.SetChildIndex(lstProfile, 0);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Export is enabled only when a file name is present and at least one profile is checked;
        /// the list handlers apply the same rule.
        /// </summary>
        private void txtFileName_TextChanged(object sender, System.EventArgs e)
        {
            if (txtFileName.Text.Length == 0 || lstProfile.CheckedIndices.Count == 0)
            {
                btnExport.Enabled = false;
            }
            else
            {
                btnExport.Enabled = true;
            }
        }

        /// <summary>
        /// The password fields start disabled and are editable only while the check box is ticked.
        /// </summary>
        private void cbPassword_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unticking only disables the boxes and keeps their text; export ignores it through
            // the Checked test.
            if (cbPassword.Checked == true)
            {
                txtPassword.Enabled = true;
                txtConfirmPassword.Enabled = true;
            }
            else
            {
                txtPassword.Enabled = false;
                txtConfirmPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Places controls relative to label widths, since AutoSize labels resize to their text.
        /// With the designer values the rule line starts at 22 + 3 = 25 and is 8 - 25 + 391 + 25 =
        /// 399 wide, ending 8 px past the list's right edge at 416.
        /// </summary>
        private void initUI()
        {
            Point pt = pictureBox1.Location;
            pt.X = lblTitle.Location.X + 3;
            pictureBox1.Location = pt;
            Size size = pictureBox1.Size;
            size.Width = 8 - pictureBox1.Location.X + lstProfile.Size.Width + lstProfile.Location.X;
            pictureBox1.Size = size;
            pt = txtFileName.Location;
            // With the designer sizes this gives 22 + 50 + 2 = 74.
            pt.X = lblSaveTo.Location.X + lblSaveTo.Size.Width + 2;
            txtFileName.Location = pt;
            pt = btnSelect.Location;
            // With the designer values this gives 74 + 184 + 7 = 265.
            pt.X = txtFileName.Location.X + txtFileName.Size.Width + 7;
            btnSelect.Location = pt;
            // Both password boxes share one X, 7 px right of whichever extends further: the check
            // box or the confirm label.
            if (cbPassword.Size.Width + cbPassword.Location.X > lblConfirmPassword.Size.Width + lblConfirmPassword.Location.X)
            {
                pt = txtPassword.Location;
                pt.X = cbPassword.Location.X + cbPassword.Size.Width + 7;
                txtPassword.Location = pt;
                pt = txtConfirmPassword.Location;
                pt.X = txtPassword.Location.X;
                txtConfirmPassword.Location = pt;
            }
            else
            {
                pt = txtPassword.Location;
                // With the designer sizes the label ends at 43 + 105 = 148, beyond the check box
                // at 24 + 103 = 127, so this branch runs and both boxes get X 155.
                pt.X = lblConfirmPassword.Location.X + lblConfirmPassword.Size.Width + 7;
                txtPassword.Location = pt;
                pt = txtConfirmPassword.Location;
                pt.X = txtPassword.Location.X;
                txtConfirmPassword.Location = pt;
            }
        }
        /// <summary>
        /// ItemCheck is raised before the item's checked state changes, so the count is corrected
        /// by the item's new and current values.
        /// </summary>
        private void lstProfile_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {

            // Example: with none checked, checking an item gives 0 + 1 - 0 = 1, enabling Export if
            // a path is set; with one checked, unchecking it gives 1 + 0 - 1 = 0 and disables it.
            if ((txtFileName.Text.Length != 0) && (lstProfile.CheckedIndices.Count + (e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0) > 0))
            {
                btnExport.Enabled = true;
            }
            else
            {
                btnExport.Enabled = false;
            }
        }

        /// <summary>
        /// With CheckOnClick set, a click also changes the selection, and this handler runs after
        /// the check state is updated, so it re-evaluates the Export button with the current count.
        /// </summary>
        private void lstProfile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((txtFileName.Text.Length != 0) && (lstProfile.CheckedIndices.Count > 0))
            {
                btnExport.Enabled = true;
            }
            else
            {
                btnExport.Enabled = false;
            }

        }

        /// <summary>
        /// Hides rather than closes, so the dialog can be shown again; ClosePage disposes it.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // On the next showing VisibleChanged clears and refills the list, so earlier ticks are
            // not kept.
            this.Hide();
        }
    }
}
