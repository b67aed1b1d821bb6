using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using eNet;
using RadioListBox = Alririo.Empowering.Windows.Forms.RadioListBox;
using Xunit;
using static Kit;

// Export and import give the host window back; an empty VPN name is refused; the VPN
// settings reach the main page's VPN button.
[Collection("native")]
public class HostWindowAndVpnTests : IDisposable
{
    private readonly string dir = StandIn("enet16-");
    private readonly Form host = new Form();

    public void Dispose()
    {
        host.Dispose();
        Directory.Delete(dir, true);
    }

    private string StandInFile(string name)
    {
        string path = Path.Combine(dir, name);
        return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
    }

    [Fact]
    public void ExportThenImportLeaveTheHostWindowEnabled()
    {
        Device(dir, WlanAdapter);
        Profile("Home", "HomeNet");
        MainControl control = new MainControl(IntPtr.Zero, false);
        host.ClientSize = control.Size;
        host.Controls.Add(control);
        host.Show();
        string file = Path.Combine(dir, "export.pf");
        Answer<FrmExportProfile>(x =>
        {
            F<CheckedListBox>(x, "lstProfile").SetItemChecked(0, true);
            SetText(x, "txtFileName", file);
            Click(x, "btnExport_Click");
        });
        Press(control.pfMgr, "btnExportProfile");
        Assert.True(host.Enabled);
        Answer<FrmImportProfile>(x =>
        {
            SetText(x, "FileName", file);
            Call(x, "openFile");
            F<CheckedListBox>(x, "CLB_Profile").SetItemChecked(0, true);
            Click(x, "btnImport_Click");
        });
        Press(control.pfMgr, "btnImportProfile");
        Assert.True(host.Enabled);
    }

    [Fact]
    public void AnEmptyVpnNameIsRefused()
    {
        FrmVPNSettings form = new FrmVPNSettings();
        form.Show();
        string told = null;
        Answer<FrmAddRASConn>(d =>
        {
            SetText(d, "txtName", " ");
            SetText(d, "txtHost", "vpn.example");
            Answer<FrmMessage>(m => { told = F<Control>(m, "ShowText").Text; Press(m, "YesOK"); });
            Press(d, "btnOK");
            Press(d, "btnCancel");
        });
        Click(form, "btnVPNAdd_Click");
        Assert.Equal("Please enter a connection name.", told);
        Assert.Equal(0, F<RadioListBox>(form, "VPNList").Count);
        Assert.Equal("", StandInFile("rasphone.pbk"));
        form.ClosePage();
    }

    [Fact]
    public void TheVpnButtonFollowsTheVpnSettings()
    {
        Device(dir, WlanAdapter);
        File.WriteAllText(Path.Combine(dir, "rasphone.pbk"), "2|Corp|vpn.example|u|p\n");
        string program = Path.Combine(dir, "vpn.sh");
        File.WriteAllText(program, "#!/bin/sh\necho started > \"" + Path.Combine(dir, "program.txt") + "\"\n");
        Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
        Vpn(false, false, "");
        eNetControl page = new eNetControl(IntPtr.Zero, IntPtr.Zero, false);
        Assert.False(F<Control>(page, "btnVPNOn").Enabled);

        Vpn(true, true, program);
        Click(page, "m_monitorVPNTimer_Tick");
        Assert.True(F<Control>(page, "btnVPNOn").Enabled);
        Click(page, "btnVPN_Click");
        Pump(() => StandInFile("program.txt") != "");
        Assert.Equal("started", StandInFile("program.txt"));
        Assert.Equal("", StandInFile("vpn.txt"));
        Vpn(true, true, Path.Combine(dir, "missing"));
        Click(page, "btnVPN_Click");
        Assert.Equal("The VPN program could not be started", F<Control>(page, "lblMessage").Text);

        Vpn(true, false, "");
        Click(page, "btnVPN_Click");
        Assert.Equal("Corp", StandInFile("vpn.txt"));
        page.Dispose();
    }
}
