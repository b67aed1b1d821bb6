namespace eNet
{
    using System.Threading;

    public class RepairConnectionThread
    {
        private eNetControlInterface owner;

        public RepairConnectionThread(eNetControlInterface ptr)
        {
            this.owner = ptr;
        }

        /// <summary>
        /// Runs RepairConn once on the owner, then yields the time slice.
        /// </summary>
        public void ThreadProc()
        {
            this.owner.RepairConn();
            Thread.Sleep(0);
        }
    }
}
