using System;
using System.Drawing;
using System.Windows.Forms;
using enm_pvl_alririo;

namespace eNet
{
	/// <summary>
	/// The profile manager page: the profiles of the database, the active one (the main page's)
	/// marked, and the buttons that create, edit, rename, delete, import and export them.
	/// </summary>
	public partial class eNetPfManagerControl
	{
		private CeNetHelp eNetHelp;

		public unsafe eNetPfManagerControl(eNetControl MainUI, IntPtr hwdMainUI)
		{
			this.MainUI = MainUI;
			this.hwdMainUI = (HWND__*)hwdMainUI.ToPointer();
			InitializeComponent();
			initUI();
			lblPfManager.Text = MainUI.getText("ProfileManager_title");
			ProfileStore.open(out m_pPfMgrAPI, out m_pFileHeaderMgrAPI, out m_ProfileDatabasePath);
			myhandle = Handle.ToInt32();
			// the first request hands this page's handle to the main page (its hwd_PfMgr)
			getActiveProfileName();
		}

		public void ShowHelp()
		{
			if (eNetHelp == null)
				eNetHelp = new CeNetHelp();
			eNetHelp.ShowHelp();
		}

		protected override unsafe void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			ProfileStore.close(m_pPfMgrAPI, m_pFileHeaderMgrAPI, m_ProfileDatabasePath);
			m_pPfMgrAPI = null;
			base.Dispose(disposing);
		}

		private unsafe string activeProfileName()
		{
			return m_activeProfileName == null ? "" : new string(m_activeProfileName);
		}

		/// <summary>
		/// Lists the profiles of the database; the active name is asked of the main page again.
		/// </summary>
		public unsafe void refreshProfileList()
		{
			getActiveProfileName();
			lstProfile.Items.Clear();
			Module.FileHeaderMgrAPI_Open(m_pFileHeaderMgrAPI, m_ProfileDatabasePath);
			foreach (string name in ProfileStore.names(m_pFileHeaderMgrAPI))
				lstProfile.Items.Add(name);
			lstProfile_SelectedIndexChanged(lstProfile, EventArgs.Empty);
		}

		private void lstProfile_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index < 0)
				return;
			e.DrawBackground();
			string name = lstProfile.Items[e.Index].ToString();
			if (string.Compare(name, activeProfileName(), true) == 0 && imgCheck.Image != null)
				e.Graphics.DrawImage(imgCheck.Image, e.Bounds.X + 3, e.Bounds.Y + (e.Bounds.Height - 16) / 2, 16, 16);
			Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : lstProfile.ForeColor;
			TextRenderer.DrawText(e.Graphics, name, lstProfile.Font, new Rectangle(e.Bounds.X + 22, e.Bounds.Y, e.Bounds.Width - 22, e.Bounds.Height), color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}

		private void lstProfile_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool selected = lstProfile.SelectedIndex != -1 && lstProfile.Enabled;
			btnEditProfile.Enabled = selected;
			btnRenameProfile.Enabled = selected;
			btnDeleteProfile.Enabled = selected;
		}

		private void lstProfile_MouseMove(object sender, MouseEventArgs e)
		{
			int index = lstProfile.IndexFromPoint(e.X, e.Y);
			string tip = index >= 0 ? lstProfile.Items[index].ToString() : "";
			if (toolTip.GetToolTip(lstProfile) != tip)
				toolTip.SetToolTip(lstProfile, tip);
		}

		private void btnNewProfile_Click(object sender, EventArgs e)
		{
			m_pNewProfileWizard = new FrmPfWizard();
			m_pNewProfileWizard.Closed += new EventHandler(NewProfileClosed);
			m_pNewProfileWizard.ShowDialog();
			if (m_pNewProfileWizard != null)
				m_pNewProfileWizard.ClosePage();
			m_pNewProfileWizard = null;
			refreshProfileList();
		}

		private void btnEditProfile_Click(object sender, EventArgs e)
		{
			if (lstProfile.SelectedIndex == -1)
				return;
			string name = lstProfile.SelectedItem.ToString();
			editActiveProfile = string.Compare(name, activeProfileName(), true) == 0;
			m_pProfileEdit = new FrmPfEdit(name);
			m_pProfileEdit.Closed += new EventHandler(EditProfileClosed);
			m_pProfileEdit.ShowDialog();
			if (m_pProfileEdit != null)
				m_pProfileEdit.ClosePage();
			m_pProfileEdit = null;
			refreshProfileList();
		}

		/// <summary>
		/// The names of the listed profiles but the one given, as the std::vector FrmRename reads.
		/// </summary>
		private unsafe std.vector* getProfileNames(string except)
		{
			std.vector* names = (std.vector*)Module.@new(16);
			Module.vector__Buy(names, (uint)lstProfile.Items.Count);
			int count = 0;
			foreach (object item in lstProfile.Items)
			{
				if (item.ToString() == except)
					continue;
				std.basic_string* s = (std.basic_string*)(*(int*)((byte*)names + 4) + 28 * count++);
				*(sbyte*)((byte*)s + 4) = 0;
				*(int*)((byte*)s + 20) = 0;
				*(int*)((byte*)s + 24) = 15;
				fixed (sbyte* n = ProfileStore.ansi(item.ToString()))
					Module.basic_string_assign(s, n, Module.strlen(n));
			}
			*(int*)((byte*)names + 8) = *(int*)((byte*)names + 4) + 28 * count;
			return names;
		}

		/// <summary>
		/// Renames the selected profile in the store (read, save under the new name, delete the
		/// old); a profile of the new name is replaced only when the user agreed in FrmRename.
		/// </summary>
		private unsafe void btnRenameProfile_Click(object sender, EventArgs e)
		{
			if (lstProfile.SelectedIndex == -1)
				return;
			string oldName = lstProfile.SelectedItem.ToString();
			string active = activeProfileName();
			std.vector* names = getProfileNames(oldName);
			m_pchangeProfileNameForm = new FrmRename();
			m_pchangeProfileNameForm.setProfileNames(names);
			m_pchangeProfileNameForm.setActiveProfileName(active);
			m_pchangeProfileNameForm.txtNewProfileName.Text = oldName;
			bool ok = m_pchangeProfileNameForm.ShowDialog() == DialogResult.OK;
			string newName = m_pchangeProfileNameForm.getprofileName().Trim();
			m_pchangeProfileNameForm.ClosePage();
			m_pchangeProfileNameForm = null;
			Module.vector_dtor(names);
			Module.delete(names);
			if (!ok || newName.Length == 0 || newName == oldName)
				return;
			ALRIRIO_ENM_PROFILE p;
			fixed (sbyte* o = ProfileStore.ansi(oldName))
			{
				if (Module.PFMgrAPI_Read(m_pPfMgrAPI, m_ProfileDatabasePath, o, &p) == 0)
					return;
				ProfileStore.copy(p.Name, 64, newName);
				if (string.Compare(newName, oldName, true) != 0)
					fixed (sbyte* n = ProfileStore.ansi(newName))
						Module.PFMgrAPI_Delete(m_pPfMgrAPI, m_ProfileDatabasePath, n);
				deleteSelectedProfile(o);
				Module.PFMgrAPI_Save(m_pPfMgrAPI, m_ProfileDatabasePath, p);
			}
			// the renamed active profile stays the active one: the main page takes the new name
			// on 1279, before the list asks for it again
			if (string.Compare(oldName, active, true) == 0)
				((eNetControl)MainUI).m_activeProfileName = newName;
			Module.SendMessageA(hwdMainUI, 1279u, 1u, 0);
			refreshProfileList();
		}

		/// <summary>
		/// Deletes the selected profile; the active one is kept (the main page uses it).
		/// </summary>
		private unsafe void btnDeleteProfile_Click(object sender, EventArgs e)
		{
			if (lstProfile.SelectedIndex == -1)
				return;
			string name = lstProfile.SelectedItem.ToString();
			m_pMessageForm = new FrmMessage();
			bool active = string.Compare(name, activeProfileName(), true) == 0;
			m_pMessageForm.SetMode(active ? 0 : 2);
			m_pMessageForm.ShowMessage(active ? 0 : 2, lblPfManager.Text, MainUI.getText(active ? "PfMgr_deleteactive" : "PfMgr_delete"));
			m_pMessageForm.ShowDialog();
			bool yes = m_pMessageForm.isOKPressed();
			m_pMessageForm.ClosePage();
			m_pMessageForm = null;
			if (active || !yes)
				return;
			fixed (sbyte* n = ProfileStore.ansi(name))
				deleteSelectedProfile(n);
			Module.PostMessageA(hwdMainUI, 1279u, 1u, 0);
			refreshProfileList();
		}

		/// <summary>
		/// When the import dialog hides after an import, the list and the main page are refreshed.
		/// </summary>
		private unsafe void ImportProfileVisibleChanged(object sender, EventArgs e)
		{
			FrmImportProfile import = (FrmImportProfile)sender;
			if (import.Visible)
				return;
			refreshProfileList();
			Module.PostMessageA(hwdMainUI, 1279u, import.isActiveProfileModified() ? 1u : 0u, 0);
		}
	}
}
