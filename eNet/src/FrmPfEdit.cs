using System;
using System.Windows.Forms;

namespace eNet
{
	/// <summary>
	/// Edit profile: the wizard's fields, filled from the named profile and saved back under the
	/// (possibly new) name. The page listens to Closed (EditProfileClosed).
	/// </summary>
	public class FrmPfEdit : FrmPfWizard
	{
		private string m_profileName;

		public unsafe FrmPfEdit(string profileName)
		{
			m_profileName = profileName;
			Text = getText("PfEdit_title");
			ALRIRIO_ENM_PROFILE p;
			if (ProfileStore.read(m_pPfMgrAPI, m_ProfileDatabasePath, profileName, &p))
				showProfile(&p);
		}

		protected override void btnOK_Click(object sender, EventArgs e)
		{
			if (saveProfile(m_profileName))
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}
}
