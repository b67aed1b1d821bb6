/*
 * Shows a dialog that asks for a network key twice and, when the two entries match, writes the key
 * and a hex flag into the access-point settings structure given through SetCurrentAP. On load it
 * registers its labels and buttons for translated text, clears both key boxes, resets the result
 * flags and shifts the boxes to sit after the widest label. After it closes, isOKPressed and
 * isOtherSettingsPressed tell which button ended it. Closing any other way leaves both false.
 * SetCurrentAP has to come before OK is pressed, because the OK handler writes through that
 * pointer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using System.Runtime.InteropServices;

using Multi_Lang;

namespace eNMWirelessMgrUI
{
    [ClassInterface(ClassInterfaceType.None)]
    public partial class FrmSimpleSecure : Alririo.Empowering.Windows.Forms.Dialog
    {
        private Alririo.Empowering.Windows.Forms.Button btnCancel;
        private Alririo.Empowering.Windows.Forms.Button btnOK;
        private Alririo.Empowering.Windows.Forms.Button btnAdvanced;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Label lblNetworkKey;
        private System.Windows.Forms.Label lblDescription;
        private Alririo.Empowering.Windows.Forms.TextBox EditConfirm;
        private Alririo.Empowering.Windows.Forms.TextBox EditNetworkKkey;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Both result flags are reset by initPage on each load and set only by their button
        /// handlers.
        /// </summary>
        private bool m_isOtherSettingsPressed;
        private bool m_isOKPressed;
        /// <summary>
        /// Comes from CreateMultiLangHandle in initText, which then passes it to
        /// TranslateMultiLangInstance; Dispose passes it on. It stays 0 if Load never ran.
        /// </summary>
        private Int32 m_MultiHwd = 0;
        private String m_currentDir;

        /// <summary>
        /// The OK handler writes NetworkKey and KeyIsHex through this pointer.
        /// </summary>
        private unsafe ALRIRIO_ENM_WLAN_AP_SETTINGS* m_pAPSettings;

        public FrmSimpleSecure()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// True only after OK was pressed with both boxes holding the same text.
        /// </summary>
        public bool isOKPressed()
        {
            return m_isOKPressed;
        }

        public unsafe void SetCurrentAP(ALRIRIO_ENM_WLAN_AP_SETTINGS* pAPSettings)
        {
            // Only the pointer is kept, so the caller must keep the settings memory valid while
            // this dialog can use it.
            m_pAPSettings = pAPSettings;
        }

        public bool isOtherSettingsPressed()
        {
            return m_isOtherSettingsPressed;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // This runs on both the dispose and finalizer paths, with whatever handle value is
            // stored.
            Multi_Lang.Module.DeleteMultiLangHandle(m_MultiHwd);
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmSimpleSecure));
            this.lblConfirm = new System.Windows.Forms.Label();
            this.lblNetworkKey = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.EditConfirm = new Alririo.Empowering.Windows.Forms.TextBox();
            this.EditNetworkKkey = new Alririo.Empowering.Windows.Forms.TextBox();
            this.btnCancel = new Alririo.Empowering.Windows.Forms.Button();
            this.btnOK = new Alririo.Empowering.Windows.Forms.Button();
            this.btnAdvanced = new Alririo.Empowering.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblConfirm
            // 
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirm.Location = new System.Drawing.Point(23, 127);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(37, 17);
            this.lblConfirm.TabIndex = 18;
            this.lblConfirm.Text = "label3";
            // 
            // lblNetworkKey
            // 
            this.lblNetworkKey.AutoSize = true;
            this.lblNetworkKey.BackColor = System.Drawing.Color.Transparent;
            this.lblNetworkKey.Location = new System.Drawing.Point(23, 99);
            this.lblNetworkKey.Name = "lblNetworkKey";
            this.lblNetworkKey.Size = new System.Drawing.Size(37, 17);
            this.lblNetworkKey.TabIndex = 17;
            this.lblNetworkKey.Text = "label2";
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Location = new System.Drawing.Point(23, 45);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(401, 43);
            this.lblDescription.TabIndex = 16;
            this.lblDescription.Text = "This is a secure wireless network. Please enter the network key (WEP) or press \"O" +
                "ther Settings\" for other serurity types.";
            // 
            // EditConfirm
            // 
            this.EditConfirm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.EditConfirm.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.EditConfirm.Location = new System.Drawing.Point(109, 125);
            this.EditConfirm.MaxLength = 26;
            this.EditConfirm.Name = "EditConfirm";
            this.EditConfirm.PasswordChar = '*';
            this.EditConfirm.Size = new System.Drawing.Size(150, 21);
            this.EditConfirm.TabIndex = 2;
            this.EditConfirm.Text = "textBox2";
            this.EditConfirm.TextChanged += new System.EventHandler(this.EditNetworkKkey_TextChanged);
            // 
            // EditNetworkKkey
            // 
            this.EditNetworkKkey.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.EditNetworkKkey.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.EditNetworkKkey.Location = new System.Drawing.Point(109, 97);
            this.EditNetworkKkey.MaxLength = 26;
            this.EditNetworkKkey.Name = "EditNetworkKkey";
            this.EditNetworkKkey.PasswordChar = '*';
            this.EditNetworkKkey.Size = new System.Drawing.Size(150, 21);
            this.EditNetworkKkey.TabIndex = 1;
            this.EditNetworkKkey.Text = "textBox1";
            this.EditNetworkKkey.TextChanged += new System.EventHandler(this.EditNetworkKkey_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoResizeWithText = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
            this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btnCancel.Location = new System.Drawing.Point(322, 178);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "button3";
            this.btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoResizeWithText = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
            this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btnOK.Location = new System.Drawing.Point(212, 178);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(105, 26);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "button2";
            this.btnOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.AutoResizeWithText = true;
            this.btnAdvanced.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvanced.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
            this.btnAdvanced.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
            this.btnAdvanced.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btnAdvanced.Location = new System.Drawing.Point(24, 178);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(105, 26);
            this.btnAdvanced.TabIndex = 3;
            this.btnAdvanced.Text = "button1";
            this.btnAdvanced.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // FrmSimpleSecure
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
            this.ClientSize = new System.Drawing.Size(440, 216);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.lblNetworkKey);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.EditConfirm);
            this.Controls.Add(this.EditNetworkKkey);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAdvanced);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(136)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSimpleSecure";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSimpleSecure";
            this.Load += new System.EventHandler(this.FrmSimpleSecure_Load);
            this.Controls.SetChildIndex(this.btnAdvanced, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.EditNetworkKkey, 0);
            this.Controls.SetChildIndex(this.EditConfirm, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.lblNetworkKey, 0);
            this.Controls.SetChildIndex(this.lblConfirm, 0);
            this.ResumeLayout(false);

        }
        #endregion

        private void FrmSimpleSecure_Load(object sender, System.EventArgs e)
        {
            initText();
            clearTextBox();
            initPage();
            // This runs last so it measures the auto-sized labels as the earlier steps left them.
            initPos();
            // reactivate the window to show it in foreground
            this.TopMost = true;
            this.TopMost = false;
        }

        /// <summary>
        /// No gap is added, so each box starts at the widest label's right edge. Example: widest
        /// label 120, label X 23, box X 109 gives 120 - 109 + 23 = 34, which moves the box to 143 =
        /// 23 + 120. A 50-wide label gives -36, which moves it left to 73.
        /// </summary>
        private void initPos()
        {
            //Adjust the positions of the text boxes
            int shiftDistance = Math.Max(lblNetworkKey.Size.Width, lblConfirm.Size.Width)
                                    - EditNetworkKkey.Location.X + lblNetworkKey.Location.X;
            // Point is a struct, so the copy is changed and then assigned back to Location.
            Point textBoxPos = EditNetworkKkey.Location;
            textBoxPos.X += shiftDistance;
            EditNetworkKkey.Location = textBoxPos;
            textBoxPos = EditConfirm.Location;
            textBoxPos.X += shiftDistance;
            EditConfirm.Location = textBoxPos;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Both flags stay false, so callers see neither OK nor Other Settings.
            this.Close();
        }

        private void btnAdvanced_Click(object sender, System.EventArgs e)
        {
            m_isOtherSettingsPressed = true;
            this.Close();
        }

        private Boolean m_bKeyIsHex;

        /// <summary>
        /// Reading each Handle creates the native window if it does not exist yet. The form and six
        /// controls are registered by handle under fixed keys before the translate call. The two
        /// key boxes are not registered.
        /// </summary>
        private void initText()
        {
            m_MultiHwd = Module.CreateMultiLangHandle();
            Module.RegisterMultiLangInstance(this.Handle.ToInt32(), "FrmSimpleSecure");
            Module.RegisterMultiLangInstance(lblDescription.Handle.ToInt32(), "FrmSimpleSecure_lblDescription");
            Module.RegisterMultiLangInstance(lblNetworkKey.Handle.ToInt32(), "FrmSimpleSecure_lblNetworkKey");
            Module.RegisterMultiLangInstance(lblConfirm.Handle.ToInt32(), "FrmSimpleSecure_lblConfirm");
            Module.RegisterMultiLangInstance(btnAdvanced.Handle.ToInt32(), "FrmSimpleSecure_btnAdvanced");
            Module.RegisterMultiLangInstance(btnOK.Handle.ToInt32(), "FrmSimpleSecure_btnOK");
            Module.RegisterMultiLangInstance(btnCancel.Handle.ToInt32(), "FrmSimpleSecure_btnCancel");
            Module.TranslateMultiLangInstance(m_MultiHwd);
        }

        /// <summary>
        /// Each assignment raises TextChanged, which sets m_bKeyIsHex to true for the empty key.
        /// </summary>
        private void clearTextBox()
        {
            EditNetworkKkey.Text = "";
            EditConfirm.Text = "";
        }

        private void initPage()
        {
            m_isOKPressed = false;
            m_isOtherSettingsPressed = false;
            EditNetworkKkey.Focus();
        }

        private unsafe void btnOK_Click(object sender, System.EventArgs e)
        {
            // String equality here is ordinal and case-sensitive, so "ab1" and "AB1" do not match.
            // On a mismatch only the confirm box is cleared and the dialog stays open.
            if (EditNetworkKkey.Text != EditConfirm.Text)
            {
                EditConfirm.Text = "";
                EditConfirm.Focus();
                return;
            }
            // Both boxes have a MaxLength of 26, which is one less than the 27 passed here.
            AnsiText.Put(m_pAPSettings->NetworkKey, 27, EditNetworkKkey.Text);
            // The flag was last computed from the network key's current text, so it matches the
            // key written just above.
            m_pAPSettings->KeyIsHex = m_bKeyIsHex ? 1 : 0;
            m_isOKPressed = true;
            this.Close();
        }

        /// <summary>
        /// Both key boxes share this handler and one flag, which tells whether the network key
        /// (not the confirm box) is hex: every character of it is checked, pasted or typed.
        /// </summary>
        private void EditNetworkKkey_TextChanged(object sender, System.EventArgs e)
        {
            String sText;
            int len;
            char c, upper;

            // Only the network key is read, even when the confirm box raised the event.
            sText = EditNetworkKkey.Text;
            len = sText.Length;

            m_bKeyIsHex = true;
            for (int i = 0; i < len; i++)
            {
                c = sText[i];
                // Example: "1a2B" leaves the flag true. In "12G4", 'G' is above 'F', so the flag
                // is cleared.
                upper = Char.ToUpper(c);
                // One character outside 0-9 and A-F (either case) clears the flag; an empty key
                // counts as hex.
                if( !Char.IsDigit(c) && (upper > 'F' || upper < 'A') )
                {
                    m_bKeyIsHex = false;
                }
            }
        }
    }
}
