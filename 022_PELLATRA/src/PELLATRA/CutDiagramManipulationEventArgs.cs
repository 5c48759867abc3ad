// PLACEHOLDER
namespace PELLATRA
{
    public class CutDiagramManipulationEventArgs : System.EventArgs { }
}
