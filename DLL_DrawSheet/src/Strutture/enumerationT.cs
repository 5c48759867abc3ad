/*
 * Shared enumerations and plain structs for the cut plan: cut levels, grinding side flags, display
 * modes for quotes and shapes, colour slots, check error codes, number formatting flags, the
 * records that make up one cut and the click-search request.
 */
using System;
using System.Drawing.Drawing2D;

namespace DLL_DrawSheet.Strutture
{
   enum visu_modes
   {
      VIS_MM, VIS_POLL, VIS_POLL_FRAZ, VIS_POLL_TAIW
   }

   /// <summary>
   /// Values 0 to 5. isOrtog accepts a char code below 6, and FindCoords treats odd codes (Y, W, R)
   /// as pieces laid along X.
   /// </summary>
   enum identTagli
   {
      IDENT_X, IDENT_Y, IDENT_Z, IDENT_W, IDENT_Q, IDENT_R
   }

   /// <summary>
   /// Bit flags, one per side, so sides combine with OR.
   /// </summary>
   enum molaLatiEnum
   {
      MOLA_LATO_A = 1,
      MOLA_LATO_B = 2,
      MOLA_LATO_C = 4,
      MOLA_LATO_D = 8,
      /// <summary>
      /// Equals 15, with all four side bits set.
      /// </summary>
      MOLA_LATO_ALL = (MOLA_LATO_A | MOLA_LATO_B | MOLA_LATO_C | MOLA_LATO_D)
   }

    public enum taglioModeT
   {
      TAGLIO_MODE_GENERA_SFRIDO = 1,
      TAGLIO_MODE_GLAV_TO_DELETE = 2
   }

   enum sagModeEnum
   {
      SAG_MODE_NORMALE  = 0,
      SAG_MODE_RUOTATA = 1
   }

   public enum enumWhatSag
   {
      SAG_NOME = 0, // le sagome devono sempre indicare il nome
      SAG_DATI = 1, // vanno indicate le misure
      SAG_AUTO = 2 // il disegnatore verifica se le quote è il caso di indicare i valori
   }

   public enum enumWhatQuote
   {
      QUO_NO = 0, // le quote non devono esserci mai
      QUO_SI = 1, // vanno inserite
      QUO_AUTO = 2, // il disegnatore verifica se le quote è il caso di indicare i valori
      QUO_BOTH = 3 // caso per autom. quo per le SASA -
   }

   enum dataTypeEnum
   {
      DATA_NONE = 0,
      DATA_PRG = 1,
      DATA_OPT = 2
   };

   enum optModeEnum
   {
      OPTMODE_MANUALE = 0,
      OPTMODE_NO_MOLA = 1,
      OPTMODE_MOLA = 2,
      OPTMODE_INVALID = 3
   }

   enum optLoadBlkModeEnum
   {
      OPTLOAD_NONE = 0,
      OPTLOAD_INFO_ONLY = 1,
      OPTLOAD_USE_THICK = 2
   }

   /// <summary>
   /// COL_MAX must stay last: DisegnoDatiT uses it as the length of its colour arrays, so a new
   /// slot goes before it with COL_MAX raised.
   /// </summary>
   public enum colorsEnum
   {
      COL_DEFAULT = 0,
      COL_CUT_XY = 1,
      COL_CUT_ZW = 2,
      COL_CUT_QR = 3,
      COL_DIAGONAL = 4,
      COL_SAGOME_APERTE = 5,
      COL_SAGOME_CHIUSE = 6,
      COL_MOLATURE = 7,
      COL_TESTO_LASTRA = 8,
      COL_TESTO_SFRIDI = 9,
      COL_TESTO_SAGOMA = 10,
      COL_BORDO_LASTRA = 11,
      COL_MAX = 12
   }

   public enum err_CheckDati
   {
      ERR_BADIDENT = 3,
      ERR_ATTESO_DIAGONALE = 4,
      ERR_SALTATO_LIVELLO = 5,
      ERR_MANCA_PRIMITIVO = 6,
      ERR_IDENT_NON_MOLTIPLICABILE = 7,
      ERR_BADQUOTA = 8,
      ERR_SMALLQUOTA = 9,
      ERR_BIGQUOTA = 10,
      ERR_TAGLIO_ESCE = 11,
      ERR_MOLT_NULLO = 12,
      ERR_BIG_DIAG = 13,
      ERR_NOME_SAG_SCONOSCIUTO = 14,
      ERR_SAGOMA_INESTENTE = 15,
      ERR_SAGOMA_OLTRE_PRIM = 16,
      ERR_SHAPE_OUT_SHEET = 17,
      ERR_LATO_DOPPIO_SPESS = 18
   }

    /// <summary>
    /// Single-bit flags combined with OR into a dtoa mode; Utilita tests DTOA_FRACT_INCH,
    /// ATOD_FRACT_INCH, DTOA_SKIP_RATIO and DTOA_SKIP_EXPR.
    /// </summary>
    public enum enumDtoaMode
   {
      DTOA_FILL = 0x0001,
      DTOA_FILLDEC = 0x0002,
      DTOA_LEFTJUSTIFY = 0x0004,
      DTOA_FRACT_INCH = 0x0008,
      DTOA_SKIP_RATIO = 0x0010,
      ATOD_FRACT_INCH = 0x0020,
      DTOA_SKIP_EXPR  =0x0040

   }
   //Messe a fuoco durate dei tratti di costola
    public struct lineaT
   {
      public char c_Ident;
      public double d_InizioX;
      public double d_InizioY;
      public double d_FineX;
      public double d_FineY;
   };

   //Messe a fuoco valori molatura
   public struct molaT
   {
      public byte c_Lati1;
      public byte c_Spess1;
      public byte c_Lati2;
      public byte c_Spess2;
   };


   public struct sagT
   {
      public Int16 n_Ind;
      public Int16 n_Mode;
   }

   /// <summary>
   /// Value part of one cut; FindCoords uses d_Quota as the piece's extent across its level.
   /// </summary>
   public struct TaglioDatoT
   {
      public double d_Quota;
      public Int16 n_Molt;
      public sagT p_Sag;
      public molaT p_Mola;
   }

   /// <summary>
   /// c_Ident holds the level code tested by isOrtog and by the parity check in FindCoords.
   /// </summary>
   public struct TaglioSingoloT
   {
       public char c_Ident;
       public char c_Mode;
       public TaglioDatoT p_Dato;
       public int n_IdentificativoPezzo;
   }

   public struct QuoteT
   {
      public double[] d_Rimanenti;
      public double[] d_Usate;
   }

   public struct dataForDrawT
   {
      public string PathDat;
      public MEASURE_UNIT TipoVis;
      public int quotaMax;
      public int MaskCutDiagManip;
      public int ViewOption;
      public int QuadranteVis;
      public bool Speculare;
      public string FormatoNOpt;
   }

    /// <summary>
    /// xToSearch and yToSearch are the input point; FindCoords clears and fills the other fields,
    /// with xBottom/xTop and yLeft/yRight as the hit rectangle's X and Y ranges.
    /// </summary>
    public struct pieceClicked
    {
        public bool Found;
        public double xToSearch;
        public double yToSearch;
        public Char ident;
        public int index;
        public double xBottom;
        public double xTop;
        public double yLeft;
        public double yRight;
    }
}
