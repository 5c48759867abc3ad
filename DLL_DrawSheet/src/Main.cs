/*
 * Loads one block of a bracketed hex text cutting-scheme file (or a binary PRG program) into a
 * DatiTaglioT cut list, then validates, edits, draws and writes it back. Settings come either from
 * the Hashtable constructor or from a dataForDrawT, and methods branch on CFGParameters being null
 * to pick the source. The working scheme datiTaglio is shared implicitly: optLoadBlkMode fills it,
 * check_dati and the level helpers read it, the edit methods shift its p_Taglio array and roll
 * back on errors, DisegnaSchema hands it to Disegno, and salva_ott copies the source file
 * replacing only the current block. Cuts form a flat depth-first list ended by FINE_TAGLIO.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;
using DLL_DrawSheet.Strutture;

namespace DLL_DrawSheet
{
	public class Main
	{
		/// <summary>
		/// Exposes the single Utilita instance this object uses to classify cut codes and read
		/// characters, so callers share the same helper.
		/// </summary>
		[VersionTracer("03/09/08", "AB", "Recuperare Utilita fuori main...")]
		public Utilita GetUtilita
		{
			get
			{
				return utils;
			}
		}

		/// <summary>
		/// Static, so the value is shared by all instances; it also sizes each instance's
		/// nearest_index array when the instance is created.
		/// </summary>
		[VersionTracer("03/09/08", "AB", "Recuperare MAX_IDENT_LEVEL fuori main...")]
		public static int GetMAX_IDENT_LEVEL
		{
			get
			{
				return MAX_IDENT_LEVEL;
			}
		}

		/// <summary>
		/// Capacity of every p_Taglio buffer allocated from now on. The Hashtable constructor can
		/// overwrite it, and because the field is static the new limit applies to all instances and
		/// to buffers allocated afterwards.
		/// </summary>
		[VersionTracer("03/09/08", "AB", "Recuperare max_num_ident fuori main...")]
		public static int GetMax_num_ident
		{
			get
			{
				return max_num_ident;
			}
		}

		/// <summary>
		/// Capacity of p_DatiEstesi, the per-piece extended data indexed by the N numbers in
		/// readExtendedInfo; static and overwritable like max_num_ident.
		/// </summary>
		public static int GetMax_Num_Primitivi
		{
			get
			{
				return max_num_primitivi;
			}
		}

		/// <summary>
		/// Every configuration key read here holds an ArrayList whose element 0 is the value; a
		/// missing key makes the cast or the index throw, so pathDat, TIPO_VIS, optNFmt,
		/// MaxNumIdent and MaxNumPrimitivi are all required.
		/// </summary>
		public Main(Hashtable CFGParam)
		{
			resMan = new ResourceManager("DLL_DrawSheet.Images", typeof(Main).Assembly);
			CFGParameters = CFGParam;
			// Disegno receives this same Sagoma instance.
			sagClass = new Sagoma(((ArrayList)CFGParameters["pathDat"])[0].ToString());
			disClass = new Disegno(sagClass);
			disClass.setCurrUnit((MEASURE_UNIT)Convert.ToInt32(((ArrayList)CFGParameters["TIPO_VIS"])[0]));
			// Buffers are sized here, before the MaxNumIdent and MaxNumPrimitivi values below are
			// applied, so those limits only govern arrays allocated later, such as in
			// optLoadBlkMode and UnisciSfridi.
			datiTaglioInit();
			// Static: the value from the last constructed instance decides, for every instance,
			// whether readExtendedInfo parses N indices as hex ("2") or as decimal.
			FormatoNOpt = (string)((ArrayList)CFGParameters["optNFmt"])[0];
			string maxNumIdent = (string)((ArrayList)CFGParameters["MaxNumIdent"])[0];
			// Empty or "-1" keeps the current static limit; Convert.ToInt16 throws for text
			// outside the short range, e.g. "40000".
			if (!string.IsNullOrEmpty(maxNumIdent) && maxNumIdent != "-1")
			{
				max_num_ident = Convert.ToInt16(maxNumIdent);
			}
			string maxNumPrimitivi = (string)((ArrayList)CFGParameters["MaxNumPrimitivi"])[0];
			if (!string.IsNullOrEmpty(maxNumPrimitivi) && maxNumPrimitivi != "-1")
			{
				max_num_primitivi = Convert.ToInt16(maxNumPrimitivi);
			}
		}

		/// <summary>
		/// Leaves CFGParameters null, which steers check_quota, optLoadBlkMode, salva_blk_ott,
		/// SetVisualizzazione and the edit methods to the dataForDraw fields instead; the static
		/// limits are not changed on this path.
		/// </summary>
		public Main(dataForDrawT data)
		{
			dataForDraw = data;
			resMan = new ResourceManager("DLL_DrawSheet.Images", typeof(Main).Assembly);
			sagClass = new Sagoma(dataForDraw.PathDat);
			disClass = new Disegno(sagClass);
			disClass.setCurrUnit(dataForDraw.TipoVis);
			datiTaglioInit();
			FormatoNOpt = dataForDraw.FormatoNOpt;
		}

		/// <summary>
		/// Allocates and clears the import buffer first and then the working buffer, returning only
		/// the working buffer's result (1 ok, 0 on exception).
		/// </summary>
		private short datiTaglioInit()
		{
			this.datiTaglioInit(ref this.datiTaglioImport);
			return this.datiTaglioInit(ref this.datiTaglio);
		}

		private short datiTaglioInit(ref DatiTaglioT datiT)
		{
			short result = 1;
			try
			{
				// Arrays are sized from the static limits and max_num_sag (40); the structs in
				// them start zeroed.
				datiT.p_Taglio = new TaglioSingoloT[max_num_ident];
				Array.Clear(datiT.p_Taglio, 0, datiT.p_Taglio.Length);
				datiT.p_Sagoma = new DimSagT[max_num_sag];
				Array.Clear(datiT.p_Sagoma, 0, datiT.p_Sagoma.Length);
				datiT.p_DatiEstesi = new DataEstT[max_num_primitivi];
				Array.Clear(datiT.p_DatiEstesi, 0, datiT.p_DatiEstesi.Length);
				this.clear_datilastra();
			}
			catch (Exception)
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Validates cuts in list order, check_ident before check_quota for each cut, and stops at
		/// the first non-zero code; an empty list returns 0. See check_ident and check_quota for
		/// the meaning of each code.
		/// </summary>
		private short check_dati()
		{
			short errore = 0;
			for (short i = 0; i < datiTaglio.n_NumTagli && errore == 0; i++)
			{
				if ((errore = check_ident(i)) == 0)
				{
					errore = check_quota(i);
				}
			}
			return errore;
		}

		/// <summary>
		/// Same loop, but it also reports where it stopped: the for statement has already
		/// incremented i when errore turns non-zero, so i - 1 is the failing cut. Example: cut 2
		/// fails, the loop exits with i = 3 and index becomes 2; success gives -1.
		/// </summary>
		private short check_dati(ref int index)
		{
			short errore = 0;
			short i;
			for (i = 0; i < datiTaglio.n_NumTagli && errore == 0; i++)
			{
				if ((errore = check_ident(i)) == 0)
				{
					errore = check_quota(i);
				}
			}
			if (errore != 0)
			{
				index = i - 1;
			}
			else
			{
				index = -1;
			}
			return errore;
		}

		/// <summary>
		/// Returns 1 when any Utilita classifier (orthogonal, multiplier, diagonal, shape,
		/// grinding) accepts the code, else 0.
		/// </summary>
		private short ident_valido(char ident)
		{
			if (this.utils.isOrtog(ident) || this.utils.isMolt(ident) || this.utils.isDiag(ident) || this.utils.isSag(ident) || this.utils.isMola(ident))
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Counts the run of diagonal codes 'A'-'D' ending at index and going backwards. Example:
		/// codes [X, 'A', 'B'] with index 2 give 2; a non-diagonal at index gives 0.
		/// </summary>
		private short conta_ident_diag(short index)
		{
			short count = 0;
			while (index >= 0 && datiTaglio.p_Taglio[index].c_Ident >= 'A' && datiTaglio.p_Taglio[index].c_Ident <= 'D')
			{
				count++;
				index--;
			}
			return count;
		}

		/// <summary>
		/// Structural checks for the cut at index, returning 0 or the first error code found.
		/// </summary>
		private short check_ident(short index)
		{
			char ident = datiTaglio.p_Taglio[index].c_Ident;
			// Refreshes Disegno's copy of the working scheme before Disegno.taglioUgualeVP is
			// asked about it.
			disClass.SetDatiTaglio(datiTaglio);
			if (this.ident_valido(ident) == 0)
			{
				return 3;
			}
			// Code 4: a non-diagonal cut following an odd-length run of 'A'-'D' entries, so
			// diagonals must come in pairs. Example: ['A', 'B', X] passes, ['A', X] fails.
			if ((ident < 'A' || ident > 'D') && (conta_ident_diag((short)(index - 1)) & 1) != 0)
			{
				return 4;
			}
			if (utils.isOrtog(ident))
			{
				// Code 5: a level above 0 needs an earlier entry at the level just above it (ident
				// - 1), found by Disegno.taglioUgualeVP; level 0 is exempt.
				if (ident > '\0' && disClass.taglioUgualeVP(ident - 1, index) < 0)
				{
					return 5;
				}
			}
			else if (utils.isSag(ident) || utils.isDiag(ident) || utils.isMola(ident))
			{
				// Code 6: shapes, diagonals and grindings need a level-1 entry before them.
				if (disClass.taglioUgualeVP(1, index) < 0)
				{
					return 6;
				}
			}
			// Code 7: a code outside the level range (0 to num_ident_levels - 1) right after a
			// multiplier; index 0 has no predecessor to test.
			if (index != 0 && ident >= num_ident_levels)
			{
				char identPrec = datiTaglio.p_Taglio[index - 1].c_Ident;
				if (utils.isMolt(identPrec))
				{
					return 7;
				}
			}
			return 0;
		}

		/// <summary>
		/// Dimension checks for the cut at index; some cases return at once, the others keep the
		/// last code set.
		/// </summary>
		private short check_quota(short index)
		{
			short errore = 0;
			char ident = datiTaglio.p_Taglio[index].c_Ident;
			TaglioDatoT dato = datiTaglio.p_Taglio[index].p_Dato;
			if (utils.isOrtog(ident))
			{
				// Limits come from QuotaMassima and QuotaMinima in the Hashtable, or from
				// dataForDraw.quotaMax with a minimum of 0.
				double quotaMax = 0.0;
				double quotaMin = 0.0;
				if (CFGParameters != null)
				{
					quotaMax = Convert.ToDouble(((ArrayList)CFGParameters["QuotaMassima"])[0]);
					quotaMin = Convert.ToDouble(((ArrayList)CFGParameters["QuotaMinima"])[0]);
				}
				else
				{
					quotaMax = dataForDraw.quotaMax;
					quotaMin = 0.0;
				}
				// Codes: 8 for a zero or negative quota, 9 below the minimum, 10 above the 11000
				// table limit or the configured maximum, 11 when Disegno.quota_rimanente for the
				// level falls below -SOGLIA_ACC_QUOTA. Example: with a maximum of 6000, a quota of
				// 6000.5 gives 10.
				if (dato.d_Quota < double.Epsilon)
				{
					errore = 8;
				}
				else if (dato.d_Quota < quotaMin)
				{
					errore = 9;
				}
				else if (dato.d_Quota > MAXXTAVOLO)
				{
					errore = 10;
				}
				else if (dato.d_Quota > quotaMax)
				{
					errore = 10;
				}
				else if (disClass.quota_rimanente((short)ident, index) < -SOGLIA_ACC_QUOTA)
				{
					errore = 11;
				}
			}
			else if (utils.isMolt(ident))
			{
				// Code 12: a multiplier must hold a count of at least 1.
				if (dato.n_Molt < 1)
				{
					errore = 12;
				}
			}
			else if (utils.isDiag(ident))
			{
				// Diagonal offsets may be 0 but not negative (code 8); 'A' and 'D' are bounded by
				// the primitive's X size and 'B' and 'C' by its Y size, each with the 0.9
				// tolerance (code 13).
				if (dato.d_Quota < -double.Epsilon)
				{
					errore = 8;
				}
				else if (ident == 'A' || ident == 'D')
				{
					if (dato.d_Quota > this.x_prim(index) + SOGLIA_ACC_QUOTA)
					{
						errore = 13;
					}
				}
				else
				{
					if (dato.d_Quota > this.y_prim(index) + SOGLIA_ACC_QUOTA)
					{
						errore = 13;
					}
				}
			}
			else if (utils.isSag(ident))
			{
				DimSagT dimSag = datiTaglio.p_Sagoma[dato.p_Sag.n_Ind];
				// Code 14 when the shape index is not below n_NumSag; code 3 when shape handling
				// (GestSag) is off; code 15 when the shape's dimensions cannot be loaded.
				if (dato.p_Sag.n_Ind >= datiTaglio.n_NumSag)
				{
					return 14;
				}
				if (!GestSag)
				{
					return 3;
				}
				// Shape dimensions are loaded on demand through Sagoma.LoadDimSag into the local
				// dimSag.
				if (!dimSag.b_SagLoaded)
				{
					sagClass.LoadDimSag(ref dimSag);
					if (!dimSag.b_SagLoaded)
					{
						return 15;
					}
				}
				double sagX = dimSag.d_XPrim;
				double sagY = dimSag.d_YPrim;
				double primX = this.x_prim(index);
				double primY = this.y_prim(index);
				// Bit 0 of n_Mode marks the shape as turned by 90 degrees, so its X and Y extents
				// swap.
				if ((dato.p_Sag.n_Mode & 1) != 0)
				{
					swap_f(ref sagX, ref sagY);
				}
				// When the shape does not fit the primitive as stored, the other orientation is
				// tried; if that fits, bit 0 of the stored cut is toggled, otherwise code 16.
				// Example: shape 500 x 300 in a 350 x 600 primitive: 500 > 350, turned it is 300 x
				// 500, which fits, so the mode flips.
				if (sagX > primX + SOGLIA_ACC_QUOTA || sagY > primY + SOGLIA_ACC_QUOTA)
				{
					if (sagY > primX + SOGLIA_ACC_QUOTA || sagX > primY + SOGLIA_ACC_QUOTA)
					{
						errore = 16;
					}
					else
					{
						datiTaglio.p_Taglio[index].p_Dato.p_Sag.n_Mode ^= 1;
					}
				}
				double posX = 0.0;
				double posY = 0.0;
				// Origin of the primitive on the sheet; an axis not found keeps 0.
				this.dataPosPrim(index, ref posX, ref posY);
				double minX;
				double maxX;
				double minY;
				double maxY;
				// For a turned shape the X extents come from the Y extents mirrored against the
				// shape's Y size, and the Y extents from the X extents.
				if ((datiTaglio.p_Taglio[index].p_Dato.p_Sag.n_Mode & 1) != 0)
				{
					minX = dimSag.d_YPrim - dimSag.d_YMax;
					maxX = dimSag.d_YPrim - dimSag.d_YMin;
					minY = dimSag.d_XMin;
					maxY = dimSag.d_XMax;
				}
				else
				{
					minX = dimSag.d_XMin;
					maxX = dimSag.d_XMax;
					minY = dimSag.d_YMin;
					maxY = dimSag.d_YMax;
				}
				// CFG_QUADRANTE bits choose the reference edges: values 2 or 4 measure X from the
				// far edge of the primitive, otherwise from the near one; values 1 or 2 measure Y
				// from the near edge. With the field's value 1, X uses the else branch and Y the
				// first one. Any extent past the sheet by more than the tolerance gives code 17.
				if ((CFG_QUADRANTE & 6) != 0)
				{
					if (posX + primX - minX > datiTaglio.d_XPrim + SOGLIA_ACC_QUOTA || posX + primX - maxX < -SOGLIA_ACC_QUOTA)
					{
						errore = 17;
					}
				}
				else
				{
					if (posX + minX < -SOGLIA_ACC_QUOTA || posX + maxX > datiTaglio.d_XPrim + SOGLIA_ACC_QUOTA)
					{
						errore = 17;
					}
				}
				if ((CFG_QUADRANTE & 3) != 0)
				{
					if (posY + minY < -SOGLIA_ACC_QUOTA || posY + maxY > datiTaglio.d_YPrim + SOGLIA_ACC_QUOTA)
					{
						errore = 17;
					}
				}
				else
				{
					if (posY + primY - minY > datiTaglio.d_XPrim + SOGLIA_ACC_QUOTA || posY + primY - maxY < -SOGLIA_ACC_QUOTA)
					{
						errore = 17;
					}
				}
			}
			else if (utils.isMola(ident))
			{
				// Grinding side masks use bits 1, 2, 4 and 8 (letters a-d in RicavaStringaParam).
				// Code 18 when both sets share a side or a second set exists without a first; code
				// 8 when a thickness is outside 1-199 or larger than the primitive side it runs
				// along: bits 2 and 4 against x_prim, bits 1 and 8 against y_prim.
				if ((dato.p_Mola.c_Lati1 & dato.p_Mola.c_Lati2) != 0 || (dato.p_Mola.c_Lati1 == 0 && dato.p_Mola.c_Lati2 != 0))
				{
					return 18;
				}
				if (dato.p_Mola.c_Spess1 < 1 || dato.p_Mola.c_Spess1 > 199)
				{
					return 8;
				}
				// Compares the byte's decimal text with "0", so the second thickness is only
				// checked when a second side set exists.
				if (dato.p_Mola.c_Lati2.ToString() != "0")
				{
					if (dato.p_Mola.c_Spess2 < 1 || dato.p_Mola.c_Spess2 > 199)
					{
						return 8;
					}
				}
				if ((dato.p_Mola.c_Lati1 & 2) != 0 || (dato.p_Mola.c_Lati1 & 4) != 0)
				{
					if (dato.p_Mola.c_Spess1 > this.x_prim(index))
					{
						return 8;
					}
				}
				if ((dato.p_Mola.c_Lati2 & 2) != 0 || (dato.p_Mola.c_Lati2 & 4) != 0)
				{
					if (dato.p_Mola.c_Spess2 > this.x_prim(index))
					{
						return 8;
					}
				}
				if ((dato.p_Mola.c_Lati1 & 1) != 0 || (dato.p_Mola.c_Lati1 & 8) != 0)
				{
					if (dato.p_Mola.c_Spess1 > this.y_prim(index))
					{
						return 8;
					}
				}
				if ((dato.p_Mola.c_Lati2 & 1) != 0 || (dato.p_Mola.c_Lati2 & 8) != 0)
				{
					if (dato.p_Mola.c_Spess2 > this.y_prim(index))
					{
						return 8;
					}
				}
			}
			else
			{
				// Codes not matched above only log to the console and yield 0.
				Console.WriteLine("Bad Id");
			}
			return errore;
		}

		/// <summary>
		/// X size of the primitive the cut at ind falls in: walking back, the first orthogonal
		/// entry fixes the even (X-axis) level, odd codes being lowered by one, and the nearest
		/// entry at that level supplies the quota; 0 if none. Example: [X 1000, Y 500, Z 200, cut]
		/// meets Z first (even, level 2, matching at once) and returns 200.
		/// </summary>
		private double x_prim(int ind)
		{
			double result = 0.0;
			// U+00FF, the same char as FINE_TAGLIO, doubles as 'level not chosen yet'.
			char livello = '\u00ff';
			for (int i = ind - 1; i >= 0; i--)
			{
				char ident = datiTaglio.p_Taglio[i].c_Ident;
				if (livello == '\u00ff' && utils.isOrtog(ident))
				{
					livello = ident;
					if ((ident & 1) != 0)
					{
						livello--;
					}
				}
				if (ident == livello)
				{
					result = datiTaglio.p_Taglio[i].p_Dato.d_Quota;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Y counterpart: even codes are lowered to the odd level below, and a level-0 X entry ends
		/// the search with 0 since no Y level lies above it. Example: [X 1000, Y 500, Z 200, cut]
		/// turns Z into level 1 and returns 500, so that primitive is 200 x 500.
		/// </summary>
		private double y_prim(int ind)
		{
			double result = 0.0;
			char livello = '\u00ff';
			for (int i = ind - 1; i >= 0; i--)
			{
				char ident = datiTaglio.p_Taglio[i].c_Ident;
				if (livello == '\u00ff' && utils.isOrtog(ident))
				{
					livello = ident;
					if ((ident & 1) == 0)
					{
						if (livello != '\0')
						{
							livello--;
						}
						else
						{
							break;
						}
					}
				}
				if (ident == livello)
				{
					result = datiTaglio.p_Taglio[i].p_Dato.d_Quota;
					break;
				}
			}
			return result;
		}

		private void swap_f(ref double a, ref double b)
		{
			double temp = a;
			a = b;
			b = temp;
		}

		/// <summary>
		/// Sheet coordinates of the primitive's origin: the nearest orthogonal entry and then the
		/// nearest entry one level up each give a start position, quota_assoluta minus the entry's
		/// own quota, stored in posy for odd codes and posx for even ones. Returns 0 when the
		/// second entry is found, -1 otherwise.
		/// </summary>
		private int dataPosPrim(short ind, ref double posx, ref double posy)
		{
			char livello = '\u00ff';
			int result = -1;
			for (int i = ind - 1; i >= 0; i--)
			{
				char ident = datiTaglio.p_Taglio[i].c_Ident;
				if (livello == '\u00ff' && utils.isOrtog(ident))
				{
					double pos = quota_assoluta(i) - datiTaglio.p_Taglio[i].p_Dato.d_Quota;
					if ((ident & 1) != 0)
					{
						posy = pos;
					}
					else
					{
						posx = pos;
					}
					// For a level-0 entry the cast wraps to U+FFFF, which matches no code, so only
					// posx is set and -1 is returned.
					livello = (char)(ident - 1);
				}
				if (ident == livello)
				{
					double pos = quota_assoluta(i) - datiTaglio.p_Taglio[i].p_Dato.d_Quota;
					if ((ident & 1) != 0)
					{
						posy = pos;
					}
					else
					{
						posx = pos;
					}
					result = 0;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Absolute far-edge coordinate of the cut at index along its axis: its quota, plus that
		/// axis's trim, plus the quotas of all earlier siblings at its level and at every same-axis
		/// level above (ident - 2, ident - 4, ...). Example: [X 300, Y 500, X 400] at index 2 with
		/// SbordX 10 gives 400 + 10 + 300 = 710, so that strip starts at 310.
		/// </summary>
		private double quota_assoluta(int index)
		{
			double quota = datiTaglio.p_Taglio[index].p_Dato.d_Quota;
			char livello = datiTaglio.p_Taglio[index].c_Ident;
			if ((livello & 1) == 0)
			{
				quota += datiTaglio.d_SbordX;
			}
			else
			{
				quota += datiTaglio.d_SbordY;
			}
			// The char condition is always true; the loop ends through the break once level 0 or 1
			// has been added.
			for (; livello >= '\0'; livello = (char)(livello - 2))
			{
				quota += somma_livello(livello, index, 0);
				if (livello <= 1)
				{
					break;
				}
			}
			return quota;
		}

		/// <summary>
		/// Sums quotas at level from index backwards until an entry at a shallower level (the
		/// parent) is met, skipping deeper entries; each quota is multiplied by n_Molt when a
		/// multiplier precedes it, and somma_primo 0 leaves out the first match.
		/// nearest_index[level] gets the first match and nearest_index[level - 1] the parent.
		/// Example: [X 1000, M 3, Y 200, Y 100], level 1, index 3, somma_primo 1: 100 + 3 x 200 =
		/// 700.
		/// </summary>
		private double somma_livello(char level, int index, int somma_primo)
		{
			double somma = 0.0;
			this.nearest_index[level] = -1;
			for (; index >= 0; index--)
			{
				char ident = datiTaglio.p_Taglio[index].c_Ident;
				if (ident == level)
				{
					if (this.nearest_index[level] < 0)
					{
						this.nearest_index[level] = index;
					}
					if (somma_primo != 0)
					{
						int molt;
						if (index != 0 && utils.isMolt(datiTaglio.p_Taglio[index - 1].c_Ident))
						{
							molt = datiTaglio.p_Taglio[index - 1].p_Dato.n_Molt;
						}
						else
						{
							molt = 1;
						}
						somma += datiTaglio.p_Taglio[index].p_Dato.d_Quota * molt;
					}
					somma_primo = 1;
				}
				else if (ident < level)
				{
					this.nearest_index[level - 1] = index;
					break;
				}
			}
			return somma;
		}

		private void clear_datilastra()
		{
			this.clear_datilastra(ref datiTaglio);
		}

		/// <summary>
		/// Resets a scheme to an empty list: terminator in slot 0, zero counts, thickness 3.0, no
		/// lengths or glass texts. The arrays must already exist, because their Length is read.
		/// </summary>
		private void clear_datilastra(ref DatiTaglioT datiT)
		{
			if (datiT.p_Taglio.Length != 0)
			{
				Array.Clear(datiT.p_Taglio, 0, datiT.p_Taglio.Length);
				datiT.p_Taglio[0].c_Ident = this.FINE_TAGLIO;
				datiT.p_Taglio[0].n_IdentificativoPezzo = 0;
			}
			if (datiT.p_Sagoma.Length != 0)
			{
				Array.Clear(datiT.p_Sagoma, 0, datiT.p_Sagoma.Length);
			}
			if (datiT.p_DatiEstesi.Length != 0)
			{
				Array.Clear(datiT.p_DatiEstesi, 0, datiT.p_DatiEstesi.Length);
			}
			datiT.n_NumTagli = 0;
			datiT.n_NumSag = 0;
			datiT.d_Thick = 3.0;
			datiT.d_LenghtRett = 0.0;
			datiT.d_LenghtSag = 0.0;
			datiT.d_ProfsSag = 0.0;
			datiT.n_Cavalletto = 0;
			datiT.n_OptMode = 0;
			datiT.s_codice_vetro = "";
			datiT.s_descrizione_vetro = "";
		}

		/// <summary>
		/// Skips characters until one from id_validi appears outside angle brackets, or the stream
		/// ends, and returns it; letters inside &lt;...&gt; names are never taken as tokens.
		/// </summary>
		private char legge_id(StreamReader s)
		{
			bool inParentesi = false;
			char result = '\0';
			short continua = 1;
			while (continua != 0)
			{
				result = utils.LeggiCarattere(s);
				string carattere = result.ToString();
				if (carattere == "<")
				{
					inParentesi = true;
				}
				if (carattere == ">")
				{
					inParentesi = false;
				}
				if ((!inParentesi && this.id_validi.Contains(carattere)) || s.EndOfStream)
				{
					continua = 0;
				}
			}
			return result;
		}

		/// <summary>
		/// Collects the value after a token up to the next id_validi character outside brackets and
		/// returns that character, which starts the next token. The outermost '&lt;' and '&gt;' are
		/// dropped and set n_LeggeNumeroBracket, so callers treat the text as a name or attribute
		/// string. A NUL from LeggiCarattere stops reading and is returned. Example: after 'R',
		/// "1F4R3E8" yields "1F4" and returns 'R'.
		/// </summary>
		private char legge_numero(StreamReader s, ref string stringa)
		{
			short trovato = 0;
			short livelloParentesi = 0;
			stringa = "";
			this.n_LeggeNumeroBracket = 0;
			char carattere;
			do
			{
				carattere = utils.LeggiCarattere(s);
				if (carattere == '<')
				{
					livelloParentesi++;
					if (livelloParentesi == 1)
					{
						this.n_LeggeNumeroBracket = 1;
						continue;
					}
				}
				if (carattere == '>')
				{
					livelloParentesi--;
					if (livelloParentesi == 0)
					{
						continue;
					}
				}
				if (carattere == '\0')
				{
					break;
				}
				if (livelloParentesi <= 0 && this.id_validi.Contains(carattere.ToString()))
				{
					trovato = 1;
				}
				else
				{
					stringa = stringa + carattere;
				}
			}
			while (trovato != 1);
			return carattere;
		}

		/// <summary>
		/// Parses uppercase hex digits until the first other character; lowercase letters stop
		/// parsing. Example: "1F4" accumulates 1, 31, 500; "" gives 0. Beyond eight digits the
		/// shift drops the high bits.
		/// </summary>
		private int hexAscii2Bin(string stringa)
		{
			int result = 0;
			for (short i = 0; i < stringa.Length; i++)
			{
				if (stringa[i] == '\0')
				{
					break;
				}
				int digit = stringa[i];
				if (digit >= '0' && digit <= '9')
				{
					digit -= '0';
				}
				else if (digit >= 'A' && digit <= 'F')
				{
					// 'A' - 10 is 55, so 'F' (70) becomes 15.
					digit -= 'A' - 10;
				}
				else
				{
					break;
				}
				result = result << 4 | digit;
			}
			return result;
		}

		/// <summary>
		/// File letters X, Y, Z, W, Q, R become level codes 0-5; any other character is returned as
		/// it is.
		/// </summary>
		private char nomeToIdent(char nome)
		{
			char livello = this.ident_level(nome);
			if (livello == this.FINE_TAGLIO)
			{
				return nome;
			}
			return livello;
		}

		/// <summary>
		/// Index of the letter in nome_tagli_ortog, or FINE_TAGLIO when it is not a level letter.
		/// </summary>
		private char ident_level(char ident)
		{
			for (char livello = '\0'; livello < this.num_ident_levels; livello++)
			{
				if (this.nome_tagli_ortog[livello] == ident)
				{
					return livello;
				}
			}
			return this.FINE_TAGLIO;
		}

		/// <summary>
		/// Finds block nBlocco in datiT.s_DataName and parses it into datiT. With nBlocco -1 it
		/// only scans headers and returns the last block number, i.e. the block count. Returns 0
		/// also when the block is not found, leaving fresh empty arrays; -1 missing file or no "[P"
		/// start, -2 cut buffer full, -3 sheet over the table size, -5 data ended inside the block,
		/// -6 any exception, -10 extended data failure. Bit 0 of nMode reads only the sheet header,
		/// with thickness 0.
		/// </summary>
		private short optLoadBlkMode(int nBlocco, int nMode, ref DatiTaglioT datiT)
		{
			double[] quote = new double[6];
			double[] molt = new double[6];
			bool[] usato = new bool[6];
			double[] dimLastra = new double[2];
			// Fresh zeroed arrays on every call, sized from the current static limits.
			datiT.p_Taglio = new TaglioSingoloT[max_num_ident];
			datiT.p_Sagoma = new DimSagT[max_num_sag];
			datiT.p_DatiEstesi = new DataEstT[max_num_primitivi];
			for (int i = 0; i < 6; i++)
			{
				quote[i] = 0.0;
				molt[i] = 1.0;
				usato[i] = false;
			}
			if (!File.Exists(datiT.s_DataName))
			{
				return -1;
			}
			char carattere = '\0';
			short primoBlocco = 0;
			short ultimoBlocco = 0;
			// Unit factor chosen from the display unit; file integers are divided by it when read.
			// With the default 10, "2EE0" (12000) becomes 1200.0.
			if (this.CFGParameters != null)
			{
				this.n_UnitOpt = Convert.ToInt32(((ArrayList)this.CFGParameters["TIPO_VIS"])[0]);
			}
			else
			{
				this.n_UnitOpt = (int)this.dataForDraw.TipoVis;
			}
			double fattore;
			switch (this.n_UnitOpt)
			{
			case 1:
			case 2:
				fattore = 10.078740157480315;
				break;
			case 3:
				fattore = 8.448;
				break;
			default:
				fattore = 10.0;
				break;
			}
			datiT.n_OptMode = 0;
			if ((nMode & 1) != 0)
			{
				datiT.d_Thick = 0.0;
			}
			else
			{
				datiT.d_Thick = 3.0;
			}
			StreamReader streamReader = new StreamReader(datiT.s_DataName);
			try
			{
				string stringa = this.utils.LeggiCaratteri(streamReader, 2);
				if (stringa[0] != '[' || stringa[1] != 'P')
				{
					streamReader.Close();
					return -1;
				}
				bool inBlocco = true;
				int cerca = 1;
				int trovato = 0;
				// Header search: legge_id tokens are read until an 'H' inside a [...] block; its
				// hex number, optionally followed by '-' and an end number, gives the block range.
				// A number of 0 or the end of the stream stops the search.
				while (cerca != 0)
				{
					int leggi = 1;
					while (leggi != 0)
					{
						if ((carattere = this.legge_id(streamReader)) == '[')
						{
							inBlocco = true;
						}
						if (carattere == ']')
						{
							inBlocco = false;
						}
						if (carattere == 'H' && inBlocco)
						{
							leggi = 0;
						}
						if (streamReader.EndOfStream)
						{
							cerca = 0;
							leggi = 0;
						}
					}
					if (carattere == 'H')
					{
						carattere = this.legge_numero(streamReader, ref stringa);
						primoBlocco = (short)this.hexAscii2Bin(stringa);
						if (primoBlocco == 0)
						{
							cerca = 0;
						}
						else
						{
							ultimoBlocco = primoBlocco;
							if (carattere == '-')
							{
								carattere = this.legge_numero(streamReader, ref stringa);
								ultimoBlocco = (short)this.hexAscii2Bin(stringa);
							}
							// The block matches when nBlocco lies in the range, e.g. 2 matches
							// H1-3, so all blocks of a range share one scheme.
							if (nBlocco >= primoBlocco && nBlocco <= ultimoBlocco)
							{
								cerca = 0;
								trovato = 1;
							}
						}
					}
				}
				if (nBlocco == -1)
				{
					streamReader.Close();
					return ultimoBlocco;
				}
				// Body layout after the header: two sheet dimensions, then optional e (rack
				// number, or a <c=..d=..r=..> glass text), t thickness, m mode 0-2, x and y trims,
				// each recognised only in this order.
				if (trovato != 0)
				{
					datiT.n_FirstBlock = primoBlocco;
					datiT.n_LastBlock = ultimoBlocco;
					this.clear_datilastra(ref datiT);
					datiT.n_Modified = 0;
					carattere = this.legge_numero(streamReader, ref stringa);
					dimLastra[0] = this.hexAscii2Bin(stringa);
					dimLastra[0] /= fattore;
					carattere = this.legge_numero(streamReader, ref stringa);
					dimLastra[1] = this.hexAscii2Bin(stringa);
					dimLastra[1] /= fattore;
					// Code -3 when either dimension exceeds the 11000 table limit.
					if (dimLastra[0] > this.MAXXTAVOLO || dimLastra[1] > this.MAXYTAVOLO)
					{
						return -3;
					}
					datiT.d_XPrim = dimLastra[0];
					datiT.d_YPrim = dimLastra[1];
					// quote[] holds, per level, the span a cut at that level runs across; level 0
					// cuts run across the sheet's Y size.
					quote[0] = dimLastra[1];
					datiT.d_SbordY = (datiT.d_SbordX = 0.0);
					if (carattere == 'e')
					{
						carattere = this.legge_numero(streamReader, ref stringa);
						if (this.n_LeggeNumeroBracket == 1)
						{
							this.fileEstraiLastraDescOpt(ref datiT, stringa);
						}
						else
						{
							datiT.n_Cavalletto = (short)this.hexAscii2Bin(stringa);
						}
					}
					if (carattere == 't')
					{
						carattere = this.legge_numero(streamReader, ref stringa);
						datiT.d_Thick = this.hexAscii2Bin(stringa);
					}
					datiT.n_OptMode = 0;
					if (carattere == 'm')
					{
						carattere = this.legge_numero(streamReader, ref stringa);
						datiT.n_OptMode = (short)this.hexAscii2Bin(stringa);
						if (datiT.n_OptMode < 0 || datiT.n_OptMode >= 3)
						{
							datiT.n_OptMode = 0;
						}
					}
					if (carattere == 'x')
					{
						carattere = this.legge_numero(streamReader, ref stringa);
						// The file stores twice the trim: "x14" is 20 / 2 = 10, then 1.0 after the
						// default factor.
						datiT.d_SbordX = this.hexAscii2Bin(stringa) / 2f;
						datiT.d_SbordX /= fattore;
					}
					if (carattere == 'y')
					{
						carattere = this.legge_numero(streamReader, ref stringa);
						datiT.d_SbordY = this.hexAscii2Bin(stringa) / 2f;
						datiT.d_SbordY /= fattore;
					}
					// Cut tokens until ']'. Each letter is uppercased and mapped by nomeToIdent;
					// the value is hex unless bracketed.
					if ((nMode & 1) == 0)
					{
						short r;
						for (r = 0; r < max_num_ident; r++)
						{
							if (carattere == '\0')
							{
								return -5;
							}
							if (carattere == ']')
							{
								break;
							}
							carattere = char.ToUpper(carattere);
							char ident;
							datiT.p_Taglio[r].c_Ident = (ident = this.nomeToIdent(carattere));
							// -1 means no piece number yet; a following N token replaces it.
							datiT.p_Taglio[r].n_IdentificativoPezzo = -1;
							char nome = carattere;
							carattere = this.legge_numero(streamReader, ref stringa);
							int valore = this.hexAscii2Bin(stringa);
							// The count is stored on the multiplier entry, and the token already
							// read after it (carattere) decides which level's factor it sets;
							// factors of deeper levels reset to 1.
							if (this.utils.isMolt(ident))
							{
								datiT.p_Taglio[r].p_Dato.n_Molt = (short)valore;
								switch (carattere)
								{
								case 'X':
									molt[0] = valore;
									usato[0] = false;
									molt[5] = (molt[4] = (molt[3] = (molt[2] = (molt[1] = 1.0))));
									break;
								case 'Y':
									molt[1] = valore;
									usato[1] = false;
									molt[5] = (molt[4] = (molt[3] = (molt[2] = 1.0)));
									break;
								case 'Z':
									molt[2] = valore;
									usato[2] = false;
									molt[5] = (molt[4] = (molt[3] = 1.0));
									break;
								case 'W':
									molt[3] = valore;
									usato[3] = false;
									molt[5] = (molt[4] = 1.0);
									break;
								case 'Q':
									molt[4] = valore;
									usato[4] = false;
									molt[5] = 1.0;
									break;
								case 'R':
									usato[5] = false;
									molt[5] = valore;
									break;
								}
							}
							else if (this.utils.isSag(ident))
							{
								// Shape names come from <n=NAME>, or from the hex value written in
								// decimal, so "S96" names shape "150". A full shape table (-1)
								// falls back to index 0.
								short posSag = -1;
								if (this.n_LeggeNumeroBracket != 0)
								{
									string nomeSag = stringa.Substring(stringa.IndexOf("n=") + 2);
									if (nomeSag.Length != 0)
									{
										posSag = this.insSagoma(nomeSag, ref datiT);
									}
								}
								else
								{
									string nomeSag = string.Format("{0}", valore);
									posSag = this.insSagoma(nomeSag, ref datiT);
								}
								if (posSag == -1)
								{
									posSag = 0;
								}
								datiT.p_Taglio[r].p_Dato.p_Sag.n_Ind = posSag;
								datiT.p_Taglio[r].p_Dato.p_Sag.n_Mode = 0;
								// Shape length and profile totals are weighted by all active level
								// factors.
								datiT.d_LenghtSag += datiT.p_Sagoma[posSag].d_Lenght * molt[0] * molt[1] * molt[2] * molt[3] * molt[4] * molt[5];
								datiT.d_ProfsSag += datiT.p_Sagoma[posSag].d_NumProf * molt[0] * molt[1] * molt[2] * molt[3] * molt[4] * molt[5];
							}
							else if (this.utils.isMola(ident))
							{
								// Grinding data is four hex bytes: sides and thickness of set 1,
								// then of set 2; any other length clears them.
								if (stringa.Length == 8)
								{
									string lati1 = stringa.Substring(0, 2);
									string spess1 = stringa.Substring(2, 2);
									string lati2 = stringa.Substring(4, 2);
									string spess2 = stringa.Substring(6, 2);
									datiT.p_Taglio[r].p_Dato.p_Mola.c_Lati1 = (byte)this.hexAscii2Bin(lati1);
									datiT.p_Taglio[r].p_Dato.p_Mola.c_Spess1 = (byte)this.hexAscii2Bin(spess1);
									datiT.p_Taglio[r].p_Dato.p_Mola.c_Lati2 = (byte)this.hexAscii2Bin(lati2);
									datiT.p_Taglio[r].p_Dato.p_Mola.c_Spess2 = (byte)this.hexAscii2Bin(spess2);
								}
								else
								{
									datiT.p_Taglio[r].p_Dato.p_Mola.c_Lati1 = 0;
									datiT.p_Taglio[r].p_Dato.p_Mola.c_Lati2 = 0;
									datiT.p_Taglio[r].p_Dato.p_Mola.c_Spess1 = 0;
									datiT.p_Taglio[r].p_Dato.p_Mola.c_Spess2 = 0;
								}
							}
							else if (ident == 'N')
							{
								// N and G attach to the previous cut: r is stepped back so the
								// slot used by this token is overwritten by the next token or by
								// the terminator.
								r--;
								datiT.p_Taglio[r].n_IdentificativoPezzo = this.hexAscii2Bin(stringa);
							}
							else if (ident == 'G')
							{
								r--;
								datiT.p_Taglio[r].c_Mode = (char)valore;
							}
							else
							{
								// Level cuts divide the value by the factor and add to
								// d_LenghtRett the span of their parent level times all factors
								// down to theirs; the cut's own quota becomes the span of the next
								// level and deeper spans reset. usato makes a multiplier cover one
								// cut only: the next cut at that level resets its factor to 1.
								// Example: sheet Y 580, M3 then X adds 580 x 3 = 1740; a second X
								// adds 580.
								datiT.p_Taglio[r].p_Dato.d_Quota = valore / fattore;
								switch (nome)
								{
								case 'X':
									if (usato[0])
									{
										molt[0] = 1.0;
									}
									datiT.d_LenghtRett += quote[0] * molt[0];
									usato[0] = true;
									quote[1] = valore / fattore;
									quote[5] = (quote[4] = (quote[3] = (quote[2] = 0.0)));
									break;
								case 'Y':
									if (usato[1])
									{
										molt[1] = 1.0;
									}
									datiT.d_LenghtRett += quote[1] * molt[0] * molt[1];
									usato[1] = true;
									quote[2] = valore / fattore;
									quote[5] = (quote[4] = (quote[3] = 0.0));
									break;
								case 'Z':
									if (usato[2])
									{
										molt[2] = 1.0;
									}
									datiT.d_LenghtRett += quote[2] * molt[0] * molt[1] * molt[2];
									usato[2] = true;
									quote[3] = valore / fattore;
									quote[5] = (quote[4] = 0.0);
									break;
								case 'W':
									if (usato[3])
									{
										molt[3] = 1.0;
									}
									datiT.d_LenghtRett += quote[3] * molt[0] * molt[1] * molt[2] * molt[3];
									usato[3] = true;
									quote[4] = valore / fattore;
									quote[5] = 0.0;
									break;
								case 'Q':
									if (usato[4])
									{
										molt[4] = 1.0;
									}
									datiT.d_LenghtRett += quote[4] * molt[0] * molt[1] * molt[2] * molt[3] * molt[4];
									usato[4] = true;
									quote[5] = valore / fattore;
									break;
								case 'R':
									if (usato[5])
									{
										molt[5] = 1.0;
									}
									datiT.d_LenghtRett += quote[5] * molt[0] * molt[1] * molt[2] * molt[3] * molt[4] * molt[5];
									usato[5] = true;
									break;
								}
							}
						}
						// The terminator goes after the last cut; filling all max_num_ident slots
						// without ']' returns -2.
						datiT.p_Taglio[r].c_Ident = this.FINE_TAGLIO;
						datiT.n_NumTagli = r;
						if (r == max_num_ident)
						{
							return -2;
						}
					}
					streamReader.Close();
					try
					{
						// Extended per-piece data is read by reopening the file, after this reader
						// has been closed.
						this.readExtendedInfo(ref datiT);
					}
					catch (Exception)
					{
						return -10;
					}
				}
				else
				{
					streamReader.Close();
				}
			}
			catch (Exception)
			{
				streamReader.Close();
				return -6;
			}
			return 0;
		}

		/// <summary>
		/// Splits the bracketed glass text into code (c=), description (d=) and rack number (r=),
		/// dropping double quotes; each combination of present keys has its own branch and any
		/// exception blanks all three. The code text starts after the first two characters.
		/// Example: c="G1"d="Float"r=5 gives G1, Float and 5.
		/// </summary>
		private void fileEstraiLastraDescOpt(ref DatiTaglioT datiT, string quotaStr)
		{
			string codice = "";
			string descrizione = "";
			string cavalletto = "";
			try
			{
				if (quotaStr.Contains("c=") && quotaStr.Contains("d=") && quotaStr.Contains("r="))
				{
					codice = quotaStr.Substring(2, quotaStr.IndexOf("d=") - quotaStr.IndexOf("c=") - 2);
					datiT.s_codice_vetro = codice.Replace("\"", "");
					descrizione = quotaStr.Substring(quotaStr.IndexOf("d=") + 2, quotaStr.IndexOf("r=") - quotaStr.IndexOf("d=") - 2);
					datiT.s_descrizione_vetro = descrizione.Replace("\"", "");
					cavalletto = quotaStr.Substring(quotaStr.IndexOf("r=") + 2);
					cavalletto = cavalletto.Replace("\"", "");
					if (!string.IsNullOrEmpty(cavalletto))
					{
						datiT.n_Cavalletto = Convert.ToInt16(cavalletto);
					}
					else
					{
						datiT.n_Cavalletto = 0;
					}
				}
				else if (!quotaStr.Contains("c=") && quotaStr.Contains("d=") && quotaStr.Contains("r="))
				{
					datiT.s_codice_vetro = "";
					descrizione = quotaStr.Substring(quotaStr.IndexOf("d=") + 2, quotaStr.IndexOf("r=") - quotaStr.IndexOf("d=") - 2);
					datiT.s_descrizione_vetro = descrizione.Replace("\"", "");
					cavalletto = quotaStr.Substring(quotaStr.IndexOf("r=") + 2);
					cavalletto = cavalletto.Replace("\"", "");
					if (!string.IsNullOrEmpty(cavalletto))
					{
						datiT.n_Cavalletto = Convert.ToInt16(cavalletto);
					}
					else
					{
						datiT.n_Cavalletto = 0;
					}
				}
				else if (quotaStr.Contains("c=") && !quotaStr.Contains("d=") && quotaStr.Contains("r="))
				{
					codice = quotaStr.Substring(2, quotaStr.IndexOf("r=") - quotaStr.IndexOf("c=") - 2);
					datiT.s_codice_vetro = codice.Replace("\"", "");
					datiT.s_descrizione_vetro = "";
					cavalletto = quotaStr.Substring(quotaStr.IndexOf("r=") + 2);
					cavalletto = cavalletto.Replace("\"", "");
					if (!string.IsNullOrEmpty(cavalletto))
					{
						datiT.n_Cavalletto = Convert.ToInt16(cavalletto);
					}
					else
					{
						datiT.n_Cavalletto = 0;
					}
				}
				else if (quotaStr.Contains("c=") && quotaStr.Contains("d=") && !quotaStr.Contains("r="))
				{
					codice = quotaStr.Substring(2, quotaStr.IndexOf("d=") - quotaStr.IndexOf("c=") - 2);
					datiT.s_codice_vetro = codice.Replace("\"", "");
					descrizione = quotaStr.Substring(quotaStr.IndexOf("d=") + 2);
					datiT.s_descrizione_vetro = descrizione.Replace("\"", "");
					datiT.n_Cavalletto = 0;
				}
				else if (quotaStr.Contains("c=") && !quotaStr.Contains("d=") && !quotaStr.Contains("r="))
				{
					codice = quotaStr.Substring(quotaStr.IndexOf("c=") + 2);
					datiT.s_codice_vetro = codice.Replace("\"", "");
					datiT.s_descrizione_vetro = "";
					datiT.n_Cavalletto = 0;
				}
				else if (!quotaStr.Contains("c=") && quotaStr.Contains("d=") && !quotaStr.Contains("r="))
				{
					datiT.s_codice_vetro = "";
					descrizione = quotaStr.Substring(quotaStr.IndexOf("d=") + 2);
					datiT.s_descrizione_vetro = descrizione.Replace("\"", "");
					datiT.n_Cavalletto = 0;
				}
				else if (!quotaStr.Contains("c=") && !quotaStr.Contains("d=") && quotaStr.Contains("r="))
				{
					datiT.s_codice_vetro = "";
					datiT.s_descrizione_vetro = "";
					cavalletto = quotaStr.Substring(quotaStr.IndexOf("r=") + 2);
					cavalletto = cavalletto.Replace("\"", "");
					if (!string.IsNullOrEmpty(cavalletto))
					{
						datiT.n_Cavalletto = Convert.ToInt16(cavalletto);
					}
					else
					{
						datiT.n_Cavalletto = 0;
					}
				}
				else if (!quotaStr.Contains("c=") && !quotaStr.Contains("d=") && !quotaStr.Contains("r="))
				{
					datiT.s_codice_vetro = "";
					datiT.s_descrizione_vetro = "";
					datiT.n_Cavalletto = 0;
				}
			}
			catch
			{
				datiT.s_codice_vetro = "";
				datiT.s_descrizione_vetro = "";
				datiT.n_Cavalletto = 0;
			}
		}

		private short optLoadBlkMode(int nBlocco, int nMode)
		{
			return this.optLoadBlkMode(nBlocco, nMode, ref this.datiTaglio);
		}

		/// <summary>
		/// Reads a value up to a space, CR or LF, which is returned but not stored; at the end of
		/// the stream the last character is kept in the text unless it is a delimiter.
		/// </summary>
		private char legge_numeroExtended(StreamReader sr, ref string stringa)
		{
			char carattere = '\0';
			stringa = "";
			ushort continua = 1;
			while (continua != 0)
			{
				carattere = this.utils.LeggiCarattere(sr);
				if (carattere == ' ' || carattere == '\n' || carattere == '\r')
				{
					continua = 0;
				}
				else
				{
					stringa += carattere;
				}
				if (sr.EndOfStream)
				{
					continua = 0;
				}
			}
			return carattere;
		}

		/// <summary>
		/// Skips to the next N, B, 2, '&lt;' or space, or to the end of the stream.
		/// </summary>
		private char legge_idExtended(StreamReader sr)
		{
			char result = '\0';
			ushort continua = 1;
			while (continua != 0)
			{
				result = this.utils.LeggiCarattere(sr);
				if (this.id_validiExtended.Contains(result.ToString()) || sr.EndOfStream)
				{
					continua = 0;
				}
			}
			return result;
		}

		/// <summary>
		/// Extended section after the cut blocks: the first N after a ']' gives a hex piece index;
		/// later N records set the index (hex when FormatoNOpt is "2", decimal otherwise), B stores
		/// the rack number text and 2 the description into p_DatiEstesi at that index, and '&lt;'
		/// ends the scan. An index outside the array throws, which optLoadBlkMode turns into -10.
		/// </summary>
		private short readExtendedInfo(ref DatiTaglioT datiTaglioTmp)
		{
			short indice = 0;
			string s_DataName = datiTaglioTmp.s_DataName;
			StreamReader streamReader = new StreamReader(s_DataName);
			string text = this.utils.LeggiCaratteri(streamReader, 2);
			if (text[0] != '[' || text[1] != 'P')
			{
				streamReader.Close();
				return -1;
			}
			short trovato = 0;
			char carattere;
			do
			{
				carattere = this.legge_id(streamReader);
				if (carattere == ']')
				{
					carattere = this.legge_id(streamReader);
					if (carattere == 'N')
					{
						carattere = this.legge_numeroExtended(streamReader, ref text);
						indice = (short)this.hexAscii2Bin(text);
						trovato = 1;
					}
				}
			}
			while (!streamReader.EndOfStream && trovato == 0);
			bool fine = false;
			while (!streamReader.EndOfStream && !fine)
			{
				carattere = this.legge_idExtended(streamReader);
				switch (carattere)
				{
				case 'N':
					carattere = this.legge_numeroExtended(streamReader, ref text);
					if (FormatoNOpt == "2")
					{
						indice = (short)this.hexAscii2Bin(text);
					}
					else
					{
						indice = Convert.ToInt16(text);
					}
					break;
				case 'B':
					carattere = this.legge_numeroExtended(streamReader, ref text);
					datiTaglioTmp.p_DatiEstesi[indice].s_RackNumber = text;
					break;
				case '2':
					carattere = this.legge_numeroExtended(streamReader, ref text);
					datiTaglioTmp.p_DatiEstesi[indice].s_Descr = text;
					break;
				case '<':
					fine = true;
					break;
				}
			}
			streamReader.Close();
			return 0;
		}

		/// <summary>
		/// Looks at the tenth line starting with N: false when it starts with "N1", true otherwise,
		/// and true when there are fewer than ten such lines.
		/// </summary>
		private bool ExtendedDataInHex(string nome)
		{
			int count = 0;
			string text = "";
			bool result = true;
			StreamReader streamReader = new StreamReader(nome);
			while (!streamReader.EndOfStream)
			{
				text = streamReader.ReadLine();
				if (text.StartsWith("N"))
				{
					count++;
					if (count == 10)
					{
						if (text.StartsWith("N1"))
						{
							result = false;
						}
						break;
					}
				}
			}
			streamReader.Close();
			return result;
		}

		private short insSagoma(string cp)
		{
			return this.insSagoma(cp, ref this.datiTaglio);
		}

		/// <summary>
		/// Returns the index of the named shape, appending and loading it when new. The shape
		/// folder is the data file's folder, so s_DataName must contain a backslash; a folder
		/// outside the application base directory is switched in with ChangeSagPt(true) for the
		/// load and back with false. Returns -1 when all max_num_sag slots are used, or the
		/// negative LoadDimSag result, in which case the slot is still counted.
		/// </summary>
		private short insSagoma(string cp, ref DatiTaglioT datiTaglioTmp)
		{
			short pos = this.sagFindPos(datiTaglioTmp, cp);
			if (pos < 0)
			{
				if (datiTaglioTmp.n_NumSag == max_num_sag)
				{
					return -1;
				}
				pos = datiTaglioTmp.n_NumSag;
				datiTaglioTmp.p_Sagoma[pos].s_Nome = cp;
				this.sagClass.sPath = datiTaglioTmp.s_DataName.Substring(0, datiTaglioTmp.s_DataName.LastIndexOf('\\'));
				if (!this.sagClass.sPath.ToUpper().Contains(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar).ToUpper()))
				{
					this.sagClass.ChangeSagPt(this.sagClass.sPath, true);
				}
				short esito = (short)this.sagClass.LoadDimSag(ref datiTaglioTmp.p_Sagoma[pos]);
				if (!this.sagClass.sPath.ToUpper().Contains(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar).ToUpper()))
				{
					this.sagClass.ChangeSagPt(this.sagClass.sPath, false);
				}
				if (esito < 0)
				{
					pos = esito;
				}
				datiTaglioTmp.n_NumSag++;
			}
			return pos;
		}

		/// <summary>
		/// Exact, case-sensitive name match over the used slots; -1 when absent.
		/// </summary>
		private short sagFindPos(DatiTaglioT dt, string name)
		{
			short result = -1;
			for (short i = 0; i < dt.n_NumSag; i++)
			{
				if (name == dt.p_Sagoma[i].s_Nome)
				{
					result = i;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Points datiT at sName as a text scheme (n_DataType 2) and counts its blocks; with no
		/// blocks the previous name and type are restored and -2 returned. An out-of-range block
		/// number falls back to 1, e.g. 7 in a three-block file loads block 1. Returns -1 when
		/// loading fails, else 0 with the scheme marked unmodified.
		/// </summary>
		private short load_opt_block(string sName, short nBlock, short nMode, ref DatiTaglioT datiT)
		{
			string s_DataName = datiT.s_DataName;
			datiT.s_DataName = sName;
			short n_DataType = datiT.n_DataType;
			datiT.n_DataType = 2;
			short numBlocchi = this.optLoadBlkMode(-1, 0, ref datiT);
			if (numBlocchi <= 0)
			{
				datiT.s_DataName = s_DataName;
				datiT.n_DataType = n_DataType;
				return -2;
			}
			datiT.n_NumeroBlocchi = numBlocchi;
			if (nBlock <= 0 || nBlock > datiT.n_NumeroBlocchi)
			{
				nBlock = 1;
			}
			if (this.load_blk(nBlock, nMode, ref datiT) < 0)
			{
				return -1;
			}
			datiT.n_Modified = 0;
			return 0;
		}

		private short load_opt_block(string sName, short nBlock, short nMode)
		{
			return this.load_opt_block(sName, nBlock, nMode, ref this.datiTaglio);
		}

		/// <summary>
		/// On failure the codes -10, -11 and -6 are kept in n_OptBlock, which lets Anteprima report
		/// -6; any other failure stores -1. Success records the loaded block number.
		/// </summary>
		private short load_blk(int blk, int mode, ref DatiTaglioT datiT)
		{
			short esito = this.optLoadBlkMode(blk, mode, ref datiT);
			if (esito < 0)
			{
				if (esito == -10 || esito == -11 || esito == -6)
				{
					if (datiT.ToString() == null)
					{
						this.datiTaglio.n_OptBlock = esito;
					}
					else
					{
						datiT.n_OptBlock = esito;
					}
				}
				else
				{
					if (datiT.ToString() == null)
					{
						this.datiTaglio.n_OptBlock = -1;
					}
					else
					{
						datiT.n_OptBlock = -1;
					}
				}
				return -1;
			}
			datiT.n_OptBlock = (short)blk;
			datiT.n_Modified = 0;
			return 0;
		}

		/// <summary>
		/// Working-scheme version: every failure stores -1.
		/// </summary>
		private short load_blk(int blk, int mode)
		{
			if (this.optLoadBlkMode(blk, mode) < 0)
			{
				this.datiTaglio.n_OptBlock = -1;
				return -1;
			}
			this.datiTaglio.n_OptBlock = (short)blk;
			this.datiTaglio.n_Modified = 0;
			return 0;
		}

		/// <summary>
		/// Turns a shape name into its file token: a plain decimal 1-32000 without a leading zero
		/// is written as hex, anything else as &lt;n=name&gt;. Example: "150" gives "96", "0150"
		/// gives "&lt;n=0150&gt;". The name must not be empty, since name[0] is read.
		/// </summary>
		private string fileSagNameToOptName(string name)
		{
			string result = "";
			int numero = 0;
			if (this.IsPositiveNumber(name))
			{
				try
				{
					numero = Convert.ToInt32(name);
				}
				catch (Exception)
				{
					numero = 0;
				}
			}
			bool soloCifre = true;
			for (int i = 0; i < name.Length; i++)
			{
				if (name[i] < '0' || name[i] > '9')
				{
					soloCifre = false;
				}
			}
			if (soloCifre && name[0] != '0' && numero > 0 && numero <= 32000)
			{
				result = string.Format("{0:X}", numero);
			}
			else
			{
				result = string.Format("<n={0}>", name);
			}
			return result;
		}

		/// <summary>
		/// Writes the body of one block: R sheet sizes, e rack, t thickness, m mode, x and y
		/// doubled trims, then every cut, then ']'. Sizes and quotas are multiplied by the unit
		/// factor and rounded: 1000.04 x 10 + 0.5 truncates to 10000, written "2710". Returns -1
		/// when a cut has no known kind, leaving the block partly written.
		/// </summary>
		private int salva_blk_ott(StreamWriter str, ref DatiTaglioT datiT)
		{
			string text = "";
			string valoreStr = "";
			if (this.CFGParameters != null)
			{
				this.n_UnitOpt = Convert.ToInt32(((ArrayList)this.CFGParameters["TIPO_VIS"])[0]);
			}
			else
			{
				this.n_UnitOpt = (int)this.dataForDraw.TipoVis;
			}
			double fattore;
			switch (this.n_UnitOpt)
			{
			case 1:
			case 2:
				fattore = 10.078740157480315;
				break;
			case 3:
				fattore = 8.448;
				break;
			default:
				fattore = 10.0;
				break;
			}
			int valore = (int)(datiT.d_XPrim * fattore + 0.5);
			text = string.Format("R{0:X}", valore);
			str.Write(text);
			valore = (int)(datiT.d_YPrim * fattore + 0.5);
			text = string.Format("R{0:X}", valore);
			str.Write(text);
			if (datiT.n_Cavalletto != 0)
			{
				text = string.Format("e{0:X}", datiT.n_Cavalletto);
				str.Write(text);
			}
			if (datiT.d_Thick > 0.0)
			{
				// Thickness is written unless a saveFileThick setting exists and differs from "1":
				// a null CFGParameters or a missing key throws, and the catch writes it.
				try
				{
					string saveThick = (string)((ArrayList)this.CFGParameters["saveFileThick"])[0];
					if (saveThick == "1")
					{
						valore = (int)(datiT.d_Thick + 0.5);
						text = string.Format("t{0:X}", valore);
						str.Write(text);
					}
				}
				catch (Exception)
				{
					valore = (int)(datiT.d_Thick + 0.5);
					text = string.Format("t{0:X}", valore);
					str.Write(text);
				}
			}
			if (datiT.n_OptMode > 0 && datiT.n_OptMode < 3)
			{
				text = string.Format("m{0}", datiT.n_OptMode);
				str.Write(text);
			}
			valore = (int)(datiT.d_SbordX * fattore * 2.0 + 0.5);
			if (valore != 0)
			{
				text = string.Format("x{0:X}", valore);
				str.Write(text);
			}
			valore = (int)(datiT.d_SbordY * fattore * 2.0 + 0.5);
			if (valore != 0)
			{
				text = string.Format("y{0:X}", valore);
				str.Write(text);
			}
			for (short i = 0; i < datiT.n_NumTagli; i++)
			{
				char c_Ident = datiT.p_Taglio[i].c_Ident;
				if (this.utils.isOrtog(c_Ident) || this.utils.isDiag(c_Ident))
				{
					valore = (int)(datiT.p_Taglio[i].p_Dato.d_Quota * fattore + 0.5);
				}
				else if (this.utils.isMolt(c_Ident))
				{
					valore = datiT.p_Taglio[i].p_Dato.n_Molt;
				}
				else if (this.utils.isSag(c_Ident))
				{
					short indSag = datiT.p_Taglio[i].p_Dato.p_Sag.n_Ind;
					valoreStr = this.fileSagNameToOptName(datiT.p_Sagoma[indSag].s_Nome);
				}
				else if (this.utils.isMola(c_Ident))
				{
					// Each byte is padded to two hex digits with the spaces turned into '0'. A
					// simple grinding (no sides in set 1) copies set 1 into an empty set 2, so
					// thickness 5 gives "00050005".
					molaT mola = datiT.p_Taglio[i].p_Dato.p_Mola;
					if (mola.c_Lati1 != 0)
					{
						valoreStr = string.Format("{0,2:X}{1,2:X}{2,2:X}{3,2:X}", new object[]
						{
							mola.c_Lati1,
							mola.c_Spess1,
							mola.c_Lati2,
							mola.c_Spess2
						});
					}
					else
					{
						valoreStr = string.Format("{0,2:X}{1,2:X}{2,2:X}{3,2:X}", new object[]
						{
							mola.c_Lati1,
							mola.c_Spess1,
							(mola.c_Lati2 <= 0) ? mola.c_Lati1 : mola.c_Lati2,
							(mola.c_Spess2 <= 0) ? mola.c_Spess1 : mola.c_Spess2
						});
					}
					valoreStr = valoreStr.Replace(" ", "0");
				}
				else
				{
					return -1;
				}
				// Level codes are written as their letters, diagonals in lowercase and shapes as
				// 'S'; multipliers and grindings keep their code.
				char newIdent = c_Ident;
				if (this.utils.isOrtog(c_Ident))
				{
					newIdent = this.nome_tagli_ortog[c_Ident];
				}
				else if (this.utils.isDiag(c_Ident))
				{
					newIdent = char.ToLower(c_Ident);
				}
				else if (this.utils.isSag(c_Ident))
				{
					newIdent = 'S';
				}
				if (this.utils.isMola(c_Ident) || this.utils.isSag(c_Ident))
				{
					text = string.Format("{0:C}{1}", newIdent, valoreStr);
					str.Write(text);
				}
				else
				{
					text = string.Format("{0}{1:X}", newIdent, valore);
					str.Write(text);
				}
				// Level cuts are followed by N with the piece number when it is 1 or more, and
				// always by G with c_Mode.
				if (this.utils.isOrtog(c_Ident))
				{
					short idPezzo = (short)(datiT.p_Taglio[i].n_IdentificativoPezzo - 1);
					newIdent = 'N';
					if (idPezzo >= 0)
					{
						text = string.Format("{0:C}{1:X}", newIdent, datiT.p_Taglio[i].n_IdentificativoPezzo);
						str.Write(text);
					}
				}
				if (this.utils.isOrtog(c_Ident))
				{
					newIdent = 'G';
					text = string.Format("{0:C}{1:X}", newIdent, (short)datiT.p_Taglio[i].c_Mode);
					str.Write(text);
				}
			}
			str.Write(']');
			return 0;
		}

		/// <summary>
		/// Saves the working block into dest_name by copying a source file and replacing only that
		/// block's body. Saving over the loaded file first renames it to a .bak and copies from
		/// that; saving elsewhere copies from s_DataName; with neither file, a one-block skeleton
		/// is written to the .bak first. Returns 1 on stream failure or when the block cannot be
		/// placed, else 0, and rebinds s_DataName to dest_name.
		/// </summary>
		private short salva_ott(string dest_name, ref DatiTaglioT datiT)
		{
			StreamReader streamReader;
			StreamWriter streamWriter;
			string nomeSorgente = "";
			string nomeDest = dest_name;
			string text = "";
			short letto;
			short primoBlocco;
			short ultimoBlocco = -1;
			char carattere = '\0';
			string stringa = "";
			short trovato = 0;
			short sorgenteCreata = 0;
			int altroFile = 0;
			string nomeBak = nomeDest;
			if (nomeDest.Contains("."))
			{
				nomeBak = nomeDest.Substring(0, nomeDest.LastIndexOf('.'));
			}
			nomeBak += ".bak";
			nomeSorgente = nomeBak;
			if (dest_name != datiT.s_DataName && datiT.s_DataName != null)
			{
				altroFile = 1;
			}
			if (File.Exists(nomeDest) && altroFile == 0)
			{
				File.Delete(nomeSorgente);
				File.Move(nomeDest, nomeSorgente);
				sorgenteCreata = 1;
			}
			if (altroFile != 0)
			{
				nomeSorgente = datiT.s_DataName;
			}
			else if (sorgenteCreata == 0)
			{
				streamWriter = new StreamWriter(nomeSorgente);
				if (streamWriter == StreamWriter.Null)
				{
					return 1;
				}
				if (datiT.n_LastBlock > datiT.n_FirstBlock)
				{
					text = string.Format("[P1H1-{0:X}R1000R1000]", datiT.n_LastBlock);
				}
				else
				{
					text = string.Format("[P1H1R1000R1000]", datiT.n_LastBlock);
				}
				streamWriter.Write(text);
				streamWriter.Close();
				sorgenteCreata = 1;
			}
			streamReader = new StreamReader(nomeSorgente);
			if (streamReader == StreamReader.Null)
			{
				return 1;
			}
			streamWriter = new StreamWriter(nomeDest);
			if (streamWriter == StreamWriter.Null)
			{
				streamReader.Close();
				return 1;
			}
			// Copies source text up to each 'H' outside <...> (ASCII 72, 60 and 62 are 'H', '<'
			// and '>'), then reparses and rewrites the header range. The loop stops at the header
			// whose range holds n_OptBlock; other headers get their terminator character copied
			// back.
			do
			{
				bool inParentesi = false;
				letto = (short)streamReader.Read();
				while (!streamReader.EndOfStream)
				{
					if (letto == 60)
					{
						inParentesi = true;
					}
					else if (letto == 62)
					{
						inParentesi = false;
					}
					if (letto == 72 && !inParentesi)
					{
						break;
					}
					streamWriter.Write((char)letto);
					letto = (short)streamReader.Read();
				}
				// At the end of the source the block is appended only when its first number
				// directly follows the last range seen, e.g. H4 after H1-3; otherwise 1 is
				// returned.
				if (streamReader.EndOfStream)
				{
					if (datiT.n_FirstBlock == ultimoBlocco + 1)
					{
						primoBlocco = datiT.n_FirstBlock;
						ultimoBlocco = datiT.n_LastBlock;
					}
					else
					{
						streamReader.Close();
						streamWriter.Close();
						return 1;
					}
				}
				else
				{
					carattere = this.legge_numero(streamReader, ref stringa);
					primoBlocco = (short)this.hexAscii2Bin(stringa);
					if (carattere == '-')
					{
						carattere = this.legge_numero(streamReader, ref stringa);
						ultimoBlocco = (short)this.hexAscii2Bin(stringa);
					}
					else
					{
						ultimoBlocco = primoBlocco;
					}
				}
				text = string.Format("H{0:X}", primoBlocco);
				streamWriter.Write(text);
				if (ultimoBlocco > primoBlocco)
				{
					text = string.Format("-{0:X}", ultimoBlocco);
					streamWriter.Write(text);
				}
				if (datiT.n_OptBlock < primoBlocco || datiT.n_OptBlock > ultimoBlocco)
				{
					streamWriter.Write(carattere);
				}
				else
				{
					trovato = 1;
				}
			}
			while (trovato == 0);
			// The old body is skipped up to its ']' (93) and the rest of the source is copied
			// unchanged.
			this.salva_blk_ott(streamWriter, ref datiT);
			do
			{
				letto = (short)streamReader.Read();
			}
			while (letto != 93 && !streamReader.EndOfStream);
			while ((letto = (short)streamReader.Read()) > 0)
			{
				streamWriter.Write((char)letto);
				if (streamReader.EndOfStream)
				{
					break;
				}
			}
			streamReader.Close();
			streamWriter.Close();
			if (sorgenteCreata != 0 && altroFile != 0)
			{
				File.Delete(nomeSorgente);
			}
			datiT.n_Modified = 0;
			datiT.s_DataName = dest_name;
			return 0;
		}

		/// <summary>
		/// The shape folder is set from the path first, so sPercorsoFile must contain a backslash;
		/// the file must exist and pass checkOPT before the block is loaded.
		/// </summary>
		private bool ApriBlocco(short nBlock, string sPercorsoFile, ref DatiTaglioT datiT)
		{
			this.sagClass.sPath = sPercorsoFile.Substring(0, sPercorsoFile.LastIndexOf("\\"));
			if (File.Exists(sPercorsoFile) && this.checkOPT(sPercorsoFile))
			{
				if (this.load_opt_block(sPercorsoFile, nBlock, 0, ref datiT) != 0)
				{
					return false;
				}
				return true;
			}
			return false;
		}

		private bool ApriBlocco(short nBlock, string sPercorsoFile)
		{
			return this.ApriBlocco(nBlock, sPercorsoFile, ref this.datiTaglio);
		}

		/// <summary>
		/// Returns the check_dati code without drawing when the scheme is invalid. Otherwise the
		/// scheme is drawn into an off-screen bitmap the size of the visible clip and copied to gr
		/// in one DrawImage call.
		/// </summary>
		private int AnteprimaDB(Graphics gr)
		{
			int errore = this.check_dati();
			if (errore == 0)
			{
				this.SetVisualizzazione();
				RectangleF clipBounds = gr.VisibleClipBounds;
				Bitmap bitmap = new Bitmap((int)(clipBounds.Right - clipBounds.Left), (int)(clipBounds.Bottom - clipBounds.Top), gr);
				Graphics graphics = Graphics.FromImage(bitmap);
				Rectangle rectangle = new Rectangle((int)clipBounds.Left, (int)clipBounds.Top, (int)clipBounds.Width, (int)clipBounds.Height);
				this.DisegnaSchema(graphics, rectangle);
				gr.DrawImage(bitmap, rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height);
				return 0;
			}
			return errore;
		}

		/// <summary>
		/// isPrinting switches DisegnaSchema to print mode (no background images, centred sheet,
		/// frame from the print colours) and is cleared afterwards; invalid data returns -1.
		/// </summary>
		private int AnteprimaPrint(Graphics gr, Rectangle _rect)
		{
			if (this.check_dati() == 0)
			{
				this.isPrinting = true;
				this.SetVisualizzazione();
				this.DisegnaSchema(gr, _rect);
				this.isPrinting = false;
				return 0;
			}
			return -1;
		}

		/// <summary>
		/// Fits the sheet region d_LimX1-d_LimX2 by d_LimY1-d_LimY2 into rect, unset upper limits
		/// (0) becoming the sheet size. The scale is the smaller of the height and width ratios: a
		/// 400 x 300 rect and a 6000 x 3000 sheet give min(0.1, 0.0667) = 0.0667 and a 400 x 200
		/// sheet rectangle. Nothing beyond the background is drawn for a zero sheet size or a rect
		/// of 20 px or less.
		/// </summary>
		private void DisegnaSchema(Graphics gr, Rectangle rect)
		{
			Rectangle rectangle = rect;
			this.disClass.SetDatiTaglio(this.datiTaglio);
			this.disClass.SetGraphics(gr, rectangle);
			if (this.disClass.datiDisegno.d_LimX2 == 0.0)
			{
				this.disClass.datiDisegno.d_LimX2 = this.datiTaglio.d_XPrim;
			}
			if (this.disClass.datiDisegno.d_LimY2 == 0.0)
			{
				this.disClass.datiDisegno.d_LimY2 = this.datiTaglio.d_YPrim;
			}
			this.disClass.datiDisegno.d_SagRatio = 0.2;
			this.disClass.datiDisegno.r_Rect = rectangle;
			Rectangle rectangle2 = rectangle;
			if (!this.isPrinting)
			{
				Image image = (Image)this.resMan.GetObject("SfondoSchemaTaglioGrey");
				gr.DrawImage(image, rectangle2);
			}
			if (this.datiTaglio.d_YPrim == 0.0 || this.datiTaglio.d_XPrim == 0.0)
			{
				return;
			}
			if (rectangle2.Height > 20 && rectangle2.Width > 20)
			{
				this.disClass.datiDisegno.d_SagRatio = (((double)rectangle2.Height / (this.disClass.datiDisegno.d_LimY2 - this.disClass.datiDisegno.d_LimY1) > (double)rectangle2.Width / (this.disClass.datiDisegno.d_LimX2 - this.disClass.datiDisegno.d_LimX1)) ? ((double)rectangle2.Width / (this.disClass.datiDisegno.d_LimX2 - this.disClass.datiDisegno.d_LimX1)) : ((double)rectangle2.Height / (this.disClass.datiDisegno.d_LimY2 - this.disClass.datiDisegno.d_LimY1)));
			}
			else
			{
				return;
			}
			int top = rectangle2.Top;
			int left = rectangle2.Left;
			int bottom = (int)((this.disClass.datiDisegno.d_LimY2 - this.disClass.datiDisegno.d_LimY1) * this.disClass.datiDisegno.d_SagRatio) + rectangle2.Top;
			int right = (int)((this.disClass.datiDisegno.d_LimX2 - this.disClass.datiDisegno.d_LimX1) * this.disClass.datiDisegno.d_SagRatio) + rectangle2.Left;
			this.disClass.datiDisegno.r_Rect = new Rectangle(left, top, right - left, bottom - top);
			if (this.isPrinting)
			{
				this.disClass.datiDisegno.r_Rect.Offset((rectangle2.Width - this.disClass.datiDisegno.r_Rect.Width) / 2, (rectangle2.Height - this.disClass.datiDisegno.r_Rect.Height) / 2);
			}
			else
			{
				// On screen, quadrants 1 and 2 align the sheet to the bottom of rect and quadrants
				// 2 and 3 to the right; printing centres it instead. Example: rect height 300,
				// sheet height 200, quadrant 1: moved down 100.
				if (this.disClass.datiDisegno.n_NumQuad == 1 || this.disClass.datiDisegno.n_NumQuad == 2)
				{
					this.disClass.datiDisegno.r_Rect.Offset(0, rectangle2.Height - this.disClass.datiDisegno.r_Rect.Height);
				}
				if (this.disClass.datiDisegno.n_NumQuad == 2 || this.disClass.datiDisegno.n_NumQuad == 3)
				{
					this.disClass.datiDisegno.r_Rect.Offset(rectangle2.Width - this.disClass.datiDisegno.r_Rect.Width, 0);
				}
			}
			if (this.isPrinting)
			{
				gr.DrawRectangle(new Pen(this.disClass.datiDisegno.forPrintColors.colori[11]), this.disClass.datiDisegno.r_Rect);
			}
			else
			{
				if (this.disClass.datiDisegno.b_BlackBackground)
				{
					Rectangle r_Rect = this.disClass.datiDisegno.r_Rect;
					gr.DrawRectangle(Pens.White, r_Rect);
					r_Rect.X++;
					r_Rect.Y++;
					r_Rect.Width -= 2;
					r_Rect.Height -= 2;
					gr.FillRectangle(Brushes.Black, r_Rect);
				}
				else
				{
					Image image2 = (Image)this.resMan.GetObject("SfondoSchemaTaglioBlue");
					gr.DrawImage(image2, this.disClass.datiDisegno.r_Rect);
				}
			}
			this.disClass.DisegnaLastra(this.isPrinting);
		}

		/// <summary>
		/// Loads block 1 of ottim into a new scheme without touching the working one; on failure
		/// the partly filled struct is returned as is.
		/// </summary>
		public DatiTaglioT GetDatiTaglio(string ottim)
		{
			DatiTaglioT result = default(DatiTaglioT);
			result.s_DataName = ottim;
			this.ApriBlocco(1, ottim, ref result);
			return result;
		}

		public DatiTaglioT GetDatiTaglioBlocco(string ottim, int nBlocco)
		{
			DatiTaglioT result = default(DatiTaglioT);
			result.s_DataName = ottim;
			this.ApriBlocco((short)nBlocco, ottim, ref result);
			return result;
		}

		/// <summary>
		/// Line-structure check: a line starting with '[' and not ending with ']' opens a
		/// multi-line block; after that a one-line [...] makes the file invalid, and before it
		/// every non-empty line must start with '[' or 'N'. Example: "[P1" followed by "[P2]" is
		/// rejected.
		/// </summary>
		public bool checkOPT(string fileOPT)
		{
			if (!File.Exists(fileOPT))
			{
				return false;
			}
			StreamReader streamReader = new StreamReader(fileOPT);
			string text = "";
			bool valido = true;
			bool bloccoAperto = false;
			while ((text = streamReader.ReadLine()) != null)
			{
				if (text.Length < 1)
				{
					continue;
				}
				if (text[0] == '[' && text[text.Length - 1] != ']')
				{
					bloccoAperto = true;
				}
				if (text[0] == '[' && text[text.Length - 1] == ']' && bloccoAperto)
				{
					valido = false;
					break;
				}
				if (text[0] != '[' && text[0] != 'N' && !bloccoAperto)
				{
					valido = false;
					break;
				}
			}
			streamReader.Close();
			return valido;
		}

		public int gestioneErrori()
		{
			return this.check_dati();
		}

		public int gestioneErrori(ref int indiceTaglio)
		{
			return this.check_dati(ref indiceTaglio);
		}

		/// <summary>
		/// side 0 gives the primitive's X size at indexCut, 1 its Y size, anything else -1.
		/// </summary>
		public double getPrimitivo(int indexCut, int side)
		{
			double result = 0.0;
			switch (side)
			{
			case 0:
				result = this.x_prim(indexCut);
				break;
			case 1:
				result = this.y_prim(indexCut);
				break;
			default:
				result = -1.0;
				break;
			}
			return result;
		}

		public bool isModified()
		{
			return this.datiTaglio.n_Modified != 0;
		}

		public int SaveSchema(string FileName)
		{
			return this.salva_ott(FileName, ref this.datiTaglio);
		}

		/// <summary>
		/// One block: first, last and current block numbers all become nBlock.
		/// </summary>
		public void SetBlockNumber(int nBlock)
		{
			this.datiTaglio.n_FirstBlock = (this.datiTaglio.n_LastBlock = (this.datiTaglio.n_OptBlock = (short)nBlock));
		}

		public void SetBlockNumber(int nStartBlock, int nEndBlock, int nCurrentBlock)
		{
			this.datiTaglio.n_FirstBlock = (short)nStartBlock;
			this.datiTaglio.n_LastBlock = (short)nEndBlock;
			this.datiTaglio.n_OptBlock = (short)nCurrentBlock;
		}

		/// <summary>
		/// Splitting and rejoining the path leaves it unchanged but requires a backslash; Disegno's
		/// point, line and arc counts are reset before printing.
		/// </summary>
		public int Stampa(short nBlocco, string sNomeFile, Graphics gr, Rectangle rect)
		{
			string sCartella = sNomeFile.Substring(0, sNomeFile.LastIndexOf('\\'));
			string sNomeFile2 = sNomeFile.Substring(sNomeFile.LastIndexOf('\\') + 1);
			if (!this.ApriBlocco(nBlocco, sCartella + "\\" + sNomeFile2))
			{
				return -1;
			}
			this.sagClass.sPath = this.datiTaglio.s_DataName.Substring(0, this.datiTaglio.s_DataName.LastIndexOf('\\'));
			this.disClass.datiDisegno.nPunti = (this.disClass.datiDisegno.nLinee = (this.disClass.datiDisegno.nArchi = 0));
			return this.AnteprimaPrint(gr, rect);
		}

		public int Anteprima(short nBlocco, string sNomefile, Graphics gr)
		{
			string sPercorso = sNomefile.Substring(0, sNomefile.LastIndexOf('\\'));
			string sNomefile2 = sNomefile.Substring(sNomefile.LastIndexOf('\\') + 1);
			return this.Anteprima(nBlocco, sPercorso, sNomefile2, gr);
		}

		/// <summary>
		/// -6 tells a read exception during the load apart from other failures (-1).
		/// </summary>
		public int Anteprima(short nBlocco, string sPercorso, string sNomefile, Graphics gr)
		{
			if (this.ApriBlocco(nBlocco, sPercorso + "\\" + sNomefile))
			{
				this.sagClass.sPath = this.datiTaglio.s_DataName.Substring(0, this.datiTaglio.s_DataName.LastIndexOf('\\'));
				return this.Anteprima(this.datiTaglio, gr);
			}
			if (this.datiTaglio.n_OptBlock == -6)
			{
				return -6;
			}
			return -1;
		}

		/// <summary>
		/// Replaces the working scheme with the given one and draws it.
		/// </summary>
		public int Anteprima(DatiTaglioT datiTaglio, Graphics gr)
		{
			this.disClass.datiDisegno.nPunti = (this.disClass.datiDisegno.nLinee = (this.disClass.datiDisegno.nArchi = 0));
			this.datiTaglio = datiTaglio;
			return this.AnteprimaDB(gr);
		}

		public int Anteprima(Graphics gr)
		{
			return this.AnteprimaDB(gr);
		}

		public void ElencaPezzi(int nBlocco, string sNomefile, ref BlankListT Pezzi, ref DatiTaglioT datiTaglio)
		{
			string sCartella = sNomefile.Substring(0, sNomefile.LastIndexOf('\\'));
			string sNomefile2 = sNomefile.Substring(sNomefile.LastIndexOf('\\') + 1);
			this.ElencaPezzi(nBlocco, sCartella, sNomefile2, ref Pezzi, ref datiTaglio);
		}

		/// <summary>
		/// Loads the block into the caller's scheme and lets Disegno list its pieces into Pezzi;
		/// nothing happens when loading fails.
		/// </summary>
		public void ElencaPezzi(int nBlocco, string sCartella, string sNomefile, ref BlankListT Pezzi, ref DatiTaglioT datiTaglio)
		{
			if (!this.ApriBlocco((short)nBlocco, sCartella + "\\" + sNomefile, ref datiTaglio))
			{
				return;
			}
			this.disClass.graphEnumBlanksDt(ref Pezzi, ref datiTaglio);
		}

		public bool CaricaDatiTaglio(short nBlocco, string sNomefile)
		{
			if (sNomefile != "" && sNomefile != null)
			{
				return this.ApriBlocco(nBlocco, sNomefile);
			}
			return false;
		}

		/// <summary>
		/// 4 x 4 px square centred on pF, black for mode 0 and white otherwise.
		/// </summary>
		public void DrawPoint(PointF pF, Graphics gr, short mode)
		{
			if (mode == 0)
			{
				gr.FillRectangle(Brushes.Black, pF.X - 2f, pF.Y - 2f, 4f, 4f);
			}
			else
			{
				gr.FillRectangle(Brushes.White, pF.X - 2f, pF.Y - 2f, 4f, 4f);
			}
		}

		/// <summary>
		/// ViewOption bits: 1 sets evTagli, 2 evSfridi, 4 quotes, 8 extended data (with 4 also
		/// QUO_BOTH), 16 rack, 32 description, 64 piece number, 128 evGenSfridi. Each extended-data
		/// setter clears the other two, so among 16, 32 and 64 the last applied wins: 60
		/// (4+8+16+32) ends with QUO_BOTH and only the description shown. Read errors leave the
		/// option at 0.
		/// </summary>
		public void SetVisualizzazione()
		{
			int viewOption = 0;
			try
			{
				if (this.CFGParameters != null)
				{
					viewOption = Convert.ToInt32(((ArrayList)this.CFGParameters["ViewOption"])[0]);
				}
				else
				{
					viewOption = this.dataForDraw.ViewOption;
				}
			}
			catch
			{
			}
			if ((viewOption & 1) != 0)
			{
				this.disClass.datiDisegno.evTagli = true;
			}
			else
			{
				this.disClass.datiDisegno.evTagli = false;
			}
			if ((viewOption & 2) != 0)
			{
				this.disClass.datiDisegno.evSfridi = true;
			}
			else
			{
				this.disClass.datiDisegno.evSfridi = false;
			}
			if ((viewOption & 4) != 0)
			{
				this.SetQuoteDispMode(enumWhatQuote.QUO_SI);
			}
			else
			{
				this.SetQuoteDispMode(enumWhatQuote.QUO_NO);
			}
			if ((viewOption & 8) != 0)
			{
				if ((viewOption & 4) != 0)
				{
					this.SetQuoteDispMode(enumWhatQuote.QUO_BOTH);
				}
				if ((viewOption & 16) != 0)
				{
					this.SetDatiEstesiBView();
				}
				if ((viewOption & 32) != 0)
				{
					this.SetDatiEstesiDescrView();
				}
				if ((viewOption & 64) != 0)
				{
					this.SetDatiEstesiNView();
				}
			}
			else
			{
				this.ResetDatiEstesi();
			}
			if ((viewOption & 128) != 0)
			{
				this.disClass.datiDisegno.evGenSfridi = true;
			}
			else
			{
				this.disClass.datiDisegno.evGenSfridi = false;
			}
			int quadrante = 1;
			bool speculare = false;
			// Quadrant defaults to 1; a non-zero modiLavoro turns mirroring on, and without
			// CFGParameters mirroring is always off.
			try
			{
				if (this.CFGParameters != null)
				{
					quadrante = Convert.ToInt32(((ArrayList)this.CFGParameters["QuadranteVis"])[0]);
					int modiLavoro = Convert.ToInt32(((ArrayList)this.CFGParameters["modiLavoro"])[0]);
					if (modiLavoro != 0)
					{
						speculare = true;
					}
					else
					{
						speculare = false;
					}
				}
				else
				{
					quadrante = this.dataForDraw.QuadranteVis;
					speculare = false;
				}
			}
			catch
			{
			}
			this.SetQuadrante(quadrante);
			this.SetSpeculare(speculare);
			if (this.CFGParameters != null)
			{
				this.disClass.setCurrUnit((MEASURE_UNIT)Convert.ToInt32(((ArrayList)this.CFGParameters["TIPO_VIS"])[0]));
			}
			else
			{
				this.disClass.setCurrUnit(this.dataForDraw.TipoVis);
			}
		}

		public void SetEvidenziaX(bool bSet)
		{
			this.disClass.datiDisegno.b_x_cutSpess = bSet;
		}

		public void SetEvidenziaY(bool bSet)
		{
			this.disClass.datiDisegno.b_y_cutSpess = bSet;
		}

		public void SetEvidenziaZ(bool bSet)
		{
			this.disClass.datiDisegno.b_z_cutSpess = bSet;
		}

		public void SetEvidenziaW(bool bSet)
		{
			this.disClass.datiDisegno.b_w_cutSpess = bSet;
		}

		public void SetEvidenziaQ(bool bSet)
		{
			this.disClass.datiDisegno.b_q_cutSpess = bSet;
		}

		public void SetEvidenziaR(bool bSet)
		{
			this.disClass.datiDisegno.b_r_cutSpess = bSet;
		}

		/// <summary>
		/// An upper limit below its lower one, unless 0, is reset to 0, which DisegnaSchema then
		/// replaces with the sheet size.
		/// </summary>
		public void SetSheetCoords(double x1, double y1, double x2, double y2)
		{
			this.disClass.datiDisegno.d_LimX1 = x1;
			this.disClass.datiDisegno.d_LimX2 = x2;
			if (x2 != 0.0 && x2 < x1)
			{
				this.disClass.datiDisegno.d_LimX2 = 0.0;
			}
			this.disClass.datiDisegno.d_LimY1 = y1;
			this.disClass.datiDisegno.d_LimY2 = y2;
			if (y2 != 0.0 && y2 < y1)
			{
				this.disClass.datiDisegno.d_LimY2 = 0.0;
			}
		}

		/// <summary>
		/// Values outside 1-4 are ignored; the value is also kept in dataForDraw.
		/// </summary>
		public void SetQuadrante(int nQuadrante)
		{
			if (nQuadrante >= 1 && nQuadrante <= 4)
			{
				this.disClass.datiDisegno.n_NumQuad = nQuadrante;
				this.dataForDraw.QuadranteVis = nQuadrante;
			}
		}

		public void SetSpeculare(bool speculare)
		{
			this.disClass.datiDisegno.b_Speculare = speculare;
			this.dataForDraw.Speculare = speculare;
		}

		/// <summary>
		/// QUO_NO 0, QUO_SI 1, QUO_AUTO 2, QUO_BOTH 3; any other value stores 0.
		/// </summary>
		public void SetQuoteDispMode(enumWhatQuote nMode)
		{
			int n_WhatQuote = 0;
			switch (nMode)
			{
			case enumWhatQuote.QUO_NO:
				n_WhatQuote = 0;
				break;
			case enumWhatQuote.QUO_SI:
				n_WhatQuote = 1;
				break;
			case enumWhatQuote.QUO_AUTO:
				n_WhatQuote = 2;
				break;
			case enumWhatQuote.QUO_BOTH:
				n_WhatQuote = 3;
				break;
			}
			this.disClass.datiDisegno.n_WhatQuote = n_WhatQuote;
		}

		public void SetShapeDispMode(enumWhatSag nMode)
		{
			int n_WhatSag = 0;
			switch (nMode)
			{
			case enumWhatSag.SAG_NOME:
				n_WhatSag = 0;
				break;
			case enumWhatSag.SAG_DATI:
				n_WhatSag = 1;
				break;
			case enumWhatSag.SAG_AUTO:
				n_WhatSag = 2;
				break;
			}
			this.disClass.datiDisegno.n_WhatSag = n_WhatSag;
		}

		/// <summary>
		/// Hides all extended data; each of the three setters below enables one kind and clears the
		/// other two.
		/// </summary>
		public void ResetDatiEstesi()
		{
			this.disClass.datiDisegno.b_NoDatiCav = true;
			this.disClass.datiDisegno.n_DatiDescr = (this.disClass.datiDisegno.n_DatiB = (this.disClass.datiDisegno.n_DatiN = 0));
		}

		public void SetDatiEstesiDescrView()
		{
			this.disClass.datiDisegno.b_NoDatiCav = false;
			this.disClass.datiDisegno.n_DatiDescr = 1;
			this.disClass.datiDisegno.n_DatiB = (this.disClass.datiDisegno.n_DatiN = 0);
		}

		public void SetDatiEstesiBView()
		{
			this.disClass.datiDisegno.b_NoDatiCav = false;
			this.disClass.datiDisegno.n_DatiB = 1;
			this.disClass.datiDisegno.n_DatiDescr = (this.disClass.datiDisegno.n_DatiN = 0);
		}

		public void SetDatiEstesiNView()
		{
			this.disClass.datiDisegno.b_NoDatiCav = false;
			this.disClass.datiDisegno.n_DatiN = 1;
			this.disClass.datiDisegno.n_DatiDescr = (this.disClass.datiDisegno.n_DatiB = 0);
		}

		/// <summary>
		/// Setters map to colori slots: DiDefault 0, TagliXY 1, TagliZW 2, TagliQR 3, Diagonali 4,
		/// SagomeAperte 5, SagomeChiuse 6, Molature 7, TestoLastra 8, TestoSfridi 9, TestoSagoma
		/// 10.
		/// </summary>
		public void SetColoreTagliXY(Color colore)
		{
			this.disClass.datiDisegno.colori[1] = colore;
		}

		public void SetColoreTagliZW(Color colore)
		{
			this.disClass.datiDisegno.colori[2] = colore;
		}

		public void SetColoreTagliQR(Color colore)
		{
			this.disClass.datiDisegno.colori[3] = colore;
		}

		public void SetColoreDiDefault(Color colore)
		{
			this.disClass.datiDisegno.colori[0] = colore;
		}

		public void SetColoreDiagonali(Color colore)
		{
			this.disClass.datiDisegno.colori[4] = colore;
		}

		public void SetColoreMolature(Color colore)
		{
			this.disClass.datiDisegno.colori[7] = colore;
		}

		public void SetColoreSagomeChiuse(Color colore)
		{
			this.disClass.datiDisegno.colori[6] = colore;
		}

		public void SetColoreSagomeAperte(Color colore)
		{
			this.disClass.datiDisegno.colori[5] = colore;
		}

		public void SetColoreTestoLastra(Color colore)
		{
			this.disClass.datiDisegno.colori[8] = colore;
		}

		public void SetColoreTestoSfridi(Color colore)
		{
			this.disClass.datiDisegno.colori[9] = colore;
		}

		public void SetColoreTestoSagoma(Color colore)
		{
			this.disClass.datiDisegno.colori[10] = colore;
		}

		/// <summary>
		/// Scrap and highlight colours are stored as new SolidBrush objects instead of colori
		/// slots.
		/// </summary>
		public void SetColoreSfridi(Color colore)
		{
			this.disClass.datiDisegno.colSfridi = new SolidBrush(colore);
		}

		public void SetColoreEvidenziazione(Color colore)
		{
			this.disClass.datiDisegno.colSelectedTaglio = new SolidBrush(colore);
		}

		public void SetFont(string fontName)
		{
			this.disClass.datiDisegno.fontfam = new FontFamily(fontName);
		}

		public void SetBlackBackground(bool bSet)
		{
			this.disClass.datiDisegno.b_BlackBackground = bSet;
		}

		/// <summary>
		/// Marks the scheme modified, passes the new values to Disegno and revalidates.
		/// </summary>
		public void SetSbordature(double x, double y)
		{
			this.datiTaglio.d_SbordX = x;
			this.datiTaglio.d_SbordY = y;
			this.datiTaglio.n_Modified = 1;
			this.disClass.SetDatiTaglio(this.datiTaglio);
			this.check_dati();
		}

		public void SetSheetDimension(double x, double y)
		{
			this.datiTaglio.d_XPrim = x;
			this.datiTaglio.d_YPrim = y;
			this.datiTaglio.n_Modified = 1;
			this.disClass.SetDatiTaglio(this.datiTaglio);
			this.check_dati();
		}

		/// <summary>
		/// With modify false the sizes change without marking the scheme modified.
		/// </summary>
		public void SetSheetDimension(double x, double y, bool modify)
		{
			if (modify)
			{
				this.SetSheetDimension(x, y);
			}
			else
			{
				this.datiTaglio.d_XPrim = x;
				this.datiTaglio.d_YPrim = y;
				this.datiTaglio.n_Modified = 0;
				this.disClass.SetDatiTaglio(this.datiTaglio);
				this.check_dati();
			}
		}

		public void SetSheetDimension(double x, double y, double z)
		{
			this.datiTaglio.d_Thick = z;
			this.datiTaglio.d_XPrim = x;
			this.datiTaglio.d_YPrim = y;
			this.datiTaglio.n_Modified = 1;
			this.disClass.SetDatiTaglio(this.datiTaglio);
			this.check_dati();
		}

		/// <summary>
		/// Resets the working scheme to an empty one-block scheme bound to nameFile.
		/// </summary>
		public void ClearLastra(string nameFile)
		{
			this.clear_datilastra();
			this.datiTaglio.n_NumeroBlocchi = 1;
			this.datiTaglio.s_DataName = nameFile;
			this.SetBlockNumber(1);
		}

		/// <summary>
		/// Unique shape file names, each with ".dat" appended, in first-seen order.
		/// </summary>
		public ArrayList ElencaSagome(DatiTaglioT datiT)
		{
			ArrayList arrayList = new ArrayList(0);
			for (int i = 0; i < datiT.n_NumSag; i++)
			{
				string value = datiT.p_Sagoma[i].s_Nome + ".dat";
				if (!arrayList.Contains(value))
				{
					arrayList.Add(value);
				}
			}
			return arrayList;
		}

		/// <summary>
		/// Loads blocks 1, 2, ... into a local scheme, stopping at the first block that fails; the
		/// block count comes from the first load. Names are kept unique in first-seen order.
		/// </summary>
		public ArrayList ElencaSagome(string fileOptimization)
		{
			ArrayList arrayList = new ArrayList(0);
			DatiTaglioT datiTaglioT = default(DatiTaglioT);
			short blocco = 1;
			int trovate = 0;
			datiTaglioT.s_DataName = fileOptimization;
			do
			{
				if (!this.ApriBlocco(blocco, fileOptimization, ref datiTaglioT))
				{
					break;
				}
				int numSag = datiTaglioT.n_NumSag;
				for (short i = 0; i < numSag; i++)
				{
					string value = datiTaglioT.p_Sagoma[i].s_Nome;
					bool nuova = true;
					for (short j = 0; j < trovate; j++)
					{
						if (value == (string)arrayList[j])
						{
							nuova = false;
						}
					}
					if (nuova)
					{
						arrayList.Add(value);
						trovate++;
					}
				}
				blocco++;
			}
			while (blocco <= datiTaglioT.n_NumeroBlocchi);
			return arrayList;
		}

		/// <summary>
		/// Inserts a cut parsed from text at index (0 to n_NumTagli): the first character gives the
		/// kind (X-R levels, M multiplier, * shape, / grinding, A-D diagonal), the rest the value
		/// in display units. Entries from the terminator down to index move up one. Returns 1 for
		/// null, 2 for a bad index, 3 for bad text or a shape that cannot be added, or the
		/// check_dati code; any error moves the entries back.
		/// </summary>
		public int InsertTaglio(string stringa, int index, bool TEST_MODE)
		{
			if (stringa == null)
			{
				return 1;
			}
			int result = 0;
			stringa = stringa.ToUpper();
			if (index > this.datiTaglio.n_NumTagli || index < 0)
			{
				result = 2;
			}
			else
			{
				string str = this.nomeToIdent(stringa[0]).ToString();
				string text = "";
				for (int i = this.datiTaglio.n_NumTagli; i >= index; i--)
				{
					this.datiTaglio.p_Taglio[i + 1] = this.datiTaglio.p_Taglio[i];
				}
				this.datiTaglio.n_NumTagli++;
				this.datiTaglio.p_Taglio[index].c_Ident = this.nomeToIdent(stringa[0]);
				text = stringa.Remove(0, 1);
				// Values other than multipliers go through Utilita.ConvInMM from the display unit,
				// and with CFGParameters are also rounded to two decimals.
				if (!this.utils.isMolt(this.datiTaglio.p_Taglio[index].c_Ident))
				{
					if (this.CFGParameters != null)
					{
						text = Utilita.ConvInMM((MEASURE_UNIT)Convert.ToInt32(((ArrayList)this.CFGParameters["TIPO_VIS"])[0]), text);
						text = Convert.ToString(Math.Round(Convert.ToDouble(text), 2));
					}
					else
					{
						text = Utilita.ConvInMM(this.dataForDraw.TipoVis, text);
					}
				}
				short errore = 0;
				if (this.IsPositiveNumber(text) && str != "*" && str != "/")
				{
					if (this.utils.isMolt(this.datiTaglio.p_Taglio[index].c_Ident))
					{
						this.datiTaglio.p_Taglio[index].p_Dato.n_Molt = Convert.ToInt16(text);
					}
					else
					{
						this.datiTaglio.p_Taglio[index].p_Dato.d_Quota = Convert.ToDouble(text);
					}
					this.disClass.SetDatiTaglio(this.datiTaglio);
					if (TEST_MODE)
					{
						errore = this.check_dati();
					}
					else if (str != "X" && str != "Y" && str != "Z" && str != "W" && str != "Q" && str != "R")
					{
						errore = this.check_dati();
					}
					else
					{
						errore = 0;
					}
				}
				else if (str == "*")
				{
					text = stringa.Remove(0, 1);
					int n_Ind = this.insSagoma(text);
					if (n_Ind == -1 || n_Ind == -2)
					{
						errore = 3;
					}
					this.datiTaglio.p_Taglio[index].p_Dato.p_Sag.n_Ind = (short)n_Ind;
					this.datiTaglio.p_Taglio[index].p_Dato.p_Sag.n_Mode = 0;
				}
				else if (str == "/")
				{
					// Grinding text with side letters: RicavaQuota gives one value per side A-D;
					// each is converted and rounded to whole units, side n gets bit 2^n, sides
					// sharing the first value form set 1 and the others set 2. Example: "/AB5C8"
					// gives set 1 = A|B (3) with 5 and set 2 = C (4) with 8. Without letters the
					// whole value becomes a simple grinding in c_Spess1.
					MEASURE_UNIT unita = (this.CFGParameters != null) ? (MEASURE_UNIT)Convert.ToInt32(((ArrayList)this.CFGParameters["TIPO_VIS"])[0]) : this.dataForDraw.TipoVis;
					string[] quote = new string[4];
					string primaQuota = "";
					int lato = 0;
					string upper = stringa.ToUpper();
					if (upper.Contains("A") || upper.Contains("B") || upper.Contains("C") || upper.Contains("D"))
					{
						try
						{
							quote = this.RicavaQuota(upper);
						}
						catch (Exception)
						{
							for (int n = 0; n < 4; n++)
							{
								quote[n] = "0";
							}
						}
						this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Lati1 = 0;
						this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Lati2 = 0;
						// After two diagonal entries, two side letters in a row (such as "AB") are
						// refused with code 3.
						if (index >= 2 && this.utils.isDiag(this.datiTaglio.p_Taglio[index - 2].c_Ident) && this.utils.isDiag(this.datiTaglio.p_Taglio[index - 1].c_Ident))
						{
							int lettereConsecutive = 0;
							for (int p = 1; p < stringa.Length; p++)
							{
								char carattere = upper[p];
								if (carattere == 'A' || carattere == 'B' || carattere == 'C' || carattere == 'D')
								{
									lettereConsecutive++;
									if (lettereConsecutive > 1)
									{
										errore = 3;
										break;
									}
								}
								else
								{
									lettereConsecutive = 0;
								}
							}
						}
						if (errore == 0)
						{
							for (int n = 0; n < 4; n++)
							{
								if (quote[n] != "0")
								{
									// The decimal point is replaced by a comma before conversion.
									quote[n] = quote[n].Replace(".", ",");
									quote[n] = Utilita.ConvInMM(unita, quote[n]);
									quote[n] = Convert.ToString(Math.Round(Convert.ToDouble(quote[n]), 0));
									lato = (int)Math.Pow(2.0, n);
									if (string.IsNullOrEmpty(primaQuota))
									{
										this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Lati1 |= Convert.ToByte(lato);
										this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Spess1 = Convert.ToByte(quote[n]);
										primaQuota = quote[n];
									}
									else if (primaQuota == quote[n])
									{
										this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Lati1 |= Convert.ToByte(lato);
										this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Spess1 = Convert.ToByte(quote[n]);
									}
									else
									{
										this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Lati2 |= Convert.ToByte(lato);
										this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Spess2 = Convert.ToByte(quote[n]);
									}
								}
							}
						}
					}
					else
					{
						text = stringa.Remove(0, 1).Replace(".", ",");
						text = Utilita.ConvInMM(unita, text);
						text = Convert.ToString(Math.Round(Convert.ToDouble(text), 0));
						this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Spess1 = Convert.ToByte(text);
					}
					if (errore == 0)
					{
						this.disClass.SetDatiTaglio(this.datiTaglio);
					}
				}
				else
				{
					errore = 3;
				}
				if (errore != 0)
				{
					for (int i = index; i < this.datiTaglio.n_NumTagli; i++)
					{
						this.datiTaglio.p_Taglio[i] = this.datiTaglio.p_Taglio[i + 1];
					}
					this.datiTaglio.n_NumTagli--;
					result = errore;
				}
				else
				{
					result = 0;
					this.datiTaglio.n_Modified = 1;
				}
			}
			return result;
		}

		/// <summary>
		/// True for digits with at most one '.' or at most one ',', never both, ending in a digit:
		/// "12.5", ".5" and "1,5" pass; "1.2.3", "5.", "-3" and "" fail.
		/// </summary>
		public bool IsPositiveNumber(string strNumber)
		{
			Regex regex = new Regex("[^0-9.]");
			Regex regex2 = new Regex("^[.][0-9]+$|[0-9]*[.]*[0-9]+$");
			Regex regex3 = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
			Regex regex4 = new Regex("[^0-9,]");
			Regex regex5 = new Regex("^[,][0-9]+$|[0-9]*[,]*[0-9]+$");
			Regex regex6 = new Regex("[0-9]*[,][0-9]*[,][0-9]*");
			return (!regex.IsMatch(strNumber) && regex2.IsMatch(strNumber) && !regex3.IsMatch(strNumber)) || (!regex4.IsMatch(strNumber) && regex5.IsMatch(strNumber) && !regex6.IsMatch(strNumber));
		}

		/// <summary>
		/// Replaces the cut at index with one parsed like InsertTaglio; at the terminator slot it
		/// inserts instead. In TEST_MODE a numeric value that fails check_dati restores the old
		/// entry and returns the code; otherwise the change is kept and 0 returned. Returns 1 for
		/// empty text and 3 for unknown text or a shape that cannot be added.
		/// </summary>
		public int ModifyTaglio(string stringa, int index, bool TEST_MODE)
		{
			if (stringa == null || stringa == "")
			{
				return 1;
			}
			int result = 0;
			stringa = stringa.ToUpper();
			if (this.datiTaglio.p_Taglio[index].c_Ident == this.FINE_TAGLIO)
			{
				return this.InsertTaglio(stringa, index, TEST_MODE);
			}
			TaglioSingoloT value = this.datiTaglio.p_Taglio[index];
			if (index > this.datiTaglio.n_NumTagli || index < 0)
			{
				result = 2;
			}
			else
			{
				string str = this.nomeToIdent(stringa[0]).ToString();
				string text = "";
				this.datiTaglio.p_Taglio[index].c_Ident = this.nomeToIdent(stringa[0]);
				text = stringa.Remove(0, 1);
				if (this.CFGParameters != null)
				{
					text = Utilita.ConvInMM((MEASURE_UNIT)Convert.ToInt32(((ArrayList)this.CFGParameters["TIPO_VIS"])[0]), text);
				}
				else
				{
					text = Utilita.ConvInMM(this.dataForDraw.TipoVis, text);
				}
				if (this.IsPositiveNumber(text) && str != "*" && str != "/")
				{
					if (this.utils.isMolt(this.datiTaglio.p_Taglio[index].c_Ident))
					{
						this.datiTaglio.p_Taglio[index].p_Dato.n_Molt = Convert.ToInt16(text);
					}
					else
					{
						this.datiTaglio.p_Taglio[index].p_Dato.d_Quota = Convert.ToDouble(text);
					}
					this.disClass.SetDatiTaglio(this.datiTaglio);
					int errore = this.check_dati();
					if (errore != 0 && TEST_MODE)
					{
						this.datiTaglio.p_Taglio[index] = value;
						return errore;
					}
					result = 0;
					this.datiTaglio.n_Modified = 1;
				}
				else if (str == "*")
				{
					text = stringa.Remove(0, 1);
					int n_Ind = this.insSagoma(text);
					if (n_Ind == -1 || n_Ind == -2)
					{
						result = 3;
					}
					this.datiTaglio.p_Taglio[index].p_Dato.p_Sag.n_Ind = (short)n_Ind;
					this.datiTaglio.p_Taglio[index].p_Dato.p_Sag.n_Mode = 0;
				}
				else if (str == "/")
				{
					text = stringa.Remove(0, 1);
					if (this.CFGParameters != null)
					{
						text = Utilita.ConvInMM((MEASURE_UNIT)Convert.ToInt32(((ArrayList)this.CFGParameters["TIPO_VIS"])[0]), text);
					}
					else
					{
						text = Utilita.ConvInMM(this.dataForDraw.TipoVis, text);
					}
					text = Convert.ToString(Math.Round(Convert.ToDouble(text), 0));
					this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Spess1 = Convert.ToByte(text);
					this.disClass.SetDatiTaglio(this.datiTaglio);
				}
				else
				{
					result = 3;
				}
				this.datiTaglio.n_Modified = 1;
			}
			return result;
		}

		/// <summary>
		/// Removes the cut at index by shifting the following entries, terminator included, down
		/// one, then revalidates; an error restores the entry and returns the check_dati code.
		/// Returns 1 for an index outside 0 to n_NumTagli.
		/// </summary>
		public int RemoveTaglio(int index)
		{
			int result = 0;
			if (index > this.datiTaglio.n_NumTagli || index < 0)
			{
				result = 1;
			}
			else
			{
				TaglioSingoloT value = this.datiTaglio.p_Taglio[index];
				int i;
				for (i = index; i < this.datiTaglio.n_NumTagli; i++)
				{
					this.datiTaglio.p_Taglio[i] = this.datiTaglio.p_Taglio[i + 1];
					if (this.datiTaglio.p_Taglio[i].c_Ident == this.FINE_TAGLIO)
					{
						break;
					}
				}
				this.datiTaglio.n_NumTagli--;
				this.disClass.SetDatiTaglio(this.datiTaglio);
				short errore = this.check_dati();
				result = errore;
				if (errore != 0)
				{
					for (i = this.datiTaglio.n_NumTagli; i >= index; i--)
					{
						this.datiTaglio.p_Taglio[i + 1] = this.datiTaglio.p_Taglio[i];
					}
					this.datiTaglio.p_Taglio[index] = value;
					this.datiTaglio.n_NumTagli++;
				}
				else
				{
					this.datiTaglio.n_Modified = 1;
				}
			}
			return result;
		}

		/// <summary>
		/// Removes howLong cuts from startIndex. NomeSagCanc gets the shape name when a single
		/// shape entry ('*', 's' or 'S') is removed, else "----". The list is revalidated, and only
		/// in TEST_MODE does an error restore the removed entries. Returns 1 for a bad start index,
		/// else the check_dati code.
		/// </summary>
		public int RemoveTagli(int startIndex, int howLong, bool TEST_MODE)
		{
			int result = 0;
			int pos = 0;
			int count = 0;
			if (startIndex > this.datiTaglio.n_NumTagli || startIndex < 0)
			{
				result = 1;
			}
			else
			{
				TaglioSingoloT[] rimossi = new TaglioSingoloT[howLong];
				if (howLong == 1)
				{
					if (this.datiTaglio.p_Taglio[startIndex].c_Ident == '*' || this.datiTaglio.p_Taglio[startIndex].c_Ident == 's' || this.datiTaglio.p_Taglio[startIndex].c_Ident == 'S')
					{
						this.NomeSagCanc = this.datiTaglio.p_Sagoma[this.datiTaglio.p_Taglio[startIndex].p_Dato.p_Sag.n_Ind].s_Nome;
					}
					else
					{
						this.NomeSagCanc = "----";
					}
				}
				else
				{
					this.NomeSagCanc = "----";
				}
				for (pos = startIndex, count = 0; count < howLong; pos++, count++)
				{
					rimossi[count] = this.datiTaglio.p_Taglio[pos];
				}
				int i;
				for (i = startIndex; i < this.datiTaglio.n_NumTagli; i++)
				{
					this.datiTaglio.p_Taglio[i] = this.datiTaglio.p_Taglio[i + howLong];
					if (this.datiTaglio.p_Taglio[i].c_Ident == this.FINE_TAGLIO)
					{
						break;
					}
				}
				this.datiTaglio.n_NumTagli -= (short)howLong;
				this.disClass.SetDatiTaglio(this.datiTaglio);
				short errore = this.check_dati();
				result = errore;
				if (errore != 0 && TEST_MODE)
				{
					for (i = this.datiTaglio.n_NumTagli; i >= startIndex; i--)
					{
						this.datiTaglio.p_Taglio[i + howLong] = this.datiTaglio.p_Taglio[i];
					}
					for (pos = startIndex, count = 0; count < howLong; pos++, count++)
					{
						this.datiTaglio.p_Taglio[pos] = rimossi[count];
						this.datiTaglio.n_NumTagli++;
					}
				}
				else
				{
					this.datiTaglio.n_Modified = 1;
				}
			}
			return result;
		}

		public int GetNumTagli()
		{
			return this.datiTaglio.n_NumTagli;
		}

		/// <summary>
		/// Indexes above the cut count are clamped to it; negative ones pass through.
		/// </summary>
		public void SetTaglioCorrente(int nTaglioCorr)
		{
			if (nTaglioCorr > this.datiTaglio.n_NumTagli)
			{
				nTaglioCorr = this.datiTaglio.n_NumTagli;
			}
			this.disClass.datiDisegno.n_TaglioCorrente = nTaglioCorr;
		}

		public void SetTaglioSelected(int nTaglioCorr)
		{
			if (nTaglioCorr > this.datiTaglio.n_NumTagli)
			{
				nTaglioCorr = this.datiTaglio.n_NumTagli;
			}
			this.disClass.datiDisegno.n_TaglioSelect = nTaglioCorr;
		}

		public DatiTaglioT GetDatiTaglio()
		{
			return this.datiTaglio;
		}

		public DisegnoDatiT GetDatiDisegno()
		{
			return this.disClass.datiDisegno;
		}

		/// <summary>
		/// Renders the cut back as edit text: level letter plus quota, diagonal letter plus
		/// truncated quota, * plus shape name, / plus grinding data, M plus count. Quotas are
		/// printed as stored, without unit conversion; empty for a bad index or the terminator.
		/// </summary>
		public string GetTaglioStr(int index)
		{
			string result = "";
			if (index < 0 || index > this.datiTaglio.n_NumTagli)
			{
				return "";
			}
			if (this.datiTaglio.p_Taglio[index].c_Ident == this.FINE_TAGLIO)
			{
				return "";
			}
			string text = this.utils.dtoa(this.datiTaglio.p_Taglio[index].p_Dato.d_Quota);
			char ident = this.datiTaglio.p_Taglio[index].c_Ident;
			if (this.utils.isOrtog(ident))
			{
				if (ident == 0)
				{
					result = string.Format("X{0}", text);
				}
				else if (ident == 1)
				{
					result = string.Format("Y{0}", text);
				}
				else if (ident == 2)
				{
					result = string.Format("Z{0}", text);
				}
				else if (ident == 3)
				{
					result = string.Format("W{0}", text);
				}
				else if (ident == 4)
				{
					result = string.Format("Q{0}", text);
				}
				else if (ident == 5)
				{
					result = string.Format("R{0}", text);
				}
			}
			else if (this.utils.isDiag(ident))
			{
				int quota = (int)this.datiTaglio.p_Taglio[index].p_Dato.d_Quota;
				result = string.Format("{0:C}{1}", ident, this.utils.dtoa((double)quota));
			}
			else if (this.utils.isSag(ident))
			{
				result = string.Format("*{0}", this.datiTaglio.p_Sagoma[this.datiTaglio.p_Taglio[index].p_Dato.p_Sag.n_Ind].s_Nome);
			}
			else if (this.utils.isMola(ident))
			{
				if (this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Lati1 == 0)
				{
					text = this.utils.dtoa((double)this.datiTaglio.p_Taglio[index].p_Dato.p_Mola.c_Spess1);
					result = string.Format("/{0}", text);
				}
				else
				{
					result = this.RicavaStringaParam(index);
				}
			}
			else if (this.utils.isMolt(ident))
			{
				result = string.Format("M{0}", this.datiTaglio.p_Taglio[index].p_Dato.n_Molt);
			}
			return result;
		}

		/// <summary>
		/// Side masks become letters a-d (bits 1, 2, 4, 8) in that order, each set followed by its
		/// thickness: set 1 = 3 with 5 and set 2 = 4 with 8 give "/ab", the dtoa text of 5, "c" and
		/// the text of 8. Set 2 is left out when empty.
		/// </summary>
		private string RicavaStringaParam(int index)
		{
			string lati1 = "";
			string lati2 = "";
			string result = "";
			molaT mola = this.datiTaglio.p_Taglio[index].p_Dato.p_Mola;
			string spess1 = this.utils.dtoa((double)mola.c_Spess1);
			string spess2 = this.utils.dtoa((double)mola.c_Spess2);
			if (mola.c_Lati1 == 1)
			{
				lati1 = "a";
			}
			else if (mola.c_Lati1 == 2)
			{
				lati1 = "b";
			}
			else if (mola.c_Lati1 == 4)
			{
				lati1 = "c";
			}
			else if (mola.c_Lati1 == 8)
			{
				lati1 = "d";
			}
			else
			{
				if ((mola.c_Lati1 & 1) != 0)
				{
					lati1 = "a";
				}
				if ((mola.c_Lati1 & 2) != 0)
				{
					if (lati1 == "")
					{
						lati1 = "b";
					}
					else
					{
						lati1 += "b";
					}
				}
				if ((mola.c_Lati1 & 4) != 0)
				{
					if (lati1 == "")
					{
						lati1 = "c";
					}
					else
					{
						lati1 += "c";
					}
				}
				if ((mola.c_Lati1 & 8) != 0)
				{
					if (lati1 == "")
					{
						lati1 = "d";
					}
					else
					{
						lati1 += "d";
					}
				}
			}
			result = string.Format("/" + lati1 + "{0}", spess1);
			if (mola.c_Lati2 > 0)
			{
				if (mola.c_Lati2 == 1)
				{
					lati2 = "a";
				}
				else if (mola.c_Lati2 == 2)
				{
					lati2 = "b";
				}
				else if (mola.c_Lati2 == 4)
				{
					lati2 = "c";
				}
				else if (mola.c_Lati2 == 8)
				{
					lati2 = "d";
				}
				else
				{
					if ((mola.c_Lati2 & 1) != 0)
					{
						lati2 = "a";
					}
					if ((mola.c_Lati2 & 2) != 0)
					{
						if (lati2 == "")
						{
							lati2 = "b";
						}
						else
						{
							lati2 += "b";
						}
					}
					if ((mola.c_Lati2 & 4) != 0)
					{
						if (lati2 == "")
						{
							lati2 = "c";
						}
						else
						{
							lati2 += "c";
						}
					}
					if ((mola.c_Lati2 & 8) != 0)
					{
						if (lati2 == "")
						{
							lati2 = "d";
						}
						else
						{
							lati2 += "d";
						}
					}
				}
				result += string.Format(lati2 + "{0}", spess2);
			}
			return result;
		}

		/// <summary>
		/// Fills used and remaining lengths per level at an insertion point. The active depth is
		/// one below the last level cut before index, capped at the last level, and deeper levels
		/// get -1. Each level from there up to 0 takes its sibling run sum (somma_livello) and
		/// Disegno's remaining length, or 0 used and the remaining length at index when no sibling
		/// is found. Example: last level cut Y gives depth 2, levels 3-5 set to -1.
		/// </summary>
		public void GetDimTagli(int index, ref QuoteT retVal)
		{
			if (retVal.d_Rimanenti == null || retVal.d_Rimanenti.Length != 6)
			{
				retVal.d_Rimanenti = new double[6];
			}
			if (retVal.d_Usate == null || retVal.d_Usate.Length != 6)
			{
				retVal.d_Usate = new double[6];
			}
			int livello = 0;
			for (int i = index - 1; i >= 0; i--)
			{
				if (this.utils.isOrtog(this.datiTaglio.p_Taglio[i].c_Ident))
				{
					livello = this.datiTaglio.p_Taglio[i].c_Ident + 1;
					break;
				}
			}
			if (this.num_ident_levels <= livello)
			{
				livello = this.num_ident_levels - 1;
			}
			for (int i = livello + 1; i < this.num_ident_levels; i++)
			{
				retVal.d_Rimanenti[i] = -1.0;
				retVal.d_Usate[i] = -1.0;
			}
			for (int j = livello; j >= 0; j--)
			{
				int pos = this.disClass.taglioUgualeLD((short)j, (short)(index - 1));
				if (pos < 0)
				{
					pos = this.disClass.taglioUgualeVP(j, index);
				}
				if (pos < 0)
				{
					retVal.d_Usate[j] = 0.0;
					retVal.d_Rimanenti[j] = (double)this.disClass.quota_rimanente((short)j, (short)index);
				}
				else
				{
					retVal.d_Usate[j] = this.somma_livello((char)j, pos, 1);
					retVal.d_Rimanenti[j] = (double)this.disClass.quota_rimanente((short)j, (short)pos);
				}
			}
		}

		/// <summary>
		/// Screen point to sheet coordinates, Y measured up from the bottom: ratio 0.1, rect at
		/// (10, 20), YPrim 3000 and point (110, 70) give (1000, 2500). The quadrant is not applied.
		/// </summary>
		public PointF coordsConvForm2DLL(Point p)
		{
			return new PointF
			{
				X = (float)((p.X - this.disClass.datiDisegno.r_Rect.Left) / this.disClass.datiDisegno.d_SagRatio),
				Y = (float)(this.datiTaglio.d_YPrim - (p.Y - this.disClass.datiDisegno.r_Rect.Top) / this.disClass.datiDisegno.d_SagRatio)
			};
		}

		/// <summary>
		/// Sheet point to screen point inside r_Rect. Y is flipped to grow downward; quadrants 2
		/// and 3 mirror X unless UnifMachine, quadrants 3 and 4 flip Y back. Example: ratio 0.1,
		/// r_Rect 600 x 300 at (10, 20), point (1000, 500), quadrant 1 gives (110, 270).
		/// </summary>
		public PointF coordsConvDLL2Form(PointF p, bool UnifMachine)
		{
			int x = (int)(p.X * this.disClass.datiDisegno.d_SagRatio);
			int y = (int)(p.Y * this.disClass.datiDisegno.d_SagRatio);
			y = this.disClass.datiDisegno.r_Rect.Height - y;
			if (!UnifMachine)
			{
				if (this.disClass.datiDisegno.n_NumQuad == 2 || this.disClass.datiDisegno.n_NumQuad == 3)
				{
					x = this.disClass.datiDisegno.r_Rect.Width - x;
				}
			}
			if (this.disClass.datiDisegno.n_NumQuad == 3 || this.disClass.datiDisegno.n_NumQuad == 4)
			{
				y = this.disClass.datiDisegno.r_Rect.Height - y;
			}
			return new PointF((float)(x + this.disClass.datiDisegno.r_Rect.Left), (float)(y + this.disClass.datiDisegno.r_Rect.Top));
		}

		public void paintSfondo(Graphics gr)
		{
			Image image = (Image)this.resMan.GetObject("SfondoSchemaTaglioGrey");
			gr.DrawImage(image, gr.ClipBounds);
		}

		/// <summary>
		/// All plates means blocks 1 to the block count of the scheme loaded now.
		/// </summary>
		public void UnisciSfridi(string nameOpt, bool AllPlates, int CurrPlate)
		{
			if (AllPlates)
			{
				this.UnisciSfridi(nameOpt, 1, (int)this.datiTaglio.n_NumeroBlocchi);
			}
			else
			{
				this.UnisciSfridi(nameOpt, CurrPlate, CurrPlate);
			}
		}

		/// <summary>
		/// Replaces the working scheme with empty buffers bound to nameOpt, counts its blocks, then
		/// loads each block in the range and joins scraps in it; exceptions in a block are ignored
		/// and nothing is saved here.
		/// </summary>
		private void UnisciSfridi(string nameOpt, int startPlate, int endPlate)
		{
			DatiTaglioT value = default(DatiTaglioT);
			value.p_Taglio = new TaglioSingoloT[max_num_ident];
			value.p_Sagoma = new DimSagT[max_num_sag];
			value.p_DatiEstesi = new DataEstT[max_num_primitivi];
			this.datiTaglio = value;
			this.datiTaglio.s_DataName = nameOpt;
			this.datiTaglio.n_DataType = 2;
			this.datiTaglio.n_NumeroBlocchi = this.optLoadBlkMode(-1, 0);
			for (int blocco = startPlate; blocco <= endPlate; blocco++)
			{
				this.load_blk(blocco, 0);
				try
				{
					if (this.joinScraps() > 0)
					{
						this.datiTaglio.n_Modified = 1;
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Hands the working scheme to a DatiTaglio worker with mask, takes back its result and
		/// marks the scheme modified; always returns 1.
		/// </summary>
		public int RielaboraCuttingScheme(short mask)
		{
			DatiTaglio datiTaglio = new DatiTaglio(this, this.disClass, this.datiTaglio, mask, 0);
			datiTaglio.Rielabora();
			this.datiTaglio = datiTaglio.Dati;
			this.datiTaglio.n_Modified = 1;
			return 1;
		}

		/// <summary>
		/// Joins neighbouring strips whose children leave the same leftover. For the first child at
		/// level L (above 0) of a strip at L - 1, when its run leaves at least 10 of usable length,
		/// later L - 1 siblings are merged while their child run sums within 0.5 and no level 4+
		/// cut lies in their subtree. Merged entries move two levels deeper under a new L - 1 entry
		/// with the combined width and a new L entry with the shared sum. Returns the number of
		/// joins.
		/// </summary>
		private int joinScraps()
		{
			int uniti = 0;
			int ind = 0;
			while (ind < this.datiTaglio.n_NumTagli)
			{
				char livello = this.datiTaglio.p_Taglio[ind].c_Ident;
				if (this.utils.isOrtog(livello) && livello > '\0' && this.taglioUgualeVP(livello, ind) < 0)
				{
					int inizio = this.taglioUgualeLD(livello, ind);
					if (inizio < 0)
					{
						inizio = ind;
					}
					double sommaLivello = this.somma_livello(livello, inizio, 1);
					if (this.quotaUtile(livello, ind) - sommaLivello >= 10.0)
					{
						// A multiplier on the parent strip is expanded first so each copy can be
						// merged; ind steps back because the removed multiplier entry sat before
						// it.
						int pos = this.taglioUgualeVP(livello - 1, ind);
						if (pos > 0 && this.utils.isMolt(this.datiTaglio.p_Taglio[pos - 1].c_Ident))
						{
							this.explodeMolt(pos - 1);
							ind--;
						}
						double quotaUnita = this.datiTaglio.p_Taglio[this.taglioUgualeVP(livello - 1, ind)].p_Dato.d_Quota;
						pos = ind;
						int ultimo = 0;
						int n;
						while ((pos = this.taglioUgualeVD(livello - 1, pos)) >= 0)
						{
							double quota = this.datiTaglio.p_Taglio[pos].p_Dato.d_Quota;
							if (pos != 0 && this.utils.isMolt(this.datiTaglio.p_Taglio[pos - 1].c_Ident))
							{
								quota *= this.datiTaglio.p_Taglio[pos - 1].p_Dato.n_Molt;
							}
							inizio = this.taglioUgualeLD(livello, pos);
							if (inizio < 0)
							{
								inizio = pos;
							}
							if (Math.Abs(sommaLivello - this.somma_livello(livello, inizio, 1)) > 0.5)
							{
								break;
							}
							int fine = this.taglioSupLD(livello - 1, inizio - 1);
							for (n = ind; n <= fine; n++)
							{
								// Moving two levels deeper would push level 4 and 5 cuts past the
								// last level, so such a subtree ends the merge.
								if (this.utils.isOrtog(this.datiTaglio.p_Taglio[n].c_Ident) && this.datiTaglio.p_Taglio[n].c_Ident >= '\u0004')
								{
									break;
								}
							}
							if (n <= fine)
							{
								break;
							}
							quotaUnita += quota;
							ultimo = fine;
						}
						// Example: X 1000 with strips Y 500 (Z 400, Z 400) and Y 500 (Z 800): both
						// runs sum 800 and leave 200, so they become Y 1000, Z 800, then W 500 (Q
						// 400, Q 400) and W 500 (Q 800).
						if (ultimo != 0)
						{
							TaglioSingoloT value = default(TaglioSingoloT);
							pos = this.taglioUgualeVP(livello - 1, ind);
							for (n = pos; n <= ultimo; n++)
							{
								if (this.utils.isOrtog(this.datiTaglio.p_Taglio[n].c_Ident))
								{
									// Every level cut from the first merged strip through ultimo
									// moves two levels deeper; the two new entries go before them
									// and ind skips past them.
									this.datiTaglio.p_Taglio[n].c_Ident = (char)(this.datiTaglio.p_Taglio[n].c_Ident + 2);
								}
							}
							value.c_Ident = (char)(livello - 1);
							value.c_Mode = '\0';
							value.p_Dato.d_Quota = quotaUnita;
							this.ins_data(ref value, pos);
							value.c_Ident = livello;
							value.p_Dato.d_Quota = sommaLivello;
							this.ins_data(ref value, pos + 1);
							ind += 2;
							uniti++;
						}
					}
				}
				ind++;
			}
			return uniti;
		}

		/// <summary>
		/// Previous sibling at lev: steps back over deeper entries (higher codes, which include
		/// letter codes such as 'M', '*' and '/') and returns the index when the entry reached is
		/// at lev; -1 when it is shallower or the start is passed.
		/// </summary>
		private int taglioUgualeVP(int lev, int index)
		{
			do
			{
				index--;
			}
			while (index >= 0 && this.datiTaglio.p_Taglio[index].c_Ident > lev);
			if (index >= 0 && this.datiTaglio.p_Taglio[index].c_Ident == lev)
			{
				return index;
			}
			return -1;
		}

		/// <summary>
		/// Last entry at lev in the run that starts after index, scanning forward while entries are
		/// at lev or deeper; -1 if none.
		/// </summary>
		private int taglioUgualeLD(int lev, int index)
		{
			int result = -1;
			int ident;
			while (++index < this.datiTaglio.n_NumTagli && (ident = Convert.ToInt32(this.datiTaglio.p_Taglio[index].c_Ident)) >= lev)
			{
				if (ident == lev)
				{
					result = index;
				}
			}
			return result;
		}

		/// <summary>
		/// Last index of the subtree following index: one before the next entry at lev or shallower
		/// (or the list end), stepping back once more over a multiplier that belongs to that next
		/// entry; -1 when nothing is left after index.
		/// </summary>
		private int taglioSupLD(int lev, int index)
		{
			int result = this.taglioInfUgualeVD(lev, index);
			if (result < 0)
			{
				result = this.datiTaglio.n_NumTagli;
			}
			result--;
			if (this.utils.isMolt(this.datiTaglio.p_Taglio[result].c_Ident))
			{
				result--;
			}
			if (result <= index)
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Next sibling at lev going forward past deeper entries; -1 when a shallower entry or the
		/// end comes first.
		/// </summary>
		private int taglioUgualeVD(int lev, int index)
		{
			do
			{
				index++;
			}
			while (index < this.datiTaglio.n_NumTagli && this.datiTaglio.p_Taglio[index].c_Ident > lev);
			if (index < this.datiTaglio.n_NumTagli && this.datiTaglio.p_Taglio[index].c_Ident == lev)
			{
				return index;
			}
			return -1;
		}

		/// <summary>
		/// Next entry at lev or shallower after index; -1 at the end of the list.
		/// </summary>
		private int taglioInfUgualeVD(int lev, int index)
		{
			do
			{
				index++;
			}
			while (index < this.datiTaglio.n_NumTagli && this.datiTaglio.p_Taglio[index].c_Ident > lev);
			if (index < this.datiTaglio.n_NumTagli && this.datiTaglio.p_Taglio[index].c_Ident <= lev)
			{
				return index;
			}
			return -1;
		}

		/// <summary>
		/// Length a level-ident run may fill: for 0 the sheet X size minus the X trim, for 1 the Y
		/// size minus the Y trim, otherwise the quota of the nearest entry two levels up, which
		/// lies on the same axis.
		/// </summary>
		private double quotaUtile(int ident, int index)
		{
			double result;
			if (ident == 0)
			{
				result = this.datiTaglio.d_XPrim - this.datiTaglio.d_SbordX;
			}
			else if (ident == 1)
			{
				result = this.datiTaglio.d_YPrim - this.datiTaglio.d_SbordY;
			}
			else
			{
				result = this.datiTaglio.p_Taglio[this.taglioUgualeVP(ident - 2, index)].p_Dato.d_Quota;
			}
			return result;
		}

		/// <summary>
		/// Replaces the multiplier at ind with explicit copies: it is deleted and the subtree that
		/// followed it (now at ind..fine) is copied n_Molt - 1 times after itself. Example: M 3, Y
		/// 200, Z 50 becomes three Y 200, Z 50 pairs. Copies are inserted past fine, so the entry
		/// being copied is never shifted before it is read. Does nothing unless ind holds a
		/// multiplier with an entry after it.
		/// </summary>
		private void explodeMolt(int ind)
		{
			if (!this.utils.isMolt(this.datiTaglio.p_Taglio[ind].c_Ident) || ind >= this.datiTaglio.n_NumTagli - 1)
			{
				return;
			}
			int n_Molt = this.datiTaglio.p_Taglio[ind].p_Dato.n_Molt;
			this.dataDel(ind);
			int fine = this.taglioSupLD(this.datiTaglio.p_Taglio[ind].c_Ident, ind);
			if (fine < 0)
			{
				fine = ind;
			}
			int lunghezza = fine - ind + 1;
			for (int j = 1; j < n_Molt; j++)
			{
				for (int k = 0; k < lunghezza; k++)
				{
					this.ins_data(ref this.datiTaglio.p_Taglio[ind + k], ++fine);
				}
			}
		}

		/// <summary>
		/// Shifts entries from the terminator slot up by one and stores taglio at index; inserting
		/// a terminator leaves the count unchanged. The array needs room for n_NumTagli + 2
		/// entries.
		/// </summary>
		private void ins_data(ref TaglioSingoloT taglio, int index)
		{
			for (int i = this.datiTaglio.n_NumTagli; i >= index; i--)
			{
				this.datiTaglio.p_Taglio[i + 1] = this.datiTaglio.p_Taglio[i];
			}
			this.datiTaglio.p_Taglio[index] = taglio;
			if (taglio.c_Ident != this.FINE_TAGLIO)
			{
				this.datiTaglio.n_NumTagli++;
			}
		}

		/// <summary>
		/// Shifts entries after index down one and writes the terminator at the old last slot.
		/// </summary>
		private void dataDel(int index)
		{
			int i;
			for (i = index; i < this.datiTaglio.n_NumTagli; i++)
			{
				this.datiTaglio.p_Taglio[i] = this.datiTaglio.p_Taglio[i + 1];
			}
			this.datiTaglio.p_Taglio[i].c_Ident = this.FINE_TAGLIO;
			this.datiTaglio.n_NumTagli--;
		}

		public int FillScraps(int ind, double Dim1, double Dim2, int Qty, string Shape)
		{
			return this.insPrim(ind, Dim1, Dim2, Qty, Shape);
		}

		/// <summary>
		/// Places Qty pieces of Dim1 x Dim2 (with Shape attached when given) into leftover space
		/// and saves the file when any were placed. It fills last siblings at levels 1-4 whose run
		/// and cross direction both leave at least the smaller piece side (less 0.005), counting
		/// each placement times the parent chain's multipliers; pieces still missing go into the
		/// level-0 leftover at the end. Returns the number placed.
		/// </summary>
		private int insPrim(int ind, double Dim1, double Dim2, int Qty, string Shape)
		{
			int sagPos = -1;
			int inseriti = 0;
			double rimanente;
			double utile;
			this.primDim1 = Dim1;
			this.primDim2 = Dim2;
			this.bufferTagliPieno = false;
			if (!string.IsNullOrEmpty(Shape))
			{
				sagPos = this.insSagoma(Shape);
			}
			double dimMinima = Math.Min(this.primDim1, this.primDim2) - 0.005f;
			int i = ind;
			while (i < this.datiTaglio.n_NumTagli)
			{
				char livello = this.datiTaglio.p_Taglio[i].c_Ident;
				if (this.utils.isOrtog(livello) && livello > '\0' && this.taglioUgualeVD(livello, i) < 0 && livello < this.num_ident_levels - 1)
				{
					rimanente = this.quota_rimanente(livello, i);
					if (rimanente >= dimMinima)
					{
						utile = this.quotaUtile(livello + 1, i);
						if (utile >= dimMinima)
						{
							// Placements inside a multiplied strip repeat molt times, so at least
							// molt pieces must still be missing.
							int molt = this.molteplicTaglio(this.taglioUgualeVP(livello - 1, i));
							if (Qty - inseriti >= molt)
							{
								// Insertion goes before the next entry at this level or shallower,
								// or before the multiplier in front of it.
								int pos = this.taglioInfUgualeVD(livello, i);
								if (pos < 0)
								{
									pos = this.datiTaglio.n_NumTagli;
								}
								else if (this.utils.isMolt(this.datiTaglio.p_Taglio[pos - 1].c_Ident))
								{
									pos--;
								}
								inseriti += molt * this.riempiRettangolo(rimanente, utile, (Qty - inseriti) / molt, livello, pos, sagPos);
								if (Qty - inseriti == 0)
								{
									break;
								}
							}
						}
					}
				}
				i++;
			}
			if (Qty - inseriti > 0 && !this.bufferTagliPieno)
			{
				rimanente = this.quota_rimanente(0, i);
				utile = this.quotaUtile(1, i);
				inseriti += this.riempiRettangolo(rimanente, utile, Qty - inseriti, 0, i, sagPos);
			}
			if (inseriti > 0)
			{
				this.datiTaglio.n_Modified = 1;
				this.salva_ott(this.datiTaglio.s_DataName, ref this.datiTaglio);
			}
			return inseriti;
		}

		/// <summary>
		/// Usable length of the level minus the run summed backwards from index, index included.
		/// </summary>
		private double quota_rimanente(int ident, int index)
		{
			double quota = this.quotaUtile(ident, index);
			quota -= this.somma_livello((char)ident, index, 1);
			return quota;
		}

		/// <summary>
		/// Product of the multipliers in front of the entry and in front of each ancestor up to
		/// level 0. Example: M 2 before the X ancestor and M 3 before the Y entry give 6.
		/// </summary>
		private int molteplicTaglio(int index)
		{
			int molt = 1;
			int livello = this.datiTaglio.p_Taglio[index].c_Ident;
			while (index > 0)
			{
				if (this.utils.isMolt(this.datiTaglio.p_Taglio[index - 1].c_Ident))
				{
					molt *= this.datiTaglio.p_Taglio[index - 1].p_Dato.n_Molt;
				}
				livello--;
				if (livello < 0)
				{
					break;
				}
				index = this.taglioUgualeVP(livello, index);
			}
			return molt;
		}

		/// <summary>
		/// Grid-fills a dimSfrido1 x dimSfrido2 area, inserting at index. Both orientations are
		/// counted and the larger used (a tie turns the piece at odd levels); columns of width dimA
		/// at level ident hold perColonna pieces of height dimB at ident + 1. Full columns share
		/// one multiplier and the last, partial one is written separately. Returns pieces placed, 0
		/// when nothing fits or the buffer is within two entries of full.
		/// </summary>
		private int riempiRettangolo(double dimSfrido1, double dimSfrido2, int quantita, int ident, int index, int sagPos)
		{
			int inseriti = 0;
			TaglioSingoloT value = default(TaglioSingoloT);
			int moltRighe = 1;
			int moltColonne = 1;
			if (this.datiTaglio.n_NumTagli >= max_num_ident - 2)
			{
				this.bufferTagliPieno = true;
				return 0;
			}
			value.c_Mode = '\u0001';
			// Adding 0.005 before Math.Floor lets a piece that fits exactly still count despite
			// rounding.
			int pezzi1 = (int)Math.Floor((dimSfrido1 + 0.005) / this.primDim1) * (int)Math.Floor((dimSfrido2 + 0.005) / this.primDim2);
			int pezzi2 = (int)Math.Floor((dimSfrido1 + 0.005) / this.primDim2) * (int)Math.Floor((dimSfrido2 + 0.005) / this.primDim1);
			if (pezzi1 == 0 && pezzi2 == 0)
			{
				return 0;
			}
			double dimA;
			double dimB;
			if (pezzi1 < pezzi2 || (pezzi1 == pezzi2 && (ident & 1) != 0))
			{
				dimA = this.primDim2;
				dimB = this.primDim1;
			}
			else
			{
				dimA = this.primDim1;
				dimB = this.primDim2;
			}
			int perColonna = (int)Math.Floor((dimSfrido2 + 0.005) / dimB);
			int colonneMax = (int)Math.Floor((dimSfrido1 + 0.005) / dimA);
			// Example: area 1000 x 600, piece 300 x 200, quantity 7: 3 x 3 = 9 against 5 x 2 = 10,
			// so columns are 200 wide with 2 pieces of 300; 4 columns are needed, 3 full ones go
			// under M 3 and one more holds the last piece, giving M3, 200, M2, 300, 200, 300 and 7
			// placed.
			int colonne = (quantita + perColonna - 1) / perColonna;
			if (colonne > colonneMax)
			{
				colonne = colonneMax;
			}
			int pos = index;
			if (colonne > 1)
			{
				moltRighe = colonne;
				if (colonne * perColonna > quantita)
				{
					moltRighe--;
				}
				if (moltRighe > 1)
				{
					value.c_Ident = 'M';
					value.p_Dato.n_Molt = (short)moltRighe;
					this.ins_data(ref value, pos++);
				}
				colonne -= moltRighe - 1;
			}
			for (int i = 0; i < colonne; i++)
			{
				value.c_Ident = (char)ident;
				value.p_Dato.d_Quota = dimA;
				this.ins_data(ref value, pos++);
				moltColonne = Math.Min(perColonna, quantita - inseriti);
				if (moltColonne > 1)
				{
					value.c_Ident = 'M';
					value.p_Dato.n_Molt = (short)moltColonne;
					this.ins_data(ref value, pos++);
				}
				value.c_Ident = (char)(ident + 1);
				value.p_Dato.d_Quota = dimB;
				this.ins_data(ref value, pos++);
				if (sagPos >= 0)
				{
					value.c_Ident = '*';
					value.p_Dato.p_Sag.n_Ind = (short)sagPos;
					value.p_Dato.p_Sag.n_Mode = 0;
					this.ins_data(ref value, pos++);
				}
				inseriti += moltRighe * moltColonne;
				moltRighe = 1;
			}
			return inseriti;
		}

		/// <summary>
		/// Imports a binary program into datiTaglioImport and writes it as a text scheme to
		/// destination; returns the load code when non-zero, else salva_ott's result.
		/// </summary>
		public int ConvertiPRG(string source, string destination)
		{
			int result = 0;
			result = this.CaricaProgramma(source, 1, 0);
			if (result == 0)
			{
				result = this.salva_ott(destination, ref this.datiTaglioImport);
			}
			return result;
		}

		/// <summary>
		/// Loads the program and lists its shape names once each, in file order.
		/// </summary>
		public ArrayList ElencaSagomePrg(string source)
		{
			ArrayList arrayList = new ArrayList(0);
			this.CaricaProgramma(source, 1, 0);
			for (int i = 0; i < this.datiTaglioImport.n_NumSag; i++)
			{
				string value = this.datiTaglioImport.p_Sagoma[i].s_Nome;
				if (!arrayList.Contains(value))
				{
					arrayList.Add(value);
				}
			}
			return arrayList;
		}

		/// <summary>
		/// Reads a binary program into datiTaglioImport. The header (magic and version checked,
		/// description and other fields skipped) gives sheet size, trims, a thickness kept only
		/// inside (0, 30) with 3.0 otherwise, rack, cut and shape counts. Returns 1 missing file, 2
		/// wrong magic, 3 wrong version, 5 counts out of range or a failed read, else 0.
		/// </summary>
		private int CaricaProgramma(string name, short batch, short mode)
		{
			if (!File.Exists(name))
			{
				return 1;
			}
			FileStream fileStream = new FileStream(name, FileMode.Open, FileAccess.Read);
			BinaryReader binaryReader = new BinaryReader(fileStream);
			short errore = 0;
			this.clear_datilastra(ref this.datiTaglioImport);
			this.datiTaglioImport.n_OptBlock = 1;
			this.datiTaglioImport.n_DataType = 2;
			ushort magic = (ushort)binaryReader.ReadInt16();
			if (magic != PRG_MAGIC_NUM)
			{
				errore = 2;
			}
			else
			{
				ushort version = (ushort)binaryReader.ReadInt16();
				if (version != PRG_VERSION)
				{
					errore = 3;
				}
				else
				{
					binaryReader.ReadSingle();
					binaryReader.ReadInt32();
					binaryReader.ReadInt32();
					binaryReader.ReadChars(LUNGHEZZA_DESCRIZIONE);
					this.datiTaglioImport.d_Thick = 3.0;
					this.datiTaglioImport.d_XPrim = binaryReader.ReadSingle();
					this.datiTaglioImport.d_YPrim = binaryReader.ReadSingle();
					// Negative sheet sizes show a message box but loading continues.
					if (this.datiTaglioImport.d_XPrim < 0.0 || this.datiTaglioImport.d_YPrim < 0.0)
					{
						System.Windows.Forms.MessageBox.Show("Error loading cutting scheme (4)");
					}
					this.datiTaglioImport.d_SbordX = binaryReader.ReadSingle();
					this.datiTaglioImport.d_SbordY = binaryReader.ReadSingle();
					binaryReader.ReadSingle();
					binaryReader.ReadSingle();
					binaryReader.ReadSingle();
					double spessore = binaryReader.ReadSingle();
					if (spessore > 0.0 && spessore < 30.0)
					{
						this.datiTaglioImport.d_Thick = spessore;
					}
					this.datiTaglioImport.n_Cavalletto = binaryReader.ReadInt16();
					binaryReader.ReadInt16();
					this.datiTaglioImport.n_NumTagli = binaryReader.ReadInt16();
					binaryReader.ReadInt16();
					this.datiTaglioImport.n_NumSag = binaryReader.ReadInt16();
					binaryReader.ReadInt16();
					// The cut count must leave a slot for the terminator; the shape count may fill
					// the table.
					if (this.datiTaglioImport.n_NumTagli < 0 || this.datiTaglioImport.n_NumTagli >= this.datiTaglioImport.p_Taglio.Length || this.datiTaglioImport.n_NumSag < 0 || this.datiTaglioImport.n_NumSag > this.datiTaglioImport.p_Sagoma.Length)
					{
						this.datiTaglioImport.n_NumTagli = 0;
						this.datiTaglioImport.n_NumSag = 0;
						errore = 5;
					}
					short i;
					for (i = 0; errore == 0 && i < this.datiTaglioImport.n_NumTagli; i++)
					{
						try
						{
							// ReadChar decodes with the reader's default UTF-8 encoding, taking
							// one byte for values below 128.
							this.datiTaglioImport.p_Taglio[i].c_Ident = binaryReader.ReadChar();
							this.datiTaglioImport.p_Taglio[i].c_Mode = binaryReader.ReadChar();
							// The four data bytes are one shared field: the reader seeks back so
							// the same bytes are read as float quota, short multiplier, two shorts
							// for shape index and mode, and four grinding bytes, ending 4 bytes
							// further on.
							this.datiTaglioImport.p_Taglio[i].p_Dato.d_Quota = binaryReader.ReadSingle();
							binaryReader.BaseStream.Seek(-4L, SeekOrigin.Current);
							this.datiTaglioImport.p_Taglio[i].p_Dato.n_Molt = binaryReader.ReadInt16();
							binaryReader.BaseStream.Seek(-2L, SeekOrigin.Current);
							this.datiTaglioImport.p_Taglio[i].p_Dato.p_Sag.n_Ind = binaryReader.ReadInt16();
							this.datiTaglioImport.p_Taglio[i].p_Dato.p_Sag.n_Mode = binaryReader.ReadInt16();
							binaryReader.BaseStream.Seek(-4L, SeekOrigin.Current);
							this.datiTaglioImport.p_Taglio[i].p_Dato.p_Mola.c_Lati1 = binaryReader.ReadByte();
							this.datiTaglioImport.p_Taglio[i].p_Dato.p_Mola.c_Spess1 = binaryReader.ReadByte();
							this.datiTaglioImport.p_Taglio[i].p_Dato.p_Mola.c_Lati2 = binaryReader.ReadByte();
							this.datiTaglioImport.p_Taglio[i].p_Dato.p_Mola.c_Spess2 = binaryReader.ReadByte();
							this.datiTaglioImport.p_Taglio[i].n_IdentificativoPezzo = 0;
						}
						catch (Exception)
						{
							errore = 5;
							break;
						}
					}
					if (errore == 0)
					{
						// Shape names are fixed 10-character fields cut at the first NUL.
						for (i = 0; i < this.datiTaglioImport.n_NumSag; i++)
						{
							char[] nomeChars = binaryReader.ReadChars(10);
							string nomeSag = "";
							for (int k = 0; k < 10 && k < nomeChars.Length && nomeChars[k] != '\0'; k++)
							{
								nomeSag += nomeChars[k];
							}
							this.datiTaglioImport.p_Sagoma[i].s_Nome = nomeSag;
						}
						this.datiTaglioImport.p_Taglio[this.datiTaglioImport.n_NumTagli].c_Ident = this.FINE_TAGLIO;
					}
				}
			}
			binaryReader.Close();
			fileStream.Close();
			return errore;
		}

		public int SaveSchemaDL(string FileName, short NumBloc)
		{
			return this.salva_ottDL(FileName, ref this.datiTaglio, NumBloc);
		}

		/// <summary>
		/// Writes a single-block file: source text before the matching header is dropped, the block
		/// is written as "[P1H1" plus the working body, the source body is skipped to its ']', and
		/// the remaining lines not starting with '[' are copied. The header search takes the first
		/// raw 'H', brackets not considered. Returns 1 when the block is missing or a stream fails,
		/// else 0.
		/// </summary>
		private short salva_ottDL(string dest_name, ref DatiTaglioT datiT, short numBloc)
		{
			StreamReader streamReader;
			StreamWriter streamWriter;
			string nomeSorgente = datiT.s_DataName;
			short letto;
			short primoBlocco;
			short ultimoBlocco = -1;
			char carattere = '\0';
			string stringa = "";
			short trovato = 0;
			streamReader = new StreamReader(nomeSorgente);
			if (streamReader == StreamReader.Null)
			{
				return 1;
			}
			streamWriter = new StreamWriter(dest_name);
			if (streamWriter == StreamWriter.Null)
			{
				return 1;
			}
			do
			{
				do
				{
					letto = (short)streamReader.Read();
				}
				while (letto != 72 && !streamReader.EndOfStream);
				if (streamReader.EndOfStream)
				{
					if (datiT.n_FirstBlock == ultimoBlocco + 1)
					{
						primoBlocco = datiT.n_FirstBlock;
						ultimoBlocco = datiT.n_LastBlock;
					}
					else
					{
						streamReader.Close();
						streamWriter.Close();
						return 1;
					}
				}
				else
				{
					carattere = this.legge_numero(streamReader, ref stringa);
					primoBlocco = (short)this.hexAscii2Bin(stringa);
					if (carattere == '-')
					{
						carattere = this.legge_numero(streamReader, ref stringa);
						ultimoBlocco = (short)this.hexAscii2Bin(stringa);
					}
					else
					{
						ultimoBlocco = primoBlocco;
					}
				}
				if (numBloc >= primoBlocco && numBloc <= ultimoBlocco)
				{
					trovato = 1;
				}
			}
			while (trovato == 0);
			streamWriter.Write("[P1H1");
			this.salva_blk_ott(streamWriter, ref datiT);
			do
			{
				letto = (short)streamReader.Read();
			}
			while (letto != 93 && !streamReader.EndOfStream);
			while (!streamReader.EndOfStream)
			{
				string line = streamReader.ReadLine();
				if (!line.Trim().StartsWith("["))
				{
					streamWriter.WriteLine(line);
				}
			}
			streamReader.Close();
			streamWriter.Close();
			return 0;
		}

		/// <summary>
		/// Splits grinding text "/" + side letters + values into four per-side strings A-D, "0"
		/// meaning unset. Adjacent letters share the value after them: "/ABCD3" sets all four to 3,
		/// "/AB5C8" sets A and B to 5 and C to 8, "/A5" sets A. Layouts not handled leave every
		/// value "0".
		/// </summary>
		private string[] RicavaQuota(string stringa)
		{
			string[] quote = new string[4];
			for (int i = 0; i < 4; i++)
			{
				quote[i] = "0";
			}
			int posA = stringa.IndexOf("A");
			int posB = stringa.IndexOf("B");
			int posC = stringa.IndexOf("C");
			int posD = stringa.IndexOf("D");
			int length = stringa.Length;
			if (posA == -1 && posB == -1 && posC == -1 && posD == -1)
			{
				quote[0] = stringa.Remove(0, 1);
			}
			else if (posA != -1 && posB == -1 && posC == -1 && posD == -1)
			{
				quote[0] = stringa.Remove(0, 2);
			}
			else if (posA == -1 && posB != -1 && posC == -1 && posD == -1)
			{
				quote[1] = stringa.Remove(0, 2);
			}
			else if (posA == -1 && posB == -1 && posC != -1 && posD == -1)
			{
				quote[2] = stringa.Remove(0, 2);
			}
			else if (posA == -1 && posB == -1 && posC == -1 && posD != -1)
			{
				quote[3] = stringa.Remove(0, 2);
			}
			else if (posA != -1 && posB != -1 && posC != -1 && posD != -1)
			{
				if (posD == posC + 1 && posC == posB + 1 && posB == posA + 1)
				{
					quote[3] = (quote[2] = (quote[1] = (quote[0] = stringa.Remove(0, 5))));
				}
				else if (posC == posB + 1 && posB == posA + 1)
				{
					quote[2] = (quote[1] = (quote[0] = stringa.Substring(posC + 1, posD - posC - 1)));
					quote[3] = stringa.Substring(posD + 1, length - posD - 1);
				}
				else if (posD == posC + 1 && posB == posA + 1)
				{
					quote[1] = (quote[0] = stringa.Substring(3, posC - 3));
					quote[3] = (quote[2] = stringa.Substring(posD + 1, length - posD - 1));
				}
				else if (posD == posC + 1 && posC == posB + 1)
				{
					quote[0] = stringa.Substring(2, posB - 2);
					quote[3] = (quote[2] = (quote[1] = stringa.Substring(posD + 1, length - posD - 1)));
				}
				else
				{
					quote[0] = "0";
				}
			}
			else if (posA == -1 && posB != -1 && posC != -1 && posD != -1)
			{
				if (posD == posC + 1 && posC == posB + 1)
				{
					quote[3] = (quote[2] = (quote[1] = stringa.Remove(0, 4)));
				}
				else if (posC == posB + 1)
				{
					quote[2] = (quote[1] = stringa.Substring(posC + 1, posD - posC - 1));
					quote[3] = stringa.Substring(posD + 1, length - posD - 1);
				}
				else if (posD == posC + 1)
				{
					quote[1] = stringa.Substring(2, posC - 2);
					quote[3] = (quote[2] = stringa.Substring(posD + 1, length - posD - 1));
				}
				else
				{
					quote[0] = "0";
				}
			}
			else if (posA != -1 && posB == -1 && posC != -1 && posD != -1)
			{
				if (posD == posC + 1 && posC == posA + 1)
				{
					quote[3] = (quote[2] = (quote[0] = stringa.Remove(0, 4)));
				}
				else if (posC == posA + 1)
				{
					quote[2] = (quote[0] = stringa.Substring(posC + 1, posD - posC - 1));
					quote[3] = stringa.Substring(posD + 1, length - posD - 1);
				}
				else if (posD == posC + 1)
				{
					quote[0] = stringa.Substring(2, posC - 2);
					quote[3] = (quote[2] = stringa.Substring(posD + 1, length - posD - 1));
				}
				else
				{
					quote[0] = "0";
				}
			}
			else if (posA != -1 && posB != -1 && posC == -1 && posD != -1)
			{
				if (posD == posB + 1 && posB == posA + 1)
				{
					quote[3] = (quote[1] = (quote[0] = stringa.Remove(0, 4)));
				}
				else if (posB == posA + 1)
				{
					quote[1] = (quote[0] = stringa.Substring(posB + 1, posD - posB - 1));
					quote[3] = stringa.Substring(posD + 1, length - posD - 1);
				}
				else if (posD == posB + 1)
				{
					quote[0] = stringa.Substring(2, posB - 2);
					quote[3] = (quote[1] = stringa.Substring(posD + 1, length - posD - 1));
				}
				else
				{
					quote[0] = "0";
				}
			}
			else if (posA != -1 && posB != -1 && posC != -1 && posD == -1)
			{
				if (posC == posB + 1 && posB == posA + 1)
				{
					quote[2] = (quote[1] = (quote[0] = stringa.Remove(0, 4)));
				}
				else if (posB == posA + 1)
				{
					quote[1] = (quote[0] = stringa.Substring(posB + 1, posC - posB - 1));
					quote[2] = stringa.Substring(posC + 1, length - posC - 1);
				}
				else if (posC == posB + 1)
				{
					quote[0] = stringa.Substring(2, posB - 2);
					quote[2] = (quote[1] = stringa.Substring(posC + 1, length - posC - 1));
				}
				else
				{
					quote[0] = "0";
				}
			}
			else if (posA != -1 && posB != -1 && posC == -1 && posD == -1)
			{
				if (posB == posA + 1)
				{
					quote[1] = (quote[0] = stringa.Remove(0, 3));
				}
				else
				{
					quote[0] = stringa.Substring(2, posB - 2);
					quote[1] = stringa.Substring(posB + 1, length - posB - 1);
				}
			}
			else if (posA == -1 && posB != -1 && posC != -1 && posD == -1)
			{
				if (posC == posB + 1)
				{
					quote[2] = (quote[1] = stringa.Remove(0, 3));
				}
				else
				{
					quote[1] = stringa.Substring(2, posC - 2);
					quote[2] = stringa.Substring(posC + 1, length - posC - 1);
				}
			}
			else if (posA == -1 && posB == -1 && posC != -1 && posD != -1)
			{
				if (posD == posC + 1)
				{
					quote[3] = (quote[2] = stringa.Remove(0, 3));
				}
				else
				{
					quote[2] = stringa.Substring(2, posD - 2);
					quote[3] = stringa.Substring(posD + 1, length - posD - 1);
				}
			}
			else if (posA != -1 && posB == -1 && posC != -1 && posD == -1)
			{
				if (posC == posA + 1)
				{
					quote[2] = (quote[0] = stringa.Remove(0, 3));
				}
				else
				{
					quote[0] = stringa.Substring(2, posC - 2);
					quote[2] = stringa.Substring(posC + 1, length - posC - 1);
				}
			}
			else if (posA != -1 && posB == -1 && posC == -1 && posD != -1)
			{
				if (posD == posA + 1)
				{
					quote[3] = (quote[0] = stringa.Remove(0, 3));
				}
				else
				{
					quote[0] = stringa.Substring(2, posD - 2);
					quote[3] = stringa.Substring(posD + 1, length - posD - 1);
				}
			}
			else if (posA == -1 && posB != -1 && posC == -1 && posD != -1)
			{
				if (posD == posB + 1)
				{
					quote[3] = (quote[1] = stringa.Remove(0, 3));
				}
				else
				{
					quote[1] = stringa.Substring(2, posD - 2);
					quote[3] = stringa.Substring(posD + 1, length - posD - 1);
				}
			}
			else
			{
				quote[0] = "0";
			}
			return quote;
		}

		/// <summary>
		/// Like ElencaSagome, but a failed block does not stop the scan: names registered before
		/// the failure are still collected, and the loop runs to the block count.
		/// </summary>
		public ArrayList ElencaSagomexImpExp(string fileOptimization)
		{
			ArrayList arrayList = new ArrayList(0);
			DatiTaglioT datiTaglioT = default(DatiTaglioT);
			short blocco = 1;
			int trovate = 0;
			datiTaglioT.s_DataName = fileOptimization;
			do
			{
				int numSag;
				if (!this.ApriBlocco(blocco, fileOptimization, ref datiTaglioT))
				{
					if (datiTaglioT.n_NumSag > 0)
					{
						numSag = datiTaglioT.n_NumSag;
						for (short i = 0; i < numSag; i++)
						{
							string value = datiTaglioT.p_Sagoma[i].s_Nome;
							bool nuova = true;
							for (short j = 0; j < trovate; j++)
							{
								if (value == (string)arrayList[j])
								{
									nuova = false;
								}
							}
							if (nuova)
							{
								arrayList.Add(value);
								trovate++;
							}
						}
					}
				}
				else
				{
					numSag = datiTaglioT.n_NumSag;
					for (short i = 0; i < numSag; i++)
					{
						string value = datiTaglioT.p_Sagoma[i].s_Nome;
						bool nuova = true;
						for (short j = 0; j < trovate; j++)
						{
							if (value == (string)arrayList[j])
							{
								nuova = false;
							}
						}
						if (nuova)
						{
							arrayList.Add(value);
							trovate++;
						}
					}
				}
				blocco++;
			}
			while (blocco <= datiTaglioT.n_NumeroBlocchi);
			return arrayList;
		}

		/// <summary>
		/// Counts the blocks of the current file, loads block CurrPlate and expands every
		/// multiplier into explicit copies; stepping i back rechecks the same position after each
		/// expansion. True when any multiplier was expanded; an exception ends the loop, and
		/// nothing is saved here.
		/// </summary>
		public bool EsplodiMoltiplicatore(string nameOpt, int CurrPlate)
		{
			bool result = false;
			this.datiTaglio.n_NumeroBlocchi = this.optLoadBlkMode(-1, 0);
			this.load_blk(CurrPlate, 0);
			try
			{
				for (int i = 0; i < this.datiTaglio.n_NumTagli; i++)
				{
					if (i > 0 && this.utils.isMolt(this.datiTaglio.p_Taglio[i - 1].c_Ident))
					{
						this.explodeMolt(i - 1);
						i--;
						result = true;
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Runs InserisciMolature on blocks 1 to the current block count, or on CurrPlate alone.
		/// </summary>
		public bool GestioneMolature(string nameOpt, bool AllPlates, int CurrPlate, int CursorIndex, string DimMolat, int TipoOperaz, string DimMolatSostit)
		{
			bool result = false;
			if (AllPlates)
			{
				if (this.InserisciMolature(nameOpt, 1, this.datiTaglio.n_NumeroBlocchi, CursorIndex, DimMolat, TipoOperaz, DimMolatSostit))
				{
					result = true;
				}
			}
			else
			{
				if (this.InserisciMolature(nameOpt, CurrPlate, CurrPlate, CursorIndex, DimMolat, TipoOperaz, DimMolatSostit))
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Loads each block in the range, applies InsertGrindings and saves into nameOpt when
		/// anything changed. The loop then skips the rest of the block's range, since those blocks
		/// share the loaded scheme; an exception skips the block.
		/// </summary>
		private bool InserisciMolature(string nameOpt, int startPlate, int endPlate, int CursorIndex, string DimMolat, int TipoOperaz, string DimMolatSostit)
		{
			bool result = false;
			this.datiTaglio.n_NumeroBlocchi = this.optLoadBlkMode(-1, 0);
			for (int blocco = startPlate; blocco <= endPlate; blocco++)
			{
				this.load_blk(blocco, 0);
				try
				{
					if (this.InsertGrindings(CursorIndex, DimMolat, TipoOperaz, DimMolatSostit) > 0)
					{
						this.datiTaglio.n_Modified = 1;
						this.salva_ott(nameOpt, ref this.datiTaglio);
						result = true;
					}
					blocco += this.datiTaglio.n_LastBlock - this.datiTaglio.n_FirstBlock;
				}
				catch (Exception)
				{
				}
			}
			return result;
		}

		/// <summary>
		/// TipoOperaz 0 adds a simple grinding of thickness DimMolat after each level cut above 0
		/// with no child at the next level, jumping to the child otherwise; 1 deletes grindings of
		/// thickness DimMolat; 2 deletes all grindings; 3 changes that thickness to DimMolatSostit
		/// and clears the sides. Returns the insert count for 0 and 1 for any change in the others.
		/// Convert.ToByte throws for text outside 0-255.
		/// </summary>
		private int InsertGrindings(int CursorIndex, string DimMolat, int TipoOperaz, string DimMolatSostit)
		{
			TaglioSingoloT value = default(TaglioSingoloT);
			int modificati = 0;
			int successivo = 0;
			for (int j = CursorIndex; j < this.datiTaglio.n_NumTagli; j++)
			{
				char ident = this.datiTaglio.p_Taglio[j].c_Ident;
				switch (TipoOperaz)
				{
				case 0:
					if (this.utils.isOrtog(ident) && ident > '\0')
					{
						if ((successivo = this.taglioUgualeVD(ident + 1, j)) == -1)
						{
							value.c_Ident = '/';
							value.p_Dato.p_Mola.c_Lati1 = 0;
							value.p_Dato.p_Mola.c_Spess1 = Convert.ToByte(DimMolat);
							this.ins_data(ref value, j + 1);
							modificati++;
							j++;
						}
						else
						{
							j = successivo - 1;
						}
					}
					break;
				case 1:
					if (this.utils.isMola(ident))
					{
						if (this.datiTaglio.p_Taglio[j].p_Dato.p_Mola.c_Spess1 == Convert.ToByte(DimMolat))
						{
							this.dataDel(j);
							j--;
							modificati = 1;
						}
					}
					break;
				case 2:
					if (this.utils.isMola(ident))
					{
						this.dataDel(j);
						j--;
						modificati = 1;
					}
					break;
				case 3:
					if (this.utils.isMola(ident))
					{
						if (this.datiTaglio.p_Taglio[j].p_Dato.p_Mola.c_Spess1 == Convert.ToByte(DimMolat))
						{
							this.datiTaglio.p_Taglio[j].p_Dato.p_Mola.c_Spess1 = Convert.ToByte(DimMolatSostit);
							this.datiTaglio.p_Taglio[j].p_Dato.p_Mola.c_Lati1 = 0;
							modificati = 1;
						}
					}
					break;
				}
			}
			return modificati;
		}

		/// <summary>
		/// First two 16-bit values a binary program must start with.
		/// </summary>
		private const int PRG_MAGIC_NUM = 16976;

		private const int PRG_VERSION = 256;

		/// <summary>
		/// Characters of the program description that CaricaProgramma skips.
		/// </summary>
		private const int LUNGHEZZA_DESCRIZIONE = 48;

		private static int MAX_IDENT_LEVEL = 6;

		private static int max_num_ident = 1000;

		private static int max_num_primitivi = 1000;

		/// <summary>
		/// Written by somma_livello: per level, the last sibling index found and the parent index.
		/// </summary>
		private int[] nearest_index = new int[Main.MAX_IDENT_LEVEL];

		/// <summary>
		/// Reference-edge bits tested in check_quota's shape bounds.
		/// </summary>
		private int CFG_QUADRANTE = 1;

		/// <summary>
		/// Tolerance for dimension checks; the float literal is widened, so the value is close to
		/// but not exactly 0.9.
		/// </summary>
		private double SOGLIA_ACC_QUOTA = 0.9f;

		private bool isPrinting;

		private Utilita utils = new Utilita();

		private dataForDrawT dataForDraw = default(dataForDrawT);

		private ResourceManager resMan;

		private Sagoma sagClass;

		private Disegno disClass;

		private int n_UnitOpt;

		/// <summary>
		/// Level code to file letter; the array index is the code.
		/// </summary>
		private char[] nome_tagli_ortog = new char[]
		{
			'X',
			'Y',
			'Z',
			'W',
			'Q',
			'R'
		};

		private int num_ident_levels = 6;

		/// <summary>
		/// Shape table capacity per scheme.
		/// </summary>
		private short max_num_sag = 40;

		/// <summary>
		/// Set to 1 by legge_numero when the last value came from inside &lt;...&gt;.
		/// </summary>
		private int n_LeggeNumeroBracket = 0;

		/// <summary>
		/// Characters that start a token and end a numeric value in block text; inside brackets
		/// they are read as data.
		/// </summary>
		private string id_validi = "[]abcdetmxyPHRTXVYZWSQRM- N/G";

		/// <summary>
		/// Record letters of the extended section; the space ends a value.
		/// </summary>
		private string id_validiExtended = "NB2< ";

		private int QUOTA_STR_LEN = 15;

		public bool GestSag = true;

		/// <summary>
		/// List terminator; its value U+00FF also serves as the 'no level chosen' marker.
		/// </summary>
		private char FINE_TAGLIO = 'ÿ';

		/// <summary>
		/// Null when built from dataForDrawT, which makes methods read dataForDraw instead.
		/// </summary>
		private Hashtable CFGParameters = null;

		/// <summary>
		/// Table limits for sheet sizes and level quotas.
		/// </summary>
		private float MAXXTAVOLO = 11000f;

		private float MAXYTAVOLO = 11000f;

		private static string FormatoNOpt;

		/// <summary>
		/// Working scheme used by most methods. DatiTaglioT is used as a value type (default
		/// followed by field writes), so assigning it copies the fields while the arrays stay
		/// shared.
		/// </summary>
		private DatiTaglioT datiTaglio = default(DatiTaglioT);

		/// <summary>
		/// Target of the binary program import.
		/// </summary>
		private DatiTaglioT datiTaglioImport = default(DatiTaglioT);

		/// <summary>
		/// Shape name from the last single shape removed by RemoveTagli, or "----".
		/// </summary>
		public string NomeSagCanc;

		/// <summary>
		/// Set by riempiRettangolo when the cut buffer is near full, which skips insPrim's final
		/// fill.
		/// </summary>
		private bool bufferTagliPieno;

		/// <summary>
		/// Piece sizes for the current insPrim call, read by riempiRettangolo.
		/// </summary>
		private double primDim1;

		private double primDim2;
	}
}
