/*
 * Shows a message with one of four icons and one or two buttons whose labels come from the user's
 * language table. The constructor creates a CMultiLang and reads the OK, Cancel, Yes and No labels
 * once; ShowMessage later only picks among them. Icon and buttons are set through separate
 * numbers: SetMode stores an icon mode that is read when the form becomes visible, while
 * ShowMessage changes the buttons at once. A button click records the choice in m_isOKPressed and
 * closes the form, and the caller then reads it.
 */
namespace eNet
{
    using Alririo.Empowering.Windows.Forms;
    using eNet.MultiLang;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Message dialog: SetMode picks the icon, ShowMessage sets the text and buttons, and
    /// isOKPressed reports the choice.
    /// </summary>
    public class FrmMessage : Dialog
    {
        private Alririo.Empowering.Windows.Forms.Label ShowText;
        private Alririo.Empowering.Windows.Forms.Button YesOK;
        private System.Windows.Forms.PictureBox Image1;
        private System.Windows.Forms.PictureBox Image2;
        private System.Windows.Forms.PictureBox Image3;
        private System.Windows.Forms.PictureBox Image4;
        private Alririo.Empowering.Windows.Forms.Button NoCancel;
        private Container components = null;
        private bool m_isOKPressed;
        private string m_currentDir;
        private CMultiLang m_pMultiLang;
        /// <summary>
        /// Defaults to 0, so a form shown without a SetMode call shows Image2.
        /// </summary>
        private int m_Mode;
        /// <summary>
        /// These labels are fetched once in the constructor, so their text stays in the language
        /// table chosen when the form was made.
        /// </summary>
        private string lblOK;
        private string lblCancel;
        private string lblYes;
        private string lblNo;

        public FrmMessage()
        {
            // Must come before the getText calls below, which read through m_pMultiLang.
            this.m_pMultiLang = new CMultiLang();
            this.InitializeComponent();
            this.lblOK = this.getText("Common_OK");
            this.lblCancel = this.getText("Common_Cancel");
            this.lblYes = this.getText("Common_Yes");
            this.lblNo = this.getText("Common_No");
        }

        public void ClosePage()
        {
            // Disposes the form and its controls directly instead of closing it, so the form can't
            // be shown again afterwards.
            this.Dispose(true);
        }

        public string getText(string tag)
        {
            // Returns the text stored under tag in the table that CMultiLang opened when the form
            // was constructed.
            return this.m_pMultiLang.getText(tag);
        }

        /// <summary>
        /// All four icons share the location (33,80), so only the one made visible shows. Both
        /// buttons are 105 px wide at X 212 and 322, leaving a 5 px gap. Each SetChildIndex(..., 0)
        /// brings a control to the front, so YesOK ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(FrmMessage));
            this.YesOK = new Alririo.Empowering.Windows.Forms.Button();
            this.NoCancel = new Alririo.Empowering.Windows.Forms.Button();
            this.ShowText = new Alririo.Empowering.Windows.Forms.Label();
            this.Image1 = new System.Windows.Forms.PictureBox();
            this.Image2 = new System.Windows.Forms.PictureBox();
            this.Image3 = new System.Windows.Forms.PictureBox();
            this.Image4 = new System.Windows.Forms.PictureBox();
            base.SuspendLayout();
            this.YesOK.AutoResizeWithText = true;
            this.YesOK.BackColor = Color.Transparent;
            this.YesOK.DisableTextColor = Color.FromArgb(0xa8, 0xa8, 0xa8);
            this.YesOK.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.YesOK.ForeColor = Color.FromArgb(0xff, 0xff, 0xff);
            this.YesOK.Location = new Point(0xd4, 0xb2);
            this.YesOK.Name = "YesOK";
            this.YesOK.Size = new Size(0x69, 0x1a);
            this.YesOK.TabIndex = 1;
            this.YesOK.Text = "button1";
            this.YesOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.YesOK.Click += new EventHandler(this.YesOK_Click);
            this.NoCancel.AutoResizeWithText = true;
            this.NoCancel.BackColor = Color.Transparent;
            this.NoCancel.DisableTextColor = Color.FromArgb(0xa8, 0xa8, 0xa8);
            this.NoCancel.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.NoCancel.ForeColor = Color.FromArgb(0xff, 0xff, 0xff);
            this.NoCancel.Location = new Point(0x142, 0xb2);
            this.NoCancel.Name = "NoCancel";
            this.NoCancel.Size = new Size(0x69, 0x1a);
            this.NoCancel.TabIndex = 2;
            this.NoCancel.Text = "button2";
            this.NoCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.NoCancel.Click += new EventHandler(this.NoCancel_Click);
            this.ShowText.BackColor = Color.Transparent;
            this.ShowText.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ShowText.ForeColor = Color.FromArgb(3, 0x3e, 0x68);
            this.ShowText.Image2 = null;
            this.ShowText.ImageCount = 0;
            this.ShowText.Location = new Point(0x69, 0x20);
            this.ShowText.Name = "ShowText";
            this.ShowText.Size = new Size(0x138, 0x90);
            this.ShowText.TabIndex = 3;
            this.ShowText.Text = "Message";
            this.ShowText.TextAlign = ContentAlignment.MiddleLeft;
            this.Image1.Image = (Image) manager.GetObject("Image1.Image");
            this.Image1.Location = new Point(0x21, 80);
            this.Image1.Name = "Image1";
            this.Image1.Size = new Size(0x38, 0x38);
            this.Image1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Image1.TabIndex = 4;
            this.Image1.TabStop = false;
            this.Image2.Image = (Image) manager.GetObject("Image2.Image");
            this.Image2.Location = new Point(0x21, 80);
            this.Image2.Name = "Image2";
            this.Image2.Size = new Size(0x38, 0x38);
            this.Image2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Image2.TabIndex = 5;
            this.Image2.TabStop = false;
            this.Image3.Image = (Image) manager.GetObject("Image3.Image");
            this.Image3.Location = new Point(0x21, 80);
            this.Image3.Name = "Image3";
            this.Image3.Size = new Size(0x38, 0x38);
            this.Image3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Image3.TabIndex = 6;
            this.Image3.TabStop = false;
            this.Image4.Image = (Image) manager.GetObject("Image4.Image");
            this.Image4.Location = new Point(0x21, 80);
            this.Image4.Name = "Image4";
            this.Image4.Size = new Size(0x38, 0x38);
            this.Image4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Image4.TabIndex = 7;
            this.Image4.TabStop = false;
            this.AutoScaleBaseSize = new Size(5, 15);
            this.CaptionIcon = (Bitmap) manager.GetObject("$this.CaptionIcon");
            base.ClientSize = new Size(0x1b8, 0xd8);
            base.Controls.Add(this.YesOK);
            base.Controls.Add(this.ShowText);
            base.Controls.Add(this.NoCancel);
            base.Controls.Add(this.Image2);
            base.Controls.Add(this.Image1);
            base.Controls.Add(this.Image4);
            base.Controls.Add(this.Image3);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "FrmMessage";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmMessage";
            base.TopMost = true;
            this.VisibleChanged += new EventHandler(this.FrmMessage_VisibleChanged);
            this.Activated += new EventHandler(this.FrmMessage_Activated);
            base.Controls.SetChildIndex(this.Image3, 0);
            base.Controls.SetChildIndex(this.Image4, 0);
            base.Controls.SetChildIndex(this.Image1, 0);
            base.Controls.SetChildIndex(this.Image2, 0);
            base.Controls.SetChildIndex(this.NoCancel, 0);
            base.Controls.SetChildIndex(this.ShowText, 0);
            base.Controls.SetChildIndex(this.YesOK, 0);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Holds only the last button click. Closing any other way keeps the previous value, which
        /// is false on a new form.
        /// </summary>
        public bool isOKPressed()
        {
            return this.m_isOKPressed;
        }

        private void NoCancel_Click(object sender, EventArgs e)
        {
            // Set before Close so the result is in place once the form has closed.
            this.m_isOKPressed = false;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.m_pMultiLang.__dtor();
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmMessage_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The icon is chosen each time the form becomes visible, so SetMode must come before
        /// showing. Modes 2 and 3 both show Image4. Any other value leaves the icons unchanged.
        /// </summary>
        private void FrmMessage_VisibleChanged(object sender, EventArgs e)
        {
            if (base.Visible)
            {
                if (0 == this.m_Mode)
                {
                    this.Image1.Visible = false;
                    this.Image2.Visible = true;
                    this.Image3.Visible = false;
                    this.Image4.Visible = false;
                }
                else if (1 == this.m_Mode)
                {
                    this.Image1.Visible = false;
                    this.Image2.Visible = false;
                    this.Image3.Visible = true;
                    this.Image4.Visible = false;
                }
                else if (2 == this.m_Mode)
                {
                    this.Image1.Visible = false;
                    this.Image3.Visible = false;
                    this.Image2.Visible = false;
                    this.Image4.Visible = true;
                }
                else if (3 == this.m_Mode)
                {
                    this.Image1.Visible = false;
                    this.Image2.Visible = false;
                    this.Image3.Visible = false;
                    this.Image4.Visible = true;
                }
                else if (4 == this.m_Mode)
                {
                    this.Image1.Visible = true;
                    this.Image2.Visible = false;
                    this.Image3.Visible = false;
                    this.Image4.Visible = false;
                }
            }
        }

        public void SetMode(int Mode)
        {
            // Only stores the value. The icons change the next time the form becomes visible, so a
            // form already on screen keeps its icon.
            this.m_Mode = Mode;
        }

        /// <summary>
        /// Mode 0 shows OK only, 1 shows OK/Cancel and 2 shows Yes/No. Any other value changes only
        /// the caption and the message.
        /// </summary>
        public void ShowMessage(int MODE_ID, string caption, string message)
        {
            this.ShowText.Text = message;
            this.Text = caption;
            // MODE_ID is numbered separately from SetMode. For example, SetMode(1) with
            // ShowMessage(2, ...) shows Image3 with Yes and No.
            switch (MODE_ID)
            {
                case 0:
                {
                    // On its own, OK takes the Cancel slot at X 322.
                    Rectangle rectangle = new Rectangle(this.YesOK.Location, this.YesOK.Size);
                    rectangle.X = 0x142;
                    this.YesOK.Location = rectangle.Location;
                    // NoCancel is made visible again only by modes 1 and 2, so a reused form needs
                    // one of them to bring that button back.
                    this.NoCancel.Visible = false;
                    this.YesOK.Text = this.lblOK;
                    break;
                }
                case 1:
                {
                    // Moves OK back to X 212 in case an earlier mode 0 call shifted it.
                    Rectangle rectangle2 = new Rectangle(this.YesOK.Location, this.YesOK.Size);
                    rectangle2.X = 0xd4;
                    this.YesOK.Location = rectangle2.Location;
                    this.NoCancel.Visible = true;
                    this.YesOK.Text = this.lblOK;
                    this.NoCancel.Text = this.lblCancel;
                    break;
                }
                case 2:
                {
                    // Same layout as mode 1; only the labels differ. YesOK still sets
                    // m_isOKPressed to true, so Yes reads the same as OK.
                    Rectangle rectangle3 = new Rectangle(this.YesOK.Location, this.YesOK.Size);
                    rectangle3.X = 0xd4;
                    this.YesOK.Location = rectangle3.Location;
                    this.NoCancel.Visible = true;
                    this.YesOK.Text = this.lblYes;
                    this.NoCancel.Text = this.lblNo;
                    break;
                }
            }
        }

        private void YesOK_Click(object sender, EventArgs e)
        {
            // Set before Close for the same reason as in NoCancel_Click.
            this.m_isOKPressed = true;
            base.Close();
        }
    }
}
