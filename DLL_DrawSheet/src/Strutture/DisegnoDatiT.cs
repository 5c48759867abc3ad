/*
 * Holds drawing settings for the cut diagram: limits, counters, flags for rib segments and a
 * current or selected cut, quote and shape display modes, and two colour sets, one for screen and
 * one for printing. The constructor fills both colour tables, which are indexed by colorsEnum. It
 * builds semi-transparent brushes and a tiled texture brush from the SfondoSfridi bitmap in the
 * assembly's embedded Images resources, then sets display defaults.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Reflection;

namespace DLL_DrawSheet.Strutture
{
    //classe che conserva i dati sulla suddivisione in quadranti della finestra
    //e stabilisce il t.c. finestra - dati geometrico-tecnologici appropriato
    //per i valori letti dagli stream su file
    public class DisegnoDatiT
    {
        /// <summary>
        /// Reads the same embedded resource set that the Images class exposes, by its name
        /// DLL_DrawSheet.Images.
        /// </summary>
        ResourceManager resMan;

        /// <summary>
        /// Drawing limits on X and Y, left at 0 by the constructor.
        /// </summary>
        public double d_LimX1;
        public double d_LimX2;
        public double d_LimY1;
        public double d_LimY2;
        public int nLinee;
        public int nArchi;
        public int nPunti;
        public FontFamily fontfam;

        //Gestione tratti di costola
        public bool b_x_cutSpess;
        public bool b_y_cutSpess;
        public bool b_z_cutSpess;
        public bool b_w_cutSpess;
        public bool b_q_cutSpess;
        public bool b_r_cutSpess;

        //Gestione simulazione GLAV
        public bool b_TaglioCorrente;
        public int n_TaglioCorrente;
        public int n_TaglioSelect;

        public bool b_BlackBackground;

        public double d_SagRatio;

        public ForPrintColorsT forPrintColors;

        public Color[] colori;
        public SolidBrush colSfridi;
        public TextureBrush colSfridiTexture;
        public SolidBrush colSelectedTaglio;

        public int n_WhatQuote;
        public int n_WhatSag;
        public int n_NumQuad;
        public bool b_Speculare;
        public bool b_NoDatiCav;
        public int n_DatiB;
        public int n_DatiDescr;
        public int n_DatiN;

        public Rectangle r_Rect;
        public bool evSfridi;
        public bool evTagli;
        public bool evGenSfridi;

        public DisegnoDatiT()
        {
            // Sized by COL_MAX, so every colorsEnum value below it is a valid index; entries not
            // set below keep the default Color value, as COL_BORDO_LASTRA does here.
            this.colori = new Color[(Int32)colorsEnum.COL_MAX];

            colori[(Int32)colorsEnum.COL_CUT_XY] = Color.Red;
            colori[(Int32)colorsEnum.COL_CUT_ZW] = Color.Yellow;
            colori[(Int32)colorsEnum.COL_CUT_QR] = Color.White;
            colori[(Int32)colorsEnum.COL_DEFAULT] = Color.White;
            colori[(Int32)colorsEnum.COL_DIAGONAL] = Color.White;

            // Alpha 127 of 255 makes this colour about half transparent.
            colori[(Int32)colorsEnum.COL_MOLATURE] = Color.FromArgb(127, 127, 255, 212);
            colori[(Int32)colorsEnum.COL_SAGOME_CHIUSE] = Color.Yellow;
            colori[(Int32)colorsEnum.COL_SAGOME_APERTE] = Color.Red;

            colori[(Int32)colorsEnum.COL_TESTO_LASTRA] = Color.Silver;
            colori[(Int32)colorsEnum.COL_TESTO_SFRIDI] = Color.Silver;
            colori[(Int32)colorsEnum.COL_TESTO_SAGOMA] = Color.Red;

            // A white fill at alpha 75 for colSfridi.
            this.colSfridi = new SolidBrush(Color.FromArgb(75, 255, 255, 255));
            resMan = new ResourceManager("DLL_DrawSheet.Images", Assembly.GetExecutingAssembly());
            // The SfondoSfridi bitmap must exist in the embedded resources; Tile mode repeats it
            // across any filled area larger than the image.
            this.colSfridiTexture = new TextureBrush((System.Drawing.Image)resMan.GetObject("SfondoSfridi"));
            this.colSfridiTexture.WrapMode = WrapMode.Tile;

            this.colSelectedTaglio = new SolidBrush(Color.FromArgb(100, 0, 255, 0));
            
            //Print Colors
            this.forPrintColors.colori = new Color[(Int32)colorsEnum.COL_MAX];
            
            forPrintColors.colori[(Int32)colorsEnum.COL_CUT_XY] = Color.Black;
            forPrintColors.colori[(Int32)colorsEnum.COL_CUT_ZW] = Color.Black;
            forPrintColors.colori[(Int32)colorsEnum.COL_CUT_QR] = Color.Black;
            forPrintColors.colori[(Int32)colorsEnum.COL_DEFAULT] = Color.Black;
            forPrintColors.colori[(Int32)colorsEnum.COL_DIAGONAL] = Color.Black;

            forPrintColors.colori[(Int32)colorsEnum.COL_MOLATURE] = Color.LightGray;
            forPrintColors.colori[(Int32)colorsEnum.COL_SAGOME_CHIUSE] = Color.Black;
            forPrintColors.colori[(Int32)colorsEnum.COL_SAGOME_APERTE] = Color.Gray;

            forPrintColors.colori[(Int32)colorsEnum.COL_TESTO_LASTRA] = Color.Black;
            forPrintColors.colori[(Int32)colorsEnum.COL_TESTO_SFRIDI] = Color.Black;
            forPrintColors.colori[(Int32)colorsEnum.COL_TESTO_SAGOMA] = Color.Black;
            forPrintColors.colori[(Int32)colorsEnum.COL_BORDO_LASTRA] = Color.Black;

            // Grey at alpha 75 takes the place of the screen's white fill.
            forPrintColors.colSfridi = new SolidBrush(Color.FromArgb(75, 127, 127, 127));
            forPrintColors.colSfridiTexture = new TextureBrush((System.Drawing.Image)resMan.GetObject("SfondoSfridi"));
            forPrintColors.colSfridiTexture.WrapMode = WrapMode.Tile;

            // Defaults: one quadrant, automatic quotes and shapes, and all extra-data counters at
            // zero.
            this.n_NumQuad = 1;
            this.n_WhatQuote = (Int32)enumWhatQuote.QUO_AUTO; // di default meglio inserire le quote in modo automatico
            this.n_WhatSag = (Int32)enumWhatSag.SAG_AUTO; // di default meglio mettere le sagome in modo automatico
            this.b_NoDatiCav = false;
            this.n_DatiB = 0;
            this.n_DatiDescr = 0;
            this.n_DatiN = 0;

            // One flag per identTagli level, X to R, all off until a caller sets them.
            this.b_x_cutSpess = false;
            this.b_y_cutSpess = false;
            this.b_z_cutSpess = false;
            this.b_w_cutSpess = false;
            this.b_q_cutSpess = false;
            this.b_r_cutSpess = false;

            this.fontfam = new FontFamily("Microsoft Sans Serif");

            // Both cut indexes start at -1, outside any valid array index, while b_TaglioCorrente
            // is off.
            this.b_TaglioCorrente = false;
            this.n_TaglioCorrente = -1;
            this.n_TaglioSelect = -1;
            this.evSfridi = true;
            this.evTagli = true;
        }

        /// <summary>
        /// Print counterpart of colori, colSfridi and colSfridiTexture, filled by the constructor.
        /// </summary>
        public struct ForPrintColorsT
        {
            public Color[] colori;
            public SolidBrush colSfridi;
            public TextureBrush colSfridiTexture;
            public SolidBrush colSelectedTaglio;
        }
    }
}
