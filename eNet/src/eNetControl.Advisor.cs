using System;
using System.Windows.Forms;

namespace eNet
{
    /// <summary>
    /// The main page's network advisor: the button shows when a diagnosis failed and opens the
    /// advisor on the page's diagnosis; its repair and DHCP links run on the page.
    /// </summary>
    public partial class eNetControl
    {
        /// <summary>
        /// A section failed when its diagnosis did not pass and gave an error code. Called where
        /// the diagnosis arrives.
        /// </summary>
        private void showDiagnosisResult()
        {
            btnAdvisor.Visible = (!m_LANdiagnosisResult && LANDiagnosisErrorCode != 0)
                || (!m_WLANdiagnosisResult && WLANDiagnosisErrorCode != 0);
        }

        private void btnAdvisor_Click(object sender, EventArgs e)
        {
            string[][] szaWLAN = getAdvice("WLAN", m_WLANdiagnosisResult, WLANDiagnosisErrorCode);
            string[][] szaLAN = getAdvice("LAN", m_LANdiagnosisResult, LANDiagnosisErrorCode);
            m_pAdvisorForm = new FrmNetworkAdvisor(this.Handle);
            m_pAdvisorForm.ShowResult(szaWLAN[0], szaWLAN[1], szaWLAN[2], szaLAN[0], szaLAN[1], szaLAN[2]);
            m_pAdvisorForm.ShowDialog(this);
            if (m_pAdvisorForm != null)
                m_pAdvisorForm.Dispose();
            m_pAdvisorForm = null;
        }

        /// <summary>
        /// The three topics (problem, cause, suggestion) of a section's error code, or "no problem
        /// found" when its diagnosis passed.
        /// </summary>
        private string[][] getAdvice(string szAdapter, bool bResult, int nErrorCode)
        {
            if (bResult || nErrorCode == 0)
                return new string[][] { new string[] { getText("TAG_ADVISOR_OK") }, new string[0], new string[0] };
            string[][] szaAdvice = new string[3][];
            for (int i = 0; i < 3; i++)
                szaAdvice[i] = new string[] { getText(String.Format("TAG_ADVISOR_{0}_ERR{1}_{2}", szAdapter, nErrorCode, i + 1)) };
            return szaAdvice;
        }

        private void btnAdvisor_MouseEnter(object sender, EventArgs e)
        {
            toolTip.SetToolTip(btnAdvisor, getText("TAG_ADVISOR_TIP"));
        }
    }
}
