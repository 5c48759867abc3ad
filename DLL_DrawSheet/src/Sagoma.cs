/*
 * Loads shapes from text .dat files and draws them with GDI+. A shape is a list of profiles, and
 * each profile is a run of entities, each either a straight segment or a circular arc. LoadSag
 * parses a file into a shape_t and checks that the profile index ranges follow one another. It
 * records the start and end points and directions, then sagFileCheck removes entities of zero
 * length. LoadDimSag and displaySagInd load a shape by name; drawing goes disSagoma →
 * displaySagInd → displaySag, which clips segments, mirrors, scales to pixels and passes arcs to
 * MysagGraphDrawArc. pathDat, datiTaglio, datiDisegno and gr are shared state that the
 * constructor, SetDati and disSagoma must fill before loading or drawing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using DLL_DrawSheet.Strutture;

namespace DLL_DrawSheet
{
    public class Sagoma
    {
        private Utilita utils = new Utilita();
        /// <summary>
        /// After the declared profile lines, LoadSag reads more header lines up to this total count
        /// and requires the first field of each to be 0, so a file always has this many profile
        /// lines before its entity lines.
        /// </summary>
        private int NUM_PROF_HDR = 30;
        private int VK_ESCAPE = 27;
        /// <summary>
        /// If the value returned by utils.LeggiCaratteri(fp, 2) at the start of a .dat file equals
        /// this string, LoadSag throws, and its catch turns that into a -1 result.
        /// </summary>
        private string SAG_MAGIC_NUM = "BS";
        /// <summary>
        /// Set by SetDati to the directory part of datiTaglio.s_DataName, without its trailing
        /// backslash.
        /// </summary>
        public string sPath = "";
        public DatiTaglioT datiTaglio = new DatiTaglioT();
        public DisegnoDatiT datiDisegno = new DisegnoDatiT();
        public bool isPrinting;

        /// <summary>
        /// Directory where LoadSag looks for "&lt;name&gt;.dat". LoadSagPt and ChangeSagPt replace
        /// it, and a trailing backslash is optional.
        /// </summary>
        private string pathDat;
        
        /// <summary>
        /// Endpoints of one segment handed to graphClipLineDbl, which rewrites them in place with
        /// the clipped coordinates.
        /// </summary>
        public struct SagomaendPointDblT
        {
            public double d_X1, d_Y1, d_X2, d_Y2;
        };

        /// <summary>
        /// Clip rectangle in model units. graphSetOutCodesDbl treats d_Xul/d_Yul as the minimum
        /// bounds and d_Xlr/d_Ylr as the maximum bounds.
        /// </summary>
        public struct SagomaregionDblT
        {
            public double d_Xul, d_Yul, d_Xlr, d_Ylr;
        };

        /// <summary>
        /// Region code of one point: ocs holds the four side tests as booleans, and outcodes packs
        /// them as bits 1, 2, 4 and 8.
        /// </summary>
        public struct Sagomaoutcode_t
        {
            public ocs_t ocs;
            public int outcodes;

            public struct ocs_t
            {
                public bool code0, code1, code2, code3;
            }
        };

        /// <summary>
        /// Arc geometry: centre, radius and start/end angles in radians. The arc runs
        /// counterclockwise when d_Ae &gt; d_As and clockwise otherwise.
        /// </summary>
        public struct cerchio_t
        {
            public double d_Raggio;
            public double d_Xc, d_Yc;
            public double d_As, d_Ae;
        };

        /// <summary>
        /// Each entity carries both forms. is_retta picks the segment form when p_Cerchio.d_Raggio
        /// is zero, which is the default when the file radius is zero, because LoadSag fills
        /// p_Cerchio only for a nonzero radius.
        /// </summary>
        public struct ente_t
        {
            public cerchio_t p_Cerchio;
            public retta_t p_Retta;
        };

        /// <summary>
        /// A profile is the inclusive, 0-based range n_PrimoEnte..n_UltimoEnte of p_Ente, with
        /// n_NumEnti = last - first + 1. n_Tipo holds flags such as AUX_TYPE, read from an optional
        /// third field.
        /// </summary>
        public struct prof_t
        {
            public int n_NumEnti;
            public int n_Tipo;
            public int n_PrimoEnte;
            public int n_UltimoEnte;
        };

        /// <summary>
        /// Segment geometry. d_Raggio keeps the radius field read from the file, so it is zero for
        /// a segment.
        /// </summary>
        public struct retta_t
        {
            public double d_Raggio;
            public double d_X1;
            public double d_Y1;
            public double d_X2;
            public double d_Y2;
        };

        public struct shape_t
        {
            public double d_XPrim, d_YPrim;
            public double d_InizioX, d_InizioY, d_InizioZ;
            public double d_FineX, d_FineY, d_FineZ;
            public int n_NumProf, n_NumEnti, n_NumEntiAlloc;
            public double d_XMin, d_XMax, d_YMin, d_YMax;
            public int n_Modif;
            public int n_NumProfAlloc;
            public prof_t[] p_Prof;
            public ente_t[] p_Ente;
            public string s_Filename;
        };
        
        /// <summary>
        /// Working shape reused by displaySagInd: each call loads over it, so it always holds the
        /// last shape drawn.
        /// </summary>
        public shape_t sag1 = new shape_t();

        /// <summary>
        /// Static, so every Sagoma instance shares it: the path saved by the most recent
        /// ChangeSagPt(…, true) on any instance is what ChangeSagPt(…, false) restores.
        /// </summary>
        private static string PercorsoDef;

        public Sagoma(string pathSagome)
        {
            pathDat = pathSagome;
        }

        private string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
        
        /// <summary>
        /// Precondition: s_DataName must contain a backslash, otherwise Substring gets a length of
        /// -1 and throws.
        /// </summary>
        public void SetDati(DatiTaglioT datiTaglio, DisegnoDatiT datiDisegno){
            this.datiTaglio = datiTaglio;
            sPath = datiTaglio.s_DataName.Substring(0,datiTaglio.s_DataName.LastIndexOf('\\'));
            this.datiDisegno = datiDisegno;
        }

        /// <summary>
        /// Fills sp from the shape file named sp.s_Nome, using a temporary shape that is unloaded
        /// afterwards. The start fields come from the first entity and the end fields from the
        /// last, with Z the direction of travel there. d_Lenght is the sum of all entity lengths
        /// and d_NumProf the profile count. Any load failure, including an empty name, returns -1
        /// and leaves sp unchanged.
        /// </summary>
        public int LoadDimSag(ref DimSagT sp) {
            shape_t sh = new shape_t();

            if (LoadSagNome(ref sh, sp.s_Nome) != 0) {
                return (-1);
            }

            sp.d_Inizio_x = sagInfoX1(sh.p_Ente[0]);
            sp.d_Inizio_y = sagInfoY1(sh.p_Ente[0]);
            sp.d_Inizio_z = sagInfoZ1(sh.p_Ente[0]);
            sp.d_Fine_x = sagInfoX2(sh.p_Ente[sh.n_NumEnti - 1]);
            sp.d_Fine_y = sagInfoY2(sh.p_Ente[sh.n_NumEnti - 1]);
            sp.d_Fine_z = sagInfoZ2(sh.p_Ente[sh.n_NumEnti - 1]);
            sp.d_XPrim = sh.d_XPrim;
            sp.d_YPrim = sh.d_YPrim;
            sp.d_XMin = sh.d_XMin;
            sp.d_XMax = sh.d_XMax;
            sp.d_YMin = sh.d_YMin;
            sp.d_YMax = sh.d_YMax;
            sp.b_SagLoaded = true;
            sp.d_Lenght = SagInfoLen(sh);
            sp.d_NumProf = sh.n_NumProf;

            UnloadSag(ref sh);
            return (0);
        }

        /// <summary>
        /// Direction angle of the vector (x, y) in radians, in -π..π, giving 0 for a zero vector.
        /// </summary>
        private double utilAtan2(double y, double x)
        {
            return ((y != 0 || x != 0) ? Math.Atan2(y, x) : 0);
        }

        /// <summary>
        /// Direction of a segment from point 1 to point 2. For example, (0,0)→(0,5) gives π/2.
        /// </summary>
        private double sagInfoAlfaRetta(retta_t rp)
        {
            return utilAtan2(rp.d_Y2 - rp.d_Y1, rp.d_X2 - rp.d_X1);
        } 

        /// <summary>
        /// The comparison with double.Epsilon accepts only a radius of zero (or a subnormal value),
        /// so any arc with a real radius takes the arc branch.
        /// </summary>
        private bool is_retta(ente_t ep)
        {
            if (Math.Abs(ep.p_Cerchio.d_Raggio) < double.Epsilon)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Start point X: for an arc it is the point at the start angle, Xc + R·cos(As).
        /// </summary>
        private double sagInfoX1(ente_t ep)
        {
            return (is_retta(ep) ? ep.p_Retta.d_X1 : (ep.p_Cerchio.d_Xc + ep.p_Cerchio.d_Raggio * Math.Cos(ep.p_Cerchio.d_As)));
        }

        private double sagInfoY1(ente_t ep)
        {
            return (is_retta(ep) ? ep.p_Retta.d_Y1 : (ep.p_Cerchio.d_Yc + ep.p_Cerchio.d_Raggio * Math.Sin(ep.p_Cerchio.d_As)));
        }

        /// <summary>
        /// Direction at the start. For an arc it is the tangent, the start angle turned by +π/2
        /// when the arc runs counterclockwise (Ae &gt; As) and by -π/2 otherwise. For example,
        /// As=0, Ae=π/2 starts at (Xc+R, Yc) heading along +Y, which gives π/2.
        /// </summary>
        private double sagInfoZ1(ente_t ep)
        {
            return (is_retta(ep) ? sagInfoAlfaRetta(ep.p_Retta) : (((ep.p_Cerchio.d_Ae > ep.p_Cerchio.d_As) ? (ep.p_Cerchio.d_As + Math.PI / 2.0) : (ep.p_Cerchio.d_As - Math.PI / 2.0))));
        }

        private double sagInfoX2(ente_t ep)
        {
            return (is_retta(ep) ? ep.p_Retta.d_X2 : (ep.p_Cerchio.d_Xc + ep.p_Cerchio.d_Raggio * Math.Cos(ep.p_Cerchio.d_Ae)));
        }

        private double sagInfoY2(ente_t ep)
        {
            return (is_retta(ep) ? ep.p_Retta.d_Y2 : (ep.p_Cerchio.d_Yc + ep.p_Cerchio.d_Raggio * Math.Sin(ep.p_Cerchio.d_Ae)));
        }

        /// <summary>
        /// Direction at the end: the same rule as sagInfoZ1, applied to the end angle.
        /// </summary>
        private double sagInfoZ2(ente_t ep)
        {
            return (is_retta(ep) ? sagInfoAlfaRetta(ep.p_Retta) : (((ep.p_Cerchio.d_Ae > ep.p_Cerchio.d_As) ? (ep.p_Cerchio.d_Ae + Math.PI / 2.0) : (ep.p_Cerchio.d_Ae - Math.PI / 2.0))));
        }

        /// <summary>
        /// Sums the lengths of entities 0..n_NumEnti-1, so it relies on p_Ente holding at least
        /// that many entries.
        /// </summary>
        private double SagInfoLen(shape_t sh)
        {
            double d_tot = 0;
            for (int i = 0; i < sh.n_NumEnti; i++)
                d_tot += sagInfoLenEnte(sh.p_Ente[i]);

            return d_tot;
        }

        /// <summary>
        /// Segment: Euclidean distance between its endpoints. Arc: R·|Ae - As|; for example R=2
        /// over 0..π/2 gives π ≈ 3.14.
        /// </summary>
        private double sagInfoLenEnte(ente_t ep)
        {

            return (is_retta(ep) ? Math.Sqrt(Math.Pow(ep.p_Retta.d_Y2 - ep.p_Retta.d_Y1, 2) + Math.Pow(ep.p_Retta.d_X2 - ep.p_Retta.d_X1, 2)) : ((ep.p_Cerchio.d_Raggio * Math.Abs(ep.p_Cerchio.d_Ae - ep.p_Cerchio.d_As))));
        }

        /// <summary>
        /// Loads the shape named sp from pathDat. An empty name returns VK_ESCAPE without touching
        /// sh. Otherwise every LoadSag failure, whether -1 or -3, comes back as -1, and sh has then
        /// been emptied by UnloadSag.
        /// </summary>
        public int LoadSagNome(ref shape_t sh, string sp)
        {

            if (sp.Length <= 0)
            {
                return (VK_ESCAPE);
            }
            sh.s_Filename = sp;

            if (LoadSag(ref sh) != 0)
                return (-1);

            return (0);
        }

        /// <summary>
        /// Loads from a full file path. The directory part, including its backslash, temporarily
        /// replaces pathDat, and the file name without its extension becomes s_Filename. pathDat is
        /// put back after both a successful and a failed load.
        /// </summary>
        public int LoadSagPt(ref shape_t sh, string sp)
        {
            string path_tmp = pathDat;
            pathDat = sp.Substring(0, sp.LastIndexOf("\\") + 1);

            if (sp.Length <= 0)
            {
                return (VK_ESCAPE);
            }
            sh.s_Filename = sp.Substring(sp.LastIndexOf("\\") + 1);
            sh.s_Filename = sh.s_Filename.Substring(0, sh.s_Filename.LastIndexOf("."));

            if (LoadSag(ref sh) != 0)
            {
                pathDat = path_tmp;
                return (-1);
            }
            pathDat = path_tmp;
            return (0);                    
        }

        /// <summary>
        /// With modifica true and a non-empty sp, saves the current pathDat in PercorsoDef and
        /// switches to sp. With modifica false, restores the saved path. A second switch before a
        /// restore overwrites the saved default with the current override, so switches and restores
        /// must be paired.
        /// </summary>
        public void ChangeSagPt(string sp, bool modifica)
        {
            if (modifica)
            {
                if (sp.Length > 0)
                {
                    PercorsoDef = pathDat;
                    pathDat = sp;
                }
            }
            else
                pathDat = PercorsoDef;
        }
        
        /// <summary>
        /// Parses one .dat file. Blank lines are skipped everywhere. The lines read, in order, are:
        /// "XPrim YPrim", then the profile count, then one "first last [type]" line per profile
        /// with 1-based indices, then filler lines up to NUM_PROF_HDR, then one line of five
        /// numbers per entity. Returns 0, -1 if the file cannot be opened, matches the magic value
        /// or fails to parse, or -3 for inconsistent profile ranges.
        /// </summary>
        private int LoadSag(ref shape_t sh)
        {
            StreamReader fp = null;
            int ret = 0;
            int i, j;
            string s = "", s_sag;
            int n_FineProfPrec = -1;

            if (pathDat.EndsWith("\\"))
                s_sag = pathDat + sh.s_Filename + ".dat";
            else
                s_sag = pathDat + "\\" + sh.s_Filename + ".dat";

            try
            {
                fp = File.OpenText(s_sag);
                // This check reads from the start of the file; the file is then reopened so that
                // the real parse also starts at the first line.
                s = utils.LeggiCaratteri(fp, 2);

                if (s == SAG_MAGIC_NUM)
                {
                     throw new Exception("Trovata Stringa Magica All'inizio Della Sagoma.");
                }
                //se non è la magic number riparto da capo
                fp.Close();
                fp = File.OpenText(s_sag);

                do
                {
                    s = fp.ReadLine();

                } while (s == "" && !fp.EndOfStream);
                
                // Only the first nonblank line gets the separator replacement, and its first two
                // fields become the shape's XPrim and YPrim.
                s = s.Replace(".", currSeparator);
                
                string[] sstr=s.Split(new char[]{' ','\t'},StringSplitOptions.RemoveEmptyEntries);
                sh.d_XPrim = Convert.ToDouble(sstr[0]);
				sh.d_YPrim = Convert.ToDouble(sstr[1]);
				
				do
                {
                    s = fp.ReadLine();

                } while (s == "" && !fp.EndOfStream);
				sh.n_NumProf = Convert.ToInt32(s);
                sh.n_NumEnti = 0;

                sh.p_Prof = new prof_t[sh.n_NumProf];
                 
                for (i = 0; i < sh.n_NumProf; i++)
                {
                    do
                    {
                        s = fp.ReadLine();
                    } while (s == "" && !fp.EndOfStream);
                    if (fp.EndOfStream) {
                        break;
                    }
                    sstr = s.Split(new char[]{' ','\t'},StringSplitOptions.RemoveEmptyEntries);
                    
                    if(sstr.Length>2 && !string.IsNullOrEmpty(sstr[2]))
                        sh.p_Prof[i].n_Tipo= Convert.ToInt32(sstr[2]);
                    else
                        sh.p_Prof[i].n_Tipo = 0;
                    
                    // The indices in the file are 1-based and are converted to 0-based right after
                    // this. For example, "1 4" then "5 7" gives profiles 0..3 and 4..6.
                    sh.p_Prof[i].n_PrimoEnte = Convert.ToInt32(sstr[0]);
                    sh.p_Prof[i].n_UltimoEnte = Convert.ToInt32(sstr[1]);
                    sh.p_Prof[i].n_PrimoEnte--;sh.p_Prof[i].n_UltimoEnte--;

                    // Each profile must start right after the previous one ends (the first at
                    // index 0) and must not be reversed. Otherwise the counts are zeroed and ret
                    // becomes -3, which skips the entity parsing and ends in UnloadSag.
                    if (sh.p_Prof[i].n_PrimoEnte > sh.p_Prof[i].n_UltimoEnte || sh.p_Prof[i].n_PrimoEnte != (n_FineProfPrec + 1))
                    {
                        sh.n_NumProf = sh.n_NumEnti = 0;
                        ret = -3;
                        break;
                    }

                    sh.p_Prof[i].n_NumEnti = sh.p_Prof[i].n_UltimoEnte - sh.p_Prof[i].n_PrimoEnte + 1;
                    sh.n_NumEnti += sh.p_Prof[i].n_NumEnti;
                    n_FineProfPrec = sh.p_Prof[i].n_UltimoEnte;
                }

                // The loop continues from the profile index already reached, so only the remaining
                // header slots are read here, and each must start with 0.
                for (; ret == 0 && i < NUM_PROF_HDR; i++)
                {
                    do
                    {
                        s = fp.ReadLine();
                    } while (s == "" && !fp.EndOfStream);
                    if (fp.EndOfStream) {
                        break;
                    }
                    sstr = s.Split(new char[]{' ','\t'},StringSplitOptions.RemoveEmptyEntries);
                    
                    if (Convert.ToInt32(sstr[0]) !=0 )
                    {
                        sh.n_NumProf = sh.n_NumEnti = 0;
                        ret = -3;
                        break;
                    }
                }

                if (ret == 0)
                {
                    // Room is allocated for 10 entities beyond the declared count; sagConvDelEnte
                    // later resizes the array to the exact n_NumEnti.
                    sh.p_Ente = new ente_t[sh.n_NumEnti + 10];
                    sh.n_NumEntiAlloc = sh.n_NumEnti;
                }

                for (j = 0; j < sh.n_NumProf; j++)
                {
                    for (i = sh.p_Prof[j].n_PrimoEnte; i <= sh.p_Prof[j].n_UltimoEnte; i++)
                    {
                        do
                        {
                            s = fp.ReadLine();
                        } while (s == "" && !fp.EndOfStream);
                        if (string.IsNullOrEmpty(s)) {
                            break;
                        }
                        s = s.Replace(".", currSeparator);
                        sstr = s.Split(new char[]{' ','\t'},StringSplitOptions.RemoveEmptyEntries);
                        // Column order is Y1, Y2, radius, X1, X2. For an arc the same five columns
                        // are reread below as Xc, Yc, radius, start angle, end angle.
                        sh.p_Ente[i].p_Retta.d_Y1 = Convert.ToDouble(sstr[0]);
                        sh.p_Ente[i].p_Retta.d_Y2 = Convert.ToDouble(sstr[1]);
                        sh.p_Ente[i].p_Retta.d_Raggio = Convert.ToDouble(sstr[2]);
                        sh.p_Ente[i].p_Retta.d_X1 = Convert.ToDouble(sstr[3]);
                        sh.p_Ente[i].p_Retta.d_X2 = Convert.ToDouble(sstr[4]);

                        if (sh.p_Ente[i].p_Retta.d_Raggio != 0)
                        {
                            sh.p_Ente[i].p_Cerchio.d_Xc = Convert.ToDouble(sstr[0]);
                            sh.p_Ente[i].p_Cerchio.d_Yc = Convert.ToDouble(sstr[1]);
                            sh.p_Ente[i].p_Cerchio.d_Raggio = Convert.ToDouble(sstr[2]);
                            sh.p_Ente[i].p_Cerchio.d_As = Convert.ToDouble(sstr[3]);
                            sh.p_Ente[i].p_Cerchio.d_Ae = Convert.ToDouble(sstr[4]);
                        }

                        // Start point and start direction of the whole shape, computed as in
                        // sagInfoX1/Y1/Z1.
                        if (i == 0)
                        {
                            if (is_retta(sh.p_Ente[i]))
                            {
                                sh.d_InizioX = sh.p_Ente[i].p_Retta.d_X1;
                                sh.d_InizioY = sh.p_Ente[i].p_Retta.d_Y1;
                                if (sh.p_Ente[i].p_Retta.d_X2 == sh.p_Ente[i].p_Retta.d_X1)
                                {
                                    // When X2 equals X1, the float literal 0.00001F is added to X2
                                    // before Atan2. The change stays in the stored entity.
                                    sh.p_Ente[i].p_Retta.d_X2 += 0.00001F;
                                }
                                sh.d_InizioZ = Math.Atan2(sh.p_Ente[i].p_Retta.d_Y2 - sh.p_Ente[i].p_Retta.d_Y1, sh.p_Ente[i].p_Retta.d_X2 - sh.p_Ente[i].p_Retta.d_X1);
                            }
                            else
                            {
                                sh.d_InizioX = sh.p_Ente[i].p_Cerchio.d_Xc + sh.p_Ente[i].p_Cerchio.d_Raggio * Math.Cos(sh.p_Ente[i].p_Cerchio.d_As);
                                sh.d_InizioY = sh.p_Ente[i].p_Cerchio.d_Yc + sh.p_Ente[i].p_Cerchio.d_Raggio * Math.Sin(sh.p_Ente[i].p_Cerchio.d_As);
                                sh.d_InizioZ = sh.p_Ente[i].p_Cerchio.d_As + ((sh.p_Ente[i].p_Cerchio.d_Ae > sh.p_Ente[i].p_Cerchio.d_As) ? Math.PI / 2.0 : -Math.PI / 2.0);
                            }
                        }
                        // End point and end direction of the whole shape, computed as in
                        // sagInfoX2/Y2/Z2.
                        if (i == sh.n_NumEnti - 1)
                        {
                            if (is_retta(sh.p_Ente[i]))
                            {
                                sh.d_FineX = sh.p_Ente[i].p_Retta.d_X2;
                                sh.d_FineY = sh.p_Ente[i].p_Retta.d_Y2;
                                sh.d_FineZ = Math.Atan2(sh.p_Ente[i].p_Retta.d_Y2 - sh.p_Ente[i].p_Retta.d_Y1, sh.p_Ente[i].p_Retta.d_X2 - sh.p_Ente[i].p_Retta.d_X1);
                            }
                            else
                            {
                                sh.d_FineX = sh.p_Ente[i].p_Cerchio.d_Xc + sh.p_Ente[i].p_Cerchio.d_Raggio * Math.Cos(sh.p_Ente[i].p_Cerchio.d_Ae);
                                sh.d_FineY = sh.p_Ente[i].p_Cerchio.d_Yc + sh.p_Ente[i].p_Cerchio.d_Raggio * Math.Sin(sh.p_Ente[i].p_Cerchio.d_Ae);
                                sh.d_FineZ = sh.p_Ente[i].p_Cerchio.d_Ae + ((sh.p_Ente[i].p_Cerchio.d_Ae > sh.p_Ente[i].p_Cerchio.d_As) ? Math.PI / 2.0 : -Math.PI / 2.0);
                            }
                        }
                    }
                }

                fp.Close();
            }
            catch
            {
                 // Any exception in the block above, whether from I/O, a missing field or a failed
                 // number conversion, becomes -1. A reader left open by the exception is not
                 // closed here.
                 ret = -1;
            }
            // On success, zero-length entities are dropped from the loaded shape and 0 is returned.
            if (ret == 0)
                sagFileCheck(ref sh);
            else
                UnloadSag(ref sh);

            return (ret);
        }

        /// <summary>
        /// Drops the zero-length entities of sh and returns how many were dropped.
        /// </summary>
        private int sagFileCheck(ref shape_t sh)
        {
            // Walks the entities by index and checks each one's length against 0.00001.
            int i;
            int n_deleted_ente = 0;
                        
            for (i = 0; i < sh.n_NumEnti; i++)
            {
                if (sagInfoLenEnte(sh.p_Ente[i]) < 0.00001)
                {
                    n_deleted_ente++;
                    sagConvDelEnte(ref sh, i);
                    // Deleting shifts the next entity into slot i, so the index is stepped back to
                    // test that slot again.
                    i -= 1;
                }
            }

           
            return (n_deleted_ente);


        }

        /// <summary>
        /// Removes entity i and keeps the profile ranges consistent. Profiles starting after i
        /// shift down by one. The profile containing i shrinks by one, and it is removed from
        /// p_Prof if it becomes empty. Profiles ending before i are unchanged. For example,
        /// deleting entity 1 from profiles 0..2 and 3..5 gives 0..1 and 2..4.
        /// </summary>
        private void sagConvDelEnte(ref shape_t sh, int i)
        {
            int j;
            for (j = 0; j < sh.n_NumProf; j++)
            {
                if (sh.p_Prof[j].n_PrimoEnte > i)
                {
                    sh.p_Prof[j].n_PrimoEnte--;
                    sh.p_Prof[j].n_UltimoEnte--;
                    continue;
                }
                if (sh.p_Prof[j].n_UltimoEnte >= i)
                {
                    // A profile whose last entity is removed is taken out of p_Prof by shifting
                    // the later profiles down. j is stepped back so the profile that moved into
                    // slot j is still checked.
                    if ((--sh.p_Prof[j].n_NumEnti) <= 0)
                    {
                        int k;
                        for (k = j; k < (sh.n_NumProf - 1); k++)
                            sh.p_Prof[k] = sh.p_Prof[k + 1];
                        sh.n_NumProf--;
                        j--;

                        Array.Resize(ref sh.p_Prof, sh.n_NumProf);

                        continue;
                    }
                    sh.p_Prof[j].n_UltimoEnte--;
                }
            }
            int n;
            // Entities after i move down one slot, then the array is trimmed to the new n_NumEnti,
            // which also drops the spare slots from LoadSag.
            for (n = i; n < (sh.n_NumEnti - 1); n++)
                sh.p_Ente[n] = sh.p_Ente[n + 1];

            sh.n_NumEnti--;

            Array.Resize(ref sh.p_Ente, sh.n_NumEnti);

        }

        /// <summary>
        /// Replaces the arrays with empty ones and clears the file name. Counts such as n_NumEnti
        /// and n_NumProf are left as they are.
        /// </summary>
        private void UnloadSag(ref shape_t sh)
        {
            if (sh.p_Prof != null)
            {
                sh.p_Prof = new prof_t[0];
            }
            if (sh.p_Ente != null)
            {
                sh.p_Ente = new ente_t[0];
                sh.n_NumEntiAlloc = 0;
            }
            sh.s_Filename = "";
        }

        /// <summary>
        /// Stores the target Graphics and the print flag in fields before drawing. displaySag and
        /// MysagGraphDrawArc read gr and isPrinting rather than taking them as parameters.
        /// </summary>
        public void disSagoma(double x0, double y0, short sagInd, short mode, short index, short incl_ind, Graphics gr, bool _isPrinting)
        {
            isPrinting = _isPrinting;
            this.index = index;
            this.incl_ind = incl_ind;
            this.gr = gr;
            displaySagInd(x0, y0, sagInd, mode);
        }

        public double d_yPrim;
        public short index;
        public short incl_ind;
        public short dispSagQuadr = 1;
        
        /// <summary>
        /// Drawing target. It is set only by disSagoma, so calling displaySagInd directly needs a
        /// previous disSagoma call.
        /// </summary>
        Graphics gr;
        
        /// <summary>
        /// Loads the shape whose name is stored in datiTaglio.p_Sagoma[sagInd] into sag1 and draws
        /// it offset by (x0, y0). It returns -1 without drawing if the load fails.
        /// </summary>
        public short displaySagInd(double x0, double y0, short sagInd, short mode)
        {

            if (LoadSagNome(ref sag1, datiTaglio.p_Sagoma[sagInd].s_Nome) != 0)
            {
                return (-1);
            }
            d_yPrim = datiTaglio.p_Sagoma[sagInd].d_YPrim;
            displaySag(x0, y0, ref sag1, mode);
            return (0);
        }
        public void swap_d(ref double d1, ref double d2)
        {
            double d_ttmp = d1;
            d1 = d2;
            d2 = d_ttmp;
        }
        public void swap_s(ref int s1, ref int s2)
        {
            int d_ttmp = s1;
            s1 = s2;
            s2 = d_ttmp;
        }
        /// <summary>
        /// Region-code line clipping. A segment is drawn whole if both endpoints have code 0, and
        /// rejected if the codes share a bit. Otherwise endpoint 0, swapped with endpoint 1 if it
        /// was inside, is moved onto the boundary it crosses and its code is recomputed, until the
        /// segment is accepted or rejected. Returns 1 when something remains to draw, with ep
        /// holding the clipped endpoints, whose order may be swapped.
        /// </summary>
        public short graphClipLineDbl(ref SagomaendPointDblT ep, SagomaregionDblT r)
        {
            Sagomaoutcode_t outcode0;
            outcode0 = new Sagomaoutcode_t();
            Sagomaoutcode_t outcode1;
            outcode1 = new Sagomaoutcode_t();

            graphSetOutCodesDbl(ref outcode0, r, ep.d_X1, ep.d_Y1);
            graphSetOutCodesDbl(ref outcode1, r, ep.d_X2, ep.d_Y2);

            short drawMe = (Int16)(((outcode0.outcodes | outcode1.outcodes) == 0) ? 1 : 0);
            short doneMe = (Int16)(((outcode0.outcodes & outcode1.outcodes) != 0) ? 1 : 0);
            while (doneMe == 0 && drawMe == 0)
            {
                if (outcode0.outcodes == 0)
                {
                    swap_d(ref ep.d_X1, ref ep.d_X2);
                    swap_d(ref ep.d_Y1, ref ep.d_Y2);
                    swap_s(ref outcode0.outcodes, ref outcode1.outcodes);
                }
                if (outcode0.ocs.code0)
                {
                    ep.d_Y1 = ep.d_Y1 + (((ep.d_Y2 - ep.d_Y1) * (r.d_Xul - ep.d_X1)) - (ep.d_Y2 - ep.d_Y1) / 2) / (ep.d_X2 - ep.d_X1);
                    ep.d_X1 = r.d_Xul;
                }
                else if (outcode0.ocs.code1)
                {
                    ep.d_X1 = ep.d_X1 + (((ep.d_X2 - ep.d_X1) * (r.d_Yul - ep.d_Y1)) - (ep.d_X2 - ep.d_X1) / 2) / (ep.d_Y2 - ep.d_Y1);
                    ep.d_Y1 = r.d_Yul;
                }
                else if (outcode0.ocs.code2)
                {
                    ep.d_Y1 = ep.d_Y1 + (((ep.d_Y2 - ep.d_Y1) * (r.d_Xlr - ep.d_X1)) + (ep.d_Y2 - ep.d_Y1)) / (ep.d_X2 - ep.d_X1);
                    ep.d_X1 = r.d_Xlr;
                }
                else if (outcode0.ocs.code3)
                {
                    ep.d_X1 = ep.d_X1 + (((ep.d_X2 - ep.d_X1) * (r.d_Ylr - ep.d_Y1)) + (ep.d_X2 - ep.d_X1) / 2) / (ep.d_Y2 - ep.d_Y1);
                    ep.d_Y1 = r.d_Ylr;
                }
                graphSetOutCodesDbl(ref outcode0, r, ep.d_X1, ep.d_Y1);
                drawMe = (Int16)(((outcode0.outcodes | outcode1.outcodes) == 0) ? 1 : 0);
                doneMe = (Int16)(((outcode0.outcodes & outcode1.outcodes) != 0) ? 1 : 0);
            }

            return (drawMe);
        }

        /// <summary>
        /// Bit 1: x &lt; d_Xul; bit 2: y &lt; d_Yul; bit 4: x &gt; d_Xlr; bit 8: y &gt; d_Ylr. For
        /// example, with region 0..100 × 0..50, the point (-5, 60) gets 1|8 = 9, and a point on the
        /// border gets 0.
        /// </summary>
        public void graphSetOutCodesDbl(ref Sagomaoutcode_t u,SagomaregionDblT r, double x, double y)
        {
            u.outcodes = 0;
            u.ocs.code0 = x < r.d_Xul;
            u.ocs.code1 = y < r.d_Yul;
            u.ocs.code2 = x > r.d_Xlr;
            u.ocs.code3 = y > r.d_Ylr;
            if (u.ocs.code0 != false) u.outcodes |= 1;
            if (u.ocs.code1 != false) u.outcodes |= 2;
            if (u.ocs.code2 != false) u.outcodes |= 4;
            if (u.ocs.code3 != false) u.outcodes |= 8;
        }

        /// <summary>
        /// Pixel extent of the drawing limits (limit × d_SagRatio), recomputed on every displaySag
        /// call.
        /// </summary>
        public short maxX;
        public short maxY;

        /// <summary>
        /// Draws every profile of s. If bit 0 of mode is set, coordinates are rotated: x becomes
        /// YPrim - y and y becomes x, and arc angles gain π/2. The offsets are then added in model
        /// units. Segments are clipped to the limits, mirrored for the current quadrant and mirror
        /// flag, scaled to pixels and drawn. Arcs are handed to MysagGraphDrawArc.
        /// </summary>
        private void displaySag(double x_offset, double y_offset, ref shape_t s, short mode)
        {
            dispSagQuadr = 1;
            maxX = (short)(datiDisegno.d_LimX2 * datiDisegno.d_SagRatio);
            maxY = (short)(datiDisegno.d_LimY2 * datiDisegno.d_SagRatio);
            int i, j, k;
            double pX1, pY1, pX2, pY2, cX, cY, radius, startAngle, endAngle;
            
            prof_t p;
            
            short ix = (short)((x_offset * datiDisegno.d_SagRatio));
            short iy = (short)(maxY - y_offset * datiDisegno.d_SagRatio);
            
            ente_t ep;
            Color col;

            // The print palette is used when isPrinting is set, otherwise the screen palette. A
            // profile with the AUX_TYPE bit in n_Tipo switches to the auxiliary colour.
            if (isPrinting)
                col = datiDisegno.forPrintColors.colori[(int)Costanti.colori.COLORE_SAG];
            else
                col = datiDisegno.colori[(int)Costanti.colori.COLORE_SAG];

            

            for (j = 0; j < s.n_NumProf; j++)
            {
                p = s.p_Prof[j];
                if ((p.n_Tipo & ((int)Costanti.tipiProfilo.AUX_TYPE)) != 0)
                {
                    if (isPrinting)
                        col = datiDisegno.forPrintColors.colori[(int)Costanti.colori.COLORE_SAG_AUX];
                    else
                        col = datiDisegno.colori[(int)Costanti.colori.COLORE_SAG_AUX];
                }
                
                // One pen per profile, disposed once that profile's entities are drawn.
                Pen light_pen = new Pen(col);
                for (k = p.n_UltimoEnte, i = p.n_PrimoEnte; i <= k; i++)
                {
                    ep = s.p_Ente[i];
                    if (is_retta(ep))
                    {
                        if ((mode & 0x1) != 0)
                        {
                            pX1 = (s.d_YPrim - ep.p_Retta.d_Y1);
                            pY1 = ep.p_Retta.d_X1;
                            pX2 = (s.d_YPrim - ep.p_Retta.d_Y2);
                            pY2 = ep.p_Retta.d_X2;
                        }
                        else
                        {
                            pX1 = ep.p_Retta.d_X1;
                            pY1 = ep.p_Retta.d_Y1;
                            pX2 = ep.p_Retta.d_X2;
                            pY2 = ep.p_Retta.d_Y2;
                        }
                        pX1 += x_offset;
                        pX2 += x_offset;
                        pY1 += y_offset;
                        pY2 += y_offset;
                        
                        // Clipping happens in model units against the limits in datiDisegno,
                        // before any mirroring or scaling.
                        SagomaregionDblT regione = new SagomaregionDblT();
                        regione.d_Xlr = datiDisegno.d_LimX2;
                        regione.d_Xul = datiDisegno.d_LimX1;
                        regione.d_Ylr = datiDisegno.d_LimY2;
                        regione.d_Yul = datiDisegno.d_LimY1;
                        
                        SagomaendPointDblT pt = new SagomaendPointDblT();

                        pt.d_X1 = pX1;
                        pt.d_X2 = pX2;
                        pt.d_Y1 = pY1;
                        pt.d_Y2 = pY2;
                        
                        if (graphClipLineDbl(ref pt, regione) != 0)
                        {

                            pX1 = pt.d_X1;
                            pX2 = pt.d_X2;
                            pY1 = pt.d_Y1;
                            pY2 = pt.d_Y2;
                            
                            double limX1 = datiDisegno.d_LimX1;
                            double limX2 = datiDisegno.d_LimX2;
                            double limY1 = datiDisegno.d_LimY1;
                            double limY2 = datiDisegno.d_LimY2;

                            // Mirroring is around datiTaglio.d_XPrim when b_Speculare is set or in
                            // the third quadrant, and around datiTaglio.d_YPrim in the third and
                            // fourth quadrants.
                            if (datiDisegno.b_Speculare || datiDisegno.n_NumQuad == (int)Costanti.quadranti.THIRD)
                            {
                                pX1 = datiTaglio.d_XPrim - pX1;
                                pX2 = datiTaglio.d_XPrim - pX2;

                                limX1 = datiTaglio.d_XPrim - limX2;
                                limX2 = datiTaglio.d_XPrim - limX1;
                            }
                            if (datiDisegno.n_NumQuad == (int)Costanti.quadranti.THIRD || datiDisegno.n_NumQuad == (int)Costanti.quadranti.FOURTH)
                            {
                                pY1 = datiTaglio.d_YPrim - pY1;
                                pY2 = datiTaglio.d_YPrim - pY2;

                                limY1 = datiTaglio.d_YPrim - limY2;
                                limY2 = datiTaglio.d_YPrim - limY1;
                            }

                            // Converts to pixels. For example, with limits starting at (0,0),
                            // ratio 2, rect height 200, left 10 and top 5, the point (10,20)
                            // scales to (20,40), flips to y=160, and lands at screen (30,165). The
                            // flip is needed because screen Y grows downward.
                            pX1 -= limX1;
                            pX2 -= limX1;
                            pY1 -= limY1;
                            pY2 -= limY1;

                            pX1 *= datiDisegno.d_SagRatio;
                            pY1 *= datiDisegno.d_SagRatio;
                            pX2 *= datiDisegno.d_SagRatio;
                            pY2 *= datiDisegno.d_SagRatio;

                            pY2 = datiDisegno.r_Rect.Height - pY2;
                            pY1 = datiDisegno.r_Rect.Height - pY1;

                            {
                                Point p1;
                                p1 = new Point();
                                Point p2;
                                p2 = new Point();

                                p1.X = (int)(pX1 + datiDisegno.r_Rect.Left);
                                p1.Y = (int)(pY1 + datiDisegno.r_Rect.Top);
                                p2.X = (int)(pX2 + datiDisegno.r_Rect.Left);
                                p2.Y = (int)(pY2 + datiDisegno.r_Rect.Top);

                                gr.DrawLine(light_pen, p1, p2);
                            }

                        }
                    }
                    else
                    {
                        startAngle = ep.p_Cerchio.d_As;
                        endAngle = ep.p_Cerchio.d_Ae;

                        if ((mode & 0x1) != 0)
                        {
                            cX = (s.d_YPrim - ep.p_Cerchio.d_Yc);
                            cY = ep.p_Cerchio.d_Xc;
                            startAngle += Math.PI / 2.0;
                            endAngle += Math.PI / 2.0;
                        }
                        else
                        {
                            cX = ep.p_Cerchio.d_Xc;
                            cY = ep.p_Cerchio.d_Yc;
                        }
                        // The centre stays in model units. Its Y is flipped here against the rect
                        // height divided by the ratio, and MysagGraphDrawArc applies the ratio
                        // itself.
                        cY += y_offset;
                        cX += x_offset;
                        radius = ep.p_Cerchio.d_Raggio;

                        double limX1 = datiDisegno.d_LimX1;
                        double limX2 = datiDisegno.d_LimX2;
                        double limY1 = datiDisegno.d_LimY1;
                        double limY2 = datiDisegno.d_LimY2;

                        if (datiDisegno.n_NumQuad == (int)Costanti.quadranti.THIRD || datiDisegno.b_Speculare){
                            cX = datiTaglio.d_XPrim - cX;
                            limX1 = datiTaglio.d_XPrim - limX2;
                            limX2 = datiTaglio.d_XPrim - limX1;
                        }
                        if (datiDisegno.n_NumQuad == (int)Costanti.quadranti.THIRD || datiDisegno.n_NumQuad == (int)Costanti.quadranti.FOURTH)
                        {
                            cY = datiTaglio.d_YPrim - cY;
                            limY1 = datiTaglio.d_YPrim - limY2;
                            limY2 = datiTaglio.d_YPrim - limY1;
                        }

                        cX -= limX1;
                        cY -= limY1;

                        cY = (datiDisegno.r_Rect.Height / datiDisegno.d_SagRatio) - cY;

                        MysagGraphDrawArc(cX, cY, startAngle, endAngle, radius, col);
                    }
                }
                light_pen.Dispose();
            }
        }

        /// <summary>
        /// Draws an arc as a curve through sampled points. The step is 1/(radius·ratio) radians, so
        /// consecutive points are about one pixel apart. For example, radius 10 and ratio 2 give a
        /// step of 0.05, and 0..π/2 gives 1 + 31 = 32 samples. The step is negated when As &gt; Ae
        /// so that the sample count stays positive.
        /// </summary>
        public void MysagGraphDrawArc(double d_xc, double d_yc, double d_as, double d_ae, double d_radius, Color colSag)
        {
            double d_a = d_as;
            if (d_radius == 0) return;
            double d_step = (1.0 / (d_radius * datiDisegno.d_SagRatio));
            if (d_as > d_ae)
                d_step = -d_step;

            short n_np = (short)(1 + (short)((d_ae - d_as) / d_step));
            double d_grad_x, d_grad_y;
            Point[] tmpp = new Point[n_np];
            Point p;
            p = new Point();
            
            Pen pen = new Pen(colSag);
            Rectangle r;
            r = new Rectangle();
            
            int i = 0;
            for (; n_np != 0; n_np--, d_a += d_step)
            {
                // The X term is added in the first and second quadrants without mirroring and
                // subtracted otherwise. The Y term is subtracted in the first and second
                // quadrants, where screen Y runs down, and added otherwise.
                if (((datiDisegno.n_NumQuad == (int)Costanti.quadranti.FIRST || datiDisegno.n_NumQuad == (int)Costanti.quadranti.SECOND) && !datiDisegno.b_Speculare)) 
                    d_grad_x = ((d_xc + d_radius * Math.Cos(d_a)));
                else
                    d_grad_x = ((d_xc - d_radius * Math.Cos(d_a)));
                if (datiDisegno.n_NumQuad == (int)Costanti.quadranti.FIRST || datiDisegno.n_NumQuad == (int)Costanti.quadranti.SECOND)
                    d_grad_y = ((d_yc - d_radius * Math.Sin(d_a)));
                else
                    d_grad_y = ((d_yc + d_radius * Math.Sin(d_a)));
                
                

                // Visible area in pixels, with its origin at the drawing rect's corner. Only
                // samples strictly inside it are kept, then shifted by r_Rect.Left and r_Rect.Top.
                int width = (int)((datiDisegno.d_LimX2 - datiDisegno.d_LimX1) * datiDisegno.d_SagRatio);
                int height = (int)((datiDisegno.d_LimY2 - datiDisegno.d_LimY1) * datiDisegno.d_SagRatio);
                r.X = 0;
                r.Y = 0;
                r.Width = width;
                r.Height = height;

                p.X = (int)(d_grad_x * datiDisegno.d_SagRatio);
                p.Y = (int)(d_grad_y * datiDisegno.d_SagRatio);
                if (PointInRect(p, r))
                {
                    p.X += datiDisegno.r_Rect.Left;
                    p.Y += datiDisegno.r_Rect.Top;
                    tmpp[i] = p;
                    i++;
                }
            }
            // DrawCurve needs at least two points. With fewer kept, a single pixel is filled at p,
            // which holds the last sample computed.
            if (i > 1)
            {
                Point[] tmpd = new Point[i];
                for (int j = 0; j < i; j++)
                {
                    tmpd[j] = tmpp[j];
                }
                gr.DrawCurve(pen, tmpd);
            }
            else
            {
                DrawPoint(gr, p,colSag);
            }
            
        }
        /// <summary>
        /// Fills a 1×1 rectangle, which is how a single pixel is drawn with GDI+.
        /// </summary>
        private void DrawPoint(Graphics gr, Point pt, Color col)
        {
            gr.FillRectangle(new SolidBrush(col), pt.X, pt.Y, 1,1);
        }

        /// <summary>
        /// Strict comparisons, so a point lying exactly on the rectangle's edge, such as X ==
        /// r.Left, counts as outside.
        /// </summary>
        public bool PointInRect(Point p, Rectangle r)
        {
            if (p.X > r.Left && p.X < r.Right && p.Y > r.Top && p.Y < r.Bottom)
                return true;
            else
                return false;
        }
    }
}
