/*
 * Event handlers and index helpers for the wireless detail-settings dialog. They turn combo-box
 * positions into algorithm codes, and they show, hide, enable or move groups of controls as
 * options change. They also pass the m_dwCCXFeature bit mask to a separate CCX settings dialog and
 * back. The shift helpers map a one-based combo position to a code that depends on the current
 * ComboBNetworkAuth choice. The tunneled-algorithm mapping depends in turn on the translated
 * ComboB1xAuthAlg code, so all three selections feed the page switching below.
 * bCBValServerCertVisible records which layout the certificate controls are currently in.
 */
namespace eNMWirelessMgrUI
{
    using Alririo.Empowering.Windows.Forms;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmWlanDetailSetting : Dialog
    {
        /// <summary>
        /// Maps a one-based position in ComboB1xAuthAlg to an algorithm code, and the mapping
        /// depends on the network-auth mode. In mode 1 only 6 becomes 7. In mode 2, 1 stays 1, 5
        /// becomes 7 and the rest move up by one. In every other mode, 5 becomes 7 and the rest
        /// move up by one, so 1 becomes 2.
        /// </summary>
        private int shiftAuthAlgIndex(int AuthAlgIndex)
        {
            // Mode is one-based, so the first ComboBNetworkAuth entry is mode 1. With no selection
            // the index is -1, which gives mode 0 and falls through to the general branch.
            int mode = this.ComboBNetworkAuth.SelectedIndex + 1;
            if (1 == mode)
            {
                if (6 == AuthAlgIndex)
                {
                    AuthAlgIndex = 7;
                }
                return AuthAlgIndex;
            }
            if (2 == mode)
            {
                if (5 == AuthAlgIndex)
                {
                    AuthAlgIndex = 7;
                    return AuthAlgIndex;
                }
                // Example: mode 2, input 3 gives 4, while input 1 is returned unchanged.
                if (1 != AuthAlgIndex)
                {
                    AuthAlgIndex++;
                }
                return AuthAlgIndex;
            }
            if (5 == AuthAlgIndex)
            {
                AuthAlgIndex = 7;
            }
            else
            {
                AuthAlgIndex++;
            }
            return AuthAlgIndex;
        }

        /// <summary>
        /// Reorders the one-based ComboBAuthTunAlg position according to the outer EAP code
        /// computed by shiftAuthAlgIndex. For code 4 the list is rotated: 1→5, 2→1, 3→2, 4→3, 5→4.
        /// For code 5 the mapping is 1→4, 2→6, 3→7. Any other outer code, and any position outside
        /// these cases, is returned unchanged.
        /// </summary>
        private int shiftAuthTunAlgIndex(int AuthTunAlgIndex)
        {
            int eap = this.shiftAuthAlgIndex(this.ComboB1xAuthAlg.SelectedIndex + 1);
            if (eap == 4)
            {
                switch (AuthTunAlgIndex)
                {
                    case 1:
                        AuthTunAlgIndex = 5;
                        return AuthTunAlgIndex;

                    case 2:
                        AuthTunAlgIndex = 1;
                        return AuthTunAlgIndex;

                    case 3:
                        AuthTunAlgIndex = 2;
                        return AuthTunAlgIndex;

                    case 4:
                        AuthTunAlgIndex = 3;
                        return AuthTunAlgIndex;

                    case 5:
                        AuthTunAlgIndex = 4;
                        break;
                }
                return AuthTunAlgIndex;
            }
            if (eap == 5)
            {
                switch (AuthTunAlgIndex)
                {
                    case 1:
                        AuthTunAlgIndex = 4;
                        return AuthTunAlgIndex;

                    case 2:
                        AuthTunAlgIndex = 6;
                        return AuthTunAlgIndex;

                    case 3:
                        AuthTunAlgIndex = 7;
                        break;
                }
            }
            return AuthTunAlgIndex;
        }

        /// <summary>
        /// Maps a one-based security position by mode. Modes 3 to 6 give 1→2, 2→4, 3→5 and leave
        /// other values alone. Mode 2 adds one, so 3 becomes 4. Mode 1 and any other value pass the
        /// input through unchanged.
        /// </summary>
        private int shiftSecurityIndex(int SecurityIndex)
        {
            int mode = this.ComboBNetworkAuth.SelectedIndex + 1;
            if (((((3 == mode) || (5 == mode)) || (4 == mode)) || (6 == mode)))
            {
                switch (SecurityIndex)
                {
                    case 1:
                        SecurityIndex = 2;
                        return SecurityIndex;

                    case 2:
                        SecurityIndex = 4;
                        return SecurityIndex;

                    case 3:
                        SecurityIndex = 5;
                        break;
                }
                return SecurityIndex;
            }
            if (2 == mode)
            {
                SecurityIndex++;
            }
            return SecurityIndex;
        }

        /// <summary>
        /// Switches the tunneled-settings tab to match the chosen inner algorithm. Both codes are
        /// recomputed from the current combo selections instead of being cached, so they always
        /// reflect the latest choices.
        /// </summary>
        private void ComboBAuthTunAlg_SelectedIndexChanged(object sender, EventArgs e)
        {
            int authtunneled = this.shiftAuthTunAlgIndex(this.ComboBAuthTunAlg.SelectedIndex + 1);
            int eap = this.shiftAuthAlgIndex(this.ComboB1xAuthAlg.SelectedIndex + 1);
            if (eap == 4)
            {
                // Outer code 4 always shows the generic page, whatever inner algorithm is picked.
                this.TunPageControl.SelectedIndex = PAGE_NUM_OTHERS;
            }
            else if (eap == 5)
            {
                // Under outer code 5, inner codes 4 and 6 use the generic page and enable the OTP
                // radio button, and code 7 uses the TLS page. Any other code leaves the page and
                // RBOTP as they are.
                switch (authtunneled)
                {
                    case 4:
                    case 6:
                        this.RBOTP.Enabled = true;
                        this.TunPageControl.SelectedIndex = PAGE_NUM_OTHERS;
                        break;

                    case 7:
                        this.TunPageControl.SelectedIndex = PAGE_NUM_TLS;
                        break;
                }
            }
        }

        /// <summary>
        /// Disables the first credential block: user name, domain, password and confirmation. The
        /// handler does not read RBOTP.Checked, so it applies this on every change of the button's
        /// state.
        /// </summary>
        private void RBOTP_CheckedChanged(object sender, EventArgs e)
        {
            this.lblUserName1.Enabled = false;
            this.EditUserName1.Enabled = false;
            this.lblDomain1.Enabled = false;
            this.EditDomain1.Enabled = false;
            this.lblPassword1.Enabled = false;
            this.EditPassword1.Enabled = false;
            this.lblConfirmPassword1.Enabled = false;
            this.EditConfirmPassword1.Enabled = false;
        }

        /// <summary>
        /// Counterpart of RBOTP_CheckedChanged: it re-enables the same first credential block, also
        /// without checking the button's state.
        /// </summary>
        private void RBUser1_CheckedChanged(object sender, EventArgs e)
        {
            this.lblUserName1.Enabled = true;
            this.EditUserName1.Enabled = true;
            this.lblDomain1.Enabled = true;
            this.EditDomain1.Enabled = true;
            this.lblPassword1.Enabled = true;
            this.EditPassword1.Enabled = true;
            this.lblConfirmPassword1.Enabled = true;
            this.EditConfirmPassword1.Enabled = true;
        }

        /// <summary>
        /// The server-name label, edit box, both name-type radio buttons and their label follow the
        /// checkbox state together.
        /// </summary>
        private void CBSpecifyName_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CBSpecifyName.Checked)
            {
                this.lblServerName.Enabled = true;
                this.EditServerName.Enabled = true;
                this.RBServerName.Enabled = true;
                this.RBDomainName.Enabled = true;
                this.lblRBDomainName.Enabled = true;
            }
            else
            {
                this.lblServerName.Enabled = false;
                this.EditServerName.Enabled = false;
                this.RBServerName.Enabled = false;
                this.RBDomainName.Enabled = false;
                this.lblRBDomainName.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as RBOTP_CheckedChanged, applied to the second credential block (controls
        /// suffixed 2).
        /// </summary>
        private void RBSSO2_CheckedChanged(object sender, EventArgs e)
        {
            this.lblUserName2.Enabled = false;
            this.EditUserName2.Enabled = false;
            this.lblDomain2.Enabled = false;
            this.EditDomain2.Enabled = false;
            this.lblPassword2.Enabled = false;
            this.EditPassword2.Enabled = false;
            this.lblConfirmPassword2.Enabled = false;
            this.EditConfirmPassword2.Enabled = false;
        }

        private void RBUser2_CheckedChanged(object sender, EventArgs e)
        {
            this.lblUserName2.Enabled = true;
            this.EditUserName2.Enabled = true;
            this.lblDomain2.Enabled = true;
            this.EditDomain2.Enabled = true;
            this.lblPassword2.Enabled = true;
            this.EditPassword2.Enabled = true;
            this.lblConfirmPassword2.Enabled = true;
            this.EditConfirmPassword2.Enabled = true;
        }

        /// <summary>
        /// Opens the CCX settings dialog, which is given m_MultiHwd. The handler presets its
        /// checkboxes from m_dwCCXFeature and, only when OK is pressed, rebuilds the mask from the
        /// choices. On cancel the mask is left untouched.
        /// </summary>
        private void btnCCXsetting_Click(object sender, EventArgs e)
        {
            CCXSetting setting = new CCXSetting(this.m_MultiHwd);
            // The master CCX box is ticked when any of the low seven bits is set. The 0x100 and
            // 0x200 bits are only consulted then; otherwise their boxes are forced off even if
            // those bits are set.
            if (0 != (this.m_dwCCXFeature & 0x7f))
            {
                setting.setCCXCB(true);
                if (0 != (this.m_dwCCXFeature & 0x100))
                {
                    setting.setRadioCB(true);
                }
                else
                {
                    setting.setRadioCB(false);
                }
                if (0 != (this.m_dwCCXFeature & 0x200))
                {
                    setting.setMixCellCB(true);
                }
                else
                {
                    setting.setMixCellCB(false);
                }
            }
            else
            {
                setting.setCCXCB(false);
                setting.setRadioCB(false);
                setting.setMixCellCB(false);
            }
            // The 0x80 bit is independent of the master CCX bits, so it is preset even when CCX
            // itself is off.
            if (0 != (this.m_dwCCXFeature & 0x80))
            {
                setting.setCCKM(true);
            }
            else
            {
                setting.setCCKM(false);
            }
            // The dialog type is true only when 802.1x is enabled and the translated outer EAP
            // code is 2, 3, 5 or 7.
            int eap = this.shiftAuthAlgIndex(this.ComboB1xAuthAlg.SelectedIndex + 1);
            if (this.CBenable1xAuth.Checked && ((((2 == eap) || (7 == eap)) || (3 == eap)) || (5 == eap)))
            {
                setting.setType(true);
            }
            else
            {
                setting.setType(false);
            }
            setting.ShowDialog(this);
            if (setting.isOKPressed())
            {
                // The mask is rebuilt from zero, so any bit that the dialog does not expose is
                // cleared. Ticking only the master box gives exactly 0x7f.
                this.m_dwCCXFeature = 0;
                if (setting.isEnableCCXCB())
                {
                    this.m_dwCCXFeature = 0x7f;
                    if (setting.isEnableRadioCB())
                    {
                        this.m_dwCCXFeature |= 260;
                    }
                    if (setting.isEnableMixCell())
                    {
                        this.m_dwCCXFeature |= 0x200;
                    }
                }
                if (setting.isEnableCCKM())
                {
                    this.m_dwCCXFeature |= 0x80;
                }
            }
            // The child dialog is disposed after its results are read.
            setting.Dispose();
        }

        /// <summary>
        /// The CA issuer label and combo are usable only while server-certificate validation is
        /// ticked.
        /// </summary>
        private void CBValServerCert_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CBValServerCert.Checked)
            {
                this.lblCAIssuer.Enabled = true;
                this.ComboBCAIssuer.Enabled = true;
            }
            else
            {
                this.lblCAIssuer.Enabled = false;
                this.ComboBCAIssuer.Enabled = false;
            }
        }

        /// <summary>
        /// This is not an event handler and must be called explicitly. It moves the certificate
        /// controls between two layouts. The bCBValServerCertVisible flag ensures that each shift
        /// happens only once per real visibility change; repeated calls without a change do
        /// nothing, so offsets never build up.
        /// </summary>
        private void CBValServerCert_VisibleChanged()
        {
            if (true == this.CBValServerCert.Visible)
            {
                if (false == this.bCBValServerCertVisible)
                {
                    // When the checkbox becomes visible, it moves to the top and each of the nine
                    // dependent controls moves down 30 pixels. For example, a control at Y=50
                    // moves to Y=80.
                    this.bCBValServerCertVisible = true;
                    Point loc = new Point();
                    this.CBValServerCert.Location = new Point(9, 17);
                    loc = this.lblCAIssuer.Location;
                    loc.Y += 30;
                    this.lblCAIssuer.Location = loc;
                    loc = this.ComboBCAIssuer.Location;
                    loc.Y += 30;
                    this.ComboBCAIssuer.Location = loc;
                    loc = this.CBallowCA.Location;
                    loc.Y += 30;
                    this.CBallowCA.Location = loc;
                    loc = this.CBSpecifyName.Location;
                    loc.Y += 30;
                    this.CBSpecifyName.Location = loc;
                    loc = this.lblServerName.Location;
                    loc.Y += 30;
                    this.lblServerName.Location = loc;
                    loc = this.EditServerName.Location;
                    loc.Y += 30;
                    this.EditServerName.Location = loc;
                    loc = this.RBServerName.Location;
                    loc.Y += 30;
                    this.RBServerName.Location = loc;
                    loc = this.RBDomainName.Location;
                    loc.Y += 30;
                    this.RBDomainName.Location = loc;
                    loc = this.lblRBDomainName.Location;
                    loc.Y += 30;
                    this.lblRBDomainName.Location = loc;
                    return;
                }
            }
            else
            {
                if (true == this.bCBValServerCertVisible)
                {
                    // When the checkbox is hidden, it moves back to Y=208 and the same nine
                    // controls move up 30 pixels. This undoes the earlier shift exactly, so the
                    // control at Y=80 returns to Y=50.
                    this.bCBValServerCertVisible = false;
                    Point loc = new Point();
                    this.CBValServerCert.Location = new Point(9, 0xd0);
                    loc = this.lblCAIssuer.Location;
                    loc.Y -= 30;
                    this.lblCAIssuer.Location = loc;
                    loc = this.ComboBCAIssuer.Location;
                    loc.Y -= 30;
                    this.ComboBCAIssuer.Location = loc;
                    loc = this.CBallowCA.Location;
                    loc.Y -= 30;
                    this.CBallowCA.Location = loc;
                    loc = this.CBSpecifyName.Location;
                    loc.Y -= 30;
                    this.CBSpecifyName.Location = loc;
                    loc = this.lblServerName.Location;
                    loc.Y -= 30;
                    this.lblServerName.Location = loc;
                    loc = this.EditServerName.Location;
                    loc.Y -= 30;
                    this.EditServerName.Location = loc;
                    loc = this.RBServerName.Location;
                    loc.Y -= 30;
                    this.RBServerName.Location = loc;
                    loc = this.RBDomainName.Location;
                    loc.Y -= 30;
                    this.RBDomainName.Location = loc;
                    loc = this.lblRBDomainName.Location;
                    loc.Y -= 30;
                    this.lblRBDomainName.Location = loc;
                }
            }
        }

        /// <summary>
        /// Protocol and user-credential changes both rebuild the second EAP-FAST page through
        /// setEAPFASTPage2.
        /// </summary>
        private void ComboBAuthProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setEAPFASTPage2();
        }

        private void ComboBUserCred_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setEAPFASTPage2();
        }

        private void ComboBUseCert_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The certificate button is active only for the first entry of ComboBUseCert.
            if (this.ComboBUseCert.SelectedIndex == 0)
            {
                this.btnUseCert.Enabled = true;
            }
            else
            {
                this.btnUseCert.Enabled = false;
            }
        }

        /// <summary>
        /// The identity-protection box, certificate combo and button, and the user-name label and
        /// box are shown only while TLS is ticked.
        /// </summary>
        private void CBUseTLS_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CBUseTLS.Checked)
            {
                this.CBIDPro.Visible = true;
                this.ComboBUseCert.Visible = true;
                this.lblUserName5.Visible = true;
                this.EditUserName5.Visible = true;
                this.btnUseCert.Visible = true;
            }
            else
            {
                this.CBIDPro.Visible = false;
                this.ComboBUseCert.Visible = false;
                this.lblUserName5.Visible = false;
                this.EditUserName5.Visible = false;
                this.btnUseCert.Visible = false;
            }
        }

        private void CBDisableCCXv4enha_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking the disable box shows the four extra options. TLS stays unticked at that
            // point, so its dependent controls stay hidden until CBUseTLS is ticked again.
            if (!this.CBDisableCCXv4enha.Checked)
            {
                this.CBAllowAuth.Visible = true;
                this.lblServerGroup.Visible = true;
                this.ComboBServerGroup.Visible = true;
                this.CBUseTLS.Visible = true;
            }
            else
            {
                this.CBAllowAuth.Visible = false;
                this.lblServerGroup.Visible = false;
                this.ComboBServerGroup.Visible = false;
                this.CBUseTLS.Visible = false;
                // TLS is unticked and its five dependent controls are hidden explicitly, so none
                // of them stays visible once the parent options are hidden.
                this.CBUseTLS.Checked = false;
                this.CBIDPro.Visible = false;
                this.ComboBUseCert.Visible = false;
                this.lblUserName5.Visible = false;
                this.EditUserName5.Visible = false;
                this.btnUseCert.Visible = false;
            }
        }
    }
}
