using System.Drawing;
using System.Windows.Forms;
using DLL_GLOBAL;

namespace SHEET
{
    /// <summary>
    /// The cut-plan view of the main window, an MDI child between the top bar and the log: it draws the
    /// plan and block that Global's paintDll holds (023's drawing API), the background alone when no
    /// valid plan is loaded.
    /// </summary>
    public class SHEET : Form
    {
        private Global _Global;

        public SHEET(Global global)
        {
            _Global = global;
            Name = "SHEET";
            Text = "SHEET";
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Redraws the current plan and block (after a load, an edit, a block or view change).</summary>
        public void refreshSheet()
        {
            Invalidate();
            Update();
        }

        public void ResizeSHEET(int width, int height)
        {
            Size = new Size(width, height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ClientSize.Width <= 0 || ClientSize.Height <= 0)
                return;
            // paintDll fits the plan into the clip bounds: the whole view, also when only a part is repainted
            e.Graphics.SetClip(ClientRectangle);
            if (_Global.paintDll.Anteprima(e.Graphics) != 0)
                _Global.paintDll.paintSfondo(e.Graphics);
        }
    }
}
