/*
 * Shows a dialog with a CCX checkbox and two sub-option checkboxes (radio management and
 * mix-cell), each sub-option with a translated description label. The caller constructs it with a
 * language handle and seeds the m_ flag fields through the set methods. CCXSetting_Load then
 * copies those flags into the checkboxes. While the dialog is open, toggling the CCX box enables
 * or greys out the sub-options. btnOK_Click copies the checkbox states back into the same fields,
 * which the caller reads through the is methods; every bool crossing the interop boundary is
 * marshalled as a one-byte value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Alririo.Empowering.Windows.Forms;

namespace eNMWirelessMgrUI
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class CCXSetting : Alririo.Empowering.Windows.Forms.Dialog
	{
		/// <summary>
		/// Kept only so initText can pass it to Module.TranslateMultiLangInstance; it is assigned
		/// in the constructor before initText runs.
		/// </summary>
		private int m_iMultiLangHandle = 0;
		private bool m_isEnableCCXCB = false;
		private bool m_isEnableRadioCB = false;
		private bool m_isEnableMixCellCB = false;
		/// <summary>
		/// Set to true only by btnOK_Click; closing through btnCancel_Click leaves it false.
		/// </summary>
		private bool m_isOKPressed = false;
		private bool m_isEnableCCKM = false;
		private bool m_isType = false;

		/// <summary>
		/// Returned as a one-byte boolean for interop callers.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool isOKPressed()
		{
			return m_isOKPressed;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isEnableRadioCB()
		{
			return m_isEnableRadioCB;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isEnableMixCell()
		{
			return m_isEnableMixCellCB;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isEnableCCXCB()
		{
			// Before OK this returns whatever setCCXCB stored; after OK it returns the checkbox
			// state.
			return m_isEnableCCXCB;
		}

		public void setCCXCB([MarshalAs(UnmanagedType.U1)] bool Mode)
		{
			m_isEnableCCXCB = Mode;
		}
		public void setMixCellCB([MarshalAs(UnmanagedType.U1)] bool Mode)
		{
			m_isEnableMixCellCB = Mode;
		}

		public void setRadioCB([MarshalAs(UnmanagedType.U1)] bool Mode)
		{
			m_isEnableRadioCB = Mode;
		}

		/// <summary>
		/// CCKM has no box here; the value set is handed back as it was.
		/// </summary>
		public void setCCKM([MarshalAs(UnmanagedType.U1)] bool Mode)
		{
			m_isEnableCCKM = Mode;
		}

		/// <summary>
		/// True when the AP's 802.1x method can use CCKM (LEAP, TLS, PEAP, EAP-FAST).
		/// </summary>
		public void setType([MarshalAs(UnmanagedType.U1)] bool Mode)
		{
			m_isType = Mode;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isEnableCCKM()
		{
			return m_isEnableCCKM;
		}

		/// <summary>
		/// The two description labels have no designer text; they come from the string table
		/// through the caller's language handle.
		/// </summary>
		private void initText()
		{
			// Each label is registered by its native window handle, read as an int, together with
			// a string-table key; reading Handle forces the handle to be created if it does not
			// exist yet.
			Module.RegisterMultiLangInstance(lblRadioMgr.Handle.ToInt32(), "CCXSetting_lblRadioMgr");
			Module.RegisterMultiLangInstance(lblMixCell.Handle.ToInt32(), "CCXSetting_lblMixCell");
			Module.TranslateMultiLangInstance(m_iMultiLangHandle);
		}

		/// <summary>
		/// Radio management and mix-cell are only editable while CCX support is checked.
		/// </summary>
		private void enableCCXSettings()
		{
			enableRadioMgrCheckBox.Enabled = true;
			lblRadioMgr.Enabled = true;
			enableMixCellCheckBox.Enabled = true;
			lblMixCell.Enabled = true;
		}

		/// <summary>
		/// Only Enabled changes, never Checked. For example, if CCX and radio management are both
		/// checked and the user unchecks CCX and presses OK, CCX is reported false and radio
		/// management true.
		/// </summary>
		private void disableCCXSettings()
		{
			enableRadioMgrCheckBox.Enabled = false;
			lblRadioMgr.Enabled = false;
			enableMixCellCheckBox.Enabled = false;
			lblMixCell.Enabled = false;
		}

		public CCXSetting(int iMultiLangHandle)
		{
			//
			// Required for Windows Form Designer support
			//
			m_iMultiLangHandle = iMultiLangHandle;
			// m_isEnableCCKM and m_isType are not reset here and keep their false initial values
			// until setCCKM or setType is called.
			m_isEnableCCXCB = false;
			m_isEnableRadioCB = false;
			m_isEnableMixCellCB = false;
			m_isOKPressed = false;
			// The fields are set before the controls exist. initText runs after
			// InitializeComponent so the controls it labels are already created.
			InitializeComponent();
			initText();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)]bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base dispose runs for both disposing values; components is released only when
			// disposing is true.
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CCXSetting));
			this.enableCCXCheckBox = new Alririo.Empowering.Windows.Forms.CheckBox();
			this.enableRadioMgrCheckBox = new Alririo.Empowering.Windows.Forms.CheckBox();
			this.enableMixCellCheckBox = new Alririo.Empowering.Windows.Forms.CheckBox();
			this.btnOK = new Alririo.Empowering.Windows.Forms.Button();
			this.btnCancel = new Alririo.Empowering.Windows.Forms.Button();
			this.lblRadioMgr = new Alririo.Empowering.Windows.Forms.Label();
			this.lblMixCell = new Alririo.Empowering.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// enableCCXCheckBox
			// 
			this.enableCCXCheckBox.AutoResize = false;
			this.enableCCXCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.enableCCXCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.enableCCXCheckBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.enableCCXCheckBox.Location = new System.Drawing.Point(24, 43);
			this.enableCCXCheckBox.Name = "enableCCXCheckBox";
			this.enableCCXCheckBox.Size = new System.Drawing.Size(408, 24);
			this.enableCCXCheckBox.TabIndex = 1;
			this.enableCCXCheckBox.Text = "Enable Cisco Compatible Extensions Support (CCX)";
			this.enableCCXCheckBox.CheckedChanged += new System.EventHandler(this.enableCCXCheckBox_CheckedChanged);
			// 
			// enableRadioMgrCheckBox
			// 
			this.enableRadioMgrCheckBox.AutoResize = false;
			this.enableRadioMgrCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.enableRadioMgrCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.enableRadioMgrCheckBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.enableRadioMgrCheckBox.Location = new System.Drawing.Point(44, 67);
			this.enableRadioMgrCheckBox.Name = "enableRadioMgrCheckBox";
			this.enableRadioMgrCheckBox.Size = new System.Drawing.Size(372, 24);
			this.enableRadioMgrCheckBox.TabIndex = 2;
			this.enableRadioMgrCheckBox.Text = "Enable Radio Management";
			// 
			// enableMixCellCheckBox
			// 
			this.enableMixCellCheckBox.AutoResize = false;
			this.enableMixCellCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.enableMixCellCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.enableMixCellCheckBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.enableMixCellCheckBox.Location = new System.Drawing.Point(44, 193);
			this.enableMixCellCheckBox.Name = "enableMixCellCheckBox";
			this.enableMixCellCheckBox.Size = new System.Drawing.Size(356, 24);
			this.enableMixCellCheckBox.TabIndex = 3;
			this.enableMixCellCheckBox.Text = "Enable Mix-Cell Mode";
			// 
			// btnOK
			// 
			this.btnOK.AutoResizeWithText = true;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnOK.Location = new System.Drawing.Point(212, 352);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(105, 26);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "Ok";
			this.btnOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoResizeWithText = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnCancel.Location = new System.Drawing.Point(322, 352);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 26);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblRadioMgr
			// 
			this.lblRadioMgr.BackColor = System.Drawing.Color.Transparent;
			this.lblRadioMgr.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblRadioMgr.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblRadioMgr.Image2 = null;
			this.lblRadioMgr.ImageCount = 0;
			this.lblRadioMgr.Location = new System.Drawing.Point(44, 93);
			this.lblRadioMgr.Name = "lblRadioMgr";
			this.lblRadioMgr.Size = new System.Drawing.Size(352, 83);
			this.lblRadioMgr.TabIndex = 8;
			this.lblRadioMgr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMixCell
			// 
			this.lblMixCell.BackColor = System.Drawing.Color.Transparent;
			this.lblMixCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblMixCell.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblMixCell.Image2 = null;
			this.lblMixCell.ImageCount = 0;
			this.lblMixCell.Location = new System.Drawing.Point(44, 219);
			this.lblMixCell.Name = "lblMixCell";
			this.lblMixCell.Size = new System.Drawing.Size(352, 125);
			this.lblMixCell.TabIndex = 9;
			this.lblMixCell.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CCXSetting
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
			this.ClientSize = new System.Drawing.Size(440, 390);
			this.Controls.Add(this.lblMixCell);
			this.Controls.Add(this.lblRadioMgr);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.enableMixCellCheckBox);
			this.Controls.Add(this.enableRadioMgrCheckBox);
			this.Controls.Add(this.enableCCXCheckBox);
			this.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CCXSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CCX Settings";
			this.Load += new System.EventHandler(this.CCXSetting_Load);
			this.Controls.SetChildIndex(this.enableCCXCheckBox, 0);
			this.Controls.SetChildIndex(this.enableRadioMgrCheckBox, 0);
			this.Controls.SetChildIndex(this.enableMixCellCheckBox, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.lblRadioMgr, 0);
			this.Controls.SetChildIndex(this.lblMixCell, 0);
			this.ResumeLayout(false);
		}
		#endregion

		private Alririo.Empowering.Windows.Forms.Label lblRadioMgr;
		private Alririo.Empowering.Windows.Forms.Label lblMixCell;
		private Alririo.Empowering.Windows.Forms.CheckBox enableCCXCheckBox;
		private Alririo.Empowering.Windows.Forms.CheckBox enableRadioMgrCheckBox;
		private Alririo.Empowering.Windows.Forms.CheckBox enableMixCellCheckBox;
		private Alririo.Empowering.Windows.Forms.Button btnOK;
		private Alririo.Empowering.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			m_isOKPressed = true;
			// Values are copied back only on OK. Cancel leaves whatever the set methods stored, so
			// callers should check isOKPressed before reading the flags.
			m_isEnableCCXCB = enableCCXCheckBox.Checked;
			m_isEnableRadioCB = enableRadioMgrCheckBox.Checked;
			// All three values are read from Checked even if the sub-option boxes are disabled.
			m_isEnableMixCellCB = enableMixCellCheckBox.Checked;			
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// None of the m_ fields change here, so the values from the set methods remain.
			this.Close();
		}
		
		/// <summary>
		/// This handler also runs when CCXSetting_Load changes Checked, but only if the new value
		/// differs from the current one.
		/// </summary>
		private void enableCCXCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only a fully checked state enables the sub-options. Indeterminate is treated as off.
			if(enableCCXCheckBox.CheckState == CheckState.Checked)
			{
				enableCCXSettings();
			}
			else
			{
				disableCCXSettings();
			}
		}

		private void CCXSetting_Load(object sender, System.EventArgs e)
		{
			// Overrides the designer's MiddleLeft alignment so the multi-line translated text
			// starts at the top of each label.
			lblMixCell.TextAlign = ContentAlignment.TopLeft;
			lblRadioMgr.TextAlign = ContentAlignment.TopLeft;

			// Load runs after the caller's set calls, so the checkboxes show the values passed in.
			// The explicit enable and disable calls are still needed: setting Checked to a value
			// it already has raises no CheckedChanged.
			if(m_isEnableCCXCB)
			{
				enableCCXCheckBox.Checked = true;
				enableCCXSettings();
				
				// The sub-option boxes are copied from the fields only when CCX is on; otherwise
				// the else branch clears them.
				if(m_isEnableRadioCB)
				{
					enableRadioMgrCheckBox.Checked = true;
				}
				else
				{
					enableRadioMgrCheckBox.Checked = false;
				}

				if(m_isEnableMixCellCB)
				{
					enableMixCellCheckBox.Checked = true;
				}
				else
				{
					enableMixCellCheckBox.Checked = false;
				}
			}
			else
			{
				enableCCXCheckBox.Checked = false;
				// The designer leaves the sub-options enabled and CCX unchecked, so setting false
				// raises no CheckedChanged; without this call they would stay editable.
				disableCCXSettings();
				// With CCX off, both sub-options are cleared, so a later OK reports them as false.
				enableRadioMgrCheckBox.Checked = false;
				enableMixCellCheckBox.Checked = false;
			}
		}
	}
}
