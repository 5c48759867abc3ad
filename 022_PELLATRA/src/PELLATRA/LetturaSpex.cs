// PLACEHOLDER: written from its callers by the helper that owns it.
namespace PELLATRA
{
    public class LetturaSpex : System.Windows.Forms.Form { }
}
