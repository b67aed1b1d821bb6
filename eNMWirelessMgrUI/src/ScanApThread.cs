/*
 * Keeps the form passed to Init and forwards getScanAPList to it, so Init must be called first.
 */
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
public class ScanApThread
{
    private IwLANmainForm m_pIwLANmainForm;

    public void Init(IwLANmainForm pIwLANmainForm)
    {
        m_pIwLANmainForm = pIwLANmainForm;
    }

    public void getScanAPList()
    {
        m_pIwLANmainForm.getScanAPList();
    }

}
