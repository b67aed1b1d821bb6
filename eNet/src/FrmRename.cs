/*
 * Shows a modal dialog that asks for a new profile name and checks it against a native list of
 * existing names supplied by the caller. Before showing the dialog, the caller passes the list
 * with setProfileNames and the active profile's name with setActiveProfileName. On OK, the trimmed
 * name is compared case-insensitively with each stored name, and a match needs a confirmed
 * overwrite before the dialog closes with DialogResult.OK. Afterwards the caller reads the typed
 * name and the two overwrite flags, and releases the form through ClosePage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using eNet.MultiLang;
using enm_pvl_alririo;

namespace eNet
{
    public partial class FrmRename : Dialog
    {
        private CMultiLang m_pMultiLang;
        /// <summary>
        /// Set only by btnOK_Click, and true only when the overwritten profile is also the active
        /// one.
        /// </summary>
        private bool m_isOverWriteActiveProfile = false;
        /// <summary>
        /// Reset to false at the start of every OK click, so a cancelled prompt never leaves a
        /// stale true.
        /// </summary>
        private bool m_isOverWriteProfile = false;
        private FrmMessage m_pMessageForm = null;

 
        private unsafe std.vector* allprofileNames = null;
        private string m_activeProfileName = "";
        public Alririo.Empowering.Windows.Forms.Label lblTitle;
        public Alririo.Empowering.Windows.Forms.TextBox txtNewProfileName;
        private Alririo.Empowering.Windows.Forms.Button btnOK;
        private Alririo.Empowering.Windows.Forms.Button btnCancel;
        private Alririo.Empowering.Windows.Forms.Label lblProfileName;
        private System.ComponentModel.Container components;
        private string getText(string tag)
        {            
            return m_pMultiLang.getText(tag);
        }

        /// <summary>
        /// Order matters: m_pMultiLang must exist before initText calls getText, initText needs the
        /// controls InitializeComponent creates, and initUI measures the label only after initText
        /// has set its text.
        /// </summary>
        public unsafe FrmRename()
        {
            m_pMultiLang = new CMultiLang();
           //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            initText();
            initUI();

            // Resets the fields that were already null at declaration, so a fresh dialog starts
            // with no profile list until setProfileNames() is called.
            this.allprofileNames = null;
            this.m_pMessageForm = null;
        }

        private void initText()
        {
            this.Text = getText("Rename_title");
            this.lblTitle.Text = getText("Rename_as");
            this.lblProfileName.Text = getText("Rename_name");
            this.btnOK.Text = getText("Common_OK");
            this.btnCancel.Text = getText("Common_Cancel");
        }

        /// <summary>
        /// A new name that another profile (setProfileNames) already has is taken only when the
        /// user agrees to overwrite it; otherwise the dialog stays open.
        /// </summary>
        private unsafe void btnOK_Click(object sender, EventArgs e)
        {
            string name = this.txtNewProfileName.Text.Trim();
            this.m_isOverWriteProfile = false;
            this.m_isOverWriteActiveProfile = false;
            // An empty or all-space name returns with both flags false and leaves the dialog open.
            if (name.Length == 0)
                return;
            // With no list set, the count is 0, so any non-empty name is accepted without a
            // prompt.
            uint count = (this.allprofileNames == null) ? 0u : Module.vector_size(this.allprofileNames);
            for (uint i = 0; i < count; i++)
            {
                std.basic_string* item = (std.basic_string*)(*(int*)((byte*)this.allprofileNames + 4) + 28 * (int)i);
                // The comparison ignores case, so "Home" matches a stored "home".
                if (string.Compare(new string(Module.basic_string_c_str(item)), name, true) != 0)
                    continue;
                this.m_pMessageForm = new FrmMessage();
                this.m_pMessageForm.SetMode(2);
                this.m_pMessageForm.ShowMessage(2, this.Text, getText("Rename_overwrite"));
                this.m_pMessageForm.ShowDialog();
                // The result is read before ClosePage disposes the message form.
                bool yes = this.m_pMessageForm.isOKPressed();
                this.m_pMessageForm.ClosePage();
                this.m_pMessageForm = null;
                // If the user declines, the dialog stays open so another name can be typed.
                if (!yes)
                    return;
                this.m_isOverWriteProfile = true;
                // Compares with the active name, so a match here means the profile being
                // overwritten is the one in use.
                this.m_isOverWriteActiveProfile = string.Compare(name, this.m_activeProfileName, true) == 0;
                // Stops at the first match, so at most one prompt is shown per click.
                break;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public void ClosePage()
        {
            // Disposes the form directly instead of calling Close(), so FormClosing handlers are
            // not raised.
            Dispose(true);
          
        }
        /// <summary>
        /// Stores the caller's native list by pointer without copying it; the list has to stay
        /// valid for as long as this dialog may read it.
        /// </summary>
        public unsafe void setProfileNames(std.vector* profileNames)
        {
           this.allprofileNames= profileNames;
        }
        public void setActiveProfileName(string profileName)
        {
           this.m_activeProfileName = profileName;
        }
        public string getprofileName()
        {
            // Returns the untrimmed text, while the duplicate check used the trimmed form.
            return this.txtNewProfileName.Text;
        }
        public bool isOverwriteActiveProfile()
        {
            return this.m_isOverWriteActiveProfile;
        }
        public bool isOverwriteProfile()
        {
            return this.m_isOverWriteProfile;
        }

        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			// The language object is released only when components is non-null, so a form built
			// without a components container never reaches __dtor().
			if (disposing && (components != null) )
			{
				// The language object is torn down before the base dispose, so getText() must not
				// be called once ClosePage() has run.
				m_pMultiLang.__dtor();
				components.Dispose();
			}
            base.Dispose( disposing );
        }
		/// <summary>
		/// The texts set here are replaced by initText. MaxLength caps a name at 63 characters.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmRename));
			this.lblTitle = new Alririo.Empowering.Windows.Forms.Label();
			this.txtNewProfileName = new Alririo.Empowering.Windows.Forms.TextBox();
			this.btnOK = new Alririo.Empowering.Windows.Forms.Button();
			this.btnCancel = new Alririo.Empowering.Windows.Forms.Button();
			this.lblProfileName = new Alririo.Empowering.Windows.Forms.Label();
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
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.lblTitle.DrawLine = false;
			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblTitle.Image2 = null;
			this.lblTitle.ImageCount = 0;
			this.lblTitle.Location = new System.Drawing.Point(21, 44);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(108, 17);
			this.lblTitle.TabIndex = 6;
			this.lblTitle.Text = "Rename profile as:";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						// 
			// txtNewProfileName
			// 
			this.txtNewProfileName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtNewProfileName.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.txtNewProfileName.Location = new System.Drawing.Point(104, 77);
			this.txtNewProfileName.MaxLength = 63;
			this.txtNewProfileName.Name = "txtNewProfileName";
			this.txtNewProfileName.Size = new System.Drawing.Size(208, 21);
			this.txtNewProfileName.TabIndex = 0;
			this.txtNewProfileName.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.AutoResizeWithText = true;
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.btnOK.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnOK.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnOK.Location = new System.Drawing.Point(212, 178);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(105, 26);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoResizeWithText = true;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnCancel.Location = new System.Drawing.Point(322, 178);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 26);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			// 
			// lblProfileName
			// 
			this.lblProfileName.AutoSize = true;
			this.lblProfileName.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.lblProfileName.DrawLine = false;
			this.lblProfileName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.lblProfileName.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblProfileName.Image2 = null;
			this.lblProfileName.ImageCount = 0;
			this.lblProfileName.Location = new System.Drawing.Point(21, 78);
			this.lblProfileName.Name = "lblProfileName";
			this.lblProfileName.Size = new System.Drawing.Size(84, 17);
			this.lblProfileName.TabIndex = 5;
			this.lblProfileName.Text = "Profile Name:";
			this.lblProfileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmRename
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CancelButton = this.btnCancel;
			this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
			this.ClientSize = new System.Drawing.Size(440, 216);
			this.Controls.Add(this.lblProfileName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtNewProfileName);
			this.Controls.Add(this.lblTitle);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmRename";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Rename profile";
			this.Controls.SetChildIndex(this.m_btnClose, 0);
			this.Controls.SetChildIndex(this.m_btnMin, 0);
			this.Controls.SetChildIndex(this.m_btnHelp, 0);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.Controls.SetChildIndex(this.txtNewProfileName, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.lblProfileName, 0);
			this.ResumeLayout(false);

		}
        /// <summary>
        /// Moves the name box so it starts 2 pixels after the label's right edge. The label is
        /// AutoSize, so its width follows the text initText() put in it; with the designer values
        /// 21 + 84 + 2 gives X = 107. It must run after initText() or it uses the designer width.
        /// </summary>
        private void initUI()
        {
            // Point is a struct, so a copy is changed and then assigned back, because Location.X
            // cannot be assigned directly.
            System.Drawing.Point location = this.txtNewProfileName.Location;
            location.X = this.lblProfileName.Location.X + (this.lblProfileName.Size).Width + 2;
            this.txtNewProfileName.Location = location;
        }
    }
}
