/*
 * Draws a top view of the machine table, scaled to fit a panel. The operator clicks on it to send
 * points and shape markers to the controller, and the form traces the scanner's reported position.
 * The constructor sizes the layout through resizeShapesScanner and setDimScanner, which set Ratio
 * (pixels per millimetre) from the configured table size. The click, pointer and timer handlers
 * then use Ratio to convert between panel pixels and millimetres. Commands are sent by first
 * filling _Global.MouseCmdShapeScan and then queuing a message on _Global.MessageRTX. With
 * ClassicSecQuad set, X is mirrored against the table length in clicks, in the pointer readout and
 * in the drawn trail.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;
using PELLATRA.Properties;
using static DLL_RTXManager.Structures;
using MESSAGGI = DLL_GLOBAL.MESSAGGI;
using ENUMERAZIONI = DLL_GLOBAL.ENUMERAZIONI;

namespace PELLATRA
{
    /// <summary>
    /// A borderless form whose cell layout is computed at run time from the table size and the
    /// width and height passed to the constructor.
    /// </summary>
    public class ShapeScanner : Form
    {
        /// <summary>
        /// Copied once from _Global.ShapesScannerMode in the constructor. It decides the panel
        /// cursor and what a click on the panel sends.
        /// </summary>
        DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE ScannerMode;
        private DLL_GLOBAL.Global _Global;
        /// <summary>
        /// Pixels per millimetre. Every pixel-to-mm and mm-to-pixel conversion in this class uses
        /// it, so it must be set by setDimScanner before the handlers run.
        /// </summary>
        private Double Ratio;
        /// <summary>
        /// Counter used for marker names. It starts at 1 and goes up only after a right click in
        /// ORIENTATION or SCAN_EDGES mode.
        /// </summary>
        private int NumSag;
        /// <summary>
        /// Created again on every naming right click.
        /// </summary>
        private InputDialogZALREVIA inputDlg;
        /// <summary>
        /// Panel geometry is captured once in the constructor. Later changes to the panel size do
        /// not update it.
        /// </summary>
        int YIniz, XIniz, XDim, YDim;
        double XConv, YConv;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel p_Scanner;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel p_FineCoord;
        private System.Windows.Forms.Panel p_InizioCoord;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lbl_InizioCoord;
        private System.Windows.Forms.Label lbl_FineCoord;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Timer tRefreshPosScan;
        private System.Windows.Forms.Label lbl_PosizScan;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox lb_log;
        private System.Windows.Forms.Label lbl_YMouse;
        private System.Windows.Forms.Label lbl_XMouse;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_StartScan;
        private System.Windows.Forms.Button btn_Zoom;
        private System.Windows.Forms.Label lbl_um;
        private System.Windows.Forms.Panel pnl_OnGlass;
        private System.Windows.Forms.Label lbl_InizioCoordClass2Q;
        private System.ComponentModel.IContainer components = null;

        public ShapeScanner(DLL_GLOBAL.Global _Glob,int width, int height)
        {
            _Global = _Glob;

            //LINGUA
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            // Runs after the UI culture is set, so ApplyResources loads the texts for
            // _Global.CurrentLanguage.
            InitializeComponent();
            // Starting value only. resizeShapesScanner replaces it with the computed scale.
            Ratio = 0.2;
            // Must run before the panel size is read below, because it changes the layout of the
            // cells.
            resizeShapesScanner(width, height);
            ScannerMode = _Global.ShapesScannerMode;

            if (ScannerMode == ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.FRONT_SURFACE)
                this.p_Scanner.Cursor = Cursors.Default;
            NumSag = 1;

            XDim = p_Scanner.Size.Width;
            YDim = p_Scanner.Size.Height;
            XIniz = p_Scanner.Location.X;
            YIniz = p_Scanner.Location.Y;
            // Millimetres per pixel. For example, a 3000 mm table on a 600 px panel gives 5.
            XConv = Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) / XDim;
            YConv = Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) / YDim;
        }

        /// <summary>
        /// Sets the form size, then fills the table end-coordinate and unit labels in the display
        /// unit chosen by the TIPO_VIS parameter. setDimScanner reads lbl_FineCoord.Width, so that
        /// label's text is filled in first.
        /// </summary>
        private void resizeShapesScanner(int width, int height)
        {
            this.Size = new System.Drawing.Size(width, height);

            //dimensione del tavolo attuale
            string tavoloX = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)));
            string tavoloY = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)));
            lbl_FineCoord.Text = tavoloX + " , " + tavoloY;
            lbl_um.Text = "( " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))) + " )";

            setDimScanner();
        }

        /// <summary>
        /// Shrinks the scanner row or column to the scaled table size so that the drawn area keeps
        /// the table's proportions. The space left over goes to the caption rows and columns around
        /// it.
        /// </summary>
        private void setDimScanner()
        {
            double tavoloDimX = UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters));
            double tavoloDimY = UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters));
            Ratio = getRatio(tavoloDimX, tavoloDimY);
            // The panel's top-left offset is added here and subtracted again in the Rectangle. The
            // rectangle's size is therefore just the table size times Ratio, truncated: for
            // example, 3000x1000 mm at 0.2 gives 600x200 px.
            int yTop = p_Scanner.Top;
            int xLeft = p_Scanner.Left;
            //dimensione del tavolo attuale
            int Yb = (int)(tavoloDimY * Ratio + yTop);
            int Xb = (int)(tavoloDimX * Ratio + xLeft);
            Rectangle rect = new Rectangle(xLeft, yTop, Xb - xLeft, Yb - yTop);
            //aggiorno la geometria delle celle

            if (p_Scanner.Height > rect.Height)
            {
                tableLayoutPanel1.RowStyles[1].SizeType = SizeType.Absolute;
                tableLayoutPanel1.RowStyles[1].Height = rect.Height;
                // Row 3 keeps its designer height. The remainder is split evenly between rows 0
                // and 1's caption rows 0 and 2.
                float altezzaPanelsCaption = this.Height - (tableLayoutPanel1.RowStyles[3].Height + tableLayoutPanel1.RowStyles[1].Height);
                tableLayoutPanel1.RowStyles[0].Height = altezzaPanelsCaption / 2;
                tableLayoutPanel1.RowStyles[2].Height = altezzaPanelsCaption / 2;
            }

            if (p_Scanner.Width > rect.Width)
            {
                tableLayoutPanel1.ColumnStyles[2].SizeType = SizeType.Absolute;
                tableLayoutPanel1.ColumnStyles[2].Width = rect.Width;
                // Column 0 is counted twice because a border column of the same width sits on the
                // other side.
                float larghezzaPanelsCaption = this.Width - (tableLayoutPanel1.ColumnStyles[0].Width * 2 + tableLayoutPanel1.ColumnStyles[2].Width);
                // The right caption column is widened to fit the end-coordinate label plus 5 px.
                // The left column takes whatever width is left.
                if (lbl_FineCoord.Width > (larghezzaPanelsCaption / 2))
                {
                    tableLayoutPanel1.ColumnStyles[1].Width = larghezzaPanelsCaption - (lbl_FineCoord.Width + 5);
                    tableLayoutPanel1.ColumnStyles[3].Width = lbl_FineCoord.Width + 5;
                }
                else
                {
                    tableLayoutPanel1.ColumnStyles[1].Width = larghezzaPanelsCaption / 2;
                    tableLayoutPanel1.ColumnStyles[3].Width = larghezzaPanelsCaption / 2;
                }
            }
        }

        /// <summary>
        /// Returns the smaller of the two pixel-per-mm scales so that the whole table fits the
        /// panel. Here x is the panel height and y is the width. Example: a 600x400 px panel and a
        /// 3000x1000 mm table give 400/1000 = 0.4 and 600/3000 = 0.2, so the method returns 0.2.
        /// </summary>
        private double getRatio(double width, double height)
        {
            // Both arguments are table sizes in millimetres.
            double maxX = width;
            double maxY = height;

            double x = p_Scanner.Height;
            double y = p_Scanner.Width;
            // When the two scales are equal, x / maxY is returned, which is the same value.
            return (x / maxY > y / maxX) ? y / maxX : x / maxY;
        }


        /// <summary>
        /// Clears the position readout, chooses the origin label and queues the surface scan
        /// request once per load.
        /// </summary>
        private void ShapeScanner_Load(object sender, EventArgs e)
        {
            lbl_PosizScan.Text = "";
            // lbl_InizioCoord sits in the cell at column 1, row 2, and lbl_InizioCoordClass2Q in
            // the cell at column 3, row 2. With mirrored X, the origin caption moves to the
            // right-hand side below the panel.
            if (_Global.ClassicSecQuad)
            {
                this.lbl_InizioCoord.Visible = false;
                this.lbl_InizioCoordClass2Q.Visible = true;
            }
            else
            {
                this.lbl_InizioCoord.Visible = true;
                this.lbl_InizioCoordClass2Q.Visible = false;
            }
            // Opening the screen sends the surface scan request to the controller.
            _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.SCAN_SUBS_SURFACE);

            // All three listed modes just break, so no mode adds work at load.
            switch (ScannerMode)
            {
                case ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.FRONT_SURFACE:
                case ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.ORIENTATION:
                case ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.SCAN_EDGES:
                    break;
            }
        }

        /// <summary>
        /// Creates a marker label on every click. It becomes visible only in the naming branches
        /// below; otherwise it stays hidden inside p_Scanner.
        /// </summary>
        private void p_Scanner_MouseClick(object sender, MouseEventArgs e)
        {
            // A new label is created on each click and added to p_Scanner's controls. Its location
            // uses panel-local e.X and e.Y.
            Label l = new Label();
            l.Visible = false;
            l.Text = "S";
            l.AutoSize = true;
            l.Parent = p_Scanner;

            // Clicks in FRONT_SURFACE mode send nothing. The constructor also drops the cross
            // cursor for that mode.
            if (ScannerMode != ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.FRONT_SURFACE)
            {
                //devo calcolare la distanza dei pixyel
                Point pScanner = new Point(e.X, e.Y);

                // The bounds are moved to the origin because e.X and e.Y are relative to the
                // panel, not to the form.
                Rectangle panelRect = p_Scanner.Bounds;
                panelRect.Location = new Point(0, 0);

                //il primo calcolo e' il calcolo per il touchscreen
                PointF punto = UTILITY.mm_From_pixel(Ratio, pScanner, panelRect, 1);
                // A middle or other button matches no case. nCommand then keeps its previous
                // value, but the message after the switch is still queued.
                switch (e.Button)
                {
                    //tasto sinistro
                    case System.Windows.Forms.MouseButtons.Left:
                        // Command 1 sends a point to the controller. Right click sends 2, and F4
                        // or the start button send 3. The message queued after the switch tells
                        // the controller to read the command.
                        _Global.MouseCmdShapeScan.nCommand = 1;
                        // With ClassicSecQuad the X axis is mirrored, for example 3000 mm table -
                        // 400 mm clicked = 2600 mm.
                        if (_Global.ClassicSecQuad)
                            _Global.MouseCmdShapeScan.posX = (float)Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) - (float)punto.X;
                        else
                            _Global.MouseCmdShapeScan.posX = (float)punto.X;
                        _Global.MouseCmdShapeScan.posY = (float)punto.Y;
                        break;
                    //tst destro
                    case System.Windows.Forms.MouseButtons.Right:
                        //inizio il calcolo delle sagome
                        int ScanMode = int.Parse(UTILITY.GetValueFromHashParameter("ScanMode", _Global.CFGParameters));
                        // Bit value 4 of ScanMode selects naming through the input dialog. Only
                        // ORIENTATION mode uses it.
                        if ((ScanMode & 4) != 0)
                        {
                            if (ScannerMode == ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.ORIENTATION)
                            {
                                inputDlg = new InputDialogZALREVIA(_Global.CurrentLanguage);
                                // Suggests the default name, for example "S3" when NumSag is 3.
                                inputDlg.SetText("" + l.Text + NumSag.ToString() + "");
                                inputDlg.SetLungInput(30);

                                if (inputDlg.ShowDialog() == DialogResult.OK)
                                {
                                    // An empty name or Cancel falls back to the bare "S" plus
                                    // counter, with no hyphen, and the marker stays hidden.
                                    if (!String.IsNullOrEmpty(inputDlg.fileName))
                                    {
                                        // Keeps the typed part to 20 characters, giving for
                                        // example "S3-" plus 20 characters.
                                        if (inputDlg.fileName.Length > 20)
                                            _Global.Nomesagoma = "" + l.Text + NumSag.ToString() + "-" + inputDlg.fileName.Substring(0, 20);
                                        else
                                            _Global.Nomesagoma = "" + l.Text + NumSag.ToString() + "-" + inputDlg.fileName;
                                        l.Text = l.Text + NumSag.ToString();
                                        l.ForeColor = System.Drawing.Color.White;
                                        l.Enabled = true;
                                        l.BackColor = Color.Transparent;
                                        l.Location = new Point(e.X, e.Y);
                                        l.Visible = true;
                                    }
                                    else
                                        _Global.Nomesagoma = "" + l.Text + NumSag.ToString();
                                }
                                else _Global.Nomesagoma = "" + l.Text + NumSag.ToString();
                                // In this branch the counter goes up whether the dialog ended with
                                // OK or Cancel.
                                NumSag++;
                            }
                        }
                        else
                            if (ScannerMode == ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.ORIENTATION)
                            {
                                // Without the dialog the name is zero padded to two digits, for
                                // example NumSag 7 gives "S07".
                                _Global.Nomesagoma = "S" + string.Format("{0:00}", NumSag);
                                l.Text = _Global.Nomesagoma;
                                l.ForeColor = System.Drawing.Color.White;
                                l.Enabled = true;
                                l.BackColor = Color.Transparent;
                                l.Location = new Point(e.X, e.Y);
                                l.Visible = true;
                                NumSag++;
                            }
                            // This check is outside the else above, so it runs whatever the
                            // ScanMode bit is. Edge scans are labelled with the bare counter.
                            if (ScannerMode == ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.SCAN_EDGES)
                            {
                                l.Text = NumSag.ToString();
                                l.ForeColor = System.Drawing.Color.White;
                                l.Enabled = true;
                                l.BackColor = Color.Transparent;
                                l.Location = new Point(e.X, e.Y);
                                l.Visible = true;
                                NumSag++;
                            }

                        // Right click always sets command 2, even when no name or label was
                        // produced.
                        _Global.MouseCmdShapeScan.nCommand = 2;
                        break;
                }
                // Queued after the command fields are filled, for left and right clicks alike, so
                // the controller reads the values just written.
                _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.SCAN_SUBS_BORDER_SURFACE);
            }
        }

        /// <summary>
        /// Close from the button handler and from the Escape key both end up here.
        /// </summary>
        private void ShapeScanner_FormClosing(object sender, FormClosingEventArgs e)
        {
             // Every way of closing the form, including Escape and the button, sends the escape
             // message to the controller.
             _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.SEND_ESCAPE);
        }
        /// <summary>
        /// Called every 50 ms by the timer, about 20 times a second. Each call draws one mark at
        /// the current scanner position, so the marks build into a trail.
        /// </summary>
        public void refreshScan()
        {
            RtxWinShapeScanPosT pos = new RtxWinShapeScanPosT();
            pos = _Global.ShapeScanPos;
            PointF p;
            // Example: on a 3000 mm table, a reported posX of 400 is drawn at 2600 mm from the
            // left.
            if (_Global.ClassicSecQuad)
                p = new PointF((float)Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) - (float)pos.posX, (float)pos.posY);
            else
                p = new PointF((float)pos.posX, (float)pos.posY);
            

            // Converts against the panel bounds in form coordinates. The next steps subtract the
            // panel offset to get panel-local pixels.
            PointF p1 = UTILITY.pixel_From_mm(Ratio, p, p_Scanner.Bounds);

            // A normal mark is 1x1 px in white. When the element is under glass, the mark is 2x2
            // px in red.
            RectangleF rect = new RectangleF(p1, new Size(1, 1));

            rect.Location = new PointF(rect.Location.X - p_Scanner.Left, rect.Location.Y - p_Scanner.Top);
            //l'elemento e' sotto vetro
            if (pos.bOnGlass == 1)
            {
                rect.Size = new Size(2, 2);
                // Drawing through CreateGraphics is not kept by the panel, so any repaint of
                // p_Scanner clears the trail drawn so far.
                using (Graphics g = p_Scanner.CreateGraphics()) g.FillRectangle(Brushes.Red, rect);
                // The red indicator in panel4 follows bOnGlass on every tick.
                pnl_OnGlass.Visible = true;
            }
            else
            {
                using (Graphics g = p_Scanner.CreateGraphics()) g.FillRectangle(Brushes.White, rect);
                pnl_OnGlass.Visible = false;
            }
            // The X shown here is posX itself, in either mode: the value the pointer readout gives
            // over the drawn mark.
            lbl_PosizScan.Text = "X: " + String.Format("{0,3:F}", pos.posX) +
                                 " , Y: " + String.Format("{0,3:F}", pos.posY);
        }

        /// <summary>
        /// The timer is enabled in InitializeComponent, so ticks start as soon as the form runs.
        /// They run on the UI thread, so refreshScan may touch controls directly.
        /// </summary>
        private void tRefreshPosScan_Tick(object sender, EventArgs e)
        {
            refreshScan();
        }

        /// <summary>
        /// Close raises FormClosing, which queues SEND_ESCAPE.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void ShapeScanner_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Close here also passes through FormClosing and its escape message.
                case Keys.Escape:
                    Close();
                    break;
                case Keys.F4:
                    // F4 reaches this handler while child controls have focus because KeyPreview
                    // is true. It sends the same command as the start button.
                    _Global.MouseCmdShapeScan.nCommand = 3;
                    _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.SCAN_SUBS_BORDER_SURFACE);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Callers must be on the UI thread, because this touches the ListBox directly. Nothing
        /// here removes entries, so the list keeps growing while the form is open.
        /// </summary>
        public void InserisciInLog(string strOut)
        {   
            // Inserts at index 0 so that the newest entry is shown first.
            lb_log.Items.Insert(0, strOut); 
        }

        /// <summary>
        /// Uses the same pixel-to-mm conversion as the click handler, so the readout shows the
        /// position a click at that point would send.
        /// </summary>
        private void p_Scanner_MouseMove(object sender, MouseEventArgs e) 
        {
            Point pScanner = new Point(e.X, e.Y);

            // Panel-local bounds, for the same reason as in the click handler.
            Rectangle panelRect = p_Scanner.Bounds;
            panelRect.Location = new Point(0, 0);

            //il primo calcolo e' il calcolo per il touchscreen
            PointF punto = UTILITY.mm_From_pixel(Ratio, pScanner, panelRect, 1);

            // The pointer readout uses the same X mirroring as the clicks, so the shown value
            // matches the value that is sent.
            if (_Global.ClassicSecQuad)
                lbl_XMouse.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) - (float)punto.X);
            else
                lbl_XMouse.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), (float)punto.X);

            // Y is never mirrored.
            lbl_YMouse.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), (float)punto.Y);
        }

        /// <summary>
        /// The pointer readout labels are shown only while the pointer is over the table panel.
        /// </summary>
        private void p_Scanner_MouseEnter(object sender, EventArgs e)
        {
            // label5 and label6 are the captions for the two readout values, and they are shown
            // and hidden with them.
            lbl_XMouse.Visible = true;
            lbl_YMouse.Visible = true;
            label5.Visible = true;
            label6.Visible = true;
        }

        private void p_Scanner_MouseLeave(object sender, EventArgs e)
        {
            lbl_XMouse.Visible = false;
            lbl_YMouse.Visible = false;
            label5.Visible = false;
            label6.Visible = false;
        }

        /// <summary>
        /// Sends command 3, which is the same as the F4 key in ShapeScanner_KeyDown.
        /// </summary>
        private void btn_StartScan_Click(object sender, EventArgs e)
        {
            _Global.MouseCmdShapeScan.nCommand = 3;
            _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.SCAN_SUBS_BORDER_SURFACE);
        }

        /// <summary>
        /// components owns tRefreshPosScan, so disposing the form also disposes the timer and its
        /// ticks end.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a grid of 5 columns by 4 rows with p_Scanner at column 2, row 1. These are the
        /// column and row indexes that setDimScanner resizes. Columns 0 and 4 hold the border
        /// panels that span all four rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShapeScanner));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.p_Scanner = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lb_log = new System.Windows.Forms.ListBox();
            this.lbl_PosizScan = new System.Windows.Forms.Label();
            this.p_FineCoord = new System.Windows.Forms.Panel();
            this.lbl_um = new System.Windows.Forms.Label();
            this.lbl_FineCoord = new System.Windows.Forms.Label();
            this.p_InizioCoord = new System.Windows.Forms.Panel();
            this.lbl_InizioCoord = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnl_OnGlass = new System.Windows.Forms.Panel();
            this.btn_Zoom = new System.Windows.Forms.Button();
            this.btn_StartScan = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_YMouse = new System.Windows.Forms.Label();
            this.lbl_XMouse = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lbl_InizioCoordClass2Q = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tRefreshPosScan = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.p_FineCoord.SuspendLayout();
            this.p_InizioCoord.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            // Mono can't read the table's LayoutSettings from the .resx; setDimScanner resizes these styles.
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.Controls.Add(this.p_Scanner, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.p_FineCoord, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.p_InizioCoord, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel7, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel8, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel10, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel11, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 4, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // p_Scanner
            // 
            this.p_Scanner.BackColor = System.Drawing.Color.Black;
            this.p_Scanner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_Scanner.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.p_Scanner, "p_Scanner");
            this.p_Scanner.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.p_Scanner.Name = "p_Scanner";
            this.p_Scanner.MouseLeave += new System.EventHandler(this.p_Scanner_MouseLeave);
            this.p_Scanner.MouseMove += new System.Windows.Forms.MouseEventHandler(this.p_Scanner_MouseMove);
            this.p_Scanner.MouseClick += new System.Windows.Forms.MouseEventHandler(this.p_Scanner_MouseClick);
            this.p_Scanner.MouseEnter += new System.EventHandler(this.p_Scanner_MouseEnter);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Resources.Bordo;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.tableLayoutPanel1.SetRowSpan(this.panel2, 4);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.panel3, 3);
            this.panel3.Controls.Add(this.lb_log);
            this.panel3.Controls.Add(this.lbl_PosizScan);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lb_log
            // 
            this.lb_log.BackColor = System.Drawing.Color.White;
            this.lb_log.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lb_log, "lb_log");
            this.lb_log.FormattingEnabled = true;
            this.lb_log.Name = "lb_log";
            // 
            // lbl_PosizScan
            // 
            resources.ApplyResources(this.lbl_PosizScan, "lbl_PosizScan");
            this.lbl_PosizScan.Name = "lbl_PosizScan";
            // 
            // p_FineCoord
            // 
            this.p_FineCoord.BackColor = System.Drawing.SystemColors.Control;
            this.p_FineCoord.Controls.Add(this.lbl_um);
            this.p_FineCoord.Controls.Add(this.lbl_FineCoord);
            resources.ApplyResources(this.p_FineCoord, "p_FineCoord");
            this.p_FineCoord.Name = "p_FineCoord";
            // 
            // lbl_um
            // 
            resources.ApplyResources(this.lbl_um, "lbl_um");
            this.lbl_um.Name = "lbl_um";
            // 
            // lbl_FineCoord
            // 
            resources.ApplyResources(this.lbl_FineCoord, "lbl_FineCoord");
            this.lbl_FineCoord.Name = "lbl_FineCoord";
            // 
            // p_InizioCoord
            // 
            this.p_InizioCoord.BackColor = System.Drawing.SystemColors.Control;
            this.p_InizioCoord.Controls.Add(this.lbl_InizioCoord);
            resources.ApplyResources(this.p_InizioCoord, "p_InizioCoord");
            this.p_InizioCoord.Name = "p_InizioCoord";
            // 
            // lbl_InizioCoord
            // 
            resources.ApplyResources(this.lbl_InizioCoord, "lbl_InizioCoord");
            this.lbl_InizioCoord.Name = "lbl_InizioCoord";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.pnl_OnGlass);
            this.panel4.Controls.Add(this.btn_Zoom);
            this.panel4.Controls.Add(this.btn_StartScan);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // pnl_OnGlass
            // 
            this.pnl_OnGlass.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.pnl_OnGlass, "pnl_OnGlass");
            this.pnl_OnGlass.Name = "pnl_OnGlass";
            // 
            // btn_Zoom
            // 
            resources.ApplyResources(this.btn_Zoom, "btn_Zoom");
            this.btn_Zoom.Name = "btn_Zoom";
            this.btn_Zoom.UseVisualStyleBackColor = true;
            // 
            // btn_StartScan
            // 
            resources.ApplyResources(this.btn_StartScan, "btn_StartScan");
            this.btn_StartScan.Name = "btn_StartScan";
            this.btn_StartScan.UseVisualStyleBackColor = true;
            this.btn_StartScan.Click += new System.EventHandler(this.btn_StartScan_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.DarkOrange;
            this.label4.Name = "label4";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.Control;
            this.panel7.Controls.Add(this.label6);
            this.panel7.Controls.Add(this.label5);
            this.panel7.Controls.Add(this.lbl_YMouse);
            this.panel7.Controls.Add(this.lbl_XMouse);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lbl_YMouse
            // 
            resources.ApplyResources(this.lbl_YMouse, "lbl_YMouse");
            this.lbl_YMouse.Name = "lbl_YMouse";
            // 
            // lbl_XMouse
            // 
            resources.ApplyResources(this.lbl_XMouse, "lbl_XMouse");
            this.lbl_XMouse.Name = "lbl_XMouse";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.SystemColors.Control;
            this.panel11.Controls.Add(this.lbl_InizioCoordClass2Q);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // lbl_InizioCoordClass2Q
            // 
            resources.ApplyResources(this.lbl_InizioCoordClass2Q, "lbl_InizioCoordClass2Q");
            this.lbl_InizioCoordClass2Q.Name = "lbl_InizioCoordClass2Q";
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = Resources.Bordo;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            this.tableLayoutPanel1.SetRowSpan(this.panel6, 4);
            // 
            // tRefreshPosScan
            // 
            this.tRefreshPosScan.Enabled = true;
            this.tRefreshPosScan.Interval = 50;
            this.tRefreshPosScan.Tick += new System.EventHandler(this.tRefreshPosScan_Tick);
            // 
            // ShapeScanner
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ShapeScanner";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShapeScanner_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShapeScanner_KeyDown);
            this.Load += new System.EventHandler(this.ShapeScanner_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.p_FineCoord.ResumeLayout(false);
            this.p_FineCoord.PerformLayout();
            this.p_InizioCoord.ResumeLayout(false);
            this.p_InizioCoord.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.ResumeLayout(false);
        }
    }
    
}
