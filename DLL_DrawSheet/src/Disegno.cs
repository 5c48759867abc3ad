/*
 * Draws a cutting layout with GDI+ and counts its finished pieces. datiTaglio.p_Taglio is a flat
 * list. Each c_Ident is either a nesting level (even levels cut along X, odd along Y) or an entry
 * that utils.isDiag, isSag, isMola or isMolt recognises. quota_assoluta turns relative sizes into
 * sheet positions. sviluppa_ident visits every repetition of one cut and passes each placement to
 * an svil_func callback, which draws a line, fills a rectangle, writes labels or records a piece.
 * The drawing paths share one world-to-pixel mapping: clip to the d_Lim box, scale by d_SagRatio,
 * flip Y, then mirror for b_Speculare and the quadrant.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DLL_DrawSheet
{
    /// <summary>
    /// Holds the plan (datiTaglio), the view settings (datiDisegno) and the target Graphics. Many
    /// methods pass data through fields such as nearest_index, dim_sfrido, solo_un_molt, lineaLarga
    /// and LastBlank, so the call that sets one of them has to come right before the call that
    /// reads it.
    /// </summary>
    public class Disegno
    {
        /// <summary>
        /// c_Mode value that graphPaintCutScrapsGenerator looks for; the rectangle closed by such a
        /// cut is filled with the scrap texture.
        /// </summary>
        private const int TAGLIO_MODE_GENERA_SFRIDO = 1;
        /// <summary>
        /// Piece list that enumAddBlank grows during graphEnumBlanks; graphEnumBlanks copies it in
        /// from the caller's reference and back out at the end.
        /// </summary>
        public Strutture.BlankListT enumBlanksP;
        /// <summary>
        /// Set by DisegnaLastra. It picks the forPrintColors palette in display_taglio_video and
        /// paintScrap, and it routes labels to paintPrintingDims instead of paintDims.
        /// </summary>
        private bool isPrinting;
        /// <summary>
        /// Pixel width that display_taglio_video gives the next lines; 0 draws a plain hairline.
        /// The grinding drawers set it for each pass and put it back to 0, because every later line
        /// reads it too.
        /// </summary>
        public short lineaLarga;
        public bool b_NoDatiCav;
        public bool b_EccoITagli;
        /// <summary>
        /// True only while DisegnaLastra paints scrap labels; the label drawers then skip both the
        /// shape name and the piece label steps.
        /// </summary>
        public bool b_EccoGliSfridi;
        /// <summary>
        /// Unit passed to Utilita.ConvDaMM when size text is built; every constructor starts it at
        /// MM and setCurrUnit changes it.
        /// </summary>
        private Strutture.MEASURE_UNIT currUNIT;
        /// <summary>
        /// Shape drawer that vis_taglio_singolo hands the plan, view and Graphics to; only the
        /// first constructor sets it.
        /// </summary>
        private Sagoma sagoma;
        private Strutture.DatiTaglioT datiTaglio;
        /// <summary>
        /// View settings read by every drawer: the visible box d_LimX1..d_LimY2 in plan units,
        /// d_SagRatio pixels per unit, the target rectangle r_Rect, the quadrant n_NumQuad,
        /// mirroring, palettes, font family and which labels to show.
        /// </summary>
        public Strutture.DisegnoDatiT datiDisegno = new Strutture.DisegnoDatiT();
        private Graphics gr;
        /// <summary>
        /// Piece rectangle in plan units that graphDispDiagMola stores before each slanted grinding
        /// line. display_taglio_video rescales it in place to pixels and clips the thick slanted
        /// band to it, so it has to be assigned again before every such call.
        /// </summary>
        private regionDblT LastBlank = new regionDblT();
        private Utilita utils = new Utilita();
        /// <summary>
        /// One entry per nesting level. -1 lets sviluppa_ident visit every repetition of that
        /// level; a value k of 0 or more lets it visit only repetition k.
        /// </summary>
        private int[] solo_un_molt = new int[6];
        /// <summary>
        /// Repetition counters per level (size, total count, current repetition) that
        /// sviluppa_ident advances like an odometer.
        /// </summary>
        private molt_livelli_t[] molt_livelli = new molt_livelli_t[6];
        /// <summary>
        /// Cut index per level, found by the last somma_livello calls. quota_assoluta fills entries
        /// from the cut's level downward, and sviluppa_ident and display_sbord_longit read them
        /// straight after calling it.
        /// </summary>
        public int[] nearest_index = new int[6];
        /// <summary>
        /// Depth of the scrap rectangle for the paintScrap, paintScrapDim and
        /// graphPaintCutScrapGenerator callbacks. It is set just before sviluppa_ident because
        /// svil_func has no parameter for it.
        /// </summary>
        private double dim_sfrido = 0;
        private Rectangle mainRect = new Rectangle();

        /// <summary>
        /// Every solo_un_molt entry starts at -1, so no level is limited to a single repetition.
        /// </summary>
        public Disegno(Sagoma sagClass)
        {
            sagoma = sagClass;
            for (int ii = 0; ii < 6; ii++)
                solo_un_molt[ii] = -1;
            currUNIT = Strutture.MEASURE_UNIT.MM;
        }

        public Disegno()
        {
            for (int ii = 0; ii < 6; ii++)
                solo_un_molt[ii] = -1;
            currUNIT = Strutture.MEASURE_UNIT.MM;
        }

        /// <summary>
        /// Takes the plan, the target Graphics and the rectangle in one step.
        /// </summary>
        public Disegno(Strutture.DatiTaglioT dT, Graphics gr, Rectangle rect)
        {
            datiTaglio = dT;
            this.gr = gr;
            mainRect = rect;
            this.currUNIT = Strutture.MEASURE_UNIT.MM;
        }

        public void setCurrUnit(Strutture.MEASURE_UNIT unit)
        {
            currUNIT = unit;
        }

        /// <summary>
        /// Returns the far edge of a cut, measured from the sheet origin along the cut's own axis:
        /// its own size, plus the trim for that axis, plus the sizes of earlier siblings at its
        /// level and at every same-axis level above it. Example: X strips 1000 then 800, SbordX 10,
        /// and inside the second strip a Y cut followed by Z cuts 300 then 200. The 200 cut ends at
        /// 200 + 10 + 300 + 1000 = 1510. As a side effect it fills nearest_index.
        /// </summary>
        private double quota_assoluta(int index)
        {
            double quota;
            short ident;

            quota = datiTaglio.p_Taglio[index].p_Dato.d_Quota;
            ident = (short)datiTaglio.p_Taglio[index].c_Ident;
            // Even levels lie along X and take the X trim; odd levels lie along Y and take the Y
            // trim.
            if ((ident & 0x01) == 0)
                quota += datiTaglio.d_SbordX;
            else
                quota += datiTaglio.d_SbordY;
            // Steps down two levels at a time, so only levels on the same axis add to the
            // position. The loop ends once ident drops below 0.
            while (ident >= 0)
            {
                quota += somma_livello(ident, index, 0);
                ident -= 2;
            }
            return quota;
        }
        /// <summary>
        /// Walks back from index and sums the sizes of cuts at exactly this level. Each size is
        /// multiplied by the repeat count of a multiplier entry just before it. The walk stops at
        /// the first cut of a lower level. Deeper levels and lettered entries, whose char codes are
        /// above the level numbers, are passed over. With somma_primo 0 the first match (the cut
        /// itself or the enclosing strip) is left out; with 1 it is counted.
        /// </summary>
        private double somma_livello(short level, int index, int somma_primo)
        {
            double somma = 0;
            // Stays -1 until a match is seen; then the first match, the one nearest to index, is
            // kept.
            nearest_index[level] = -1;
            for (; index >= 0; index--)
            {
                short n;
                short i;
                if ((i = (short)datiTaglio.p_Taglio[index].c_Ident) == level)
                {
                    if (nearest_index[level] < 0)
                        nearest_index[level] = index;
                    // After the first match every later one counts, whatever somma_primo was.
                    if (somma_primo != 0)
                    {
                        // A multiplier entry right before a cut repeats it n_Molt times, so the
                        // cut's size counts n times. Index 0 has no entry before it.
                        if ((index != 0) && utils.isMolt(datiTaglio.p_Taglio[index - 1].c_Ident))
                            n = datiTaglio.p_Taglio[index - 1].p_Dato.n_Molt;
                        else
                            n = 1;
                        somma += datiTaglio.p_Taglio[index].p_Dato.d_Quota * n;
                    }
                    somma_primo = 1;
                }
                else if (i < (level))
                {
                    // The lower-level cut that ends the group is recorded one level down. This is
                    // how quota_assoluta also fills the entries of the other axis.
                    nearest_index[level - 1] = index;
                    break;
                }
            }
            return somma;
        }
        public void SetDatiTaglio(Strutture.DatiTaglioT dT)
        {
            this.datiTaglio = dT;
        }

        /// <summary>
        /// Sets the surface every drawing method writes to.
        /// </summary>
        public void SetGraphics(Graphics gr, Rectangle rect)
        {
            this.gr = gr;
            this.mainRect = rect;
        }

        /// <summary>
        /// Callback for sviluppa_ident. Its arguments are the entry index, the enclosing orthogonal
        /// cut, the cut's position along its axis, the far end of its strip on the other axis, and
        /// the strip's length there. A nonzero return stops the walk.
        /// </summary>
        public delegate int svil_func(int i1, int i2, double d1, double d2, double d3);
        /// <summary>
        /// Fills the selected piece. The rectangle ends at quota along the cut's axis, is as deep
        /// as the cut's own size, and spans the strip on the other axis. It returns -1, so
        /// sviluppa_ident stops after the first repetition and only that copy is highlighted.
        /// </summary>
        public int fillRectSelected(int index, int incl_ind, double quota, double arrivo, double lunghezza)
        {
            double x1, y1, x2, y2;
            int X1, X2, Y1, Y2;
            int tmp;
            char ident;
            double primo;

            ident = datiTaglio.p_Taglio[index].c_Ident;
            primo = datiTaglio.p_Taglio[index].p_Dato.d_Quota;

            // Odd levels cut along Y, so the piece runs across X over the strip and its depth is
            // along Y; even levels are the transpose.
            if ((ident & 0x01) != 0)
            {
                x1 = arrivo - lunghezza;
                y1 = quota - primo;
                x2 = arrivo;
                y2 = quota;
            }
            else
            {
                x1 = quota - primo;
                y1 = arrivo - lunghezza;
                x2 = quota;
                y2 = arrivo;
            }
            // The rectangle is kept only if, on each axis, one of its ends lies inside the view
            // box within a 0.1 tolerance; it is then clamped to the box.
            if (((x1 >= datiDisegno.d_LimX1 - 0.1 && x1 <= datiDisegno.d_LimX2 + 0.1) || (x2 >= datiDisegno.d_LimX1 - 0.1 && x2 <= datiDisegno.d_LimX2 + 0.1)) && ((y1 >= datiDisegno.d_LimY1 - 0.1 && y1 <= datiDisegno.d_LimY2 + 0.1) || (y2 >= datiDisegno.d_LimY1 - 0.1 && y2 <= datiDisegno.d_LimY2 + 0.1)))
            {
                if (x1 < datiDisegno.d_LimX1)
                    x1 = datiDisegno.d_LimX1;
                if (x2 > datiDisegno.d_LimX2)
                    x2 = datiDisegno.d_LimX2;
                if (y1 < datiDisegno.d_LimY1)
                    y1 = datiDisegno.d_LimY1;
                if (y2 > datiDisegno.d_LimY2)
                    y2 = datiDisegno.d_LimY2;
                // Moves the rectangle to the view origin, scales it to pixels and flips Y, because
                // screen rows grow downward. After the flip Y1 is the lower edge and Y2 the upper
                // one.
                y1 -= datiDisegno.d_LimY1;
                y2 -= datiDisegno.d_LimY1;
                x1 -= datiDisegno.d_LimX1;
                x2 -= datiDisegno.d_LimX1;
                X1 = (int)(x1 * datiDisegno.d_SagRatio);
                X2 = (int)(x2 * datiDisegno.d_SagRatio);
                Y1 = (int)(y1 * datiDisegno.d_SagRatio);
                Y2 = (int)(y2 * datiDisegno.d_SagRatio);
                Y1 = datiDisegno.r_Rect.Height - Y1;
                Y2 = datiDisegno.r_Rect.Height - Y2;
                // Mirroring and quadrants 2/3 each reflect X across the target width and exchange
                // the ends, so X1 stays the left edge; when both apply they cancel. Example: width
                // 800, X1 100, X2 300 becomes X1 500, X2 700.
                if (datiDisegno.b_Speculare)
                {
                    tmp = X1;
                    X1 = datiDisegno.r_Rect.Width - X2;
                    X2 = datiDisegno.r_Rect.Width - tmp;
                }
                if (datiDisegno.n_NumQuad == 2 || datiDisegno.n_NumQuad == 3)
                {
                    tmp = X1;
                    X1 = datiDisegno.r_Rect.Width - X2;
                    X2 = datiDisegno.r_Rect.Width - tmp;
                }
                // Quadrants 3 and 4 reflect Y the same way, so quadrant 3 reflects both axes.
                if (datiDisegno.n_NumQuad == 3 || datiDisegno.n_NumQuad == 4)
                {
                    tmp = Y1;
                    Y1 = datiDisegno.r_Rect.Height - Y2;
                    Y2 = datiDisegno.r_Rect.Height - tmp;
                }
                // Clamping can leave a zero or inverted size when the piece only touches the box;
                // such rectangles are not filled.
                if (X2 >= X1 && Y1 >= Y2)
                {
                    var sBrush = datiDisegno.colSelectedTaglio;
                    gr.FillRectangle(sBrush, X1 + datiDisegno.r_Rect.Left, Y2 + datiDisegno.r_Rect.Top, (X2 - X1), (Y1 - Y2));
                }
            }
            return -1;
        }

        /// <summary>
        /// Paints the plan in layers, each drawn over the earlier ones. The order is: scrap
        /// texture, the selected piece, scrap labels, piece labels, strips marked as scrap-making,
        /// and last the trims and cut lines, so the lines stay on top.
        /// </summary>
        public void DisegnaLastra(bool _isPrinting)
        {
            isPrinting = _isPrinting;
            b_EccoITagli = false;
            // The leftover at the end of each strip is textured first so that everything else
            // lands over it.
            svil_func scrap_func = paintScrap;
            paint_unused_glass(ref scrap_func);

            svil_func fill_func = fillRectSelected;
            // A negative n_TaglioSelect means nothing is selected.
            if (datiDisegno.n_TaglioSelect >= 0)
                sviluppa_ident(datiDisegno.n_TaglioSelect, ref fill_func);

            // The same leftover rectangles again, this time for labels; the flag tells the label
            // code that they are scrap.
            b_EccoGliSfridi = true;
            svil_func big_scrap_func = paintScrapDim;
            paint_unused_glass(ref big_scrap_func);

            b_EccoGliSfridi = false;
            b_EccoITagli = true;

            // Labels for every strip that is not split any further.
            svil_func blank_func = paintBlankDim;
            graphPaintBlanks(ref blank_func);

            if (datiDisegno.evGenSfridi)
            {
                svil_func scrapGenerator_func = graphPaintCutScrapGenerator;
                graphPaintCutScrapsGenerator(ref scrapGenerator_func);
            }

            draw_lastra();
        }

        /// <summary>
        /// Draws the X trim as a vertical line at x = SbordX across the full sheet height; nothing
        /// is drawn when there is no trim. b_TaglioCorrente is cleared so the line never gets the
        /// dashed style.
        /// </summary>
        public void display_sbord_trasv()
        {
            Strutture.lineaT posiz;
            posiz = new Strutture.lineaT();

            if (datiTaglio.d_SbordX > 0)
            {
                posiz.c_Ident = 's';
                posiz.d_InizioX = datiTaglio.d_SbordX;
                posiz.d_InizioY = 0;
                posiz.d_FineX = datiTaglio.d_SbordX;
                posiz.d_FineY = datiTaglio.d_YPrim;
                datiDisegno.b_TaglioCorrente = false;
                display_taglio_video(ref posiz);
            }
        }

        /// <summary>
        /// Draws the Y trim as a horizontal line at y = SbordY, from 0 to the far edge of the last
        /// X strip including its repeats. It returns without drawing when the plan is empty or has
        /// no level-0 cut.
        /// </summary>
        public void display_sbord_longit()
        {
            Strutture.lineaT posiz;
            posiz = new Strutture.lineaT();

            short ii;
            if (datiTaglio.n_NumTagli == 0)
                return;
            if (datiTaglio.d_SbordY > 0)
            {
                posiz.c_Ident = 's';
                posiz.d_InizioX = 0;
                posiz.d_InizioY = datiTaglio.d_SbordY;
                // taglioUgualeVP, started from the end of the list, finds the last level-0 cut.
                // quota_assoluta gives that cut's far edge and leaves its index in
                // nearest_index[0].
                if ((ii = (short)taglioUgualeVP(0, datiTaglio.n_NumTagli)) < 0)
                    return;
                posiz.d_FineX = quota_assoluta(ii);
                ii = (short)nearest_index[0];
                // Example: an X strip 1000, then an X cut 600 repeated 3 times, SbordX 10. The
                // first copy ends at 1610, so the line ends at 1610 + 600 × 2 = 2810.
                if ((ii != 0) && utils.isMolt(datiTaglio.p_Taglio[ii - 1].c_Ident))
                    posiz.d_FineX += (datiTaglio.p_Taglio[ii].p_Dato.d_Quota * (datiTaglio.p_Taglio[ii - 1].p_Dato.n_Molt - 1));
                posiz.d_FineY = datiTaglio.d_SbordY;
                datiDisegno.b_TaglioCorrente = false;
                display_taglio_video(ref posiz);
            }
        }

        /// <summary>
        /// Draws with MolaOnDiag false, so the Y ends are handled as for a straight line unless the
        /// ident itself is diagonal.
        /// </summary>
        public void display_taglio_video(ref Strutture.lineaT posizione)
        {
            display_taglio_video(ref posizione, false);
        }
        /// <summary>
        /// Clips a line in plan units to the view box, converts it to pixels and draws it in the
        /// colour of its kind. posizione is passed by reference and comes back holding the clipped
        /// ends. When lineaLarga is set it draws a band instead of a hairline. For levels flagged
        /// in the b_*_cutSpess settings it adds two neighbouring lines.
        /// </summary>
        public void display_taglio_video(ref Strutture.lineaT posizione, bool MolaOnDiag)
        {
            Color col = new Color();
            double X1, X2, Y1, Y2;
            int x1, x2, y1, y2;
            char ident;
            ident = posizione.c_Ident;

            // Colour slots: 1 + ident/2 for orthogonal levels (levels 0–1 use slot 1, 2–3 slot 2,
            // 4–5 slot 3), 4 for diagonal, 6 for isSag, 7 for isMola and 0 for anything else.
            // Printing uses the same slots in forPrintColors.
            if (isPrinting)
            {
                if (utils.isOrtog(ident))
                    col = datiDisegno.forPrintColors.colori[1 + ident / 2];
                else if (utils.isDiag(ident))
                    col = datiDisegno.forPrintColors.colori[4];
                else if (utils.isSag(ident))
                    col = datiDisegno.forPrintColors.colori[6];
                else if (utils.isMola(ident))
                    col = datiDisegno.forPrintColors.colori[7];
                else
                    col = datiDisegno.forPrintColors.colori[0];
            }
            else
            {
                if (utils.isOrtog(ident))
                    col = datiDisegno.colori[1 + ident / 2];
                else if (utils.isDiag(ident))
                    col = datiDisegno.colori[4];
                else if (utils.isSag(ident))
                    col = datiDisegno.colori[6];
                else if (utils.isMola(ident))
                    col = datiDisegno.colori[7];
                else
                    col = datiDisegno.colori[0];                
            }

            Pen pen = new Pen(col);

            // The entry the caller marked through b_TaglioCorrente is drawn with width 2 and
            // dashed, but only while evTagli is on.
            if (datiDisegno.b_TaglioCorrente && datiDisegno.evTagli)
            {
                pen = new Pen(col) { Width = 2 };
                pen.DashPattern = new float[] { 5.0F, 5.0F };
                pen.DashCap = DashCap.Round;
            }
            else
                pen.DashStyle = DashStyle.Solid;

            // The view box as a clip region. UpperLeft holds the minimum X and Y and LowerRight
            // the maximum, which is the layout graphSetOutCodesDbl expects.
            regionDblT xRegion;
            xRegion = new regionDblT();
            xRegion.xLowerRight = (float)datiDisegno.d_LimX2;
            xRegion.xUpperLeft = (float)datiDisegno.d_LimX1;
            xRegion.yLowerRight = (float)datiDisegno.d_LimY2;
            xRegion.yUpperLeft = (float)datiDisegno.d_LimY1;

            endPointDblT linea = new endPointDblT();
            linea.x1 = (float)posizione.d_InizioX;
            linea.x2 = (float)posizione.d_FineX;
            linea.y1 = (float)posizione.d_InizioY;
            linea.y2 = (float)posizione.d_FineY;
            // Clip Line code begin
            short ris = graphClipLineDbl(ref linea, xRegion);
            // No part of the line lies inside the view box.
            if (ris == 0)
                return;
            posizione.d_InizioX = linea.x1;
            posizione.d_FineX = linea.x2;
            posizione.d_InizioY = linea.y1;
            posizione.d_FineY = linea.y2;
            // Clip Line code end

            X1 = posizione.d_InizioX;
            X2 = posizione.d_FineX;
            Y1 = posizione.d_InizioY;
            Y2 = posizione.d_FineY;
            Y1 -= datiDisegno.d_LimY1;
            Y2 -= datiDisegno.d_LimY1;
            X1 -= datiDisegno.d_LimX1;
            X2 -= datiDisegno.d_LimX1;
            // LastBlank is rescaled in place on every call. Among this class's methods, only
            // graphDispDiagMola reaches the slanted band that reads it, and it assigns LastBlank
            // right before each call.
            LastBlank.xLowerRight *= (float)datiDisegno.d_SagRatio;
            LastBlank.xUpperLeft *= (float)datiDisegno.d_SagRatio;
            LastBlank.yLowerRight *= (float)datiDisegno.d_SagRatio;
            LastBlank.yUpperLeft *= (float)datiDisegno.d_SagRatio;

            x1 = (int)(X1 * datiDisegno.d_SagRatio);
            x2 = (int)(X2 * datiDisegno.d_SagRatio);
            int tmpVal;
            y1 = 0;
            y2 = 0;
            // The later X reflections (mirror, quadrants 2/3) and the Y reflection (quadrants 3/4)
            // also exchange the two ends of a coordinate. For a slanted line, each exchange on one
            // axis has to be matched on the other, or its slope would flip. So Y is pre-swapped in
            // quadrants 2 and 4 and again when mirrored, and left alone in 1 and 3. Straight lines
            // do not depend on which end is which.
            if (utils.isDiag(ident) || MolaOnDiag)
            {
                if (datiDisegno.n_NumQuad == 1 || datiDisegno.n_NumQuad == 3)
                {
                    y1 = (int)(Y1 * datiDisegno.d_SagRatio);
                    y2 = (int)(Y2 * datiDisegno.d_SagRatio);
                }
                else
                {
                    y2 = (int)(Y1 * datiDisegno.d_SagRatio);
                    y1 = (int)(Y2 * datiDisegno.d_SagRatio);
                }
                if (datiDisegno.b_Speculare)
                {
                    swap_s(ref y1, ref y2);
                }
            }
            else
            {
                y2 = (int)(Y1 * datiDisegno.d_SagRatio);
                y1 = (int)(Y2 * datiDisegno.d_SagRatio);
            }

            // Flips to screen rows.
            LastBlank.yLowerRight = datiDisegno.r_Rect.Height - LastBlank.yLowerRight;
            LastBlank.yUpperLeft = datiDisegno.r_Rect.Height - LastBlank.yUpperLeft;
            y2 = datiDisegno.r_Rect.Height - y2;
            y1 = datiDisegno.r_Rect.Height - y1;
            if (datiDisegno.b_Speculare)
            {
                tmpVal = x1;
                x1 = datiDisegno.r_Rect.Width - x2;
                x2 = datiDisegno.r_Rect.Width - tmpVal;
                float fval = LastBlank.xLowerRight;
                LastBlank.xLowerRight = datiDisegno.r_Rect.Width - LastBlank.xUpperLeft;
                LastBlank.xUpperLeft = datiDisegno.r_Rect.Width - fval;
            }
            if (datiDisegno.n_NumQuad == 2 || datiDisegno.n_NumQuad == 3)
            {
                tmpVal = x1;
                x1 = datiDisegno.r_Rect.Width - x2;
                x2 = datiDisegno.r_Rect.Width - tmpVal;
                float fval = LastBlank.xLowerRight;
                LastBlank.xLowerRight = datiDisegno.r_Rect.Width - LastBlank.xUpperLeft;
                LastBlank.xUpperLeft = datiDisegno.r_Rect.Width - fval;
            }
            if (datiDisegno.n_NumQuad == 3 || datiDisegno.n_NumQuad == 4)
            {
                tmpVal = y1;
                y1 = datiDisegno.r_Rect.Height - y2;
                y2 = datiDisegno.r_Rect.Height - tmpVal;
                float fval = LastBlank.yLowerRight;
                LastBlank.yLowerRight = datiDisegno.r_Rect.Height - LastBlank.yUpperLeft;
                LastBlank.yUpperLeft = datiDisegno.r_Rect.Height - fval;
            }
            Point xP = new Point(x1 + datiDisegno.r_Rect.Left, y1 + datiDisegno.r_Rect.Top);
            Point yP = new Point(x2 + datiDisegno.r_Rect.Left, y2 + datiDisegno.r_Rect.Top);
            // A plain hairline when no width is set.
            if (lineaLarga == 0)
            {
                gr.DrawLine(pen, xP, yP);
            }
            else
            {
                // Horizontal band: the centre line plus lineaLarga/2 lines above and below it, one
                // pixel apart. Example: lineaLarga 5 gives 2 pairs, 5 lines in all.
                if (y2 == y1)
                {
                    gr.DrawLine(pen, xP, yP);
                    for (int larga = lineaLarga / 2; larga != 0; larga--)
                    {
                        var pXP = new Point(x1 + datiDisegno.r_Rect.Left, y1 - larga + datiDisegno.r_Rect.Top);
                        var pYP = new Point(x2 + datiDisegno.r_Rect.Left, y2 - larga + datiDisegno.r_Rect.Top);
                        gr.DrawLine(pen, pXP, pYP);
                        pXP = new Point(x1 + datiDisegno.r_Rect.Left, y1 + larga + datiDisegno.r_Rect.Top);
                        pYP = new Point(x2 + datiDisegno.r_Rect.Left, y2 + larga + datiDisegno.r_Rect.Top);
                        gr.DrawLine(pen, pXP, pYP);
                    }
                }
                else if (x2 == x1)
                {
                    // Vertical band, built the same way with the offsets in X.
                    gr.DrawLine(pen, xP, yP);
                    for (int larga = lineaLarga / 2; larga != 0; larga--)
                    {
                        var pXP = new Point(x1 - larga + datiDisegno.r_Rect.Left, y1 + datiDisegno.r_Rect.Top);
                        var pYP = new Point(x2 - larga + datiDisegno.r_Rect.Left, y2 + datiDisegno.r_Rect.Top);
                        gr.DrawLine(pen, pXP, pYP);
                        pXP = new Point(x1 + larga + datiDisegno.r_Rect.Left, y1 + datiDisegno.r_Rect.Top);
                        pYP = new Point(x2 + larga + datiDisegno.r_Rect.Left, y2 + datiDisegno.r_Rect.Top);
                        gr.DrawLine(pen, pXP, pYP);
                    }
                }
                else
                {
                    // Slanted band: a quadrilateral between two copies of the line shifted
                    // sideways in X. Each copy is stretched past both ends by the line's own
                    // length. The band is filled only where it meets LastBlank, so it stops at the
                    // piece edges.
                    var rr = new RectangleF(LastBlank.xUpperLeft + datiDisegno.r_Rect.Left, LastBlank.yLowerRight + datiDisegno.r_Rect.Top, LastBlank.xLowerRight - LastBlank.xUpperLeft, (LastBlank.yUpperLeft - LastBlank.yLowerRight));
                    var region = new Region(rr);
                    var b = new SolidBrush(pen.Color);
                    double angoloConseguito = Math.Atan2(y2 - y1, x2 - x1);
                    double angoloCercato = angoloConseguito - DEG_TO_RAD(90);
                    double spessoreMate = lineaLarga / 2.0;
                    // Horizontal shift that gives a perpendicular half-width of lineaLarga/2.
                    // cos(angle − 90°) equals sin(angle), so the shift is the half-width divided
                    // by sin(angle). Example: a 45° line with lineaLarga 4 shifts by round(2 /
                    // 0.707) = 3 px.
                    int deltaMolaZero_X = (int)Math.Round(spessoreMate / Math.Cos(angoloCercato));
                    Point[] olePoints = new Point[4];

                    xP = new Point(x1 - deltaMolaZero_X + datiDisegno.r_Rect.Left, y1 + datiDisegno.r_Rect.Top);
                    yP = new Point(x2 - deltaMolaZero_X + datiDisegno.r_Rect.Left, y2 + datiDisegno.r_Rect.Top);
                    // On the left copy, point 0 lies past the end and point 1 past the start.
                    // Points 2 and 3 do the same on the right copy in reverse order, so the four
                    // points go round the band.
                    olePoints[0].X = yP.X + (yP.X - xP.X);
                    olePoints[0].Y = yP.Y + (yP.Y - xP.Y);
                    olePoints[1].X = xP.X - (yP.X - xP.X);
                    olePoints[1].Y = xP.Y - (yP.Y - xP.Y);

                    xP = new Point(x1 + deltaMolaZero_X + datiDisegno.r_Rect.Left, y1 + datiDisegno.r_Rect.Top);
                    yP = new Point(x2 + deltaMolaZero_X + datiDisegno.r_Rect.Left, y2 + datiDisegno.r_Rect.Top);

                    olePoints[2].X = xP.X - (yP.X - xP.X);
                    olePoints[2].Y = xP.Y - (yP.Y - xP.Y);
                    olePoints[3].X = yP.X + (yP.X - xP.X);
                    olePoints[3].Y = yP.Y + (yP.Y - xP.Y);
                    var path = new GraphicsPath();
                    path.AddPolygon(olePoints);
                    var tmpRegion = region.Clone();
                    tmpRegion.Intersect(path);
                    gr.FillRegion(b, tmpRegion);
                }
            }
            // Vertical levels 0, 2 and 4 that are flagged for thick display get an extra line one
            // pixel to each side. Horizontal levels 1, 3 and 5 get one line above and one below.
            if (ident == 0 && datiDisegno.b_x_cutSpess ||
                ident == 2 && datiDisegno.b_z_cutSpess ||
                ident == 4 && datiDisegno.b_q_cutSpess)
            {
                gr.DrawLine(pen, new Point(x1 + datiDisegno.r_Rect.Left - 1, y1 + datiDisegno.r_Rect.Top), new Point(x2 + datiDisegno.r_Rect.Left - 1, y2 + datiDisegno.r_Rect.Top));
                gr.DrawLine(pen, new Point(x1 + datiDisegno.r_Rect.Left + 1, y1 + datiDisegno.r_Rect.Top), new Point(x2 + datiDisegno.r_Rect.Left + 1, y2 + datiDisegno.r_Rect.Top));
            }
            if (ident == 1 && datiDisegno.b_y_cutSpess ||
                ident == 3 && datiDisegno.b_w_cutSpess ||
                ident == 5 && datiDisegno.b_r_cutSpess)
            {
                gr.DrawLine(pen, new Point(x1 + datiDisegno.r_Rect.Left, y1 + datiDisegno.r_Rect.Top - 1), new Point(x2 + datiDisegno.r_Rect.Left, y2 + datiDisegno.r_Rect.Top - 1));
                gr.DrawLine(pen, new Point(x1 + datiDisegno.r_Rect.Left, y1 + datiDisegno.r_Rect.Top + 1), new Point(x2 + datiDisegno.r_Rect.Left, y2 + datiDisegno.r_Rect.Top + 1));
            }
        }

        /// <summary>
        /// Draws every repetition of one plan entry through vis_taglio_singolo. It returns
        /// sviluppa_ident's result, which is nonzero only if a callback asked to stop.
        /// </summary>
        private short visualizza_taglio(short index)
        {
            short ris;

            svil_func vis_func = vis_taglio_singolo;
            ris = (short)sviluppa_ident(index, ref vis_func);
            return ris;
        }

        /// <summary>
        /// Draws a diagonal from two consecutive entries, index − 1 as the start and index as the
        /// end, inside the piece whose far corner is (x2, y2) and whose size is dx × dy. Each entry
        /// puts its point on one side of the piece: 'A' at distance a along the Y = 0 side, 'B' at
        /// height a on the X = dx side, 'C' at height a on the X = 0 side, 'D' at distance a along
        /// the Y = dy side.
        /// </summary>
        private void display_diag(short index, double x2, double y2, double dx, double dy)
        {
            Strutture.lineaT linea = new Strutture.lineaT();
            short i;
            double a;
            double X = 0;
            double Y = 0;
            linea.c_Ident = 'A';
            // i = 1 reads the start entry and i = 0 the end entry. An entry with any other ident
            // leaves X and Y as the previous pass set them (0 at first).
            for (i = 1; i >= 0; i--)
            {
                a = datiTaglio.p_Taglio[index - i].p_Dato.d_Quota;
                switch (datiTaglio.p_Taglio[index - i].c_Ident)
                {
                    case 'A':
                        X = a;
                        Y = 0;
                        break;
                    case 'B':
                        X = dx;
                        Y = a;
                        break;
                    case 'C':
                        X = 0;
                        Y = a;
                        break;
                    case 'D':
                        X = a;
                        Y = dy;
                        break;
                }
                // In quadrant 2, X is measured back from x2. Example otherwise: far corner (1000,
                // 600), size 400 × 300, entries 'A' 100 then 'B' 200; the line runs from (700,
                // 300) to (1000, 500).
                if (i > 0)
                {
                    if (datiDisegno.n_NumQuad == 2)
                        linea.d_InizioX = (x2 - X);
                    else
                    {
                        linea.d_InizioX = (x2 - dx + X);
                    }
                    linea.d_InizioY = (y2 - dy + Y);
                }
                else
                {
                    if (datiDisegno.n_NumQuad == 2)
                        linea.d_FineX = (x2 - X);
                    else
                    {
                        linea.d_FineX = (x2 - dx + X);
                    }
                    linea.d_FineY = (y2 - dy + Y);
                }
            }
            // The dashed current-cut style applies when this diagonal's end entry is
            // n_TaglioCorrente.
            if (index == datiDisegno.n_TaglioCorrente)
                datiDisegno.b_TaglioCorrente = true;
            else
                datiDisegno.b_TaglioCorrente = false;
            display_taglio_video(ref linea);
        }

        /// <summary>
        /// sviluppa_ident callback behind draw_lastra. An orthogonal cut is drawn as one line
        /// across its strip. A diagonal, isSag or isMola entry is drawn inside the piece of its
        /// enclosing cut. It always returns 0, so every repetition is drawn.
        /// </summary>
        public int vis_taglio_singolo(int index, int incl_ind, double quota, double arrivo, double lunghezza)
        {
            char ident_mac;
            char ident_incl_mac;

            ident_mac = datiTaglio.p_Taglio[index].c_Ident;
            ident_incl_mac = datiTaglio.p_Taglio[incl_ind].c_Ident;
            if (index == datiDisegno.n_TaglioCorrente)
                datiDisegno.b_TaglioCorrente = true;
            else
                datiDisegno.b_TaglioCorrente = false;
            // With an even enclosing level the line is vertical, at x = quota, from arrivo −
            // lunghezza to arrivo; an odd level gives the horizontal transpose.
            if (utils.isOrtog(ident_mac))
            {
                Strutture.lineaT linea = new Strutture.lineaT();

                linea.c_Ident = ident_mac;
                double tmp;
                if ((ident_incl_mac & 0x01) == 0)
                {
                    linea.d_FineX = tmp = quota;
                    linea.d_InizioX = tmp;
                    linea.d_FineY = arrivo;
                    linea.d_InizioY = arrivo - lunghezza;
                }
                else
                {
                    linea.d_FineY = tmp = quota;
                    linea.d_InizioY = tmp;
                    linea.d_FineX = arrivo;
                    linea.d_InizioX = arrivo - lunghezza;
                }

                display_taglio_video(ref linea);
            }
            else if (utils.isDiag(ident_mac))
            {
                // The piece is handed on by its far corner (quota and arrivo), the enclosing cut's
                // size and lunghezza. The arguments are swapped for odd levels, so x2 and dx
                // always refer to X.
                if ((ident_incl_mac & 0x01) == 0)
                    display_diag((short)index, quota, arrivo, datiTaglio.p_Taglio[incl_ind].p_Dato.d_Quota, lunghezza);
                else
                    display_diag((short)index, arrivo, quota, lunghezza, datiTaglio.p_Taglio[incl_ind].p_Dato.d_Quota);
            }
            else if (utils.isSag(ident_mac))
            {
                double distX;
                double distY;
                // In quadrants 1 and 4, distX is the piece's low X edge; in quadrants 2 and 3 it
                // is the high X edge, which d_XPrim − distX then turns into a distance from the
                // sheet's far X side. In quadrants 3 and 4, distY becomes d_YPrim minus distY
                // minus the enclosing cut's size.
                if ((ident_incl_mac & 0x01) == 0)
                {
                    if (datiDisegno.n_NumQuad == 1 || datiDisegno.n_NumQuad == 4)
                        distX = (quota - datiTaglio.p_Taglio[incl_ind].p_Dato.d_Quota);
                    else
                        distX = quota;
                    distY = arrivo - lunghezza;
                }
                else
                {
                    if (datiDisegno.n_NumQuad == 1 || datiDisegno.n_NumQuad == 4)
                        distX = arrivo - lunghezza;
                    else
                        distX = arrivo;
                    distY = quota - datiTaglio.p_Taglio[incl_ind].p_Dato.d_Quota;
                }
                if (datiDisegno.n_NumQuad == 2 || datiDisegno.n_NumQuad == 3)
                    distX = (datiTaglio.d_XPrim - distX);
                if (datiDisegno.n_NumQuad == 3 || datiDisegno.n_NumQuad == 4)
                    distY = (datiTaglio.d_YPrim - distY - datiTaglio.p_Taglio[incl_ind].p_Dato.d_Quota);
                // SetDati passes the current plan and view settings before the shape is drawn.
                sagoma.SetDati(datiTaglio, datiDisegno);
                sagoma.disSagoma(distX, distY, datiTaglio.p_Taglio[index].p_Dato.p_Sag.n_Ind, datiTaglio.p_Taglio[index].p_Dato.p_Sag.n_Mode, (short)index, (short)incl_ind, gr, isPrinting);
            }
            else if (utils.isMola(ident_mac))
            {
                // Grinding follows the diagonal when the entry before it is diagonal, since
                // graphDispDiagMola reads the two entries before index. Otherwise it runs along
                // the piece's rectangle edges.
                if (index > 2 && utils.isDiag(datiTaglio.p_Taglio[index - 1].c_Ident))
                {
                    if ((ident_incl_mac & 0x01) == 0)
                        graphDispDiagMola((short)index, quota, arrivo, datiTaglio.p_Taglio[incl_ind].p_Dato.d_Quota, lunghezza);
                    else
                        graphDispDiagMola((short)index, arrivo, quota, lunghezza, datiTaglio.p_Taglio[incl_ind].p_Dato.d_Quota);
                }
                else
                {
                    if ((ident_incl_mac & 0x01) == 0)
                        graphDispMola((short)index, quota, arrivo, datiTaglio.p_Taglio[incl_ind].p_Dato.d_Quota, lunghezza);
                    else
                        graphDispMola((short)index, arrivo, quota, lunghezza, datiTaglio.p_Taglio[incl_ind].p_Dato.d_Quota);
                }
            }
            return 0;
        }

        /// <summary>
        /// Draws grinding bands along the edges of the piece whose far corner is (x2, y2) and whose
        /// size is dx × dy. Pass one uses c_Lati1/c_Spess1 and pass two c_Lati2/c_Spess2. Each set
        /// bit picks an edge: 0x01 low Y, 0x08 high Y, 0x02 high X, 0x04 low X. The band is
        /// lineaLarga pixels wide and its centre lies half a thickness inside that edge. An empty
        /// first mask means all four edges; an empty second mask draws nothing.
        /// </summary>
        public void graphDispMola(short index, double x2, double y2, double dx, double dy)
        {
            Strutture.lineaT linea = new Strutture.lineaT();
            double distMin = 0;
            double distMax = 0;

            short i;
            double x1 = x2 - dx;
            double y1 = y2 - dy;
            Strutture.TaglioDatoT primitTagliaT = datiTaglio.p_Taglio[index].p_Dato;
            linea.c_Ident = '/';
            byte latiCorrenti = primitTagliaT.p_Mola.c_Lati1;
            if (latiCorrenti == 0)
                latiCorrenti = (byte)0x0F;
            // Half the thickness, in whole units: c_Spess1 5 gives 2, so the band is 4 units wide
            // and its centre lies 2 inside the edge.
            short curSpessore = (short)(primitTagliaT.p_Mola.c_Spess1 / 2);
            for (i = 1; i >= 0; i--)
            {
                ushort curLato;
                // Band width in pixels for display_taglio_video; with d_SagRatio 0.5 and a half
                // thickness of 2 it is 2 px.
                lineaLarga = (short)(curSpessore * 2 * datiDisegno.d_SagRatio);
                for (curLato = 0x01; curLato <= 8; curLato <<= 1)
                {
                    if ((latiCorrenti & curLato) != 0)
                    {
                        switch (curLato)
                        {
                            case 0x01:
                            case 0x08:
                                distMax = 0;
                                distMin = dx;
                                if (curLato == 0x01)
                                    linea.d_InizioY = y1 + curSpessore;
                                else
                                    linea.d_InizioY = y2 - curSpessore;
                                linea.d_FineY = linea.d_InizioY;
                                break;
                            case 0x02:
                            case 0x04:
                                linea.d_InizioY = y1;
                                linea.d_FineY = y2;
                                if (curLato == 0x02)
                                    distMin = distMax = dx - curSpessore;
                                else
                                    distMin = distMax = curSpessore;
                                break;
                        }
                        // Quadrant 2 measures X back from x2, which moves bit 0x02 to the low X
                        // edge and 0x04 to the high one. Example: x1 100, dx 500, half thickness
                        // 2: bit 0x02 gives x = 598 normally and x = 102 in quadrant 2.
                        if (datiDisegno.n_NumQuad == 2)
                        {
                            linea.d_InizioX = x2 - distMin;
                            linea.d_FineX = x2 - distMax;
                        }
                        else
                        {
                            linea.d_InizioX = x1 + distMax;
                            linea.d_FineX = x1 + distMin;
                        }
                        if (index == datiDisegno.n_TaglioCorrente)
                            datiDisegno.b_TaglioCorrente = true;
                        else
                            datiDisegno.b_TaglioCorrente = false;
                        display_taglio_video(ref linea);
                    }
                }
                latiCorrenti = primitTagliaT.p_Mola.c_Lati2;
                curSpessore = (short)(primitTagliaT.p_Mola.c_Spess2 / 2);
            }
            // Later lines have to be hairlines again.
            lineaLarga = 0;
        }
        /// <summary>
        /// Draws grinding bands parallel to the diagonal made by entries index − 2 and index − 1,
        /// clipped to the piece whose far corner is (x2, y2) and whose size is dx × dy. Each of the
        /// two passes (c_Lati1/c_Spess1, then c_Lati2/c_Spess2) shifts the diagonal by half the
        /// thickness to one or both sides, as chosen by molMultDiagLato. Each side is drawn as a
        /// thick slanted line.
        /// </summary>
        public void graphDispDiagMola(short index, double x2, double y2, double dx, double dy)
        {
            Strutture.lineaT linea = new Strutture.lineaT();
            short i;

            Strutture.TaglioDatoT diagTagliaT = datiTaglio.p_Taglio[index].p_Dato;

            byte latiCorrenti;
            short curSpessore;

            Strutture.lineaT lineaAngolSegm = new Strutture.lineaT();
            Strutture.lineaT segmento = new Strutture.lineaT();
            double angoloSegmento;
            regionDblT xRegion;
            endPointDblT lineaAngolSegmDbl;
            double mola_quota;
            xRegion = new regionDblT();

            // The diagonal is stretched past both ends by the larger side of the piece. That is
            // long enough for each shifted line, once clipped to the piece, to reach the piece
            // edges.
            mola_quota = (double)Math.Max(dx, dy);
            if (index < 2)
                return;
            xRegion.xLowerRight = (float)x2;
            xRegion.xUpperLeft = (float)(x2 - dx);
            xRegion.yLowerRight = (float)y2;
            xRegion.yUpperLeft = (float)(y2 - dy);

            linea.c_Ident = '/';
            // The segment is in plan units and ordered left to right, so angoloSegmento stays
            // within −90°..90° and the +90° direction always points to the same side of it.
            dataDiagToSegm((short)(index - 1), x2, y2, dx, dy, ref segmento);
            angoloSegmento = Math.Atan2(
                segmento.d_FineY - segmento.d_InizioY,
                segmento.d_FineX - segmento.d_InizioX
            );

            double deltaX_Molatura = mola_quota * Math.Cos(angoloSegmento);
            double deltaY_Molatura = mola_quota * Math.Sin(angoloSegmento);
            latiCorrenti = diagTagliaT.p_Mola.c_Lati1;
            curSpessore = (short)(diagTagliaT.p_Mola.c_Spess1 / 2f);
            for (i = 0x01; i >= 0; i--)
            {
                lineaLarga = (short)(curSpessore * 2 * datiDisegno.d_SagRatio);
                // A thickness that scales to 0 px skips the pass.
                if (lineaLarga > 0)
                {
                    int lati;                    
                    if (latiCorrenti != 0)
                        lati = molMultDiagLato(angoloSegmento, latiCorrenti);
                    else
                    {
                        lati = 3;
                        diagTagliaT.p_Mola.c_Spess2 = 0;
                    }
                    linea.d_FineY = linea.d_InizioY;
                    // Perpendicular offset of half the thickness, towards the +90° side of the
                    // segment.
                    double X2 = curSpessore * Math.Cos(angoloSegmento + DEG_TO_RAD(90));
                    double Y2 = curSpessore * Math.Sin(angoloSegmento + DEG_TO_RAD(90));
                    // Result bit 0x01 draws the copy shifted to the +90° side; bit 0x02 draws the
                    // copy shifted to the −90° side.
                    if ((lati & 0x01) != 0)
                    {
                        lineaAngolSegm.d_InizioX = segmento.d_InizioX + X2 - deltaX_Molatura;
                        lineaAngolSegm.d_InizioY = segmento.d_InizioY + Y2 - deltaY_Molatura;
                        lineaAngolSegm.d_FineX = segmento.d_FineX + X2 + deltaX_Molatura;
                        lineaAngolSegm.d_FineY = segmento.d_FineY + Y2 + deltaY_Molatura;

                        lineaAngolSegmDbl.x1 = (float)lineaAngolSegm.d_InizioX;
                        lineaAngolSegmDbl.x2 = (float)lineaAngolSegm.d_FineX;
                        lineaAngolSegmDbl.y1 = (float)lineaAngolSegm.d_InizioY;
                        lineaAngolSegmDbl.y2 = (float)lineaAngolSegm.d_FineY;
                        int ris = graphClipLineDbl(ref lineaAngolSegmDbl, xRegion);
                        if (ris != 0)
                        {
                            linea.d_InizioX = lineaAngolSegmDbl.x1;
                            linea.d_InizioY = lineaAngolSegmDbl.y1;
                            linea.d_FineX = lineaAngolSegmDbl.x2;
                            linea.d_FineY = lineaAngolSegmDbl.y2;
                            // LastBlank has to hold the piece box right before the call, because
                            // display_taglio_video clips the thick band to it and rescales it in
                            // place.
                            LastBlank = xRegion;
                            // Passing true keeps each clipped end paired with its own Y through
                            // the later reflections.
                            display_taglio_video(ref linea,true);
                        }
                    }
                    if ((lati & 0x02) != 0)
                    {
                        lineaAngolSegm.d_InizioX = segmento.d_InizioX - X2 - deltaX_Molatura;
                        lineaAngolSegm.d_InizioY = segmento.d_InizioY - Y2 - deltaY_Molatura;
                        lineaAngolSegm.d_FineX = segmento.d_FineX - X2 + deltaX_Molatura;
                        lineaAngolSegm.d_FineY = segmento.d_FineY - Y2 + deltaY_Molatura;

                        lineaAngolSegmDbl.x1 = (float)lineaAngolSegm.d_InizioX;
                        lineaAngolSegmDbl.y1 = (float)lineaAngolSegm.d_InizioY;
                        lineaAngolSegmDbl.x2 = (float)lineaAngolSegm.d_FineX;
                        lineaAngolSegmDbl.y2 = (float)lineaAngolSegm.d_FineY;
                        int ris = graphClipLineDbl(ref lineaAngolSegmDbl, xRegion);
                        if (ris != 0)
                        {
                            linea.d_InizioX = lineaAngolSegmDbl.x1;
                            linea.d_InizioY = lineaAngolSegmDbl.y1;
                            linea.d_FineX = lineaAngolSegmDbl.x2;
                            linea.d_FineY = lineaAngolSegmDbl.y2;
                            LastBlank = xRegion;
                            display_taglio_video(ref linea,true);
                        }
                    }
                }
                latiCorrenti = diagTagliaT.p_Mola.c_Lati2;
                curSpessore = (short)(diagTagliaT.p_Mola.c_Spess2 / 2f);
            }
            lineaLarga = 0;

        }
        /// <summary>
        /// One side bit together with the direction angle it stands for.
        /// </summary>
        struct dirSelT
        {
            public short lati;
            public float alfa;
        };
        /// <summary>
        /// Turns a side mask into the sides of the segment (angle z) to grind: 1 for the +90° side,
        /// 2 for the −90° side, 3 for both. With one bit, its direction (0x01 −90°, 0x02 0°, 0x04
        /// 180°, 0x08 90°; 0° and 180° swap in quadrant 2) is compared with z. A positive z −
        /// direction, wrapped to ±π, gives 2, otherwise 1. Example: bit 0x08 with z = 45° gives
        /// −45°, so 1. Three or four bits give 3.
        /// </summary>
        private int molMultDiagLato(double z, short lati)
        {
            dirSelT[] tabAngoli = new dirSelT[4];

            tabAngoli[0].lati = 0x01;
            tabAngoli[0].alfa = (float)DEG_TO_RAD(-90);
            tabAngoli[1].lati = 0x02;
            tabAngoli[1].alfa = (float)DEG_TO_RAD(0);
            tabAngoli[2].lati = 0x04;
            tabAngoli[2].alfa = (float)DEG_TO_RAD(180);
            tabAngoli[3].lati = 0x08;
            tabAngoli[3].alfa = (float)DEG_TO_RAD(90);

            if (datiDisegno.n_NumQuad == 2)
            {
                swap_d(ref tabAngoli[1].alfa, ref tabAngoli[2].alfa);
            }
            short i;
            double alfa = 0;
            short n = 0;
            for (i = 0; i < 4; i++)
            {
                if ((lati & tabAngoli[i].lati) != 0)
                {
                    // The running sum shifts by a full turn when its sign and the next angle's
                    // sign differ. The average only decides the result when one bit is set, and
                    // then it is simply that bit's angle.
                    if (alfa<0 && tabAngoli[i].alfa > 0)
                        alfa = ((2.0 * Math.PI) + (alfa));
                    else if(alfa>0 && tabAngoli[i].alfa<0)
                        alfa = ((-2.0 * Math.PI) + (alfa));
                    alfa += tabAngoli[i].alfa;
                    n++;
                }
            }
            alfa /= n;
            short ris;
            if (n <= 1)
            {
                if (utilAlfaNorm((double)z - alfa) > 0.0)
                    ris = 2;
                else
                    ris = 1;
            }
            else if (n > 2)
                ris = 3;
            else
            {
                // Two bits are decided by the mask alone: 5, 6, 9 and 10 give both sides, 3
                // (0x01|0x02) gives 2, and any other pair gives 1.
                if (lati == 5 || lati == 6 || lati == 10 || lati == 9)
                    ris = 3;
                else
                {
                    if (lati == 3)
                        ris = 2;
                    else
                        ris = 1;
                }
            }
            return ris;
        }
        /// <summary>
        /// Wraps an angle into −π..π by whole turns; for example 3π/2 becomes −π/2.
        /// </summary>
        private double utilAlfaNorm(double da)
        {
            for (; ; )
            {
                if (da > Math.PI)
                    da -= (2.0 * Math.PI);
                else if (da < -Math.PI)
                    da += (2.0 * Math.PI);
                else
                    break;
            }
            return da;
        }

        /// <summary>
        /// Converts whole degrees to radians.
        /// </summary>
        private double DEG_TO_RAD(int p)
        {
            return (p * (Math.PI / 180.0));
        }

        /// <summary>
        /// Repetition state of one level in sviluppa_ident: the size of that level's cut, its
        /// repeat count and the repetition currently being visited.
        /// </summary>
        public struct molt_livelli_t
        {
            public double d_Quota;
            public int n_MoltTot;
            public int n_MoltAtt;
        }
        /// <summary>
        /// Builds the diagonal from entries index − 1 and index in the same way display_diag does.
        /// It then orders the ends so the start has the smaller X, or the smaller Y when the two X
        /// values are within 0.05.
        /// </summary>
        private void dataDiagToSegm(short index, double x2, double y2, double dx, double dy, ref Strutture.lineaT segm)
        {
            short i;
            double _X;
            double X = 0;
            double Y = 0;

            for (i = 1; i >= 0; i--)
            {
                _X = datiTaglio.p_Taglio[index - i].p_Dato.d_Quota;
                switch (datiTaglio.p_Taglio[index - i].c_Ident)
                {
                    case 'A':
                        X = _X;
                        Y = 0;
                        break;
                    case 'B':
                        X = dx;
                        Y = _X;
                        break;
                    case 'C':
                        X = 0;
                        Y = _X;
                        break;
                    case 'D':
                        X = _X;
                        Y = dy;
                        break;
                }
                if (i > 0)
                {
                    if (datiDisegno.n_NumQuad == 2)
                        segm.d_InizioX = (x2 - X);
                    else
                    {
                        segm.d_InizioX = (x2 - dx + X);
                    }
                    segm.d_InizioY = (y2 - dy + Y);
                }
                else
                {
                    if (datiDisegno.n_NumQuad == 2)
                        segm.d_FineX = (x2 - X);
                    else
                    {
                        segm.d_FineX = (x2 - dx + X);
                    }
                    segm.d_FineY = (y2 - dy + Y);
                }
            }
            if (segm.d_InizioX > segm.d_FineX || (Math.Abs(segm.d_InizioX - segm.d_FineX) < 0.05 && segm.d_InizioY > segm.d_FineY))
            {
                _X = segm.d_FineX;
                segm.d_FineX = segm.d_InizioX;
                segm.d_InizioX = _X;
                _X = segm.d_FineY;
                segm.d_FineY = segm.d_InizioY;
                segm.d_InizioY = _X;
            }

        }

        /// <summary>
        /// Draws the two trims, then every plan entry in order. It stops early only if an entry
        /// reports a stop, which vis_taglio_singolo never does.
        /// </summary>
        public void draw_lastra()
        {
            display_sbord_trasv();
            display_sbord_longit();
            short i;

            for (i = 0; i < datiTaglio.n_NumTagli; i++)
                if (visualizza_taglio(i) != 0)
                    return;
        }

        /// <summary>
        /// Runs func over every finished piece. An orthogonal cut counts as a piece when no cut of
        /// the next deeper level follows it inside its strip. Each repetition of such a cut gives
        /// one callback.
        /// </summary>
        public void graphPaintBlanks(ref svil_func func)
        {
            int i;
            char ident;

            for (i = 0; i < datiTaglio.n_NumTagli; i++)
            {
                if (utils.isOrtog(ident = datiTaglio.p_Taglio[i].c_Ident))
                {
                    // Example: X 1000, Y 400, Y 300, X 800. The X 1000 is split by Y cuts and
                    // skipped; both Y cuts and the X 800 are pieces.
                    if (taglioUgualeVD((short)(ident + 1), (short)i) < 0)
                        sviluppa_ident((short)i, ref func);
                }
            }
        }

        /// <summary>
        /// Runs func over the leftover at the end of each strip of level 1 or deeper; level-0 cuts
        /// are skipped. For the last cut of its group (no later sibling before a lower level),
        /// quota_rimanente gives the unused length. Only a leftover above 0.5 units is passed on,
        /// through dim_sfrido.
        /// </summary>
        public void paint_unused_glass(ref svil_func func)
        {
            char curr_ident;
            short i;

            for (i = 0; i < datiTaglio.n_NumTagli; i++)
            {
                if (utils.isOrtog(curr_ident = datiTaglio.p_Taglio[i].c_Ident) && curr_ident > 0)
                {
                    if (taglioUgualeVD(curr_ident, i) < 0)
                    {
                        // Example: an X strip 1000 wide whose Y strip holds Z cuts 300 and then
                        // 300 repeated twice. The leftover is 1000 − (300 + 600) = 100.
                        if ((dim_sfrido = quota_rimanente((short)curr_ident, i)) > 0.5)
                        {
                            // When the last cut repeats, only its last copy borders the leftover.
                            // solo_un_molt therefore limits the walk to repetition n_Molt − 1 and
                            // is reset to -1 right after.
                            if ((i >= 1) && utils.isMolt(datiTaglio.p_Taglio[i - 1].c_Ident))
                                solo_un_molt[curr_ident] = (int)(datiTaglio.p_Taglio[i - 1].p_Dato.n_Molt - 1);
                            sviluppa_ident(i, ref func);
                            solo_un_molt[curr_ident] = -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks forward from index, past deeper entries (c_Ident greater than lev), to the first
        /// entry at lev or shallower. It returns that entry only if it is exactly at lev, otherwise
        /// -1, which is also the result at the end of the list. With lev equal to the cut's level
        /// it finds the next sibling; with lev one deeper it finds the first child.
        /// </summary>
        public int taglioUgualeVD(int lev, int index)
        {
            do
            {
                index++;
            }
            while (index < datiTaglio.n_NumTagli && datiTaglio.p_Taglio[index].c_Ident > lev);
            if (index < datiTaglio.n_NumTagli && datiTaglio.p_Taglio[index].c_Ident == lev)
                return index;
            return -1;
        }

        /// <summary>
        /// Looks forward from index while entries are at lev or deeper and returns the last one
        /// exactly at lev, or -1.
        /// </summary>
        public int taglioUgualeLD(short lev, short index)
        {
            int stato;
            int retVal = -1;
            while (++index < datiTaglio.n_NumTagli && (stato = datiTaglio.p_Taglio[index].c_Ident) >= lev)
            {
                if (stato == lev)
                    retVal = index;
            }
            return retVal;
        }

        /// <summary>
        /// Looks back from index − 1 to the nearest entry at lev or shallower and returns it only
        /// if it is exactly at lev, otherwise -1. Called with n_NumTagli it finds the last lev cut
        /// of the plan; called with lev = ident − 2 it finds the same-axis cut that encloses a cut.
        /// </summary>
        public int taglioUgualeVP(int lev, int index)
        {
            while (--index >= 0)
            {
                int stato = datiTaglio.p_Taglio[index].c_Ident;
                if (stato <= lev && stato != (-1))
                {
                    break;
                }
            }

            if (index >= 0 && datiTaglio.p_Taglio[index].c_Ident == lev)
                return index;
            return -1;
        }

        /// <summary>
        /// Length left unused in a group: the enclosing length from quotaUtile minus every sibling
        /// up to and including index, with repeats counted (somma_primo 1).
        /// </summary>
        public double quota_rimanente(short ident, short index)
        {
            double rem;
            rem = quotaUtile(ident, index);
            rem -= somma_livello(ident, index, 1);
            return rem;
        }

        /// <summary>
        /// Length available to a group of cuts at level ident. For levels 0 and 1 it is the sheet
        /// size less the trim; otherwise it is the size of the enclosing cut two levels up on the
        /// same axis.
        /// </summary>
        private double quotaUtile(int ident, int index)
        {
            double quota;

            if (ident == 0)
                quota = datiTaglio.d_XPrim - datiTaglio.d_SbordX;
            else if (ident == 1)
                quota = datiTaglio.d_YPrim - datiTaglio.d_SbordY;
            else
                quota = (double)datiTaglio.p_Taglio[taglioUgualeVP(ident - 2, index)].p_Dato.d_Quota;
            return quota;
        }

        /// <summary>
        /// Calls func once for each placement of the entry at index, across every combination of
        /// repeat counts of the cuts that enclose it. The enclosing orthogonal cut (incl_ind) is
        /// the entry itself, or, for diagonal, isSag and isMola entries, the nearest orthogonal
        /// entry before it. Other entries are skipped. It returns -1 as soon as func returns
        /// nonzero, otherwise 0.
        /// </summary>
        public int sviluppa_ident(int index, ref svil_func func)
        {
            int i;
            int incl_ind;
            int levMax;
            double Lim, Primo, PrimoReale;
            int val;
            char tagl_ident;


            tagl_ident = datiTaglio.p_Taglio[index].c_Ident;
            if (utils.isOrtog(tagl_ident))
                incl_ind = index;
            else if (utils.isDiag(tagl_ident))
            {
                // Diagonal entries are read in pairs as start and end, so only the second of each
                // pair (an even count of diagonals ending here) is developed.
                if ((conta_ident_diag(index) & 1) != 0)
                    return 0;
                for (incl_ind = index - 1; incl_ind >= 0; incl_ind--)
                    if (utils.isOrtog(datiTaglio.p_Taglio[incl_ind].c_Ident))
                        break;
            }
            else if (utils.isSag(tagl_ident) || utils.isMola(tagl_ident))
            {
                for (incl_ind = index - 1; incl_ind >= 0; incl_ind--)
                    if (utils.isOrtog(datiTaglio.p_Taglio[incl_ind].c_Ident))
                        break;
            }
            else
                return 0;
            // quota_assoluta gives the far edge of the first copy of the enclosing cut and fills
            // nearest_index, which the loop below turns into sizes and repeat counts per level.
            levMax = datiTaglio.p_Taglio[incl_ind].c_Ident;
            PrimoReale = quota_assoluta(incl_ind);
            for (i = 0; i <= levMax; i++)
            {
                val = nearest_index[i];
                molt_livelli[i].d_Quota = datiTaglio.p_Taglio[val].p_Dato.d_Quota;
                if ((val != 0) && utils.isMolt(datiTaglio.p_Taglio[val - 1].c_Ident))
                    molt_livelli[i].n_MoltTot = datiTaglio.p_Taglio[val - 1].p_Dato.n_Molt;
                else
                    molt_livelli[i].n_MoltTot = 1;
                molt_livelli[i].n_MoltAtt = 0;
            }
            // Lim is the far edge of the parent strip on the other axis and Primo is its size;
            // they are handed on as arrivo and lunghezza. Level-0 cuts span the whole sheet, so
            // for them both are d_YPrim. This second quota_assoluta call overwrites nearest_index,
            // which is why molt_livelli is filled first.
            if (levMax > 0)
            {
                Lim = quota_assoluta(nearest_index[levMax - 1]);
                Primo = datiTaglio.p_Taglio[nearest_index[levMax - 1]].p_Dato.d_Quota;
            }
            else
            {
                Lim = datiTaglio.d_YPrim;
                Primo = datiTaglio.d_YPrim;
            }
            // The innermost level counts fastest. Example: an X cut repeated 2 times that holds a
            // Y cut repeated 3 times gives 6 calls.
            do
            {
                while (molt_livelli[levMax].n_MoltAtt < molt_livelli[levMax].n_MoltTot)
                {
                    short fuori;
                    double tmp = PrimoReale;
                    fuori = 0;
                    // Repeats of same-axis levels shift the position by count × size; for example,
                    // a copy at 510 of a 500 cut becomes 1010 on the next repetition. A level
                    // limited by solo_un_molt to a different repetition skips this combination.
                    for (i = (short)levMax; i >= 0; i -= 2)
                    {
                        int curr_mol_att = molt_livelli[i].n_MoltAtt;
                        if (solo_un_molt[i] >= 0 && solo_un_molt[i] != curr_mol_att)
                        {
                            fuori = 1;
                            break;
                        }
                        if ((curr_mol_att) != 0)
                            tmp = tmp + (curr_mol_att * molt_livelli[i].d_Quota);
                    }
                    if (fuori == 0)
                    {
                        double arrivo = Lim;
                        // Repeats of the other-axis levels shift the far end of the strip in the
                        // same way.
                        for (i = (short)(levMax - 1); i >= 0; i -= 2) if ((val = molt_livelli[i].n_MoltAtt) != 0) arrivo += val * molt_livelli[i].d_Quota;
                        if (func(index, incl_ind, tmp, arrivo, Primo) != 0)
                            return (-1);
                    }
                    molt_livelli[levMax].n_MoltAtt++;
                }
                // Carry step: advance the next shallower level that still has repeats and reset
                // all deeper counters to 0. When no level has repeats left, i reaches -1 and the
                // walk ends.
                for (i = (short)(levMax - 1); i >= 0; i--)
                {
                    if (++molt_livelli[i].n_MoltAtt < molt_livelli[i].n_MoltTot)
                    {
                        while (++i <= levMax) molt_livelli[i].n_MoltAtt = 0;
                        break;
                    }
                }
            } while (i >= 0);
            return 0;
        }

        /// <summary>
        /// Counts the consecutive diagonal entries that end at index.
        /// </summary>
        private int conta_ident_diag(int index)
        {
            int i = 0;
            while (index >= 0 && utils.isDiag(datiTaglio.p_Taglio[index].c_Ident))
            {
                i++;
                index--;
            }
            return i;
        }

        /// <summary>
        /// sviluppa_ident callback that textures the leftover just beyond the cut: dim_sfrido deep
        /// from quota along the cut's axis, across the whole strip. When printing it first fills
        /// with colSfridi and then lays the texture over it; on screen only the texture is drawn;
        /// with evSfridi off nothing is drawn.
        /// </summary>
        private int paintScrap(int index, int incl_ind, double quota, double arrivo, double lunghezza)
        {
            char ident;
            double x1 = 0, x2 = 0;
            double y1 = 0, y2 = 0;
            int X1, X2, Y1, Y2;
            int tmp;
            ident = datiTaglio.p_Taglio[index].c_Ident;
            if ((ident & 0x01) != 0)
            {
                x1 = arrivo - lunghezza;
                y1 = quota;
                x2 = arrivo;
                y2 = (quota + dim_sfrido);
            }
            else
            {
                x1 = quota;
                y1 = arrivo - lunghezza;
                x2 = (quota + dim_sfrido);
                y2 = arrivo;
            }
            // Same visibility test, clamping and pixel mapping as fillRectSelected.
            if (((x1 >= datiDisegno.d_LimX1 - 0.1 && x1 <= datiDisegno.d_LimX2 + 0.1) || (x2 >= datiDisegno.d_LimX1 - 0.1 && x2 <= datiDisegno.d_LimX2 + 0.1)) && ((y1 >= datiDisegno.d_LimY1 - 0.1 && y1 <= datiDisegno.d_LimY2 + 0.1) || (y2 >= datiDisegno.d_LimY1 - 0.1 && y2 <= datiDisegno.d_LimY2 + 0.1)))
            {
                if (x1 < datiDisegno.d_LimX1)
                    x1 = datiDisegno.d_LimX1;
                if (x2 > datiDisegno.d_LimX2)
                    x2 = datiDisegno.d_LimX2;
                if (y1 < datiDisegno.d_LimY1)
                    y1 = datiDisegno.d_LimY1;
                if (y2 > datiDisegno.d_LimY2)
                    y2 = datiDisegno.d_LimY2;
                y1 -= datiDisegno.d_LimY1;
                y2 -= datiDisegno.d_LimY1;
                x1 -= datiDisegno.d_LimX1;
                x2 -= datiDisegno.d_LimX1;
                X1 = (int)(x1 * datiDisegno.d_SagRatio);
                X2 = (int)(x2 * datiDisegno.d_SagRatio);
                Y1 = (int)(y1 * datiDisegno.d_SagRatio);
                Y2 = (int)(y2 * datiDisegno.d_SagRatio);
                Y1 = datiDisegno.r_Rect.Height - Y1;
                Y2 = datiDisegno.r_Rect.Height - Y2;

                if (datiDisegno.b_Speculare)
                {
                    tmp = X1;
                    X1 = datiDisegno.r_Rect.Width - X2;
                    X2 = datiDisegno.r_Rect.Width - tmp;
                }
                if (datiDisegno.n_NumQuad == 2 || datiDisegno.n_NumQuad == 3)
                {
                    tmp = X1;
                    X1 = datiDisegno.r_Rect.Width - X2;
                    X2 = datiDisegno.r_Rect.Width - tmp;
                }
                if (datiDisegno.n_NumQuad == 3 || datiDisegno.n_NumQuad == 4)
                {
                    tmp = Y1;
                    Y1 = datiDisegno.r_Rect.Height - Y2;
                    Y2 = datiDisegno.r_Rect.Height - tmp;
                }
                if (X2 >= X1 && Y1 >= Y2 && (datiDisegno.evSfridi))
                {
                    if (isPrinting)
                    {
                        gr.FillRectangle(datiDisegno.forPrintColors.colSfridi, X1 + datiDisegno.r_Rect.Left, Y2 + datiDisegno.r_Rect.Top, (X2 - X1), (Y1 - Y2));
                        var bru = datiDisegno.forPrintColors.colSfridiTexture;
                        gr.FillRectangle(bru, X1 + datiDisegno.r_Rect.Left, Y2 + datiDisegno.r_Rect.Top, (X2 - X1), (Y1 - Y2));
                    }
                    else
                    {
                        var bru = datiDisegno.colSfridiTexture;
                        gr.FillRectangle(bru, X1 + datiDisegno.r_Rect.Left, Y2 + datiDisegno.r_Rect.Top, (X2 - X1), (Y1 - Y2));
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// For each orthogonal cut whose c_Mode equals TAGLIO_MODE_GENERA_SFRIDO, fills the
        /// rectangle that the cut closes. dim_sfrido is set to the cut's own size for the callback.
        /// </summary>
        public void graphPaintCutScrapsGenerator(ref svil_func func)
        {
            int i;
            char ident;
            for (i = 0; i < datiTaglio.n_NumTagli; i++)
            {
                if (utils.isOrtog(ident = datiTaglio.p_Taglio[i].c_Ident) && (datiTaglio.p_Taglio[i].c_Mode == TAGLIO_MODE_GENERA_SFRIDO))
                {
                    dim_sfrido = datiTaglio.p_Taglio[i].p_Dato.d_Quota;
                    sviluppa_ident(i, ref func);
                    solo_un_molt[ident] = -1;
                }
            }
        }
        /// <summary>
        /// Callback that textures the rectangle from quota − dim_sfrido to quota across the strip,
        /// with colSfridiTexture, whether printing or not and whatever evSfridi is.
        /// </summary>
        private int graphPaintCutScrapGenerator(int index, int incl_ind, double quota, double arrivo, double lunghezza)
        {
            char ident;
            double x1 = 0, x2 = 0;
            double y1 = 0, y2 = 0;
            int X1, X2, Y1, Y2;
            int tmp;
            ident = datiTaglio.p_Taglio[index].c_Ident;
            if ((ident & 0x01) != 0)
            {
                x1 = arrivo - lunghezza;
                y1 = quota - dim_sfrido;
                x2 = arrivo;
                y2 = quota;
            }
            else
            {
                x1 = quota - dim_sfrido;
                y1 = arrivo - lunghezza;
                x2 = quota;
                y2 = arrivo;
            }
            if (((x1 >= datiDisegno.d_LimX1 - 0.1 && x1 <= datiDisegno.d_LimX2 + 0.1) || (x2 >= datiDisegno.d_LimX1 - 0.1 && x2 <= datiDisegno.d_LimX2 + 0.1)) && ((y1 >= datiDisegno.d_LimY1 - 0.1 && y1 <= datiDisegno.d_LimY2 + 0.1) || (y2 >= datiDisegno.d_LimY1 - 0.1 && y2 <= datiDisegno.d_LimY2 + 0.1)))
            {
                if (x1 < datiDisegno.d_LimX1)
                    x1 = datiDisegno.d_LimX1;
                if (x2 > datiDisegno.d_LimX2)
                    x2 = datiDisegno.d_LimX2;
                if (y1 < datiDisegno.d_LimY1)
                    y1 = datiDisegno.d_LimY1;
                if (y2 > datiDisegno.d_LimY2)
                    y2 = datiDisegno.d_LimY2;
                // The rectangle is moved to the view origin before scaling to pixels.
                y1 -= datiDisegno.d_LimY1;
                y2 -= datiDisegno.d_LimY1;
                x1 -= datiDisegno.d_LimX1;
                x2 -= datiDisegno.d_LimX1;
                X1 = (int)(x1 * datiDisegno.d_SagRatio);
                X2 = (int)(x2 * datiDisegno.d_SagRatio);
                // Y is scaled and flipped in one step, which leaves Y1 as the lower edge.
                Y2 = datiDisegno.r_Rect.Height - (int)(y2 * datiDisegno.d_SagRatio);
                Y1 = datiDisegno.r_Rect.Height - (int)(y1 * datiDisegno.d_SagRatio);
                if (datiDisegno.b_Speculare)
                {
                    tmp = X1;
                    X1 = datiDisegno.r_Rect.Width - X2;
                    X2 = datiDisegno.r_Rect.Width - tmp;
                }
                if (datiDisegno.n_NumQuad == 2 || datiDisegno.n_NumQuad == 3)
                {
                    tmp = X1;
                    X1 = datiDisegno.r_Rect.Width - X2;
                    X2 = datiDisegno.r_Rect.Width - tmp;
                }
                if (datiDisegno.n_NumQuad == 3 || datiDisegno.n_NumQuad == 4)
                {
                    tmp = Y1;
                    Y1 = datiDisegno.r_Rect.Height - Y2;
                    Y2 = datiDisegno.r_Rect.Height - tmp;
                }
                TextureBrush brush = datiDisegno.colSfridiTexture;
                gr.FillRectangle(brush, X1 + datiDisegno.r_Rect.Left, Y2 + datiDisegno.r_Rect.Top, (X2 - X1), (Y1 - Y2));
            }
            return 0;
        }


        /// <summary>
        /// Callback that labels the same leftover rectangle paintScrap fills. It is sent to the
        /// label drawer as scrap (bBlank false), so it gets colour slot 9 and no piece label.
        /// </summary>
        private int paintScrapDim(int index, int incl_ind, double quota, double arrivo, double lunghezza)
        {
            char ident;
            double x1 = 0, x2 = 0;
            double y1 = 0, y2 = 0;

            ident = datiTaglio.p_Taglio[index].c_Ident;
            if ((ident & 0x01) != 0)
            {
                x1 = arrivo - lunghezza;
                y1 = quota;
                x2 = arrivo;
                y2 = (quota + dim_sfrido);
            }
            else
            {
                x1 = quota;
                y1 = arrivo - lunghezza;
                x2 = (quota + dim_sfrido);
                y2 = arrivo;
            }
            b_NoDatiCav = true;
            
            if (isPrinting)
                paintPrintingDims(x1, y1, x2, y2, index, false);
            else            
                paintDims(x1, y1, x2, y2, index, false);

            b_NoDatiCav = false;
            return 0;
        }
        /// <summary>
        /// Print-time label drawer for one rectangle in plan units. It writes the shape name if the
        /// piece has one; otherwise it writes the size as 'WxH' and/or the piece label, using the
        /// largest font that fits. Colours come from forPrintColors.
        /// </summary>
        private void paintPrintingDims(double fx1, double fy1, double fx2, double fy2, int index, bool bBlank)
        {
            // Sizes are taken before clamping, so a piece that lies partly outside the view is
            // still labelled with its full size.
            double larg = (fx2 - fx1);
            double alt = (fy2 - fy1);

            short x1, y1, x2, y2;
            int outVal = 0;
            if (
                ((fx1 >= datiDisegno.d_LimX1 - 0.1 && fx1 <= datiDisegno.d_LimX2 + 0.1) || (fx2 >= datiDisegno.d_LimX1 - 0.1 && fx2 <= datiDisegno.d_LimX2 + 0.1)) &&
                ((fy1 >= datiDisegno.d_LimY1 - 0.1 && fy1 <= datiDisegno.d_LimY2 + 0.1) || (fy2 >= datiDisegno.d_LimY1 - 0.1 && fy2 <= datiDisegno.d_LimY2 + 0.1))
               )
            {
                if (fx1 < datiDisegno.d_LimX1)
                    fx1 = datiDisegno.d_LimX1;
                if (fx2 > datiDisegno.d_LimX2)
                    fx2 = datiDisegno.d_LimX2;
                if (fy1 < datiDisegno.d_LimY1)
                    fy1 = datiDisegno.d_LimY1;
                if (fy2 > datiDisegno.d_LimY2)
                    fy2 = datiDisegno.d_LimY2;
                fy1 -= datiDisegno.d_LimY1;
                fy2 -= datiDisegno.d_LimY1;
                fx1 -= datiDisegno.d_LimX1;
                fx2 -= datiDisegno.d_LimX1;
            }
            else
                return;
            // y1 comes from the high Y edge, so after the flip y1 is the top pixel row and y2 the
            // bottom one; the non-empty test below is therefore y2 > y1.
            x1 = (short)(fx1 * datiDisegno.d_SagRatio);
            y1 = (short)(fy2 * datiDisegno.d_SagRatio);
            x2 = (short)(fx2 * datiDisegno.d_SagRatio);
            y2 = (short)(fy1 * datiDisegno.d_SagRatio);

            y1 = (short)(datiDisegno.r_Rect.Height - y1);
            y2 = (short)(datiDisegno.r_Rect.Height - y2);

            Color col1;
            Color col2;
            // Pieces use colour slot 8 for the size text and scrap uses slot 9; slot 6 is for the
            // piece label.
            if (isPrinting)
            {
                if (bBlank)
                    col1 = datiDisegno.forPrintColors.colori[8];
                else
                    col1 = datiDisegno.forPrintColors.colori[9];
                col2 = datiDisegno.forPrintColors.colori[6];
            }
            else
            {
                if (bBlank)
                    col1 = datiDisegno.colori[8];
                else
                    col1 = datiDisegno.colori[9];
                col2 = datiDisegno.colori[6];
            }
            short val;
            if (datiDisegno.b_Speculare)
            {
                val = (short)(datiDisegno.r_Rect.Width - x1);
                x1 = (short)(datiDisegno.r_Rect.Width - x2);
                x2 = val;
            }
            if (datiDisegno.n_NumQuad == 2 || datiDisegno.n_NumQuad == 3)
            {
                val = (short)(datiDisegno.r_Rect.Width - x1);
                x1 = (short)(datiDisegno.r_Rect.Width - x2);
                x2 = val;
            }

            if (datiDisegno.n_NumQuad == 3 || datiDisegno.n_NumQuad == 4)
            {
                val = (short)(datiDisegno.r_Rect.Height - y1);
                y1 = (short)(datiDisegno.r_Rect.Height - y2);
                y2 = val;
            }

            System.Drawing.Font font;
            font = new System.Drawing.Font(datiDisegno.fontfam, 12f, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            System.Drawing.Font caption1;
            caption1 = new System.Drawing.Font(datiDisegno.fontfam, 12f, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            System.Drawing.Font caption2;
            caption2 = new System.Drawing.Font(datiDisegno.fontfam, 12f, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            int altMax = 90;
            int minimaAlt = 12;
            int i, w, h;
            int mamCaption = 0;
            int heightCaption = 0, quoteX = 0, quoteY = 0, xCharDim = 0, CountFullDim = 0;

            if (x2 > x1 && y2 > y1)
            {
                int linea = 0;
                string s1 = "";
                string s2 = "";
                string s3 = "";
                int dimq1 = 0;
                int lungS1 = 0;
                int lungS2 = 0;
                string str;
                short level_index = 0;
                str = "";
                if (index >= 0)
                    level_index = (short)datiTaglio.p_Taglio[index].n_IdentificativoPezzo;
                // Only pieces get a label, and only while datiDisegno.b_NoDatiCav is off. Among
                // the enabled sources the last one wins: piece number over description over rack
                // number. Indexes outside 1..GetMax_Num_Primitivi−1 read no extended data.
                if (bBlank && !datiDisegno.b_NoDatiCav)
                {
                    if (datiDisegno.n_DatiB != 0 && level_index != 0)
                    {
                        if (level_index >= 0 && level_index < Main.GetMax_Num_Primitivi)
                            if (datiTaglio.p_DatiEstesi[level_index].s_RackNumber != "")
                                str = datiTaglio.p_DatiEstesi[level_index].s_RackNumber;
                    }
                    if (datiDisegno.n_DatiDescr != 0 && level_index != 0)
                    {
                        if (level_index >= 0 && level_index < Main.GetMax_Num_Primitivi)
                            str = datiTaglio.p_DatiEstesi[level_index].s_Descr;
                    }
                    if (datiDisegno.n_DatiN != 0 && level_index > 0)
                    {
                        str = String.Format("{0}", (ushort)level_index);
                    }

                }
                else
                    altMax = 100;
                string wk;
                int curr_w;
                SolidBrush xBrushColor;
                // A piece whose next entry is a shape ('S' or '*'), or a '/' entry followed by
                // one, gets the shape's name or its label written across it instead of its size.
                if (!(datiDisegno.b_NoDatiCav) &&
                    !(b_EccoGliSfridi) &&
                    ((datiTaglio.p_Taglio[index + 1].c_Ident == 'S') ||
                        (datiTaglio.p_Taglio[index + 1].c_Ident == '*') ||
                        ((datiTaglio.p_Taglio[index + 1].c_Ident == '/') && ((datiTaglio.p_Taglio[index + 2].c_Ident == 'S') || (datiTaglio.p_Taglio[index + 2].c_Ident == '*')))))
                {
                    // n_WhatSag 0 always shows the shape name, and 2 shows it only when there is
                    // no label; any other value shows the label.
                    if (datiDisegno.n_WhatSag == 0 || (datiDisegno.n_WhatSag == 2 && str == ""))
                    {
                        if (datiTaglio.p_Taglio[index + 1].c_Ident == 'S' ||
                            datiTaglio.p_Taglio[index + 1].c_Ident == '*')
                            wk = datiTaglio.p_Sagoma[datiTaglio.p_Taglio[index + 1].p_Dato.p_Sag.n_Ind].s_Nome;
                        else
                            wk = datiTaglio.p_Sagoma[datiTaglio.p_Taglio[index + 2].p_Dato.p_Sag.n_Ind].s_Nome;
                    }
                    else
                        wk = str;
                    h = y2 - y1;
                    w = x2 - x1;
                    // Tries sizes from 90 (or 100) down to 13 and draws the first one that leaves
                    // 4 px spare in both height and width, centred. linea = 1 then suppresses the
                    // size text. Example: with h = 40, every size above 35 is skipped.
                    for (i = altMax; i > minimaAlt && linea == 0; i--)
                    {
                        if (i < (h - 4))
                        {
                            font = new System.Drawing.Font(datiDisegno.fontfam, i, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
                            curr_w = (int)gr.MeasureString(wk, font).Width;
                            if (curr_w < (w - 4))
                            {
                                if (isPrinting)
                                    xBrushColor = new SolidBrush(datiDisegno.forPrintColors.colori[10]);
                                else
                                    xBrushColor = new SolidBrush(datiDisegno.colori[10]);
                                linea = 1;
                                gr.DrawString(wk, font, xBrushColor, ((x2 + x1 - curr_w) / 2 + datiDisegno.r_Rect.Left), ((y2 + y1 - i) / 2 + datiDisegno.r_Rect.Top));
                            }
                        }
                    }
                }
                h = y2 - y1;
                w = x2 - x1;
                // Size-text loop, down to 12 px, which runs until something has been placed.
                for (i = altMax; i >= minimaAlt && linea == 0; i--)
                {
                    caption1 = new System.Drawing.Font(datiDisegno.fontfam, i, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
                    caption2 = new System.Drawing.Font(datiDisegno.fontfam, i, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
                    // Size text is wanted for n_WhatQuote 1 and 3, and for 2 only when there is no
                    // label.
                    if (datiDisegno.n_WhatQuote == 1 || datiDisegno.n_WhatQuote == 3 || (datiDisegno.n_WhatQuote == 2 && String.IsNullOrEmpty(str)))
                    {
                        if (i < h)
                        {
                            mamCaption = (int)gr.MeasureString(str, caption2).Width;
                            // The texts come from Utilita.ConvDaMM in currUNIT; CountFullDim is
                            // the width of 'WxH' at this size.
                            string swk = Utilita.ConvDaMM(currUNIT, larg);
                            quoteX = (int)gr.MeasureString(swk, caption1).Width;
                            string swkAlt = Utilita.ConvDaMM(currUNIT, alt);
                            quoteY = (int)gr.MeasureString(swkAlt, caption1).Width;
                            xCharDim = (int)gr.MeasureString("x", caption1).Width;
                            CountFullDim = quoteX + quoteY + xCharDim;
                            if (CountFullDim != 0)
                            {
                                // Mode 3 with a label: the size text is fixed at 12 px. It stays
                                // on one line if 'WxH' fits in w; it splits into 'Wx' over 'H' if
                                // only 'Wx' fits; otherwise it is dropped. The label font then
                                // shrinks from this size's line height until the label plus 12 px
                                // fits in 90% of h and the label is at most w + 1 wide. A label
                                // that never gets there stays empty. The continue then ends the
                                // loop, since linea is 1.
                                if (datiDisegno.n_WhatQuote == 3 && !String.IsNullOrEmpty(str) && i > minimaAlt)
                                {
                                    i = minimaAlt;
                                    caption1 = new System.Drawing.Font(datiDisegno.fontfam, i, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
                                    s1 = swk;
                                    s1 += "x";
                                    s1 += swkAlt;
                                    if (((int)gr.MeasureString(swk, caption1).Width + (int)gr.MeasureString("x", caption1).Width + (int)gr.MeasureString(swkAlt, caption1).Width) > w)
                                    {
                                        if (((int)gr.MeasureString(swk, caption1).Width + (int)gr.MeasureString("x", caption1).Width) > w)
                                        {
                                            s1 = "";
                                        }
                                        else
                                        {
                                            dimq1 = 2;
                                            linea = 1;
                                            s1 = swk + "x";
                                            s2 = swkAlt;
                                            lungS1 = (int)gr.MeasureString(swk, caption1).Width;
                                            lungS2 = (int)gr.MeasureString(swkAlt, caption1).Width;
                                            outVal = 1;
                                        }
                                    }
                                    /* la Caption principale deve essere rimpicciolita */
                                    heightCaption = caption2.Height;
                                    mamCaption = (int)gr.MeasureString(str, caption2).Width;
                                    while (((heightCaption + i > h * 0.9) || (mamCaption > w + 1)) && heightCaption >= minimaAlt)
                                    {
                                        heightCaption--;
                                        caption2 = new System.Drawing.Font(datiDisegno.fontfam, heightCaption, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
                                        mamCaption = (int)gr.MeasureString(str, caption2).Width;
                                    }
                                    if ((heightCaption + i > h * 0.9) || heightCaption < minimaAlt)
                                        s3 = "";
                                    else
                                        s3 = str;
                                    outVal = 1;
                                    if (dimq1 < 2)
                                        dimq1 = 1;
                                    linea = 1;
                                    continue;
                                }
                                // If 'WxH' does not fit with 4 px spare, two lines ('Wx' over 'H')
                                // are tried when the box is at least two lines tall; otherwise the
                                // next smaller size is tried. If it does fit, it is drawn as one
                                // centred line.
                                if ((CountFullDim) > (w - 4))
                                {
                                    if (h > (2 * i))
                                    {
                                        if (((quoteX + xCharDim) < (w - 4)) && (quoteY < (w - 4)))
                                        {
                                            dimq1 = 2;
                                            linea = 1;
                                            s1 = swk;
                                            s1 += "x";
                                            s2 = swkAlt;
                                            lungS1 = quoteX;
                                            lungS2 = quoteY;
                                            outVal = 0;
                                        }
                                        else
                                            continue;
                                    }
                                }
                                else
                                {
                                    dimq1 = 1;
                                    linea = 1;
                                    s1 = swk;
                                    s1 += "x";
                                    s1 += swkAlt;
                                    lungS1 = CountFullDim;
                                    outVal = 0;
                                }
                            }
                        }
                    }
                    // Label alone: when it fits within w − 1 it is placed centred. This overrides
                    // the layout chosen above with dimq1 1 and outVal 1.
                    if (!(b_EccoGliSfridi))
                    {
                        if (!String.IsNullOrEmpty(str) && i < h)
                        {
                            mamCaption = (int)gr.MeasureString(str, caption2).Width;
                            if (mamCaption > 0)
                            {
                                if (mamCaption < (w - 1))
                                {
                                    dimq1 = 1;
                                    linea = 1;
                                    outVal = 1;
                                    s3 = str;
                                }
                            }
                        }
                    }
                }
                SolidBrush b1;
                SolidBrush b2;
                b1 = new SolidBrush(col1);
                b2 = new SolidBrush(col2);
                int linePosX, linePosY;
                Point p;
                // dimq1 1 with outVal 1 draws the size text at the top-left corner and the label
                // centred; with outVal 0 it draws 'WxH' centred. When size text is not wanted,
                // only the label is drawn, centred. dimq1 2 draws 'Wx' and 'H' on two lines around
                // the centre.
                switch (dimq1)
                {
                    case 1:
                        if (datiDisegno.n_WhatQuote == 1 || datiDisegno.n_WhatQuote == 3 || (datiDisegno.n_WhatQuote == 2 && str == ""))
                        {
                            if (outVal == 1)
                            {
                                linePosX = x1;
                                // linePosY holds the label's X position here.
                                linePosY = (x2 + x1 - mamCaption) / 2;
                                gr.DrawString(s1, caption1, b1, (float)(linePosX + datiDisegno.r_Rect.Left), (float)(y1 + datiDisegno.r_Rect.Top));
                                gr.DrawString(s3, caption2, b2, (float)(linePosY + datiDisegno.r_Rect.Left), (float)((y2 + y1 - caption2.Height) / 2 + datiDisegno.r_Rect.Top));
                            }
                            else
                            {
                                s1 += s2;
                                gr.DrawString(s1, caption1, b1, (float)((x2 + x1 - lungS1) / 2 + datiDisegno.r_Rect.Left), (float)((y2 + y1 - caption1.Height) / 2 + datiDisegno.r_Rect.Top));
                            }
                        }
                        else
                        {
                            if (outVal == 1)
                            {
                                gr.DrawString(s3, caption1, b2, (float)((x2 + x1 - mamCaption) / 2 + datiDisegno.r_Rect.Left), (float)((y2 + y1 - caption1.Height) / 2 + datiDisegno.r_Rect.Top));
                            }
                        }
                        break;
                    case 2:
                        p = new Point();
                        p.X = (x2 + x1 - lungS1) / 2 + datiDisegno.r_Rect.Left;
                        p.Y = (y2 + y1) / 2 - caption1.Height + datiDisegno.r_Rect.Top;
                        gr.DrawString(s1, caption1, b1, (System.Drawing.PointF)p);

                        p.X = (x2 + x1 - lungS2) / 2 + datiDisegno.r_Rect.Left;
                        p.Y = (y2 + y1) / 2 + datiDisegno.r_Rect.Top;
                        gr.DrawString(s2, caption1, b1, (System.Drawing.PointF)p);
                        break;
                    // Size lines at the top edge, with the label below them.
                    case 3:
                        p = new Point();
                        p.X = (x2 + x1 - lungS1) / 2 + datiDisegno.r_Rect.Left;
                        p.Y = y1 + datiDisegno.r_Rect.Top;
                        gr.DrawString(s1, caption1, b1, (System.Drawing.PointF)p);

                        p.X = (x2 + x1 - lungS2) / 2 + datiDisegno.r_Rect.Left;
                        p.Y = y1 + caption1.Height + datiDisegno.r_Rect.Top;
                        gr.DrawString(s2, caption1, b1, (System.Drawing.PointF)p);

                        p.X = (x2 + x1 - mamCaption) / 2 + datiDisegno.r_Rect.Left;
                        p.Y = y1 + (2 * caption1.Height) + datiDisegno.r_Rect.Top;
                        gr.DrawString(s3, caption2, b2, (System.Drawing.PointF)p);
                        break;
                }
            }
        }
        /// <summary>
        /// Lists the pieces of another plan: dt is swapped in as datiTaglio for the walk, and the
        /// previous plan is put back afterwards.
        /// </summary>
        public void graphEnumBlanksDt(ref Strutture.BlankListT ebsp, ref Strutture.DatiTaglioT dt)
        {
            var dT = datiTaglio;
            datiTaglio = dt;
            graphEnumBlanks(ref ebsp);
            datiTaglio = dT;
        }
        /// <summary>
        /// Collects piece sizes and counts into ebsp through enumAddBlank; the list lives in
        /// enumBlanksP during the walk and is written back to ebsp at the end.
        /// </summary>
        private void graphEnumBlanks(ref Strutture.BlankListT ebsp)
        {
            enumBlanksP = ebsp;
            svil_func addBlank_func = enumAddBlank;
            graphPaintBlanks(ref addBlank_func);
            ebsp = enumBlanksP;
        }
        /// <summary>
        /// Screen label drawer, with the same placement rules as paintPrintingDims but screen
        /// colours. The shape name uses slot 6 instead of 10 when a label exists. A three-line
        /// layout is used when both size lines and the label fit.
        /// </summary>
        private void paintDims(double fx1, double fy1, double fx2, double fy2, int index, bool bBlank)
        {
            double larg = (fx2 - fx1);
            double alt = (fy2 - fy1);

            short x1, y1, x2, y2;
            int outVal = 0;
            Color col1;
            Color col2;
            Point px;
            px=new Point();
            if (
                ((fx1 >= datiDisegno.d_LimX1 - 0.1 && fx1 <= datiDisegno.d_LimX2 + 0.1) || (fx2 >= datiDisegno.d_LimX1 - 0.1 && fx2 <= datiDisegno.d_LimX2 + 0.1)) &&
                ((fy1 >= datiDisegno.d_LimY1 - 0.1 && fy1 <= datiDisegno.d_LimY2 + 0.1) || (fy2 >= datiDisegno.d_LimY1 - 0.1 && fy2 <= datiDisegno.d_LimY2 + 0.1))
               )
            {
                if (fx1 < datiDisegno.d_LimX1)
                    fx1 = datiDisegno.d_LimX1;
                if (fx2 > datiDisegno.d_LimX2)
                    fx2 = datiDisegno.d_LimX2;
                if (fy1 < datiDisegno.d_LimY1)
                    fy1 = datiDisegno.d_LimY1;
                if (fy2 > datiDisegno.d_LimY2)
                    fy2 = datiDisegno.d_LimY2;
                fy1 -= datiDisegno.d_LimY1;
                fy2 -= datiDisegno.d_LimY1;
                fx1 -= datiDisegno.d_LimX1;
                fx2 -= datiDisegno.d_LimX1;
            }
            else
                return;
            x1 = (short)(fx1 * datiDisegno.d_SagRatio);
            y1 = (short)(fy2 * datiDisegno.d_SagRatio);
            x2 = (short)(fx2 * datiDisegno.d_SagRatio);
            y2 = (short)(fy1 * datiDisegno.d_SagRatio);

            y1 = (short)(datiDisegno.r_Rect.Height - y1);
            y2 = (short)(datiDisegno.r_Rect.Height - y2);

            if (bBlank )
                col1 = datiDisegno.colori[8];
            else
                col1 = datiDisegno.colori[9];
            col2 = datiDisegno.colori[6];
            short val;
            if (datiDisegno.b_Speculare)
            {
                val = (short)(datiDisegno.r_Rect.Width - x1);
                x1 = (short)(datiDisegno.r_Rect.Width - x2);
                x2 = val;
            }
            if (datiDisegno.n_NumQuad == 2 || datiDisegno.n_NumQuad == 3)
            {
                val = (short)(datiDisegno.r_Rect.Width - x1);
                x1 = (short)(datiDisegno.r_Rect.Width - x2);
                x2 = val;
            }

            if (datiDisegno.n_NumQuad == 3 || datiDisegno.n_NumQuad == 4)
            {
                val = (short)(datiDisegno.r_Rect.Height - y1);
                y1 = (short)(datiDisegno.r_Rect.Height - y2);
                y2 = val;
            }

            System.Drawing.Font font;
            font = new System.Drawing.Font(datiDisegno.fontfam, 12f, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            System.Drawing.Font caption1;
            caption1 = new System.Drawing.Font(datiDisegno.fontfam, 12f, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            System.Drawing.Font caption2;
            caption2 = new System.Drawing.Font(datiDisegno.fontfam, 12f, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            int altMax = 90;
            int minimaAlt = 12;
            int i, w, h;
            int mamCaption = 0, heightCaption = 0, quoteX = 0, quoteY = 0, xCharDim = 0, CountFullDim = 0;

            if (x2 > x1 && y2 > y1)
            {
                int linea = 0;
                string s1 = "";
                string s2 = "";
                string s3 = "";
                int dimq1 = 0;
                int lungS1 = 0;
                int lungS2 = 0;
                string str;
                short level_index = 0;
                str = "";
                if (index >= 0)
                    level_index = (short)datiTaglio.p_Taglio[index].n_IdentificativoPezzo;
                if (bBlank && !datiDisegno.b_NoDatiCav)
                {
                    if (datiDisegno.n_DatiB != 0 && level_index != 0)
                    {
                        if (level_index >= 0 && level_index < Main.GetMax_Num_Primitivi)
                            if (datiTaglio.p_DatiEstesi[level_index].s_RackNumber != "")
                                str = datiTaglio.p_DatiEstesi[level_index].s_RackNumber;
                    }
                    if (datiDisegno.n_DatiDescr != 0 && level_index != 0)
                    {
                        if (level_index >= 0 && level_index < Main.GetMax_Num_Primitivi)
                            str = datiTaglio.p_DatiEstesi[level_index].s_Descr;
                    }
                    if (datiDisegno.n_DatiN != 0 && level_index > 0)
                    {
                        str = String.Format("{0}", (ushort)level_index);
                    }

                }
                else
                    altMax = 100;
                string wk;
                int curr_w;
                SolidBrush xBrushColor;
                if (!(datiDisegno.b_NoDatiCav) &&
                    !(b_EccoGliSfridi) &&
                    ((datiTaglio.p_Taglio[index + 1].c_Ident == 'S') ||
                        (datiTaglio.p_Taglio[index + 1].c_Ident == '*') ||
                        ((datiTaglio.p_Taglio[index + 1].c_Ident == '/') && ((datiTaglio.p_Taglio[index + 2].c_Ident == 'S') || (datiTaglio.p_Taglio[index + 2].c_Ident == '*')))))
                {
                    if (datiDisegno.n_WhatSag == 0 || (datiDisegno.n_WhatSag == 2 && str == ""))
                    {
                        if (datiTaglio.p_Taglio[index + 1].c_Ident == 'S' ||
                            datiTaglio.p_Taglio[index + 1].c_Ident == '*')
                            wk = datiTaglio.p_Sagoma[datiTaglio.p_Taglio[index + 1].p_Dato.p_Sag.n_Ind].s_Nome;
                        else
                            wk = datiTaglio.p_Sagoma[datiTaglio.p_Taglio[index + 2].p_Dato.p_Sag.n_Ind].s_Nome;
                    }
                    else
                        wk = str;
                    h = y2 - y1;
                    w = x2 - x1;
                    for (i = altMax; i > minimaAlt && linea == 0; i--)
                    {
                        if (i < (h - 4))
                        {
                            font = new System.Drawing.Font(datiDisegno.fontfam, i, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
                            curr_w = (int)gr.MeasureString(wk, font).Width;
                            if (curr_w < (w - 4))
                            {
                                if (str == "")
                                    xBrushColor = new SolidBrush(datiDisegno.colori[10]);
                                else
                                    xBrushColor = new SolidBrush(datiDisegno.colori[6]);
                                linea = 1;
                                gr.DrawString(wk, font, xBrushColor, ((x2 + x1 - curr_w) / 2 + datiDisegno.r_Rect.Left), ((y2 + y1 - i) / 2 + datiDisegno.r_Rect.Top));
                            }
                        }
                    }
                }
                h = y2 - y1;
                w = x2 - x1;
                for (i = altMax; i >= minimaAlt && linea == 0; i--)
                {
                    // Both captions are measured and drawn only at a size below the piece's height,
                    // so only those sizes make fonts (a plan of thousands of small pieces made two
                    // fonts per size per piece, and each repaint of the sheet took minutes).
                    if (i >= h) continue;
                    caption1 = new System.Drawing.Font(datiDisegno.fontfam, i, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
                    caption2 = new System.Drawing.Font(datiDisegno.fontfam, i, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
                    if (datiDisegno.n_WhatQuote == 1 || datiDisegno.n_WhatQuote == 3 || (datiDisegno.n_WhatQuote == 2 && String.IsNullOrEmpty(str)))
                    {
                        if (i < h)
                        {
                            mamCaption = (int)gr.MeasureString(str, caption2).Width;
                            string swk = Utilita.ConvDaMM(currUNIT, larg);
                            quoteX = (int)gr.MeasureString(swk, caption1).Width;
                            string swkAlt = Utilita.ConvDaMM(currUNIT, alt);
                            quoteY = (int)gr.MeasureString(swkAlt, caption1).Width;
                            xCharDim = (int)gr.MeasureString("x", caption1).Width;
                            CountFullDim = quoteX + quoteY + xCharDim;
                            if (CountFullDim != 0)
                            {
                                if (datiDisegno.n_WhatQuote == 3 && !String.IsNullOrEmpty(str) && i > minimaAlt)
                                {
                                    i = minimaAlt;
                                    caption1 = new System.Drawing.Font(datiDisegno.fontfam, i, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
                                    s1 = swk;
                                    s1 += "x";
                                    s1 += swkAlt;
                                    if (((int)gr.MeasureString(swk, caption1).Width + (int)gr.MeasureString("x", caption1).Width + (int)gr.MeasureString(swkAlt, caption1).Width) > w)
                                    {
                                        if (((int)gr.MeasureString(swk, caption1).Width + (int)gr.MeasureString("x", caption1).Width) > w)
                                        {
                                            s1 = "";
                                        }
                                        else
                                        {
                                            dimq1 = 2;
                                            linea = 1;
                                            s1 = swk + "x";
                                            s2 = swkAlt;
                                            lungS1 = (int)gr.MeasureString(swk, caption1).Width;
                                            lungS2 = (int)gr.MeasureString(swkAlt, caption1).Width;
                                            outVal = 1;
                                        }
                                    }
                                    /* la Caption principale deve essere rimpicciolita */
                                    heightCaption = caption2.Height;
                                    mamCaption = (int)gr.MeasureString(str, caption2).Width;
                                    while (((heightCaption + i > h * 0.9) || (mamCaption > w + 1)) && heightCaption >= minimaAlt)
                                    {
                                        heightCaption--;
                                        caption2 = new System.Drawing.Font(datiDisegno.fontfam, heightCaption, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
                                        mamCaption = (int)gr.MeasureString(str, caption2).Width;
                                    }
                                    // When the size text takes two lines, the label has to fit in
                                    // 85% of h rather than 90%. A label that fits raises dimq1: 0
                                    // becomes 1 (one line plus label) and 2 becomes 3 (two lines
                                    // plus label).
                                    double perc = 0.9;
                                    if (!String.IsNullOrEmpty(s2))
                                        perc = 0.85;
                                    if ((heightCaption + i > h * perc) || heightCaption < minimaAlt)
                                        s3 = "";
                                    else
                                    {
                                        s3 = str;
                                        dimq1++;
                                    }
                                    outVal = 1;
                                    if (dimq1 < 2)
                                        dimq1 = 1;
                                    linea = 1;
                                    continue;
                                }
                                if ((CountFullDim) > (w - 4))
                                {
                                    if (h > (2 * i))
                                    {
                                        if (((quoteX + xCharDim) < (w - 4)) && (quoteY < (w - 4)))
                                        {
                                            dimq1 = 2;
                                            linea = 1;
                                            s1 = swk;
                                            s1 += "x";
                                            s2 = swkAlt;
                                            lungS1 = quoteX;
                                            lungS2 = quoteY;
                                            outVal = 0;
                                        }
                                        else
                                            continue;
                                    }
                                }
                                else
                                {
                                    dimq1 = 1;
                                    linea = 1;
                                    s1 = swk;
                                    s1 += "x";
                                    s1 += swkAlt;
                                    lungS1 = CountFullDim;
                                    outVal = 0;
                                }
                            }
                        }
                    }
                    if (!(b_EccoGliSfridi))
                    {
                        if (!String.IsNullOrEmpty(str) && i < h)
                        {
                            mamCaption = (int)gr.MeasureString(str, caption2).Width;
                            if (mamCaption > 0)
                            {
                                if (mamCaption < (w - 1))
                                {
                                    dimq1 = 1;
                                    linea = 1;
                                    outVal = 1;
                                    s3 = str;
                                }
                            }
                        }
                    }
                }
                SolidBrush b1;
                SolidBrush b2;
                b1 = new SolidBrush(col1);
                b2 = new SolidBrush(col2);
                switch (dimq1)
                {
                    case 1:
                        if (datiDisegno.n_WhatQuote == 1 || datiDisegno.n_WhatQuote == 3 || (datiDisegno.n_WhatQuote == 2 && str == ""))
                        {
                            if (outVal == 1)
                            {
                                px.X = x1;
                                px.Y = (x2 + x1 - mamCaption) / 2;
                                gr.DrawString(s1, caption1, b1, (float)(px.X + datiDisegno.r_Rect.Left), (float)(y1 + datiDisegno.r_Rect.Top));
                                gr.DrawString(s3, caption2, b2, (float)(px.Y + datiDisegno.r_Rect.Left), (float)((y2 + y1 - caption2.Height) / 2 + datiDisegno.r_Rect.Top));
                            }
                            else
                            {
                                s1 += s2;
                                gr.DrawString(s1, caption1, b1, (float)((x2 + x1 - lungS1) / 2 + datiDisegno.r_Rect.Left), (float)((y2 + y1 - caption1.Height) / 2 + datiDisegno.r_Rect.Top));
                            }
                        }
                        else
                        {
                            if (outVal == 1)
                            {
                                gr.DrawString(s3, caption1, b2, (float)((x2 + x1 - mamCaption) / 2 + datiDisegno.r_Rect.Left), (float)((y2 + y1 - caption1.Height) / 2 + datiDisegno.r_Rect.Top));
                            }
                        }
                        break;
                    case 2:
                        px.X = (x2 + x1 - lungS1) / 2 + datiDisegno.r_Rect.Left;
                        px.Y = (y2 + y1) / 2 - caption1.Height + datiDisegno.r_Rect.Top;
                        gr.DrawString(s1, caption1, b1, (System.Drawing.PointF)px);
                        px.X = (x2 + x1 - lungS2) / 2 + datiDisegno.r_Rect.Left;
                        px.Y = (y2 + y1) / 2 + datiDisegno.r_Rect.Top;
                        gr.DrawString(s2, caption1, b1, (System.Drawing.PointF)px);
                        break;
                    // 'Wx', 'H' and the label stacked from the top edge.
                    case 3:
                        px.X = (x2 + x1 - lungS1) / 2 + datiDisegno.r_Rect.Left;
                        px.Y = y1 + datiDisegno.r_Rect.Top;
                        gr.DrawString(s1, caption1, b1, (System.Drawing.PointF)px);
                        px.X = (x2 + x1 - lungS2) / 2 + datiDisegno.r_Rect.Left;
                        px.Y = y1 + caption1.Height + datiDisegno.r_Rect.Top;
                        gr.DrawString(s2, caption1, b1, (System.Drawing.PointF)px);
                        px.X = (x2 + x1 - mamCaption) / 2 + datiDisegno.r_Rect.Left;
                        px.Y = y1 + 2 * caption1.Height + datiDisegno.r_Rect.Top;
                        gr.DrawString(s3, caption2, b2, (System.Drawing.PointF)px);
                        break;
                }
            }
            return;
        }
        /// <summary>
        /// Callback that adds one placement as a piece, with quantity 1 and thickness 0. Its sides
        /// are the strip length (lunghezza) and the cut's own size, oriented by level parity. It
        /// returns -1 when the list is full, which stops the walk for this cut.
        /// </summary>
        private int enumAddBlank(int index, int incl_ind, double quota, double arrivo, double lunghezza)
        {
            char ident;
            double xD, yD;
            double prim;

            ident = datiTaglio.p_Taglio[index].c_Ident;
            prim = datiTaglio.p_Taglio[index].p_Dato.d_Quota;
            if ((ident & 0x01) != 0)
            {
                xD = lunghezza;
                yD = prim;
            }
            else
            {
                xD = prim;
                yD = lunghezza;
            }
            if (blankAdd(ref enumBlanksP, xD, yD, 1, 0, datiTaglio.p_Taglio[index].n_IdentificativoPezzo) != 0)
                return -1;
            return 0;
        }
        /// <summary>
        /// Merges a piece into the list. An entry with the same thickness whose sides match within
        /// 0.01, in either orientation, has qty added to it; otherwise a new entry is appended.
        /// Example: 500 × 300 and then 300.004 × 500 make one entry of quantity 2. It returns -1
        /// without adding when typesCnt is negative or the array is full.
        /// </summary>
        short blankAdd(ref Strutture.BlankListT blanksP, double dx, double dy, short qty, short thick, int indexPiece)
        {
            double blankQuotaPrecision = 0.01;
            int i;
            Strutture.BlankNodeT bp;

            for (i = 0; i < blanksP.typesCnt; i++)
            {
                bp = blanksP.Pezzi[i];
                if (((Math.Abs(dx - bp.dx) < blankQuotaPrecision && Math.Abs(dy - bp.dy) < blankQuotaPrecision) ||
                    (Math.Abs(dx - bp.dy) < blankQuotaPrecision && Math.Abs(dy - bp.dx) < blankQuotaPrecision))
                    && (bp.thick == thick))
                {
                    blanksP.Pezzi[i].qty += qty;
                    return 0;
                }
            }
            if (blanksP.typesCnt < 0 || blanksP.typesCnt >= blanksP.Pezzi.Length)
                return -1;
            blanksP.Pezzi[blanksP.typesCnt].dx = dx;
            blanksP.Pezzi[blanksP.typesCnt].dy = dy;
            blanksP.Pezzi[blanksP.typesCnt].thick = thick;
            blanksP.Pezzi[blanksP.typesCnt].qty = qty;
            blanksP.Pezzi[blanksP.typesCnt].indexPiece = indexPiece;
            blanksP.typesCnt++;
            return 0;
        }
        /// <summary>
        /// Callback that labels one finished piece. The rectangle ends at quota along the cut's
        /// axis, is as deep as the cut's size, and spans the strip on the other axis. For level-0
        /// strips, which span the sheet height, the top is lowered by the Y trim.
        /// </summary>
        private int paintBlankDim(int index, int incl_ind, double quota, double arrivo, double lunghezza)
        {
            char ident;
            double x1 = 0, x2 = 0;
            double y1 = 0, y2 = 0;
            double prim;

            ident = datiTaglio.p_Taglio[index].c_Ident;
            prim = datiTaglio.p_Taglio[index].p_Dato.d_Quota;
            if ((ident & 0x01) != 0)
            {
                x1 = arrivo - lunghezza;
                y1 = quota - prim;
                x2 = arrivo;
                y2 = quota;
            }
            else
            {
                x1 = quota - prim;
                y1 = arrivo - lunghezza;
                x2 = quota;
                y2 = ((ident == 0) ? (arrivo - datiTaglio.d_SbordY) : arrivo);
            }
            if (isPrinting)
                paintPrintingDims(x1, y1, x2, y2, index, true);
            else
                paintDims(x1, y1, x2, y2, index, true);
            return 0;
        }
        /* Metodi di supporto per Clip Line code */
        public void graphSetOutCodesDbl(ref outcode_t u, regionDblT r, float x, float y)
        {
            u.outcodes = 0;
            u.ocs.code0 = (x < r.xUpperLeft);
            u.ocs.code1 = (y < r.yUpperLeft);
            u.ocs.code2 = (x > r.xLowerRight);
            u.ocs.code3 = (y > r.yLowerRight);
            if (u.ocs.code0)
                u.outcodes |= (0x1);
            if (u.ocs.code1)
                u.outcodes |= (0x2);
            if (u.ocs.code2)
                u.outcodes |= (0x4);
            if (u.ocs.code3)
                u.outcodes |= (0x8);
        }

        public void swap_d(ref float d1, ref float d2)
        {
            float dtmp;
            dtmp = d1;
            d1 = d2;
            d2 = dtmp;
        }

        public void swap_s(ref int s1, ref int s2)
        {
            int stmp;
            stmp = s1;
            s1 = s2;
            s2 = stmp;
        }

        /// <summary>
        /// Line ends in plan units, rewritten in place by graphClipLineDbl.
        /// </summary>
        public struct endPointDblT
        {
            public float x1;
            public float y1;
            public float x2;
            public float y2;
        }

        /// <summary>
        /// Axis-aligned box. As the callers fill it, the UpperLeft fields hold the minimum X and Y
        /// and the LowerRight fields the maximum.
        /// </summary>
        public struct regionDblT
        {
            public float xUpperLeft;
            public float yUpperLeft;
            public float xLowerRight;
            public float yLowerRight;
        }
        /// <summary>
        /// Region code of one point, kept both as four flags and as a packed bit mask.
        /// </summary>
        public struct outcode_t
        {
            public ocs_t ocs;
            public int outcodes;
            public struct ocs_t
            {
                public bool code0;
                public bool code1;
                public bool code2;
                public bool code3;
            }
        }

        /// <summary>
        /// Algoritmo di taglio con un rettangolo delle linee da disegnare. Corregge le coordinate dell'endPoint in modo da
        /// definire una linea che sia contenuta all'interno di un rettangolo definito dall'utente.
        /// </summary>
        /// <param name="ep">endPointDblT</param>
        /// <param name="r">regionDblT</param>
        /// <returns>Ritorna 1 se una parte della linea risulta visualizzabile 0 altrimenti. Tali informazioni sono utlizzate per visualizzare o
        /// omettere il disegno della linea sullo schermo</returns>
        public short graphClipLineDbl(ref endPointDblT ep, regionDblT r)
        {
            outcode_t outcode0 = new outcode_t();
            outcode_t outcode1 = new outcode_t();

            graphSetOutCodesDbl(ref outcode0, r, ep.x1, ep.y1);
            graphSetOutCodesDbl(ref outcode1, r, ep.x2, ep.y2);
            // Accept when both ends are inside (no bits set); reject when both lie beyond the same
            // side (a shared bit).
            short clippedLines = (short)(((outcode0.outcodes | outcode1.outcodes) != 0) ? 0 : 1);
            short trivialRej = (short)(((outcode0.outcodes & outcode1.outcodes) == 0) ? 0 : 1);
            while (trivialRej == 0 && clippedLines == 0)
            {
                // The loop always moves end 0, so an inside end 0 is swapped with end 1. Only the
                // packed masks are swapped and end 0's flags still say inside. This pass therefore
                // moves nothing, and the refresh at the bottom sets the flags for the new end 0.
                if (outcode0.outcodes == 0)
                {
                    swap_d(ref ep.x1, ref ep.x2);
                    swap_d(ref ep.y1, ref ep.y2);
                    swap_s(ref outcode0.outcodes, ref outcode1.outcodes);
                }
                // End 0 is moved onto the first side it lies beyond (checked in the order left,
                // low Y, right, high Y), and its other coordinate is recomputed from the line's
                // slope. The codes are then refreshed and tested again, so an end beyond two sides
                // is moved twice.
                if (outcode0.ocs.code0)
                {
                    ep.y1 = (ep.y1 + ((ep.y2 - ep.y1) * (r.xUpperLeft - ep.x1) - (ep.y2 - ep.y1) / 2) / (ep.x2 - ep.x1));
                    ep.x1 = r.xUpperLeft;
                }
                else if (outcode0.ocs.code1)
                {
                    ep.x1 = (ep.x1 + ((ep.x2 - ep.x1) * (r.yUpperLeft - ep.y1) - (ep.x2 - ep.x1) / 2) / (ep.y2 - ep.y1));
                    ep.y1 = r.yUpperLeft;
                }
                else if (outcode0.ocs.code2)
                {
                    ep.y1 = (ep.y1 + ((ep.y2 - ep.y1) * (r.xLowerRight - ep.x1) + (ep.y2 - ep.y1)) / (ep.x2 - ep.x1));
                    ep.x1 = r.xLowerRight;
                }
                else if (outcode0.ocs.code3)
                {
                    ep.x1 = (ep.x1 + ((ep.x2 - ep.x1) * (r.yLowerRight - ep.y1) + (ep.x2 - ep.x1) / 2) / (ep.y2 - ep.y1));
                    ep.y1 = r.yLowerRight;
                }
                graphSetOutCodesDbl(ref outcode0, r, ep.x1, ep.y1);
                clippedLines = (short)(((outcode0.outcodes | outcode1.outcodes) != 0) ? 0 : 1);
                trivialRej = (short)(((outcode0.outcodes & outcode1.outcodes) == 0) ? 0 : 1);
            }
            return clippedLines;
        }
    }
}
