/*
 * Lets the owner's toSetDHCPMode run as a thread entry point, yielding the rest of the time slice
 * once it returns.
 */
namespace eNet
{
    using System.Threading;

    public class SetDHCPModeThread
    {
        private eNetControlInterface owner;

        public SetDHCPModeThread(eNetControlInterface owner)
        {
            this.owner = owner;
        }

        public void ThreadProc()
        {
            this.owner.toSetDHCPMode();
            Thread.Sleep(0);
        }
    }
}
