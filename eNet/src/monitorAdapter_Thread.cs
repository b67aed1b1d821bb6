/*
 * Lets the owner's updateAssocInfo run as a thread entry point, yielding the rest of the time
 * slice once it returns.
 */
namespace eNet
{
    using System.Threading;

    public class monitorAdapter_Thread
    {
        private eNetControlInterface owner;

        public monitorAdapter_Thread(eNetControlInterface owner)
        {
            this.owner = owner;
        }

        public void ThreadProc()
        {
            this.owner.updateAssocInfo();
            Thread.Sleep(0);
        }
    }
}
