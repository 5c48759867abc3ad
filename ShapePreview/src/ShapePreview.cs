/*
 * Loads a shape model from a text file and draws its line and arc entities, scaled and centred, in
 * a preview panel. It also reports whether the shape's stock size fits within DimXPrimitivo ×
 * DimYPrimitivo, either as is or rotated. Each paint of p_Preview calls PreviewSag, which loads
 * sag1 through loadSagoma/exitFunc when sag1 has no file name, then sets scalaX/scalaY, the
 * centring offsets and container, and then draws through displaySagMarga and MysagGraphDrawArc.
 * infoShape holds the settings plus the Graphics and rectangle of the current paint, so drawing
 * only works inside a paint. Property setters write to infoShape and invalidate the panel;
 * FileName and QuadranteDisegno also replace sag1 so the next paint loads the model again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;

using static ShapePreview.Structs;
using static ShapePreview.Enums;

namespace ShapePreview
{
    public partial class ShapePreview : UserControl
    {
        /// <summary>
        /// Payload of CheckDimension: the loaded shape's d_XPrim and d_YPrim, and insertable, which
        /// is true when the shape fits either straight or rotated.
        /// </summary>
        public struct CheckedDim { public double dimX; public double dimY; public bool insertable; };

        /// <summary>
        /// Handler signature for CheckDimension; PreviewSag raises it with a new object as sender,
        /// not with this control.
        /// </summary>
        public delegate void CheckDimensionEventHandler(object sender, CheckedDim e);

        /// <summary>
        /// Total count of profile header lines in the file: loadSagoma reads the declared profiles,
        /// then reads further lines up to this count, and each of those must start with 0.
        /// </summary>
        private const int NUM_PROF_HDR = 30;

        /// <summary>
        /// Settings and per-paint state, written field by field; gr and displayRect are refreshed
        /// by p_Preview_Paint before every PreviewSag call.
        /// </summary>
        private InfoShape infoShape;

        //variabili relative alla sagoma selezionata
        public shape_t sag1;

        //variabili di scala del disegno
        private double scalaX;
        /// <summary>
        /// Pixels per model unit. PreviewSag always assigns the same value to scalaX and scalaY,
        /// which is why the line and arc code scales Y by scalaX.
        /// </summary>
        private double scalaY;

        //variabili per il display della sagoma
        private int OffXCentX;
        /// <summary>
        /// Centring offsets set by PreviewSag: one of the two is 0, and the other is half the space
        /// left over along the axis where the scaled shape is smaller than container.
        /// </summary>
        private int OffXCentY;
        /// <summary>
        /// Width of container, set by PreviewSag.
        /// </summary>
        private int maxX;
        /// <summary>
        /// Height of container; the raster methods flip Y against it (screen Y = maxY - scaled Y).
        /// </summary>
        private int maxY;

        /// <summary>
        /// Set by displaySagDompe: QUADR_ENUM.QUADRANTE1 when the DISP_SAG_QUADR1 bit is set in its
        /// mode, otherwise 1.
        /// </summary>
        private int dispSagQuadr;

        /// <summary>
        /// Drawing area of the panel after margins, rebuilt by PreviewSag on each paint and read by
        /// displaySagDompe and sagGraphDrawArc.
        /// </summary>
        private Rectangle container;

        /// <summary>
        /// Unit label chosen by setUnitaMisura together with the dtoa settings.
        /// </summary>
        private string nomeUnita;

        //variabili gestione conversioni
        private int dtoa_maxlen;
        /// <summary>
        /// Number of decimals dtoa prints in decimal mode; values with a smaller magnitude than
        /// 10^-dtoa_maxdec print as zero.
        /// </summary>
        private int dtoa_maxdec;
        /// <summary>
        /// Format flags; dtoa only tests bit 8, which switches to fractional output through
        /// dtofract.
        /// </summary>
        private int dtoa_mode;
        /// <summary>
        /// Divisor from model units to the display unit, applied by dtoa before formatting.
        /// </summary>
        private double dtoa_ratio;

        /// <summary>
        /// Backing delegate for the CheckDimension event; null while no handler is attached.
        /// </summary>
        private CheckDimensionEventHandler CheckDimensionEvent;

        /// <summary>
        /// Defaults go into infoShape before InitializeComponent wires the Paint and Load handlers:
        /// fractional inches, quadrant 1, a 1000 × 1000 stock size and an empty file name.
        /// </summary>
        public ShapePreview()
        {
            sag1 = new shape_t();
            infoShape.unitaMisura = MEASURE_UNIT_ENUM.VIS_POLL_FRAZ;
            infoShape.backgroundColor = Color.DarkGray;
            infoShape.borderColor = Color.Black;
            infoShape.QuadranteDisegno = 1;
            infoShape.dimXPrimitivo = 1000;
            infoShape.dimYPrimitivo = 1000;
            infoShape.fileName = "";
            infoShape.shapeColor = Color.Blue;
            infoShape.textColor = Color.Black;
            infoShape.viewInsertable = false;
            infoShape.viewQuote = true;
            InitializeComponent();
        }

        /// <summary>
        /// Starts both scales at 1; PreviewSag overwrites them on every paint before they are used.
        /// </summary>
        private void Preview_Load(object sender, EventArgs e)
        {
            scalaX = 1;
            scalaY = 1;
        }

        /// <summary>
        /// Draws only when either the configured file or the file already loaded into sag1 exists
        /// on disk. The paint's Graphics is stored in infoShape so that PreviewSag and the drawing
        /// helpers draw on this paint's surface.
        /// </summary>
        private void p_Preview_Paint(object sender, PaintEventArgs e)
        {
            if ((File.Exists(infoShape.fileName)) || (File.Exists(sag1.s_Filename)))
            {
                infoShape.displayRect = p_Preview.DisplayRectangle;
                infoShape.gr = e.Graphics;

                PreviewSag();
            }
        }

        /// <summary>
        /// Explicit accessors that add handlers to and remove them from the private
        /// CheckDimensionEvent delegate.
        /// </summary>
        public event CheckDimensionEventHandler CheckDimension
        {
            add
            {
                CheckDimensionEvent += value;
            }
            remove
            {
                CheckDimensionEvent -= value;
            }
        }

        //Disegno effettivo della sagoma
        public int PreviewSag()
        {
            // Return value: 1 when loading fails (before anything is drawn or raised), otherwise 1
            // when the shape fits straight, 2 when it fits only rotated, and 0 when it does not
            // fit.
            int ret = 0;

            // Re-read on every paint so that dtoa formats with the current UnitaMisura.
            setUnitaMisura(infoShape.unitaMisura);

            container = infoShape.displayRect;

            // Labels are cleared first, so a failed load leaves no text from an earlier shape.
            if (infoShape.viewQuote)
            {
                lbl_DimPrimitivo.Text = "";
            }

            if (infoShape.viewInsertable) lbl_Insertable.Text = "";

            // The panel's current display rectangle replaces the value taken from infoShape one
            // step above.
            container = p_Preview.DisplayRectangle;

            // 5 pixels are passed for each of the four sides, leaving a border around the drawing.
            container = Utility.deflateRect(container, 5, 5, 5, 5);

            // When the fit label is shown, a further 15 is passed as the last margin to leave room
            // for lbl_Insertable.
            if (infoShape.viewInsertable) container = Utility.deflateRect(container, 0, 0, 0, 15);

            Graphics gr = infoShape.gr;

            // A load runs only when sag1 has no file name, which is the case after construction or
            // after FileName or QuadranteDisegno replace sag1. Later paints reuse the parsed
            // model.
            if (string.IsNullOrEmpty(sag1.s_Filename))
            {
                sag1.s_Filename = infoShape.fileName;
                // loadSagoma fills sag1 through ref; any code other than ERRORI_ENUM.OK ends the
                // paint with 1 and no drawing.
                if ((ret = loadSagoma(ref sag1)) != (int)(ERRORI_ENUM.OK))
                {
                    return(1);
                }

            }

                // The uniform scale is chosen by the tighter axis. With container 288 × 243 and a
                // 1000 × 500 shape, 0.288 is not greater than 0.486, so the else branch gives
                // scale 0.288, OffXCentX 0 and OffXCentY (243 - 144) / 2 = 49.5. Convert.ToInt32
                // rounds 49.5 to the even value 50.
                if ((container.Width / sag1.d_XPrim) > (container.Height / sag1.d_YPrim))
                {
                    // Here height limits: the shape fills the height and is centred horizontally.
                    scalaX = scalaY = Convert.ToDouble(container.Height / sag1.d_YPrim);
                    OffXCentX = Convert.ToInt32((container.Width - (sag1.d_XPrim * scalaX)) / 2);
                    OffXCentY = 0;
                }
                else
                {
                    scalaX = scalaY = Convert.ToDouble(container.Width / sag1.d_XPrim);
                    OffXCentX = 0;
                    OffXCentY = Convert.ToInt32((container.Height - (sag1.d_YPrim * scalaY)) / 2);
                }

                // Kept for the raster drawing path, which flips Y against maxY.
                maxX = container.Width;
                maxY = container.Height;

                Rectangle rectangle1 = container;
                // The offsets are passed on both opposite sides, so rectangle1 is the area the
                // scaled shape occupies inside container; clipping to it cuts anything drawn
                // outside.
                rectangle1 = Utility.deflateRect(rectangle1, OffXCentX, OffXCentY, OffXCentX, OffXCentY);

                gr.SetClip(rectangle1);

                if (infoShape.viewQuote)
                {
                    // Text such as 1000 X 500 in mm mode, or fractional inches by default,
                    // depending on UnitaMisura.
                    lbl_DimPrimitivo.Text = dtoa(sag1.d_XPrim) + " X " + dtoa(sag1.d_YPrim);
                }

                // -1 for a stock dimension removes that limit. The first test compares the shape
                // as is; the second swaps its X and Y. Example: a 1200 × 800 shape with stock 1000
                // × 1500 fails the first (1200 > 1000) and passes the second (800 ≤ 1000, 1200 ≤
                // 1500), giving insertable 1 and return 2.
                if (((sag1.d_XPrim <= infoShape.dimXPrimitivo) || (infoShape.dimXPrimitivo == -1))
                    && ((sag1.d_YPrim <= infoShape.dimYPrimitivo) || (infoShape.dimYPrimitivo == -1)))
                {
                    lbl_DimPrimitivo.ForeColor = Color.Black;
                    infoShape.insertable = 0;
                    ret = (1);
                }
                else if (((sag1.d_YPrim <= infoShape.dimXPrimitivo) || (infoShape.dimXPrimitivo == -1))
                    && ((sag1.d_XPrim <= infoShape.dimYPrimitivo) || (infoShape.dimYPrimitivo == -1)))
                {
                    lbl_DimPrimitivo.ForeColor = Color.Blue;
                    infoShape.insertable = 1;
                    ret = (2);
                }
                else
                {
                    lbl_DimPrimitivo.ForeColor = Color.Red;
                    infoShape.insertable = -1;
                    ret = (0);
                }

                // The fit text is only written when ViewInsertable is on; insertable is still
                // computed either way.
                if (infoShape.viewInsertable)
                {
                    switch (infoShape.insertable)
                    {
                        case 0:
                            lbl_Insertable.Text = "INSERTABLE";
                            lbl_Insertable.ForeColor = Color.Black;
                            break;

                        case 1:
                            lbl_Insertable.Text = "ROTATED INSERTABLE";
                            lbl_Insertable.ForeColor = Color.Blue;
                            break;

                        case -1:
                            lbl_Insertable.Text = "NOT INSERTABLE";
                            lbl_Insertable.ForeColor = Color.Red;
                            break;

                        default:
                            break;
                    }
                }


                // The whole container is filled with the background; the border goes 1 pixel
                // inside the shape area, and the shape is drawn inside that.
                infoShape.gr.FillRectangle(new SolidBrush(infoShape.backgroundColor), container);
                infoShape.gr.DrawRectangle(new Pen(infoShape.borderColor, 2), Utility.deflateRect(rectangle1, 1, 1, 1, 1));

                displaySagMarga(Utility.deflateRect(rectangle1, 1, 1, 1, 1), sag1, Convert.ToInt32(SAG_MODE_ENUM.SAG_MODE_NORMALE));
            
            // Raised only when a handler is attached; insertable is true for both straight (0) and
            // rotated (1) fits.
            if (CheckDimensionEvent != null)
            {
                CheckedDim dim;
                dim.dimX = sag1.d_XPrim;
                dim.dimY = sag1.d_YPrim;
                dim.insertable = (infoShape.insertable > -1) ? true : false;

                CheckDimensionEvent(new object(), dim);
            }

            return ret;
        }

        private void displaySag(double x_offset, double y_offset, shape_t s, int mode)
        {
        }

        /*
        * DisplaySagMarga
        * Visualizzazione sagoma con margini
        */
        private void displaySagMarga(Rectangle drawingRect, shape_t s, int mode)
        {
            // Walks every profile and, inside it, entities primo_ente through ultimo_ente
            // inclusive (0-based after loading). Lines are mirrored by quadrant, scaled, flipped
            // so model Y grows upward, and offset to drawingRect; arcs only have their centre
            // mirrored here and are sampled by MysagGraphDrawArc.
            prof_t profilo;
            ente_t ente;

            SolidBrush shapeBrush;
            Pen shapePen;

            int primo_ente, ultimo_ente;

            shapeBrush = new SolidBrush(infoShape.shapeColor);
            shapePen = new Pen(shapeBrush, 1);

            for (int i = 0; i < s.n_NumProf; i++)
            {
                profilo = s.p_Prof[i];
                double xInit, yInit, xFin, yFin;

                ultimo_ente = profilo.ultimo_ente;
                for (primo_ente = profilo.primo_ente; primo_ente <= ultimo_ente; primo_ente++)
                {
                    double a_s, ae, xc, yc, raggio;

                    ente = s.p_Ente[primo_ente];

                    if (Utility.isRetta(ente))
                    {
                        xInit = ente.retta.r_x1;
                        yInit = ente.retta.r_y1;
                        xFin = ente.retta.r_x2;
                        yFin = ente.retta.r_y2;

                        // Quadrants 2 and 3 mirror X across the stock width and quadrants 3 and 4
                        // mirror Y across the stock height; for example, with d_XPrim 1000, x 200
                        // becomes 800.
                        if (infoShape.QuadranteDisegno == 2 || infoShape.QuadranteDisegno == 3)
                        {
                            xInit = s.d_XPrim - xInit;
                            xFin = s.d_XPrim - xFin;
                        }
                        if (infoShape.QuadranteDisegno == 3 || infoShape.QuadranteDisegno == 4)
                        {
                            yInit = s.d_YPrim - yInit;
                            yFin = s.d_YPrim - yFin;
                        }

                        // Y is multiplied by scalaX as well, which relies on PreviewSag keeping
                        // the two scales equal.
                        xInit *= scalaX;
                        yInit *= scalaX;
                        xFin *= scalaX;
                        yFin *= scalaX;

                        // Screen Y grows downward, so the scaled model Y is subtracted from the
                        // rectangle height: model y 0 lands on the bottom edge.
                        yFin = drawingRect.Height - yFin;
                        yInit = drawingRect.Height - yInit;

                        Point iP, fP;
                        iP = new Point();
                        fP = new Point();

                        // The int cast truncates toward zero rather than rounding.
                        iP.X = (int)(xInit + drawingRect.Left);
                        iP.Y = (int)(yInit + drawingRect.Top);
                        fP.X = (int)(xFin + drawingRect.Left);
                        fP.Y = (int)(yFin + drawingRect.Top);

                        infoShape.gr.DrawLine(shapePen, iP, fP);

                    }
                    else // archi e cerchi
                    {
                        a_s = ente.cerchio.c_as;
                        ae = ente.cerchio.c_ae;
                        xc = ente.cerchio.c_xc;
                        yc = ente.cerchio.c_yc;
                        raggio = ente.cerchio.c_raggio;

                        // Only the centre is mirrored here; MysagGraphDrawArc mirrors the
                        // direction of the arc by changing the signs of cos and sin for the same
                        // quadrants.
                        if (infoShape.QuadranteDisegno == 2 || infoShape.QuadranteDisegno == 3)
                        {
                            xc = s.d_XPrim - xc;
                        }
                        if (infoShape.QuadranteDisegno == 3 || infoShape.QuadranteDisegno == 4)
                        {
                            yc = s.d_YPrim - yc;
                        }

                        MysagGraphDrawArc(drawingRect, xc, yc, a_s, ae, raggio, infoShape.shapeColor);
                    }
                }
            }
        }

        /// <summary>
        /// Samples the arc in radians from d_as toward d_ae, with a step of 1/(radius·scale) so
        /// that neighbouring samples fall about one pixel apart. The samples are joined with
        /// DrawCurve, or a single pixel is drawn when there is only one.
        /// </summary>
        public void MysagGraphDrawArc(Rectangle drawingRect, double d_xc, double d_yc, double d_as, double d_ae, double d_radius, Color colSag)
        {
            double d_x, d_y, d_a;
            double d_incr;
            int i;
            short s;

            d_a = d_as;

            // A zero radius would make the step infinite, so nothing is drawn.
            if (d_radius == 0) return;

            // Example: radius 100 at scale 0.288 gives a step of 1/28.8 ≈ 0.0347 rad, and an arc
            // from 0 to π/2 then has 1 + (short)(1.5708 / 0.0347) = 1 + 45 = 46 samples.
            d_incr = (double)1 / (d_radius * scalaX);

            // A negative step for a decreasing arc keeps the sample count positive.
            if (d_as > d_ae) d_incr = -d_incr;
            s = (short)(1 + (short)((d_ae - d_as) / d_incr));

            Point[] points = new Point[s];
            Point oldPoint = new Point();

            for (i = 0; s != 0; s--)
            {
                // Quadrants 2 and 3 subtract the cosine term and quadrants 3 and 4 subtract the
                // sine term, matching the centre mirroring done in displaySagMarga.
                if (infoShape.QuadranteDisegno == 1 || infoShape.QuadranteDisegno == 4)
                {
                    d_x = d_xc + d_radius * Math.Cos(d_a);
                }
                else
                {
                    d_x = d_xc - d_radius * Math.Cos(d_a);
                }

                if (infoShape.QuadranteDisegno == 3 || infoShape.QuadranteDisegno == 4)
                {
                    d_y = d_yc - d_radius * Math.Sin(d_a);
                }
                else
                {
                    d_y = d_yc + d_radius * Math.Sin(d_a);
                }

                // Same mapping as the lines: scale by scalaX, flip against the height, then offset
                // by the rectangle's left and top.
                oldPoint.X = (int)(d_x * scalaX);
                oldPoint.Y = (int)(d_y * scalaX);
                oldPoint.Y = drawingRect.Height - oldPoint.Y;
                oldPoint.X += drawingRect.Left;
                oldPoint.Y += drawingRect.Top;
                points[i] = oldPoint;
                ++i;

                d_a += d_incr;
            }

            // The loop stores one point per sample, so i equals the sample count; with a single
            // sample, a 1-pixel point is filled at its position.
            if (i > 1)
            {
                Point[] p = new Point[i];

                for (int n = 0; n < i; n++)
                {
                    p[n] = points[n];
                }


                // DrawCurve draws a smooth curve through the sampled points.
                infoShape.gr.DrawCurve(new Pen(colSag), p);
            }
            else
            {
                DrawPoint(infoShape.gr, oldPoint, colSag);
            }
        }


        /*
        * DisplaySagDompe
        * Visualizzazione sagoma in formato rasterizzazione
        */
        private void displaySagDompe(double x_offset, double y_offset, shape_t s, int mode)
        {
            // Raster drawing: lines are rounded to whole pixels and drawn directly, and arcs are
            // plotted one pixel per sample by sagGraphDrawArc. Positions come from the shared
            // container, maxY and centring offsets rather than from a rectangle argument.
            ente_t ente;
            double e_rad;
            double x, y, a_s, ae, x1, y1, x2, y2;

            int ente_prim;
            int ente_finev;

            SolidBrush shapeBrush = new SolidBrush(infoShape.shapeColor);
            Pen shapePen = new Pen(shapeBrush, 1);

            int index1;

            dispSagQuadr = (Convert.ToBoolean(mode & Convert.ToInt32(DISP_SAG_ENUM.DISP_SAG_QUADR1)) ? (Convert.ToInt32(QUADR_ENUM.QUADRANTE1)) : 1);

            for (index1 = 0; index1 < s.n_NumProf; index1++)
            {
                prof_t profilo = s.p_Prof[index1];

                ente_finev = profilo.ultimo_ente;
                for (ente_prim = profilo.primo_ente; ente_prim <= ente_finev; ente_prim++)
                {
                    ente = s.p_Ente[ente_prim];

                    if (Utility.isRetta(ente))
                    {
                        x1 = ente.retta.r_x1;
                        y1 = ente.retta.r_y1;
                        x2 = ente.retta.r_x2;
                        y2 = ente.retta.r_y2;

                        // Lines whose two endpoints are equal are skipped.
                        if (x1 != x2 || y1 != y2)
                        {
                            Point i_p, f_p;                 /* punti a video */
                            short sx_i, sy_i, sx_f, sy_f;   /* ascisse e ordinate a video */

                            // Adding 0.5 before the short cast rounds non-negative values to the
                            // nearest pixel: 12.6 becomes 13.
                            sx_i = (short)((x1) * scalaX + 0.5);
                            sy_i = (short)((y1) * scalaY + 0.5);

                            sx_f = (short)((x2) * scalaX + 0.5);
                            sy_f = (short)((y2) * scalaY + 0.5);

                            // Flips against maxY, the container height set by PreviewSag.
                            sy_i = (short)(maxY - sy_i);
                            sy_f = (short)(maxY - sy_f);

                            // The horizontal offset is added, and the vertical offset is
                            // subtracted because Y has been flipped.
                            i_p = new Point((int)(sx_i + container.Left + OffXCentX), (int)(sy_i + container.Top - OffXCentY));
                            f_p = new Point((int)(sx_f + container.Left + OffXCentX), (int)(sy_f + container.Top - OffXCentY));


                            infoShape.gr.DrawLine(shapePen, i_p, f_p);
                        }
                    }
                    else // arco o cerchio
                    {
                        a_s = ente.cerchio.c_as;
                        ae = ente.cerchio.c_ae;
                        // The centre and radius are converted to pixels here, so sagGraphDrawArc
                        // receives screen-scale values.
                        x = ente.cerchio.c_xc * scalaX;
                        y = ente.cerchio.c_yc * scalaY;
                        e_rad = ente.cerchio.c_raggio * scalaX;

                        // The correction is r·sin(as)·(scalaY - scalaX), which is 0 whenever the
                        // two scales are equal, as PreviewSag sets them.
                        y += ente.cerchio.c_raggio * Math.Sin(a_s) * (scalaY - scalaX);

                        sagGraphDrawArc(x, y, a_s, ae, e_rad);
                    }
                }
            }
        }

        /*
         * sagLoadSagoma
         * Lettura da file della sagoma e memorizzazione variabili globali
         * Restituisce l'errore occorso o 0 in caso di operazione corretta.
         */
        private int loadSagoma(ref shape_t sagoma)
        {
            // Reads, in order: a line with stock X and Y, a line with the profile count, one line
            // per profile ("first last [type]", 1-based), padding lines up to NUM_PROF_HDR whose
            // first field must be 0, then one line of five numbers per entity. Blank lines are
            // skipped throughout. Every outcome returns through exitFunc.
            int i, j;
            int ret = 0;
            // Starting at -1 forces the first profile to begin at entity 0 (1 in the file), and
            // each later profile to start right after the previous one ends.
            int ultimo_enteIniziale = -1;
            StreamReader sr = null;
            string currentString;
            string[] words = new string[5];
            // Spaces and tabs both separate fields, and empty entries are dropped, so runs of
            // either collapse.
            string[] delimiters = new string[2] { " ", "\t" };

                if (File.Exists(sagoma.s_Filename))
                {
                    sr = File.OpenText(sagoma.s_Filename);

                    // Skip blank lines. A null from ReadLine at end of file stops the loop, and
                    // a model with no header line is rejected.
                    do
                    {
                        currentString = sr.ReadLine();
                    } while (currentString == "" && !sr.EndOfStream);

                    if (string.IsNullOrEmpty(currentString))
                        return exitFunc(ref sagoma, (int)(ERRORI_ENUM.ERR_MODPRIM_INVALIDO), sr);

                    // The header must hold at least two fields, X and Y of the stock.
                    words = currentString.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                    sagoma.d_XPrim = (Utility.ConvertiInDouble(words[0]));
                    sagoma.d_YPrim = (Utility.ConvertiInDouble(words[1]));

                    do
                    {
                        currentString = sr.ReadLine();
                    } while (currentString == "" && !sr.EndOfStream);

                    // Convert.ToInt32 accepts surrounding whitespace, and a null line (end of
                    // file) yields 0 profiles.
                    sagoma.n_NumProf = Convert.ToInt32(currentString);

                    sagoma.n_NumEnti = 0;

                    sagoma.p_Prof = new prof_t[sagoma.n_NumProf];

                    for (i = 0; i < sagoma.n_NumProf; i++)
                    {
                        do
                        {
                            currentString = sr.ReadLine();
                        } while (currentString == "" && !sr.EndOfStream);

                        // The check comes after the read, so a profile line is only stored when
                        // more text follows it in the file.
                        if (sr.EndOfStream) break;


                        if (currentString != null)
                        {
                            words = currentString.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                            // The type field is optional and defaults to 0.
                            if (words.Length > 2 && !string.IsNullOrEmpty(words[2]))
                                sagoma.p_Prof[i].tipo = Convert.ToInt32(words[2]);
                            else
                                sagoma.p_Prof[i].tipo = 0;


                            sagoma.p_Prof[i].primo_ente = Convert.ToInt32(words[0]);
                            sagoma.p_Prof[i].ultimo_ente = Convert.ToInt32(words[1]);

                            // File numbering is 1-based; from here on, entity indexes are 0-based.
                            sagoma.p_Prof[i].primo_ente--;
                            sagoma.p_Prof[i].ultimo_ente--;

                            // Example: "1 4" then "5 9" become ranges 0..3 and 4..8 and pass; a
                            // second line of "6 9" would start at 5 instead of 4 and reject the
                            // model with both counts set to 0.
                            if (sagoma.p_Prof[i].primo_ente > sagoma.p_Prof[i].ultimo_ente ||
                                sagoma.p_Prof[i].primo_ente != ultimo_enteIniziale + 1)
                            {
                                sagoma.n_NumEnti = sagoma.n_NumProf = 0;
                                return exitFunc(ref sagoma, (int)(ERRORI_ENUM.ERR_MODPRIM_INVALIDO), sr); // Modello primitivo invalido
                            }
                            // Inclusive count: range 0..3 holds 4 entities.
                            sagoma.p_Prof[i].num_enti = sagoma.p_Prof[i].ultimo_ente - sagoma.p_Prof[i].primo_ente + 1;
                            sagoma.n_NumEnti += sagoma.p_Prof[i].num_enti;
                            ultimo_enteIniziale = sagoma.p_Prof[i].ultimo_ente;
                        }
                    }

                    // With 2 profiles, up to 28 more lines are read, and any whose first field is
                    // not 0 rejects the model.
                    for (; i < NUM_PROF_HDR; i++)
                    {
                        do
                        {
                            currentString = sr.ReadLine();
                        } while (currentString == "" && !sr.EndOfStream);

                        if (sr.EndOfStream) break;


                        if (currentString != null)
                        {
                            words = currentString.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                            if (Convert.ToInt32(words[0]) != 0)
                                return exitFunc(ref sagoma, (int)(ERRORI_ENUM.ERR_MODPRIM_INVALIDO), sr);      // Modello primitivo invalido
                        }
                    }

                    // The entity array has 10 slots beyond n_NumEnti, while n_NumEntiAlloc records
                    // n_NumEnti without them.
                    sagoma.p_Ente = new ente_t[sagoma.n_NumEnti + 10];
                    sagoma.n_NumEntiAlloc = sagoma.n_NumEnti;

                    // Because the ranges are contiguous from 0, the loops read entity lines in
                    // file order and store each one at its global index.
                    for (j = 0; j < sagoma.n_NumProf; j++)
                    {
                        for (i = sagoma.p_Prof[j].primo_ente; i <= sagoma.p_Prof[j].ultimo_ente; i++)
                        {
                            do
                            {
                                currentString = sr.ReadLine();
                            } while (currentString == "" && !sr.EndOfStream);

                            // An empty or missing line ends this profile's loop; entities not read
                            // keep default values.
                            if (string.IsNullOrEmpty(currentString)) break;

                            words = currentString.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                            double value1 = Utility.ConvertiInDouble(words[0]);
                            double value2 = Utility.ConvertiInDouble(words[1]);
                            double value3 = Utility.ConvertiInDouble(words[2]);
                            double value4 = Utility.ConvertiInDouble(words[3]);
                            double value5 = Utility.ConvertiInDouble(words[4]);

                            // A line is stored from the fields in the order y1, y2, radius, x1,
                            // x2. When the third field is not 0, the same five values are also
                            // stored as an arc in the order xc, yc, radius, start angle, end
                            // angle.
                            sagoma.p_Ente[i].retta.r_y1 = value1;
                            sagoma.p_Ente[i].retta.r_y2 = value2;
                            sagoma.p_Ente[i].retta.r_raggio = value3;
                            sagoma.p_Ente[i].retta.r_x1 = value4;
                            sagoma.p_Ente[i].retta.r_x2 = value5;

                            if (sagoma.p_Ente[i].retta.r_raggio != 0) // arco o cerchio
                            {
                                sagoma.p_Ente[i].cerchio.c_xc = value1;
                                sagoma.p_Ente[i].cerchio.c_yc = value2;
                                sagoma.p_Ente[i].cerchio.c_raggio = value3;
                                sagoma.p_Ente[i].cerchio.c_as = value4;
                                sagoma.p_Ente[i].cerchio.c_ae = value5;
                            }

                            // The first entity fixes the start point and start direction: for a
                            // line, its first endpoint and atan2 of its direction; for an arc, the
                            // point at its start angle and the tangent as ± π/2 (plus when ae >
                            // as). Example: an arc from 0 to π/2 gives a direction of π/2.
                            if (i == 0)
                            {
                                if (Utility.isRetta(sagoma.p_Ente[i])) // retta
                                {
                                    sagoma.d_InizioX = sagoma.p_Ente[i].retta.r_x1;
                                    sagoma.d_InizioY = sagoma.p_Ente[i].retta.r_y1;

                                    // When x2 equals x1, x2 is moved by 0.00001 (a float literal),
                                    // and the stored entity keeps that change.
                                    if (sagoma.p_Ente[i].retta.r_x2 == sagoma.p_Ente[i].retta.r_x1)
                                    {
                                        sagoma.p_Ente[i].retta.r_x2 += 0.00001f;
                                    }
                                    sagoma.d_InizioZ = (Math.Atan2((sagoma.p_Ente[i].retta.r_y2 - sagoma.p_Ente[i].retta.r_y1),
                                                      (sagoma.p_Ente[i].retta.r_x2 - sagoma.p_Ente[i].retta.r_x1)));
                                }
                                else
                                {
                                    sagoma.d_InizioX = sagoma.p_Ente[i].cerchio.c_xc
                                                       + sagoma.p_Ente[i].cerchio.c_raggio * Math.Cos(sagoma.p_Ente[i].cerchio.c_as);
                                    sagoma.d_InizioY = sagoma.p_Ente[i].cerchio.c_yc
                                                          + sagoma.p_Ente[i].cerchio.c_raggio * Math.Sin(sagoma.p_Ente[i].cerchio.c_as);
                                    sagoma.d_InizioZ = (sagoma.p_Ente[i].cerchio.c_as
                                                        + (sagoma.p_Ente[i].cerchio.c_ae > sagoma.p_Ente[i].cerchio.c_as
                                                           ? (Math.PI / 2)
                                                           : -(Math.PI / 2)));
                                }
                            }

                            // The last entity fixes the end point and end direction in the same
                            // way, using the arc's end angle ae.
                            if (i == sagoma.n_NumEnti - 1)
                            {
                                if (Utility.isRetta(sagoma.p_Ente[i])) // retta
                                {
                                    sagoma.d_FineX = sagoma.p_Ente[i].retta.r_x2;
                                    sagoma.d_FineY = sagoma.p_Ente[i].retta.r_y2;

                                    sagoma.d_FineZ = (Math.Atan2((sagoma.p_Ente[i].retta.r_y2 - sagoma.p_Ente[i].retta.r_y1),
                                                      (sagoma.p_Ente[i].retta.r_x2 - sagoma.p_Ente[i].retta.r_x1)));
                                }
                                else // arco o cerchio
                                {
                                    sagoma.d_FineX = sagoma.p_Ente[i].cerchio.c_xc
                                                 + sagoma.p_Ente[i].cerchio.c_raggio * Math.Cos(sagoma.p_Ente[i].cerchio.c_ae);
                                    sagoma.d_FineY = sagoma.p_Ente[i].cerchio.c_yc
                                                     + sagoma.p_Ente[i].cerchio.c_raggio * Math.Sin(sagoma.p_Ente[i].cerchio.c_ae);
                                    sagoma.d_FineZ = (sagoma.p_Ente[i].cerchio.c_ae
                                                      + (sagoma.p_Ente[i].cerchio.c_ae > sagoma.p_Ente[i].cerchio.c_as
                                                         ? (Math.PI / 2)
                                                         : -(Math.PI / 2)));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When the file is missing, sr stays null and the error code is passed on to
                    // exitFunc.
                    ret = (int)(ERRORI_ENUM.ERR_MODPR_INESISTENTE); // modello non trovato
                }

                // All paths end here so the reader is closed and the checks are run. The return is
                // the error code, or 0 for a successful load.
                return exitFunc(ref sagoma, ret, sr);
    }

        /*
         * exitFunc
         */
        private int exitFunc(ref shape_t s, int err, StreamReader sr)
        {

            // Closes the reader when it was opened, and runs sagInPrim whenever the entity array
            // was allocated, on success or error.
            if (sr != null) sr.Close();
            if (s.p_Ente != null) sagInPrim(s);
            if (err == 0)
            {
                // On success, degenerate entities are removed and the load still succeeds.
                sagFileCheck(ref s);
            }
            else
            {
                // unloadSagoma takes shape_t by value, so clearing its fields does not touch the
                // caller's sag1.
                unloadSagoma(s);
            }
            // The incoming error code is returned unchanged, whatever the calls above did.
            return err;
        }

        /*
         * sagInPrim
         * Controlla che la sagoma esterna non fuoriesca dal primitivo di taglio
         */
        private bool sagInPrim(shape_t s)
        {
            // Covers entities 0 through n_NumEnti - 1; with 0 entities the loop does not run.
            int index_i = 0;
            int index_f = s.n_NumEnti - 1;
            int k;
            double xmin, ymin, xmax, ymax;
            retta_t retta;
            cerchio_t arco;
            // 0.9f is a float widened to double, so the stored value is about 0.89999998.
            double tolLim = 0.9f; /* tolleranza di 9/10 di mm  */

            // 10e9 is 1e10, a starting point beyond any expected coordinate.
            xmin = ymin = 10e9;
            xmax = ymax = -10e9;
            for (k = index_i; k <= index_f; k++)
            {
                if (Utility.isRetta(s.p_Ente[k]))
                {
                    retta = s.p_Ente[k].retta;
                    xmax = Utility.max3Double(retta.r_x1, retta.r_x2, xmax);
                    ymax = Utility.max3Double(retta.r_y1, retta.r_y2, ymax);
                    xmin = Utility.max3Double(retta.r_x1, retta.r_x2, xmin);
                    ymin = Utility.max3Double(retta.r_y1, retta.r_y2, ymin);
                    continue;
                }

                // For an arc, the X maximum is xc + r when the arc passes angle 0, otherwise the
                // larger of its two endpoints; angle π/2 plays the same role for the Y maximum.
                arco = s.p_Ente[k].cerchio;

                // X max.
                if (Utility.inArco(arco, 0))
                    xmax = (arco.c_xc + arco.c_raggio) > xmax
                           ? (arco.c_xc + arco.c_raggio)
                           : xmax;
                else
                    xmax = Utility.max3Double((arco.c_xc + arco.c_raggio * Math.Cos(arco.c_as)),
                                              (arco.c_xc + arco.c_raggio * Math.Cos(arco.c_ae)), xmax);

                // X min.
                if (Utility.inArco(arco, -Math.PI))
                    xmin = Utility.max2Double(arco.c_xc - arco.c_raggio, xmin);
                else
                    xmin = Utility.max3Double((arco.c_xc + arco.c_raggio * Math.Cos(arco.c_as)),
                                              (arco.c_xc + arco.c_raggio * Math.Cos(arco.c_ae)), xmin);

                // Y max.
                if (Utility.inArco(arco, (Math.PI / 2)))
                    ymax = (arco.c_yc + arco.c_raggio) > ymax
                           ? (arco.c_yc + arco.c_raggio)
                           : ymax;
                else
                    ymax = Utility.max3Double((arco.c_yc + arco.c_raggio * Math.Sin(arco.c_as)),
                                              (arco.c_yc + arco.c_raggio * Math.Sin(arco.c_ae)), ymax);

                // Y min.
                if (Utility.inArco(arco, -(Math.PI / 2)))
                    ymin = Utility.max2Double(arco.c_yc - arco.c_raggio, ymin);
                else
                    ymin = Utility.max3Double((arco.c_yc + arco.c_raggio * Math.Sin(arco.c_as)),
                                              (arco.c_yc + arco.c_raggio * Math.Sin(arco.c_ae)), ymin);
            }

            // Returns false when d_XMin or d_YMin of the shape is below -tolLim, or d_XMax or
            // d_YMax exceeds the stock size by more than tolLim. Example: with d_XPrim 1000, a
            // d_XMax of 1000.5 passes and 1001 fails.
            if (s.d_XMin < -tolLim || s.d_YMin < -tolLim ||
                s.d_XMax > s.d_XPrim + tolLim || s.d_YMax > s.d_YPrim + tolLim)
            {
                return false;
            }
            else return true;
        }

        /*
         * sagFileCheck
         */
        private int sagFileCheck(ref shape_t s)
        {

            // Deletes every entity whose length, per Utility.sagInfoLenEnte, is below 1e-5, and
            // returns how many were deleted.
            int k;
            int nDel = 0;

            for (k = 0; k < s.n_NumEnti; k++)
            {
                if (Utility.sagInfoLenEnte(s.p_Ente[k]) < 0.00001)
                {
                    nDel++;
                    Utility.sagConvDelEnte(ref s, k);
                    // k is decremented so the same index is tested again after the deletion; the
                    // bound s.n_NumEnti is read again on every pass.
                    k--;
                }
            }

            return (nDel);
        }

        /*
         * UnloadSagoma
         * Scarica della sagoma
         */
        private void unloadSagoma(shape_t s)
        {
            s.p_Prof = null;
            s.p_Ente = null;
            s.n_NumEntiAlloc = 0;
            s.s_Filename = "";
        }

        private void sagGraphDrawArc(double c_xc, double c_yc, double c_as, double c_ae, double c_radius)
        {
            // Plots an arc whose centre and radius are already in pixels, one 1-pixel point per
            // sample, with a step of 1/radius rad. Example: radius 50 over 0..π gives a step of
            // 0.02 and 1 + Convert.ToInt32(157.08) = 158 points. Convert.ToInt32 rounds here,
            // whereas MysagGraphDrawArc truncates.
            short x, y;
            double a_s;
            double incr;
            int i;
            Point pt = new Point();

            a_s = c_as;
            if (c_radius == 0)
                return;
            incr = (double)1 / c_radius;
            if (c_as > c_ae)
                incr = -incr;
            i = 1 + Convert.ToInt32((c_ae - c_as) / incr);
            while (i != 0)
            {
                // Each point is rounded with +0.5 before the short cast, then flipped against maxY
                // and offset the same way as the raster lines.
                x = (short)(c_xc + Math.Cos(a_s) * c_radius + 0.5);
                y = (short)(c_yc + Math.Sin(a_s) * c_radius + 0.5);


                y = (short)(maxY - y);

                pt.X = (int)(x + container.Left + OffXCentX);
                pt.Y = (int)(y + container.Top - OffXCentY);

                DrawPoint(infoShape.gr, pt, infoShape.shapeColor);

                i--;
                a_s += incr;
            }

        }

        /// <summary>
        /// Fills a single pixel, which is used where no line or curve can be drawn.
        /// </summary>
        private void DrawPoint(Graphics gr, Point pt, Color col)
        {
            gr.FillRectangle(new SolidBrush(col), pt.X, pt.Y, 1, 1);
        }


        /*
         * setUnitaMisura
         * Setta parametri per visualizzazione misure
         */
        private void setUnitaMisura(MEASURE_UNIT_ENUM unitaMisura)
        {
            // Picks the divisor, the number format and the unit name. Both inch modes divide by
            // 25.4f, which is about 25.3999996 once widened; VIS_POLL_FRAZ ORs in 8, the bit that
            // makes dtoa use dtofract. VIS_POLL_TAIW prints decimals, and any other value falls
            // back to mm with one decimal.
            MEASURE_UNIT_ENUM unita = unitaMisura;

            switch (unita)
            {
                case MEASURE_UNIT_ENUM.VIS_POLL:
                    dtoa_ratio = (double)25.4f;
                    setDtoaMode(7, 3, Convert.ToInt32(DTOA_MODE.ATOD_FRACT_INCH));
                    nomeUnita = "inch";
                    break;

                case MEASURE_UNIT_ENUM.VIS_POLL_FRAZ:
                    dtoa_ratio = (double)25.4f;
                    setDtoaMode(9, 3, Convert.ToInt32(DTOA_MODE.ATOD_FRACT_INCH) | 8);
                    nomeUnita = "inch";
                    break;

                case MEASURE_UNIT_ENUM.VIS_POLL_TAIW:
                    dtoa_ratio = 30.303030303030305;
                    setDtoaMode(7, 3, 0);
                    nomeUnita = "t.inch";
                    break;

                default:
                    dtoa_ratio = (double)1;
                    setDtoaMode(6, 1, 0);
                    nomeUnita = "mm";
                    break;
            }
        }

        /*
        * setDtoaMode
        */
        private void setDtoaMode(int maxlen, int maxdec, int mode)
        {
            dtoa_maxlen = maxlen;
            dtoa_maxdec = maxdec;
            dtoa_mode = mode;
        }

        /*
         * dtoa
         * Conversione da double a stringa
         */
        private string dtoa(double d)
        {
            string myString = "";
            string df = "";

            // Model values are converted into the display unit before either formatting path.
            d /= dtoa_ratio;

            if ((dtoa_mode & 8) != 0)
            {
                dtofract(ref myString, d);
            }
            else
            {
                // Magnitudes below 10^-maxdec are set to 0, so they print as 0 rather than as a
                // rounded negative zero such as -0.0.
                if (Math.Abs(d) < Math.Pow(10, -dtoa_maxdec)) d = 0;
                for (int i = 0; i < dtoa_maxdec; i++)
                {
                    df += "0";
                }

                // With maxdec 1 the format is {0:0.0}, so 1234.56 prints as 1234.6, using the
                // current culture's decimal separator.
                myString = string.Format("{0:0." + df + "}", d);
            }

            return myString;
        }

        /*
         * dtofract
         * Converte un valore in formato frazionario
         */
        public void dtofract(ref string s, double val)
        {
            // Writes the value as whole inches with a "\"" mark followed by a fraction in 64ths,
            // reduced by halving. The value is first rounded to the nearest 64th, then its default
            // string form is split at the decimal separator into an integer part and a fractional
            // part.
            string decSep;
            double denom;
            double epsilon;
            double epsilon2;
            string d;

            // At most 6 halvings, which is enough to reduce 64ths down to halves.
            int cMAX = 6;

            // The value is split on the culture's number decimal separator, because the default
            // string format follows the current culture.
            decSep = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            denom = 64;      /* sempre come potenza di 2 */
            epsilon = 1.0f / (double)denom;
            s = "";

            // The sign is written once and the rest of the work uses the magnitude.
            if (val < 0F)
            {
                s += '-';
                val = -val;
            }

            // Adding half of 1/64 makes the later truncation to whole 64ths round to the nearest
            // one.
            epsilon2 = epsilon / 2;
            val += epsilon2;

            double v1, v2;   /* parti intere e resto */


            // Example: 1.375 becomes 1.3828125, so the integer part is "1" and the fractional part
            // is 0.3828125.
            d = string.Format("{0}", val);
            string decPart = d.Substring(0, d.LastIndexOf(decSep));
            string baseDec = string.Format("0.{0}", d.Substring(d.LastIndexOf(decSep) + 1));

            v2 = Utility.ConvertiInDouble(baseDec);
            v1 = Utility.ConvertiInDouble(decPart);

            // The inch part is written when there are whole inches, or when the fraction is under
            // 1/64, so that 0 still prints as 0". A value such as 0.5 prints only its fraction.
            if ((v1 > 0) || (v2 < epsilon))
            {
                s += String.Format("{0}\"", (short)v1);
            }

            // Fractions under 1/64 are dropped: 2.001 prints as 2" alone.
            if (v2 >= epsilon)
            {
                int cnt;
                short tmpval2 = (short)(denom);

                // Example: 0.3828125 × 64 = 24.5, truncated to 24.
                short value = (short)(v2 * denom);

                // Numerator and denominator are halved while the numerator is even: 24/64, 12/32,
                // 6/16, 3/8, giving 1"3/8. For 0.5 the same steps end at 1/2.
                for (cnt = 0; cnt < cMAX; cnt++)
                {
                    if ((value & 1) != 0) break;
                    value = (short)(value >> 1);
                    tmpval2 = (short)(tmpval2 >> 1);
                }

                string tmpS = String.Format("{0}/{1}", value, tmpval2);

                s += tmpS;
            }
        }

        //*** parametri di input della sagoma da disegnare *****
        #region proprietà

        [Description("Inseribile o meno.")]
        [Category("")]
        public int Insertable
        {
            // PreviewSag overwrites this on every paint (0 straight, 1 rotated, -1 no fit);
            // setting it does not redraw.
            get { return infoShape.insertable; }
            set { infoShape.insertable = value; }
        }

        [Description("Nome della sagoma selezionata.")]
        [Category("")]
        public string FileName
        {
            // Replacing sag1 clears the loaded model so the next paint loads the new file.
            get { return infoShape.fileName; }
            set
            {
                infoShape.fileName = value;
                sag1 = new shape_t();
                p_Preview.Invalidate();
            }
        }

        [Description("Unità di misura utilizzatà.")]
        [Category("")]
        public MEASURE_UNIT_ENUM UnitaMisura
        {
            get { return infoShape.unitaMisura; }
            set
            {
                // The unit is applied by PreviewSag through setUnitaMisura on the next paint.
                infoShape.unitaMisura = value;
                p_Preview.Invalidate();
            }
        }

        [Description("Dimensione X della lastra.")]
        [Category("")]
        public double DimXPrimitivo
        {
            // -1 removes the X limit in the fit test; changing it does not invalidate, so the
            // result updates on the next paint.
            get { return infoShape.dimXPrimitivo; }
            set { infoShape.dimXPrimitivo = value; }
        }

        [Description("Dimensione Y della lastra.")]
        [Category("")]
        public double DimYPrimitivo
        {
            // -1 removes the Y limit in the fit test; like DimXPrimitivo, it takes effect on the
            // next paint.
            get { return infoShape.dimYPrimitivo; }
            set { infoShape.dimYPrimitivo = value; }
        }

        [Category("")]
        [Description("Visualizzazione delle quote.")]
        public bool ViewQuote
        {
            get { return infoShape.viewQuote; }
            set
            {
                // When on, PreviewSag writes the stock dimensions into lbl_DimPrimitivo.
                infoShape.viewQuote = value;
                p_Preview.Invalidate();
            }
        }

        [Category("")]
        [Description("Inidica se è inseribile o meno nel primitivo.")]
        public bool ViewInsertable
        {
            get { return infoShape.viewInsertable; }
            set
            {
                // When on, PreviewSag also reserves 15 more pixels at the bottom of the drawing
                // area.
                infoShape.viewInsertable = value;
                p_Preview.Invalidate();
            }
        }

        [Category("Colore")]
        [Description("Colore di sfondo.")]
        public Color BackgroundColor
        {
            get { return infoShape.backgroundColor; }
            set
            {
                infoShape.backgroundColor = value;
                p_Preview.Invalidate();
            }
        }

        [Description("Colore del bordo.")]
        [Category("Colore")]
        public Color BorderColor
        {
            get { return infoShape.borderColor; }
            set
            {
                infoShape.borderColor = value;
                p_Preview.Invalidate();
            }
        }

        [Description("Colore della sagoma.")]
        [Category("Colore")]
        public Color ShapeColor
        {
            get { return infoShape.shapeColor; }
            set
            {
                // Used for the pen and brushes of both the line and the arc drawing.
                infoShape.shapeColor = value;
                p_Preview.Invalidate();
            }
        }

        [Category("Colore")]
        [Description("Colore del testo.")]
        public Color TextColor
        {
            get { return infoShape.textColor; }
            set
            {
                infoShape.textColor = value;
                p_Preview.Invalidate();
            }
        }

        [Category("Disegno")]
        [Description("Quadrante Di Disegno.")]
        public int QuadranteDisegno
        {
            // Values 2, 3 and 4 select the mirroring done in displaySagMarga and
            // MysagGraphDrawArc.
            get { return infoShape.QuadranteDisegno; }
            set
            {
                infoShape.QuadranteDisegno = value;
                // sag1 is replaced as well, so the model is read again from the file before the
                // redraw.
                sag1 = new shape_t();
                p_Preview.Invalidate();
            }
        }
        #endregion
    }
}
