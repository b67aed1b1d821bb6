using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eNet;
using Xunit;
using static Kit;

[Collection("native")]
public class AdvisorTests
{
    /// <summary>The page as the advisor reaches it through its window handle.</summary>
    class Page : Control, eNetControlInterface
    {
        public readonly ManualResetEvent Repaired = new ManualResetEvent(false);
        public void updateAssocInfo() { }
        public unsafe void getScanAPList(HWND__* hwdPfMgr) { }
        public string get_ActiveProfileName() { return ""; }
        public string getText(string tag) { return tag; }
        public void RepairConn() { Repaired.Set(); }
        public void toSetDHCPMode() { }
    }

    [Fact]
    public void AdvisorShowsFailedWlanDiagnosisAndItsRepairLinkRepairs()
    {
        var page = new Page();
        var advisor = new FrmNetworkAdvisor(page.Handle);
        advisor.ShowResult(
            new[] { advisor.getText("TAG_ADVISOR_WLAN_ERR1_1") }, new[] { advisor.getText("TAG_ADVISOR_WLAN_ERR1_2") },
            new[] { advisor.getText("TAG_ADVISOR_WLAN_ERR1_3") },
            new[] { advisor.getText("TAG_ADVISOR_OK") }, new string[0], new string[0]);

        string text = advisor.richTextBox1.Text;
        string link = advisor.getText("TAG_ADVISOR_LINK_REPAIR");
        Assert.Contains(advisor.getText("TAG_ADVISOR_WLAN_ERR1_1"), text);
        Assert.Contains("and " + link + ".", text);
        Assert.DoesNotContain("<a>", text);

        advisor.richTextBox1_LinkClicked(advisor.richTextBox1, new LinkClickedEventArgs(link));
        Assert.True(page.Repaired.WaitOne(5000));
        advisor.ClosePage();
        page.Dispose();
    }

    static void Run(FrmDiagnosticTools tools, int method, string target)
    {
        F<ComboBox>(tools, "cboMethod").SelectedIndex = method;
        F<TextBox>(tools, "editTarget").Text = target;
        Click(tools, "btnRun_Click");
    }

    [Fact]
    public void DiagnosticToolsRunShowsRouteTableAndSaveWritesIt()
    {
        var tools = new FrmDiagnosticTools();
        tools.Show();
        Run(tools, 1, "");
        var memo = F<TextBox>(tools, "Memo1");
        Assert.Contains("dev lo", memo.Text);
        Assert.True(F<Control>(tools, "btnSave").Enabled);

        string dir = Path.Combine(Path.GetTempPath(), "i8-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var dialog = F<SaveFileDialog>(tools, "SaveDialog1");
        string log = Path.Combine(dir, dialog.FileName + ".log");
        var timer = new System.Windows.Forms.Timer { Interval = 500 };
        timer.Tick += delegate
        {
            timer.Stop();
            F<ComboBox>(dialog, "fileNameComboBox").Text = log;
            F<Button>(dialog, "openSaveButton").PerformClick();
        };
        timer.Start();
        Click(tools, "btnSave_Click");
        Assert.Equal(memo.Text, File.ReadAllText(log));
        tools.ClosePage();
        Directory.Delete(dir, true);
    }

    [Fact]
    public void PingWithEmptyAddressShowsWhatPingSays()
    {
        var tools = new FrmDiagnosticTools();
        tools.Show();
        Run(tools, 2, "");
        Assert.True(F<Control>(tools, "editTarget").Enabled);
        Assert.StartsWith("ping", F<TextBox>(tools, "Memo1").Text);
        tools.ClosePage();
    }

    [Fact]
    public void SecondShowHelpKeepsTheRunningViewer()
    {
        var help = new CeNetHelp();
        help.ShowHelp();
        uint first = F<uint>(help, "helpPID");
        help.ShowHelp();
        Assert.Equal(first, F<uint>(help, "helpPID"));
        Assert.False(Process.GetProcessById((int)first).HasExited);

        // Once the viewer is closed, the next call starts a new one.
        Process.GetProcessById((int)first).Kill();
        Process.GetProcessById((int)first).WaitForExit();
        help.ShowHelp();
        uint second = F<uint>(help, "helpPID");
        Assert.NotEqual(first, second);
        Process.GetProcessById((int)second).Kill();
    }
}
