/*
 * Binds an owner and a window handle so that the owner's getScanAPList, given that handle, can run
 * as a thread entry point.
 */
namespace eNet
{
    using System.Threading;

    public unsafe class GetAPListThread
    {
        private eNetControlInterface owner;
        private global::HWND__* hwdPfMgr;

        public unsafe GetAPListThread(eNetControlInterface owner, global::HWND__* handle)
        {
            this.owner = owner;
            this.hwdPfMgr = handle;
        }

        public unsafe void ThreadProc()
        {
            this.owner.getScanAPList(this.hwdPfMgr);
            Thread.Sleep(0);
        }
    }
}
