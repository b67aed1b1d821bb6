/*
 * Lets the owner's RepairConn run as a thread entry point, yielding the rest of the time slice
 * once it returns.
 */
namespace eNet
{
    using System.Threading;

    public class RepairConnectionThread
    {
        private eNetControlInterface owner;

        public RepairConnectionThread(eNetControlInterface owner)
        {
            this.owner = owner;
        }

        public void ThreadProc()
        {
            this.owner.RepairConn();
            Thread.Sleep(0);
        }
    }
}
