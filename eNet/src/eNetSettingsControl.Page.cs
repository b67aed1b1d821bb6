using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using eNet.MultiLang;

namespace eNet
{
	/// <summary>
	/// The settings page's constructor, texts, help, and its four options kept in the registry
	/// under the product's key.
	/// </summary>
	public partial class eNetSettingsControl
	{
		public const string KEY = @"Software\Alririo\eNet Management";

		private CeNetHelp eNetHelp;

		public eNetSettingsControl()
		{
			m_pMultiLang = new CMultiLang();
			components = new System.ComponentModel.Container();
			InitializeComponent();
			AutoRun.Text = getText("Settings_AutoRun");
			AutoSwitch.Text = getText("Settings_AutoSwitch");
			lblAutoAssociation.Text = getText("Settings_AutoAssociation");
			Label4.Text = getText("Settings_SSONote");
			UseSSO.Text = getText("Settings_UseSSO");
			lblNetInfo.Text = getText("Settings_NetInfo");
			btnNetInfo.Text = getText("Settings_Details");
			lblVPN.Text = getText("Settings_VPN");
			Label5.Text = getText("Settings_VPNNote");
			btnVPNSetting.Text = getText("Settings_Settings");
			lblnetCards.Text = getText("Settings_NetCards");
			lblWirelessNIC.Text = getText("Settings_WirelessNIC");
			lblWiredNIC.Text = getText("Settings_WiredNIC");
			btnSetting.Text = getText("Settings_Settings");
			btnSetting1.Text = getText("Settings_Settings");
			initUI();
			LoadRegistry();
		}

		public void ShowHelp()
		{
			if (eNetHelp == null)
				eNetHelp = new CeNetHelp();
			eNetHelp.ShowHelp();
		}

		/// <summary>
		/// Reads the four options; reading does not write them back.
		/// </summary>
		public void LoadRegistry()
		{
			reverse = true;
			AutoRun.Checked = option("AutoRun", 1);
			AutoSwitch.Checked = option("AutoSwitch", 1);
			AutoAssociation.Checked = option("AutoAssociation", 1);
			UseSSO.Checked = m_preSSOValue = option("UseSSO", 0);
			reverse = false;
		}

		/// <summary>
		/// An option as kept under KEY (the main page reads AutoSwitch, AutoAssociation and the VPN
		/// settings here); unset is its value when it was never set.
		/// </summary>
		internal static bool option(string name, int unset)
		{
			return (int)option(name, (object)unset) != 0;
		}

		// the same for an option that is not on or off (the VPN program's path)
		internal static object option(string name, object unset)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY))
				return key.GetValue(name, unset);
		}

		private void setOption(string name, bool value)
		{
			if (reverse)
				return;
			RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY);
			key.SetValue(name, value ? 1 : 0);
			key.Close();
		}

		private void AutoRun_CheckedChanged(object sender, EventArgs e)
		{
			setOption("AutoRun", AutoRun.Checked);
		}

		private void AutoSwitch_CheckedChanged(object sender, EventArgs e)
		{
			setOption("AutoSwitch", AutoSwitch.Checked);
		}

		private void AutoAssociation_CheckedChanged(object sender, EventArgs e)
		{
			setOption("AutoAssociation", AutoAssociation.Checked);
		}

		private void UseSSO_CheckedChanged(object sender, EventArgs e)
		{
			if (UseSSO.Checked == m_preSSOValue)
				return;
			m_preSSOValue = UseSSO.Checked;
			setOption("UseSSO", UseSSO.Checked);
		}

		/// <summary>
		/// The network card's settings: the system's network connections, at the named connection.
		/// </summary>
		private void openConnection(string connection)
		{
			ProcessStartInfo info = new ProcessStartInfo(Path.Combine(Module.getInstallPath(), "control"), "ncpa.cpl \"" + connection + "\"");
			info.UseShellExecute = false;
			Process.Start(info);
		}

		private void btnSetting_Click(object sender, EventArgs e)
		{
			openConnection("Wireless Network Connection");
		}

		private void btnSetting1_Click(object sender, EventArgs e)
		{
			openConnection("Local Area Connection");
		}
	}
}
