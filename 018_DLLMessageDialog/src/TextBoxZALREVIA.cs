using System;
using System.Windows.Forms;

namespace DLL_MessageDialog
{
    public class TextBoxZALREVIA : TextBox
    {
        public int LinesCount()
        {
            // Sends EM_GETLINECOUNT straight to the native edit control, so the count includes
            // wrapped lines at the current width.
            Message m = Message.Create(this.Handle, (0x00BA/*EM_GETLINECOUNT*/), new IntPtr(0), new IntPtr(0));
            base.DefWndProc(ref m);
            return m.Result.ToInt32();
        }

    }
}
