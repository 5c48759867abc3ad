/*
 * A Windows Forms dialog that prints or previews a cutting scheme read from an optimization file.
 * The file is either passed in by the caller or chosen with Browse. Every button goes through one
 * click handler, which picks its action from the button's Tag. Print and PrintPreview each build a
 * fresh PrintDocument on the shared page settings. Its BeginPrint event reads the page-header text
 * file and loads the cutting data through Main. PrintPage then draws a header, a body and a
 * footer, and moves the shared PageInPrint counter forward until it reaches the block count held
 * in dt.
 */
namespace PELLATRA
{
    using DLL_DrawSheet;
    using DLL_DrawSheet.Strutture;
    using DLL_UTILITY;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public class StampaOpt : Form
    {
        private Button btnBrowse;
        private Button btnExit;
        private Button btnPageSetup;
        private Button btnPrint;
        private Button btnPrinterSetup;
        private Button btnPrintPreview;
        private IContainer components = null;
        private string DatPath;
        /// <summary>
        /// Drawing options are filled in by pd_BeginPrint just before a new Main is built from
        /// them.
        /// </summary>
        private dataForDrawT dfd;
        /// <summary>
        /// Cutting data loaded in pd_BeginPrint; its n_NumeroBlocchi gives the page total.
        /// </summary>
        private DatiTaglioT dt;
        /// <summary>
        /// Filled from PageHeaderFile in pd_BeginPrint; the header text is drawn only when Valid is
        /// set.
        /// </summary>
        private HeaderInfoT headerInfo = new HeaderInfoT();
        private Label label1;
        private string LogoHeaderFile = "";
        /// <summary>
        /// 1-based page being drawn; it is reset to 1 before each print or preview and again after
        /// the last page.
        /// </summary>
        private int PageInPrint = 1;
        private string PageHeaderFile = "";
        /// <summary>
        /// Overwritten on every PrintPage from the loaded block count, so it is only meaningful
        /// while printing.
        /// </summary>
        private int PagesToPrint = 1;
        private PrinterSettings.StringCollection printersName = null;
        /// <summary>
        /// Stays null until pd_BeginPrint loads a file; DrawBody and ScriviDettagli both call into
        /// it.
        /// </summary>
        private Main schema = null;
        /// <summary>
        /// The same instance is edited by Page Setup and assigned as DefaultPageSettings of each
        /// new document, so margins and orientation carry over to later prints.
        /// </summary>
        private PageSettings ps = new PageSettings();
        private string StartDir = "";
        private TextBox txt_FileName;
        /// <summary>
        /// Public and set by the caller; it is cast to the MEASURE_UNIT enum of both libraries, for
        /// drawing and for piece sizes.
        /// </summary>
        public int UnitaMis;
		private string FormatoNOpt;

        /// <summary>
        /// Passing "Selezione" as FileOptName leaves file selection to the user. Any other value is
        /// used as the file and locks the selection controls. In that case Print is enabled here;
        /// otherwise Browse enables it.
        /// </summary>
        public StampaOpt(string FileOptName, string sStartDir, string sDatPath, string culture, string sFormatoNOpt)
        {
            string startupPath = Application.StartupPath;
            this.PageHeaderFile = System.IO.Path.Combine(startupPath, "PrintData", "PageHeader.txt");
            this.LogoHeaderFile = System.IO.Path.Combine(startupPath, "PrintData", "logo.bmp");
            this.printersName = PrinterSettings.InstalledPrinters;
            // Set before InitializeComponent so ApplyResources loads the resources for this
            // culture; an unknown culture name makes the CultureInfo constructor throw.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            this.InitializeComponent();
            this.btnPrintPreview.Enabled = true;
            if (FileOptName != "Selezione")
            {
                this.txt_FileName.Text = FileOptName;
                this.btnPrint.Enabled = true;
                this.label1.Enabled = false;
                this.txt_FileName.Enabled = false;
                this.btnBrowse.Enabled = false;
            }
            this.StartDir = sStartDir;
            this.DatPath = sDatPath;
			this.FormatoNOpt = sFormatoNOpt;
        }

        /// <summary>
        /// One handler serves all buttons and picks the action from the string Tag set in
        /// InitializeComponent; a button with a null Tag does nothing.
        /// </summary>
        private void buttonClick(object sender, EventArgs e)
        {
            Button button = (Button) sender;
            string tag = (string) button.Tag;
            if (tag != null)
            {
                PrintDocument docToPrint;
                // Every tag except Browse is handled inside this branch and returns; Browse falls
                // through to the file dialog below.
                if (!(tag == "Browse"))
                {
                    if (tag == "PrinterSetup")
                    {
                        // Shown without a document attached, and its result is not kept in any
                        // field.
                        PrintDialog dialog2 = new PrintDialog();
                        dialog2.ShowDialog();
                        return;
                    }
                    if (tag == "PageSetup")
                    {
                        PageSetupDialog dialog3 = new PageSetupDialog();
                        // The dialog edits ps in place, so no copy-back is needed after it closes.
                        dialog3.PageSettings = this.ps;
                        dialog3.AllowMargins = true;
                        dialog3.AllowOrientation = true;
                        dialog3.AllowPaper = true;
                        dialog3.AllowPrinter = true;
                        dialog3.ShowDialog();
                        return;
                    }
                    if (tag == "PrintPreview")
                    {
						// Resetting here makes the preview start at page 1 even if an earlier run
						// stopped partway through.
						this.PageInPrint = 1;
                        PrintPreviewDialog dialog4 = new PrintPreviewDialog();
                        docToPrint = new PrintDocument();
                        docToPrint.DefaultPageSettings = this.ps;
                        docToPrint.DocumentName = "Cutting scheme";
                        docToPrint.BeginPrint += new PrintEventHandler(this.pd_BeginPrint);
                        docToPrint.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
                        docToPrint.EndPrint += new PrintEventHandler(this.pd_EndPrint);
                        dialog4.Document = docToPrint;
                        dialog4.ShowDialog();
                        return;
                    }
                    if (tag == "Print")
                    {
                        this.PageInPrint = 1;
                        PrintDialog dialog1 = new PrintDialog();
                        docToPrint = new PrintDocument();
                        docToPrint.DefaultPageSettings = this.ps;
                        docToPrint.DocumentName = "Cutting scheme";
                        docToPrint.BeginPrint += new PrintEventHandler(this.pd_BeginPrint);
                        docToPrint.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
                        docToPrint.EndPrint += new PrintEventHandler(this.pd_EndPrint);
                        dialog1.Document = docToPrint;
                        // Printing starts only when the user confirms; cancelling leaves nothing
                        // queued.
                        if (dialog1.ShowDialog() == DialogResult.OK)
                        {
                            docToPrint.Print();
                        }
                        return;
                    }
                    if (tag == "Exit")
                    {
                        base.Close();
                    }
                    return;
                }
                // A successful choice replaces the file name and enables printing; cancelling
                // keeps the previous selection.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "optimization files (*.opt;*.r01)|*.opt;*.r01|All files (*.*)|*.*";
                dialog.Multiselect = false;
                dialog.InitialDirectory = this.StartDir;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.txt_FileName.Text = dialog.FileName;
                    this.btnPrint.Enabled = true;
                    this.btnPrintPreview.Enabled = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Splits the body rectangle in two halves: the scheme from Main.Stampa on top and the
        /// piece list below. For a body 784 high, the scheme gets height 391 and the list starts
        /// 392 lower. Nothing is drawn if the file no longer exists.
        /// </summary>
        private void DrawBody(Graphics gr, Rectangle rect)
        {
            if ((this.txt_FileName.Text != "") && File.Exists(this.txt_FileName.Text))
            {
                this.schema.Stampa((short) this.PageInPrint, this.txt_FileName.Text, gr, new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height / 2 - 1));
                this.ScriviDettagli((short) this.PageInPrint, this.txt_FileName.Text, gr, new Rectangle(rect.Left, rect.Top + (rect.Height / 2), rect.Width - 1, rect.Height / 2 - 1));
            }
        }

        /// <summary>
        /// The font height is a fifth of the footer height (integer division), so a footer 82 high
        /// gives a 16 px font. The date and time go at the bottom left and "Pag. n of m" is
        /// right-aligned on the same baseline.
        /// </summary>
        private void DrawFooter(Graphics gr, Rectangle rect)
        {
            string s = DateTime.Now.ToString();
            Font font = new Font("Tahoma", (float) (rect.Height / 5), GraphicsUnit.Pixel);
            gr.DrawString(s, font, Brushes.Black, new PointF((float) rect.Left, (float) (rect.Bottom - font.Height)));
            s = "Pag. " + this.PageInPrint + " of " + this.PagesToPrint;
            gr.DrawString(s, font, Brushes.Black, new PointF(((float) rect.Right) - gr.MeasureString(s, font).Width, (float) (rect.Bottom - font.Height)));
        }

        /// <summary>
        /// The logo is scaled to the header height and keeps its aspect ratio: a 300x150 image in a
        /// header 82 high is drawn 164 wide. The three text lines are right-aligned and stacked by
        /// font height, line1 at two fifths and the other lines at one fifth of the height.
        /// </summary>
        private void DrawHeader(Graphics gr, Rectangle rect)
        {
            if (File.Exists(this.LogoHeaderFile))
            {
                Image image = Image.FromFile(this.LogoHeaderFile);
                Rectangle rectangle = rect;
                rectangle.Width = (rect.Height * image.Width) / image.Height;
                gr.DrawImage(image, rectangle);
            }
            if (this.headerInfo.Valid)
            {
                int fifth = rect.Height / 5;
                Font font = new Font("Tahoma", (float) (fifth * 2), GraphicsUnit.Pixel);
                Font font2 = new Font("Tahoma", (float) fifth, GraphicsUnit.Pixel);
                gr.DrawString(this.headerInfo.line1, font, Brushes.Black, new PointF(((float) rect.Right) - gr.MeasureString(this.headerInfo.line1, font).Width, (float) rect.Top));
                gr.DrawString(this.headerInfo.line2, font2, Brushes.Black, new PointF(((float) rect.Right) - gr.MeasureString(this.headerInfo.line2, font2).Width, (float) (rect.Top + font.Height)));
                gr.DrawString(this.headerInfo.line3, font2, Brushes.Black, new PointF(((float) rect.Right) - gr.MeasureString(this.headerInfo.line3, font2).Width, (float) ((rect.Top + font.Height) + font2.Height)));
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(StampaOpt));
            this.txt_FileName = new TextBox();
            this.btnBrowse = new Button();
            this.label1 = new Label();
            this.btnPageSetup = new Button();
            this.btnPrintPreview = new Button();
            this.btnPrint = new Button();
            this.btnExit = new Button();
            this.btnPrinterSetup = new Button();
            base.SuspendLayout();
            manager.ApplyResources(this.txt_FileName, "txt_FileName");
            this.txt_FileName.Name = "txt_FileName";
            this.txt_FileName.ReadOnly = true;
            manager.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Tag = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.buttonClick);
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            manager.ApplyResources(this.btnPageSetup, "btnPageSetup");
            this.btnPageSetup.Name = "btnPageSetup";
            this.btnPageSetup.Tag = "PageSetup";
            this.btnPageSetup.UseVisualStyleBackColor = true;
            this.btnPageSetup.Click += new EventHandler(this.buttonClick);
            manager.ApplyResources(this.btnPrintPreview, "btnPrintPreview");
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Tag = "PrintPreview";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new EventHandler(this.buttonClick);
            manager.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Tag = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.buttonClick);
            manager.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Tag = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.buttonClick);
            manager.ApplyResources(this.btnPrinterSetup, "btnPrinterSetup");
            this.btnPrinterSetup.Name = "btnPrinterSetup";
            this.btnPrinterSetup.Tag = "PrinterSetup";
            this.btnPrinterSetup.UseVisualStyleBackColor = true;
            this.btnPrinterSetup.Click += new EventHandler(this.buttonClick);
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btnPrinterSetup);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.btnPrint);
            base.Controls.Add(this.btnPrintPreview);
            base.Controls.Add(this.btnPageSetup);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnBrowse);
            base.Controls.Add(this.txt_FileName);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "StampaOpt";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs once per print or preview run, before any page, and prepares both the header text
        /// and the cutting data that PrintPage needs.
        /// </summary>
        private void pd_BeginPrint(object sender, PrintEventArgs e)
        {
            // Load header information from header file
            if (File.Exists(this.PageHeaderFile))
            {
                string line;
                StreamReader reader = new StreamReader(this.PageHeaderFile);
                while (!reader.EndOfStream)
                {
                    line = reader.ReadLine();
                    if (line.StartsWith("Line 1="))
                    {
                        this.headerInfo.line1 = line.Substring(7);
                        continue;
                    }
                    if (line.StartsWith("Line 2="))
                    {
                        this.headerInfo.line2 = line.Substring(7);
                        continue;
                    }
                    if (line.StartsWith("Line 3="))
                    {
                        this.headerInfo.line3 = line.Substring(7);
                    }
                }
                // Set whenever the file exists, even if no line matched; values from a previous
                // run are not cleared.
                this.headerInfo.Valid = true;
            }
            if ((this.txt_FileName.Text == "") || !File.Exists(this.txt_FileName.Text))
            {
                // Cancelling here stops the run before any PrintPage call.
                e.Cancel = true;
            }
            else
            {
                // Load optimization file
                this.dfd.PathDat = this.DatPath;
                this.dfd.TipoVis = (DLL_DrawSheet.Strutture.MEASURE_UNIT) this.UnitaMis;
                this.dfd.quotaMax = 6100;
                this.dfd.QuadranteVis = 1;
                this.dfd.ViewOption = 30;
                this.dfd.FormatoNOpt = this.FormatoNOpt;
                // A new Main is built for each run, so changes to UnitaMis or the file take effect
                // on the next print; block 1 is loaded to read the cutting data.
                this.schema = new Main(this.dfd);
                this.schema.CaricaDatiTaglio((short) 1, this.txt_FileName.Text);
                this.dt = this.schema.GetDatiTaglio();
            }
        }

        private void pd_EndPrint(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// Worked layout for 850x1100 page bounds at origin 0. Inflate(-48,-40) gives x 48, y 40,
        /// size 754x1020, and a tenth of that height is 102. The footer is placed at 1100-40-102-32
        /// = 926, and the body runs from 142 with height 886-102 = 784. The header then shrinks to
        /// 82, leaving a 20 gap before the body, and the footer moves to 946 with height 82.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle printingArea = new Rectangle(e.PageBounds.Left, e.PageBounds.Top, e.PageBounds.Width, e.PageBounds.Height);
            Rectangle header = printingArea;
            header.Inflate(-48, -40);
            header.Height /= 10;
            Rectangle footer = printingArea;
            footer.Inflate(-48, -40);
            footer.Height /= 10;
            footer.Location = new Point(footer.Location.X, ((printingArea.Bottom - header.Top) - footer.Height) - 0x20);
            Rectangle body = new Rectangle(header.Left, header.Bottom, header.Width, (footer.Top - header.Top) - footer.Height);

            header.Height -= 0x14;
            footer.Location = new Point(footer.Location.X, footer.Location.Y + 20);
            footer.Height -= 20;
            this.DrawHeader(e.Graphics, header);
            this.DrawBody(e.Graphics, body);
            // Read before DrawFooter so the first page already shows the right total; with zero
            // blocks one page still prints and then stops.
            this.PagesToPrint = dt.n_NumeroBlocchi;
            this.DrawFooter(e.Graphics, footer);
            // The counter moves on only while pages remain; on the last page it returns to 1,
            // ready for the next run.
            if (this.PageInPrint < this.PagesToPrint)
            {
                e.HasMorePages = true;
                this.PageInPrint++;
            }
            else
            {
                e.HasMorePages = false;
                this.PageInPrint = 1;
            }
        }

        /// <summary>
        /// Asks Main for the piece list of block nBlocco, then writes a "Pieces" title and one line
        /// per piece type below it. Each line reads quantity, width x height and the unit, with
        /// sizes rounded to two decimals in millimetres before conversion to UnitaMis.
        /// </summary>
        private void ScriviDettagli(short nBlocco, string sNomeFile, Graphics gr, Rectangle rect)
        {
            DatiTaglioT _T = new DatiTaglioT();
            BlankListT _O = new BlankListT();

            this.schema.ElencaPezzi(nBlocco, sNomeFile, ref _O, ref _T);

            Font font = new Font("Tahoma", 14f, GraphicsUnit.Pixel);
            int top = rect.Top;
            int left = rect.Left;
            top += font.Height;
            gr.DrawString("Pieces", font, Brushes.Black, new PointF((float) left, (float) top));
            top += font.Height * 2;
            for (int i = 0; i < _O.typesCnt; i++)
            {
                string s = _O.Pezzi[i].qty + "   " + UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)this.UnitaMis, Math.Round(_O.Pezzi[i].dx, 2)) + " x " + UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)this.UnitaMis, Math.Round(_O.Pezzi[i].dy, 2)) + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)this.UnitaMis);
                gr.DrawString(s, font, Brushes.Black, new PointF((float) left, (float) top));
                top += font.Height;
            }
        }

        /// <summary>
        /// Holds the three header lines read from PageHeaderFile; Valid tells DrawHeader whether to
        /// draw them.
        /// </summary>
        public struct HeaderInfoT
        {
            public string line1;
            public string line2;
            public string line3;
            public bool Valid;
        }
    }
}
