/*
 * Moves the AP security settings between the caller's native ALRIRIO_ENM_WLAN_AP_SETTINGS
 * (m_pAPSettings) and the dialog's controls. The constructor translates the captions and fills the
 * fixed lists. Load copies the struct's fields into the boxes and sets the list positions through
 * the shift…Index2 helpers. Choosing an authentication refills the dependent lists, and
 * setActivePage shows the matching page. Key and certificate edits are held in fields (szWEP1–4,
 * m_szWPAKey, m_pClientCert) until btnOK_Click writes everything back, each string cut to its
 * buffer's size. TLS, TTLS/PEAP and EAP-FAST span two pages: OK and Previous move between them,
 * and only OK on the last page saves.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using Alririo.Empowering.Windows.Forms;

namespace eNMWirelessMgrUI
{
	public partial class FrmWlanDetailSetting : Dialog
	{
		private bool m_isPreviousPressed = false;
		private string m_szWPAKey = "";

		public FrmWlanDetailSetting()
		{
			InitializeComponent();
			m_MultiHwd = Module.CreateMultiLangHandle();
			// The designer left these captions as placeholders; the string table holds their texts
			// under "FrmWlanDetailSetting_" + the control name.
			System.Windows.Forms.Control[] texts = new System.Windows.Forms.Control[] { this,
				lblMessage1, lblMessage2, lblMessage3, lblCBPAC, lblPAC, lblSelectPAC, CBCCKM, btnSelect,
				RBSSO2, RBUser2, lblUserName2, lblDomain2, lblPassword2, lblConfirmPassword2,
				RBUseCA1, lblUserName3, GBCAInfo1, lblCAInfo1, lblCAInfo2, lblCAInfo3, btnSelectCA2,
				lblCAIssuer, CBallowCA, CBSpecifyName, lblServerName, RBServerName, lblRBDomainName,
				lblAuthAlg, RBOTP, RBUser1, lblUserName1, lblDomain1, lblPassword1, lblConfirmPassword1,
				CBUseClientCA, btnSelectCA1, lblRoamingID1, RBUseCA2, lblUserName4, GBCAInfo2,
				lblCAInfo4, lblCAInfo5, lblCAInfo6, btnSelectCA3, lblRoamingID2,
				CBDisableCCXv4enha, CBAllowunAuth, CBAllowAuth, btnOK, btnCancel, btnPrevious };
			foreach (System.Windows.Forms.Control c in texts)
			{
				// Each control's Name picks its string-table key. Reading Handle creates the
				// control's window first.
				Module.RegisterMultiLangInstance(c.Handle.ToInt32(), "FrmWlanDetailSetting_" + c.Name);
			}
			Module.TranslateMultiLangInstance(m_MultiHwd);
			initUI();
			initPos();
			initKeyIndexComboBox();
			initAuthTunAlg1();
			// These entries come from numbered string-table keys (_1 to _3, then _1 and _2), so
			// the list order is the table's numbering.
			for (int i = 1; i <= 3; i++)
			{
				ComboBUserCred.Items.Add(Module.GetText(m_MultiHwd, "FrmWlanDetailSetting_ComboBUserCred_" + i));
			}
			for (int i = 1; i <= 2; i++)
			{
				ComboBUseCert.Items.Add(Module.GetText(m_MultiHwd, "FrmWlanDetailSetting_ComboBUseCert_" + i));
			}
			// The CA issuer choices are the subjects of the current user's trusted root
			// certificates.
			foreach (X509Certificate ca in CertMgr.getCertificateCollection(CertUtility.CERT_SYSTEM_STORE_CURRENT_USER, "ROOT"))
			{
				ComboBCAIssuer.Items.Add(ca.Subject);
			}
			initServerGroup();
		}

		/// <summary>
		/// The card's PACs; the list is the card's and stays valid until the next call.
		/// </summary>
		private unsafe int getPACs(out ALRIRIO_PAC* pacs)
		{
			CWLAN wlan;
			ALRIRIO_PAC* list = null;
			int count = Module.CWLAN_GetPAC(&wlan, &list);
			pacs = list;
			return count;
		}

		/// <summary>
		/// The EAP-FAST server groups: the A-ID groups of the card's PACs.
		/// </summary>
		private unsafe void initServerGroup()
		{
			ALRIRIO_PAC* pacs;
			int count = getPACs(out pacs);
			for (int i = 0; i < count; i++)
			{
				string group = new string(pacs[i].Group);
				// Several PACs can share a group, but each group is listed once.
				if (!ComboBServerGroup.Items.Contains(group))
				{
					ComboBServerGroup.Items.Add(group);
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isPreviousPressed()
		{
			return this.m_isPreviousPressed;
		}

		private static void selectItem(System.Windows.Forms.ComboBox box, int index)
		{
			// Positions outside the list are skipped instead of throwing. This includes -1, which
			// ComboBox would otherwise take as clearing the selection.
			if (index >= 0 && index < box.Items.Count)
			{
				box.SelectedIndex = index;
			}
		}

		private unsafe void FrmWlanDetailSetting_Load(object sender, EventArgs e)
		{
			ALRIRIO_ENM_WLAN_AP_SETTINGS* ap = m_pAPSettings;
			// A name given through setSelectedAPName takes precedence over the struct's AP field.
			lblSSID.Text = m_selectedAPName != null ? m_selectedAPName : new string(ap->AP);
			// WEPKey holds four keys in 27-byte slots, so key n starts at 27*(n-1): 0, 27, 54, 81.
			// btnOK_Click writes them back at the same offsets.
			szWEP1 = new string(ap->WEPKey);
			szWEP2 = new string(ap->WEPKey + 27);
			szWEP3 = new string(ap->WEPKey + 54);
			szWEP4 = new string(ap->WEPKey + 81);
			EditEncryptionKey2.Text = new string(ap->WPAKey);
			m_dwCCXFeature = ap->CCXFeature;
			if (ap->ClientCertLen > 0)
			{
				setClientCert(ap->ClientCert, ap->ClientCertLen);
			}
			showCert(lbl1, lbl2, lbl3);
			showCert(lbl4, lbl5, lbl6);
			m_selectPACAid = new string(ap->PACAid);
			m_selectPACIid = new string(ap->PACIid);
			// With no stored A-ID, both PAC labels keep their translated captions.
			if (m_selectPACAid != "")
			{
				lblSelectPAC.Text = lblSelectedServer.Text = m_selectPACAid;
			}
			ComboBServerGroup.Text = new string(ap->PACGroup);
			ComboBCAIssuer.Text = new string(ap->CAIssuer);
			EditServerName.Text = new string(ap->ServerName);
			// The struct stores one roaming ID, user name, domain and password, so every page's
			// boxes start with the same values. btnOK_Click reads back only the boxes of the page
			// in use.
			EditRoamingID1.Text = EditRoamingID2.Text = EditRoamingID3.Text = EditRoamingID.Text = EditRoamingID4.Text = new string(ap->RoamingID);
			EditUserName1.Text = EditUserName2.Text = EditUserName3.Text = EditUserName4.Text = EditUserName5.Text = EditUserName.Text = new string(ap->UserName);
			EditDomain1.Text = EditDomain2.Text = EditDomain.Text = new string(ap->Domain);
			EditPassword1.Text = EditPassword2.Text = EditPwd.Text = new string(ap->Password);
			// The confirm boxes start equal to the password, so checkConfirm passes unless the
			// user changes one of them.
			EditConfirmPassword1.Text = EditConfirmPassword2.Text = EditConfirmPwd.Text = EditPwd.Text;

			// The authentication list is filled and positioned before the security and EAP
			// positions are set, because those lists depend on it.
			ComboBNetworkAuth_Load(ComboBNetworkAuth, e);
			// AuthMode is 1-based, and Math.Max treats 0 as Open. For example, AuthMode 0 or 1
			// gives position 0, and 4 (WPA-PSK) gives position 3.
			selectItem(ComboBNetworkAuth, Math.Max(ap->AuthMode, 1) - 1);
			CBenable1xAuth.Checked = ap->Enable8021x != 0;
			selectItem(ComboBSecurity, shiftSecurityIndex2(ap->DataSecurity) - 1);
			selectItem(ComboB1xAuthAlg, shiftAuthAlgIndex2(ap->EAPMethod) - 1);
			// For EAP-FAST the inner method lives in the protocol list: TunMethod 6 selects
			// position 1, and anything else selects position 0. btnOK_Click maps position 1 back
			// to 6 and position 0 to 4.
			if (ap->EAPMethod == 7)
			{
				selectItem(ComboBAuthProtocol, ap->TunMethod == 6 ? 1 : 0);
			}
			else
			{
				selectItem(ComboBAuthTunAlg, shiftAuthTunAlgIndex2(ap->TunMethod) - 1);
			}
			// KeyIndex is already 0-based. The handler is called directly so the key box shows the
			// key for that index.
			selectItem(ComboBKeyIndex, ap->KeyIndex);
			ComboBKeyIndex_SelectedIndexChanged(ComboBKeyIndex, e);
		}

		/// <summary>
		/// The list of network authentications; the others depend on the one chosen here.
		/// </summary>
		private void ComboBNetworkAuth_Load(object sender, EventArgs e)
		{
			// Filled only once, so calling this again from Load adds nothing.
			if (ComboBNetworkAuth.Items.Count == 0)
			{
				ComboBNetworkAuth.Items.AddRange(new object[] { "Open", "Shared", "WPA", "WPA-PSK", "WPA2", "WPA2-PSK" });
			}
		}

		/// <summary>
		/// Refills the security and EAP lists for the chosen authentication. Their positions map to
		/// codes through shiftSecurityIndex and shiftAuthAlgIndex.
		/// </summary>
		private void ComboBNetworkAuth_SelectedIndexChanged(object sender, EventArgs e)
		{
			int mode = ComboBNetworkAuth.SelectedIndex + 1;
			ComboBSecurity.Items.Clear();
			// The offered entries depend on the mode. Open offers Disabled, WEP and CKIP; Shared
			// drops Disabled; the WPA modes offer WEP, TKIP and AES. Because the same position
			// means different codes per mode, shiftSecurityIndex is needed to reach DataSecurity.
			if (mode == 1)
			{
				ComboBSecurity.Items.AddRange(new object[] { "Disabled", "WEP", "CKIP" });
			}
			else if (mode == 2)
			{
				ComboBSecurity.Items.AddRange(new object[] { "WEP", "CKIP" });
			}
			else
			{
				ComboBSecurity.Items.AddRange(new object[] { "WEP", "TKIP", "AES" });
			}
			initAuthAlg(mode);
			// WPA and WPA2 always use 802.1x, the pre-shared key modes never do.
			CBenable1xAuth.Enabled = mode <= 2;
			if (mode > 2)
			{
				CBenable1xAuth.Checked = (mode == 3 || mode == 5);
			}
			// Both refilled lists restart at their first entry before setActivePage reads them.
			selectItem(ComboB1xAuthAlg, 0);
			selectItem(ComboBSecurity, 0);
			setActivePage();
		}

		private void CBenable1xAuth_CheckedChanged(object sender, EventArgs e)
		{
			ComboB1xAuthAlg.Enabled = CBenable1xAuth.Checked;
			setActivePage();
		}

		/// <summary>
		/// Shows the page for the chosen security, or for the EAP method when 802.1x is used.
		/// </summary>
		private void setActivePage()
		{
			int mode = ComboBNetworkAuth.SelectedIndex + 1;
			// The EAP position is turned into an EAPMethod code, so the cases below are codes (1
			// MD5 … 7 EAP-FAST), not list positions.
			int eap = shiftAuthAlgIndex(ComboB1xAuthAlg.SelectedIndex + 1);
			int page = PAGE_NUM_NONE;
			// 802.1x takes precedence over the key pages. With 802.1x on but no method selected,
			// the key-page tests below still apply. An unlisted code leaves PAGE_NUM_NONE.
			if (CBenable1xAuth.Checked && ComboB1xAuthAlg.SelectedIndex >= 0)
			{
				switch (eap)
				{
				case 1:
				case 2:
					page = PAGE_NUM_MD5_LEAP_EAPFAST;
					break;
				case 3:
					page = PAGE_NUM_TLS_1;
					break;
				case 4:
				case 5:
					page = PAGE_NUM_TTLS_PEAP_1;
					// TTLS and PEAP offer different inner methods, so the tunnel list is rebuilt
					// for the code.
					initAuthTunAlg(eap);
					break;
				case 7:
					page = PAGE_NUM_EAP_FAST_1;
					break;
				}
			}
			else if (mode == 4 || mode == 6)
			{
				page = PAGE_NUM_WPAPSK_KEY;
			}
			else if (shiftSecurityIndex(ComboBSecurity.SelectedIndex + 1) > 1)
			{
				page = PAGE_NUM_WEPCKIP_KEY;
			}
			dot11Settings.SelectedIndex = page;
		}

		private string getWEP(int index)
		{
			// index is the 0-based key index. Any other value, including -1, gives the first key.
			switch (index)
			{
			case 1: return szWEP2;
			case 2: return szWEP3;
			case 3: return szWEP4;
			}
			return szWEP1;
		}

		private void ComboBKeyIndex_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_oldKeyIndex = ComboBKeyIndex.SelectedIndex;
			EditEncryptionKey1.Text = getWEP(m_oldKeyIndex);
		}

		/// <summary>
		/// Keeps the key typed for the shown key index.
		/// </summary>
		private void EditEncryptionKey1_TextChanged(object sender, EventArgs e)
		{
			// The switch follows the index currently shown. Text loaded by
			// ComboBKeyIndex_SelectedIndexChanged therefore lands back in its own slot. With no
			// index selected, the typed text is not kept.
			switch (ComboBKeyIndex.SelectedIndex)
			{
			case 0: szWEP1 = EditEncryptionKey1.Text; break;
			case 1: szWEP2 = EditEncryptionKey1.Text; break;
			case 2: szWEP3 = EditEncryptionKey1.Text; break;
			case 3: szWEP4 = EditEncryptionKey1.Text; break;
			}
		}

		private void EditEncryptionKey2_TextChanged(object sender, EventArgs e)
		{
			m_szWPAKey = EditEncryptionKey2.Text;
		}

		/// <summary>
		/// Keeps a copy of the client certificate (DER) in m_pClientCert.
		/// </summary>
		private unsafe void setClientCert(byte* data, uint len)
		{
			// The previous copy is freed before it is replaced, so the dialog holds at most one
			// native copy.
			if (m_pClientCert != null)
			{
				Module.free(m_pClientCert);
			}
			// The dialog owns this copy, so it outlives the pinned array in selectCert and the
			// caller's struct.
			m_pClientCert = (byte*)Module.malloc(len);
			Buffer.MemoryCopy(data, m_pClientCert, len, len);
			m_ClientCertLen = len;
		}

		/// <summary>
		/// The three labels, when given, show whom the client certificate was issued to, by whom,
		/// and until when.
		/// </summary>
		private unsafe void showCert(System.Windows.Forms.Label to, System.Windows.Forms.Label by, System.Windows.Forms.Label until)
		{
			// The Select buttons that pass null labels only store the certificate. Nothing is
			// shown for them.
			if (to != null && m_ClientCertLen > 0)
			{
				byte[] raw = new byte[m_ClientCertLen];
				// The native copy goes back into a managed array, because X509Certificate parses
				// it from there.
				Marshal.Copy((IntPtr)m_pClientCert, raw, 0, raw.Length);
				X509Certificate cert = new X509Certificate(raw);
				to.Text = cert.Subject;
				by.Text = cert.Issuer;
				until.Text = cert.GetExpirationDateString();
			}
		}

		/// <summary>
		/// Picks the client certificate from the user's store.
		/// </summary>
		private unsafe void selectCert(System.Windows.Forms.Label to, System.Windows.Forms.Label by, System.Windows.Forms.Label until)
		{
			X509Certificate cert = CertMgr.getCertificate(CertUtility.CERT_SYSTEM_STORE_CURRENT_USER, "MY");
			if (cert != null)
			{
				byte[] raw = cert.GetRawCertData();
				// The array is pinned only while setClientCert copies it.
				fixed (byte* p = raw)
				{
					setClientCert(p, (uint)raw.Length);
				}
				showCert(to, by, until);
			}
		}

		private void btnSelectCA1_Click(object sender, EventArgs e)
		{
			selectCert(null, null, null);
		}

		private void btnSelectCA2_Click(object sender, EventArgs e)
		{
			selectCert(lbl1, lbl2, lbl3);
		}

		private void btnSelectCA3_Click(object sender, EventArgs e)
		{
			selectCert(lbl4, lbl5, lbl6);
		}

		private void btnUseCert_Click(object sender, EventArgs e)
		{
			selectCert(null, null, null);
		}

		/// <summary>
		/// Offers the card's PACs (those of the group, unless it is empty) one by one until the
		/// user accepts one: its A-ID becomes the AP's PAC.
		/// </summary>
		private unsafe bool selectPAC(System.Windows.Forms.Label shown, string group)
		{
			ALRIRIO_PAC* pacs;
			int count = getPACs(out pacs);
			for (int i = 0; i < count; i++)
			{
				string aid = new string(pacs[i].AID);
				// An empty group offers every PAC.
				if (group != "" && group != new string(pacs[i].Group))
				{
					continue;
				}
				// Each PAC gets its own dialog, disposed before the next one opens. A cancel moves
				// on to the next PAC, and cancelling the last one returns false.
				PACProvisioningForm form = new PACProvisioningForm();
				form.setData(m_selectedAPName, aid, m_selectPACIid);
				form.ShowDialog(this);
				bool ok = form.isOKPressed();
				form.Dispose();
				if (ok)
				{
					// For example, with PACs A and B in the group, cancelling A and accepting B
					// stores B's A-ID and shows it in the label.
					m_selectPACAid = shown.Text = aid;
					return true;
				}
			}
			return false;
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			if (selectPAC(lblSelectPAC, ""))
			{
				// Choosing a PAC this way ticks the PAC box. Choosing one by server group leaves
				// the box as it is.
				CBPAC.Checked = true;
			}
		}

		private void btnSelectServer_Click(object sender, EventArgs e)
		{
			selectPAC(lblSelectedServer, ComboBServerGroup.Text);
		}

		/// <summary>
		/// Returns false, focusing the confirm box, when the two passwords differ.
		/// </summary>
		private static bool checkConfirm(System.Windows.Forms.TextBox pwd, System.Windows.Forms.TextBox confirm)
		{
			// A disabled password box is never compared. On a mismatch only the confirmation is
			// cleared, so the user must retype it.
			if (pwd.Enabled && pwd.Text != confirm.Text)
			{
				confirm.Text = "";
				confirm.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// On the first page of TLS, TTLS/PEAP and EAP-FAST, OK goes on to the second page; on the
		/// last page it writes the settings back into the caller's structure.
		/// </summary>
		private unsafe void btnOK_Click(object sender, EventArgs e)
		{
			int page = dot11Settings.SelectedIndex;
			// On these first pages OK only advances to the second page. Nothing is written to the
			// struct yet.
			if (page == PAGE_NUM_TLS_1 || page == PAGE_NUM_TTLS_PEAP_1 || page == PAGE_NUM_EAP_FAST_1)
			{
				// TTLS/PEAP passwords are checked only while the 'others' inner page is shown.
				if (page == PAGE_NUM_TTLS_PEAP_1 && TunPageControl.SelectedIndex == PAGE_NUM_OTHERS && !checkConfirm(EditPassword1, EditConfirmPassword1))
				{
					return;
				}
				dot11Settings.SelectedIndex = (page == PAGE_NUM_EAP_FAST_1) ? PAGE_NUM_EAP_FAST_2 : PAGE_NUM_TLS_TTLS_PEAP_2;
				return;
			}
			int eap = shiftAuthAlgIndex(ComboB1xAuthAlg.SelectedIndex + 1);
			// These default to the MD5/LEAP boxes. Each method below swaps in the boxes of its own
			// pages.
			System.Windows.Forms.TextBox user = EditUserName2, domain = EditDomain2, pwd = EditPassword2, roaming = null;
			if (eap == 4 || eap == 5)
			{
				user = EditUserName1; domain = EditDomain1; pwd = EditPassword1; roaming = EditRoamingID1;
				// Inner TLS reads its own user and roaming boxes but keeps the first page's domain
				// and password.
				if (TunPageControl.SelectedIndex == PAGE_NUM_TLS)
				{
					user = EditUserName4; roaming = EditRoamingID2;
				}
			}
			else if (eap == 7)
			{
				user = EditUserName; domain = EditDomain; pwd = EditPwd;
				// The EAP-FAST sub-page decides which of the three roaming boxes is read. With no
				// sub-page selected (-1), Math.Max falls back to the first box.
				roaming = new System.Windows.Forms.TextBox[] { EditRoamingID3, EditRoamingID, EditRoamingID4 }[Math.Max(PageControl1.SelectedIndex, 0)];
				if (!checkConfirm(EditPwd, EditConfirmPwd))
				{
					return;
				}
			}
			else if (eap == 3)
			{
				// TLS keeps no domain or password; both are written empty below.
				user = EditUserName3;
			}
			else if (page == PAGE_NUM_MD5_LEAP_EAPFAST && !checkConfirm(EditPassword2, EditConfirmPassword2))
			{
				return;
			}
			ALRIRIO_ENM_WLAN_AP_SETTINGS* ap = m_pAPSettings;
			ap->AuthMode = ComboBNetworkAuth.SelectedIndex + 1;
			ap->DataSecurity = shiftSecurityIndex(ComboBSecurity.SelectedIndex + 1);
			ap->Enable8021x = CBenable1xAuth.Checked ? 1 : 0;
			// EAPMethod is 0 whenever 802.1x is off, even if a method is still selected in the
			// list.
			ap->EAPMethod = CBenable1xAuth.Checked ? eap : 0;
			// EAP-FAST maps protocol position 1 to 6 (GTC) and any other position to 4
			// (MS-CHAPv2). Other methods convert the tunnel list position through
			// shiftAuthTunAlgIndex.
			ap->TunMethod = (eap == 7) ? (ComboBAuthProtocol.SelectedIndex == 1 ? 6 : 4) : shiftAuthTunAlgIndex(ComboBAuthTunAlg.SelectedIndex + 1);
			ap->KeyIndex = ComboBKeyIndex.SelectedIndex < 0 ? 0 : ComboBKeyIndex.SelectedIndex;
			// Put writes at most size-1 bytes plus a terminating zero. For example, a 30-byte WEP
			// key keeps its first 26 bytes.
			AnsiText.Put(ap->WEPKey, 27, szWEP1);
			AnsiText.Put(ap->WEPKey + 27, 27, szWEP2);
			AnsiText.Put(ap->WEPKey + 54, 27, szWEP3);
			AnsiText.Put(ap->WEPKey + 81, 27, szWEP4);
			AnsiText.Put(ap->WPAKey, 65, m_szWPAKey);
			// the key the card uses: the WEP key chosen (WEP, CKIP), the WPA key (TKIP, AES)
			AnsiText.Put(ap->NetworkKey, 65, ap->DataSecurity <= 1 ? "" : ap->DataSecurity <= 3 ? getWEP(ap->KeyIndex) : m_szWPAKey);
			AnsiText.Put(ap->UserName, 61, user.Text);
			AnsiText.Put(ap->Domain, 21, (eap == 3) ? "" : domain.Text);
			AnsiText.Put(ap->Password, 101, (eap == 3) ? "" : pwd.Text);
			// The dialog's own certificate copy goes into the struct, m_ClientCertLen bytes long,
			// and its length follows.
			Buffer.MemoryCopy(m_pClientCert, ap->ClientCert, 4096, m_ClientCertLen);
			ap->ClientCertLen = m_ClientCertLen;
			AnsiText.Put(ap->CAIssuer, 256, ComboBCAIssuer.Text);
			AnsiText.Put(ap->ServerName, 65, EditServerName.Text);
			AnsiText.Put(ap->RoamingID, 65, roaming == null ? "" : roaming.Text);
			AnsiText.Put(ap->PACGroup, 64, ComboBServerGroup.Text);
			AnsiText.Put(ap->PACAid, 65, m_selectPACAid);
			AnsiText.Put(ap->PACIid, 65, m_selectPACIid);
			ap->CCXFeature = m_dwCCXFeature;
			// This is set only on this path. Every earlier return leaves isOKPressed reporting
			// that nothing was saved.
			m_isOKPressed = true;
			Close();
		}

		/// <summary>
		/// From a second page, back to the first; otherwise back to the caller without saving.
		/// </summary>
		private void btnPrevious_Click(object sender, EventArgs e)
		{
			int page = dot11Settings.SelectedIndex;
			if (page == PAGE_NUM_TLS_TTLS_PEAP_2 || page == PAGE_NUM_EAP_FAST_2)
			{
				// From a second page, setActivePage returns to the first page of the current
				// method.
				setActivePage();
				return;
			}
			// Otherwise the dialog closes without touching the struct. The caller can tell it went
			// back through isPreviousPressed.
			m_isPreviousPressed = true;
			Close();
		}
	}
}
