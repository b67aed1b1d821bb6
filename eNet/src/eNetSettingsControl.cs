/*
 * A three-tab settings panel (general, network, CCXv4) whose controls are built in
 * InitializeComponent and then repositioned by initUI, so that each separator image follows its
 * heading label and the SSO and net-info group sits under Label4. Each settings button opens a
 * modal dialog and keeps it in a field only while it is showing, which lets ClosePage close
 * whatever dialog is still open. Window message 1267 makes the panel call LoadRegistry instead of
 * the base handler. m_pMultiLang is shared by text lookup, the CCXv4 dialog and disposal, so it
 * must be set before any of them run.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Alririo.Empowering.Windows.Forms;
using eNet.MultiLang;

namespace eNet
{
	/// <summary>
	/// Summary description for eNetSettingsControl.
	/// </summary>
	public partial class eNetSettingsControl : Alririo.Empowering.Windows.Forms.UserControl
	{
		/// <summary>
		/// Closes any settings dialog that is still open and clears its field. A field is null when
		/// its dialog is not showing, so calling this twice does nothing more.
		/// </summary>
		public void ClosePage()
		{
			//close all the open dialogs
			if ( m_pMessageForm != null )
			{
				m_pMessageForm.ClosePage();
				m_pMessageForm = null;
			}

			if ( m_pVPNSetting != null )
			{
				m_pVPNSetting.ClosePage();
				m_pVPNSetting = null;
			}

			if (m_pFrmNetInfo != null )
			{
				m_pFrmNetInfo.ClosePage();
				m_pFrmNetInfo = null;
			}
			
			if ( m_pfrmCCXv4Settings != null )
			{
				m_pfrmCCXv4Settings.ClosePage();
				m_pfrmCCXv4Settings = null;
			}

			if ( m_pfrmAIDGroups != null )
			{
				m_pfrmAIDGroups.ClosePage();
				m_pfrmAIDGroups = null;
			}
		}

		#region Class Variables

        /// <summary>
        /// Returned as-is by getCurrentDir.
        /// </summary>
        protected String m_currentDir;

        protected bool m_preSSOValue;	
        protected uint helpPID;

        /// <summary>
        /// Supplies localized strings through getText and the handle passed to CCXv4Settings.Open.
        /// Dispose releases it together with components.
        /// </summary>
        protected eNet.MultiLang.CMultiLang m_pMultiLang;

		#endregion		

		#region Control Events

        /// <summary>
        /// Message 1267 asks the panel to reload its settings from the registry; it is handled here
        /// and not passed to the base window procedure.
        /// </summary>
        protected  override void WndProc(ref Message pMsg)
        {
            switch ( pMsg.Msg )
            {
                case 1267:// WM_USER + 243
                    LoadRegistry();
                    break;

                default:
                    base.WndProc (ref pMsg);
                    break;
            }
        }		

		protected  override void  Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
                    // m_pMultiLang is disposed only when components is non-null, and it must be
                    // set before this runs.
                    m_pMultiLang.Dispose();

					components.Dispose();
				}
			}
			// The base class is disposed in both the explicit and the finalizer path, after this
			// control's own resources.
			base.Dispose( disposing );
		}
		#endregion        

		#region init
		/// <summary>
		/// Each dialog field is non-null only while its modal dialog is showing. A click handler
		/// sets it before ShowDialog and clears it afterwards, and ClosePage closes and clears any
		/// field that is still set.
		/// </summary>
		protected FrmMessage			m_pMessageForm;
		protected FrmVPNSettings		m_pVPNSetting;
		protected FrmNetInfo            m_pFrmNetInfo;	
		protected eNMWirelessMgrUI.CCXSetting	m_pfrmCCXv4Settings;
		protected FrmAIDGroups			m_pfrmAIDGroups;

		protected bool reverse;

		private Alririo.Empowering.Windows.Forms.TabControl Tab;
		private Alririo.Empowering.Windows.Forms.TabPage basic;
		private Alririo.Empowering.Windows.Forms.TabPage network;
		private Alririo.Empowering.Windows.Forms.PictureBox pictureBox1;
		private Alririo.Empowering.Windows.Forms.PictureBox pictureBox2;
		private Alririo.Empowering.Windows.Forms.PictureBox pictureBox3;
		private Alririo.Empowering.Windows.Forms.Label lblVPN;
		private Alririo.Empowering.Windows.Forms.Button btnVPNSetting;
		private Alririo.Empowering.Windows.Forms.Label Label5;
		private Alririo.Empowering.Windows.Forms.Label lblnetCards;
		private Alririo.Empowering.Windows.Forms.Label lblWiredNIC;
		private Alririo.Empowering.Windows.Forms.Label lblWirelessNIC;
		private Alririo.Empowering.Windows.Forms.Button btnSetting;
		private Alririo.Empowering.Windows.Forms.Button btnSetting1;
		private Alririo.Empowering.Windows.Forms.Label lblNetInfo;
		private Alririo.Empowering.Windows.Forms.Label Label4;
		private Alririo.Empowering.Windows.Forms.CheckBox UseSSO;
		private Alririo.Empowering.Windows.Forms.CheckBox AutoAssociation;
		private Alririo.Empowering.Windows.Forms.CheckBox AutoSwitch;
		private Alririo.Empowering.Windows.Forms.CheckBox AutoRun;
		private Alririo.Empowering.Windows.Forms.Button btnNetInfo;
		private Alririo.Empowering.Windows.Forms.Label lblAutoAssociation;
		private Alririo.Empowering.Windows.Forms.TabPage tabCCXv4;
		private Alririo.Empowering.Windows.Forms.PictureBox pictureBox4;
		private Alririo.Empowering.Windows.Forms.PictureBox pictureBox5;
		private Alririo.Empowering.Windows.Forms.Label lblCCXv4;
		private Alririo.Empowering.Windows.Forms.Button btnCCXv4Settings;
		private Alririo.Empowering.Windows.Forms.Button btnAIDGroup;
		private Alririo.Empowering.Windows.Forms.Label lblAIDGroup;
		private Alririo.Empowering.Windows.Forms.Label lblConfigCCXv4;
		private Alririo.Empowering.Windows.Forms.Label lblConfigAID;
		private System.ComponentModel.Container components;

		#endregion


		#region init
		/// <summary>
		/// Builds the three pages and wires the click, checked and visibility events. Layout is
		/// suspended on the tab control, each page and the panel until every property is set, then
		/// resumed with ResumeLayout(false) so no layout pass is forced. initUI later moves several
		/// of these controls, so the positions set here are only starting values.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(eNetSettingsControl));
			this.Tab = new Alririo.Empowering.Windows.Forms.TabControl();
			this.basic = new Alririo.Empowering.Windows.Forms.TabPage();
			this.lblAutoAssociation = new Alririo.Empowering.Windows.Forms.Label();
			this.btnNetInfo = new Alririo.Empowering.Windows.Forms.Button();
			this.lblNetInfo = new Alririo.Empowering.Windows.Forms.Label();
			this.Label4 = new Alririo.Empowering.Windows.Forms.Label();
			this.UseSSO = new Alririo.Empowering.Windows.Forms.CheckBox();
			this.AutoAssociation = new Alririo.Empowering.Windows.Forms.CheckBox();
			this.AutoSwitch = new Alririo.Empowering.Windows.Forms.CheckBox();
			this.AutoRun = new Alririo.Empowering.Windows.Forms.CheckBox();
			this.pictureBox1 = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.network = new Alririo.Empowering.Windows.Forms.TabPage();
			this.btnSetting1 = new Alririo.Empowering.Windows.Forms.Button();
			this.btnSetting = new Alririo.Empowering.Windows.Forms.Button();
			this.lblWirelessNIC = new Alririo.Empowering.Windows.Forms.Label();
			this.lblWiredNIC = new Alririo.Empowering.Windows.Forms.Label();
			this.lblnetCards = new Alririo.Empowering.Windows.Forms.Label();
			this.Label5 = new Alririo.Empowering.Windows.Forms.Label();
			this.lblVPN = new Alririo.Empowering.Windows.Forms.Label();
			this.btnVPNSetting = new Alririo.Empowering.Windows.Forms.Button();
			this.pictureBox2 = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.pictureBox3 = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.tabCCXv4 = new Alririo.Empowering.Windows.Forms.TabPage();
			this.btnAIDGroup = new Alririo.Empowering.Windows.Forms.Button();
			this.lblConfigAID = new Alririo.Empowering.Windows.Forms.Label();
			this.lblAIDGroup = new Alririo.Empowering.Windows.Forms.Label();
			this.lblConfigCCXv4 = new Alririo.Empowering.Windows.Forms.Label();
			this.lblCCXv4 = new Alririo.Empowering.Windows.Forms.Label();
			this.btnCCXv4Settings = new Alririo.Empowering.Windows.Forms.Button();
			this.pictureBox4 = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.pictureBox5 = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.Tab.SuspendLayout();
			this.basic.SuspendLayout();
			this.network.SuspendLayout();
			this.tabCCXv4.SuspendLayout();
			this.SuspendLayout();
			// 
			// Tab
			// 
			this.Tab.Controls.Add(this.basic);
			this.Tab.Controls.Add(this.network);
			this.Tab.Controls.Add(this.tabCCXv4);
			this.Tab.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.Tab.Location = new System.Drawing.Point(0, 0);
			this.Tab.Name = "Tab";
			this.Tab.SelectedIndex = 0;
			this.Tab.Size = new System.Drawing.Size(497, 439);
			this.Tab.TabIndex = 0;
			// 
			// basic
			// 
			this.basic.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.basic.Controls.Add(this.lblAutoAssociation);
			this.basic.Controls.Add(this.btnNetInfo);
			this.basic.Controls.Add(this.lblNetInfo);
			this.basic.Controls.Add(this.Label4);
			this.basic.Controls.Add(this.UseSSO);
			this.basic.Controls.Add(this.AutoAssociation);
			this.basic.Controls.Add(this.AutoSwitch);
			this.basic.Controls.Add(this.AutoRun);
			this.basic.Controls.Add(this.pictureBox1);
			this.basic.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.basic.Location = new System.Drawing.Point(0, 30);
			this.basic.Name = "basic";
			this.basic.Size = new System.Drawing.Size(497, 409);
			this.basic.TabIndex = 0;
			this.basic.TabName = "General ";
			// 
			// lblAutoAssociation
			// 
			this.lblAutoAssociation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblAutoAssociation.DrawLine = false;
			this.lblAutoAssociation.Enabled = false;
			this.lblAutoAssociation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblAutoAssociation.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblAutoAssociation.Image2 = null;
			this.lblAutoAssociation.ImageCount = 0;
			this.lblAutoAssociation.Location = new System.Drawing.Point(62, 83);
			this.lblAutoAssociation.Name = "lblAutoAssociation";
			this.lblAutoAssociation.Size = new System.Drawing.Size(406, 28);
			this.lblAutoAssociation.TabIndex = 8;
			this.lblAutoAssociation.Text = "label3";
			this.lblAutoAssociation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblAutoAssociation.Click += new System.EventHandler(this.lblAutoAssociation_Click);
			// 
			// btnNetInfo
			// 
			this.btnNetInfo.AutoResizeWithText = true;
			this.btnNetInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.btnNetInfo.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnNetInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnNetInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnNetInfo.Location = new System.Drawing.Point(25, 306);
			this.btnNetInfo.Name = "btnNetInfo";
			this.btnNetInfo.Size = new System.Drawing.Size(105, 26);
			this.btnNetInfo.TabIndex = 7;
			this.btnNetInfo.Text = "button1";
			this.btnNetInfo.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnNetInfo.Click += new System.EventHandler(this.btnNetInfo_Click);
			// 
			// lblNetInfo
			// 
			this.lblNetInfo.AutoSize = true;
			this.lblNetInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblNetInfo.DrawLine = false;
			this.lblNetInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblNetInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblNetInfo.Image2 = null;
			this.lblNetInfo.ImageCount = 0;
			this.lblNetInfo.Location = new System.Drawing.Point(21, 272);
			this.lblNetInfo.Name = "lblNetInfo";
			this.lblNetInfo.Size = new System.Drawing.Size(40, 17);
			this.lblNetInfo.TabIndex = 5;
			this.lblNetInfo.Text = "label2";
			this.lblNetInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label4
			// 
			this.Label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.Label4.DrawLine = false;
			this.Label4.Enabled = false;
			this.Label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.Label4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.Label4.Image2 = null;
			this.Label4.ImageCount = 0;
			this.Label4.Location = new System.Drawing.Point(58, 114);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(414, 42);
			this.Label4.TabIndex = 4;
			this.Label4.Text = "label1";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UseSSO
            // 
			this.UseSSO.AutoResize = true;
			this.UseSSO.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.UseSSO.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.UseSSO.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.UseSSO.Location = new System.Drawing.Point(25, 234);
			this.UseSSO.Name = "UseSSO";
			this.UseSSO.Size = new System.Drawing.Size(72, 18);
			this.UseSSO.TabIndex = 3;
			this.UseSSO.Text = "UseSSO";
			this.UseSSO.CheckedChanged += new System.EventHandler(this.UseSSO_CheckedChanged);
			// 
			// AutoAssociation
			// 
			this.AutoAssociation.AutoResize = false;
			this.AutoAssociation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.AutoAssociation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.AutoAssociation.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.AutoAssociation.Location = new System.Drawing.Point(45, 81);
			this.AutoAssociation.Name = "AutoAssociation";
			this.AutoAssociation.Size = new System.Drawing.Size(19, 24);
			this.AutoAssociation.TabIndex = 2;
			this.AutoAssociation.CheckedChanged += new System.EventHandler(this.AutoAssociation_CheckedChanged);
			// 
			// AutoSwitch
			// 
			this.AutoSwitch.AutoResize = true;
			this.AutoSwitch.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.AutoSwitch.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.AutoSwitch.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.AutoSwitch.Location = new System.Drawing.Point(25, 55);
			this.AutoSwitch.Name = "AutoSwitch";
			this.AutoSwitch.Size = new System.Drawing.Size(84, 18);
			this.AutoSwitch.TabIndex = 1;
			this.AutoSwitch.Text = "checkBox2";
			this.AutoSwitch.CheckedChanged += new System.EventHandler(this.AutoSwitch_CheckedChanged);
			// 
			// AutoRun
			// 
			this.AutoRun.AutoResize = false;
			this.AutoRun.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.AutoRun.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.AutoRun.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.AutoRun.Location = new System.Drawing.Point(25, 25);
			this.AutoRun.Name = "AutoRun";
			this.AutoRun.Size = new System.Drawing.Size(445, 28);
			this.AutoRun.TabIndex = 0;
			this.AutoRun.Text = "checkBox1";
			this.AutoRun.CheckedChanged += new System.EventHandler(this.AutoRun_CheckedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(108, 284);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(351, 2);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// network
			// 
			this.network.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.network.Controls.Add(this.btnSetting1);
			this.network.Controls.Add(this.btnSetting);
			this.network.Controls.Add(this.lblWirelessNIC);
			this.network.Controls.Add(this.lblWiredNIC);
			this.network.Controls.Add(this.lblnetCards);
			this.network.Controls.Add(this.Label5);
			this.network.Controls.Add(this.lblVPN);
			this.network.Controls.Add(this.btnVPNSetting);
			this.network.Controls.Add(this.pictureBox2);
			this.network.Controls.Add(this.pictureBox3);
			this.network.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.network.Location = new System.Drawing.Point(0, 30);
			this.network.Name = "network";
			this.network.Size = new System.Drawing.Size(497, 409);
			this.network.TabIndex = 1;
			this.network.TabName = "Network ";
			// 
			// btnSetting1
			// 
			this.btnSetting1.AutoResizeWithText = true;
			this.btnSetting1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.btnSetting1.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnSetting1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnSetting1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnSetting1.Location = new System.Drawing.Point(365, 189);
			this.btnSetting1.Name = "btnSetting1";
			this.btnSetting1.Size = new System.Drawing.Size(105, 26);
			this.btnSetting1.TabIndex = 18;
			this.btnSetting1.Text = "button4";
			this.btnSetting1.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnSetting1.Click += new System.EventHandler(this.btnSetting1_Click);
			// 
			// btnSetting
			// 
			this.btnSetting.AutoResizeWithText = true;
			this.btnSetting.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.btnSetting.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnSetting.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnSetting.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnSetting.Location = new System.Drawing.Point(365, 139);
			this.btnSetting.Name = "btnSetting";
			this.btnSetting.Size = new System.Drawing.Size(105, 26);
			this.btnSetting.TabIndex = 17;
			this.btnSetting.Text = "button3";
			this.btnSetting.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
			// 
			// lblWirelessNIC
			// 
			this.lblWirelessNIC.AutoSize = true;
			this.lblWirelessNIC.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblWirelessNIC.DrawLine = false;
			this.lblWirelessNIC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblWirelessNIC.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblWirelessNIC.Image2 = null;
			this.lblWirelessNIC.ImageCount = 0;
			this.lblWirelessNIC.Location = new System.Drawing.Point(23, 141);
			this.lblWirelessNIC.Name = "lblWirelessNIC";
			this.lblWirelessNIC.Size = new System.Drawing.Size(37, 17);
			this.lblWirelessNIC.TabIndex = 16;
			this.lblWirelessNIC.Text = "label8";
			this.lblWirelessNIC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblWiredNIC
			// 
			this.lblWiredNIC.AutoSize = true;
			this.lblWiredNIC.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblWiredNIC.DrawLine = false;
			this.lblWiredNIC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblWiredNIC.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblWiredNIC.Image2 = null;
			this.lblWiredNIC.ImageCount = 0;
			this.lblWiredNIC.Location = new System.Drawing.Point(23, 191);
			this.lblWiredNIC.Name = "lblWiredNIC";
			this.lblWiredNIC.Size = new System.Drawing.Size(37, 17);
			this.lblWiredNIC.TabIndex = 15;
			this.lblWiredNIC.Text = "label7";
			this.lblWiredNIC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblnetCards
			// 
			this.lblnetCards.AutoSize = true;
			this.lblnetCards.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblnetCards.DrawLine = false;
			this.lblnetCards.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblnetCards.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblnetCards.Image2 = null;
			this.lblnetCards.ImageCount = 0;
			this.lblnetCards.Location = new System.Drawing.Point(22, 111);
			this.lblnetCards.Name = "lblnetCards";
			this.lblnetCards.Size = new System.Drawing.Size(40, 17);
			this.lblnetCards.TabIndex = 14;
			this.lblnetCards.Text = "label6";
			this.lblnetCards.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.Label5.DrawLine = false;
			this.Label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.Label5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.Label5.Image2 = null;
			this.Label5.ImageCount = 0;
			this.Label5.Location = new System.Drawing.Point(22, 55);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(37, 17);
			this.Label5.TabIndex = 13;
			this.Label5.Text = "label5";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVPN
			// 
			this.lblVPN.AutoSize = true;
			this.lblVPN.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblVPN.DrawLine = false;
			this.lblVPN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblVPN.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblVPN.Image2 = null;
			this.lblVPN.ImageCount = 0;
			this.lblVPN.Location = new System.Drawing.Point(22, 25);
			this.lblVPN.Name = "lblVPN";
			this.lblVPN.Size = new System.Drawing.Size(40, 17);
			this.lblVPN.TabIndex = 11;
			this.lblVPN.Text = "label4";
			this.lblVPN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnVPNSetting
			// 
			this.btnVPNSetting.AutoResizeWithText = true;
			this.btnVPNSetting.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.btnVPNSetting.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnVPNSetting.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnVPNSetting.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnVPNSetting.Location = new System.Drawing.Point(365, 54);
			this.btnVPNSetting.Name = "btnVPNSetting";
			this.btnVPNSetting.Size = new System.Drawing.Size(105, 26);
			this.btnVPNSetting.TabIndex = 10;
			this.btnVPNSetting.Text = "button2";
			this.btnVPNSetting.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnVPNSetting.Click += new System.EventHandler(this.btnVPNSetting_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(87, 124);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(382, 2);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 9;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(47, 38);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(422, 2);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 12;
			this.pictureBox3.TabStop = false;
			// 
			// tabCCXv4
			// 
			this.tabCCXv4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.tabCCXv4.Controls.Add(this.btnAIDGroup);
			this.tabCCXv4.Controls.Add(this.lblConfigAID);
			this.tabCCXv4.Controls.Add(this.lblAIDGroup);
			this.tabCCXv4.Controls.Add(this.lblConfigCCXv4);
			this.tabCCXv4.Controls.Add(this.lblCCXv4);
			this.tabCCXv4.Controls.Add(this.btnCCXv4Settings);
			this.tabCCXv4.Controls.Add(this.pictureBox4);
			this.tabCCXv4.Controls.Add(this.pictureBox5);
			this.tabCCXv4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.tabCCXv4.Location = new System.Drawing.Point(0, 30);
			this.tabCCXv4.Name = "tabCCXv4";
			this.tabCCXv4.Size = new System.Drawing.Size(497, 409);
			this.tabCCXv4.TabIndex = 2;
			this.tabCCXv4.TabName = "CCXv4 ";
			// 
			// btnAIDGroup
			// 
			this.btnAIDGroup.AutoResizeWithText = true;
			this.btnAIDGroup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.btnAIDGroup.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnAIDGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnAIDGroup.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnAIDGroup.Location = new System.Drawing.Point(365, 139);
			this.btnAIDGroup.Name = "btnAIDGroup";
			this.btnAIDGroup.Size = new System.Drawing.Size(105, 26);
			this.btnAIDGroup.TabIndex = 25;
			this.btnAIDGroup.Text = "Settings";
			this.btnAIDGroup.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnAIDGroup.Click += new System.EventHandler(this.btnAIDGroup_Click);
			// 
			// lblConfigAID
			// 
			this.lblConfigAID.AutoSize = true;
			this.lblConfigAID.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblConfigAID.DrawLine = false;
			this.lblConfigAID.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblConfigAID.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblConfigAID.Image2 = null;
			this.lblConfigAID.ImageCount = 0;
			this.lblConfigAID.Location = new System.Drawing.Point(23, 141);
			this.lblConfigAID.Name = "lblConfigAID";
			this.lblConfigAID.Size = new System.Drawing.Size(237, 17);
			this.lblConfigAID.TabIndex = 24;
			this.lblConfigAID.Text = "Configure EAP-FAST A-ID groups settings";
			this.lblConfigAID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAIDGroup
			// 
			this.lblAIDGroup.AutoSize = true;
			this.lblAIDGroup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblAIDGroup.DrawLine = false;
			this.lblAIDGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblAIDGroup.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblAIDGroup.Image2 = null;
			this.lblAIDGroup.ImageCount = 0;
			this.lblAIDGroup.Location = new System.Drawing.Point(22, 111);
			this.lblAIDGroup.Name = "lblAIDGroup";
			this.lblAIDGroup.Size = new System.Drawing.Size(70, 17);
			this.lblAIDGroup.TabIndex = 23;
			this.lblAIDGroup.Text = "A-ID Group";
			this.lblAIDGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblConfigCCXv4
			// 
			this.lblConfigCCXv4.AutoSize = true;
			this.lblConfigCCXv4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblConfigCCXv4.DrawLine = false;
			this.lblConfigCCXv4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblConfigCCXv4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblConfigCCXv4.Image2 = null;
			this.lblConfigCCXv4.ImageCount = 0;
			this.lblConfigCCXv4.Location = new System.Drawing.Point(22, 55);
			this.lblConfigCCXv4.Name = "lblConfigCCXv4";
			this.lblConfigCCXv4.Size = new System.Drawing.Size(150, 17);
			this.lblConfigCCXv4.TabIndex = 22;
			this.lblConfigCCXv4.Text = "Configure CCX v4 settings";
			this.lblConfigCCXv4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCCXv4
			// 
			this.lblCCXv4.AutoSize = true;
			this.lblCCXv4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblCCXv4.DrawLine = false;
			this.lblCCXv4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblCCXv4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblCCXv4.Image2 = null;
			this.lblCCXv4.ImageCount = 0;
			this.lblCCXv4.Location = new System.Drawing.Point(22, 25);
			this.lblCCXv4.Name = "lblCCXv4";
			this.lblCCXv4.Size = new System.Drawing.Size(48, 17);
			this.lblCCXv4.TabIndex = 20;
			this.lblCCXv4.Text = "CCX v4";
			this.lblCCXv4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCCXv4Settings
			// 
			this.btnCCXv4Settings.AutoResizeWithText = true;
			this.btnCCXv4Settings.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.btnCCXv4Settings.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnCCXv4Settings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnCCXv4Settings.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnCCXv4Settings.Location = new System.Drawing.Point(365, 54);
			this.btnCCXv4Settings.Name = "btnCCXv4Settings";
			this.btnCCXv4Settings.Size = new System.Drawing.Size(105, 26);
			this.btnCCXv4Settings.TabIndex = 19;
			this.btnCCXv4Settings.Text = "Settings";
			this.btnCCXv4Settings.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnCCXv4Settings.Click += new System.EventHandler(this.btnCCXv4Settings_Click);
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(87, 124);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(382, 2);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 18;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(47, 38);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(422, 2);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox5.TabIndex = 21;
			this.pictureBox5.TabStop = false;
			// 
			// eNetSettingsControl
			// 
			this.Controls.Add(this.Tab);
			this.Name = "eNetSettingsControl";
			this.Size = new System.Drawing.Size(497, 439);
			this.VisibleChanged += new System.EventHandler(this.eNetSettingsControl_VisibleChanged);
			this.Tab.ResumeLayout(false);
			this.basic.ResumeLayout(false);
			this.network.ResumeLayout(false);
			this.tabCCXv4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion		

		#region UI Function
		/// <summary>
		/// Returns the localized text for the tag from the multi-language helper, so m_pMultiLang
		/// must already be set.
		/// </summary>
		private String getText(String tag)
		{
			return m_pMultiLang.getText(tag);
		}
		
		/// <summary>
		/// Separators are placed at run time because the heading labels auto-size to their text.
		/// Each separator starts 3 px right of its label and ends 25 px inside the panel's right
		/// edge. Example: lblNetInfo at X 21 with width 40 gives X 64, and a 497 px panel gives
		/// width 497 - 25 - 64 = 408.
		/// </summary>
		private void initUI()
		{
			Point newPoint;
			Size newSize;

			newPoint = pictureBox1.Location;
			
            //[BEGIN] Align picture box with label

			newPoint.X = lblNetInfo.Location.X + lblNetInfo.Size.Width + 3;

			pictureBox1.Location = newPoint;
			newSize = pictureBox1.Size;
			// The width is taken from the panel's current width, so the result depends on how
			// large the control is when this runs.
			newSize.Width = -25 - newPoint.X + Size.Width;
			pictureBox1.Size = newSize;

			newPoint = pictureBox2.Location;
			// On the network tab, pictureBox2 follows lblnetCards and pictureBox3 follows lblVPN,
			// using the same 3 px gap and 25 px right margin.
			newPoint.X = lblnetCards.Location.X + lblnetCards.Size.Width + 3;
			pictureBox2.Location = newPoint;
			newSize = pictureBox2.Size;
			newSize.Width = -25 - newPoint.X + Size.Width;
			pictureBox2.Size = newSize;

			newPoint = pictureBox3.Location;
			newPoint.X = lblVPN.Location.X + lblVPN.Size.Width + 3;
			pictureBox3.Location = newPoint;
			newSize = pictureBox3.Size;
			newSize.Width = -25 - newPoint.X + Size.Width;
			pictureBox3.Size = newSize;

			// The CCXv4 tab repeats the pattern: pictureBox4 follows lblAIDGroup and pictureBox5
			// follows lblCCXv4.
			newPoint = pictureBox4.Location;
			newPoint.X = lblAIDGroup.Location.X + lblAIDGroup.Size.Width + 3;
			pictureBox4.Location = newPoint;
			newSize = pictureBox4.Size;
			newSize.Width = -25 - newPoint.X + Size.Width;
			pictureBox4.Size = newSize;

			newPoint = pictureBox5.Location;
			newPoint.X = lblCCXv4.Location.X + lblCCXv4.Size.Width + 3;
			pictureBox5.Location = newPoint;
			newSize = pictureBox5.Size;
			newSize.Width = -25 - newPoint.X + Size.Width;
			pictureBox5.Size = newSize;

			//[END]Align picture box with label

			//[BEGIN] Move all components deal with using SSO & NetInfo

			newPoint = UseSSO.Location;
			// OffsetY moves the SSO/NetInfo group so that UseSSO sits 7 px below the bottom of
			// Label4, whatever Label4's height is. Example: Label4 at Y 114, height 42 and UseSSO
			// at Y 234 give 7 - 234 + 42 + 114 = -71, so UseSSO moves to Y 163.
			int OffsetY = 7 - newPoint.Y + Label4.Size.Height + Label4.Location.Y;
			newPoint.Y += OffsetY;
			UseSSO.Location = newPoint;

			// The same offset is applied to the label, separator and button under UseSSO so the
			// group keeps its spacing; the separator is shifted after its X and width were set
			// above.
			newPoint = lblNetInfo.Location;
			newPoint.Y += OffsetY;
			lblNetInfo.Location = newPoint;


			newPoint = pictureBox1.Location;
			newPoint.Y += OffsetY;
			pictureBox1.Location = newPoint;

			newPoint = btnNetInfo.Location;
			newPoint.Y += OffsetY;
			btnNetInfo.Location = newPoint;
			// [END]
			Tab.SelectedIndex = 0;	
		}
	
		#endregion

		#region Member Function

		/// <summary>
		/// Returns null until m_currentDir is assigned.
		/// </summary>
		private String getCurrentDir()
		{
			return m_currentDir;
		}
		#endregion

		#region Control Events

		/// <summary>
		/// Clicking the text label toggles the checkbox next to it, because the checkbox is sized
		/// to show only its box.
		/// </summary>
		private void lblAutoAssociation_Click(object sender, System.EventArgs e)
		{
			if ( AutoAssociation.Checked )
			{
				AutoAssociation.Checked = false;
			}
			else
			{
				AutoAssociation.Checked = true;
			}
		}

		/// <summary>
		/// A new dialog is created on each click, so no state carries over from the previous time
		/// it was shown.
		/// </summary>
		private void btnVPNSetting_Click(object sender, System.EventArgs e)
		{
			//[Implementation] Show the VPN setting dialog
			m_pVPNSetting = new FrmVPNSettings();
            // ShowDialog blocks until the dialog closes, so the field holds the dialog only while
            // it is open. ClosePage relies on this.
            m_pVPNSetting.ShowDialog(this);
            //[Implementation] End
            if (m_pVPNSetting != null)
                m_pVPNSetting.Dispose();
            
			// Cleared after disposal, so a later ClosePage call skips this dialog.
			m_pVPNSetting = null;
		}

		private void btnNetInfo_Click(object sender, System.EventArgs e)
		{
			//[Implementation] Show the net info dialog
			m_pFrmNetInfo = new FrmNetInfo();
			// Passing this as the owner keeps the dialog tied to this control's window while it is
			// modal.
			m_pFrmNetInfo.ShowDialog(this);
			//[Implementation] End
			if (m_pFrmNetInfo != null)
				m_pFrmNetInfo.Dispose();

			// Clearing the field restores the rule that a set field means an open dialog.
			m_pFrmNetInfo = null;
		}

        private void eNetSettingsControl_VisibleChanged(object sender, System.EventArgs e)
        {
            // Each time the panel is shown, the first tab is selected again.
            if ( this.Visible == true )
                Tab.SelectedIndex = 0;			
        }			
		#endregion

		#region CCXv4 Function
		private void btnCCXv4Settings_Click(object sender, System.EventArgs e)
		{
			// Open takes the multi-language handle, so m_pMultiLang must be set before this button
			// is clicked. The returned form is held in the field until ShowDialog returns.
			m_pfrmCCXv4Settings = CCXv4Settings.Open(m_pMultiLang.getHandle());
			m_pfrmCCXv4Settings.StartPosition = FormStartPosition.CenterScreen;
			// This dialog is centred on the screen and has no owner, unlike the VPN and net info
			// dialogs.
			m_pfrmCCXv4Settings.ShowDialog();
			// Cleared once the dialog has closed, so ClosePage does not act on a form that is
			// already closed.
			m_pfrmCCXv4Settings = null;
		}

		private void btnAIDGroup_Click(object sender, System.EventArgs e)
		{
			// A fresh dialog is built on every click and is not given an owner window.
			m_pfrmAIDGroups = new FrmAIDGroups();
			m_pfrmAIDGroups.StartPosition = FormStartPosition.CenterScreen;
			// Same pattern as the CCXv4 dialog: the field is set only while the modal dialog is
			// open.
			m_pfrmAIDGroups.ShowDialog();
			// Clearing the field here means ClosePage only ever sees this dialog while it is
			// actually showing.
			m_pfrmAIDGroups = null;
		}
		#endregion



	}

}
