namespace eNet
{
    using System;
    using System.Diagnostics;
    using System.IO;

    /// <summary>
    /// Starts the help viewer and keeps its process id, so that a viewer still open is used again.
    /// </summary>
    public class CeNetHelp
    {
        private uint helpPID;

        public CeNetHelp()
        {
            this.helpPID = 0;
        }

        /// <summary>
        /// A viewer started before and still running is kept instead of starting another.
        /// </summary>
        public void ShowHelp()
        {
            if (this.helpPID != 0)
            {
                try
                {
                    if (!Process.GetProcessById((int)this.helpPID).HasExited)
                        return;
                }
                catch (ArgumentException)
                {
                }
            }
            string dir = Module.getInstallPath();
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(dir, "hh"), Path.Combine(dir, "eNet.chm"));
            info.UseShellExecute = false;
            Process help = Process.Start(info);
            this.helpPID = (uint)help.Id;
        }
    }
}
