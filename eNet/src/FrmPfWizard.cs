/*
 * Dialog for creating a profile, which FrmPfEdit reuses to edit one. ProfileStore wraps the native
 * profile-database calls both use. The constructor opens the store, allocating the manager blocks
 * and the database path, and Dispose frees them. On OK, saveProfile checks the name against the
 * database, packs the name, policy and up to 8 AP entries into an ALRIRIO_ENM_PROFILE, deletes the
 * old record on a rename, and saves. The dialog closes only when saving reports success.
 */
using System;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using eNet.MultiLang;

namespace eNet
{
	/// <summary>
	/// New profile: the profile's settings (name, switch policy, its AP list), saved to the
	/// profile database on OK. The page listens to Closed (NewProfileClosed).
	/// </summary>
	public class FrmPfWizard : Dialog
	{
		protected CMultiLang m_pMultiLang;
		/// <summary>
		/// These two native blocks and the path buffer belong to this form: ProfileStore.open
		/// creates them in the constructor and Dispose frees them.
		/// </summary>
		protected unsafe PfMgrAPI* m_pPfMgrAPI;
		protected unsafe FileHeaderMgrAPI* m_pFileHeaderMgrAPI;
		protected unsafe sbyte* m_ProfileDatabasePath;
		protected Alririo.Empowering.Windows.Forms.Label lblName;
		protected Alririo.Empowering.Windows.Forms.Label lblPolicy;
		protected Alririo.Empowering.Windows.Forms.Label lblAPList;
		protected Alririo.Empowering.Windows.Forms.TextBox txtName;
		protected System.Windows.Forms.ComboBox cbPolicy;
		protected Alririo.Empowering.Windows.Forms.TextBox txtAPList;
		protected Alririo.Empowering.Windows.Forms.Button btnOK;
		protected Alririo.Empowering.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Set only while a refusal message is on screen, then cleared.
		/// </summary>
		protected FrmMessage m_pMessageForm;

		public unsafe FrmPfWizard()
		{
			m_pMultiLang = new CMultiLang();
			InitializeComponent();
			Text = getText("PfWizard_title");
			lblName.Text = getText("PfWizard_name");
			lblPolicy.Text = getText("PfWizard_policy");
			lblAPList.Text = getText("PfWizard_aplist");
			btnOK.Text = getText("Common_OK");
			btnCancel.Text = getText("Common_Cancel");
			// The five entries come from tags PfWizard_policy0 to PfWizard_policy4. The selected
			// index is stored as SwitchPolicy, so their order must match the stored values.
			for (int i = 0; i < 5; i++)
				cbPolicy.Items.Add(getText("PfWizard_policy" + i));
			cbPolicy.SelectedIndex = 0;
			// Runs after the controls exist; until it runs the native pointers are null.
			ProfileStore.open(out m_pPfMgrAPI, out m_pFileHeaderMgrAPI, out m_ProfileDatabasePath);
		}

		public string getText(string tag)
		{
			return m_pMultiLang.getText(tag);
		}

		public void ClosePage()
		{
			Dispose(true);
		}

		protected override unsafe void Dispose(bool disposing)
		{
			// Runs on every Dispose. After the first call the fields are null, close returns at
			// once, and nothing is freed twice.
			ProfileStore.close(m_pPfMgrAPI, m_pFileHeaderMgrAPI, m_ProfileDatabasePath);
			m_pPfMgrAPI = null; m_pFileHeaderMgrAPI = null; m_ProfileDatabasePath = null;
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPfWizard));
			lblName = new Alririo.Empowering.Windows.Forms.Label();
			lblPolicy = new Alririo.Empowering.Windows.Forms.Label();
			lblAPList = new Alririo.Empowering.Windows.Forms.Label();
			txtName = new Alririo.Empowering.Windows.Forms.TextBox();
			cbPolicy = new System.Windows.Forms.ComboBox();
			txtAPList = new Alririo.Empowering.Windows.Forms.TextBox();
			btnOK = new Alririo.Empowering.Windows.Forms.Button();
			btnCancel = new Alririo.Empowering.Windows.Forms.Button();
			SuspendLayout();
			m_btnClose.Location = new Point(414, 10);
			Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			lblName.Location = new Point(21, 44); lblName.Size = new Size(120, 17);
			txtName.Location = new Point(150, 42); txtName.Size = new Size(208, 21); txtName.MaxLength = 63;
			lblPolicy.Location = new Point(21, 76); lblPolicy.Size = new Size(120, 17);
			cbPolicy.Location = new Point(150, 74); cbPolicy.Size = new Size(270, 21);
			cbPolicy.DropDownStyle = ComboBoxStyle.DropDownList;
			lblAPList.Location = new Point(21, 108); lblAPList.Size = new Size(120, 17);
			txtAPList.Location = new Point(150, 106); txtAPList.Size = new Size(270, 120);
			txtAPList.Multiline = true;
			btnOK.Location = new Point(212, 240); btnOK.Size = new Size(105, 26);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Location = new Point(322, 240); btnCancel.Size = new Size(105, 26);
			btnCancel.DialogResult = DialogResult.Cancel;
			CancelButton = btnCancel;
			CaptionIcon = (Bitmap)resources.GetObject("$this.CaptionIcon");
			ClientSize = new Size(440, 278);
			Controls.AddRange(new Control[] { lblName, txtName, lblPolicy, cbPolicy, lblAPList, txtAPList, btnOK, btnCancel });
			Icon = (Icon)resources.GetObject("$this.Icon");
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}

		/// <summary>
		/// Fills the fields from a profile.
		/// </summary>
		protected unsafe void showProfile(ALRIRIO_ENM_PROFILE* p)
		{
			txtName.Text = new string(p->Name);
			// A stored policy past the end of the list, such as 7 with five items, falls back to
			// 0.
			cbPolicy.SelectedIndex = p->SwitchPolicy < cbPolicy.Items.Count ? p->SwitchPolicy : 0;
			// AP entries are 33-byte slots laid end to end in APList, so slot i starts at byte
			// 33*i and is read up to its zero.
			string[] aps = new string[p->APCount];
			for (int i = 0; i < p->APCount; i++)
				aps[i] = new string(p->APList + 33 * i);
			txtAPList.Lines = aps;
		}

		/// <summary>
		/// Saves the fields as a profile; a name in use by another profile is refused.
		/// </summary>
		protected virtual unsafe bool saveProfile(string oldName)
		{
			string name = txtName.Text.Trim();
			int index;
			bool inUse;
			// The name goes to the native check as a pinned, zero-terminated ANSI copy; index is
			// filled there but not used.
			fixed (sbyte* n = ProfileStore.ansi(name))
				inUse = Module.PFMgrAPI_CheckSameProfileName(m_pPfMgrAPI, m_ProfileDatabasePath, n, &index) != 0;
			// The comparison ignores case, and a null oldName always differs. So editing "Home"
			// and saving it as "home" passes, while a new profile whose name exists is refused.
			if (name.Length == 0 || (inUse && string.Compare(name, oldName, true) != 0))
			{
				m_pMessageForm = new FrmMessage();
				m_pMessageForm.SetMode(0);
				m_pMessageForm.ShowMessage(0, Text, getText(name.Length == 0 ? "PfWizard_noname" : "PfWizard_inuse"));
				m_pMessageForm.ShowDialog();
				m_pMessageForm.ClosePage();
				m_pMessageForm = null;
				return false;
			}
			ALRIRIO_ENM_PROFILE p = new ALRIRIO_ENM_PROFILE();
			// Writes at most 63 bytes plus a zero, which fits txtName's 63-character limit when
			// each character is one byte.
			ProfileStore.copy(p.Name, 64, name);
			p.SwitchPolicy = cbPolicy.SelectedIndex;
			foreach (string ap in txtAPList.Lines)
			{
				// Blank lines are skipped and every non-blank line after the eighth is dropped.
				// For example, 10 non-blank lines save the first 8.
				if (ap.Trim().Length == 0 || p.APCount == 8) continue;
				// The post-increment writes into slot APCount, then advances the count.
				ProfileStore.copy(p.APList + 33 * p.APCount++, 33, ap.Trim());
			}
			// The old record is deleted only on a rename, and before the new one is saved.
			if (oldName != null && string.Compare(name, oldName, true) != 0)
				fixed (sbyte* o = ProfileStore.ansi(oldName))
					Module.PFMgrAPI_Delete(m_pPfMgrAPI, m_ProfileDatabasePath, o);
			return Module.PFMgrAPI_Save(m_pPfMgrAPI, m_ProfileDatabasePath, p) != 0;
		}

		protected virtual void btnOK_Click(object sender, EventArgs e)
		{
			// Null means the name must not match any existing profile.
			if (saveProfile(null))
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}

	/// <summary>
	/// The profile database the dialogs share: managers, path and names.
	/// </summary>
	internal static unsafe class ProfileStore
	{
		/// <summary>
		/// Makes the managers and the database path (in the application-data folder) and opens the
		/// database's header.
		/// </summary>
		public static void open(out PfMgrAPI* pf, out FileHeaderMgrAPI* fh, out sbyte* dbPath)
		{
			// Raw 260-byte unmanaged blocks, released by close with FreeHGlobal.
			pf = (PfMgrAPI*)Marshal.AllocHGlobal(260);
			fh = (FileHeaderMgrAPI*)Marshal.AllocHGlobal(260);
			dbPath = path("Profile.dat");
			Module.FileHeaderMgrAPI_Open(fh, dbPath);
		}

		/// <summary>
		/// The file's path in the application-data folder (the profile database), in a 260-byte
		/// buffer.
		/// </summary>
		public static sbyte* path(string file)
		{
			sbyte* buf = (sbyte*)Marshal.AllocHGlobal(260);
			Module.SHGetFolderPathA(null, 0x1a, null, 0, buf);
			// The folder path written into buf is read back, joined with the file name and copied
			// over the same buffer, cut to 259 bytes plus a zero.
			copy(buf, 260, new string(buf) + "\\" + file);
			return buf;
		}

		/// <summary>
		/// Reads the named profile from the database (or file) at dbPath; false when it is not there.
		/// </summary>
		public static bool read(PfMgrAPI* pf, sbyte* dbPath, string name, ALRIRIO_ENM_PROFILE* p)
		{
			fixed (sbyte* n = ansi(name))
				return Module.PFMgrAPI_Read(pf, dbPath, n, p) != 0;
		}

		/// <summary>
		/// The profiles whose networks hold the SSID, in the database's order.
		/// </summary>
		public static string[] holding(PfMgrAPI* pf, FileHeaderMgrAPI* fh, sbyte* dbPath, string ssid)
		{
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
			// Profiles that fail to read are skipped. The break lists a profile once even if
			// several slots match, and the SSID match is exact and case-sensitive.
			foreach (string name in names(fh))
			{
				ALRIRIO_ENM_PROFILE p;
				if (!read(pf, dbPath, name, &p))
					continue;
				for (int i = 0; i < p.APCount; i++)
					if (new string(p.APList + 33 * i) == ssid)
					{
						list.Add(name);
						break;
					}
			}
			return list.ToArray();
		}

		public static void close(PfMgrAPI* pf, FileHeaderMgrAPI* fh, sbyte* dbPath)
		{
			// A null pf means the store is already closed, so a repeated call frees nothing.
			if (pf == null) return;
			Marshal.FreeHGlobal((IntPtr)pf);
			Marshal.FreeHGlobal((IntPtr)fh);
			Marshal.FreeHGlobal((IntPtr)dbPath);
		}

		public static sbyte[] ansi(string s)
		{
			// Uses the system ANSI code page and appends a zero byte so the result works as a C
			// string. The CLR lets byte[] be viewed as sbyte[] without copying.
			byte[] b = Encoding.Default.GetBytes(s + "\0");
			return (sbyte[])(Array)b;
		}

		public static void copy(sbyte* to, int size, string s)
		{
			sbyte[] b = ansi(s);
			// Copies at most size bytes, then forces the last slot to zero. For example, a 40-byte
			// AP name into 33 bytes keeps 32.
			for (int i = 0; i < b.Length && i < size; i++) to[i] = b[i];
			to[size - 1] = 0;
		}

		/// <summary>
		/// The names of the profiles in the file the header manager has open.
		/// </summary>
		public static string[] names(FileHeaderMgrAPI* fh)
		{
			// Names come back as consecutive zero-terminated strings in one 4096-byte stack
			// buffer. Each step skips a name's bytes plus its zero, so "Home" then "Office" start
			// at 0 and 5.
			sbyte* buf = stackalloc sbyte[64 * 64];
			uint size = 64 * 64;
			int count = Module.FileHeaderMgrAPI_GetSettings(fh, buf, &size);
			string[] list = new string[count];
			for (int i = 0, at = 0; i < count; i++)
			{
				list[i] = new string(buf + at);
				at += Encoding.Default.GetByteCount(list[i]) + 1;
			}
			return list;
		}
	}
}
