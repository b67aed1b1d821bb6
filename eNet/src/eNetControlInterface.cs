/*
 * Declares the operations a network connection controller must provide.
 */
using System.Windows.Forms;

namespace eNet
{
    public interface eNetControlInterface
    {
        void updateAssocInfo();
        /// <summary>
        /// Takes a raw native handle pointer, so callers and implementers need an unsafe context.
        /// </summary>
        unsafe void getScanAPList(HWND__* hwdPfMgr);
        string get_ActiveProfileName();
        string getText(string tag);
        void RepairConn();
        void toSetDHCPMode();
    }
}
