/*
 * Builds the plugin's main page from three full-size child panels: the main eNet panel, the
 * profile manager and the settings panel. All three sit at the same origin and size, so only their
 * Visible flags decide which one shows. The settings panel is created first because its window
 * handle is passed into the eNet panel. The eNet panel and its handle then go into the profile
 * manager. Each later constructor needs the handle of an earlier panel, so the creation order
 * matters.
 */
using System;
using System.ComponentModel;
using System.Drawing;


namespace eNet
{
	public class MainControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public eNetControl eNet = null;
        public eNetPfManagerControl pfMgr = null;
        public eNetSettingsControl Settings = null;

		public MainControl(IntPtr hwd_plugin,Boolean isWidgetAlive)
		{
            Settings = new eNetSettingsControl();
            eNet = new eNetControl(hwd_plugin, Settings.Handle, isWidgetAlive);
            pfMgr = new eNetPfManagerControl(eNet, eNet.Handle);

			// Layout is suspended while the panels are sized and added, and resumed with false so
			// no layout pass runs immediately.
			this.SuspendLayout();

			this.eNet.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), 
				((System.Byte)(218)));
			this.eNet.Location = new System.Drawing.Point(0, 0);
			this.eNet.Name = "eNetControl";
			this.eNet.Size = new System.Drawing.Size(497, 439);
			this.eNet.TabIndex = 4;

			//
            // pfMgr
            //
            this.pfMgr.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), 
                ((System.Byte)(218)));
            this.pfMgr.Location = new System.Drawing.Point(0, 0);
            this.pfMgr.Name = "Profile Manager";
            this.pfMgr.Size = new System.Drawing.Size(497, 439);
            this.pfMgr.TabIndex = 5;

            // 
            // Settings
            // 
            this.Settings.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), 
                ((System.Byte)(218)));
            this.Settings.Location = new System.Drawing.Point(0, 0);
            this.Settings.Name = "Settings";
            this.Settings.Size = new System.Drawing.Size(497, 439);
            this.Settings.TabIndex = 6;

			// Each panel is at (0,0) and 497x439, the same as this control, so they overlap
			// exactly; the plugin's icon handlers switch between them by toggling Visible.
			this.Controls.Add(this.eNet);
            this.Controls.Add(this.pfMgr);
            this.Controls.Add(this.Settings);

			this.Name = "MainControl";
			this.Size = new System.Drawing.Size(497, 439);
			this.ResumeLayout(false);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the three panels are in Controls and
			// are disposed by the base Control.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
