/*
 * Shows network troubleshooting advice in a read-only rich text box and lets the user act on it.
 * The constructor keeps the main page's window handle, creates the language object, builds the
 * controls, then relabels them through getText. ShowResult fills the box with a WLAN section and a
 * LAN section, and some advice items carry clickable links. A link click is matched against
 * localized link texts: it either starts a worker thread against the main page or opens one of two
 * modal child windows. The Close button goes through the form's Close, while ClosePage disposes
 * the form directly.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Alririo.Empowering.Windows;
using Alririo.Empowering.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices.ComTypes;
using System.Xml.Serialization;
using System.Resources;

namespace eNet
{
	using eNet.MultiLang;
	using System.Threading;

	public partial class FrmNetworkAdvisor : Dialog
	{
		public Alririo.Empowering.Windows.Forms.Panel panel1;
		public Alririo.Empowering.Windows.Forms.RichTextBox richTextBox1;
		public Alririo.Empowering.Windows.Forms.Button btnDiagnosticTools;
		public Alririo.Empowering.Windows.Forms.Button btnNetworkInformation;
		public Alririo.Empowering.Windows.Forms.Button btnClose;
		public Alririo.Empowering.Windows.Forms.Label lblDescription;
		public Alririo.Empowering.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Kept as a raw handle and resolved to a control only when a link is clicked.
		/// </summary>
		private IntPtr hwd_Main;
		/// <summary>
		/// Non-null only while the network information window is open as a modal dialog.
		/// </summary>
		private FrmNetInfo pNetInfo;
		private FrmDiagnosticTools pDiagTools;

		public CMultiLang m_pMultiLang;

		/// <summary>
		/// Created at field initialization, so the components check in Dispose passes unless the
		/// field is reassigned to null.
		/// </summary>
		public System.ComponentModel.Container components = new System.ComponentModel.Container();
		 
		/// <summary>
		/// These localized headings are filled by initText and read by ShowResult.
		/// </summary>
		public string szWLAN;
		public string szLAN;
		public string szTopic1;
		public string szTopic2;
		public string szTopic3;
		/// <summary>
		/// Indent for topic headings in ShowResult; advice items use twice this value.
		/// </summary>
		public int nIndent;

		public FrmNetworkAdvisor(IntPtr main)
		{
			// The main page: the repair and DHCP links run on it.
			hwd_Main = main;
			// Created before InitializeComponent and initText so text lookups through getText have
			// an instance to use.
			m_pMultiLang = new CMultiLang();
			InitializeComponent();
			// Runs after InitializeComponent so the controls it may relabel already exist.
			initText();
			pNetInfo = null;
			pDiagTools = null;
		}
		
		/// <summary>
		/// Releases the form and its resources directly, without going through the Close path.
		/// </summary>
		public void ClosePage()
		{	
			Dispose(true);
		}

		/// <summary>
		/// Every label and every link comparison goes through this lookup. A link in the advice
		/// text acts only if its text equals one of the four localized link strings.
		/// </summary>
		public string getText(string tag)
		{
			return m_pMultiLang.getText(tag);
		}

		/// <summary>
		/// Replaces the designer's default texts. Calling it again rereads every string and resets
		/// nIndent to 10.
		/// </summary>
		public void initText()
		{
			this.Text = getText("TAG_ADVISOR_TITLE");
			this.lblTitle.Text = getText("TAG_ADVISOR_DISCONNECTED");
			this.lblDescription.Text = getText("TAG_ADVISOR_DESCRIPTION");
			this.btnDiagnosticTools.Text = getText("TAG_ADVISOR_DIAGTOOLS");
			this.btnNetworkInformation.Text = getText("TAG_ADVISOR_NETINFO");
			this.btnClose.Text = getText("TAG_CLOSE");
			szWLAN = getText("TAG_ADVISOR_WLAN");
			szLAN = getText("TAG_ADVISOR_LAN");
			szTopic1 = getText("TAG_ADVISOR_TOPIC1");
			szTopic2 = getText("TAG_ADVISOR_TOPIC2");
			szTopic3 = getText("TAG_ADVISOR_TOPIC3");
			nIndent = 10;
		}

		/// <summary>
		/// A link does what its text says: repair the connection or switch to DHCP on the main
		/// page's worker threads, or open the diagnostic tools or the network information.
		/// </summary>
		public void richTextBox1_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			// The handle is resolved before any text is compared, even for links that don't use
			// owner. If the handle maps to no control of this interface, owner is null and goes to
			// the thread object as null.
			eNetControlInterface owner = System.Windows.Forms.Control.FromHandle(hwd_Main) as eNetControlInterface;
			// The comparisons run in order and the first match wins. A link whose text matches
			// none of the four strings does nothing.
			if (e.LinkText == getText("TAG_ADVISOR_LINK_REPAIR"))
			{
				// The thread is started and not joined, so the click returns at once and the work
				// runs alongside the UI.
				new Thread(new ThreadStart(new RepairConnectionThread(owner).ThreadProc)).Start();
			}
			else if (e.LinkText == getText("TAG_ADVISOR_LINK_DHCP"))
			{
				new Thread(new ThreadStart(new SetDHCPModeThread(owner).ThreadProc)).Start();
			}
			else if (e.LinkText == getText("TAG_ADVISOR_LINK_DIAGTOOLS"))
			{
				// Reuses the button handler, so the link gets the same modal window as the button.
				// The handler ignores sender and e, so passing the rich text box and link
				// arguments is harmless.
				btnDiagnosticTools_Click(sender, e);
			}
			else if (e.LinkText == getText("TAG_ADVISOR_LINK_NETINFO"))
			{
				btnNetworkInformation_Click(sender, e);
			}
		}

		/// <summary>
		/// Runs both from ClosePage and from the normal form teardown.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The language object is disposed only inside this check, so it is released only when
			// components is non-null.
			if (disposing && components != null)
			{
				m_pMultiLang.Dispose();
				components.Dispose();
			}
			// Runs whether or not the managed resources were released above.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The panel holds the text box, both labels and the two action buttons, and the Close
		/// button sits on the form outside the panel. The texts set here are overwritten by
		/// initText in the constructor.
		/// </summary>
		public void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmNetworkAdvisor));
			this.panel1 = new Alririo.Empowering.Windows.Forms.Panel();
			this.btnDiagnosticTools = new Alririo.Empowering.Windows.Forms.Button();
			this.richTextBox1 = new Alririo.Empowering.Windows.Forms.RichTextBox();
			this.lblDescription = new Alririo.Empowering.Windows.Forms.Label();
			this.lblTitle = new Alririo.Empowering.Windows.Forms.Label();
			this.btnNetworkInformation = new Alririo.Empowering.Windows.Forms.Button();
			this.btnClose = new Alririo.Empowering.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.panel1.Controls.Add(this.btnDiagnosticTools);
			this.panel1.Controls.Add(this.richTextBox1);
			this.panel1.Controls.Add(this.lblDescription);
			this.panel1.Controls.Add(this.lblTitle);
			this.panel1.Controls.Add(this.btnNetworkInformation);
			this.panel1.Location = new System.Drawing.Point(11, 59);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(445, 393);
			this.panel1.TabIndex = 0;
			this.btnDiagnosticTools.AutoResizeWithText = false;
			this.btnDiagnosticTools.BackColor = System.Drawing.Color.Transparent;
			this.btnDiagnosticTools.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnDiagnosticTools.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnDiagnosticTools.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnDiagnosticTools.Location = new System.Drawing.Point(278, 356);
			this.btnDiagnosticTools.Name = "btnDiagnosticTools";
			this.btnDiagnosticTools.Size = new System.Drawing.Size(157, 26);
			this.btnDiagnosticTools.TabIndex = 5;
			this.btnDiagnosticTools.Text = "Diagnostic tools";
			this.btnDiagnosticTools.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnDiagnosticTools.Click += new System.EventHandler(this.btnDiagnosticTools_Click);
			this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
			this.richTextBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.richTextBox1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.richTextBox1.Location = new System.Drawing.Point(20, 91);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(406, 248);
			this.richTextBox1.TabIndex = 3;
			this.richTextBox1.Text = "richTextBox1";
			this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox1_LinkClicked);
			this.lblDescription.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblDescription.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblDescription.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblDescription.Image2 = null;
			this.lblDescription.ImageCount = 0;
			this.lblDescription.Location = new System.Drawing.Point(17, 40);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(406, 42);
			this.lblDescription.TabIndex = 2;
			this.lblDescription.Text = "Please fix the problem(s)  by referring the sugestions and try to connect again.";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblTitle.Image2 = null;
			this.lblTitle.ImageCount = 0;
			this.lblTitle.Location = new System.Drawing.Point(17, 17);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(136, 17);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "Network disconnected";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNetworkInformation.AutoResizeWithText = false;
			this.btnNetworkInformation.BackColor = System.Drawing.Color.Transparent;
			this.btnNetworkInformation.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnNetworkInformation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnNetworkInformation.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnNetworkInformation.Location = new System.Drawing.Point(117, 356);
			this.btnNetworkInformation.Name = "btnNetworkInformation";
			this.btnNetworkInformation.Size = new System.Drawing.Size(157, 26);
			this.btnNetworkInformation.TabIndex = 4;
			this.btnNetworkInformation.Text = "Network Information";
			this.btnNetworkInformation.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnNetworkInformation.Click += new System.EventHandler(this.btnNetworkInformation_Click);
			this.btnClose.AutoResizeWithText = true;
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnClose.Location = new System.Drawing.Point(352, 464);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(105, 26);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
			this.ClientSize = new System.Drawing.Size(467, 498);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnClose);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmNetworkAdvisor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Network Advisor";
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Unlike ClosePage, this takes the form's normal closing path.
		/// </summary>
		public void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// ShowDialog blocks until the info window closes. The window is then disposed and the field
		/// cleared, so a fresh window is built on each click.
		/// </summary>
		public void btnNetworkInformation_Click(object sender, System.EventArgs e)
		{
			this.pNetInfo = new FrmNetInfo();
			this.pNetInfo.ShowDialog(this);
			this.pNetInfo.Dispose();
			this.pNetInfo = null;
		}

		/// <summary>
		/// Writes the WLAN section and then the LAN section, each with the three topic headings in
		/// the same order. All six arrays must be non-null. An empty array leaves its topic heading
		/// with nothing under it. szWLAN, szLAN, szTopic1-3 and nIndent should be set before
		/// calling, or the headings and indents come out empty or zero.
		/// </summary>
		public void ShowResult(string[] szaWLAN1, string[] szaWLAN2, string[] szaWLAN3, 
							   string[] szaLAN1, string[] szaLAN2, string[] szaLAN3)
		{
			// One buffer is reused for every piece written, including headings, items, link parts
			// and separators.
			string szTemp;
			int i, j;
			
			// Each SelectedText assignment inserts at the caret using the SelectionFont and
			// SelectionIndent set just before it. The formatting therefore has to be set before
			// the text is written, never after.
			richTextBox1.Clear();
			this.richTextBox1.SelectionIndent = 0;
			this.richTextBox1.SelectionFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);

			// The newline ends the heading paragraph, so the next formatting change starts a new
			// line.
			szTemp = szWLAN + "\n";
			this.richTextBox1.SelectedText = szTemp;

			// With nIndent 10, topic headings sit 10 in from the section heading at 0.
			this.richTextBox1.SelectionIndent = this.nIndent;
			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

			szTemp = szTopic1 + "\n";
			this.richTextBox1.SelectedText = szTemp;

			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
			// Items sit one level deeper than topic headings: nIndent 10 gives headings at 10 and
			// items at 20.
			this.richTextBox1.SelectionIndent = this.nIndent << 1;
			for(i=0; i<szaWLAN1.Length; i++)
			{
				szTemp = szaWLAN1[i];
				// Sentence decides whether the item has links and, if it does, supplies the parts
				// with a matching flag array.
				Sentence sentence = new Sentence(szTemp);
				// No hyperlink: the string is written whole as plain text. Otherwise it is split
				// into parts, and only the parts flagged in baParsedIsHyperlink become clickable
				// links.
				if(!sentence.bHaveHyperlink)
				{
					// Each item ends with a blank line, whether or not it has links.
					szTemp += "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
				else
				{
					// Parts are written in order at the caret. For example, parts "Try ", "link",
					// " now" with flags false, true, false write "Try ", insert "link" as a link,
					// then write " now".
					for(j=0; j<sentence.szaParsedSentence.Length; j++)
					{
						szTemp = sentence.szaParsedSentence[j];
						if(sentence.baParsedIsHyperlink[j] == true)
						{
							// Inserts at the caret like SelectedText does, so the following plain
							// part lands right after the link.
							richTextBox1.InsertLink(szTemp);
						}
						else
						{
							this.richTextBox1.SelectedText = szTemp;
						}
					}
					// Written after the last part so the links are not joined to the next item's
					// text.
					szTemp = "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
            }
			
			// After the items, the indent goes back to heading level before the next topic.
			this.richTextBox1.SelectionIndent = this.nIndent;
			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

			szTemp = szTopic2 + "\n";
			this.richTextBox1.SelectedText = szTemp;

			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
			this.richTextBox1.SelectionIndent = this.nIndent << 1;
			// This loop is the same as the one for szaWLAN1, and all six copies must be changed
			// together to keep the sections consistent.
			for(i=0; i<szaWLAN2.Length; i++)
			{
				szTemp = szaWLAN2[i];
				Sentence sentence = new Sentence(szTemp);
				if(!sentence.bHaveHyperlink)
				{
					szTemp += "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
				else
				{
					for(j=0; j<sentence.szaParsedSentence.Length; j++)
					{
						szTemp = sentence.szaParsedSentence[j];
						if(sentence.baParsedIsHyperlink[j] == true)
						{
							richTextBox1.InsertLink(szTemp);
						}
						else
						{
							this.richTextBox1.SelectedText = szTemp;
						}
					}
					szTemp = "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
			}

			this.richTextBox1.SelectionIndent = this.nIndent;
			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

			szTemp = szTopic3 + "\n";
			this.richTextBox1.SelectedText = szTemp;

			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
			this.richTextBox1.SelectionIndent = this.nIndent << 1;
			// This is the last WLAN topic. After it the formatting is reset for the LAN section
			// heading.
			for(i=0; i<szaWLAN3.Length; i++)
			{
				szTemp = szaWLAN3[i];
				Sentence sentence = new Sentence(szTemp);
				if(!sentence.bHaveHyperlink)
				{
					szTemp += "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
				else
				{
					for(j=0; j<sentence.szaParsedSentence.Length; j++)
					{
						szTemp = sentence.szaParsedSentence[j];
						if(sentence.baParsedIsHyperlink[j] == true)
						{
							richTextBox1.InsertLink(szTemp);
						}
						else
						{
							this.richTextBox1.SelectedText = szTemp;
						}
					}
					szTemp = "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
            }

			// Back to no indent and the larger section font for the LAN heading. Otherwise it
			// would inherit the item formatting from the WLAN list.
			this.richTextBox1.SelectionIndent = 0;
			this.richTextBox1.SelectionFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);

			// The LAN section repeats the WLAN layout with the same three topic headings.
			szTemp = szLAN + "\n";
			this.richTextBox1.SelectedText = szTemp;

			this.richTextBox1.SelectionIndent = this.nIndent;
			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

			szTemp = szTopic1 + "\n";
			this.richTextBox1.SelectedText = szTemp;

			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
			this.richTextBox1.SelectionIndent = this.nIndent << 1;
			// The LAN items use the same item indent and regular font as the WLAN items.
			for(i=0; i<szaLAN1.Length; i++)
			{
				szTemp = szaLAN1[i];
				Sentence sentence = new Sentence(szTemp);
				if(!sentence.bHaveHyperlink)
				{
					szTemp += "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
				else
				{
					for(j=0; j<sentence.szaParsedSentence.Length; j++)
					{
						szTemp = sentence.szaParsedSentence[j];
						if(sentence.baParsedIsHyperlink[j] == true)
						{
							richTextBox1.InsertLink(szTemp);
						}
						else
						{
							this.richTextBox1.SelectedText = szTemp;
						}
					}
					szTemp = "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
			}

			this.richTextBox1.SelectionIndent = this.nIndent;
			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

			szTemp = szTopic2 + "\n";
			this.richTextBox1.SelectedText = szTemp;

			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
			this.richTextBox1.SelectionIndent = this.nIndent << 1;
			for(i=0; i<szaLAN2.Length; i++)
			{
				szTemp = szaLAN2[i];
				Sentence sentence = new Sentence(szTemp);
				if(!sentence.bHaveHyperlink)
				{
					szTemp += "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
				else
				{
					for(j=0; j<sentence.szaParsedSentence.Length; j++)
					{
						szTemp = sentence.szaParsedSentence[j];
						if(sentence.baParsedIsHyperlink[j] == true)
						{
							richTextBox1.InsertLink(szTemp);
						}
						else
						{
							this.richTextBox1.SelectedText = szTemp;
						}
					}
					szTemp = "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
			}

			this.richTextBox1.SelectionIndent = this.nIndent;
			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

			szTemp = szTopic3 + "\n";
			this.richTextBox1.SelectedText = szTemp;

			this.richTextBox1.SelectionFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
			this.richTextBox1.SelectionIndent = this.nIndent << 1;
			// The last list is followed by the caret reset, so every item is written before
			// scrolling back to the top.
			for(i=0; i<szaLAN3.Length; i++)
			{
				szTemp = szaLAN3[i];
				Sentence sentence = new Sentence(szTemp);
				if(!sentence.bHaveHyperlink)
				{
					szTemp += "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
				else
				{
					for(j=0; j<sentence.szaParsedSentence.Length; j++)
					{
						szTemp = sentence.szaParsedSentence[j];
						if(sentence.baParsedIsHyperlink[j] == true)
						{
							richTextBox1.InsertLink(szTemp);
						}
						else
						{
							this.richTextBox1.SelectedText = szTemp;
						}
					}
					szTemp = "\n\n";
					this.richTextBox1.SelectedText = szTemp;
				}
			}
			// Moves the caret back to the start so the box opens at the top of the advice, not the
			// end.
			this.richTextBox1.SelectionStart = 0;
		}

		/// <summary>
		/// Same modal pattern as the network information button: a new window each time, disposed
		/// and cleared after it closes.
		/// </summary>
		public void btnDiagnosticTools_Click(object sender, System.EventArgs e)
		{
			// ShowDialog blocks, so a second click can't run until this window closes. The field
			// is never left pointing at a disposed window.
			this.pDiagTools = new FrmDiagnosticTools();
			this.pDiagTools.ShowDialog(this);
			this.pDiagTools.Dispose();
			this.pDiagTools = null;
		}
	}
}
