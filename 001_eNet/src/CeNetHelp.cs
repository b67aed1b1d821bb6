namespace eNet
{
    using eNet;

    /// <summary>
    /// Holds only a help process id, which construction sets to zero.
    /// </summary>
    public class CeNetHelp
    {
        private uint helpPID;

        public CeNetHelp()
        {
            this.helpPID = 0;
        }
    }
}
