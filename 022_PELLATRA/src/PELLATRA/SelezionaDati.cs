// PLACEHOLDER: written from its callers by the helper that owns it.
namespace PELLATRA
{
    public class SelezionaDati : System.Windows.Forms.Form { }
}
