/*
 * Lays out and fills the controls of the wireless network detail dialog. initPos measures label
 * widths at run time and moves each edit box or combo box to sit just after its label, so one
 * shared offset keeps a column of fields lined up. The fill methods clear a combo box and load a
 * fixed list of choices, and setEAPFASTPage2 picks the credential page and enables or disables the
 * credential fields from two combo selections. The index-shift helpers convert an index using the
 * current selection in ComboBNetworkAuth or ComboB1xAuthAlg, so those combos must be filled and
 * selected before the helpers run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Alririo.Empowering.Windows.Forms;

namespace eNMWirelessMgrUI
{
	public partial class FrmWlanDetailSetting : Dialog
	{
		#region MEMBERS


		private void initKeyIndexComboBox()
		{
			// Clearing first means a repeated call leaves exactly four entries, not a growing
			// list. Each entry is the key number, so SelectedIndex is one less than the number
			// shown.
			this.ComboBKeyIndex.Items.Clear();
			this.ComboBKeyIndex.Items.Add("1");
			this.ComboBKeyIndex.Items.Add("2");
			this.ComboBKeyIndex.Items.Add("3");
			this.ComboBKeyIndex.Items.Add("4");
		}

		private void initPos()
		{
            //Layout and position initialization      
            this.lblMessage2.TextAlign = ContentAlignment.TopLeft;
            this.lblMessage3.TextAlign = ContentAlignment.TopLeft;
            this.lblCBPAC.TextAlign = ContentAlignment.TopLeft;
            this.lblRBDomainName.TextAlign = ContentAlignment.TopLeft;
            int caShift1;
            int caShift2; 
            // authLabelWidth is the width of the widest label in the authentication column. The combo
            // boxes to its right are all pushed by one shared offset, so they stay in line.
            int authLabelWidth = Math.Max(this.lblNetworkAuth.Size.Width, Math.Max(this.lblEncryption.Size.Width, this.CBenable1xAuth.Size.Width));
            // On its own, this shift would put ComboBNetworkAuth 3 px left of lblNetworkAuth.X +
            // authLabelWidth. The +4 in comboShift moves it to 1 px past that edge.
            int networkAuthShift = this.lblNetworkAuth.Location.X + (authLabelWidth - this.ComboBNetworkAuth.Location.X) - 3;
            // This shift would place ComboB1xAuthAlg exactly at CBenable1xAuth.X + authLabelWidth.
            int eapShift = authLabelWidth - this.ComboB1xAuthAlg.Location.X + this.CBenable1xAuth.Location.X;
            // Example: authLabelWidth = 120, lblNetworkAuth.X = 10, ComboBNetworkAuth.X = 100,
            // ComboB1xAuthAlg.X = 110, CBenable1xAuth.X = 10. Then networkAuthShift = 10 + 20 - 3 = 27,
            // eapShift = 20 and comboShift = max(31, 20) = 31.
            int comboShift = Math.Max(networkAuthShift + 4, eapShift);
            // The larger shift wins, and all four controls move by it, btnCCXsetting included.
            // Their spacing relative to each other stays the same. A negative value moves them
            // left when the labels are narrower than the designer layout.
            this.ComboBNetworkAuth.Location = new Point(this.ComboBNetworkAuth.Location.X + comboShift, this.ComboBNetworkAuth.Location.Y);
            this.ComboBSecurity.Location = new Point(this.ComboBSecurity.Location.X + comboShift, this.ComboBSecurity.Location.Y);
            this.ComboB1xAuthAlg.Location = new Point(this.ComboB1xAuthAlg.Location.X + comboShift, this.ComboB1xAuthAlg.Location.Y);
            this.btnCCXsetting.Location = new Point(this.btnCCXsetting.Location.X + comboShift, this.btnCCXsetting.Location.Y);
            int credLabelWidth2 = Math.Max(Math.Max(this.lblUserName2.Size.Width, this.lblDomain2.Size.Width), Math.Max(this.lblPassword2.Size.Width, this.lblConfirmPassword2.Size.Width));
            // This moves EditUserName2 to lblUserName2.X + credLabelWidth2. Example: label X = 10,
            // widest label = 90, EditUserName2.X = 80 gives a shift of 90 - 80 + 10 = 20, so the
            // box lands at 100. The other three edit boxes take the same shift and stay aligned
            // under it.
            int editShift2 = credLabelWidth2 - this.EditUserName2.Location.X + this.lblUserName2.Location.X;
            this.EditUserName2.Location = new Point(this.EditUserName2.Location.X + editShift2, this.EditUserName2.Location.Y);
            this.EditDomain2.Location = new Point(this.EditDomain2.Location.X + editShift2, this.EditDomain2.Location.Y);
            this.EditPassword2.Location = new Point(this.EditPassword2.Location.X + editShift2, this.EditPassword2.Location.Y);
            this.EditConfirmPassword2.Location = new Point(this.EditConfirmPassword2.Location.X + editShift2, this.EditConfirmPassword2.Location.Y);
            // Each control from here to EditRoamingID2 starts exactly at its own label's right
            // edge, with no gap and no shared column offset.
            this.EditServerName.Location = new Point(this.lblServerName.Size.Width + this.lblServerName.Location.X, this.EditServerName.Location.Y);
            this.ComboBKeyIndex.Location = new Point(this.lblKeyIndex.Size.Width + this.lblKeyIndex.Location.X, this.ComboBKeyIndex.Location.Y);
            this.ComboBKeyType2.Location = new Point(this.lblKeyIndex1.Size.Width + this.lblKeyIndex1.Location.X, this.ComboBKeyType2.Location.Y);
            this.EditRoamingID1.Location = new Point(this.lblRoamingID1.Size.Width + this.lblRoamingID1.Location.X, this.EditRoamingID1.Location.Y);
            this.EditRoamingID2.Location = new Point(this.lblRoamingID2.Size.Width + this.lblRoamingID2.Location.X, this.EditRoamingID2.Location.Y);
            // lblSSID overlaps the end of lblNetworkName by 2 px.
            this.lblSSID.Location = new Point(this.lblNetworkName.Size.Width + this.lblNetworkName.Location.X - 2, this.lblSSID.Location.Y);
            int headingEnd = this.Label2.Location.X + this.Label2.Size.Width;
            this.pictureBox2.Location = new Point(headingEnd, this.pictureBox2.Location.Y);
            // The line image runs from the end of the heading label to x = 425. groupBoxEnd below
            // does the same, ending at x = 413.
            this.pictureBox2.Size = new Size(425 - headingEnd, this.pictureBox2.Size.Height);
            int groupBoxEnd = this.lblGroupBox1.Location.X + this.lblGroupBox1.Size.Width;
            this.pictureBox4.Location = new Point(groupBoxEnd, this.pictureBox4.Location.Y);
            this.pictureBox4.Size = new Size(413 - groupBoxEnd, this.pictureBox4.Size.Height);
            this.EditUserName5.Location = new Point(this.lblUserName5.Size.Width + this.lblUserName5.Location.X, this.EditUserName5.Location.Y);
            this.lblSelectedServer.Location = new Point(this.lblDefaultServer.Size.Width + this.lblDefaultServer.Location.X, this.lblSelectedServer.Location.Y);
            // A label wider than 80 px pushes the server-group combo right by the excess and
            // shrinks it by the same amount, so its right edge stays put. Example: a 95 px label
            // gives extraWidth = 15. A label of 80 px or less leaves the combo unchanged.
            int extraWidth = this.lblServerGroup.Size.Width - 80;
            if (extraWidth > 0)
            {
                this.ComboBServerGroup.Size = new Size(this.ComboBServerGroup.Size.Width - extraWidth, this.ComboBServerGroup.Size.Height);
                this.ComboBServerGroup.Location = new Point(this.ComboBServerGroup.Location.X + extraWidth, this.ComboBServerGroup.Location.Y);
            }
            // AutoSize is turned on here, so the label sizes itself to its text. It is then placed
            // 2 px after lblPAC.
            this.lblSelectPAC.AutoSize = true;
            this.lblSelectPAC.Location = new Point(this.lblPAC.Location.X + this.lblPAC.Size.Width + 2, this.lblSelectPAC.Location.Y);
            this.EditUserName3.Location = new Point(this.lblUserName3.Location.X + this.lblUserName3.Size.Width + 2, this.EditUserName3.Location.Y);
            this.ComboBCAIssuer.Location = new Point(this.lblCAIssuer.Location.X + this.lblCAIssuer.Size.Width + 4, this.ComboBCAIssuer.Location.Y);
            this.ComboBAuthTunAlg.Location = new Point(this.lblAuthAlg.Location.X + this.lblAuthAlg.Size.Width + 4, this.ComboBAuthTunAlg.Location.Y);
            // These fixed positions do not depend on any measured width. initUI sets the same (-2,
            // -32) position again for dot11Settings and TunPageControl.
            this.Panel_1xSetting.Location = new Point(14, 152);
            this.dot11Settings.Location = new Point(-2, -32);
            this.panel2.Location = new Point(3, 32);
            this.TunPageControl.Location = new Point(-2, -32);
            // This is the same column rule as the second credential group. EditUserName1 lands at
            // lblUserName1.X + credLabelWidth1, and the other three edit boxes keep their offsets
            // from it.
            int credLabelWidth1 = Math.Max(Math.Max(this.lblUserName1.Size.Width, this.lblDomain1.Size.Width), Math.Max(this.lblPassword1.Size.Width, this.lblConfirmPassword1.Size.Width));
            int editShift1 = credLabelWidth1 - this.EditUserName1.Location.X + this.lblUserName1.Location.X;
            this.EditUserName1.Location = new Point(this.EditUserName1.Location.X + editShift1, this.EditUserName1.Location.Y);
            this.EditDomain1.Location = new Point(this.EditDomain1.Location.X + editShift1, this.EditDomain1.Location.Y);
            this.EditPassword1.Location = new Point(this.EditPassword1.Location.X + editShift1, this.EditPassword1.Location.Y);
            this.EditConfirmPassword1.Location = new Point(this.EditConfirmPassword1.Location.X + editShift1, this.EditConfirmPassword1.Location.Y);
            this.EditUserName4.Location = new Point(this.lblUserName4.Location.X + this.lblUserName4.Size.Width, this.EditUserName4.Location.Y);
            int caLabelWidth1 = Math.Max(this.lblCAInfo3.Size.Width, Math.Max(this.lblCAInfo1.Size.Width, this.lblCAInfo2.Size.Width));
            // caShift1 is applied to lbl1..lbl3 only and caShift2 to lbl4..lbl6. Each group lines up
            // after the widest of its own three CA-info labels.
            caShift1 = this.lblCAInfo1.Location.X + (caLabelWidth1 - this.lbl1.Location.X) - 3;
            // Example: caLabelWidth1 = 100, lblCAInfo1.X = 10, lbl1.X = 90 gives caShift1 = 10 +
            // 10 - 3 = 17. So lbl1 moves to 107, which is 3 px before the end of the widest label.
            this.lbl1.Location = new Point(this.lbl1.Location.X + caShift1, this.lbl1.Location.Y);
            this.lbl2.Location = new Point(this.lbl2.Location.X + caShift1, this.lbl2.Location.Y);
            this.lbl3.Location = new Point(this.lbl3.Location.X + caShift1, this.lbl3.Location.Y);
            int caLabelWidth2 = Math.Max(Math.Max(this.lblCAInfo5.Size.Width, this.lblCAInfo4.Size.Width), this.lblCAInfo6.Size.Width);
            // The same rule is anchored on lblCAInfo4, so the lower block lines up independently
            // of the upper one.
            caShift2 = this.lblCAInfo4.Location.X + (caLabelWidth2 - this.lbl4.Location.X) - 3;
            this.lbl4.Location = new Point(this.lbl4.Location.X + caShift2, this.lbl4.Location.Y);
            this.lbl5.Location = new Point(this.lbl5.Location.X + caShift2, this.lbl5.Location.Y);
            this.lbl6.Location = new Point(this.lbl6.Location.X + caShift2, this.lbl6.Location.Y);
            int protocolLabelWidth = Math.Max(this.lblAuthProtocol.Size.Width, this.lblUserCred.Size.Width);
            // ComboBAuthProtocol lands at lblAuthProtocol.X + the wider of the two labels.
            // ComboBUserCred takes the same shift, so both combos start in one column.
            int protocolShift = protocolLabelWidth - this.ComboBAuthProtocol.Location.X + this.lblAuthProtocol.Location.X;
            this.ComboBAuthProtocol.Location = new Point(this.ComboBAuthProtocol.Location.X + protocolShift, this.ComboBAuthProtocol.Location.Y);
            this.ComboBUserCred.Location = new Point(this.ComboBUserCred.Location.X + protocolShift, this.ComboBUserCred.Location.Y);
		}

		private void initAuthTunAlg1()
		{
			// The selection is reset to index 0, so setEAPFASTPage2 always sees a protocol chosen
			// after this runs. Index 0 is MS-CHAP v2 and index 1 is GTC.
			this.ComboBAuthProtocol.Items.Clear();
			this.ComboBAuthProtocol.Items.Add("MS-CHAP v2");
			this.ComboBAuthProtocol.Items.Add("GTC");
			this.ComboBAuthProtocol.SelectedIndex = 0;
		}

		private void setEAPFASTPage2()
		{
			// Protocol index 0 always shows PAGE_NUM_USER_CRET_1. Credential 2 enables the fields,
			// and credential 0 or 1 disables them. Protocol 1 chooses the page from the
			// credential: 0 gives page 1 with fields disabled, 1 gives PAGE_NUM_USER_CRET_2 with
			// enable state untouched, and 2 gives page 1 with fields enabled.
			int protocol = this.ComboBAuthProtocol.SelectedIndex;
			int credential = this.ComboBUserCred.SelectedIndex;
			// Any other index, including -1 when nothing is selected, changes neither the page nor
			// the enable state. An unlisted credential index under either protocol also leaves the
			// fields as they were.
			if (protocol != 0)
			{
				if (protocol == 1)
				{
					if (credential != 0)
					{
						if (credential != 1)
						{
							if (credential == 2)
							{
								this.PageControl1.SelectedIndex = PAGE_NUM_USER_CRET_1;
								this.lblUserName.Enabled = true;
								this.lblDomain.Enabled = true;
								this.lblPwd.Enabled = true;
								this.lblConfirmPwd.Enabled = true;
								this.EditUserName.Enabled = true;
								this.EditDomain.Enabled = true;
								this.EditPwd.Enabled = true;
								this.EditConfirmPwd.Enabled = true;
							}
						}
						else
						{
							this.PageControl1.SelectedIndex = PAGE_NUM_USER_CRET_2;
						}
					}
					else
					{
						this.PageControl1.SelectedIndex = PAGE_NUM_USER_CRET_1;
						this.lblUserName.Enabled = false;
						this.lblDomain.Enabled = false;
						this.lblPwd.Enabled = false;
						this.lblConfirmPwd.Enabled = false;
						this.EditUserName.Enabled = false;
						this.EditDomain.Enabled = false;
						this.EditPwd.Enabled = false;
						this.EditConfirmPwd.Enabled = false;
					}
				}
			}
			else
			{
				this.PageControl1.SelectedIndex = PAGE_NUM_USER_CRET_1;
				if (credential != 0)
				{
					if (credential != 1)
					{
						if (credential == 2)
						{
							this.lblUserName.Enabled = true;
							this.lblDomain.Enabled = true;
							this.lblPwd.Enabled = true;
							this.lblConfirmPwd.Enabled = true;
							this.EditUserName.Enabled = true;
							this.EditDomain.Enabled = true;
							this.EditPwd.Enabled = true;
							this.EditConfirmPwd.Enabled = true;
						}
					}
					else
					{
						this.lblUserName.Enabled = false;
						this.lblDomain.Enabled = false;
						this.lblPwd.Enabled = false;
						this.lblConfirmPwd.Enabled = false;
						this.EditUserName.Enabled = false;
						this.EditDomain.Enabled = false;
						this.EditPwd.Enabled = false;
						this.EditConfirmPwd.Enabled = false;
					}
				}
				else
				{
					this.lblUserName.Enabled = false;
					this.lblDomain.Enabled = false;
					this.lblPwd.Enabled = false;
					this.lblConfirmPwd.Enabled = false;
					this.EditUserName.Enabled = false;
					this.EditDomain.Enabled = false;
					this.EditPwd.Enabled = false;
					this.EditConfirmPwd.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Maps a security index to its position in the shorter list used by some network-auth
		/// modes. mode is the 1-based network-auth mode. For modes 3 to 6: 2 becomes 1, 3 becomes 1,
		/// 4 becomes 2 and 5 becomes 3, and other values pass through. For mode 2, every value
		/// drops by one. Other modes return the input unchanged.
		/// </summary>
		private int shiftSecurityIndex2(int SecurityIndex)
		{
			// SelectedIndex -1, with nothing selected, gives mode 0, which falls through both
			// branches and returns the input unchanged.
			int mode = this.ComboBNetworkAuth.SelectedIndex + 1;
			if (3 == mode || 5 == mode || 4 == mode || 6 == mode)
			{
				switch (SecurityIndex - 2)
				{
				case 0:
					SecurityIndex--;
					break;
				case 1:
					SecurityIndex = 1;
					break;
				case 2:
					SecurityIndex = 2;
					break;
				case 3:
					SecurityIndex = 3;
					break;
				}
			}
			else if (2 == mode)
			{
				SecurityIndex--;
			}
			return SecurityIndex;
		}

		/// <summary>
		/// mode is the 1-based network-auth mode. Mode 1: 7 becomes 6. Mode 2: 7 becomes 5, 1 stays
		/// 1, and others drop by one. Any other mode: 7 becomes 5 and others drop by one. Example:
		/// mode 3 with input 4 returns 3.
		/// </summary>
		private int shiftAuthAlgIndex2(int AuthAlgIndex)
		{
			// Mode 0, from an empty selection, takes the final branch: 7 becomes 5 and every other
			// value drops by one. In mode 1, every value but 7 passes through.
			int mode = this.ComboBNetworkAuth.SelectedIndex + 1;
			if (mode == 1)
			{
				if (7 == AuthAlgIndex)
				{
					AuthAlgIndex = 6;
				}
			}
			else if (mode == 2)
			{
				if (7 == AuthAlgIndex)
				{
					AuthAlgIndex = 5;
				}
				else if (1 != AuthAlgIndex)
				{
					AuthAlgIndex--;
				}
			}
			else if (7 == AuthAlgIndex)
			{
				AuthAlgIndex = 5;
			}
			else
			{
				AuthAlgIndex--;
			}
			return AuthAlgIndex;
		}

		/// <summary>
		/// The attribute makes the bool cross interop as a single byte rather than the default
		/// four-byte form.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool isOKPressed()
		{
			return this.m_isOKPressed;
		}

		private void initUI()
		{
			// Unlike initPos, this also moves PageControl1 to (-2, -32). CBCCKM is hidden
			// unconditionally.
			this.dot11Settings.Location = new Point(-2, -32);
			this.TunPageControl.Location = new Point(-2, -32);
			this.PageControl1.Location = new Point(-2, -32);
			this.CBCCKM.Visible = false;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Closing here leaves m_isOKPressed as it was, so isOKPressed reports whatever value
			// the field already held.
			base.Close();
		}

		private void initAuthTunAlg(int AuthTunMode)
		{
			// Mode 4 loads five entries and mode 5 loads three. Any other mode leaves the list
			// empty, and the selection is then set to -1 so no stale index remains.
			this.ComboBAuthTunAlg.Items.Clear();
			if (AuthTunMode != 4)
			{
				if (AuthTunMode == 5)
				{
					this.ComboBAuthTunAlg.Items.Add("MS-CHAP v2");
					this.ComboBAuthTunAlg.Items.Add("GTC");
					this.ComboBAuthTunAlg.Items.Add("TLS");
				}
			}
			else
			{
				this.ComboBAuthTunAlg.Items.Add("PAP");
				this.ComboBAuthTunAlg.Items.Add("CHAP");
				this.ComboBAuthTunAlg.Items.Add("MD5");
				this.ComboBAuthTunAlg.Items.Add("MS-CHAP");
				this.ComboBAuthTunAlg.Items.Add("MS-CHAP v2");
			}
			if (this.ComboBAuthTunAlg.Items.Count != 0)
			{
				this.ComboBAuthTunAlg.SelectedIndex = 0;
			}
			else
			{
				this.ComboBAuthTunAlg.SelectedIndex = -1;
			}
		}

		private void initAuthAlg(int Mode)
		{
			this.ComboB1xAuthAlg.Items.Clear();
			// Mode 1 lists all six choices. Mode 2 drops LEAP, and modes 3 to 6 drop MD5, so an
			// index means a different entry depending on the mode. Any other mode leaves the list
			// empty. No selection is made here.
			switch (Mode - 1)
			{
			case 0:
				this.ComboB1xAuthAlg.Items.Add("MD5");
				this.ComboB1xAuthAlg.Items.Add("LEAP");
				this.ComboB1xAuthAlg.Items.Add("TLS");
				this.ComboB1xAuthAlg.Items.Add("TTLS");
				this.ComboB1xAuthAlg.Items.Add("PEAP");
				this.ComboB1xAuthAlg.Items.Add("EAP-FAST");
				break;
			case 1:
				this.ComboB1xAuthAlg.Items.Add("MD5");
				this.ComboB1xAuthAlg.Items.Add("TLS");
				this.ComboB1xAuthAlg.Items.Add("TTLS");
				this.ComboB1xAuthAlg.Items.Add("PEAP");
				this.ComboB1xAuthAlg.Items.Add("EAP-FAST");
				break;
			case 2:
			case 3:
			case 4:
			case 5:
				this.ComboB1xAuthAlg.Items.Add("LEAP");
				this.ComboB1xAuthAlg.Items.Add("TLS");
				this.ComboB1xAuthAlg.Items.Add("TTLS");
				this.ComboB1xAuthAlg.Items.Add("PEAP");
				this.ComboB1xAuthAlg.Items.Add("EAP-FAST");
				break;
			}
		}

		private int shiftAuthTunAlgIndex2(int AuthTunAlgIndex)
		{
			// The 1-based position of the selected EAP entry is passed through shiftAuthAlgIndex,
			// and the result picks the mapping. Any value other than 4 or 5 returns the input
			// unchanged.
			int eap = this.shiftAuthAlgIndex(this.ComboB1xAuthAlg.SelectedIndex + 1);
			int result;
			if (eap != 4)
			{
				if (eap != 5)
				{
					result = AuthTunAlgIndex;
				}
				else
				{
					// For 5: 4 becomes 1, 6 becomes 2 and 7 becomes 3. Every other input,
					// including 5, comes back as it was.
					switch (AuthTunAlgIndex)
					{
					case 4:
						AuthTunAlgIndex = 1;
						break;
					case 5:
						result = AuthTunAlgIndex;
						return result;
					case 6:
						AuthTunAlgIndex = 2;
						break;
					case 7:
						AuthTunAlgIndex = 3;
						break;
					default:
						result = AuthTunAlgIndex;
						return result;
					}
					result = AuthTunAlgIndex;
				}
			}
			else
			{
				// For 4: inputs 1 to 4 each go up by one and 5 wraps to 1. Example: 3 returns 4
				// and 5 returns 1. Other inputs pass through.
				switch (AuthTunAlgIndex - 1)
				{
				case 0:
					AuthTunAlgIndex++;
					break;
				case 1:
					AuthTunAlgIndex++;
					break;
				case 2:
					AuthTunAlgIndex++;
					break;
				case 3:
					AuthTunAlgIndex++;
					break;
				case 4:
					AuthTunAlgIndex -= 4;
					break;
				}
				result = AuthTunAlgIndex;
			}
			return result;
		}


		private void ComboBSecurity_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A change in either the security combo or the EAP combo goes through setActivePage,
			// so the same page logic handles both.
			this.setActivePage();
		}
		private void ComboB1xAuthAlg_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.setActivePage();
		}
		#endregion
	}
}
