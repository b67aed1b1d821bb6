/*
 * Shows a dialog where the user picks an operation mode from a two-item combo box and types a
 * network name; the caller reads isOKPressed, getOperationMode and getNetworkName afterwards. Each
 * constructor builds the controls, then initText registers each label, the buttons and the form by
 * window handle with Module and translates them through the caller's multi-language handle, and
 * then initPos realigns the input boxes after the labels. The combo items are filled from Module
 * text only when the combo's Load event fires. OK and Cancel each set m_isOKPress and close the
 * form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using System.Runtime.InteropServices;
namespace eNMWirelessMgrUI
{
	/// <summary>
	/// Summary description for ManualAddAP.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]	
	public partial class ManualAddAP : Dialog
	{
		#region member variables
		/// <summary>
		/// Multi-language handle supplied by the caller, used by initText to translate the
		/// registered controls and by ComboBOpMode_Load to fetch item text; this class neither
		/// creates nor deletes it.
		/// </summary>
		int m_iMultiLangHandle;
		/// <summary>
		/// Starts false in both constructors and turns true only in btnOK_Click, so closing by any
		/// other route reads as not OK.
		/// </summary>
		bool m_isOKPress;
		/// <summary>
		/// Set by the constructors but not read anywhere in this class.
		/// </summary>
		bool m_bMode;
		#endregion

		#region "control components"
		private Alririo.Empowering.Windows.Forms.Label lblOpMode;
		private Alririo.Empowering.Windows.Forms.Label lblNetworkName;
		private Alririo.Empowering.Windows.Forms.Button btnOK;
		private Alririo.Empowering.Windows.Forms.Button btnCancel;
		private Alririo.Empowering.Windows.Forms.ComboBox ComboBOpMode;
		private Alririo.Empowering.Windows.Forms.TextBox NetworkNameEdit;
		private Alririo.Empowering.Windows.Forms.Label lblDescription;
		#endregion

		private System.ComponentModel.Container components = null;
		#region "APIs"
       /// <summary>
       /// One-byte boolean for COM callers; stays false unless OK was pressed.
       /// </summary>
       [return: MarshalAs(UnmanagedType.U1)]
		public bool isOKPressed()
		{
			return m_isOKPress;
		}
		/// <summary>
		/// Index 0 maps to 1; any other index maps to 2, including -1 when nothing is selected.
		/// </summary>
		public int getOperationMode()
		{
			int nOperationMode;
			if((this.ComboBOpMode.SelectedIndex != 0))
			{
				nOperationMode = 2;
			}
			else
			{
				nOperationMode = 1;
			}
			return nOperationMode;
		}
		/// <summary>
		/// Up to 64 characters because of MaxLength; may be empty.
		/// </summary>
		public string getNetworkName()
		{
			return NetworkNameEdit.Text;
		}
		#endregion
		#region "Constructors"
		/// <summary>
		/// Any nonzero bMode is taken as true.
		/// </summary>
		public ManualAddAP(int iMultiLangHandle, int bMode)
		{
			m_iMultiLangHandle = iMultiLangHandle;
			m_isOKPress = false;
			// Must run before initText and initPos, which read the controls it creates.
			InitializeComponent();
			// Text is set before initPos because the label widths it measures come from that text.
			initText();
			initPos();
			if(bMode != 0)
			{
				m_bMode = true;
			}
			else
			{
				m_bMode = false;
			}
		}
		/// <summary>
		/// Behaves like the two-argument constructor with a bMode of 0.
		/// </summary>
		public ManualAddAP(int iMultiLangHandle)
		{
			m_iMultiLangHandle = iMultiLangHandle;
			m_isOKPress = false;
			InitializeComponent();
			initText();
			initPos();
			m_bMode = false;
		}
		#endregion
		#region "Utility functions"
		/// <summary>
		/// Moves the combo and edit boxes by the same amount so that both sit just past the wider
		/// label. Example: labels at X 21 that are 103 and 101 wide, with the combo at 160, give
		/// 103 - 160 + 21 = -36, so both boxes move to X 124.
		/// </summary>
		public void initPos()
		{
            Size lblLeftSize = lblOpMode.Size;
            Size lblRightSize = lblNetworkName.Size;

            int maxWidth = Math.Max(lblLeftSize.Width, lblRightSize.Width);
            // Only lblOpMode's X is used, which works because both labels start at X 21; the
            // labels themselves never move.
            int diff = maxWidth - ComboBOpMode.Location.X + lblOpMode.Location.X;

            Point comboPos = ComboBOpMode.Location;
            comboPos.X += diff;
            ComboBOpMode.Location = comboPos;

            Point editPos = NetworkNameEdit.Location;
            editPos.X += diff;
            NetworkNameEdit.Location = editPos;
		}

		#endregion

  		/// <summary>
  		/// Releases only the components container; the multi-language handle passed in is not
  		/// released here.
  		/// </summary>
  		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ManualAddAP));
			this.lblDescription = new Alririo.Empowering.Windows.Forms.Label();
			this.lblOpMode = new Alririo.Empowering.Windows.Forms.Label();
			this.lblNetworkName = new Alririo.Empowering.Windows.Forms.Label();
			this.NetworkNameEdit = new Alririo.Empowering.Windows.Forms.TextBox();
			this.btnOK = new Alririo.Empowering.Windows.Forms.Button();
			this.btnCancel = new Alririo.Empowering.Windows.Forms.Button();
			this.ComboBOpMode = new Alririo.Empowering.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblDescription.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.lblDescription.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblDescription.Image2 = null;
			this.lblDescription.ImageCount = 0;
			this.lblDescription.Location = new System.Drawing.Point(22, 39);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(222, 17);
			this.lblDescription.TabIndex = 1;
			this.lblDescription.Text = "Add name of wireless network manually";
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// lblOpMode
			// 
			this.lblOpMode.AutoSize = true;
			this.lblOpMode.BackColor = System.Drawing.Color.Transparent;
			this.lblOpMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.lblOpMode.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblOpMode.Image2 = null;
			this.lblOpMode.ImageCount = 0;
			this.lblOpMode.Location = new System.Drawing.Point(21, 63);
			this.lblOpMode.Name = "lblOpMode";
			this.lblOpMode.Size = new System.Drawing.Size(103, 17);
			this.lblOpMode.TabIndex = 2;
			this.lblOpMode.Text = "Operation Mode:";
			this.lblOpMode.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// lblNetworkName
			// 
			this.lblNetworkName.AutoSize = true;
			this.lblNetworkName.BackColor = System.Drawing.Color.Transparent;
			this.lblNetworkName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.lblNetworkName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblNetworkName.Image2 = null;
			this.lblNetworkName.ImageCount = 0;
			this.lblNetworkName.Location = new System.Drawing.Point(21, 92);
			this.lblNetworkName.Name = "lblNetworkName";
			this.lblNetworkName.Size = new System.Drawing.Size(101, 17);
			this.lblNetworkName.TabIndex = 3;
			this.lblNetworkName.Text = "Network Name : ";
			this.lblNetworkName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// NetworkNameEdit
			// 
			this.NetworkNameEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.NetworkNameEdit.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.NetworkNameEdit.Location = new System.Drawing.Point(160, 91);
			this.NetworkNameEdit.MaxLength = 64;
			this.NetworkNameEdit.Name = "NetworkNameEdit";
			this.NetworkNameEdit.Size = new System.Drawing.Size(200, 21);
			this.NetworkNameEdit.TabIndex = 5;
			this.NetworkNameEdit.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.AutoResizeWithText = true;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnOK.Location = new System.Drawing.Point(212, 178);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(105, 26);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoResizeWithText = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnCancel.Location = new System.Drawing.Point(322, 178);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 26);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ComboBOpMode
			// 
			this.ComboBOpMode.DroppedDown = false;
			this.ComboBOpMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ComboBOpMode.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.ComboBOpMode.ImageCount = 0;
			this.ComboBOpMode.Location = new System.Drawing.Point(160, 61);
			this.ComboBOpMode.MaxDropDownItems = 8;
			this.ComboBOpMode.MouseEntered = false;
			this.ComboBOpMode.Name = "ComboBOpMode";
			this.ComboBOpMode.SelectedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(78)), ((System.Byte)(193)), ((System.Byte)(251)));
			this.ComboBOpMode.SelectedIndex = -1;
			this.ComboBOpMode.Size = new System.Drawing.Size(200, 25);
			this.ComboBOpMode.TabIndex = 8;
			this.ComboBOpMode.Load += new System.EventHandler(this.ComboBOpMode_Load);
			// 
			// ManualAddAP
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
			this.ClientSize = new System.Drawing.Size(440, 216);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.NetworkNameEdit);
			this.Controls.Add(this.lblNetworkName);
			this.Controls.Add(this.lblOpMode);
			this.Controls.Add(this.ComboBOpMode);
			this.Controls.Add(this.lblDescription);
			this.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ManualAddAP";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add wireless network";
			this.Controls.SetChildIndex(this.lblDescription, 0);
			this.Controls.SetChildIndex(this.ComboBOpMode, 0);
			this.Controls.SetChildIndex(this.lblOpMode, 0);
			this.Controls.SetChildIndex(this.lblNetworkName, 0);
			this.Controls.SetChildIndex(this.NetworkNameEdit, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.ResumeLayout(false);

		}
		#endregion

		private void initText()
		{
			// Reading Handle creates a control's window if it does not exist yet, so every key is
			// tied to a live window handle.
			Module.RegisterMultiLangInstance(this.Handle.ToInt32(), "ManualAddAP");
			Module.RegisterMultiLangInstance(lblDescription.Handle.ToInt32(), "ManualAddAP_lblDescription");
			Module.RegisterMultiLangInstance(lblOpMode.Handle.ToInt32(), "ManualAddAP_lblOpMode");
			Module.RegisterMultiLangInstance(lblNetworkName.Handle.ToInt32(), "ManualAddAP_lblNetworkName");
			Module.RegisterMultiLangInstance(btnOK.Handle.ToInt32(), "ManualAddAP_btnOK");
			Module.RegisterMultiLangInstance(btnCancel.Handle.ToInt32(), "ManualAddAP_btnCancel");
			// Runs after all six registrations; the combo and edit boxes are not registered, and
			// the combo gets its text in ComboBOpMode_Load instead.
			Module.TranslateMultiLangInstance(m_iMultiLangHandle);
		}

		/// <summary>
		/// Index 0 is infrastructure (mode 1), index 1 ad hoc (mode 2), as getOperationMode reads them.
		/// </summary>
		private void ComboBOpMode_Load(object sender, System.EventArgs e)
		{
			// Clearing first keeps a repeated Load from doubling the two items.
			ComboBOpMode.Items.Clear();
			ComboBOpMode.Items.Add(Module.GetText(m_iMultiLangHandle, "ManualAddAP_ComboBOpMode_1"));
			ComboBOpMode.Items.Add(Module.GetText(m_iMultiLangHandle, "ManualAddAP_ComboBOpMode_2"));
			// With index 0 selected, getOperationMode returns 1 unless the user changes it.
			ComboBOpMode.SelectedIndex = 0;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Set before Close so the flag is already true when the caller checks it after the
			// dialog shuts.
			m_isOKPress = true;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves the result as not OK so the caller does not add the network.
			m_isOKPress = false;
			Close();
		}
	}
}
