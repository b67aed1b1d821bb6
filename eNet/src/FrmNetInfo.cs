/*
 * Shows a read-only report of the computer name and each network adapter's details in a rich text
 * box, filled once from the constructor. The native Module calls supply the data, and showNetInfo
 * writes it line by line as localized tag, tab, value. A bold toggle around each adapter's
 * description makes it a heading. While walking the adapters, the form records the first adapter
 * of each of two types as the default cards. Dispose releases the language object and any native
 * WLAN object, but only when components has been set, which the constructor does.
 */
namespace eNet
{
	using Microsoft.VisualC;
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using eNet.MultiLang;
	using Alririo.Empowering.Windows.Forms;

	public class FrmNetInfo : Alririo.Empowering.Windows.Forms.Dialog
	{
		private Alririo.Empowering.Windows.Forms.PictureBox pictureBox1;
		private Alririo.Empowering.Windows.Forms.Label lblDetailInfo;
		private Alririo.Empowering.Windows.Forms.RichTextBox RichEdit1;
		private Alririo.Empowering.Windows.Forms.Button btnCancel;

		private uint helpPID;

		private System.ComponentModel.Container components;
		private CMultiLang m_pMultiLang;
		/// <summary>
		/// Name of the first type-6 adapter found. It stays null if there is none.
		/// </summary>
		private string Default_LAN_Card;
		private string Default_WLAN_Card;
		private unsafe CWLAN* pWLAN;
		public FrmNetInfo() {
			// Dispose does its native cleanup only when this is non-null, so it must be created
			// here.
			this.components = new System.ComponentModel.Container();
			this.m_pMultiLang = new CMultiLang();
			InitializeComponent();
			initText();
			initUI();
			showNetInfo();
		}
		public void ClosePage() {
			Dispose(true);
		}
		/// <summary>
		/// Native WLAN cleanup runs only when disposing and components is non-null, and DestroyWLAN
		/// is called before the object's memory is deleted.
		/// </summary>
		protected override unsafe void Dispose(bool disposing) {
			if(disposing && (this.components != null)) {
				this.m_pMultiLang.__dtor();
				if(this.pWLAN != null) {
					Module.DestroyWLAN(this.pWLAN);
					Module.delete(this.pWLAN);
				}
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmNetInfo));
			this.lblDetailInfo = new Alririo.Empowering.Windows.Forms.Label();
			this.pictureBox1 = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.RichEdit1 = new Alririo.Empowering.Windows.Forms.RichTextBox();
			this.btnCancel = new Alririo.Empowering.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_btnClose
			// 
			this.m_btnClose.Location = new System.Drawing.Point(413, 10);
			this.m_btnClose.Name = "m_btnClose";
			// 
			// m_btnHelp
			// 
			this.m_btnHelp.Location = new System.Drawing.Point(396, 10);
			this.m_btnHelp.Name = "m_btnHelp";
			// 
			// m_btnMin
			// 
			this.m_btnMin.Name = "m_btnMin";
			// 
			// lblDetailInfo
			// 
			this.lblDetailInfo.AutoSize = true;
			this.lblDetailInfo.BackColor = System.Drawing.Color.Transparent;
			this.lblDetailInfo.DrawLine = false;
			this.lblDetailInfo.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
			this.lblDetailInfo.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblDetailInfo.Image2 = null;
			this.lblDetailInfo.ImageCount = 0;
			this.lblDetailInfo.Location = new System.Drawing.Point(22, 40);
			this.lblDetailInfo.Name = "lblDetailInfo";
			this.lblDetailInfo.Size = new System.Drawing.Size(40, 17);
			this.lblDetailInfo.TabIndex = 1;
			this.lblDetailInfo.Text = "label1";
			this.lblDetailInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
			this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new System.Drawing.Point(136, 52);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(282, 2);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// RichEdit1
			// 
			this.RichEdit1.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
			this.RichEdit1.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.RichEdit1.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.RichEdit1.Location = new System.Drawing.Point(25, 72);
			this.RichEdit1.Name = "RichEdit1";
			this.RichEdit1.ReadOnly = true;
			this.RichEdit1.Size = new System.Drawing.Size(391, 248);
			this.RichEdit1.TabIndex = 4;
			this.RichEdit1.Text = "";
			this.RichEdit1.WordWrap = false;
			// 
			// btnCancel
			// 
			this.btnCancel.AutoResizeWithText = true;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			this.btnCancel.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(255 ,255 ,255);
			this.btnCancel.Location = new System.Drawing.Point(322, 352);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 26);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "button1";
			this.btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
			// 
			// FrmNetInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CaptionIcon = (System.Drawing.Bitmap)resources.GetObject("$this.CaptionIcon");
			this.ClientSize = new System.Drawing.Size(439, 389);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.RichEdit1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblDetailInfo);
			this.HelpButton = true;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Location = new System.Drawing.Point(402, 12);
			this.Name = "FrmNetInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FrmNetInfo";
			this.Controls.SetChildIndex(this.m_btnClose, 0);
			this.Controls.SetChildIndex(this.m_btnMin, 0);
			this.Controls.SetChildIndex(this.m_btnHelp, 0);
			this.Controls.SetChildIndex(this.lblDetailInfo, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.RichEdit1, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.ResumeLayout(false);
		}
		private void btnCancel_Click(System.Object sender, System.EventArgs e) {
			this.Close();
		}
		private void initText() {
			this.Text = getText("TAG_NETINFO_TITLE");
			this.lblDetailInfo.Text = getText("TAG_NETINFO_DETAIL");
			this.btnCancel.Text = getText("TAG_CLOSE");
		}
		private void addLine(string tag, string value) {
			// Every report line has the same form: localized tag text, a tab, the value and a
			// newline.
			this.RichEdit1.AppendText(getText(tag) + "\t" + value + "\n");
		}
		/// <summary>
		/// Writes the computer name, then each adapter in bold with its details under it. The first
		/// wired (type 6) and wireless (type 71) adapters are the default cards.
		/// </summary>
		private unsafe void showNetInfo() {
			sbyte* buffer = stackalloc sbyte[260];
			// Zeroing the first byte makes the string empty if the call writes nothing into the
			// buffer.
			buffer[0] = 0;
			Module.GetComputersName(buffer);
			addLine("TAG_NETINFO_COMPUTER", new string(buffer));
			_ALRIRIO_IP_ADAPTER_INFO info = new _ALRIRIO_IP_ADAPTER_INFO();
			// Loops for as long as the call returns nonzero. Each pass reads the adapter currently
			// held in info.
			while(Module.GetAdapterInfo(null, &info) != 0) {
				string card = new string(info.AdapterName);
				// The null check makes the first match win, so a later adapter of the same type
				// never replaces it.
				if(info.Type == 6 && this.Default_LAN_Card == null) {
					this.Default_LAN_Card = card;
				}
				if(info.Type == 71 && this.Default_WLAN_Card == null) {
					this.Default_WLAN_Card = card;
				}
				this.RichEdit1.AppendText("\n");
				// Collapsing the selection at the end makes the font toggle apply to the
				// description appended next. The second toggle flips back to regular for the
				// detail lines.
				this.RichEdit1.Select(this.RichEdit1.TextLength, 0);
				changeFont();
				this.RichEdit1.AppendText(new string(info.Description) + "\n");
				changeFont();
				// The buffer is reused, so it is cleared again to keep the previous content out of
				// the GUID line when nothing is written.
				buffer[0] = 0;
				Module.GetAdapterGuid(info.AdapterName, buffer);
				addLine("TAG_NETINFO_GUID", new string(buffer));
				addLine("TAG_NETINFO_MAC", new string(info.Address));
				addLine("TAG_NETINFO_IP", new string(info.IpAddress));
				addLine("TAG_NETINFO_MASK", new string(info.IpMask));
				addLine("TAG_NETINFO_GATEWAY", new string(info.Gateway));
				addLine("TAG_NETINFO_DHCP", getText(info.DhcpEnabled != 0 ? "Common_Yes" : "Common_No"));
				int value = 0;
				Module.GetAdapterMediaStatus(info.AdapterName, &value);
				addLine("TAG_NETINFO_MEDIA", getText(value != 0 ? "TAG_NETINFO_CONNECTED" : "TAG_NETINFO_DISCONNECTED"));
				// Reset so that a speed call that writes nothing shows "0 Mbps" instead of the
				// media-status value.
				value = 0;
				Module.GetAdapterLinkSpeed(info.AdapterName, &value);
				addLine("TAG_NETINFO_SPEED", value + " Mbps");
			}
		}
		private string getText(string tag) {
			return this.m_pMultiLang.getText(tag);
		}
		private void changeFont() {
			// Flips only the bold style of the current selection font and keeps its family and
			// size.
			Font font = this.RichEdit1.SelectionFont;
			FontStyle newFontStyle;
			if(!this.RichEdit1.SelectionFont.Bold) {
				newFontStyle = FontStyle.Bold;
			}
			else {
				newFontStyle = FontStyle.Regular;
			}
			this.RichEdit1.SelectionFont = new Font(font.FontFamily, font.Size, newFontStyle);
		}
		/// <summary>
		/// Stretches the 2 px picture from 3 px after the autosized heading label to 8 px past
		/// RichEdit1's right edge.
		/// </summary>
		private void initUI() {
			Point linePos = this.pictureBox1.Location;
			linePos.X = this.lblDetailInfo.Location.X + this.lblDetailInfo.Size.Width + 3;
			this.pictureBox1.Location = linePos;
			Size lineSize = this.pictureBox1.Size;
			// With the designer values, X = 22 + 40 + 3 = 65 and width = 8 - 65 + 391 + 25 = 359,
			// so the picture ends at 424.
			lineSize.Width = 8 - this.pictureBox1.Location.X + this.RichEdit1.Size.Width + this.RichEdit1.Location.X;
			this.pictureBox1.Size = lineSize;
		}
	}
}
