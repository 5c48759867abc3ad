using System.Drawing;
using System.Windows.Forms;

namespace PELLATRA
{
    /// <summary>
    /// Grows a child form to fill its parent's client area from the top-left corner, allowing for
    /// scrollbars.
    /// </summary>
    class FormExpander
    {
        //pezzo di codice è preso da https://msdn.microsoft.com/en-us/library/ms229605(v=vs.110).aspx

        private Form child;
        public FormExpander(Form child)
        {
            this.child = child;
        }

        public void Expand()
        {
            // Fit into same space to allow for movement
            Rectangle NewBounds = child.Bounds;

            // Vertical - always move up and resize
            NewBounds.Y = 0; // Top of parent's client area

            // If doesn't fit horizontally, move left first, before changing width
            bool fitsVertically = (child.Right > child.Parent.Bounds.Right);

            // Account for horizontal scrollbar in client size at this stage
            int clientBoundsBottom =
                (child.Parent.ClientSize.Height -
                 NewBounds.Top);

            // Bottom edge is moved to the client bottom; a child already at Y 0 keeps its position
            // and only grows.
            NewBounds.Height += clientBoundsBottom - NewBounds.Bottom;

            if (fitsVertically &&
                clientBoundsBottom == child.Parent.ClientSize.Height)
            {
                // allow for added horizontal scrollbar to stop us resizing it so big or moving it so much to the left
                NewBounds.Height +=
                    SystemInformation.HorizontalScrollBarHeight;
            }

            // Horizontal - always move left and resize
            NewBounds.X = 0; // Left of parent's client area 

            // If doesn't fit vertically, move up first, before changing height
            bool fitsHorizontally = child.Bottom > child.Parent.Bounds.Bottom;

            //allow for vertical scrollbar if it's there
            int clientBoundsRight =
                child.Parent.ClientSize.Width;

            NewBounds.Width += (clientBoundsRight - child.Right);

            // allow for added vertical scrollbar to stop us resizing it so big or 
            // moving it so much to the left
            if (fitsHorizontally &&
                clientBoundsRight == child.Parent.ClientSize.Width)
            {
                NewBounds.Width +=
                    SystemInformation.VerticalScrollBarArrowHeight;
            }
            child.Bounds = NewBounds;

            // Move back if can now fit:
            if (fitsVertically &&
                child.Right != NewBounds.Right &&
                (child.Width > NewBounds.Width))
                child.Left -= (child.Width - NewBounds.Width);

            if (fitsHorizontally &&
                child.Bottom != NewBounds.Bottom &&
                (child.Height > NewBounds.Height))
                child.Top -= (child.Height - NewBounds.Height);
        }
    }
}
