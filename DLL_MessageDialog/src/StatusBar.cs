using System.Drawing;
using System.Windows.Forms;

namespace StatusBar
{
    // The hint line at the foot of the parameter forms: shows the limits or help text of the field in use.
    public class StatusBar : Label
    {
        public StatusBar()
        {
            this.BorderStyle = BorderStyle.Fixed3D;
            this.TextAlign = ContentAlignment.MiddleLeft;
        }

        public string Value
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
    }
}
