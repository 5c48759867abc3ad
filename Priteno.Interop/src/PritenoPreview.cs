using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Priteno.Interop
{
    /// <summary>
    /// Control that asks shapelib.dll to draw the temporary shape file into its own window handle.
    /// </summary>
    public class PritenoPreview : UserControl
    {
        const uint DRAW_SHAPE_BOX = 0x00000001; /* disegna il bounding box */
        const uint DRAW_SHAPE_QUOTE = 0x00000002;   /* disegna le quote */
        const uint DRAW_SHAPE_NUM = 0x00000004; /* disegna i numeri di pezzo */
        const uint DRAW_SHAPE_MARKER = 0x00000008;  /* disegna le marche */
        const uint DRAW_SHAPE_HIGHLIGHT = 0x00000010;   /* disegna le zone di highlight */
        const uint DRAW_SHAPE_PRINT = 0x00000020;   /* disegna ciò che è stampato in grafica */
        const uint DRAW_SHAPE_GRAFPNT = 0x00000040; /* disegna i punti di primitive grafiche */
        const uint DRAW_SHAPE_ELAB = 0x00000080; /* disegna il colore di blocco di elaborazione sulla forma.
        viene invocato quando si passa da LavSottoform a DisegnoLav */
        const uint DRAW_SHAPE_ELAB_NUM = 0x00000100; /* disegna il numero di blocco di elaborazione sulla forma.
        viene invocato quando si passa da LavSottoform a DisegnoLav */
        const uint DRAW_SHAPE_DESCR = 0x00000200; /* disegna la descrizione lavorazione sulla forma della primitiva lavorazione
        viene invocato quando si passa da LavSottoform a DisegnoLav */
        const uint DRAW_SHAPE_RX1 = 0x00000400; /* disegna il raggio X dell'utensile a sx */
        const uint DRAW_SHAPE_RY1 = 0x00000800; /* disegna il raggio Y dell'utensile in alto */
        const uint DRAW_SHAPE_RX2 = 0x00001000; /* disegna il raggio X dell'utensile a dx */
        const uint DRAW_SHAPE_RY2 = 0x00002000; /* disegna il raggio Y dell'utensile in basso */
        const uint DRAW_SHAPE_QUOTEBOX = 0x00004000; /* disegna le quote di ingombro */
        /// <summary>
        /// This value also contains the DRAW_SHAPE_PRINT bit 0x20, so it is not a single flag.
        /// </summary>
        const uint DRAW_SHAPE_PRINT_QR = 0x00008020; /* solo in Nesting viene servito per stampare il QR */
        const uint DRAW_SHAPE_FILTER_NUM = 0x00010000; /* filtra la visualizzazione numerica */
        const uint DRAW_SHAPE_FILL = 0x00020000; /* riempie le aree dei pezzi e lastra */
        const uint DRAW_SHAPE_AREA_NUM = 0x00040000;
        const uint DRAW_VIEW_NONE = 0x00080000;
        /// <summary>
        /// All bits from 0x1 to 0x40000, i.e. every DRAW_SHAPE flag up to DRAW_SHAPE_AREA_NUM.
        /// </summary>
        const uint DRAW_VIEW_ALL = 0x0007FFFF;
        const uint DRAW_QUOTE_NO_TEXT = 0x00100000; /* disegna solo le wireframe di quote */
        const uint DRAW_QUOTE_VALUE = 0x00200000; /* disegna la quote con il valore */
        const uint DRAW_NO_QUOTA_ATTIVA = 0x00400000; /* disegna di colore differente la misura attiva */
        const uint DRAW_PRIM_EVIDENCE = 0x00800000; /* solo primitive lavorazione */
        const uint DRAW_SHAPE_POSIZ_CNC = 0x01000000; /* disegna i dati di posizionamento CNC */
        const uint DRAW_QUOTA_PRIM_EVIDENCE = 0x02000000; /* solo la quota e la primitiva lavorazione */

        const uint DRAW_PRIM_WORK = 0x04000000; /* disegna la parte che gira di tutte le primitive lavorazione */
        const uint DRAW_PRIM_WORK_SEL = 0x08000000; /* disegna la parte che gira della primitive selezionata */


        const uint DRAW_QUOTE_SMALL = 0x10000000;
        const uint DRAW_QUOTE_LARGE = 0x20000000;
        const uint DRAW_SHAPE_LASTRA = 0x40000000; /* disegna la lastra */
        const uint DRAW_PRINT = 0x80000000; /* per la stampa su "file" */

        /// <summary>
        /// Exported by shapelib.dll with ANSI strings; the buffer is passed with capacity 256.
        /// </summary>
        [DllImport("shapelib.dll", CharSet = CharSet.Ansi)]
        public static extern int ShapeLibDrawShape(IntPtr hwnd, StringBuilder NameFileShape, uint Mode);

        private System.ComponentModel.IContainer components = null;

        #region Class internal members
        private bool FDrawActive = false;
        /// <summary>
        /// The Draw* properties act as flags only when set to exactly 1; any other value turns the
        /// option off.
        /// </summary>
        private int FDrawQuote = 1;
        private int FDrawQuoteValue = 0;
        private int FDrawFill = 1;
        private int FDrawBox = 1;
        private int FDrawQuoteBox = 0;
        private int FDrawQuoteNoText = 0;
        private int FDrawQuoteSmall = 0;

        #endregion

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public bool Active
        {
            get
            {
                return FDrawActive;
            }
            set
            {
                FDrawActive = value;
            }
        }
        public int DrawQuote
        {
            get
            {
                return FDrawQuote;
            }
            set
            {
                FDrawQuote = value;
            }
        }
        public int DrawQuoteValue
        {
            get
            {
                return FDrawQuoteValue;
            }
            set
            {
                FDrawQuoteValue = value;
            }
        }
        public int DrawFill
        {
            get
            {
                return FDrawFill;
            }
            set
            {
                FDrawFill = value;
            }
        }
        public int DrawBox
        {
            get
            {
                return FDrawBox;
            }
            set
            {
                FDrawBox = value;
            }
        }
        public int DrawQuoteBox
        {
            get
            {
                return FDrawQuoteBox;
            }
            set
            {
                FDrawQuoteBox = value;
            }
        }
        public int DrawQuoteNoText
        {
            get
            {
                return FDrawQuoteNoText;
            }
            set
            {
                FDrawQuoteNoText = value;
            }
        }

        public int DrawQuoteSmall
        {
            get
            {
                return FDrawQuoteSmall;
            }
            set
            {
                FDrawQuoteSmall = value;
            }
        }

        public PritenoPreview()
        {
            InitializeComponent();
            BorderStyle = BorderStyle.FixedSingle;
            FDrawActive = false;
        }

        /// <summary>
        /// Does nothing until Active is set or while in design mode. With the defaults Box, Fill
        /// and Quote the mode is 0x1 | 0x20000 | 0x2 = 0x20003.
        /// </summary>
        public void DrawPreview(object sender)
        {
            uint Mode;
            StringBuilder SB_ShapeJobName;
            if (!FDrawActive || DesignMode)
                return;
            Mode = 0;
            if (DrawBox == 1)
                Mode |= DRAW_SHAPE_BOX;
            if (DrawFill == 1)
                Mode |= DRAW_SHAPE_FILL;
            if (DrawQuoteValue == 1)
                Mode |= DRAW_QUOTE_VALUE;
            if (DrawQuote == 1)
                Mode |= DRAW_SHAPE_QUOTE;
            if (DrawQuoteBox == 1)
                Mode |= DRAW_SHAPE_QUOTEBOX;
            if (DrawQuoteNoText == 1)
                Mode |= DRAW_QUOTE_NO_TEXT;
            if (DrawQuoteSmall == 1)
                Mode |= DRAW_QUOTE_SMALL;

            // Always draws "OPTYTMP.SAG"; being a relative name, it resolves against the current
            // directory.
            SB_ShapeJobName = new StringBuilder("OPTYTMP.SAG", 256);
            ShapeLibDrawShape(this.Handle, SB_ShapeJobName, Mode);
        }

        /// <summary>
        /// Replaces default painting entirely: base.OnPaint is not called, so Paint subscribers are
        /// not raised.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            DrawPreview(null);
        }

    }  /* end class PritenoPreview */
}
