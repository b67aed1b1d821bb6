/*
 * Runs one of three network diagnostics from the program's install folder and shows what it
 * printed: ipconfig /all, route print, or ping with the typed target. The combo box's position is
 * the shared index into the executable and argument tables in btnRun_Click and decides whether the
 * target fields are enabled. The constructor sets up CMultiLang first, then localizes the captions
 * and stores the install path. Each time the form becomes visible, initUI places the label and
 * target box. Save stays disabled until a command has produced output, and it writes the memo's
 * text to the chosen file.
 */
namespace eNet
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Alririo.Empowering.Windows.Forms;
	using eNet.MultiLang;
	using System.IO;
	using System.Diagnostics;

	using Microsoft.VisualC;

	/// <summary>
	/// Probe Tool UI
	/// </summary>
	public partial class FrmDiagnosticTools : Alririo.Empowering.Windows.Forms.Dialog
	{
		/// <summary>
		/// Folder that btnRun_Click joins with each executable name, set once in the constructor.
		/// </summary>
		private string m_currentDir;
		/// <summary>
		/// Disposes the form directly instead of going through Close.
		/// </summary>
		public void ClosePage() {
			this.Dispose(true);
		}
		/// <summary>
		/// Lays out cboMethod, lblName and editTarget left to right with 2 px gaps, using lblName's
		/// current autosized width.
		/// </summary>
		public void initUI() {
			Point lblNamePos = this.lblName.Location;
			lblNamePos.X = this.cboMethod.Location.X + this.cboMethod.Size.Width + 2;
			this.lblName.Location = lblNamePos;
			Point editTPos = this.editTarget.Location;
			editTPos.X = this.lblName.Location.X + this.lblName.Size.Width + 2;
			this.editTarget.Location = editTPos;
			Size editTSize = this.editTarget.Size;
			// editTarget ends btnRun's width plus 2 px before Memo1's right edge. With the
			// designer values, X = 162 + 37 + 2 = 201 and width = 20 + 406 - 72 - 2 - 201 = 151.
			editTSize.Width = -2 - editTPos.X - this.btnRun.Size.Width + this.Memo1.Size.Width + this.Memo1.Location.X;
			this.editTarget.Size = editTSize;
		}
		private System.ComponentModel.Container components;
		private Alririo.Empowering.Windows.Forms.Panel panel1;
		private Alririo.Empowering.Windows.Forms.Button btnClose;
		private Alririo.Empowering.Windows.Forms.Button btnSave;
		private unsafe HINSTANCE__* m_StdInOutRedirectDll;
		private CMultiLang m_pMultiLang;
		private Alririo.Empowering.Windows.Forms.ComboBox cboMethod;
		private Alririo.Empowering.Windows.Forms.Button btnRun;
		//SaveDiagLog
		private System.Windows.Forms.SaveFileDialog SaveDialog1;
		private Alririo.Empowering.Windows.Forms.Label lblName;
		private int m_handle;
		private Alririo.Empowering.Windows.Forms.TextBox Memo1;
		private Alririo.Empowering.Windows.Forms.TextBox editTarget;
		private int m_LastPos;
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmDiagnosticTools));
			this.panel1 = new Alririo.Empowering.Windows.Forms.Panel();
			this.editTarget = new Alririo.Empowering.Windows.Forms.TextBox();
			this.lblName = new Alririo.Empowering.Windows.Forms.Label();
			this.btnRun = new Alririo.Empowering.Windows.Forms.Button();
			this.cboMethod = new Alririo.Empowering.Windows.Forms.ComboBox();
			this.Memo1 = new Alririo.Empowering.Windows.Forms.TextBox();
			this.btnClose = new Alririo.Empowering.Windows.Forms.Button();
			this.btnSave = new Alririo.Empowering.Windows.Forms.Button();
			this.SaveDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_btnClose
			// 
			this.m_btnClose.Location = new System.Drawing.Point(441, 10);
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
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
			this.panel1.Controls.Add(this.editTarget);
			this.panel1.Controls.Add(this.lblName);
			this.panel1.Controls.Add(this.btnRun);
			this.panel1.Controls.Add(this.cboMethod);
			this.panel1.Controls.Add(this.Memo1);
			this.panel1.Location = new System.Drawing.Point(11, 59);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(445, 393);
			this.panel1.TabIndex = 1;
			// 
			// editTarget
			// 
			this.editTarget.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.editTarget.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.editTarget.Location = new System.Drawing.Point(243, 21);
			this.editTarget.MaxLength = 255;
			this.editTarget.Name = "editTarget";
			this.editTarget.Size = new System.Drawing.Size(120, 21);
			this.editTarget.TabIndex = 1;
			this.editTarget.Text = "";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.BackColor = System.Drawing.Color.Transparent;
			this.lblName.DrawLine = false;
			this.lblName.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblName.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblName.Image2 = null;
			this.lblName.ImageCount = 0;
			this.lblName.Location = new System.Drawing.Point(163, 23);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(37, 17);
			this.lblName.TabIndex = 3;
			this.lblName.Text = "label1";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRun
			// 
			this.btnRun.AutoResizeWithText = false;
			this.btnRun.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
			this.btnRun.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			this.btnRun.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnRun.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnRun.Location = new System.Drawing.Point(368, 19);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(72, 26);
			this.btnRun.TabIndex = 2;
			this.btnRun.Text = "button3";
			this.btnRun.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnRun.Click += new System.EventHandler(btnRun_Click);
			// 
			// cboMethod
			// 
			this.cboMethod.DroppedDown = false;
			this.cboMethod.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.cboMethod.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.cboMethod.ImageCount = 0;
			this.cboMethod.Location = new System.Drawing.Point(8, 20);
			this.cboMethod.MaxDropDownItems = 8;
			this.cboMethod.MouseEntered = false;
			this.cboMethod.Name = "cboMethod";
			this.cboMethod.SelectedBackColor = System.Drawing.Color.FromArgb(78, 193, 251);
			this.cboMethod.SelectedIndex = -1;
			this.cboMethod.Size = new System.Drawing.Size(152, 25);
			this.cboMethod.TabIndex = 0;
			this.cboMethod.Load += new System.EventHandler(this.cboMethod_Load);
			this.cboMethod.SelectedIndexChanged += new System.EventHandler(this.cboMethod_SelectedIndexChanged);
			// 
			// Memo1
			// 
			this.Memo1.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
			this.Memo1.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Memo1.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.Memo1.Location = new System.Drawing.Point(20, 54);
			this.Memo1.Multiline = true;
			this.Memo1.Name = "Memo1";
			this.Memo1.ReadOnly = true;
			this.Memo1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.Memo1.Size = new System.Drawing.Size(406, 310);
			this.Memo1.TabIndex = 3;
			this.Memo1.Text = "";
			this.Memo1.WordWrap = false;
			// 
			// btnClose
			// 
			this.btnClose.AutoResizeWithText = true;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.btnClose.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			this.btnClose.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnClose.Location = new System.Drawing.Point(352, 464);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(105, 26);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "button1";
			this.btnClose.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnClose.Click += new System.EventHandler(btnClose_Click);
			// 
			// btnSave
			// 
			this.btnSave.AutoResizeWithText = true;
			this.btnSave.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.btnSave.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
			this.btnSave.Enabled = false;
			this.btnSave.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnSave.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.btnSave.Location = new System.Drawing.Point(242, 464);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(105, 26);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "button2";
			this.btnSave.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnSave.Click += new System.EventHandler(btnSave_Click);
			// 
			// SaveDialog1
			// 
			this.SaveDialog1.FileName = "eNMDiagLog";
			this.SaveDialog1.Filter = "eNM Log File|*.log";
			// 
			// FrmDiagnosticTools
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CaptionIcon = (System.Drawing.Bitmap)resources.GetObject("$this.CaptionIcon");
			this.ClientSize = new System.Drawing.Size(467, 498);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.panel1);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Location = new System.Drawing.Point(441, 10);
			this.Name = "FrmDiagnosticTools";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FrmDiagnosticTools";
			this.VisibleChanged += new System.EventHandler(this.FrmDiagnosticTools_VisibleChanged);
			this.Controls.SetChildIndex(this.m_btnClose, 0);
			this.Controls.SetChildIndex(this.m_btnMin, 0);
			this.Controls.SetChildIndex(this.m_btnHelp, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private void btnClose_Click(System.Object sender, System.EventArgs e) {
		this.Close();
		}
		private void cboMethod_Load(object sender, System.EventArgs e){
			// The order here is a contract: index 0, 1 and 2 select the matching entries of szFile
			// and szArgs in btnRun_Click, and index 2 is the one that enables the target box.
			cboMethod.Items.Add("IP Configuration");
			cboMethod.Items.Add("Trace Routing Table");
			cboMethod.Items.Add("Ping Remote Host");
			
			// Replaces the designer's -1 so that the first method starts out selected.
			cboMethod.SelectedIndex = 0;
		}
		private string getText(string tag){
			return this.m_pMultiLang.getText(tag);
		}
		public FrmDiagnosticTools() {
			// Must exist before initText, whose getText calls go through it.
			this.m_pMultiLang = new CMultiLang();
			InitializeComponent();
			initText();
			// The commands run from the program's own folder.
			this.m_currentDir = this.m_pMultiLang.getInstallPath();
		}
		private void initText() {
			this.Text = getText("TAG_DIAG_TITLE");
			this.lblName.Text = getText("TAG_DIAG_TARGET");
			this.btnRun.Text = getText("TAG_DIAG_RUN");
			this.btnSave.Text = getText("TAG_DIAG_SAVE");
			this.btnClose.Text = getText("TAG_CLOSE");
		}
		private void FrmDiagnosticTools_VisibleChanged(object sender, System.EventArgs e) {
			// Runs on showing rather than in the constructor so that lblName's autosized width
			// reflects the localized caption set by initText.
			if (this.Visible)
				initUI();
		}
		private void cboMethod_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Only "Ping Remote Host" takes a target.
			this.lblName.Enabled = (cboMethod.SelectedIndex == 2);
			this.editTarget.Enabled = (cboMethod.SelectedIndex == 2);
		}
		/// <summary>
		/// Runs the chosen method's command and shows what it wrote, its errors included.
		/// </summary>
		private void btnRun_Click(object sender, System.EventArgs e) {
			string[] szFile = { "ipconfig", "route", "ping" };
			string[] szArgs = { "/all", "print", this.editTarget.Text };
			int i = cboMethod.SelectedIndex;
			// The selected index picks both the executable and its argument string. For ping, the
			// target box's whole text is passed as the arguments.
			ProcessStartInfo info = new ProcessStartInfo(Path.Combine(m_currentDir, szFile[i]), szArgs[i]);
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			Process proc = Process.Start(info);
			string szErr = "";
			// Stderr is collected on a background reader while stdout is read to the end here, so
			// a full error pipe can't stall the process while this thread waits on stdout.
			proc.ErrorDataReceived += delegate(object s, DataReceivedEventArgs d) { if (d.Data != null) szErr += d.Data + "\r\n"; };
			proc.BeginErrorReadLine();
			string szOut = proc.StandardOutput.ReadToEnd();
			// Comes after ReadToEnd and, with no timeout, also waits for the asynchronous error
			// reader to finish, so szErr is complete before it is used.
			proc.WaitForExit();
			// Output comes first, then errors. Line endings are first collapsed to LF and then all
			// expanded to CRLF, so mixed endings display as breaks: "a\r\nb\nc" becomes "a\nb\nc"
			// and then "a\r\nb\r\nc".
			this.Memo1.Text = (szOut + szErr).Replace("\r\n", "\n").Replace("\n", "\r\n");
			this.btnSave.Enabled = true;
		}
		private void btnSave_Click(object sender, System.EventArgs e) {
			// On OK the chosen file is overwritten with the memo's current text. The dialog
			// suggests eNMDiagLog with a .log filter.
			if (SaveDialog1.ShowDialog(this) == DialogResult.OK) {
				StreamWriter writer = new StreamWriter(SaveDialog1.FileName);
				writer.Write(this.Memo1.Text);
				writer.Close();
			}
		}
	}
}
