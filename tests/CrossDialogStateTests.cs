using System;
using System.IO;
using System.Windows.Forms;
using eNet;
using eNMWirelessMgrUI;
using Xunit;
using static Kit;

[Collection("native")]
public unsafe class CrossDialogStateTests : IDisposable
{
    private readonly string dir = StandIn("enet17-");

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    [Fact]
    public void CcxDescriptionsShowAfterThePacDialog()
    {
        Device(dir, "pac A1|first|G1");
        ALRIRIO_ENM_WLAN_AP_SETTINGS ap = default(ALRIRIO_ENM_WLAN_AP_SETTINGS);
        using (FrmWlanDetailSetting form = new FrmWlanDetailSetting())
        {
            form.SetCurrentAP(&ap);
            form.Show();
            F<ComboBox>(form, "ComboBNetworkAuth").SelectedIndex = 2;    // WPA: 802.1x with LEAP
            Answer<PACProvisioningForm>(f => Click(f, "btnOK_Click"));
            Press(form, "btnSelect");
            Label pac = F<Label>(form, "lblSelectPAC");
            Assert.Equal("A1", pac.Text);

            string text = null;
            Answer<CCXSetting>(f => { text = F<Label>(f, "lblRadioMgr").Text; f.Close(); });
            Press(form, "btnCCXsetting");
            Assert.StartsWith("Lets the access point manage the radio", text);
            // the string table sets a window once: the chosen PAC stays shown
            Assert.Equal("A1", pac.Text);
        }
    }

    [Fact]
    public void WithTheRadioOffTheWidgetIsNotConnected()
    {
        Device(dir, "radio off", "ap 100 0 1 6 00:11:22:33:44:55 HomeNet", "assoc HomeNet", WlanAdapter);
        using (Control plugin = new Control())
        using (eNetWidget widget = new eNetWidget(plugin.Handle, true))
        {
            widget.showWidget();
            Assert.Equal(eNMWidget.WidgetState.DISCONNECTED, widget.eNetStatus);
            Assert.Equal("Disconnected", widget.labelWLAN.Text);
            widget.Close();
        }
    }

    [Fact]
    public void TheAdvisorsDhcpSwitchShowsInNetworkInformation()
    {
        Device(dir, WlanAdapter.Replace("|1|1|54|", "|0|1|54|"));
        using (Form host = new Form())
        using (Control settings = new Control())
        {
            eNetControl page = new eNetControl(IntPtr.Zero, settings.Handle, false);
            host.Controls.Add(page);
            host.Show();
            FrmNetworkAdvisor advisor = new FrmNetworkAdvisor(page.Handle);
            advisor.richTextBox1_LinkClicked(advisor.richTextBox1, new LinkClickedEventArgs(advisor.getText("TAG_ADVISOR_LINK_DHCP")));
            Control message = F<Control>(page, "lblMessage");
            Pump(() => message.Text == "The wireless adapter now uses DHCP");
            advisor.ClosePage();

            FrmNetInfo info = new FrmNetInfo();
            Assert.Contains("DHCP enabled:\tYes", F<RichTextBox>(info, "RichEdit1").Text);
            info.ClosePage();
        }
    }
}
