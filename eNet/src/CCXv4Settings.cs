using System;
using eNMWirelessMgrUI;

namespace eNet
{
	/// <summary>
	/// The settings page's CCXv4 dialog is 005's CCXSetting. Its choice is kept in the registry
	/// under the product's key, beside the page's other options: read before the dialog shows,
	/// written when OK closes it.
	/// </summary>
	public static class CCXv4Settings
	{
		public const string KEY = @"Software\Alririo\eNet Management\CCXv4";

		public static CCXSetting Open(int multiLangHandle)
		{
			CCXSetting dlg = new CCXSetting(multiLangHandle);
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEY);
			dlg.setCCXCB((int)key.GetValue("EnableCCX", 0) != 0);
			dlg.setRadioCB((int)key.GetValue("RadioManagement", 0) != 0);
			dlg.setMixCellCB((int)key.GetValue("MixedCell", 0) != 0);
			key.Close();
			dlg.Closed += new EventHandler(dlg_Closed);
			return dlg;
		}

		private static void dlg_Closed(object sender, EventArgs e)
		{
			CCXSetting dlg = (CCXSetting)sender;
			if (!dlg.isOKPressed())
				return;
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEY);
			key.SetValue("EnableCCX", dlg.isEnableCCXCB() ? 1 : 0);
			key.SetValue("RadioManagement", dlg.isEnableRadioCB() ? 1 : 0);
			key.SetValue("MixedCell", dlg.isEnableMixCell() ? 1 : 0);
			key.Close();
		}

		/// <summary>The page closes its open dialogs with ClosePage.</summary>
		public static void ClosePage(this CCXSetting dlg)
		{
			dlg.Dispose();
		}
	}
}
