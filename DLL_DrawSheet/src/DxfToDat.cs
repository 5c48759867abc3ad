/*
 * Converts a DXF drawing into a Sagoma.shape_t made of straight segments and arcs grouped into
 * profiles, and can write a finished shape as a text DAT file. dxfDatConv drives the whole path.
 * inizializza_variabili resets the shared state, and leggiDxf reads the drawing limits from the
 * HEADER and every LINE, ARC, CIRCLE, POLYLINE and LWPOLYLINE from ENTITIES into the 1-based ente
 * table. riordinaEnti then chains touching entities into profiles, riordinaProfili orders and
 * orients the profiles, and enteToSag copies the result into the shape. All readers share one
 * StreamReader, the last group code in codice and a sticky error in dxfReadErr, so they must run
 * strictly in file order. impostaSagoma is a separate later step that applies trims and cut type,
 * and saveSagAsc serialises a shape.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using static System.Math;

namespace DLL_DrawSheet
{
	public class DxfToDat
	{
		/// <summary>
		/// Used here to swap floats, to test whether a shape entity is a segment, and to run the
		/// trim and shift steps on finished shapes.
		/// </summary>
		public convGeneric conv = new convGeneric();
		//-----------------------------------------------
		// CONVERSIONI DA _.DXF A _.DAT 
		// --------------------------------------------
		//	  specifiche:
		//		_.dxf di AutoCAD R14 (o inferiore)
		//		_.dat v2.4 (NETQUIPE.EXE v3.17)
		//------------------------------------------------
		// Gruppi oggetti gestiti:
		//	- HEADER:
		//		$LIMMIN  			per determinare se la "forcella" è primitivo
		//	- ENTITIES:
		//		LINE: 	 			segmenti primitivi
		//		ARC:    			archi primitivi
		//		CIRCLE:				cerchi primitivi
		//		POINT:				ignorato
		//		POLYLINE:			sequenza di segmenti e archi EMPTY primitivi
		//		VERTEX:				vertice estremo di un segmento/arco di una
		//								POLYLINE
		//------------------------------------------------
		private const double PIGRECO = Math.PI;
		/// <summary>
		/// PIGRECO2 is one full turn and PIGRECO1_2 a quarter turn; they are used for angle
		/// wrapping and tangent directions.
		/// </summary>
		private const double PIGRECO2 = (2 * PIGRECO);
		private const double PIGRECO3 = (3 * PIGRECO);
		private const double PIGRECO1_2 = (PIGRECO / 2);
		private const double PIGRECO3_2 = (3 * PIGRECO / 2);
		private const double PIGRECO5_2 = (5 * PIGRECO / 2);
        /// <summary>
        /// Largest endpoint gap, in drawing units, at which riordinaEnti still treats two entities
        /// as touching. It is squared into delta_xy_2, so 0.5 becomes 0.25 and is compared against
        /// squared distances.
        /// </summary>
        private const double MAX_PROF_DELTA_XY = 0.5;

        private const float FLT_MAX = (float)3.40282347E+38;
        private const double DBL_MAX = 1.7976931348623157E+308;

        /// <summary>
        /// Number of profile rows saveSagAsc writes in the DAT header; unused rows are padded with
        /// "0 0 0".
        /// </summary>
        private const int NUM_PROF_HDR = 30;
        private const int TIPOPROF_APERTO = 1;
		//-----------------
		//unione con finestra.h
		private const short DXF_TRUE = 0;
		private const short DXF_FALSE = 1;   
		//unione con finestra.h

        private const int N_MAX_PROFILI_DAT = 30;
        private const int N_MAX_ENTI_DAT = 900; /* numero massimo di enti per profilo */
        //---------------------

        private const int N_MAX_ENTI = 90000;   /* numero massimo di enti per la colorazione */
        /// <summary>
        /// Capacity of the profile table; riordinaEnti stops opening profiles past this count. The
        /// entity limit N_MAX_ENTI is enforced by incrementa_contatore_enti, which stops reading at
        /// 90000 entities with a warning.
        /// </summary>
        private const int N_MAX_PROFILI = 15000;

        //-----------------
        // definizione parametri: colore di default del layer dei disegni
        private const int colore = 2;

        private const int NON_ACQUISITO = 0;
        private const int ARCO_COME_INIZIO = 1;
        private const int INIZIO_NON_FORZATO=2;
        private const int ARCHI_ANTIORARI = 1;
        private const int ARCHI_VARI = 2;
        private const int N_MESSAGGI_HELP = 19;
        private const int N_MAX_PERCORSI = 2;

        private const int CERCHIO = -1;
        /// <summary>
        /// Record terminator and end-of-shape values of the DAT format; saveSagAsc writes the same
        /// numbers as literals.
        /// </summary>
        private const int FINE_RECORD = 1000;
        /// <summary>
        /// Vertex flag value (group 70) that makes legge_vertex skip a vertex; leggiDxf also
        /// returns this value when the section scan fails.
        /// </summary>
        private const int PUNTO_CONTROLLO_SPLINE = 16;
        private const long FINE_SAGOMA= 999999;
        /// <summary>
        /// inizializza_variabili starts the limits inverted (x_min 9999, x_max -9999). Until the
        /// HEADER supplies $LIMMIN/$LIMMAX, the extent x_max - x_min is therefore -19998.
        /// </summary>
        private const float X_PRIMITIVO_DEFAULT = -9999;
        private const float Y_PRIMITIVO_DEFAULT = -9999;
        /// <summary>
        /// Fixed start and end angles given to every CIRCLE. They differ by about 6.283186, one
        /// full turn, so the circle is stored as an arc whose start and end points coincide.
        /// </summary>
        private const float ANGOLO_INIZIO_CERCHIO = -2.356064f;
        private const float ANGOLO_FINE_CERCHIO = 3.927122f;
        private const float ORIGINE_X_DEFAULT = 9999;
        private const float ORIGINE_Y_DEFAULT = 9999;
        private const float SHIFT_X_DEFAULT = (float) 0.0;
        private const float SHIFT_Y_DEFAULT = (float) 0.0;
        private const float TRIM_DEFAULT = (float) 0.0;

        /// <summary>
        /// Sentinel in the vertex coordinates meaning "no vertex yet"; legge_vertex compares
        /// x_vertex_precedente with it to know whether a span can be built.
        /// </summary>
        private const float VERTEX_NON_SETTATO = (float) -99999;

        /// <summary>
        /// Radius value that marks an entity as a straight segment. enteToSag, rovesciaEnte and
        /// dxfScaleEnti pick the segment field layout when f_3 equals it.
        /// </summary>
        private const float SEGMENTO = (float) 0.0;

        private const double ZERO_F = 0.0;
        private const double DISTANZA_NON_SETTATA = -999.0;

        private const double DISTANZA_2_MAX = 50000000;
        /// <summary>
        /// Slack used by calcola_salto_di_c: a tangent difference within 0.5 rad of ±2π is wrapped
        /// by one turn.
        /// </summary>
        private const double DELTA_CALCOLO_RAD = 0.5;
        private const double DELTA_CALCOLO_RAD_2 = 5E-05;
        /// <summary>
        /// Distance below which two polyline vertices count as the same point, both for spans and
        /// for the closing check.
        /// </summary>
        private const double DXF_EPSILON = 0.000001;

        private const double MINIMO = -999;
        private const double MASSIMO = 999;
        private const int MAX_LINE_LEN = 200;
        /// <summary>
        /// Inclusive range of ente indices forming one chained profile, filled by riordinaEnti and
        /// reordered by riordinaProfili.
        /// </summary>
        private struct descrProfT	/* descrizione di un profilo in DAT */
		{
			public int ente_inizio;
			public int ente_fine;
		}

		/// <summary>
		/// Entity kinds returned by cerca_enti. legge_enti can also receive 28 (ritornoEnum.ERR28)
		/// from it, a value outside the 1..20 used here.
		/// </summary>
		private enum disegnoEnum
		{
			LINE = 1, 
			ARC = 2, 
			CIRCLE = 3, 
			POINT = 4, 
			ALTRO_ENTE = 5, 
			ENDSEC = 6, 
			TEXT = 7, 
			POLYLINE = 8, 
			INSERT = 9,
			TRACE = 10,
			SOLID = 11,
			SHAPE = 12,
			ATTDEF = 13,
			ATTRIB = 14,
			TREDFACE = 15,
			VIEWPORT = 16,
			DIMENSION = 17,
			VERTEX = 18,
			SEQEND = 19,
			LWPOLYLINE = 20
		}

		/// <summary>
		/// Result codes of the readers. NOERR is 0, and values from WARNING1 up are warnings that
		/// leggiDxf treats as success; ERREOF is what l_cod leaves in codice when no line could be
		/// read.
		/// </summary>
		private enum ritornoEnum
		{
			ERREOF = -1 ,
			NOERR=0 ,
			ERR1=1 ,
			ERR2=2 ,
			ERR3=3 ,
			ERR4=4 ,
			ERR5=5 ,
			ERR6=6 ,
			ERR7=7 ,
			ERR8=8 ,
			ERR9=9 ,
			ERR10=10 ,
			ERR11=11 ,
			ERR12=12 ,
			ERR13=13 ,
			ERR14=14 ,
			ERR15=15 ,
			ERR16=16 ,
			ERR17=17 ,
			ERR18=18 ,
			ERR19=19 ,
			ERR20=20 ,
			ERR21=21 ,
			ERR22=22 ,
			ERR23=23 ,
			ERR24=24 ,
			ERR25=25 ,
			ERR26=26 ,
			ERR27=27 ,
			ERR28=28 ,
			ERR29=29 ,
			ERR30=30 ,
			ERR31=31 ,
			WARNING1=101
		}

		/// <summary>
		/// Section results of dxfNextSection; its negative returns are read failures.
		/// </summary>
		private enum sectionEnum
		{
			SECT_INVALID = -1,
			SECT_UNKNOWN = 0,
			SECT_HEADER = 1,
			SECT_ENTITIES = 2
		}

		/// <summary>
		/// Segments store x1 in f_4, y1 in f_1, x2 in f_5, y2 in f_2 and 0 in f_3. Arcs store the
		/// centre in f_1/f_2, the radius in f_3 and the start/end angles in radians in f_4/f_5,
		/// where f_4 &lt; f_5 means counter-clockwise. The inizio/fine points and the c_ headings
		/// are derived by estremi_segmento or estremi_arco.
		/// </summary>
		private struct enteDxfT	/* descrizione di un ente in DXF/DAT */
		{
			public float f_1;	/*centro x nota: con bulge !=0 sono le coordinate del vertice: al termine della
													legge_polyline f_1 e f_2 sono le coordinate del centro dell*/
			public float f_2;	/*centro y*/
			public float f_3;	/*raggio nota: con bulge !=0 sono le coordinate del vertice*/
			public float f_4;	/*angolo iniziale */
			public float f_5;	/*angolo finale */
			public float x_inizio;
			public float y_inizio;
			public float c_inizio; // coefficiente angolare dell'ente all'ingresso
			public float x_fine;
			public float y_fine;
			public float c_fine; // coefficiente angolare dell'ente all'uscita
			public short invertX; // contiene 1 se il profilo è stato ribaltato in y.
		}
        /// <summary>
        /// Entity table, used from index 1 up to contatore_ente; slot 0 is left unused, hence the
        /// +2 in its allocation.
        /// </summary>
        private enteDxfT []ente;                            // lista degli enti
        /// <summary>
        /// Profile table, also used from index 1 up to contatore_profilo.
        /// </summary>
        private descrProfT []profilo;                     // lista dei percorsi sul dat
		private ushort dxfCurLine;
		/// <summary>
		/// Sticky read error, set by the line readers and checked after every pair. It is reset
		/// only at the start of leggiDxf, so once it is set every later read reports failure.
		/// </summary>
		private ushort dxfReadErr;
		/// <summary>
		/// Drawing limits from $LIMMIN/$LIMMAX. They give the shape's size, the shift applied in
		/// dxfDatConv and the reference rectangle for choosing the first profile.
		/// </summary>
		private float x_min;
		private float y_min;
		private float x_max;
		private float y_max;
		private float shift_x;
		private float shift_y;
        private double delta_xy_2; // massima distanza delta_xy al quadrato
		/// <summary>
		/// Polyline vertex state shared by legge_vertex, legge_LwPolyline and the converte_vertex_
		/// methods; each span runs from the previous vertex to the current one.
		/// </summary>
		private float x_vertex_precedente;
		private float y_vertex_precedente;
		private float curvatura_vertex_precedente;
		private float x_vertex_corrente;
		private float y_vertex_corrente;
		private float curvatura_vertex_corrente;
		private float x_primo_vertex;
		private float y_primo_vertex;
		/// <summary>
		/// Index of the last filled ente slot; contatore_ente_max freezes it once reading ends and
		/// bounds all later loops.
		/// </summary>
		private int contatore_ente;
		private int contatore_ente_max;
		private int contatore_profilo;
		private short contatore_vertex;
		/// <summary>
		/// When 1, the next l_cod call returns the code already in codice instead of reading a
		/// line. This one-step push-back is used when legge_vertex meets the 0 that starts the next
		/// record.
		/// </summary>
		private short codiceGiaLetto;
		private short codice;
		private short flag_archi;
		private short flag_x_primitivo;
		private short flag_y_primitivo;
		private short flag_files_gia_chiusi;
		private short flag_polyline_chiusa;
		private short flag_fine_lettura_sagoma;
		private short flag_fine_lettura_polyline;
		private short flag_vertice_inf_sin;
		private short flag_vertice_sup_dx;
        private float dimx_primitivo = 0;
        private float dimy_primitivo = 0;
        private short pointCnt;


		/// <summary>
		/// Shared by every reader; leggiDxf opens it and closes it before each of its returns.
		/// </summary>
		StreamReader sReader;
        double dxfTrimB_DEF;
        double dxfTrimL_DEF;
        double dxfTrimR_DEF;
        double dxfTrimT_DEF;
        double dxfTrimB;
        double dxfTrimL;
        double dxfTrimR;
        double dxfTrimT;
        double dxfTipoTaglio;
        double dxfTipoTaglio_DEF;
        /// <summary>
        /// Largest tangent jump, in radians, allowed between two chained entities; overwritten from
        /// the maxDeltaZ setting on every conversion.
        /// </summary>
        double maxDeltaZ = 0.174533;
        double maxDeltaXY = 0.5;
        /// <summary>
        /// Set to 1 by leggiDxf when the HEADER pass returns NOERR; blankFound_DEF holds the
        /// dxfUseBlank setting read in the constructor.
        /// </summary>
        int blankFound;
        int blankFound_DEF;
        /// <summary>
        /// Configuration table: each key maps to an ArrayList whose first element is the value.
        /// </summary>
        Hashtable CFGParameters;
        /// <summary>
        /// When true, every entity and every limit that was read is multiplied by 25.4 after
        /// reading.
        /// </summary>
        bool DXF_UNIT_INCH;

        public float GetShiftX() { return shift_x; }
        public float GetShiftY() { return shift_y; }

        /// <summary>
        /// These flags follow the DXF_TRUE = 0 convention.
        /// </summary>
        public short flagxprim() { return flag_x_primitivo; }
        public short flagyprim() { return flag_y_primitivo; }
        public short flagfile() { return flag_files_gia_chiusi; }
        public int GetBlankFound() { return blankFound; }

        /// <summary>
        /// Reads the default trims and cut type from the first element of each configuration list.
        /// The reads run in order inside one try, so a missing key or a non-list value stops at
        /// that line and leaves it and every later default at 0. The exception itself is swallowed.
        /// </summary>
        public DxfToDat(Hashtable cfgParam)
        {
            CFGParameters = cfgParam;
            try
            {
                dxfTrimB_DEF = ConvertiInDouble(((ArrayList)CFGParameters["dxfTrimB"])[0].ToString());
                dxfTrimL_DEF = ConvertiInDouble(((ArrayList)CFGParameters["dxfTrimL"])[0].ToString());
                dxfTrimR_DEF = ConvertiInDouble(((ArrayList)CFGParameters["dxfTrimR"])[0].ToString());
                dxfTrimT_DEF = ConvertiInDouble(((ArrayList)CFGParameters["dxfTrimT"])[0].ToString());

                dxfTipoTaglio_DEF = ConvertiInDouble(((ArrayList)CFGParameters["dxfTipoTaglio"])[0].ToString());
                blankFound_DEF = Convert.ToInt32(((ArrayList)CFGParameters["dxfUseBlank"])[0]);
            }
            catch
            {
                ;
            }
        }


        /// <summary>
        /// Example: 90 gives 1.5708.
        /// </summary>
        private double DEG_TO_RAD(double x)  {  return ((x) * PIGRECO / 180); }

        
        
        /// <summary>
        /// Runs a full conversion of the named file. On a read error the shape comes back with
        /// n_Modif 0 and only the file name set. Otherwise entities are chained and ordered, copied
        /// in, sized by the drawing limits and shifted by -x_min, -y_min. For example, limits
        /// (10,20)-(110,70) give d_XPrim 100 and d_YPrim 50.
        /// </summary>
        public Sagoma.shape_t dxfDatConv(String dxfName)
        {
            Sagoma.shape_t s = new Sagoma.shape_t();
            inizializza_variabili();
            if (leggiDxf(dxfName) != (short)ritornoEnum.NOERR)
            {
                s.n_Modif = 0;
                s.s_Filename = dxfName;
                return s;
            }
            // Chaining must come first, because riordinaProfili works on the profile ranges that
            // riordinaEnti builds.
            riordinaEnti();
            riordinaProfili();

            if (enteToSag(ref s, 1, contatore_profilo, dxfName))
            {
                ;
            }
            else s.n_Modif = 0;

            // These overwrite the zero sizes that enteToSag copied from dimx_primitivo and
            // dimy_primitivo.
            s.d_XPrim = x_max - x_min;
            s.d_YPrim = y_max - y_min;
            // Passes -x_min and -y_min to the conv shift calls; with $LIMMIN unread these are
            // -9999.
            conv.sagConvShiftX(ref s, -x_min);
            conv.sagConvShiftY(ref s, -y_min);
            s.s_Filename = dxfName;
            return s;
        }

        /// <summary>
        /// Applies explicit trims and cut type to a shape through finalizzaSagoma.
        /// </summary>
        public void   impostaSagoma(ref Sagoma.shape_t sag, 
                                    double d_dxfTrimL, double d_dxfTrimR, double d_dxfTrimT, double d_dxfTrimB, double d_dxfTipoTaglio)
        {
            dxfTipoTaglio = d_dxfTipoTaglio;
            dxfTrimB = d_dxfTrimB;
            dxfTrimL = d_dxfTrimL;
            dxfTrimR = d_dxfTrimR;
            dxfTrimT = d_dxfTrimT;
            finalizzaSagoma(ref sag);
            return;
        }
        /// <summary>
        /// Same finishing step, using the defaults read in the constructor.
        /// </summary>
        public void   impostaSagoma(ref Sagoma.shape_t sag)
        {
            dxfTipoTaglio = dxfTipoTaglio_DEF;
            dxfTrimB = dxfTrimB_DEF;
            dxfTrimL = dxfTrimL_DEF;
            dxfTrimR = dxfTrimR_DEF;
            dxfTrimT = dxfTrimT_DEF;
            finalizzaSagoma(ref sag);
            return;
        }

        /// <summary>
        /// Trims go first, then every profile's n_Tipo becomes the cut type. Convert.ToInt32 rounds
        /// to nearest with ties to even, so 1.5 gives 2 and 2.5 also gives 2. n_Modif is set to 1,
        /// the field dxfDatConv sets to 0 on a read error.
        /// </summary>
        private void finalizzaSagoma(ref Sagoma.shape_t sag)
        {
            conv.convSbordature(ref sag, dxfTrimL, dxfTrimR, dxfTrimT, dxfTrimB);
            convTipoTaglio(ref sag, Convert.ToInt32(dxfTipoTaglio));
            sag.n_Modif = 1;
            return ;
        
        }

        /// <summary>
        /// Resets all per-conversion state so repeated calls start clean: fresh entity and profile
        /// tables, flags at DXF_FALSE, limits at the inverted defaults and vertex sentinels.
        /// maxDeltaZ and dxfUnitInch are read here outside any try, so a missing key throws to the
        /// caller of dxfDatConv. It always returns true.
        /// </summary>
        private bool inizializza_variabili()
        {
            ente = new enteDxfT[N_MAX_ENTI+2];
            profilo = new descrProfT[N_MAX_PROFILI+2];
            flag_archi=ARCHI_ANTIORARI;
            flag_files_gia_chiusi=DXF_FALSE;
            flag_fine_lettura_sagoma=DXF_FALSE;
            flag_x_primitivo=DXF_FALSE;
            flag_y_primitivo=DXF_FALSE;
            flag_vertice_inf_sin=DXF_FALSE;
            flag_vertice_sup_dx=DXF_FALSE;
            pointCnt = 0;
            blankFound = 0;
            x_min=ORIGINE_X_DEFAULT; y_min=ORIGINE_Y_DEFAULT;
            x_max=X_PRIMITIVO_DEFAULT; y_max=Y_PRIMITIVO_DEFAULT;
            shift_x=SHIFT_X_DEFAULT; shift_y=SHIFT_Y_DEFAULT;
            resetta_vertex();
            maxDeltaZ = ConvertiInDouble(((ArrayList)CFGParameters["maxDeltaZ"])[0].ToString());
            maxDeltaXY = MAX_PROF_DELTA_XY;

            if (((ArrayList)CFGParameters["dxfUnitInch"])[0].ToString() == "1")
                DXF_UNIT_INCH = true;
            else
                DXF_UNIT_INCH = false;
            return (true);
        }

        /// <summary>
        /// Opens the file and scans sections until ENTITIES, reading the drawing limits from any
        /// HEADER met on the way, then reads the entities. A section-scan failure closes the file
        /// and returns 16. With zero entities the result is 26 if POINTs were seen and 30
        /// otherwise; other results come from legge_enti.
        /// </summary>
        private short leggiDxf(String nomeFile)
        {
            short ret,result;
            bool exit = false;
            codiceGiaLetto = 0;
            dxfCurLine=dxfReadErr=0;
            sReader = new StreamReader(nomeFile);
            do {
                switch ((ret=dxfNextSection())) 
                {
                    case (short)sectionEnum.SECT_HEADER: 
                        // A NOERR return equals DXF_TRUE, so any header pass that ends without
                        // error sets blankFound, even one that found no limits.
                        if(determina_primitivo()==DXF_TRUE) blankFound = 1;
                        break;
                    case (short)sectionEnum.SECT_UNKNOWN:
                        break;
                    case (short)sectionEnum.SECT_ENTITIES: exit = true;
                        break;
                    default: 
                        sReader.Close();  /* chiudo il file DXF */
                        return PUNTO_CONTROLLO_SPLINE;
                }
            } while (!exit);
            // Warnings count as success, so a table that filled up still yields the entities read
            // so far.
            if ((result=legge_enti()) == (short)ritornoEnum.NOERR   ||   result >= (short)ritornoEnum.WARNING1)	/* nessun errore o solo avviso: proseguo */
            { 
                contatore_ente_max=contatore_ente;
                if (DXF_UNIT_INCH)
                {
                    dxfScaleEnti(25.4);
                    // Limits are scaled only if they were actually read, so the 9999 defaults stay
                    // unscaled.
                    if (flag_vertice_inf_sin == DXF_TRUE) { x_min *= 25.4f; y_min *= 25.4f; }
                    if (flag_vertice_sup_dx == DXF_TRUE) { x_max *= 25.4f; y_max *= 25.4f; }
                }

                if (contatore_ente_max==0)
                {
                    if (pointCnt != 0)
                        result = 26;
                    else
                        result = 30;
                }
            }

            sReader.Close();  /* chiudo il file DXF */
            return(result);
        }

        /// <summary>
        /// Scans group-code/value pairs until a 0/SECTION pair followed by 2/HEADER or 2/ENTITIES.
        /// Other sections are skipped with their contents, since the loop simply keeps reading
        /// pairs. Read failures return -1 to -4, which leggiDxf treats as fatal.
        /// </summary>
        private short dxfNextSection()
        {
            string strBuff = "";
            short retCode = (short)sectionEnum.SECT_UNKNOWN;

            while (retCode == (short)sectionEnum.SECT_UNKNOWN)
            {
                if (l_cod() == (short)ritornoEnum.ERREOF) return (short)ritornoEnum.ERREOF;
                if (dxfReadLine(ref strBuff) != 0) return -2;
                if (codice == 0)
                {
                    if (strBuff != "SECTION")
                        continue;

                    if (l_cod() == (short)ritornoEnum.ERREOF) return -3;
                    if (dxfReadLine(ref strBuff) != 0) return -4;

                    if (codice == 2)
                    {
                        if (strBuff == "HEADER") retCode = (short)sectionEnum.SECT_HEADER;
                        else if (strBuff == "ENTITIES") retCode = (short)sectionEnum.SECT_ENTITIES;
                    }
                }
            }
            return retCode;
        }

		/// <summary>
		/// Reads the next line as a group code into codice and returns it. If a code was pushed
		/// back through codiceGiaLetto, the stored code is returned once and the flag cleared. On a
		/// failed read codice stays at ERREOF (-1).
		/// </summary>
		private short l_cod()	/* lettura codice di controllo */
        {           
			string strApp = "";
			if (codiceGiaLetto == 1)
				codiceGiaLetto = 0;
			else {
				codice=(short)ritornoEnum.ERREOF;
				if (dxfReadLine(ref strApp)== 0)
					codice=Int16.Parse(strApp);
			}
			return codice;
		}

		/// <summary>
		/// Returns -1 when the line can't be read; unparsable text sets dxfReadErr to ERR3 and also
		/// returns -1.
		/// </summary>
		private short l_short()	/* lettura variabile short */
        {        
			short result=-1;
			string strApp = "";

			if (dxfReadLine(ref strApp) == 0)
				try {
					result=Int16.Parse(strApp);
				}
				catch {
					dxfReadErr=(ushort)ritornoEnum.ERR3;
				}
			return result;
		}

		/// <summary>
		/// Reads one line, trimmed and upper-cased, so every keyword comparison elsewhere uses
		/// upper case. At end of file ReadLine gives null and the Trim call throws; that is caught
		/// and becomes ERR1, leaving str unchanged. The return value is the sticky dxfReadErr, not
		/// just the outcome of this read.
		/// </summary>
		private short dxfReadLine(ref String str)
        {
			dxfCurLine++;
			
			try {
				str = sReader.ReadLine().Trim().ToUpper();
			} catch {
				dxfReadErr=(ushort)ritornoEnum.ERR1;
			}
			return  (short)dxfReadErr;
		}

		/// <summary>
		/// Dispatches each entity header found by cerca_enti to its reader until ENDSEC, a read
		/// error or a full table. LINE, ARC and CIRCLE claim their slot with
		/// incrementa_contatore_enti first and are skipped if it refuses. Polylines claim one slot
		/// per span themselves, and POINTs are only counted. A reader error returns at once;
		/// otherwise the result is NOERR.
		/// </summary>
		private short legge_enti()
        {
			short result = (short)ritornoEnum.NOERR;
			contatore_ente=0;

			while ((flag_fine_lettura_sagoma==DXF_FALSE)   &&   dxfReadErr==0) {
				switch ((disegnoEnum)cerca_enti())	/* legge la prossima direttiva */
                {
					// cerca_enti reports a failed read as 28, outside the range of disegnoEnum,
					// hence the cast.
					case (disegnoEnum)((int)ritornoEnum.ERR28):	/* errore */
						return (short)ritornoEnum.ERR28;
					case disegnoEnum.LINE:
						if (incrementa_contatore_enti()== 0)
							if ((result=legge_linea())  != (short)ritornoEnum.NOERR) return result;
						break;
					case disegnoEnum.ARC:
						if (incrementa_contatore_enti()== 0)
							if ((result=legge_arco()) != (short)ritornoEnum.NOERR) return result;
						break;
					case disegnoEnum.CIRCLE:
						if (incrementa_contatore_enti()== 0)
							if ((result=legge_cerchio()) != (short)ritornoEnum.NOERR) return result;
						break;
                    case disegnoEnum.POINT:
                        pointCnt++;
                        break;
                    case disegnoEnum.POLYLINE:
						if ((result=legge_polyline()) != (short)ritornoEnum.NOERR) return result;
						break;
                    case disegnoEnum.LWPOLYLINE:
						if ((result=legge_LwPolyline()) != (short)ritornoEnum.NOERR) return result;
						break;
                    case disegnoEnum.TEXT:
                    case disegnoEnum.INSERT:
                    case disegnoEnum.TRACE:
                    case disegnoEnum.SOLID:
                    case disegnoEnum.SHAPE:
                    case disegnoEnum.ATTDEF:
                    case disegnoEnum.ATTRIB:
                    case disegnoEnum.TREDFACE:
                    case disegnoEnum.VIEWPORT:
                    case disegnoEnum.DIMENSION:
                    case disegnoEnum.VERTEX:
                    case disegnoEnum.SEQEND:
                        break;
					case disegnoEnum.ENDSEC:
						flag_fine_lettura_sagoma=DXF_TRUE;
						break;
					case disegnoEnum.ALTRO_ENTE:
						break;
				}
			}
			return (short)ritornoEnum.NOERR;
		}

		/// <summary>
		/// Skips pairs until one with code 0 and maps its value to an entity kind; unknown names
		/// give ALTRO_ENTE, and legge_enti just moves on. Pairs left over from the previous entity
		/// are consumed here. A failed read returns ERR28, and if dxfReadErr is already set nothing
		/// is read and ALTRO_ENTE is returned.
		/// </summary>
		private short cerca_enti()
        {
			string strApp = "";
			
			if (dxfReadErr == 0)
            {
				while (true)
                {
					if (l_cod()== (short)ritornoEnum.ERREOF) return (short)ritornoEnum.ERR28;
					if (dxfReadLine(ref strApp)!= 0) return (short)ritornoEnum.ERR28;

					if (codice==0)
                    {
						if (strApp == "LINE") return (short)disegnoEnum.LINE;
						if (strApp == "ARC") return (short)disegnoEnum.ARC;
						if (strApp == "CIRCLE") return (short)disegnoEnum.CIRCLE;
						if (strApp == "POINT") return (short)disegnoEnum.POINT;
						if (strApp == "POLYLINE") return (short)disegnoEnum.POLYLINE;
						if (strApp == "LWPOLYLINE") return (short)disegnoEnum.LWPOLYLINE;
						if (strApp == "TEXT") return (short)disegnoEnum.TEXT;
						if (strApp == "INSERT") return (short)disegnoEnum.INSERT;
						if (strApp == "TRACE") return (short)disegnoEnum.TRACE;
						if (strApp == "SOLID") return (short)disegnoEnum.SOLID;
						if (strApp == "SHAPE") return (short)disegnoEnum.SHAPE;
						if (strApp == "ATTDEF") return (short)disegnoEnum.ATTDEF;
						if (strApp == "ATTRIB") return (short)disegnoEnum.ATTRIB;
						if (strApp == "3DFACE") return (short)disegnoEnum.TREDFACE;
						if (strApp == "VIEWPORT") return (short)disegnoEnum.VIEWPORT;
						if (strApp == "DIMENSION") return (short)disegnoEnum.DIMENSION;
						if (strApp == "ENDSEC") return (short)disegnoEnum.ENDSEC;
						if (strApp == "VERTEX") return (short)disegnoEnum.VERTEX;
						if (strApp == "SEQEND") return (short)disegnoEnum.SEQEND;
						return (short)disegnoEnum.ALTRO_ENTE;
					}
				}
			}
			return (short)disegnoEnum.ALTRO_ENTE;
		}

		/// <summary>
		/// Reads pairs until all four endpoint codes 10, 20, 11 and 21 have been seen; pairs after
		/// the last required one are left for cerca_enti to skip. Every case consumes exactly one
		/// value line, so codes and values stay paired. Coordinates go straight into the segment
		/// layout: 10 to f_4, 20 to f_1, 11 to f_5 and 21 to f_2.
		/// </summary>
		private short legge_linea()
        {
			short control_read=15;	/*x_inizio,y_inizio,x_fine,y_fine*/
			float tmp;
            string strApp = "";

			while (control_read != 0)
            {
				l_cod();
				switch (codice)
                {
					case 10:	/* x_1 */
						ente[contatore_ente].f_4=(float)l_float();
						// Bits of control_read: 1 = x1, 2 = x2, 4 = y1, 8 = y2.
						control_read&= ~1;
						break;
					case 20:	/* y_1 */
						ente[contatore_ente].f_1=(float)l_float();
						control_read&= ~4;
						break;
					case 11:	/* x_2 */
						ente[contatore_ente].f_5=(float)l_float();
						control_read&= ~2;
						break;
					case 21:	/* y_2 */
						ente[contatore_ente].f_2=(float)l_float();
						control_read&= ~8;
						break;
					case 39:	/* spessore segmento: 1.5 mm */
						l_float();	
						break;
					case 8:	
						if (dxfReadLine(ref strApp) != 0) return (short)ritornoEnum.ERR18;
						break;
					case 6:
					case 62:
					
					case 30:
                        float ttt;

                        ttt = (float)l_float();
						break;
					case 330:
						tmp=(float)l_float();
						break;
					default:
						dxfReadLine(ref strApp);
						break;
				}
				if (dxfReadErr!=0)
					return (short)ritornoEnum.ERR28;
			}
			// A zero-length line gives up its slot by stepping the counter back, so the next
			// entity reuses it.
			if (ente[contatore_ente].f_4 == ente[contatore_ente].f_5  &&  ente[contatore_ente].f_1 == ente[contatore_ente].f_2)
            {
				contatore_ente--;
			} else {
				ente[contatore_ente].f_3 = SEGMENTO;
				estremi_segmento(contatore_ente);
			}
			return (short)ritornoEnum.NOERR;
		}

		/// <summary>
		/// Needs the centre (10, 20), the radius (40) and both angles (50, 51). Angles arrive in
		/// degrees; negative ones are lifted by 360 and then converted to radians, so -90 becomes
		/// 270 and then 4.712. A group 230 below zero marks the arc as mirrored.
		/// </summary>
		private short legge_arco()
        {
			short control_read=31;	/*x_centro,y_centro,raggio,angolo_inizio,angolo_fine*/
			float tmp;
            double tmpD;
			string strApp = "";

			while (control_read != 0)
            {
				l_cod();
				switch (codice)
                {
					case 10:	/* x_centro */
						ente[contatore_ente].f_1=(float)l_float();
						control_read&= ~1;
						break;
					case 20:	/* y_centro */
						ente[contatore_ente].f_2=(float)l_float();
						control_read&= ~2;
						break;
					case 30:
                        float ttt;

						ttt = (float)l_float();
						break;
					case 39:	/* spessore segmento: 1.5 mm */
						l_float();	
						break;
					case 40:	/* raggio */
						ente[contatore_ente].f_3=(float)l_float();
						control_read&= ~4;
						break;
					case 8:		/* layer */
						if (dxfReadLine(ref strApp) != 0) return (short)ritornoEnum.ERR18;
						break;
                    case 50:    /*angolo_inizio*/
                        tmpD = l_float();
						if (tmpD < 0)
							tmpD += 360;
						ente[contatore_ente].f_4 = (float)DEG_TO_RAD(tmpD);
						control_read&= ~8;
						break;
                    case 51:    /*angolo_fine*/
                        tmpD = l_float();
						if (tmpD < 0)
							tmpD += 360;
						ente[contatore_ente].f_5 = (float)DEG_TO_RAD(tmpD);
						control_read&= ~16;
						break;
                    case 230:							/* riflessione sull'asse y */
                        tmp=(float)l_double();
                        if(tmp < 0)	/* riflessione con assi invertiti: invertire i vaolri degli angoli */
                            ente[contatore_ente].invertX = 1;
                        else
                            ente[contatore_ente].invertX = 0;
						break;
                    case 62:	/* colore */
					case 100:	/* codice subclasse */
					case 210:
					case 220:		
					case 330:
							tmp=(float)l_float();
						break;
					default:
						dxfReadLine(ref strApp);
						break;
				}
				if (dxfReadErr != 0)
					return (short)ritornoEnum.ERR28;
			}
			// Order matters: converte_angoli fixes the direction and applies the mirror, and only
			// then can estremi_arco derive endpoints and tangents from the final centre and
			// angles.
			converte_angoli(contatore_ente);
			estremi_arco(contatore_ente);
			return (short)ritornoEnum.NOERR;
		}

		/// <summary>
		/// Works on a copy of the slot and writes it back at the end; only the centre and radius
		/// are required. The fixed angle pair turns the circle into a full-turn arc, which then
		/// goes through the same angle and endpoint steps as an arc.
		/// </summary>
		private short legge_cerchio()
        {
			short control_read = (short)(1+2+4);	/*x_centro,y_centro,raggio*/
			enteDxfT ente_tmp=ente[contatore_ente];
			string strApp = "";

			while (control_read != 0)
            {
				l_cod();
				switch (codice)
                {
					case 10:	/* x_centro */
						ente_tmp.f_1=(float)l_float();
						control_read&= ~1;
						break;
					case 20:	/* y_centro */
						ente_tmp.f_2=(float)l_float();
						control_read&= ~2;
						break;
					case 30:
                        float ttt;
						ttt = (float)l_float();
						break;
					case 39:	/* spessore segmento: 1.5 mm */
						l_float();	
						break;
					case 40:	/* raggio */
						ente_tmp.f_3=(float)l_float();
						control_read&= ~4;
						break;
					case 8:		/* layer */
						if (dxfReadLine(ref strApp) != 0) return (short)ritornoEnum.ERR18;
						break;
					case 62:	/* colore */
					case 100:	/* codice subclasse */
					case 210:
					case 220:		
					case 330:
                        float tmp;
                        tmp = (float)l_float();
						break;
					case 230:	/* riflessione sull'asse y */
						// Only a negative value sets the mirror; incrementa_contatore_enti already
						// cleared invertX for this slot.
						if (l_double() < 0) ente_tmp.invertX = 1;
						break;
					default:
						dxfReadLine(ref strApp); 
						break;
				}
				if (dxfReadErr != 0) return (short)ritornoEnum.ERR28;
			}
            ente_tmp.f_4 = ANGOLO_INIZIO_CERCHIO;
            ente_tmp.f_5 = ANGOLO_FINE_CERCHIO;
			
            ente[contatore_ente] = ente_tmp;
			converte_angoli(contatore_ente);
			estremi_arco(contatore_ente);
			return (short)ritornoEnum.NOERR;
		}

		/// <summary>
		/// Reads an old-style POLYLINE: its own pairs, then VERTEX records until SEQEND, each
		/// handed to legge_vertex, which appends one entity per span. Any other entity name inside
		/// the sequence returns ERR23. If the polyline is closed and its last vertex is not on the
		/// first, a closing span is added, straight when the last bulge is 0 and an arc otherwise.
		/// The vertex state is reset at the end.
		/// </summary>
		private short legge_polyline()
        {
			short cod_polyline,result;
			string strApp = "";

			flag_fine_lettura_polyline=DXF_FALSE;
			flag_polyline_chiusa=DXF_FALSE;
			contatore_vertex=0;

			while (flag_fine_lettura_polyline == DXF_FALSE)
            {
                if (l_cod() == (short)ritornoEnum.ERREOF) return (short)ritornoEnum.ERR28;
				cod_polyline=codice;

				switch (cod_polyline)
                {
					case 0:
						if (dxfReadLine(ref strApp) != 0) return (short)ritornoEnum.ERR18;
						if (strApp == "VERTEX")
                        {
							if ((result=legge_vertex())!=(short)ritornoEnum.NOERR) return result;
						} else if (strApp == "SEQEND") {
							flag_fine_lettura_polyline=DXF_TRUE;
						} else return (short)ritornoEnum.ERR23;
						break;
					case 70:
						// The flag value is read with l_cod, which parses the line as a number
						// into codice; bit 1 or bit 32 (0x21) marks the polyline as closed.
						if (l_cod() == (short)ritornoEnum.ERREOF) return (short)ritornoEnum.ERR28;
						if ((codice & 0x21)!=0)
						{
							flag_polyline_chiusa=DXF_TRUE;
						}
						break;
					case 8:		/* layer */
						if (dxfReadLine(ref strApp) != 0) return (short)ritornoEnum.ERR18;
						break;
					case 62:	/* colore */
					case 66:	/* primo record: fine sequenza VERTEX */
					case 210:
					case 220:		
					case 230:
					case 330:
					case 30:
					case 39:	
                        float tmp;
                        tmp=(float)l_float();
						break;
					default:
						dxfReadLine(ref strApp);
						break;
				}
			}
			// flag_polyline_chiusa == 0 means DXF_TRUE, that is, the polyline is closed.
			if (flag_polyline_chiusa == 0)
			{
                if (Abs(x_vertex_corrente - x_primo_vertex) > DXF_EPSILON ||
                    Abs(y_vertex_corrente - y_primo_vertex) > DXF_EPSILON)
                {
                    if (curvatura_vertex_precedente == 0)
                    {
                        if (incrementa_contatore_enti() == 0)
                        {
                            // Segment layout from the last vertex back to the first: y values in
                            // f_1/f_2 and x values in f_4/f_5.
                            ente[contatore_ente].f_1 = y_vertex_corrente;
                            ente[contatore_ente].f_2 = y_primo_vertex;
                            ente[contatore_ente].f_3 = 0;
                            ente[contatore_ente].f_4 = x_vertex_corrente;
                            ente[contatore_ente].f_5 = x_primo_vertex;

                            estremi_segmento(contatore_ente);
                        }

                    }
                    else
                    {
                        // Moving the current vertex onto the first makes converte_vertex_arco
                        // build the closing arc from the last vertex, whose bulge is still held in
                        // curvatura_vertex_precedente.
                        x_vertex_corrente = x_primo_vertex;
                        y_vertex_corrente = y_primo_vertex;

                        if ((result = converte_vertex_arco()) != (short)ritornoEnum.NOERR)
                        {
                            return result;
                        }
                    }
                }
			}
			resetta_vertex();
			return (short)ritornoEnum.NOERR;
		}

		/// <summary>
		/// Reads one VERTEX: x (10), y (20), an optional bulge (42) and its flag (70). It stops
		/// when all three values are read or at the next code 0. A code 0 before x and y returns
		/// ERR24; otherwise the code is pushed back so legge_polyline sees it. Once a previous
		/// vertex exists, the span from it is built as a segment or an arc, depending on the
		/// previous vertex's bulge. The current vertex then becomes the previous one.
		/// </summary>
		private short legge_vertex()
        {
			float tmp;
			short control_read;
			short passa_a_converte_vertex=1;
			short tipo_vertex=7;
			string strApp="";
			short result;

			control_read=0;
			curvatura_vertex_corrente=0;
			while (tipo_vertex != 0)
			{
				l_cod();
				switch (codice)
				{	case 10:	/* x */
						x_vertex_corrente=(float)l_float();
						tipo_vertex&= ~1;
						break;
					case 20:	/* y */
						y_vertex_corrente=(float)l_float();
						tipo_vertex&= ~2;
						break;
					case 42:	/* bulge */
						curvatura_vertex_corrente=(float)l_float();
						tipo_vertex&= ~4;
						break;
					case 70:	/* flag tipo vertex */
						control_read=l_short();
						break;
					case 0:
						// (tipo_vertex & ~4) == 0 means x and y are in; a missing bulge is allowed
						// and stays 0.
						if ((tipo_vertex & ~4)==0)	/*chiusura polyline: viene letto come falso vertice */
						{
							tipo_vertex=0;
							codiceGiaLetto=1;
						} else {
							return(short)ritornoEnum.ERR24;
						}
						break;
					case 8:		/* layer */
						if (dxfReadLine(ref strApp) != 0) return (short)ritornoEnum.ERR18;
						break;
					case 330:
						tmp=(float)l_float();
						break;
					case 30:
					case 38:
					case 39:
					case 40:
					case 41:
					case 48:
					case 50:
					case 62:	/* colore */
					case 71:	/* flag per polyface mesh */
					case 72:
					case 73:
					case 74:		
					case 210:
					case 220:
					case 230:
					case 100:	/* codice subclasse */
						dxfReadLine(ref strApp);
						break;
					default:
						dxfReadLine(ref strApp);
						break;
				}
				if (dxfReadErr != 0) return (short)ritornoEnum.ERR28;
			}
			if (control_read != PUNTO_CONTROLLO_SPLINE || passa_a_converte_vertex == 0)	/* i punti di controllo delle spline non vengono elaborati */
			{
				if (contatore_vertex == 0)
				{
					x_primo_vertex=x_vertex_corrente;
					y_primo_vertex=y_vertex_corrente;
				}
				// The first vertex only records itself; spans start with the second.
				if (x_vertex_precedente != VERTEX_NON_SETTATO) {	/* esiste un vertice precedente: converto il tratto */
					if (curvatura_vertex_precedente == 0)
                    {
						if ((result=converte_vertex_segmento(0)) != (short)ritornoEnum.NOERR)
						{
							return result;
						}
					} else {
						if ((result=converte_vertex_arco()) != (short)ritornoEnum.NOERR) return result;
					}
				}
				contatore_vertex++;
				x_vertex_precedente=x_vertex_corrente;
				y_vertex_precedente=y_vertex_corrente;
				curvatura_vertex_precedente=curvatura_vertex_corrente;
			}
			return (short)ritornoEnum.NOERR;
		}

		/// <summary>
		/// Reads an LWPOLYLINE, whose vertices are all inline pairs. Group 90 gives the vertex
		/// count and must come before the first vertex, otherwise ERR31. A vertex is taken as soon
		/// as both its 10 and 20 are read. Its bulge (42) follows it in the file, so when the next
		/// vertex completes, bulge still holds the outgoing bulge of the previous one; it is reset
		/// right after. A closed polyline whose ends differ gets a straight closing segment.
		/// </summary>
		private short legge_LwPolyline()
        {
			short result;
            string strApp = "";
            short compl_flag=0;
            short vertexReadCnt=0;
            short more_vertex = 3; // x/y
            double bulge = 0;

            flag_fine_lettura_polyline = DXF_FALSE;
			flag_polyline_chiusa=DXF_FALSE;
			contatore_vertex=0;

			while (flag_fine_lettura_polyline == DXF_FALSE)
			{
                if (l_cod() == (short)ritornoEnum.ERREOF) return (short)ritornoEnum.ERR28;

                switch (codice)
                {
                    case 90: // n. vertici
                        compl_flag = l_short();
                        break;
                    case 10:    // x
                        x_vertex_corrente = (float)l_float();
                        more_vertex &= ~(short)(1);
                        break;
                    case 20:    // y
                        y_vertex_corrente = (float)l_float();
                        more_vertex &= ~(short)(2);
                        break;
                    case 42:    // bulge
                        bulge = l_float();
                        break;
                    case 8:     // layer
                        if (dxfReadLine(ref strApp) != 0) return (short)ritornoEnum.ERR18;
                        break;
                    case 70:  // flag polyline aperta/chiusa
                        if (l_cod() == (short)ritornoEnum.ERREOF) return (short)ritornoEnum.ERR28;
                        if ((codice & 0X01) != 0)
                        {
                            flag_polyline_chiusa = DXF_TRUE;
                        }
                        break;
                    case 5:     // handle
                    case 6:     // type of line
                    case 38:    // quota
                    case 39:    // thickness
                    case 40:    // startw
                    case 41:    // endw
                    case 43:    // width
                    case 48:    // scale factor
                    case 50:    // rotation
                    case 62:    // color
                    case 66:    // vertices follow
                    case 71:    // n. vertici - mesh
                    case 72:    // n. vertici - mesh
                    case 73:    // n. vertici - mesh
                    case 74:    // n. vertici - mesh
                    case 75:    // curvtype
                    case 100:   // codici subclasse
                        dxfReadLine(ref strApp);
                        break;
                    default:
                        dxfReadLine(ref strApp);
                        break;
                }
                // Example with three vertices: the first only sets x_primo_vertex/y_primo_vertex,
                // the second and third each add one span, and vertexReadCnt reaching 3 ends the
                // loop.
                if (more_vertex == 0)
                {
                    if(compl_flag == 0)
                    {
                        return (short)ritornoEnum.ERR31;
                    }

                    vertexReadCnt++;
                    if (vertexReadCnt > 1)
                    {
                        if ((result = converte_vertex_segmento(bulge)) != (short)ritornoEnum.NOERR)
                        {
                            return result;
                        }
                    }
                    else
                    {
                        x_primo_vertex = x_vertex_corrente;
                        y_primo_vertex = y_vertex_corrente;
                    }
                    // Pairs of the entity that follow the last counted vertex are skipped later by
                    // cerca_enti.
                    if (vertexReadCnt >= compl_flag)
                        flag_fine_lettura_polyline = DXF_TRUE;
            
                    x_vertex_precedente = x_vertex_corrente;
                    y_vertex_precedente = y_vertex_corrente;

                    more_vertex = 3; // x/y
                    bulge = 0.0;

                }
            }
			if (flag_polyline_chiusa == 0)
			{
                if (Abs(x_vertex_corrente - x_primo_vertex) > DXF_EPSILON ||
                    Abs(y_vertex_corrente - y_primo_vertex) > DXF_EPSILON)
                {
                    if (incrementa_contatore_enti() == 0)
                    {
                        ente[contatore_ente].f_1 = y_vertex_corrente;
                        ente[contatore_ente].f_2 = y_primo_vertex;
                        ente[contatore_ente].f_3 = 0;
                        ente[contatore_ente].f_4 = x_vertex_corrente;
                        ente[contatore_ente].f_5 = x_primo_vertex;

                        estremi_segmento(contatore_ente);
                    }
                }
			}
			resetta_vertex();
			return(short)ritornoEnum.NOERR;
		}

        /// <summary>
        /// Parses text that uses a dot as decimal separator by first swapping the dot for the
        /// current culture's CurrencyDecimalSeparator. With a comma culture, "12.5" becomes "12,5"
        /// and parses to 12.5. Any failure, null input included, returns 0, so unparsable fields
        /// read as 0 rather than as errors.
        /// </summary>
        public static double ConvertiInDouble(string Value)
        {
            try
            {
                string punto = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                return double.Parse(Value.Replace(".", punto));
            }
            catch
            {
                return 0;
            }

        } 


		/// <summary>
		/// Reads the next line as a number. If the line can't be read the result is FLT_MAX;
		/// unparsable text gives 0 through ConvertiInDouble.
		/// </summary>
		private double l_float()
		{
			double result=3.40282346638528860e+38;
			string strApp = "";
        
			if (dxfReadLine(ref strApp) == 0)
            {
				try 
                {
					result = ConvertiInDouble(strApp);
				}
				catch
                {
					dxfReadErr=2;
				}
            }

			return result;
		}

		/// <summary>
		/// Same reading rules as l_float.
		/// </summary>
		private double l_double()
		{
			double result=3.40282346638528860e+38;
			string strApp = "";
        
			if (dxfReadLine(ref strApp) == 0)
            {
				try
                {
					result= ConvertiInDouble(strApp);
				}
				catch
                {
					dxfReadErr=2;
				}
            }

			return result;
		}

		/// <summary>
		/// Copies profiles fromProf to fromProf+numProf-1 of the 1-based tables into s as 0-based,
		/// contiguous profile and entity arrays. With a file name it allocates arrays of exact
		/// size; with null or empty it reuses the arrays of s, growing them only when the recorded
		/// allocation is too small. Each profile's first and last indices are running offsets, so
		/// profiles of 3 and 2 entities get 0..2 and 3..4. It always returns true.
		/// </summary>
		private bool enteToSag(ref Sagoma.shape_t s, short fromProf, int numProf,string dxfName)
        {
			int i,k,n_tot;
			Sagoma.ente_t []pEnte;
			Sagoma.prof_t []pProf;
			int j;

			n_tot=0;
			for(i = fromProf; i<fromProf+numProf; i++)
				n_tot+=profilo[i].ente_fine-profilo[i].ente_inizio+1;

			if(!String.IsNullOrEmpty(dxfName))// richiesta import
			{
				s.n_NumProf = numProf;
				s.n_NumEnti = s.n_NumEntiAlloc = n_tot;
				s.d_XPrim   = this.dimx_primitivo;
				s.d_YPrim   = this.dimy_primitivo;
				s.s_Filename= dxfName;
				s.p_Ente = new Sagoma.ente_t [s.n_NumEnti];
				s.p_Prof = new Sagoma.prof_t [s.n_NumProf];
			}
			else
			{
				if(numProf > s.n_NumProfAlloc) Array.Resize(ref s.p_Prof, numProf+1);
				s.n_NumProf = numProf;
				if(n_tot > s.n_NumEntiAlloc) Array.Resize(ref s.p_Ente, n_tot+10);
				s.n_NumEnti = n_tot;
			}
			j=0;
			k=0;
			for(i=fromProf, n_tot=0;i<fromProf+numProf;i++,j++) {	/* ciclo sui profili */
				s.p_Prof[j].n_NumEnti=profilo[i].ente_fine-profilo[i].ente_inizio+1;				
				// The cut type starts at 0; finalizzaSagoma sets it later.
				s.p_Prof[j].n_Tipo=0;
				s.p_Prof[j].n_PrimoEnte=n_tot;
				n_tot+=s.p_Prof[j].n_NumEnti;
				s.p_Prof[j].n_UltimoEnte=n_tot-1;
				pEnte=s.p_Ente;
				pProf=s.p_Prof;
				for(int ii=profilo[i].ente_inizio;ii<=profilo[i].ente_fine;ii++, k++)
				{	/* ciclo sugli enti */
					// Segments go to p_Retta with the same field mapping the readers use; anything
					// with a non-zero radius goes to p_Cerchio.
					if (ente[ii].f_3 == SEGMENTO)
					{
						pEnte[k].p_Retta.d_Raggio = ente[ii].f_3;
						pEnte[k].p_Retta.d_X1 = ente[ii].f_4;
						pEnte[k].p_Retta.d_Y1 = ente[ii].f_1;
						pEnte[k].p_Retta.d_X2 = ente[ii].f_5;
						pEnte[k].p_Retta.d_Y2 = ente[ii].f_2;
					} else {
						pEnte[k].p_Cerchio.d_Raggio = ente[ii].f_3;
						pEnte[k].p_Cerchio.d_Xc = ente[ii].f_1;
						pEnte[k].p_Cerchio.d_Yc = ente[ii].f_2;
						pEnte[k].p_Cerchio.d_As = ente[ii].f_4;
						pEnte[k].p_Cerchio.d_Ae= ente[ii].f_5;
					}					
				}

			}
			return true;
		}

		/// <summary>
		/// Reverse of enteToSag: loads the shape's entities into ente from index 1 in profile
		/// order, recomputing endpoints and tangents for each. contatore_ente and
		/// contatore_ente_max are set to the shape's entity count.
		/// </summary>
		private short sagToEnte(Sagoma.shape_t s)
        {
			int i,j;
			Sagoma.ente_t ss;
			ss = new Sagoma.ente_t();
			short ente_fine=1;
			
			contatore_ente_max=contatore_ente=(short)s.n_NumEnti;
			for(i = 0; i<s.n_NumProf; i++) {	/* ciclo sui profili */
                for(j = s.p_Prof[i].n_PrimoEnte; j <= s.p_Prof[i].n_UltimoEnte; j++)
                {	/* ciclo sugli enti */
					ss= s.p_Ente[j];
					if (conv.sagInfoIsRetta(ss))
                    {
						ente[ente_fine].f_3 = (float)ss.p_Retta.d_Raggio;
						ente[ente_fine].f_4 = (float)ss.p_Retta.d_X1;
						ente[ente_fine].f_1 = (float)ss.p_Retta.d_Y1;
						ente[ente_fine].f_5 = (float)ss.p_Retta.d_X2;
						ente[ente_fine].f_2 = (float)ss.p_Retta.d_Y2;
						estremi_segmento(ente_fine);
					} else {
						ente[ente_fine].f_3 = (float)ss.p_Cerchio.d_Raggio;
						ente[ente_fine].f_1 = (float)ss.p_Cerchio.d_Xc;
						ente[ente_fine].f_2 = (float)ss.p_Cerchio.d_Yc;
						ente[ente_fine].f_4 = (float)ss.p_Cerchio.d_As;
						ente[ente_fine].f_5= (float)ss.p_Cerchio.d_Ae;
						estremi_arco(ente_fine);
					}

					ente_fine++;
				}
			}
			return (short)ritornoEnum.NOERR;

		}

		/// <summary>
		/// Sets the tangent headings at both ends of an arc, perpendicular to the radius: +π/2 when
		/// f_4 &lt; f_5 (counter-clockwise), -π/2 otherwise. Example: a counter-clockwise arc
		/// starting at angle 0 leaves heading π/2, straight up.
		/// </summary>
		private void calcola_c_archi(int i)
        {
			if (ente[i].f_4 < ente[i].f_5)
            {
				ente[i].c_inizio= (float) (ente[i].f_4+PIGRECO1_2);
				ente[i].c_fine = (float) (ente[i].f_5+PIGRECO1_2);
			} else {
				ente[i].c_inizio= (float) (ente[i].f_4-PIGRECO1_2);
				ente[i].c_fine = (float) (ente[i].f_5-PIGRECO1_2);
			}
			return;
		}

		/// <summary>
		/// Chooses a first profile, then links the rest greedily by nearest end, using squared
		/// distances. The first pass takes each profile j except the last and finds the smallest of
		/// four endpoint distances over every profile k, j included. It keeps the j with the
		/// largest such minimum, signed negative when a comparison measured from j's last entity
		/// won. If that maximum exceeds 1, that profile starts the order. Otherwise the profile
		/// whose start or end lies nearest a side of the limits rectangle starts it.
		/// </summary>
		private void riordinaProfili()
        {
			double dist,min_dist = 0;
			int next_prof=1;
			int min_prof = 1;
			double dist_assoluta;
			int prof_piu_vicino;

			min_prof = 1;
			min_dist = 0;
			descrProfT prof_app;
			for (int j=1; j < contatore_profilo; j++)
			{
				dist_assoluta = DBL_MAX;
				for (int k = 1; k <= contatore_profilo; k++)
				{
					if ((dist=distProfII(j,k)) < dist_assoluta)	/* inizio - inizio */
                    {
						dist_assoluta = dist;
						next_prof = 1;
					}
					if ((dist=distProfIF(j,k)) < dist_assoluta)	/* inizio - fine */
                    {
						dist_assoluta = dist;
						next_prof = 1;
					}
					if ((dist=distProfFI(j,k)) < dist_assoluta)	/* fine - inizio */
                    {
						dist_assoluta = dist;
						next_prof = -1;
					}
					if ((dist=distProfFF(j,k)) < dist_assoluta)	/* fine - fine */
                    {
						dist_assoluta = dist;
						next_prof =-1;
					}
				}
				if (dist_assoluta > min_dist)
				{
					/* massimo tra le distanze minime */
					min_dist = dist_assoluta;
					min_prof = next_prof*j;
				}
			}
			// Example: if the best minimum is 4 (a gap of 2 units) and a comparison from profile
			// 3's end won, min_prof is -3, so profile 3 is reversed and moved to slot 1.
			if (min_dist > 1)
				prof_piu_vicino = min_prof;
			else 
            {
				/* profilo con estremo piů vicino allo spigolo in basso a sinistra */
				dist_assoluta = DBL_MAX;
                prof_piu_vicino=1;	// prendo il primo
				for (int j=1;j <= contatore_profilo;j++)
				{
					// Compares the start of each profile's first entity and the end of its last
					// entity with the limits rectangle; a win by an end is recorded as -j.
					if((dist=distInizEntePrim(profilo[j].ente_inizio)) < dist_assoluta)
					{
						dist_assoluta = dist;
						prof_piu_vicino = j;
					}
					if((dist = distFineEntePrim(profilo[j].ente_fine)) < dist_assoluta)
					{
						dist_assoluta = dist;
						prof_piu_vicino = -j;
					}
				}
			}
			if (prof_piu_vicino < 0)			/* rovescio il profilo se l'estremo piů vicino e' la fine dell'ultimo tratto */
			{
				prof_piu_vicino = -prof_piu_vicino;
				rovesciaProfilo((short)prof_piu_vicino);
			}
			/* metto il profilo piů vicino come primo */
			if (prof_piu_vicino > 1)
			{
				prof_app = profilo[1];
				profilo[1] = profilo[prof_piu_vicino];
				profilo[prof_piu_vicino] = prof_app;
			}
			// Greedy chaining: for each placed profile j, the later profile whose start or end is
			// nearest to j's end is reversed if its end was nearer, then swapped into slot j+1.
			for (int j=1;j < contatore_profilo;j++)
			{
				dist_assoluta = DBL_MAX;
				for (int k=j+1;k<=contatore_profilo;k++)
				{
					if ((dist=distProfFI(j,k)) < dist_assoluta)	/* fine - inizio */
                    {
						dist_assoluta = dist;
						prof_piu_vicino = k;
					}
					if ((dist=distProfFF(j,k)) < dist_assoluta)	/* fine - fine */
                    {
						dist_assoluta = dist;
						prof_piu_vicino = -k;
					}
				}
				/* rovesciamento del profilo k */
				if (prof_piu_vicino < 0)
				{
					prof_piu_vicino = -prof_piu_vicino;
					rovesciaProfilo(prof_piu_vicino);
				}
				if (prof_piu_vicino != j+1)
				{
					prof_app = profilo[j+1];
					profilo[j+1] = profilo[prof_piu_vicino];
					profilo[prof_piu_vicino] = prof_app;
				}
			}
		}

		/// <summary>
		/// Squared distance from the end of p1's first entity to the start of p2's first entity.
		/// </summary>
		private double distProfII(int p1,int p2)
		{
		
			enteDxfT p2_app;
			double delta_dist;
			double dist;
			enteDxfT p1_app;
			p1_app = ente[profilo[p1].ente_inizio];
			p2_app = ente[profilo[p2].ente_inizio];
			delta_dist = p2_app.x_inizio-p1_app.x_fine;
			dist = delta_dist*delta_dist;
			delta_dist = p2_app.y_inizio-p1_app.y_fine;
			dist+=delta_dist*delta_dist;
			return dist;
		}

		/// <summary>
		/// Squared distance between the end of p1's first entity and the end of p2's last entity;
		/// an exception inside is swallowed and gives 0.
		/// </summary>
		private double distProfIF(int p1,int p2)
		{
			enteDxfT p2_app;
			double delta_dist;
			double dist=0;
			enteDxfT p1_app;
			p1_app = ente[profilo[p1].ente_inizio];
			try {
				p2_app = ente[profilo[p2].ente_fine];
				delta_dist = p2_app.x_fine-p1_app.x_fine;
				dist = delta_dist*delta_dist;
				delta_dist = p2_app.y_fine-p1_app.y_fine;
				dist+=delta_dist*delta_dist;
			} catch {
				int p=p2;
			}
			return dist;
		}
		/// <summary>
		/// Squared distance from the end of p1's last entity to the start of p2's first entity.
		/// </summary>
		private double distProfFI(int p1,int p2)
		{
			enteDxfT p2_app;
			double delta_dist;
			double dist;
			enteDxfT p1_app;
			p1_app = ente[profilo[p1].ente_fine];
			p2_app = ente[profilo[p2].ente_inizio];
			delta_dist = p2_app.x_inizio-p1_app.x_fine;
			dist = delta_dist*delta_dist;
			delta_dist = p2_app.y_inizio-p1_app.y_fine;
			dist+=delta_dist*delta_dist;
			return dist;
		}
		/// <summary>
		/// Squared distance between the ends of both profiles' last entities.
		/// </summary>
		private double distProfFF(int p1,int p2)
		{
			enteDxfT p2_app;
			double delta_dist;
			double dist;
			enteDxfT p1_app;
			p1_app = ente[profilo[p1].ente_fine];
			p2_app = ente[profilo[p2].ente_fine];
			delta_dist = p2_app.x_fine-p1_app.x_fine;
			dist = delta_dist*delta_dist;
			delta_dist = p2_app.y_fine-p1_app.y_fine;
			dist+=delta_dist*delta_dist;
			return dist;
		}



		/// <summary>
		/// Reverses a profile in place; its index range in profilo does not change.
		/// </summary>
		private void rovesciaProfilo(int prof)
		{
			int p_ini,p_fine;
			p_ini=profilo[prof].ente_inizio;
			p_fine=profilo[prof].ente_fine;
			rovesciaEnti(p_ini,p_fine);	/* rovescio l'ordine degli enti */
			return;
		}

		/* parametri riordinati! */
		private void rovesciaEnti(int from, int to)
		{
			// Walks inward from both ends, flipping each entity's direction and swapping the pair,
			// so the run is traversed backwards. Example: for 3..5, entities 3 and 5 are flipped
			// and swapped, then from and to meet at 4, which is flipped alone.
			for(;from<to;from++,to--)
            {
				rovesciaEnte(from);
				rovesciaEnte(to);
				enteDxfT swap=ente[from];
				ente[from]=ente[to];
				ente[to]=swap;
			}
			if(from==to)
            {
				rovesciaEnte(from);
			}	
		}

		/* distanza fra l'inizio dell'ente i e l'estremo piů vicino dll'area di lavoro (il primitivo) */
		private double distInizEntePrim(int i)
		{
			// Distance to the nearest side of the x_min..x_max × y_min..y_max rectangle:
			// min of x-x_min, y-y_min, x_max-x, y_max-y. Example: point (3,40) in 0..100×0..50 gives 3.
			double min_dist = Min(ente[i].x_inizio - x_min, ente[i].y_inizio - y_min);
			if (x_max - ente[i].x_inizio < min_dist)
				min_dist = x_max - ente[i].x_inizio;
			if (y_max - ente[i].y_inizio < min_dist)
				min_dist = y_max - ente[i].y_inizio;
			return min_dist;
		}
		/// <summary>
		/// Same as distInizEntePrim but for the end point; the result is negative when the point
		/// lies outside the limits.
		/// </summary>
		private double distFineEntePrim(int i)
		{
			double min_dist = Min(ente[i].x_fine - x_min, ente[i].y_fine - y_min);
			if (x_max - ente[i].x_fine < min_dist)
				min_dist = x_max - ente[i].x_fine;
			if (y_max - ente[i].y_fine < min_dist)
				min_dist = y_max - ente[i].y_fine;
			return min_dist;
		}
		/// <summary>
		/// Chains entities into profiles by reordering ente in place. Each profile opens at the
		/// next unused slot and grows by moving the best touching entity into the slot after its
		/// current end. When nothing more touches, the chain so far is reversed and grown once more
		/// from its former start, so a profile can extend both ways. Touching means entiContigui: a
		/// squared gap under delta_xy_2 and a tangent jump under maxDeltaZ, possibly after flipping
		/// the candidate.
		/// </summary>
		private void riordinaEnti()
        {
			int j,ii;
			int i = 0;

			contatore_profilo = 0;
            // With the fixed 0.5 this is 0.25.
            delta_xy_2 = maxDeltaXY * maxDeltaXY;

			while (i < contatore_ente_max)
			{
				if ((++contatore_profilo) > N_MAX_PROFILI)
                {
					contatore_profilo--;	
					return;
				}
				i++;
				int j_iniz = i;
				ii=i;
				profilo[contatore_profilo].ente_inizio = i;
				int primo = 0;

                while (true)
                {

                    j = i + 1;
                    while (j <= contatore_ente_max)
                    {

                        double currMin = DBL_MAX;
                        int nextEnt = 0;

                        // ordinamento enti adiacenti quando la sequenza e` incoerente
                        double deltaXY_2_save;
                        
                        // A quick first try uses a squared gap of 0.01, that is 0.1 units. It
                        // checks the entity that followed or preceded the last one taken in file
                        // order (ii ± 1), so drawings already in order keep their sequence. The
                        // normal tolerance is restored right after.
                        deltaXY_2_save = delta_xy_2;
                        delta_xy_2 = 0.01;
                        if (ii + 1 <= contatore_ente_max && entiContigui(i, ii + 1))
                        {
                            nextEnt = ii + 1;
                        }
                        else if (ii - 1 > i)
                        {
                            if (entiContigui(i, ii - 1))
                                nextEnt = ii - 1;
                        }
                        delta_xy_2 = deltaXY_2_save;

                        // Otherwise the remaining entity whose start or end is nearest to the
                        // chain's end is picked by squared distance, and entiContigui then decides
                        // whether it really touches.
                        if (nextEnt == 0)
                        {
                            // ricerca dell'ente aggiacente
                            for (int iii = i + 1; iii <= contatore_ente_max; iii++)
                            {
                                double currDist;
                                if ((currDist = calcDistQuadFI(i, iii)) < currMin)
                                {
                                    currMin = currDist;
                                    nextEnt = iii;
                                }
                                if ((currDist = calcDistQuadFF(i, iii)) < currMin)
                                {
                                    currMin = currDist;
                                    nextEnt = iii;
                                }

                            }
                        }
                        j = nextEnt;
                        if (entiContigui(i, j))
                        {
                            i++;
                            ii = j;
                            // The chosen entity moves into slot i, and ii remembers its old index
                            // for the next quick try.
                            swapEnti(i, j);
                            j = i + 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (primo != 0)
                    {
                        break;
                    }
                    // Reversing the chain makes its former start the current end; primo limits
                    // this second pass to one.
                    rovesciaEnti(j_iniz, i);
                    primo = 1;
                }
				
					profilo[contatore_profilo].ente_fine = i;

			}
		}

		/// <summary>
		/// Copies the segment layout into start and end points and gives both ends the same
		/// heading, atan2 of the direction; (0,0)-(0,5), for example, gets π/2.
		/// </summary>
		private void estremi_segmento(int i)
		{
			ente[i].x_inizio=ente[i].f_4;
			ente[i].y_inizio=ente[i].f_1;
			ente[i].x_fine=ente[i].f_5;
			ente[i].y_fine=ente[i].f_2;
			ente[i].c_inizio=ente[i].c_fine=(float)Atan2(ente[i].y_fine-ente[i].y_inizio,ente[i].x_fine-ente[i].x_inizio);
		}

		/// <summary>
		/// In counter-clockwise mode, which inizializza_variabili sets, an arc crossing angle 0 has
		/// its start moved down one turn so that start &lt; end; 350° to 10° becomes -0.175 to
		/// 0.175 rad. A mirrored arc then has its centre x negated and its angles reflected and
		/// swapped: start becomes π - end and end becomes π - start.
		/// </summary>
		private void converte_angoli(int i)
		{
			if (flag_archi == ARCHI_ANTIORARI)
				if (ente[i].f_4 > 0 && ente[i].f_5 >= 0 && ente[i].f_4 > ente[i].f_5)
					ente[i].f_4= (float) (ente[i].f_4-PIGRECO2);

			if(ente[i].invertX != 0)
			{
				ente[i].f_1*=(-1.0f);

				/* inverto come se gli archi fossero orari */
				float tmp_float= (float) (PIGRECO-ente[i].f_4);
				ente[i].f_4=(float) (PIGRECO-ente[i].f_5);
				ente[i].f_5=tmp_float;
			}
		}

		/// <summary>
		/// Endpoints are centre + radius·(cos, sin) at the start and end angles; centre (0,0),
		/// radius 2 and angles 0 and π/2 give (2,0) and (0,2). calcola_c_archi then sets the
		/// tangents.
		/// </summary>
		private void estremi_arco(int i)
		{
			enteDxfT ente_app=ente[i];
			ente_app.x_fine=(float)(ente_app.f_1+ente_app.f_3*Cos(ente_app.f_5));
			ente_app.y_fine=(float)(ente_app.f_2+ente_app.f_3*Sin(ente_app.f_5));
			ente_app.x_inizio=(float)(ente_app.f_1+ente_app.f_3*Cos(ente_app.f_4));
			ente_app.y_inizio=(float)(ente_app.f_2+ente_app.f_3*Sin(ente_app.f_4));
			ente[i]=ente_app;
			calcola_c_archi(i);
		}

		/// <summary>
		/// Scans HEADER pairs for $LIMMIN and $LIMMAX, reading each point into x_min/y_min or
		/// x_max/y_max, until both are read or a code 0 ends the header. It returns NOERR in both
		/// cases, so success does not mean the limits were found.
		/// </summary>
		private short determina_primitivo()
        {
			short result;
			string strApp="";

			while ((flag_vertice_inf_sin==DXF_FALSE) || (flag_vertice_sup_dx==DXF_FALSE)) 
			{
                if (l_cod() == -1) return (short)ritornoEnum.ERR28;
                if (dxfReadLine(ref strApp) != 0) return (short)ritornoEnum.ERR18;

				if (codice == 0)	/* fine HEADER */
                {
					return (short)ritornoEnum.NOERR;
				}

				if (strApp == "$LIMMIN")
                {
					if ((result = legge_vertice_inf_sin()) != 0) return result;
					flag_vertice_inf_sin = DXF_TRUE;
				}
				else if (strApp == "$LIMMAX")
                {
					if ((result=legge_vertice_sup_dx()) != 0) return result;
					flag_vertice_sup_dx = DXF_TRUE;
				}
			}
            return (short)ritornoEnum.NOERR;
		}

		/// <summary>
		/// Expects only the 10 and 20 pairs after $LIMMIN; any other code returns ERR21.
		/// </summary>
		private short legge_vertice_inf_sin()
        {
			short control_read;
			control_read=1+2;	/* x,y is requested */
			while (control_read > 0)
            {
				l_cod();
				switch (codice)
                {
					case 10:	/* x */
						x_min=(float)l_float();
						control_read&= ~1;
						break;
					case 20:	/* y */
						y_min=(float)l_float();
						control_read&= ~2;
						break;
					default:
						return (short)ritornoEnum.ERR21;
				}
				if (dxfReadErr != 0) return (short)ritornoEnum.ERR28;
			}
			return (short)ritornoEnum.NOERR;
		}

		/// <summary>
		/// Expects only the 10 and 20 pairs after $LIMMAX; any other code returns ERR22.
		/// </summary>
		private short legge_vertice_sup_dx()
        {
			short control_read;
			control_read=1+2;	/* x,y is requested */
			while (control_read > 0)
            {
				l_cod();
				switch (codice)
                {
					case 10:	/* x */
						x_max=(float)l_float();
						control_read&= ~1;
						break;
					case 20:	/* y */
						y_max=(float)l_float();
						control_read&= ~2;
						break;
					default:
						return (short)ritornoEnum.ERR22;
				}
				if (dxfReadErr != 0 ) return (short)ritornoEnum.ERR28;
			}
			return (short)ritornoEnum.NOERR;
		}

		/// <summary>
		/// Squared distance from the end of j to the start of i; (1,1) to (4,5), for example, gives
		/// 25.
		/// </summary>
		private double calcDistQuadFI(int j,int i)
		{
			double delta_dist;
			double dist;
			delta_dist=ente[i].x_inizio-ente[j].x_fine;
			dist=delta_dist*delta_dist;
			delta_dist=ente[i].y_inizio-ente[j].y_fine;
			dist+=delta_dist*delta_dist;
			return(dist);
		}
		private double calcDistQuadII(short j,short i)
		{
			double delta_dist;
			double dist;
			delta_dist=ente[i].x_inizio-ente[j].x_inizio;
			dist=delta_dist*delta_dist;
			delta_dist=ente[i].y_inizio-ente[j].y_inizio;
			dist+=delta_dist*delta_dist;
			return(dist);
		}
		/// <summary>
		/// Squared distance between the end of j and the end of i.
		/// </summary>
		private double calcDistQuadFF(int j,int i)
		{
			double delta_dist;
			double dist;
			delta_dist=ente[i].x_fine-ente[j].x_fine;
			dist=delta_dist*delta_dist;
			delta_dist=ente[i].y_fine-ente[j].y_fine;
			dist+=delta_dist*delta_dist;
			return(dist);
		}

		/// <summary>
		/// Decides whether entity i can follow j. If i's end is nearer to j's end than i's start
		/// is, and within tolerance, i is flipped in place first; the flip stays even when the
		/// function then returns false. i follows when the squared gap is under delta_xy_2 and the
		/// heading jump from j into i is under maxDeltaZ.
		/// </summary>
		private bool entiContigui(int j,int i)
		{
			double dist_2_I=calcDistQuadFI(j,i);
			double dist_2_F=calcDistQuadFF(j,i);
            if (dist_2_F < dist_2_I && dist_2_F < delta_xy_2)
            {
                rovesciaEnte(i);
				dist_2_I=dist_2_F;
			}
            if(dist_2_I < delta_xy_2)
            {
                if (Abs(calcola_salto_di_c(j, i)) < maxDeltaZ)
                {
                    return (true);
                }
			}
			return (false);
		}

		/// <summary>
		/// Variant that compares the two starts as the alternative; it flips i and returns 1 or 0.
		/// </summary>
		private double entiContiguiPrimoLibero(short i,short j)
		{
			double dist_2_I=calcDistQuadFI(i,j);
			double dist_2_F=calcDistQuadII(i,j);
            if (dist_2_F < dist_2_I && dist_2_F < delta_xy_2)
			{
				rovesciaEnte(i);
				dist_2_I=dist_2_F;
			}
            if (dist_2_I < delta_xy_2)
			{
				if(Abs(calcola_salto_di_c(i,j)) < maxDeltaZ)
				{
					return(1);
				} 
			}
			return(0);
		}

		/// <summary>
		/// Reverses one entity's direction. A segment swaps its end points; an arc swaps its start
		/// and end angles, which also flips f_4 &lt; f_5 and so its turning sense. The derived
		/// points and headings are then recomputed.
		/// </summary>
		private void rovesciaEnte(int i)
		{
			if (ente[i].f_3 == SEGMENTO)
            {
				conv.swap_float(ref ente[i].f_4, ref ente[i].f_5);
				conv.swap_float(ref ente[i].f_1, ref ente[i].f_2);
				estremi_segmento(i);
			} else {
				conv.swap_float(ref ente[i].f_4, ref ente[i].f_5);
				estremi_arco(i);
			}
		}

		/// <summary>
		/// Heading change from i's exit to j's entry, wrapped by one turn when within 0.5 of ±2π.
		/// Example: c_fine 3.1 and c_inizio -3.1 give 6.2, above 5.783, so the result is -0.083. A
		/// difference such as π is left as it is.
		/// </summary>
		private double calcola_salto_di_c(int i,int j)
        {
			double tmp_salto;
			tmp_salto=ente[i].c_fine-ente[j].c_inizio;
			if (tmp_salto >= (PIGRECO2-DELTA_CALCOLO_RAD))
				tmp_salto-= PIGRECO2;
			else if(tmp_salto <= (-(PIGRECO2-DELTA_CALCOLO_RAD)))
				tmp_salto+= PIGRECO2;
			return tmp_salto;
		}

		/*void cnv::resetta_vertex()**
		***
		*/
		private void resetta_vertex()
		{
			// Marks all vertex positions unset; legge_vertex then treats the next vertex as the
			// first of a polyline.
			x_primo_vertex= VERTEX_NON_SETTATO;
			y_primo_vertex= VERTEX_NON_SETTATO;
			x_vertex_precedente= VERTEX_NON_SETTATO;
			y_vertex_precedente= VERTEX_NON_SETTATO;
			x_vertex_corrente= VERTEX_NON_SETTATO;
			y_vertex_corrente= VERTEX_NON_SETTATO;
		}

        /*void cnv::converte_vertex_segmento()**
		***
		** info: se non č possibile aggiungere altri enti esce scaricando i precedenti
		*/
		private short converte_vertex_segmento(double bulge)
		{
			// Builds the span from the previous vertex to the current one, as an arc when bulge is
			// non-zero and as a segment otherwise. Spans shorter than DXF_EPSILON add nothing. If
			// the table is full, the polyline is ended and marked open so no closing span is
			// tried, and the warning is returned.
			double dist;
			short result=0;

			dist = (double)Sqrt(
				(x_vertex_precedente-x_vertex_corrente)*
				(x_vertex_precedente-x_vertex_corrente)+
				(y_vertex_precedente-y_vertex_corrente)*
				(y_vertex_precedente-y_vertex_corrente));

            if (dist < DXF_EPSILON)
            {
                return((short)ritornoEnum.NOERR);
            }

            if ((result = incrementa_contatore_enti()) == 0)
            {
                if (bulge != 0)
                {
                    // calcolo dei dati del segmento con 
                    // bulge diverso da 0
                    double raggioArco, deltaArco;
                    double ang1, ang2, bisang, centTemp, x0, y0, x3, y3, mang;

                    // The bulge is the tangent of a quarter of the included angle, so the angle is
                    // 4·atan|bulge| and the radius is half the chord over the sine of half that
                    // angle. Example: prev (0,0), cur (10,0), bulge 1 give angle π, radius 5,
                    // centre offset 5·cos(π/2) ≈ 0, centre (5,0), start angle π and end angle 2π.
                    deltaArco = 4 * Abs(Atan(bulge));
                    raggioArco = dist / 2 / Sin(deltaArco / 2);

                    ang1 = Atan2(y_vertex_corrente - y_vertex_precedente, x_vertex_corrente - x_vertex_precedente);
                    x0 = x_vertex_precedente + (dist / 2) * Cos(ang1);
                    y0 = y_vertex_precedente + (dist / 2) * Sin(ang1);

                    // A positive bulge puts the centre left of the chord and sweeps
                    // counter-clockwise (end = start + angle). A negative one puts it right and
                    // gives end < start, which calcola_c_archi reads as clockwise.
                    if (bulge > 0)
                        bisang = ang1 + PIGRECO1_2;
                    else
                        bisang = ang1 - PIGRECO1_2;

                    centTemp = raggioArco * Cos(deltaArco / 2);
                    x3 = x0 + centTemp * Cos(bisang);
                    y3 = y0 + centTemp * Sin(bisang);
                    mang = Atan2(y_vertex_precedente - y3, x_vertex_precedente - x3);

                    if (bulge > 0)
                        ang2 = mang + deltaArco;
                    else
                        ang2 = mang - deltaArco;

                    ente[contatore_ente].f_1 = (float)x3;
                    ente[contatore_ente].f_2 = (float)y3;
                    ente[contatore_ente].f_3 = (float)raggioArco;
                    ente[contatore_ente].f_4 = (float)mang;
                    ente[contatore_ente].f_5 = (float)ang2;
                    estremi_arco(contatore_ente);
                }
                else
                {
                    ente[contatore_ente].f_1 = y_vertex_precedente;
                    ente[contatore_ente].f_2 = y_vertex_corrente;
                    ente[contatore_ente].f_3 = SEGMENTO;
                    ente[contatore_ente].f_4 = x_vertex_precedente;
                    ente[contatore_ente].f_5 = x_vertex_corrente;
                    estremi_segmento(contatore_ente);
                }
            }
            else
            {
                flag_fine_lettura_polyline = DXF_TRUE;
                flag_polyline_chiusa = DXF_FALSE;
            }

			return result;
		}

		/*void cnv::converte_vertex_arco()**
		***
		** info: converte il tratto fra il vertice precedente e il corrente in un arco,
		** usando la curvatura (bulge) del vertice precedente.
		*/
		private short converte_vertex_arco()
		{
			// A repeated vertex with the same bulge adds nothing. If the table is full, the
			// polyline is ended and marked open.
			double raggio, delta;
			double delta_andata, delta_ritorno;
			double cord, cord_2;
			double dist_centro;
			double dx, dy;
			double centro_x_app, centro_y_app, centro_x, centro_y;
			double alfa_next;
			double alfa_iniz, alfa_fin;
			short result=0;
			alfa_next = 0;

            if (Abs(x_vertex_precedente - x_vertex_corrente) < DXF_EPSILON &&
                   Abs(y_vertex_precedente - y_vertex_corrente) < DXF_EPSILON &&
                   Abs(curvatura_vertex_precedente - curvatura_vertex_corrente) < DXF_EPSILON)
            {
                return ((short)ritornoEnum.NOERR);
            }

            if ((result = incrementa_contatore_enti()) != 0)
            {
                flag_fine_lettura_polyline = DXF_TRUE;
                flag_polyline_chiusa = DXF_FALSE;
            }
            else
            {
			    // delta keeps the sign of the bulge, while the radius uses its absolute value.
			    // Example: prev (0,0), cur (10,0), bulge 0.5 give delta 1.855 and radius 5/0.8 =
			    // 6.25. The centre distance is 6.25·0.6 = 3.75, so the centre is (5,3.75) and the
			    // angles run from -2.498 to -0.644.
			    delta=4*Atan(curvatura_vertex_precedente);
			    delta_ritorno=delta/2;
			    dx = x_vertex_corrente - x_vertex_precedente;
			    dy = y_vertex_corrente - y_vertex_precedente;
			    cord=utilSqrt(dx*dx+dy*dy);
                cord_2=cord/2.0;
			    raggio= Abs(cord_2/Sin(delta_ritorno));

			    delta_andata=Atan2(dy,dx);
			    dist_centro=raggio*Cos(delta_ritorno);
                centro_x_app = (x_vertex_corrente + x_vertex_precedente) / 2.0;
                centro_y_app = (y_vertex_corrente + y_vertex_precedente) / 2.0;

			    // A positive bulge offsets the centre at +π/2 from the chord direction and a
			    // negative one at -π/2. For |bulge| > 1, cos(delta/2) is negative, so the centre
			    // lands on the other side and the arc is the larger one.
			    if(delta != PIGRECO)
                {
                    if((curvatura_vertex_precedente > 0)  ||
                       (curvatura_vertex_precedente < 0) && (delta > PIGRECO))
                        alfa_next = delta_andata + PIGRECO1_2;
                    else if((curvatura_vertex_precedente < 0) && (delta < PIGRECO)  ||
                            (curvatura_vertex_precedente > 0) && (delta > PIGRECO))
                        alfa_next = delta_andata - PIGRECO1_2;
                }

                centro_x = centro_x_app + dist_centro*Cos(alfa_next);
                centro_y = centro_y_app + dist_centro*Sin(alfa_next);

                alfa_iniz = Atan2(y_vertex_precedente-centro_y,x_vertex_precedente-centro_x);
                alfa_fin = Atan2(y_vertex_corrente-centro_y,x_vertex_corrente-centro_x);
                // Angles are adjusted so that a negative bulge gives start > end (clockwise) and a
                // positive one start < end (counter-clockwise), matching calcola_c_archi.
                if(curvatura_vertex_precedente<0)
                {
                    if(alfa_iniz<alfa_fin) alfa_iniz+=PIGRECO2;
                }
                else
                {
                    if(alfa_iniz>alfa_fin) alfa_fin+=PIGRECO2;
                }

                ente[contatore_ente].f_1=(float) centro_x;
                ente[contatore_ente].f_2=(float) centro_y;
                ente[contatore_ente].f_3=(float) raggio;
                ente[contatore_ente].f_4=(float) alfa_iniz;
                ente[contatore_ente].f_5=(float) alfa_fin;
                estremi_arco(contatore_ente);
            }

            return(result);
		} // end converti_vertex_arco

		/// <summary>
		/// Claims the next ente slot and clears its mirror flag. At N_MAX_ENTI it claims nothing,
		/// ends the reading of entities and returns WARNING1; callers treat that as "stop", and
		/// leggiDxf treats it as success.
		/// </summary>
		private short incrementa_contatore_enti()
        {
			short result=0;
	
			if (contatore_ente == N_MAX_ENTI)
			{
				flag_fine_lettura_sagoma=DXF_TRUE;
				result=(short)ritornoEnum.WARNING1;
			}
			else
			{
				contatore_ente++;
				try
				{
					ente[contatore_ente].invertX=0;
				}
				catch
				{
					int max = contatore_ente;
				}
			}
			return result;
		}

		private void swapEnti(int e1,int e2)
        {
			if (e1 != e2)
			{
				enteDxfT tmp = ente[e1];
				ente[e1] = ente[e2];
				ente[e2] = tmp;
			}
			return;
		}

		/// <summary>
		/// Multiplies every stored length by ratio: all four coordinates of a segment, the centre
		/// and radius of an arc (angles unchanged), and the derived endpoints. Headings need no
		/// change under uniform scaling.
		/// </summary>
		private void dxfScaleEnti(double ratio)
        {
			for (int j=1;j<=contatore_ente_max;j++)
            {
				if (ente[j].f_3 == SEGMENTO)
                {
					ente[j].f_1*= (float)ratio;	/* conversione coordinate disegno-schermo */
					ente[j].f_2*= (float)ratio;
					ente[j].f_4*= (float)ratio;
					ente[j].f_5*= (float)ratio;
				} else {
					ente[j].f_1*= (float)ratio;	/* conversione coordinate disegno-schermo */
					ente[j].f_2*= (float)ratio;
					ente[j].f_3*= (float)ratio;
				}
				ente[j].x_inizio*= (float)ratio;
				ente[j].y_inizio*= (float)ratio;
				ente[j].x_fine*= (float)ratio;
				ente[j].y_fine*= (float)ratio;
			}
		}

		private short dxfDatSortShape(ref Sagoma.shape_t s)
        {
			short result=(short)ritornoEnum.NOERR;
			if (inizializza_variabili())
				return -1;

			sagToEnte(s);
			riordinaEnti();
			riordinaProfili();
			
			// A null name makes enteToSag reuse, and grow if needed, the shape's own arrays.
			if (!enteToSag(ref s, 1, contatore_profilo, null))
			    result = -1;
			
			return result;
		}

		private void convTipoTaglio(ref Sagoma.shape_t s,int tipo)
        {
			for (short i=0; i<s.n_NumProf; i++)
				s.p_Prof[i].n_Tipo = tipo;
			return;
		}

		/// <summary>
		/// Returns 0 for negative input instead of NaN.
		/// </summary>
		private double utilSqrt(double x)
        {
			if(x>=0)
				return Sqrt(x);
			else
				return 0;
		}

		/// <summary>
		/// Writes s as a DAT text file in destinazione. Numbers are formatted with the current
		/// culture and any commas are then turned into dots. The layout is: a size line, the
		/// profile count, one row per profile, padding rows up to 30, one line per entity ending in
		/// 1000, and a closing line of six 999999. Each profile row holds the 1-based first and
		/// last entity and the low bit of n_Tipo. It returns 0.
		/// </summary>
		public short saveSagAsc(Sagoma.shape_t s, string destinazione)
		{
			int i, j;
			StreamWriter file;
			Sagoma.retta_t r;
			Sagoma.cerchio_t c;
			string str = "";

            // Keeps the file name from its last backslash, backslash included, and swaps the
            // extension for .DAT; destination "out" and "in\part.dxf" give "out\part.DAT".
            // s_Filename must contain a backslash, and the result a dot.
            string saveName = destinazione + s.s_Filename.Substring(s.s_Filename.LastIndexOf("\\"));
            saveName = saveName.Substring(0, saveName.LastIndexOf(".")) + ".DAT";
			file = new StreamWriter(saveName);
            str = string.Format("{0:0.0} {1:0.0}", s.d_XPrim,s.d_YPrim);
            file.WriteLine(str.Replace(',', '.'));

            file.WriteLine(s.n_NumProf);
			for(i=0; i<s.n_NumProf; i++) 
            {    
                str = string.Format("{0,-8:D} {1,-8:D} {2,-8:D}", (s.p_Prof[i].n_PrimoEnte + 1),
                                     (s.p_Prof[i].n_UltimoEnte + 1),
                                     (s.p_Prof[i].n_Tipo & 0x01));
                
                file.WriteLine(str.Replace(',', '.'));
				
            }
			// With more than 30 profiles no padding is written, and every profile row is still
			// present.
			for(; i<NUM_PROF_HDR; i++)
            {
                file.WriteLine("0 0 0");
			}

			for(i=0; i<s.n_NumProf; i++) 
            {	/* ciclo sui profili */
				for(j=s.p_Prof[i].n_PrimoEnte; j<=s.p_Prof[i].n_UltimoEnte; j++) 
                {	/* ciclo sugli enti */
                    if(conv.sagInfoIsRetta(s.p_Ente[j]))
                    {
                        r = s.p_Ente[j].p_Retta;
						// Segments are written in the enteDxfT order y1 y2 0 x1 x2, and arcs as xc
						// yc r start end, each column 14 wide with six decimals.
						str = string.Format("{0,-14:0.000000} {1,-14:0.000000} {2,-14:0.000000} {3,-14:0.000000} {4,-14:0.000000} 1000",
                                             r.d_Y1, r.d_Y2,
                                             r.d_Raggio,
                                             r.d_X1, r.d_X2);
                        file.Write(str.Replace(',', '.'));
					} else {
						c = s.p_Ente[j].p_Cerchio;
                        str = string.Format("{0,-14:0.000000} {1,-14:0.000000} {2,-14:0.000000} {3,-14:0.000000} {4,-14:0.000000} 1000",
                                             c.d_Xc, c.d_Yc,
                                             c.d_Raggio,
                                             c.d_As, c.d_Ae);
                        file.Write(str.Replace(',', '.'));
					}
                    file.WriteLine();
				}
			}
            for (i = 0; i < 6; i++)
            {
                file.Write("999999 ");
            }
            file.WriteLine();
			
			file.Close();

			return 0;
		}

	}
}
