/*
 * Converts a shape made of line and arc entities into a DXF text file. DatToDxf.datDxfConv loads
 * the shape through Sagoma.LoadSagPt, then datDxfConvSag takes its bounds from
 * convGeneric.sagInfoLimits and its document size from the shape, and scrive_file_dxf writes the
 * HEADER, TABLES, BLOCKS and ENTITIES sections and the EOF marker. Every write goes through the
 * shared fDxf writer as a group-code line followed by a value line, so the section writers only
 * work between the writer's opening in scrive_file_dxf and its closing in datDxfConvSag.
 * convGeneric holds the geometry helpers: it tells lines from arcs by radius, computes bounding
 * boxes that include arc extremes, and translates shapes.
 */
using System;
using System.IO;

namespace DLL_DrawSheet
{
    ////////////////////////////////////////////////////////////////////////////////////
    public class convGeneric
    {
        /// <summary>
        /// Used by sagInfoInArco to move a test angle by whole turns.
        /// </summary>
        private const double PIGRECO = 3.141592653589793;

        /// <summary>
        /// Covers every entity from 0 to n_NumEnti - 1; with no entities the outputs keep the
        /// sentinel values 1e10 for the minimums and -1e10 for the maximums.
        /// </summary>
        public void sagInfoLimits(ref Sagoma.shape_t s, ref double minx, ref double maxx, ref double miny, ref double maxy)
        {
            sagInfoLimitsEnti(ref s, ref minx, ref maxx, ref miny, ref maxy, 0, s.n_NumEnti - 1);
        }

        /// <summary>
        /// The range from..to is inclusive at both ends.
        /// </summary>
        private void sagInfoLimitsEnti(ref Sagoma.shape_t s,
                                     ref double minx, ref double maxx, ref double miny, ref double maxy, int from, int to)
        {
            // Sentinels ensure the first entity examined replaces all four values.
            minx = miny = 1e+10;
            maxx = maxy = -1e+10;
            int i = from;
            for (; !(i > to); i++)
            {
                // A line's extent is just its two endpoints.
                if (sagInfoIsRetta(s.p_Ente[i]))
                {
                    Sagoma.retta_t retta;
                    retta=s.p_Ente[i].p_Retta;
                    maxx = utilMax3D(retta.d_X1, retta.d_X2, maxx);
                    maxy = utilMax3D(retta.d_Y1, retta.d_Y2, maxy);
                    minx = utilMin3D(retta.d_X1, retta.d_X2, minx);
                    miny = utilMin3D(retta.d_Y1, retta.d_Y2, miny);
                }
                else
                {
                    Sagoma.cerchio_t cerchio;
                    cerchio = s.p_Ente[i].p_Cerchio;
                    // If the arc sweeps through angle 0, the circle's rightmost point Xc + R lies
                    // on it; otherwise the maximum x is at one of the two endpoints. Example:
                    // center (0,0), R 2, As π/2, Ae π: angle 0 is outside, endpoint x values are 0
                    // and -2, so the arc contributes 0. Endpoint values go through float, so they
                    // are single precision.
                    if (sagInfoInArco(ref cerchio, 0d))
                        maxx = Math.Max(cerchio.d_Xc + cerchio.d_Raggio, maxx);
                    else
                        maxx =
                            this.utilMax3D(
                                (float)(cerchio.d_Xc + (cerchio.d_Raggio * Math.Cos(cerchio.d_As))),
                                (float)(cerchio.d_Xc + (cerchio.d_Raggio * Math.Cos(cerchio.d_Ae))), maxx);
                    // When this angle is on the arc, the leftmost point Xc - R is used; otherwise
                    // the smaller endpoint x.
                    if (sagInfoInArco(ref cerchio, -3.1415927410125732))
                        minx = Math.Min(cerchio.d_Xc - cerchio.d_Raggio, minx);
                    else
                        minx =
                            this.utilMin3D(
                                (float)(cerchio.d_Xc + (cerchio.d_Raggio * Math.Cos(cerchio.d_As))),
                                (float)(cerchio.d_Xc + (cerchio.d_Raggio * Math.Cos(cerchio.d_Ae))), minx);
                    // Same test for the topmost point Yc + R, falling back to the endpoint y
                    // values from sine.
                    if (sagInfoInArco(ref cerchio, 1.5707963705062866))
                        maxy = Math.Max(cerchio.d_Yc + cerchio.d_Raggio, maxy);
                    else
                        maxy =
                            utilMax3D(
                                (float)(cerchio.d_Yc + (cerchio.d_Raggio * Math.Sin(cerchio.d_As))),
                                (float)(cerchio.d_Yc + (cerchio.d_Raggio * Math.Sin(cerchio.d_Ae))), maxy);
                    // Same test for the bottommost point Yc - R.
                    if (sagInfoInArco(ref cerchio, -1.5707963705062866))
                        miny = Math.Min(cerchio.d_Yc - cerchio.d_Raggio, miny);
                    else
                        miny =
                            this.utilMin3D(
                                (float)(cerchio.d_Yc + (cerchio.d_Raggio * Math.Sin(cerchio.d_As))),
                                (float)(cerchio.d_Yc + (cerchio.d_Raggio * Math.Sin(cerchio.d_Ae))), miny);
                }
            }
        }

        /// <summary>
        /// An entity is treated as a line when its circle radius is below 1e-5 in magnitude, so
        /// every caller reads p_Retta or p_Cerchio based on this test alone.
        /// </summary>
        public bool sagInfoIsRetta(Sagoma.ente_t ep)
        {
            return Math.Abs(ep.p_Cerchio.d_Raggio) < 1E-05;
        }

        /// <summary>
        /// Moves every entity right by dx: both line endpoints, or an arc's center. An exception on
        /// one entity is caught and the loop goes on to the next.
        /// </summary>
        public void sagConvShiftX(ref Sagoma.shape_t s, double dx)
        {
            int i = 0;
            while (i < s.n_NumEnti)
            {
                try
                {
                    if (sagInfoIsRetta(s.p_Ente[i]))
                    {
                        // The ref local writes straight into the entity stored in s.p_Ente, so the
                        // shape itself changes.
                        ref Sagoma.retta_t retta = ref s.p_Ente[i].p_Retta;
                        retta.d_X1 = retta.d_X1 + dx;
                        retta.d_X2 = retta.d_X2 + dx;
                    }
                    else
                    {
                        ref Sagoma.cerchio_t cerchio = ref s.p_Ente[i].p_Cerchio;
                        cerchio.d_Xc = cerchio.d_Xc + dx;
                    }
                }
                catch
                {
                }
                i++;
            }
        }

        /// <summary>
        /// Moves the shape so its bounding box's lower-left corner lands at (sl, sb), then sets the
        /// document size to the box plus margins. Example: x from 10 to 50, sl 5, sr 3: shift by
        /// -5, d_XPrim = 40 + 5 + 3 = 48. The bounds must be read before the shifts, since the
        /// shift amounts come from them.
        /// </summary>
        public void convSbordature(ref Sagoma.shape_t s, double sl, double sr, double st, double sb)
        {
            double d_X = 0;
            double d_X2 = 0;
            double d_Y = 0;
            double d_Y2 = 0;
            
            this.sagInfoLimits(ref s, ref d_X, ref d_X2, ref d_Y, ref d_Y2);
            this.sagConvShiftX(ref s, sl - d_X);
            this.sagConvShiftY(ref s, sb - d_Y);
            s.d_XPrim = d_X2 - d_X + sl + sr;
            s.d_YPrim = d_Y2 - d_Y + st + sb;
        }

        /// <summary>
        /// Vertical counterpart of sagConvShiftX: line y values or the arc center's y move by dy,
        /// in place through ref locals.
        /// </summary>
        public void sagConvShiftY(ref Sagoma.shape_t s, double dy)
        {
            int i = 0;
            while (i < s.n_NumEnti)
            {
                if (this.sagInfoIsRetta(s.p_Ente[i]))
                {
                    ref Sagoma.retta_t retta = ref s.p_Ente[i].p_Retta;
                    retta.d_Y1 = retta.d_Y1 + dy;
                    retta.d_Y2 = retta.d_Y2 + dy;
                }
                else
                {
                    ref Sagoma.cerchio_t cerchio = ref s.p_Ente[i].p_Cerchio;
                    cerchio.d_Yc = cerchio.d_Yc + dy;
                }
                i++;
            }
        }


        /// <summary>
        /// Tells whether angle a lies on the arc from d_As to d_Ae by moving a by whole turns into
        /// a window next to d_As and then comparing it with d_Ae.
        /// </summary>
        private bool sagInfoInArco(ref Sagoma.cerchio_t cp, double a)
        {
            double d = cp.d_Ae;
            // When d_Ae > d_As, a is brought into [As, As + 2π) and is on the arc if it does not
            // pass Ae. Example: As π/2, Ae π, a 0: floor(-0.25) is -1, so a becomes 2π, which is
            // past π, so false.
            if (d > cp.d_As)
            {
                a -= (double)(Math.Floor((a - cp.d_As) / 6.283185307179586) * 2.0 * PIGRECO);
                if (a <= cp.d_Ae)
                {
                    return true;
                }
            }
            else
            {
                // When d_Ae <= d_As, a is brought into (As - 2π, As] and is on the arc if it is
                // not below Ae; with As equal to Ae only a itself equal to As passes.
                a += (double)(Math.Floor((cp.d_As - a) / 6.283185307179586) * 2.0 * PIGRECO);
                if (a >= cp.d_Ae)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the largest of the three; on ties the earlier argument wins.
        /// </summary>
        private double utilMax3D(double a, double b, double c)
        {
            if (a >= b && a >= c)
            {
                return a;

            }
            if (b >= a && b >= c)
            {
                return b;
            }
            return c;
        }

        /// <summary>
        /// Returns the smallest of the three; on ties the earlier argument wins.
        /// </summary>
        private double utilMin3D(double a, double b, double c)
        {
            if (a <= b && a <= c)
            {
                return a;
            }
            if (b <= a && b <= c)
            {
                return b;
            }
            return c;
        }

        public void swap_float(ref float a, ref float b)
        {
            float c = a;
            a = b;
            b = c;
        }

        /// <summary>
        /// Used by scrittura_arco to order arc angles in place.
        /// </summary>
        public void swap_double(ref double a, ref double b)
        {
            double c = a;
            a = b;
            b = c;
        }
    }

    ////////////////////////////////////////////////////////////////////////////////////
    public class DatToDxf
    {
        private const Int32 TRUE = 1;
        private const Int32 FALSE = 0;

         //valore aggiunto per distinguere gli archi da circonferenze
        private const double DELTA_CALCOLO_RAD = 0.00005;

        // costanti per il file DXF
        private const string PIANO = "PIANO1";
				/// <summary>
				/// Linetype name declared in the LTYPE table and written on every entity.
				/// </summary>
				private const string LINEA = "CONTINUOUS";
        
        /// <summary>
        /// Color index written with group 62 on every entity.
        /// </summary>
        private const Int32 COLORE = 2;
        private const Int32 N_MESSAGGI_HELP = 8;


        /// <summary>
        /// Copied from the shape's d_XPrim and d_YPrim; used for $LIMMAX when flag_alfamac is 0.
        /// </summary>
        double dimx_primitivo, dimy_primitivo;

        /*Specifica se in uscita si vogliono robe metriche o inglesi*/
        private Boolean DXF_UNIT_INCH = false;
        /// <summary>
        /// Multiplies every entity coordinate and radius; set in scrive_file_dxf to 1/25.4 when
        /// DXF_UNIT_INCH is true, otherwise 1.
        /// </summary>
        double unitRatio;

        convGeneric conv = new convGeneric();

        // sagoma
        double pigreco = 3.141592653589793;
        double due_pigreco = 6.283185307179586;
        /// <summary>
        /// Filled by sagInfoLimits in datDxfConvSag; written as $LIMMIN/$LIMMAX only when
        /// flag_alfamac is 1.
        /// </summary>
        private double x_min, x_max, y_min, y_max;
        /// <summary>
        /// flag_geo 1 writes lines as LINE entities, 0 as a POINT at the second endpoint;
        /// flag_alfamac picks the source of the drawing limits.
        /// </summary>
        Int16 flag_alfamac = 0, flag_geo = 1;
        Int16 profili_specificati = 0;
        Int16 flag_profili_specificati = 0;
        /// <summary>
        /// Tolerance below a full turn at which an arc is written as a whole CIRCLE.
        /// </summary>
        double delta_radianti = DELTA_CALCOLO_RAD;

        /// <summary>
        /// Loader used by datDxfConv to read the input file into a shape_t.
        /// </summary>
        private Sagoma sDatDxf = new Sagoma("");

        Int16 n_profili;
         /// <summary>
         /// Writer shared by all s_ helpers; null until scrive_file_dxf opens it.
         /// </summary>
         System.IO.StreamWriter fDxf = null;


        public DatToDxf()
        {
        }


        // nomeDat e nomeDxf devono avere il path
        public Int16 datDxfConv(string datName, string NomeDxf,Boolean overwrite)
        {
            // Returns 0 on success, -1 when LoadSagPt reports a nonzero result, and -4 when the
            // DXF is not written.
            Int16 ret = 0;

            Sagoma.shape_t sag;
            sag = default(Sagoma.shape_t);

            inizializza_variabili(datName);

            if (sDatDxf.LoadSagPt(ref sag, datName) != 0)
            {
                ret = -1;
            }
            else
                /* invoca la procedura che prepara il DXF in uscita */
                ret = datDxfConvSag(ref sag, NomeDxf,overwrite);

            return ret;
        }


        private void inizializza_variabili(string datName)
        {

        }

        /* prepara il DXF in uscita */ 
        private Int16 datDxfConvSag(ref Sagoma.shape_t sag, string NomeDxf,Boolean overwrite)
        {

            // Bounds and document size must be stored in fields before writing, because the
            // header's limits come from them.
            Int16 ret = 0;

			// calcola le quote minime e massime da scrivere nel DXF
			conv.sagInfoLimits(ref sag, ref this.x_min, ref this.x_max, ref this.y_min, ref this.y_max);
   		
            // calcola le dimensioni del documento
            dimx_primitivo = sag.d_XPrim;
			dimy_primitivo = sag.d_YPrim;
			
			/* scrive il file .DXF */
			if (scrive_file_dxf(ref sag, NomeDxf,overwrite) != 0)
            {
                // scrive_file_dxf returns nonzero only when the target exists and overwrite is
                // false.
                ret = -4;
            }

            // se ho scritto il file chiudilo
            if (this.fDxf != null)
                this.fDxf.Close();

            return ret;
        }

        /// <summary>
        /// Returns 1 without opening any writer when the target must be kept; otherwise creates or
        /// truncates the file and leaves the writer open for the caller to close.
        /// </summary>
        private Int16 scrive_file_dxf(ref Sagoma.shape_t sag, string NomeDxf,Boolean overwrite)
        {
            // An existing file is kept when overwrite is false.
            if (!overwrite && File.Exists(NomeDxf))
                return 1;

            fDxf = new System.IO.StreamWriter(NomeDxf);
			
            if (DXF_UNIT_INCH == true)
                unitRatio = 1 / 25.4;
            else
                unitRatio = 1;
                
            // Sections go out in the DXF order HEADER, TABLES, BLOCKS, ENTITIES, then EOF;
            // unitRatio must already be set before entities are written.
            scrive_header();

            scrive_tables();

            scrive_blocks();

            scrive_entities(ref sag);

            scrive_fine_file();

            return 0;
        }



        /// <summary>
        /// Each section is wrapped as 0/SECTION/2/name ... 0/ENDSEC by the helper pair.
        /// </summary>
        private void scrive_header()
        {
            scrive_inizio_sezione("HEADER");
	
            scrive_corpo_header();

            scrive_fine_sezione();
        }

        private void scrive_tables()
        {
            scrive_inizio_sezione("TABLES");

            scrive_corpo_tables();

            scrive_fine_sezione();
        }
        
        /// <summary>
        /// Written as an empty section with only its start and end markers.
        /// </summary>
        private void scrive_blocks()
        {
            scrive_inizio_sezione("BLOCKS");
			
			// non c'è
			scrive_fine_sezione();
        }
        
        /// <summary>
        /// Lines go to scrittura_segmento or scrittura_punto by flag_geo, and all other entities to
        /// scrittura_arco. Arcs are passed by ref, so an angle swap there changes the stored shape.
        /// </summary>
        private void scrive_entities(ref Sagoma.shape_t sag)
        {
            Int16 i;
			
			scrive_inizio_sezione("ENTITIES");
			
			if(flag_profili_specificati == 1 && profili_specificati < n_profili) {
				n_profili = profili_specificati;
			}
			
			for(i = 0; i < sag.n_NumEnti; i++) {
				if(conv.sagInfoIsRetta(sag.p_Ente[i]))
                {
				
                    if (flag_geo == 0)
						scrittura_punto(ref sag.p_Ente[i].p_Retta);
                    else
                        scrittura_segmento(ref sag.p_Ente[i].p_Retta);
                }
                else
                {
                    scrittura_arco(ref sag.p_Ente[i].p_Cerchio);
                }
            }
			
			scrive_fine_sezione();        
		}

        /// <summary>
        /// Every DXF group is two lines: the group code, then its value.
        /// </summary>
        private void scrive_inizio_sezione(string nome_sezione)
        {
            s_cod(0);
            s_str("SECTION");
            s_cod(2);
            s_str(nome_sezione);
        }

        private void scrive_fine_sezione()
        {
            s_cod(0);
            s_str("ENDSEC");
        }

        /// <summary>
        /// Fixed header variables written with a helper chosen by value type: 10/20/30 for points,
        /// 40 or 50 for reals, 62 or 70 for integers, and 1, 6, 7 or 8 for strings. Only $LIMMIN
        /// and $LIMMAX depend on the shape.
        /// </summary>
        private void scrive_corpo_header()
        {
            s_9_1_o_6_o_7_o_8("$ACADVER", 1, "AC1004");
            s_9_10_20("$INSBASE", 0, 0);
            s_9_10_20("$EXTMIN", 0.875459, 0.780044);
            s_9_10_20("$EXTMAX", 11.545919, 8.753034);
            this.scrive_limiti_xy();
            s_9_10_20("$VIEWCTR", 6.591288, 4.773795);
            s_9_40_o_50("$VIEWSIZE", 40, 9.54759);
            s_9_62_o_70("$SNAPMODE", 70, 0);
            s_9_10_20("$SNAPUNIT", 1, 1);
            s_9_10_20("$SNAPBASE", 0, 0);
            s_9_40_o_50("$SNAPANG", 50, 0.000000);
            s_9_62_o_70("$SNAPSTYLE", 70, 0);
            s_9_62_o_70("$SNAPISOPAIR", 70, 0);
            s_9_62_o_70("$GRIDMODE", 70, 0);
            s_9_10_20("$GRIDUNIT", 0, 0);
            s_9_62_o_70("$ORTHOMODE", 70, 0);
            s_9_62_o_70("$REGENMODE", 70, 1);
            s_9_62_o_70("$FILLMODE", 70, 1);
            s_9_62_o_70("$QTEXTMODE", 70, 0);
            s_9_62_o_70("$DRAGMODE", 70, 2);
            s_9_40_o_50("$LTSCALE", 40, 1.000000);
            s_9_62_o_70("$OSMODE", 70, 0);
            s_9_62_o_70("$ATTMODE", 70, 1);
            s_9_40_o_50("$TEXTSIZE", 40, 0.2);
            s_9_40_o_50("$TRACEWID", 40, 0.05);
            s_9_1_o_6_o_7_o_8("$TEXTSTYLE", 7, "STANDARD");
            s_9_1_o_6_o_7_o_8("$CLAYER", 8, "0");
            s_9_1_o_6_o_7_o_8("$CELTYPE", 6, "BYLAYER");
            s_9_62_o_70("$CECOLOR", 62, 256);
            s_9_40_o_50("$DIMSCALE", 40, 1.000000);
            s_9_40_o_50("$DIMASZ", 40, 0.180000);
            s_9_40_o_50("$DIMEXO", 40, 0.062500);
            s_9_40_o_50("$DIMDLI", 40, 0.380000);
            s_9_40_o_50("$DIMRND", 40, 0);
            s_9_40_o_50("$DIMDLE", 40, 0.000000);
            s_9_40_o_50("$DIMEXE", 40, 0.180000);
            s_9_40_o_50("$DIMTP", 40, 0);
            s_9_40_o_50("$DIMTM", 40, 0);
            s_9_40_o_50("$DIMTXT", 40, 0.180000);
            s_9_40_o_50("$DIMCEN", 40, 0.090000);
            s_9_40_o_50("$DIMTSZ", 40, 0);
            s_9_62_o_70("$DIMTOL", 70, 0);
            s_9_62_o_70("$DIMLIM", 70, 0);
            s_9_62_o_70("$DIMTIH", 70, 1);
            s_9_62_o_70("$DIMTOH", 70, 1);
            s_9_62_o_70("$DIMSE1", 70, 0);
            s_9_62_o_70("$DIMSE2", 70, 0);
            s_9_62_o_70("$DIMTAD", 70, 0);
            s_9_62_o_70("$DIMZIN", 70, 0);
            s_9_62_o_70("$DIMASO", 70, 1);
            s_9_62_o_70("$DIMSHO", 70, 0);
            s_9_62_o_70("$DIMALT", 70, 0);
            s_9_62_o_70("$DIMALTD", 70, 2);
            s_9_40_o_50("$DIMALTF", 40, 25.400000);
            s_9_40_o_50("$DIMLFAC", 40, 1.000000);
            s_9_62_o_70("$LUNITS", 70, 2);
            s_9_62_o_70("$LUPREC", 70, 4);
            s_9_62_o_70("$AXISMODE", 70, 0);
            s_9_10_20("$AXISUNIT", 0, 0);
            s_9_40_o_50("$SKETCHINC", 40, 0.1);
            s_9_40_o_50("$FILLETRAD", 40, 0);
            s_9_62_o_70("$AUNITS", 70, 0);
            s_9_62_o_70("$AUPREC", 70, 0);
            s_9_1_o_6_o_7_o_8("$MENU", 1, "acad");
            s_9_40_o_50("$ELEVATION", 40, 0);
            s_9_40_o_50("$THICKNESS", 40, 0);
            s_9_10_20_30("$VIEWDIR", 0, 0, 1);
            s_9_62_o_70("$LIMCHECK", 70, 0);
            s_9_62_o_70("$BLIPMODE", 70, 0);
            s_9_40_o_50("$CHAMFERA", 40, 0);
            s_9_40_o_50("$CHAMFERB", 40, 0);
            s_9_62_o_70("$FASTZOOM", 70, 1);
            s_9_62_o_70("$SKPOLY", 70, 0);
            s_9_40_o_50("$TDCREATE", 40, 0);
            s_9_40_o_50("$TDUPDATE", 40, 0);
            s_9_40_o_50("$TDINDWG", 40, 0);
            s_9_40_o_50("$TDUSRTIMER", 40, 0);
            s_9_62_o_70("$USRTIMER", 70, 1);
            s_9_40_o_50("$ANGBASE", 50, 0);
            s_9_62_o_70("$ANGDIR", 70, 0);
            s_9_62_o_70("$PDMODE", 70, 0);
            s_9_40_o_50("$PDSIZE", 40, 0);
            s_9_40_o_50("$PLINEWID", 40, 0);
            s_9_62_o_70("$COORDS", 70, 0);
            s_9_62_o_70("$SPLFRAME", 70, 0);
            s_9_62_o_70("$SPLINESEGS", 70, 8);
            s_9_62_o_70("$ATTDIA", 70, 0);
            s_9_62_o_70("$ATTREQ", 70, 1);
            s_9_62_o_70("$USERI1", 70, 0);
            s_9_62_o_70("$USERI2", 70, 0);
            s_9_62_o_70("$USERI3", 70, 0);
            s_9_62_o_70("$USERI4", 70, 0);
            s_9_62_o_70("$USERI5", 70, 0);
            s_9_40_o_50("$USERR1", 40, 0);
            s_9_40_o_50("$USERR2", 40, 0);
            s_9_40_o_50("$USERR3", 40, 0);
            s_9_40_o_50("$USERR4", 40, 0);
            s_9_40_o_50("$USERR5", 40, 0);
        }


        /// <summary>
        /// Writes an LTYPE table with the single continuous linetype, a LAYER table with layer "0",
        /// and empty STYLE and VIEW tables.
        /// </summary>
        private void scrive_corpo_tables()
        {
            // SEZIONE LTYPE
            intesta_tabella("LTYPE", 1);

            s_cod(0);
            s_str("LTYPE");
            s_cod(2);
            s_str(LINEA);
            s_cod(70);
            s_flag(64);
            s_cod(3);
            s_str("Solid line");
            s_cod(72);
            s_flag(65);
            s_cod(73);
            s_flag(0);
            s_cod(40);
            s_num(0.000000);

            fine_tabella();

            // SEZIONE LAYER
            intesta_tabella("LAYER", 1);

            s_cod(0);
            s_str("LAYER");
            s_cod(2);
            s_str("0");
            s_cod(70);
            s_flag(0);
            s_cod(62);
            s_flag(7);
            s_cod(6);
            s_str(LINEA);

            fine_tabella();

            // SEZIONE STILE
            intesta_tabella("STYLE", 1);
            fine_tabella();

            // SEZIONE VIEW
            intesta_tabella("VIEW", 0);
            fine_tabella();
        }

        /// <summary>
        /// Group codes are right-aligned to width 3, so 0 becomes "  0" and 70 becomes " 70".
        /// </summary>
        private void s_cod(ushort codice)
        {
            fDxf.WriteLine(string.Format("{0,3}", codice));
        }

        private void s_str(string scritta)
        {
            fDxf.WriteLine(scritta);
        }

        /// <summary>
        /// Integer values are right-aligned to width 6, so 64 becomes "    64".
        /// </summary>
        private void s_flag(ushort intero)
        {
            fDxf.WriteLine(string.Format("{0,6}", intero));
        }

        /// <summary>
        /// F10 gives ten decimals in the current culture, and a comma separator is replaced by a
        /// dot; in an Italian culture 0.5 becomes "0,5000000000" and then "0.5000000000".
        /// </summary>
        private void s_num(double numero)
        {
            // Lo formatto con dieci cifre dopo la virgola
            string str1 = string.Format("{0,0:F10}", numero);

            // per ACAD2008
            // sostituzione della virgola dopo la convertaione del double in float (e poi in str) con il punto
            str1 = str1.Replace(',', '.');

            fDxf.WriteLine(str1);
        }

        private void scrive_fine_file()
        {
            s_cod(0);
            s_str("EOF");
        }

        /// <summary>
        /// Table header with its entry count written under group 70.
        /// </summary>
        private void intesta_tabella(string nome_variabile, short numero)
        {
            s_cod(0); s_str("TABLE"); s_cod(2); s_str(nome_variabile); s_cod(70); s_flag((ushort)numero);
        }

        private void fine_tabella()
        {
            s_cod(0); s_str("ENDTAB");
        }

        /// <summary>
        /// Header variable whose value is a 2D point under groups 10 and 20.
        /// </summary>
        private void s_9_10_20(string nome_variabile, double quota_x, double quota_y)
        {
            s_cod(9); s_str(nome_variabile); s_cod(10); s_num(quota_x); s_cod(20); s_num(quota_y);
        }

        private void s_9_10_20_30(string nome_variabile, double quota_x, double quota_y, double quota_z)
        {
            s_cod(9); s_str(nome_variabile); s_cod(10); s_num(quota_x); s_cod(20); s_num(quota_y); s_cod(30); s_num(quota_z);
 
        }

        /// <summary>
        /// The caller passes the group code, 40 or 50 in the header calls.
        /// </summary>
        private void s_9_40_o_50(string nome_variabile,
                                  short codice, double valore_double)
        {
            s_cod(9); s_str(nome_variabile); s_cod((ushort)codice); s_num(valore_double);
        }

        /// <summary>
        /// String-valued header variable; the caller supplies the group code 1, 6, 7 or 8.
        /// </summary>
        private void s_9_1_o_6_o_7_o_8(
                                        string nome_variabile,
                                        short codice, string nome_str)
        {
            s_cod(9); s_str(nome_variabile); s_cod((ushort)codice); s_str(nome_str);
        }

        /// <summary>
        /// Integer-valued header variable; the caller supplies the group code 62 or 70.
        /// </summary>
        private void s_9_62_o_70(string nome_variabile,
                                  short codice, Int16 valore_flag)
        {
            s_cod(9); s_str(nome_variabile); s_cod((ushort)codice); s_flag((ushort)valore_flag);
        }

        /// <summary>
        /// Only the second endpoint is written, scaled by unitRatio, with z set to 0.
        /// </summary>
        private void scrittura_punto(ref Sagoma.retta_t retta)
        {
            inizializza_entita("POINT",PIANO, LINEA,COLORE);
            s_cod(10);
            s_num(retta.d_X2 * unitRatio);
            s_cod(20);
            s_num(retta.d_Y2 * unitRatio);
            s_cod(30);
            s_num(0.0);
        }

        /// <summary>
        /// Start point under groups 10/20/30 and end point under 11/21/31, both scaled, with z 0.
        /// </summary>
        private void scrittura_segmento(ref Sagoma.retta_t retta)
        {
            inizializza_entita("LINE",PIANO, LINEA, COLORE);
            s_cod(10);
            s_num(retta.d_X1 * unitRatio);
            s_cod(20);
            s_num(retta.d_Y1 * unitRatio);
            s_cod(30);
            s_num(0.0);
            s_cod(11);
            s_num(retta.d_X2 * unitRatio);
            s_cod(21);
            s_num(retta.d_Y2 * unitRatio);
            s_cod(31);
            s_num(0.0);
        }

        /// <summary>
        /// A sweep of at least 2π minus delta_radianti is written as a CIRCLE; anything shorter
        /// becomes an ARC. Example: As 0, Ae 6.2831 spans within 0.00005 of a full turn, so a
        /// circle is written.
        /// </summary>
        private void scrittura_arco(ref Sagoma.cerchio_t cerchio)
        {
            if (Math.Abs(cerchio.d_Ae - cerchio.d_As) >= due_pigreco - delta_radianti)
            {

                scrittura_cerchio(ref cerchio);
            }
            else
            {
                // Angles are put into increasing order before being written, so As π, Ae π/2 comes
                // out as start 90 and end 180 degrees.
                if (cerchio.d_As > cerchio.d_Ae)
                {
                    this.conv.swap_double(ref cerchio.d_As, ref cerchio.d_Ae);
                }
                inizializza_entita("ARC",PIANO, LINEA,COLORE);
                s_cod(10);
                s_num(cerchio.d_Xc * unitRatio);
                s_cod(20);
                s_num(cerchio.d_Yc * unitRatio);
                s_cod(30);
                s_num(0.0);
                s_cod(40);
                s_num(cerchio.d_Raggio * unitRatio);
                s_cod(50);
                // DXF arc angles are in degrees, so radians are converted with 180/π.
                s_num((cerchio.d_As * 180 / pigreco));
                s_cod(51);
                s_num((cerchio.d_Ae * 180 / pigreco));
            }
            
        }
        /// <summary>
        /// Limits come from the shape's bounding box when flag_alfamac is 1, otherwise from the
        /// origin to the document size; values pass through float.
        /// </summary>
        private void scrive_limiti_xy()
        {
            float miny, minx, maxy, maxx;

            if (flag_alfamac == 1)
            {
                minx = (float)x_min;
                miny = (float)y_min;
                maxx = (float)x_max;
                maxy = (float)y_max;
            }
            else
            {
                minx = (float)0;
                miny = (float)0;
                maxx = (float)dimx_primitivo;
                maxy = (float)dimy_primitivo;
            }

            s_9_10_20("$LIMMIN", minx, miny);
            s_9_10_20("$LIMMAX", maxx, maxy);
         
        }

        /// <summary>
        /// Common entity prefix: type under 0, layer under 8, linetype under 6 and color under 62.
        /// </summary>
        private void inizializza_entita(string entita, string piano, string linea, Int32 colore)
        {
            s_cod(0);
            s_str(entita);
            s_cod(8);
            s_str(piano);
            s_cod(6);
            s_str(linea);
            s_cod(62);
            s_flag((ushort)colore);
        }


        /// <summary>
        /// Full circle written as center and radius, each scaled by unitRatio, with z 0.
        /// </summary>
        private void scrittura_cerchio(ref Sagoma.cerchio_t cerchio)
        {
            inizializza_entita("CIRCLE",PIANO, LINEA, COLORE);
            s_cod(10);
            s_num(cerchio.d_Xc * unitRatio);
            s_cod(20);
            s_num(cerchio.d_Yc * unitRatio);
            s_cod(30);
            s_num(0.0);
            s_cod(40);
            s_num(cerchio.d_Raggio * unitRatio);
        }
    }
}
