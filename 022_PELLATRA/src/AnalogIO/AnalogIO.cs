// PLACEHOLDER: the analog I/O meter control.
namespace AnalogIO
{
    public class AnalogIO : System.Windows.Forms.UserControl { }
}
