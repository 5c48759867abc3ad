/*
 * Shows a small tool window without a control box that, once on screen, zips the files matching a
 * folder-plus-pattern path into an archive with Ionic.Zip, paints a two-bar progress display while
 * saving, and closes itself about a second after the save ends. The Shown handler runs the whole
 * save synchronously on the UI thread. The library's SaveProgress events update the current entry
 * name and entry counts. The drawing routine then paints byte progress on the top bar and entry
 * progress on the bottom bar into an off-screen buffer. The close timer starts only after Save
 * returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Ionic.Zip;
using System.Drawing.Drawing2D;

namespace PELLATRA
{
    public class Zip : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panDraw;
        private System.Windows.Forms.Timer timerEnd;
        public bool Recursive{
            get{ return recursive; }
            set{recursive= value;}
        }
        private string zipFile="";
        private string filesToZip="";
        private bool recursive = false;
        private string CurrentFile = "";       
        private int EntriesTotal = 0;
        private int EntriesSaved = 0;
        /// <summary>
        /// The buffer is allocated lazily on the first paint at the panel's size at that moment,
        /// and is reused for every later frame.
        /// </summary>
        private System.Drawing.BufferedGraphicsContext buffer = new System.Drawing.BufferedGraphicsContext();
        private System.Drawing.BufferedGraphics buf = null;
        private System.ComponentModel.IContainer components = null; 

        /// <summary>
        /// FilesToZip is a folder, a directory separator, then a file selection; Recursive must be
        /// set before the form is shown, because Zip_Shown reads it.
        /// </summary>
        public Zip(string ZipFile, string FilesToZip)
        {
            zipFile = ZipFile;
            filesToZip = FilesToZip;            
            InitializeComponent();
        }

        private void Zip_Shown(object sender, EventArgs e)
        {
            // The pattern must contain a folder separator: the part before the last one is the
            // folder, the part after it is the file selection passed to AddSelectedFiles.
            string DefaultPath = filesToZip.Substring(0, filesToZip.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            // For example, a pattern of "data" + separator + "*.txt" gives the folder "data" and
            // the selection "*.txt".
            string fileDel = filesToZip.Substring(filesToZip.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
            using (Ionic.Zip.ZipFile zip1 = new Ionic.Zip.ZipFile())
            {
                // The empty third argument places the selected files at the root of the archive
                // rather than under a folder path.
                zip1.AddSelectedFiles(fileDel, DefaultPath, "", recursive);
                zip1.SaveProgress += new EventHandler<SaveProgressEventArgs>(SaveProgress);
                // Save blocks the UI thread until the archive is written, so progress is painted
                // straight through the buffer instead of through Paint messages.
                zip1.Save(zipFile);
                zip1.SaveProgress -= new EventHandler<SaveProgressEventArgs>(SaveProgress);
            }
            
            // The timer interval is 1000 ms, which leaves the final progress frame visible for
            // about a second before the form closes.
            timerEnd.Start();
        }

        private void SaveProgress(object sender, SaveProgressEventArgs e)
        {
            if(InvokeRequired)
            {
                EventHandler<SaveProgressEventArgs> dg = new EventHandler<SaveProgressEventArgs>(SaveProgress);
                Invoke(dg, new object[] { e });
            }
            else
            {
                // Entry fields change only just before each entry is written. Adding one counts
                // the entry being written as done: for the first of 3 entries, EntriesSaved
                // becomes 1 and 2 remain. Other event types repaint with the last stored values.
                if (e.EventType == ZipProgressEventType.Saving_BeforeWriteEntry)
                {
                    CurrentFile = e.CurrentEntry.FileName;
                    EntriesTotal = e.EntriesTotal;
                    EntriesSaved = e.EntriesSaved+1;
                }
                
                DisegnaPannelloProgresso(e.TotalBytesToTransfer, e.TotalBytesToTransfer - e.BytesTransferred,EntriesTotal,EntriesTotal - EntriesSaved );
            }
        }
        /// <summary>
        /// Takes maxima and remaining amounts, converts them to done amounts, and scales each bar's
        /// width by done/max.
        /// </summary>
        private void DisegnaPannelloProgresso(long MaxPartial, long RemainPartial,long MaxTotal,long RemainTotal)
        {
            Rectangle rec = new Rectangle(0, 0, panDraw.Width, panDraw.Height);
            Rectangle recTop = new Rectangle(0, 0, panDraw.Width, panDraw.Height);
            Rectangle recBottom = new Rectangle(0, 0, panDraw.Width, panDraw.Height);
            if (buf == null)
            {
                buf = buffer.Allocate(panDraw.CreateGraphics(), rec);
            }
            Graphics gf = buf.Graphics;
            gf.Clear(Color.FromArgb(255, 255, 255));

            // The gradient background fills the whole panel; the bars and text are drawn over it.
            LinearGradientBrush brush1 = new LinearGradientBrush(rec, Color.Green, Color.GreenYellow, LinearGradientMode.Horizontal);
            gf.FillRectangle(brush1, rec);

            // Avoids a division by zero, and returns before Render, so the panel keeps the
            // previous frame.
            if (MaxPartial == 0) return;
            
            long downloaded = (long)(MaxPartial - RemainPartial);
            recTop.Height = recTop.Height / 2;
            Rectangle recTopBorder = recTop;
            // Example: a panel width of 676 with 50 of 200 bytes done gives a bar 169 pixels wide.
            recTop.Width = (int)(recTop.Width * ((double)downloaded / (double)MaxPartial));
            // Bars of 2 pixels or less are skipped; shrinking by one pixel on each side leaves a
            // margin inside the half.
            if (recTop.Width > 2)
            {
                recTop.Inflate(-1, -1);
                LinearGradientBrush brush2 = new LinearGradientBrush(recTop, Color.Aquamarine, Color.Aqua, LinearGradientMode.Vertical);
                gf.FillRectangle(brush2, recTop);
                recTopBorder.Inflate(-1, -1);
            }

            if (RemainPartial >= 0)
            {
                double perc = 100.0 * downloaded / MaxPartial;
                RectangleF f = new RectangleF();
                // A value of 25 is formatted as "025.00% : " followed by the entry name.
                string txt = string.Format("{0:000.00}% : ", perc) + CurrentFile;
                SizeF size = gf.MeasureString(txt, Control.DefaultFont);
                f.X = 20;
                f.Y = (recTopBorder.Height - size.Height) / 2;
                f.Size = size;
                gf.DrawString(txt, Control.DefaultFont, Brushes.Black, f);
            }
            else
                gf.DrawString("", Control.DefaultFont, Brushes.Black, new RectangleF(new PointF(recTopBorder.Left, recTopBorder.Top), new SizeF(recTopBorder.Width, recTopBorder.Height)));

            // The done count is reused here for entries rather than bytes.
            downloaded = (long)(MaxTotal - RemainTotal);
            recBottom.Height = recBottom.Height / 2;
            // The bottom bar starts at half height, so the two bars split the panel.
            recBottom.Y += recBottom.Height;
            
            Rectangle recTopBorderB = recBottom;
            recBottom.Width = (int)(recBottom.Width * ((double)downloaded / (double)MaxTotal));
            if (recBottom.Width > 2)
            {
                recBottom.Inflate(-1, -1);
                LinearGradientBrush brush2 = new LinearGradientBrush(recBottom, Color.Aquamarine, Color.Aqua, LinearGradientMode.Vertical);
                gf.FillRectangle(brush2, recBottom);
                recTopBorderB.Inflate(-1, -1);
            }

            if (RemainTotal >= 0)
            {
                RectangleF f = new RectangleF();
                string txt1=downloaded.ToString() + " / " + MaxTotal.ToString();
                SizeF size = gf.MeasureString(txt1, Control.DefaultFont);
                // Centres text such as "2 / 3" in the bottom half, offset by that half's Y.
                f.X = (recTopBorderB.Width - size.Width) / 2;
                f.Y = (recTopBorderB.Height - size.Height) / 2 + recTopBorderB.Y;
                f.Size = size;
                gf.DrawString(txt1, Control.DefaultFont, Brushes.Black, f);
            }
            else
                gf.DrawString("", Control.DefaultFont, Brushes.Black, new RectangleF(new PointF(recTopBorderB.Left, recTopBorderB.Top), new SizeF(recTopBorderB.Width, recTopBorderB.Height)));

            // Copies the finished frame from the off-screen buffer onto the panel in one step.
            buf.Render();
        }
        private void timerEnd_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before closing so the tick does not fire again.
            timerEnd.Stop();
            Close();
        }
        #region Codice generato da Progettazione Windows Form

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panDraw = new System.Windows.Forms.Panel();
            this.timerEnd = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // panDraw
            // 
            this.panDraw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDraw.Location = new System.Drawing.Point(0, 0);
            this.panDraw.Name = "panDraw";
            this.panDraw.Size = new System.Drawing.Size(676, 76);
            this.panDraw.TabIndex = 1;
            // 
            // timerEnd
            // 
            this.timerEnd.Interval = 1000;
            this.timerEnd.Tick += new System.EventHandler(this.timerEnd_Tick);
            // 
            // Zip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 76);
            this.ControlBox = false;
            this.Controls.Add(this.panDraw);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Zip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zip In Progress...";
            this.Shown += new System.EventHandler(this.Zip_Shown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
