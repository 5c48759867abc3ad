// Stand-in for the Moonlight.CodeTextBox editor control (syntax-coloured text box).
// PLACEHOLDER: filled with the members GestionePlc uses.
namespace Moonlight
{
    public class CodeTextBox : System.Windows.Forms.RichTextBox { }
}
