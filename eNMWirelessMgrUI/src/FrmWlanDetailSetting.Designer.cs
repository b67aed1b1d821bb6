using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices; 
using System.Diagnostics;

using Diag = System.Diagnostics.Debug;
using Alririo.Empowering.Windows.Forms; 


namespace eNMWirelessMgrUI {
    public partial class FrmWlanDetailSetting : Dialog {

        /// <summary>
        /// Setup continues in Part2–Part4.
        /// </summary>
        private void InitializeComponent()
        {
        	this.panel1 = new Alririo.Empowering.Windows.Forms.Panel();
        	this.lblSSID = new System.Windows.Forms.Label();
        	this.Panel_1xSetting = new Alririo.Empowering.Windows.Forms.Panel();
        	this.dot11Settings = new Alririo.Empowering.Windows.Forms.TabControl();
        	this.pageNone = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.lblMessage1 = new Alririo.Empowering.Windows.Forms.Label();
        	this.pageWEPCKIP_KEY = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.EditEncryptionKey1 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.ComboBKeyIndex = new Alririo.Empowering.Windows.Forms.ComboBox();
        	this.lblMessage3 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblKeyType1 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblKeyIndex = new Alririo.Empowering.Windows.Forms.Label();
        	this.pageWPAPSK_KEY = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.ComboBKeyType2 = new Alririo.Empowering.Windows.Forms.ComboBox();
        	this.EditEncryptionKey2 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.lblMessage2 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblKeyType2 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblKeyIndex1 = new Alririo.Empowering.Windows.Forms.Label();
        	this.pageMD5_LEAP_EAPFAST = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.lblSelectPAC = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblCBPAC = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblPAC = new Alririo.Empowering.Windows.Forms.Label();
        	this.CBPAC = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.CBCCKM = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.btnSelect = new Alririo.Empowering.Windows.Forms.Button();
        	this.EditConfirmPassword2 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditPassword2 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditDomain2 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditUserName2 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.lblConfirmPassword2 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblPassword2 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblDomain2 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblUserName2 = new Alririo.Empowering.Windows.Forms.Label();
        	this.RBUser2 = new Alririo.Empowering.Windows.Forms.RadioButton();
        	this.RBSSO2 = new Alririo.Empowering.Windows.Forms.RadioButton();
        	this.pageEAPSIM = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.pageTLS_1 = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.lblCAInfo3 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lbl3 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lbl2 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lbl1 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblCAInfo2 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblCAInfo1 = new Alririo.Empowering.Windows.Forms.Label();
        	this.GBCAInfo1 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblUserName3 = new Alririo.Empowering.Windows.Forms.Label();
        	this.pictureBox3 = new Alririo.Empowering.Windows.Forms.PictureBox();
        	this.EditUserName3 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.btnSelectCA2 = new Alririo.Empowering.Windows.Forms.Button();
        	this.RBUseCA1 = new Alririo.Empowering.Windows.Forms.RadioButton();
        	this.pageTLS_TTLS_PEAP_2 = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.CBValServerCert = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.lblRBDomainName = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblServerName = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblCAIssuer = new Alririo.Empowering.Windows.Forms.Label();
        	this.ComboBCAIssuer = new Alririo.Empowering.Windows.Forms.ComboBox();
        	this.EditServerName = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.RBDomainName = new Alririo.Empowering.Windows.Forms.RadioButton();
        	this.RBServerName = new Alririo.Empowering.Windows.Forms.RadioButton();
        	this.CBallowCA = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.CBSpecifyName = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.pageTTLS_PEAP_1 = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.panel2 = new Alririo.Empowering.Windows.Forms.Panel();
        	this.TunPageControl = new Alririo.Empowering.Windows.Forms.TabControl();
        	this.Others = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.btnSelectCA1 = new Alririo.Empowering.Windows.Forms.Button();
        	this.CBUseClientCA = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.lblRoamingID1 = new Alririo.Empowering.Windows.Forms.Label();
        	this.EditRoamingID1 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditConfirmPassword1 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditPassword1 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditDomain1 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditUserName1 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.lblConfirmPassword1 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblPassword1 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblDomain1 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblUserName1 = new Alririo.Empowering.Windows.Forms.Label();
        	this.RBUser1 = new Alririo.Empowering.Windows.Forms.RadioButton();
        	this.RBOTP = new Alririo.Empowering.Windows.Forms.RadioButton();
        	this.TLS = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.EditUserName4 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditRoamingID2 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.lbl4 = new Alririo.Empowering.Windows.Forms.Label();
        	this.GBCAInfo2 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lbl6 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblCAInfo6 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblCAInfo4 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblRoamingID2 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lbl5 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblCAInfo5 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblUserName4 = new Alririo.Empowering.Windows.Forms.Label();
        	this.RBUseCA2 = new Alririo.Empowering.Windows.Forms.RadioButton();
        	this.btnSelectCA3 = new Alririo.Empowering.Windows.Forms.Button();
        	this.ComboBAuthTunAlg = new Alririo.Empowering.Windows.Forms.ComboBox();
        	this.lblAuthAlg = new Alririo.Empowering.Windows.Forms.Label();
        	this.pageEAPFAST_1 = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.EditUserName5 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.lblUserName5 = new Alririo.Empowering.Windows.Forms.Label();
        	this.btnUseCert = new Alririo.Empowering.Windows.Forms.Button();
        	this.ComboBUseCert = new Alririo.Empowering.Windows.Forms.ComboBox();
        	this.CBIDPro = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.CBUseTLS = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.ComboBServerGroup = new Alririo.Empowering.Windows.Forms.ComboBox();
        	this.lblServerGroup = new Alririo.Empowering.Windows.Forms.Label();
        	this.btnSelectServer = new Alririo.Empowering.Windows.Forms.Button();
        	this.lblSelectedServer = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblDefaultServer = new Alririo.Empowering.Windows.Forms.Label();
        	this.CBAllowAuth = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.CBAllowunAuth = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.pictureBox4 = new Alririo.Empowering.Windows.Forms.PictureBox();
        	this.lblGroupBox1 = new System.Windows.Forms.Label();
        	this.CBDisableCCXv4enha = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.pageEAPFAST_2 = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.panel3 = new Alririo.Empowering.Windows.Forms.Panel();
        	this.PageControl1 = new Alririo.Empowering.Windows.Forms.TabControl();
        	this.UserCret1 = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.EditRoamingID3 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditConfirmPwd = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditPwd = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditDomain = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.EditUserName = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.lblRoamingID3 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblConfirmPwd = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblPwd = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblDomain = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblUserName = new Alririo.Empowering.Windows.Forms.Label();
        	this.UserCret2 = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.EditRoamingID = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.lblRoamingID = new Alririo.Empowering.Windows.Forms.Label();
        	this.RBOTP1 = new Alririo.Empowering.Windows.Forms.RadioButton();
        	this.RBSoftToken = new Alririo.Empowering.Windows.Forms.RadioButton();
        	this.RBStaticPwd = new Alririo.Empowering.Windows.Forms.RadioButton();
        	this.lblConnPrompt = new Alririo.Empowering.Windows.Forms.Label();
        	this.NoInfo = new Alririo.Empowering.Windows.Forms.TabPage();
        	this.lblNoInfo = new Alririo.Empowering.Windows.Forms.Label();
        	this.EditRoamingID4 = new Alririo.Empowering.Windows.Forms.TextBox();
        	this.lblRoamingID4 = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblUserCred = new Alririo.Empowering.Windows.Forms.Label();
        	this.lblAuthProtocol = new Alririo.Empowering.Windows.Forms.Label();
        	this.ComboBUserCred = new Alririo.Empowering.Windows.Forms.ComboBox();
        	this.ComboBAuthProtocol = new Alririo.Empowering.Windows.Forms.ComboBox();
        	this.Label2 = new System.Windows.Forms.Label();
        	this.pictureBox2 = new Alririo.Empowering.Windows.Forms.PictureBox();
        	this.ComboB1xAuthAlg = new Alririo.Empowering.Windows.Forms.ComboBox();
        	this.ComboBSecurity = new Alririo.Empowering.Windows.Forms.ComboBox();
        	this.ComboBNetworkAuth = new Alririo.Empowering.Windows.Forms.ComboBox();
        	this.btnCCXsetting = new Alririo.Empowering.Windows.Forms.Button();
        	this.CBenable1xAuth = new Alririo.Empowering.Windows.Forms.CheckBox();
        	this.lblEncryption = new System.Windows.Forms.Label();
        	this.lblNetworkAuth = new System.Windows.Forms.Label();
        	this.lblNetworkName = new System.Windows.Forms.Label();
        	this.pictureBox1 = new Alririo.Empowering.Windows.Forms.PictureBox();
        	this.btnOK = new Alririo.Empowering.Windows.Forms.Button();
        	this.btnCancel = new Alririo.Empowering.Windows.Forms.Button();
        	this.btnPrevious = new Alririo.Empowering.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.Panel_1xSetting.SuspendLayout();
            this.dot11Settings.SuspendLayout();
            this.pageNone.SuspendLayout();
            this.pageWEPCKIP_KEY.SuspendLayout();
            this.pageWPAPSK_KEY.SuspendLayout();
            this.pageMD5_LEAP_EAPFAST.SuspendLayout();
            this.pageTLS_1.SuspendLayout();
            this.pageTLS_TTLS_PEAP_2.SuspendLayout();
            this.pageTTLS_PEAP_1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.TunPageControl.SuspendLayout();
            this.Others.SuspendLayout();
            this.TLS.SuspendLayout();
            this.pageEAPFAST_1.SuspendLayout();
            this.pageEAPFAST_2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.PageControl1.SuspendLayout();
            this.UserCret1.SuspendLayout();
            this.UserCret2.SuspendLayout();
            this.NoInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.panel1.Controls.Add(this.lblSSID);
            this.panel1.Controls.Add(this.Panel_1xSetting);
            this.panel1.Controls.Add(this.Label2);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.ComboB1xAuthAlg);
            this.panel1.Controls.Add(this.ComboBSecurity);
            this.panel1.Controls.Add(this.ComboBNetworkAuth);
            this.panel1.Controls.Add(this.btnCCXsetting);
            this.panel1.Controls.Add(this.CBenable1xAuth);
            this.panel1.Controls.Add(this.lblEncryption);
            this.panel1.Controls.Add(this.lblNetworkAuth);
            this.panel1.Controls.Add(this.lblNetworkName);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(11, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(446, 396);
            this.panel1.TabIndex = 1;
            this.panel1.TabStop = true;
            // 
            // lblSSID
            // 
            this.lblSSID.AutoSize = true;
            this.lblSSID.BackColor = System.Drawing.Color.Transparent;
            this.lblSSID.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.lblSSID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSSID.Location = new System.Drawing.Point(160, 23);
            this.lblSSID.Name = "lblSSID";
            this.lblSSID.Size = new System.Drawing.Size(97, 17);
            this.lblSSID.TabIndex = 12;
            this.lblSSID.Text = "Network Name : ";
            this.lblSSID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Panel_1xSetting
            // 
            this.Panel_1xSetting.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.Panel_1xSetting.Controls.Add(this.dot11Settings);
            this.Panel_1xSetting.Location = new System.Drawing.Point(14, 152);
            this.Panel_1xSetting.Name = "Panel_1xSetting";
            this.Panel_1xSetting.Size = new System.Drawing.Size(416, 240);
            this.Panel_1xSetting.TabIndex = 11;
            // 
            // dot11Settings
            // 
            this.dot11Settings.Controls.Add(this.pageNone);
            this.dot11Settings.Controls.Add(this.pageWEPCKIP_KEY);
            this.dot11Settings.Controls.Add(this.pageWPAPSK_KEY);
            this.dot11Settings.Controls.Add(this.pageMD5_LEAP_EAPFAST);
            this.dot11Settings.Controls.Add(this.pageEAPSIM);
            this.dot11Settings.Controls.Add(this.pageTLS_1);
            this.dot11Settings.Controls.Add(this.pageTLS_TTLS_PEAP_2);
            this.dot11Settings.Controls.Add(this.pageTTLS_PEAP_1);
            this.dot11Settings.Controls.Add(this.pageEAPFAST_1);
            this.dot11Settings.Controls.Add(this.pageEAPFAST_2);
            this.dot11Settings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.dot11Settings.Location = new System.Drawing.Point(8, 32);
            this.dot11Settings.Name = "dot11Settings";
            this.dot11Settings.SelectedIndex = 8;
            this.dot11Settings.Size = new System.Drawing.Size(429, 280);
            this.dot11Settings.TabIndex = 0;
            // 
            // pageNone
            // 
            this.pageNone.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.pageNone.Controls.Add(this.lblMessage1);
            this.pageNone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.pageNone.Location = new System.Drawing.Point(0, 30);
            this.pageNone.Name = "pageNone";
            this.pageNone.Size = new System.Drawing.Size(429, 250);
            this.pageNone.TabIndex = 0;
            this.pageNone.TabName = "0";
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblMessage1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblMessage1.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblMessage1.Image2 = null;
            this.lblMessage1.ImageCount = 0;
            this.lblMessage1.Location = new System.Drawing.Point(7, 9);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(385, 17);
            this.lblMessage1.TabIndex = 0;
            this.lblMessage1.Text = "label6";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageWEPCKIP_KEY
            // 
            this.pageWEPCKIP_KEY.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.pageWEPCKIP_KEY.Controls.Add(this.EditEncryptionKey1);
            this.pageWEPCKIP_KEY.Controls.Add(this.ComboBKeyIndex);
            this.pageWEPCKIP_KEY.Controls.Add(this.lblMessage3);
            this.pageWEPCKIP_KEY.Controls.Add(this.lblKeyType1);
            this.pageWEPCKIP_KEY.Controls.Add(this.lblKeyIndex);
            this.pageWEPCKIP_KEY.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.pageWEPCKIP_KEY.Location = new System.Drawing.Point(0, 30);
            this.pageWEPCKIP_KEY.Name = "pageWEPCKIP_KEY";
            this.pageWEPCKIP_KEY.Size = new System.Drawing.Size(429, 250);
            this.pageWEPCKIP_KEY.TabIndex = 1;
            this.pageWEPCKIP_KEY.TabName = "1";
            // 
            // EditEncryptionKey1
            // 
            this.EditEncryptionKey1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.EditEncryptionKey1.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.EditEncryptionKey1.Location = new System.Drawing.Point(9, 63);
            this.EditEncryptionKey1.MaxLength = 26;
            this.EditEncryptionKey1.Name = "EditEncryptionKey1";
            this.EditEncryptionKey1.PasswordChar = '*';
            this.EditEncryptionKey1.Size = new System.Drawing.Size(381, 21);
            this.EditEncryptionKey1.TabIndex = 4;
            this.EditEncryptionKey1.Text = "";
            this.EditEncryptionKey1.TextChanged += new System.EventHandler(this.EditEncryptionKey1_TextChanged);
            // 
            // ComboBKeyIndex
            // 
            this.ComboBKeyIndex.DroppedDown = false;
            this.ComboBKeyIndex.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ComboBKeyIndex.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.ComboBKeyIndex.ImageCount = 0;
            this.ComboBKeyIndex.Location = new System.Drawing.Point(74, 7);
            this.ComboBKeyIndex.MaxDropDownItems = 8;
            this.ComboBKeyIndex.MouseEntered = false;
            this.ComboBKeyIndex.Name = "ComboBKeyIndex";
            this.ComboBKeyIndex.SelectedBackColor = System.Drawing.Color.FromArgb(78, 193, 251);
            this.ComboBKeyIndex.SelectedIndex = -1;
            this.ComboBKeyIndex.Size = new System.Drawing.Size(64, 25);
            this.ComboBKeyIndex.TabIndex = 3;
            this.ComboBKeyIndex.SelectedIndexChanged += new System.EventHandler(this.ComboBKeyIndex_SelectedIndexChanged);
            // 
            // lblMessage3
            // 
            this.lblMessage3.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblMessage3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblMessage3.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblMessage3.Image2 = null;
            this.lblMessage3.ImageCount = 0;
            this.lblMessage3.Location = new System.Drawing.Point(6, 98);
            this.lblMessage3.Name = "lblMessage3";
            this.lblMessage3.Size = new System.Drawing.Size(410, 72);
            this.lblMessage3.TabIndex = 2;
            this.lblMessage3.Text = "label9";
            this.lblMessage3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKeyType1
            // 
            this.lblKeyType1.AutoSize = true;
            this.lblKeyType1.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblKeyType1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblKeyType1.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblKeyType1.Image2 = null;
            this.lblKeyType1.ImageCount = 0;
            this.lblKeyType1.Location = new System.Drawing.Point(6, 37);
            this.lblKeyType1.Name = "lblKeyType1";
            this.lblKeyType1.Size = new System.Drawing.Size(229, 17);
            this.lblKeyType1.TabIndex = 1;
            this.lblKeyType1.Text = "Wireless Secruity Password (WEP Key): ";
            this.lblKeyType1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKeyIndex
            // 
            this.lblKeyIndex.AutoSize = true;
            this.lblKeyIndex.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblKeyIndex.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblKeyIndex.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblKeyIndex.Image2 = null;
            this.lblKeyIndex.ImageCount = 0;
            this.lblKeyIndex.Location = new System.Drawing.Point(6, 9);
            this.lblKeyIndex.Name = "lblKeyIndex";
            this.lblKeyIndex.Size = new System.Drawing.Size(66, 17);
            this.lblKeyIndex.TabIndex = 0;
            this.lblKeyIndex.Text = "Key Index: ";
            this.lblKeyIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageWPAPSK_KEY
            // 
            this.pageWPAPSK_KEY.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.pageWPAPSK_KEY.Controls.Add(this.ComboBKeyType2);
            this.pageWPAPSK_KEY.Controls.Add(this.EditEncryptionKey2);
            this.pageWPAPSK_KEY.Controls.Add(this.lblMessage2);
            this.pageWPAPSK_KEY.Controls.Add(this.lblKeyType2);
            this.pageWPAPSK_KEY.Controls.Add(this.lblKeyIndex1);
            this.pageWPAPSK_KEY.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.pageWPAPSK_KEY.Location = new System.Drawing.Point(0, 30);
            this.pageWPAPSK_KEY.Name = "pageWPAPSK_KEY";
            this.pageWPAPSK_KEY.Size = new System.Drawing.Size(429, 250);
            this.pageWPAPSK_KEY.TabIndex = 2;
            this.pageWPAPSK_KEY.TabName = "2";
            // 
            // ComboBKeyType2
            // 
            this.ComboBKeyType2.DroppedDown = false;
            this.ComboBKeyType2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ComboBKeyType2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.ComboBKeyType2.ImageCount = 0;
            this.ComboBKeyType2.Location = new System.Drawing.Point(74, 7);
            this.ComboBKeyType2.MaxDropDownItems = 8;
            this.ComboBKeyType2.MouseEntered = false;
            this.ComboBKeyType2.Name = "ComboBKeyType2";
            this.ComboBKeyType2.SelectedBackColor = System.Drawing.Color.FromArgb(78, 193, 251);
            this.ComboBKeyType2.SelectedIndex = -1;
            this.ComboBKeyType2.Size = new System.Drawing.Size(64, 25);
            this.ComboBKeyType2.TabIndex = 4;
            this.ComboBKeyType2.Visible = false;
            // 
            // EditEncryptionKey2
            // 
            this.EditEncryptionKey2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.EditEncryptionKey2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.EditEncryptionKey2.Location = new System.Drawing.Point(9, 63);
            this.EditEncryptionKey2.MaxLength = 64;
            this.EditEncryptionKey2.Name = "EditEncryptionKey2";
            this.EditEncryptionKey2.PasswordChar = '*';
            this.EditEncryptionKey2.Size = new System.Drawing.Size(381, 21);
            this.EditEncryptionKey2.TabIndex = 3;
            this.EditEncryptionKey2.Text = "";
            this.EditEncryptionKey2.TextChanged += new System.EventHandler(this.EditEncryptionKey2_TextChanged);
            // 
            // lblMessage2
            // 
            this.lblMessage2.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblMessage2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblMessage2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblMessage2.Image2 = null;
            this.lblMessage2.ImageCount = 0;
            this.lblMessage2.Location = new System.Drawing.Point(6, 98);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(410, 72);
            this.lblMessage2.TabIndex = 2;
            this.lblMessage2.Text = "label12";
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKeyType2
            // 
            this.lblKeyType2.AutoSize = true;
            this.lblKeyType2.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblKeyType2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblKeyType2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblKeyType2.Image2 = null;
            this.lblKeyType2.ImageCount = 0;
            this.lblKeyType2.Location = new System.Drawing.Point(6, 37);
            this.lblKeyType2.Name = "lblKeyType2";
            this.lblKeyType2.Size = new System.Drawing.Size(229, 17);
            this.lblKeyType2.TabIndex = 1;
            this.lblKeyType2.Text = "Wireless Secruity Password (WEP Key): ";
            this.lblKeyType2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKeyIndex1
            // 
            this.lblKeyIndex1.AutoSize = true;
            this.lblKeyIndex1.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblKeyIndex1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblKeyIndex1.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblKeyIndex1.Image2 = null;
            this.lblKeyIndex1.ImageCount = 0;
            this.lblKeyIndex1.Location = new System.Drawing.Point(6, 9);
            this.lblKeyIndex1.Name = "lblKeyIndex1";
            this.lblKeyIndex1.Size = new System.Drawing.Size(66, 17);
            this.lblKeyIndex1.TabIndex = 0;
            this.lblKeyIndex1.Text = "Key Index: ";
            this.lblKeyIndex1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblKeyIndex1.Visible = false;
            // 
            // pageMD5_LEAP_EAPFAST
            // 
            this.pageMD5_LEAP_EAPFAST.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.lblSelectPAC);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.lblCBPAC);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.lblPAC);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.CBPAC);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.CBCCKM);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.btnSelect);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.EditConfirmPassword2);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.EditPassword2);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.EditDomain2);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.EditUserName2);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.lblConfirmPassword2);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.lblPassword2);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.lblDomain2);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.lblUserName2);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.RBUser2);
            this.pageMD5_LEAP_EAPFAST.Controls.Add(this.RBSSO2);
            this.pageMD5_LEAP_EAPFAST.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.pageMD5_LEAP_EAPFAST.Location = new System.Drawing.Point(0, 30);
            this.pageMD5_LEAP_EAPFAST.Name = "pageMD5_LEAP_EAPFAST";
            this.pageMD5_LEAP_EAPFAST.Size = new System.Drawing.Size(429, 250);
            this.pageMD5_LEAP_EAPFAST.TabIndex = 3;
            this.pageMD5_LEAP_EAPFAST.TabName = "3";
            // 
            // lblSelectPAC
            // 
            this.lblSelectPAC.AutoSize = true;
            this.lblSelectPAC.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblSelectPAC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblSelectPAC.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblSelectPAC.Image2 = null;
            this.lblSelectPAC.ImageCount = 0;
            this.lblSelectPAC.Location = new System.Drawing.Point(154, 222);
            this.lblSelectPAC.Name = "lblSelectPAC";
            this.lblSelectPAC.Size = new System.Drawing.Size(44, 17);
            this.lblSelectPAC.TabIndex = 18;
            this.lblSelectPAC.Text = "label13";
            this.lblSelectPAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCBPAC
            // 
            this.lblCBPAC.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblCBPAC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblCBPAC.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblCBPAC.Image2 = null;
            this.lblCBPAC.ImageCount = 0;
            this.lblCBPAC.Location = new System.Drawing.Point(27, 176);
            this.lblCBPAC.Name = "lblCBPAC";
            this.lblCBPAC.Size = new System.Drawing.Size(272, 40);
            this.lblCBPAC.TabIndex = 16;
            this.lblCBPAC.Text = "label6";
            this.lblCBPAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPAC
            // 
            this.lblPAC.AutoSize = true;
            this.lblPAC.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblPAC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblPAC.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblPAC.Image2 = null;
            this.lblPAC.ImageCount = 0;
            this.lblPAC.Location = new System.Drawing.Point(27, 222);
            this.lblPAC.Name = "lblPAC";
            this.lblPAC.Size = new System.Drawing.Size(44, 17);
            this.lblPAC.TabIndex = 17;
            this.lblPAC.Text = "label13";
            this.lblPAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CBPAC
            // 
            this.CBPAC.AutoResize = false;
            this.CBPAC.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.CBPAC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CBPAC.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.CBPAC.Location = new System.Drawing.Point(9, 175);
            this.CBPAC.Name = "CBPAC";
            this.CBPAC.Size = new System.Drawing.Size(19, 14);
            this.CBPAC.TabIndex = 7;
            // 
            // CBCCKM
            // 
            this.CBCCKM.AutoResize = false;
            this.CBCCKM.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.CBCCKM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CBCCKM.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.CBCCKM.Location = new System.Drawing.Point(9, 151);
            this.CBCCKM.Name = "CBCCKM";
            this.CBCCKM.Size = new System.Drawing.Size(386, 14);
            this.CBCCKM.TabIndex = 6;
            this.CBCCKM.Text = "checkBox1";
            // 
            // btnSelect
            // 
            this.btnSelect.AutoResizeWithText = true;
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
            this.btnSelect.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnSelect.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSelect.Location = new System.Drawing.Point(311, 171);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(105, 26);
            this.btnSelect.TabIndex = 8;
            this.btnSelect.TabStop = false;
            this.btnSelect.Text = "button1";
            this.btnSelect.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // EditConfirmPassword2
            // 
            this.EditConfirmPassword2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.EditConfirmPassword2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.EditConfirmPassword2.Location = new System.Drawing.Point(147, 126);
            this.EditConfirmPassword2.MaxLength = 100;
            this.EditConfirmPassword2.Name = "EditConfirmPassword2";
            this.EditConfirmPassword2.PasswordChar = '*';
            this.EditConfirmPassword2.Size = new System.Drawing.Size(144, 21);
            this.EditConfirmPassword2.TabIndex = 5;
            this.EditConfirmPassword2.Text = "";
            // 
            // EditPassword2
            // 
            this.EditPassword2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.EditPassword2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.EditPassword2.Location = new System.Drawing.Point(147, 101);
            this.EditPassword2.MaxLength = 100;
            this.EditPassword2.Name = "EditPassword2";
            this.EditPassword2.PasswordChar = '*';
            this.EditPassword2.Size = new System.Drawing.Size(144, 21);
            this.EditPassword2.TabIndex = 4;
            this.EditPassword2.Text = "";
            // 
            // EditDomain2
            // 
            this.EditDomain2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.EditDomain2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.EditDomain2.Location = new System.Drawing.Point(147, 76);
            this.EditDomain2.MaxLength = 20;
            this.EditDomain2.Name = "EditDomain2";
            this.EditDomain2.Size = new System.Drawing.Size(144, 21);
            this.EditDomain2.TabIndex = 3;
            this.EditDomain2.Text = "";
            // 
            // EditUserName2
            // 
            this.EditUserName2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.EditUserName2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.EditUserName2.Location = new System.Drawing.Point(147, 51);
            this.EditUserName2.MaxLength = 60;
            this.EditUserName2.Name = "EditUserName2";
            this.EditUserName2.Size = new System.Drawing.Size(144, 21);
            this.EditUserName2.TabIndex = 2;
            this.EditUserName2.Text = "";
            // 
            // lblConfirmPassword2
            // 
            this.lblConfirmPassword2.AutoSize = true;
            this.lblConfirmPassword2.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblConfirmPassword2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblConfirmPassword2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblConfirmPassword2.Image2 = null;
            this.lblConfirmPassword2.ImageCount = 0;
            this.lblConfirmPassword2.Location = new System.Drawing.Point(27, 126);
            this.lblConfirmPassword2.Name = "lblConfirmPassword2";
            this.lblConfirmPassword2.Size = new System.Drawing.Size(37, 17);
            this.lblConfirmPassword2.TabIndex = 15;
            this.lblConfirmPassword2.Text = "label5";
            this.lblConfirmPassword2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPassword2
            // 
            this.lblPassword2.AutoSize = true;
            this.lblPassword2.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblPassword2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblPassword2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblPassword2.Image2 = null;
            this.lblPassword2.ImageCount = 0;
            this.lblPassword2.Location = new System.Drawing.Point(27, 101);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.Size = new System.Drawing.Size(37, 17);
            this.lblPassword2.TabIndex = 14;
            this.lblPassword2.Text = "label4";
            this.lblPassword2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDomain2
            // 
            this.lblDomain2.AutoSize = true;
            this.lblDomain2.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblDomain2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblDomain2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblDomain2.Image2 = null;
            this.lblDomain2.ImageCount = 0;
            this.lblDomain2.Location = new System.Drawing.Point(27, 73);
            this.lblDomain2.Name = "lblDomain2";
            this.lblDomain2.Size = new System.Drawing.Size(37, 17);
            this.lblDomain2.TabIndex = 13;
            this.lblDomain2.Text = "label3";
            this.lblDomain2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserName2
            // 
            this.lblUserName2.AutoSize = true;
            this.lblUserName2.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lblUserName2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblUserName2.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lblUserName2.Image2 = null;
            this.lblUserName2.ImageCount = 0;
            this.lblUserName2.Location = new System.Drawing.Point(27, 49);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
