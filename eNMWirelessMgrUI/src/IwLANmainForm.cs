/*
 * Declares a single parameterless void operation, getScanAPList.
 */
using System.Net.Sockets;
using Microsoft.Win32;
using Alririo.Empowering.Windows.Forms;

public interface IwLANmainForm
{
    void getScanAPList();
}
