/*
 * Flips the shared _Global.DebugCiclo flag each time TestxSviluppo runs, then logs whether debug
 * info viewing was set or reset.
 */
using System.Windows.Forms;
using DLL_GLOBAL;



namespace PELLATRA
{
    public partial class PELLATRA : Form
    {
        private void TestxSviluppo()
        {
            if (_Global.DebugCiclo == true)
            {
                _Global.DebugCiclo = false;
                _LOG.addLog("Reset Debug info viewing");
            }
            else
            {
                _Global.DebugCiclo = true;
                _LOG.addLog("Set Debug info viewing");
            }
        }
    }
}
