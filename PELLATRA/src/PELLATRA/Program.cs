using System;
using System.Windows.Forms;

using System.Collections;


using DLL_MessageDialog;


namespace PELLATRA
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ArrayList alValore = new ArrayList(0);
            try
            {
                // A zero return means the key was found; only then are alValore[0] and alValore[1]
                // read, so both entries must be filled by the check.
                if (SMARTKEY.BrataTraCheck.ControllaChiave(ref alValore) == 0)//Chiave inserita.
                {
                    string xx = (string)alValore[0];

                    // Both branches start the same form with alValore[1], so any key name other
                    // than "BRATATRA" also opens it with the key's value.
                    switch (xx)
                    {
                        case "BRATATRA":
                            Application.Run(new PELLATRA((int)alValore[1]));
                            break;

                        default:
                            Application.Run(new PELLATRA((int)alValore[1]));
                            break;
                    }
                }
                else//Chiave Assente.
                {
                    // Without a key the main window still opens, with 0 passed in place of the key
                    // value.
                    Application.Run(new PELLATRA(0));
                }
            }
            catch (Exception ecc)
            {
                // Any exception from the key check or from the form run is only shown to the
                // operator; Main then returns and the program ends.
                MessageBoxZALREVIA.Show(ecc.ToString(), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, "");
            }
        }
    }
}
