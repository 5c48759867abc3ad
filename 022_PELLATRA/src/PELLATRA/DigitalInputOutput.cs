// PLACEHOLDER: written from its callers by the helper that owns it.
namespace PELLATRA
{
    public class DigitalInputOutput : System.Windows.Forms.Form { }
}
