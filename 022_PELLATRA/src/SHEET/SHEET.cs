// PLACEHOLDER: the cut-plan view (MDI child), written by the start helper.
namespace SHEET
{
    public class SHEET : System.Windows.Forms.Form { }
}
