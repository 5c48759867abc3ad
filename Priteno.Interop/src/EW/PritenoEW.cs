/*
 * Sets up a user control entirely in InitializeComponent, inside one suspended layout pass:
 * font-based autoscaling from a 6 by 13 base, a fixed single border and a fixed size.
 */
using System.Windows.Forms;

namespace Priteno.Interop.EW
{
    /// <summary>
    /// Empty bordered 148 by 148 control; PritenoOW only stores a reference to it.
    /// </summary>
    public class PritenoEW : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public PritenoEW()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PritenoEW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "PritenoEW";
            this.Size = new System.Drawing.Size(148, 148);
            this.ResumeLayout(false);

        }
    }  // end class PritenoEW
}
