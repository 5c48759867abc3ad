using System;
using System.Windows.Forms;

namespace DLL_MessageDialog
{
    public class TextBoxZALREVIA : TextBox
    {
        public int LinesCount()
        {
            // The line of the last character, so the count includes wrapped lines at the current
            // width (EM_GETLINECOUNT through DefWndProc answers 0 under Mono). The lines are
            // wrapped once the control has its handle.
            IntPtr handle = this.Handle;
            return this.GetLineFromCharIndex(this.TextLength) + 1;
        }

    }
}
