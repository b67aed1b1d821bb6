/*
 * Shows the A-ID groups of the PACs the wireless card reports. The constructor builds the
 * controls, sets their localized text, then asks the card once and fills the list box. Each group
 * appears as a header line followed by its indented A-IDs. Close only hides the form; ClosePage
 * disposes it along with the text lookup object.
 */
using System;
using System.Drawing;
using Alririo.Empowering.Windows.Forms;

namespace eNet
{
	/// <summary>
	/// Lists the EAP-FAST A-ID groups of the PACs the wireless card holds, each group followed by
	/// its A-IDs.
	/// </summary>
	public class FrmAIDGroups : Dialog
	{
		/// <summary>
		/// Also marks whether disposal has happened: it is nulled after the first disposing pass,
		/// so a second Dispose(true) skips releasing m_pMultiLang and components again.
		/// </summary>
		private System.ComponentModel.Container components = new System.ComponentModel.Container();
		private Label lblAIDGroups;
		private ListBox lstAIDGroups;
		private Button btnClose;
		private eNet.MultiLang.CMultiLang m_pMultiLang = new eNet.MultiLang.CMultiLang();

		public FrmAIDGroups()
		{
			// InitializeComponent must run first, because initText and initAIDGroups write into
			// the controls it creates.
			InitializeComponent();
			initText();
			initAIDGroups();
		}

		public void ClosePage() { Dispose(true); }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				m_pMultiLang.Dispose();
				components.Dispose();
				components = null;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAIDGroups));
			this.lblAIDGroups = new Label();
			this.lstAIDGroups = new ListBox();
			this.btnClose = new Button();
			this.SuspendLayout();
			this.m_btnClose.Location = new System.Drawing.Point(330, 10);
			this.lblAIDGroups.BackColor = System.Drawing.Color.Transparent;
			this.lblAIDGroups.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.lblAIDGroups.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lblAIDGroups.Location = new System.Drawing.Point(22, 40);
			this.lblAIDGroups.Size = new System.Drawing.Size(320, 17);
			this.lstAIDGroups.BackColor = System.Drawing.Color.FromArgb(219, 230, 242);
			this.lstAIDGroups.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lstAIDGroups.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.lstAIDGroups.Location = new System.Drawing.Point(22, 64);
			this.lstAIDGroups.Size = new System.Drawing.Size(320, 200);
			this.btnClose.AutoResizeWithText = true;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(232, 237, 242);
			this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
			this.btnClose.Location = new System.Drawing.Point(237, 276);
			this.btnClose.Size = new System.Drawing.Size(105, 26);
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
			this.ClientSize = new System.Drawing.Size(364, 314);
			this.Controls.Add(this.lblAIDGroups);
			this.Controls.Add(this.lstAIDGroups);
			this.Controls.Add(this.btnClose);
			this.Name = "FrmAIDGroups";
			this.ResumeLayout(false);
		}

		private void initText()
		{
			this.Text = m_pMultiLang.getText("TAG_AID_GROUPS");
			lblAIDGroups.Text = m_pMultiLang.getText("TAG_AID_GROUPS");
			btnClose.Text = m_pMultiLang.getText("TAG_CLOSE");
		}

		/// <summary>
		/// Asks the card for its PACs and lists them by group, in the order the groups first appear.
		/// </summary>
		private unsafe void initAIDGroups()
		{
			CWLAN* pWLAN = (CWLAN*)Module.@new(4u);
			ALRIRIO_PAC* pacs = null;
			int count = Module.CWLAN_GetPAC(pWLAN, &pacs);
			// OrderedDictionary gives key lookup while keeping first-appearance order. For
			// example, PACs in groups A, B, A yield A with two entries, then B.
			System.Collections.Specialized.OrderedDictionary groups = new System.Collections.Specialized.OrderedDictionary();
			for (int i = 0; i < count; i++)
			{
				string group = new string(pacs[i].Group);
				if (!groups.Contains(group))
					groups.Add(group, new System.Collections.ArrayList());
				((System.Collections.ArrayList)groups[group]).Add(new string(pacs[i].AID) + "  " + new string(pacs[i].AIDInfo));
			}
			// From here on only the managed strings copied above are read.
			Module.delete(pWLAN);
			// When count is zero or less, nothing is added and the list stays empty. Each entry
			// shows as "AID  AIDInfo" with two spaces, indented four spaces under its group.
			foreach (System.Collections.DictionaryEntry entry in groups)
			{
				lstAIDGroups.Items.Add(entry.Key);
				foreach (string aid in (System.Collections.ArrayList)entry.Value)
					lstAIDGroups.Items.Add("    " + aid);
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
