/*
 * Collects static helpers for a machine program: lenient number parsing, a grey-scale bitmap copy,
 * mapping between screen pixels and drawing units, access to a parameter Hashtable whose entries
 * are ArrayLists of value, unit code and "low%high" range, and text conversion between millimetres
 * and inch, fractional inch and a 30.303… mm unit. ConvDaMM and ConvInMM route through
 * dtoa/dtoFract and atod/atodFract. The unit labels from VisUM and GetUnitFromHashParameter are
 * the same strings ConvLimiti switches on. Shared state is the static TipoUMSel, refreshed from
 * "TIPO_VIS" whenever GetValueFromHashParameter runs, and the static port sp, which Init_Porta_SER
 * must open before Carica_parametri or Scrivi_parametri hold their prompt-driven dialogue with the
 * controller.
 */
using System;
using System.Collections.Generic;
using static DLL_RTXManager.Structures;
using System.Threading;
using System.Drawing;
using System.IO.Ports;
using System.Collections;
using System.Windows.Forms;

namespace DLL_UTILITY
{
    public class UTILITY
    {
        /// <summary>
        /// Tipo unità di misura dei parametri selezionata
        /// </summary>
        public static Enumerazioni.MEASURE_UNIT TipoUMSel = Enumerazioni.MEASURE_UNIT.MM;

        /// <summary>
        /// Results of Global.ControllaValiditaDato: 0 valid, -1 out of range, -2 not a number.
        /// </summary>
        public enum VALIDITA_DATO
        {
            VALIDITA_OK = 0,
            VALORE_MINORE = -1,
            VALORE_MAGGIORE = -2
        }

        /// <summary>
        /// Flag bits passed to dtoa and atod as a short mode and tested with &amp;; callers OR
        /// them, e.g. DTOA_FRACT_INCH | ATOD_FRACT_INCH = 40 selects the fractional-inch path in
        /// both directions.
        /// </summary>
        private enum enumDtoaMode : int
        {
            DTOA_FILL = 1,          /* fill field with '0' instead of ' ' */
            DTOA_FILLDEC = 2,       /* fill field with min number of decimals */
            DTOA_LEFTJUSTIFY = 4,   /* left justify */
            DTOA_FRACT_INCH = 8,    /* mm to 1/64 inch */
            DTOA_SKIP_RATIO = 16,    /* no ratio correction */
            ATOD_FRACT_INCH = 32,
            DTOA_SKIP_EXPR = 64
        }

        /// <summary>
        /// Parses with NumberStyles.Any and the invariant culture, so '.' is the decimal point and
        /// ',' a group separator, and currency signs, parentheses and exponents are accepted too;
        /// e.g. "1,234.5" gives true. Expression must not be null, because ToString is called on it
        /// below.
        /// </summary>
        public static bool IsNumeric(object Expression)
        {
            // Variable to collect the Return value of the TryParse method.
            bool isNum;

            // Define variable to collect out parameter of the TryParse method. If the conversion fails, the out parameter is zero.
            double retNum;

            // The TryParse method converts a string in a specified style and culture-specific format to its double-precision floating point number equivalent.
            // The TryParse method does not generate an exception if the conversion fails. If the conversion passes, True is returned. If it does not, False is returned.
            isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);

            // Text with two or more commas is rejected even when TryParse accepted it: "1,234,567"
            // splits into three parts and returns false, while "1,234" stays true.
            if (Expression.ToString().Split(new char[] { ',' }).Length > 2)
                return false;
            else
                return isNum;

        }


        /// <summary>
        /// Builds a new bitmap of the same size pixel by pixel through GetPixel/SetPixel, so cost
        /// grows with width × height; the source is only read and the caller owns the returned
        /// bitmap.
        /// </summary>
        public static Bitmap ConvertiScalediGrigio(Bitmap sorgente)
        {

            Bitmap grey = new Bitmap(sorgente.Width, sorgente.Height);

            for (int row = 0; row < sorgente.Height; ++row)
            {
                for (int column = 0; column < sorgente.Width; ++column)
                {
                    Color col = sorgente.GetPixel(column, row);
                    // Weighted luminance with 0.30/0.59/0.11, truncated to int, e.g. pure red
                    // (255,0,0) gives 76; the source alpha is not used.
                    int vv = (int)(col.R * 0.30 + col.G * 0.59 + col.B * 0.11);
                    // Every output pixel gets alpha 127, so the grey copy is half transparent when
                    // drawn over something else.
                    grey.SetPixel(column, row, Color.FromArgb(127, vv, vv, vv));
                }
            }

            return grey;
        }

        /// <summary>
        /// Funzione per convertire la stringa rappresentante il coefficiente angolare lineare in un double
        /// </summary>
        /// <param name="Value">Stringa rappresentante il coefficiente angolare lineare</param>
        /// <returns></returns>
        public static double ConvertiInDouble(string Value)
        {
            try
            {
                // Uses the culture's currency decimal separator, not the number one, and turns
                // each '.' into it, so in an Italian culture "1.5" becomes "1,5" and parses as
                // 1.5. A ',' is left as is and double.Parse's default styles take it as a
                // thousands separator where the culture uses ',' for that, e.g. "1,5" reads 15 in
                // an English culture.
                string decimalpoint = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator; 
               Value = Value.Replace(".", decimalpoint);
               
                return double.Parse(Value);
            }
            catch
            {
                // Every failure, including null, empty or non-numeric text, returns 0, so callers
                // cannot tell bad input from a real zero; an empty string therefore yields 0 in
                // ConvLimiti and atodFract.
                return 0;
            }
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for null; text with a decimal point, other characters or a
        /// value beyond Int32 throws and the catch maps it to 0, e.g. "12" gives 12 and "1.5" gives
        /// 0.
        /// </summary>
        public static int ConvertiInInt32(string Value)
        {
            try
            {
                return Convert.ToInt32(Value);
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Maps a screen point into the area's coordinate space in whole units of 1/ratio, with Y
        /// flipped so that up is positive. Results are truncated to integers. Y values within 3
        /// pixels of the bottom are snapped to 0. Quadrants 2 and 3 mirror X. Quadrants 3 and 4
        /// mirror Y back, so that Y grows downward from the top, as they are drawn; a point snapped
        /// at the bottom then reads the full height. The ratio must not be 0.
        /// </summary>
        public static PointF mm_From_pixel(double ratio, PointF p, Rectangle rectArea, int quad)
        {

            PointF ptCoordRaw = new PointF();
            // Worked example, quadrant 1, ratio 2, area Left 10, Top 0, Width 200, Height 100,
            // point (50, 40): Y = 100 − 40 = 60, X = 50, then X = (50 − 10)/2 = 20 and Y = (60 −
            // 0)/2 = 30.
            ptCoordRaw.Y = rectArea.Height - p.Y;

            // The snap works on the flipped value, so every p.Y from Height − 3 downward,
            // including points past the bottom edge, becomes 0; with Height 100, p.Y 98 gives 2
            // and then 0.
            if (ptCoordRaw.Y <= 3) ptCoordRaw.Y = 0;

            ptCoordRaw.X = p.X;

            // In quadrant 3 the same point gives X = 200 − 50 = 150, Y flips back to 100 − 60 =
            // 40, and the result is (70, 20).
            if (quad == 2 || quad == 3) ptCoordRaw.X = rectArea.Width - p.X;

            if (quad == 3 || quad == 4)
                ptCoordRaw.Y = rectArea.Height - ptCoordRaw.Y;

            // The offsets are removed after the flips and before the division, and the cast
            // truncates toward zero, so 20.9 becomes 20 and −0.5 becomes 0.
            ptCoordRaw.X = (int)((ptCoordRaw.X - rectArea.Left) / ratio);
            ptCoordRaw.Y = (int)((ptCoordRaw.Y - rectArea.Top) / ratio);

            return ptCoordRaw;
        }

        /// <summary>
        /// Maps drawing units back to pixels with no quadrant and no truncation: X = p.X·ratio +
        /// Left and Y = Height − p.Y·ratio + Top. With ratio 2, Left 10, Top 0, Height 100, the
        /// point (20, 30) gives (50, 40), the pixel that quadrant 1 of mm_From_pixel mapped to (20,
        /// 30).
        /// </summary>
        public static PointF pixel_From_mm(double ratio, PointF p, Rectangle rectArea)
        {

            return new PointF(
                (float)(p.X * ratio + rectArea.Left),
                (float)(rectArea.Height - p.Y * ratio + rectArea.Top));
        }

       
        //===============================  GESTIONE IntHashTable( con Strings as Index)  =========

        public static string GetValueFromHashParameter(object key, Hashtable Parameters)
        {
            // Returned when the key is absent, the entry is not an ArrayList or is empty, or its
            // first element is null; the catch swallows each of these.
            string retStr = "-1";

            // Side effect outside the try: each call refreshes the shared TipoUMSel from element 0
            // of the "TIPO_VIS" entry, so Parameters must hold that entry as an ArrayList with an
            // int-convertible first item or the exception reaches the caller; TipoUM then reports
            // this value.
            TipoUMSel = (Enumerazioni.MEASURE_UNIT)Convert.ToInt32(((ArrayList)Parameters["TIPO_VIS"])[0]);
            try
            {
                ArrayList hshValue = (ArrayList)Parameters[key];
                if (hshValue != null)
                {
                    // Element 0 of each entry is the value; element 1 is the unit code read by
                    // GetUnitFromHashParameter and element 2 the "low%high" range read by
                    // GetRangeFromHashParameter.
                    retStr = hshValue[0].ToString();
                }
               

            }
            catch { }
            return retStr;
        }

        public static void SetValueToHashParameters(string key, object value, ref Hashtable Parameters)
        {
            // Overwrites only element 0, so an existing entry keeps its unit code and range; an
            // existing but empty list makes RemoveAt throw.
            if (((ArrayList)Parameters[key]) != null)
            {
                ((ArrayList)Parameters[key]).RemoveAt(0);
                ((ArrayList)Parameters[key]).Insert(0, value);
            }
            else
            {
                // A new key gets an empty unit code, which GetUnitFromHashParameter reports as
                // "NOT DEFINED!" because "" cannot be converted to an int, and the range "%",
                // which ConvLimiti splits into an empty low and high, shown as " ÷ " for mm.
                Parameters.Add(key, new ArrayList(new object[] { value, "", "%" }));
            }
        }



        public static string GetRangeFromHashParameter(string key, Hashtable Parameters)
        {
            string retStr = "";
            
            try
            {
                // Returns element 2, the raw range text such as "10%1000"; an empty list gives ""
                // through the Count test, while a missing key or a list with fewer than three
                // items throws into the catch and also gives "".
                if (((ArrayList)Parameters[key]).Count > 0)
                    return ((ArrayList)(Parameters[key]))[2].ToString();

                return retStr;
            }
            catch { return retStr; }
        }


       

        /// <summary>
        /// Ritorna l'unità di misura del parametro rappresentato dalla chiave passata
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetUnitFromHashParameter(string key, Hashtable Parameters)
        {
            // Two failure results: a missing key makes the Count access throw into the outer catch
            // and gives "", while a unit code that is missing or cannot be read as an int, or a
            // missing "TIPO_VIS" under enumMETER, lands in the inner catch and gives "NOT
            // DEFINED!". An empty list and codes matching no case give "".
            string retStr = "";

            try
            {
                if (((ArrayList)(Parameters[key])).Count > 0)
                {
                    try
                    {
                        // Element 1 is converted to an int and cast to EnumMeasureUnit, so both a
                        // boxed int and digit text such as "3" work.
                        switch ((EnumMeasureUnit)Convert.ToInt32(((ArrayList)(Parameters[key]))[1]))
                        {
                            case EnumMeasureUnit.enumUNKONOW://============================= NON DEFINITE
                                retStr = "";
                                break;


                            case EnumMeasureUnit.enumMETER:

                                // Length parameters follow the display unit read here directly
                                // from "TIPO_VIS", not from TipoUMSel, and use the same labels as
                                // VisUM(tipoUM, false), so the result can be passed as sUM to
                                // ConvLimiti; a value outside the four cases leaves "".
                                switch ((Enumerazioni.MEASURE_UNIT)Convert.ToInt32(((ArrayList)(Parameters["TIPO_VIS"]))[0]))
                                {
                                    case Enumerazioni.MEASURE_UNIT.MM:
                                        retStr = "mm";
                                        break;

                                    case Enumerazioni.MEASURE_UNIT.POLL:
                                        retStr = "inch";
                                        break;
                                    case Enumerazioni.MEASURE_UNIT.POLL_FRAZ:
                                        retStr = "fract.inch";
                                        break;
                                    case Enumerazioni.MEASURE_UNIT.POLL_TAIW:
                                        retStr = "taiw.inch";
                                        break;
                                }
                                break;

                            case EnumMeasureUnit.enumMETER2_DIV_SEC2://=========== mm / s2 Slope speed
                                retStr = "mm/s²";
                                break;

                            case EnumMeasureUnit.enumPRESSURE:
                                retStr = "bar";
                                break;

                            case EnumMeasureUnit.enumRAW:
                                retStr = "digits";
                                break;

                            case EnumMeasureUnit.enumRAW2:
                                retStr = "gradi";
                                break;

                            case EnumMeasureUnit.enumRAW_DIV_SEC:
                                retStr = "impulsi";
                                break;

                            case EnumMeasureUnit.enumRAW_DIV_METER:
                                retStr = "impulsi/mm";
                                break;

                            case EnumMeasureUnit.enumRELATIVA:
                                retStr = "";
                                break;

                            case EnumMeasureUnit.enumRELATIVA_PERCENT:
                                retStr = "%";
                                break;

                            case EnumMeasureUnit.enumRAD:

                                retStr = "radianti";
                                break;

                            case EnumMeasureUnit.enumRPM:
                                retStr = "rpm";
                                break;

                            case EnumMeasureUnit.enumTIME_CENT_OF_SEC://================ 100 x sec
                                retStr = "csec";
                                break;

                            case EnumMeasureUnit.enumTIME_DEC_OF_SEC:

                                retStr = "dsec";
                                break;

                            case EnumMeasureUnit.enumTIME_MILL_OF_SEC:

                                retStr = "msec";
                                break;

                            case EnumMeasureUnit.enumTIME_SEC:
                                retStr = "sec";
                                break;

                            case EnumMeasureUnit.enumUMIDITA:
                                retStr = "";
                                break;

                            case EnumMeasureUnit.enumVELOCITA:
                                retStr = "m/min";////============================ M/MIN
                                break;

                            case EnumMeasureUnit.enumVELOCITA2:
                                retStr = "mm/min";
                                break;

                            case EnumMeasureUnit.enumVELOCITA3:
                                retStr = "m/sec";


                                break;
                        }
                    }
                    catch
                    {
                        retStr = "NOT DEFINED!";
                    }

                }
                return retStr;
            }
            catch { return retStr; }
        }



        /// <summary>
        /// Ritorna il valore che e stato assegnato ad un parametro di Interpretra,
        /// tramite il tasto - 
        /// </summary>
        /// <returns></returns>
        public static string GetValueFromHashInterp(object key, Hashtable Parameters)
        {
            // Unlike GetValueFromHashParameter, the entry here is any object and its whole
            // ToString is returned; a missing key gives "", and a null key makes the Hashtable
            // indexer throw, which the catch also turns into "".
            string retStr = "";
            try
            {
                if (Parameters[key] != null)
                    retStr = Parameters[key].ToString();
            }
            catch { }
            return retStr;
        }

        /// <summary>
        /// Returns MM until GetValueFromHashParameter has run or the public field is assigned, then
        /// the last "TIPO_VIS" value read.
        /// </summary>
        public static Enumerazioni.MEASURE_UNIT TipoUM()
        {
            return TipoUMSel;
        }

        #region Gestioni Misure

        //================================================================================//
        //=======================  GESTIONE MISURE =======================================//
        //================================================================================//

        //convert value from milimeters to inch, fraz inch or inch taiwan intersting
        private static string ConvertiInPoll(double value)
        {
            // 25.4 mm per inch; dtoa divides by it, e.g. 50.8 → "2". ATOD_FRACT_INCH is not a bit
            // dtoa tests, so this takes the decimal path, and the 3 decimals only set the
            // near-zero cut-off of 0.001.
            const double dty_mmMax = 25.4;
            const short ty_mantMax = 7;
            const short ty_deciMax = 3;
            const short ty_pollMode = (short)enumDtoaMode.ATOD_FRACT_INCH;

            return dtoa(value, dty_mmMax, ty_mantMax, ty_deciMax, ty_pollMode);
        }

        private static string ConvertiInPollFraz(double value)
        {
            // The f suffix makes the ratio a float constant widened to double, 25.399999618530273
            // rather than 25.4; DTOA_FRACT_INCH sends dtoa to dtoFract. Example: 38.1 mm → about
            // 1.50000002 inch → 1"1/2.
            const double dty_mmMax = 25.399999618530273f;
            const short ty_mantMax = 9;
            const short ty_deciMax = 3;
            const short ty_pollFractMode = (short)(enumDtoaMode.DTOA_FRACT_INCH | enumDtoaMode.ATOD_FRACT_INCH);

            return dtoa(value, dty_mmMax, ty_mantMax, ty_deciMax, ty_pollFractMode);
        }

        private static string ConvertiInPollTaiwan(double value)
        {
            // 30.303… mm per unit, with mode 0 taking dtoa's decimal path, e.g. 60.60606 mm →
            // about 2, which ConvDaMM then rounds to "2".
            const double dty_mmMax = 30.30303030303030303;
            const short ty_mantMax = 7;
            const short ty_deciMax = 3;
            const short ty_pollMode = 0;
            return dtoa(value, dty_mmMax, ty_mantMax, ty_deciMax, ty_pollMode);
        }


        //=================================================================================
        //                  CONVERSIONE DI  PUNTI IMPUT UTENTE IN PUNTI MILLIMETRI
        //=================================================================================
        private static string ConvertiPollInMillimetri(double value)
        {
            // Inverse of ConvertiInPoll: the double is written in the current culture and reparsed
            // by ConvertiInDouble, because DTOA_SKIP_EXPR selects that plain parse in atod, then
            // multiplied by 25.4, e.g. 2 → 50.8.
            const double dty_mmMax = 25.4;
            const short ty_pollMode = (short)enumDtoaMode.DTOA_SKIP_EXPR;
            return atod(value.ToString(), dty_mmMax, ty_pollMode).ToString();
        }

        /// <summary>
        /// Takes the raw text because fractional input such as 1"1/2 is not a number; atodFract
        /// reads it as 1.5 and the float ratio gives about 38.0999994, which ConvInMM returns
        /// without rounding.
        /// </summary>
        private static string ConvertiPollFractInMillimetri(string value)
        {
            const double dty_mmMax = 25.399999618530273f;
            const short ty_pollFrackMode = (short)(enumDtoaMode.ATOD_FRACT_INCH | enumDtoaMode.DTOA_FRACT_INCH);

            return atod(value, dty_mmMax, ty_pollFrackMode).ToString();
        }

        private static string ConvertiPollTaiwInMillimetri(double value)
        {
            // Inverse of ConvertiInPollTaiwan: 2 units × 30.303… = 60.606… mm.
            const double dty_mmMax = 30.30303030303030303;
            const short ty_pollMode = (short)enumDtoaMode.DTOA_SKIP_EXPR;
            return atod(value.ToString(), dty_mmMax, ty_pollMode).ToString();
        }

        /// <summary>
        /// Divides by the ratio first, so d is in the target unit; the fractional mode returns
        /// dtoFract's text at once, otherwise the value is written at the current culture's full
        /// precision and callers such as ConvDaMM and ConvLimiti round it afterwards.
        /// </summary>
        private static string dtoa(double d, double dtoa_ratio, short dtoa_maxlen, short dtoa_maxdec, short dtoa_mode)
        {
            string s = "";


            //correct by the ratio factor
            d /= dtoa_ratio;



            //switch mode
            if ((dtoa_mode & (short)enumDtoaMode.DTOA_FRACT_INCH) != 0)
            {
                dtoFract(ref s, d);
                return s;
            }

            //fix near zero
            if (Math.Abs(d) < Math.Pow(10, -dtoa_maxdec))
            {
                // Values smaller in magnitude than 10^−dtoa_maxdec are forced to 0; with maxdec 3,
                // 0.02 mm / 25.4 = 0.00079 inch becomes "0".
                d = 0;
            }

            short ndec = dtoa_maxlen;

            // Culture-dependent text, e.g. "1,5" in an Italian culture; ConvertiInDouble reads it
            // back in that same culture.
            s = d.ToString();
            return s;

        }


        /// <summary>
        /// Writes val inches as whole inches plus a reduced fraction of 1/64, e.g. 1.5 → 1"1/2,
        /// 0.25 → 1/4 and 1.0 → 1"; a negative value gets a leading "-".
        /// </summary>
        private static void dtoFract(ref string s, double val)
        {
            const double frac = 64.0;
            // Despite its name, half_frac is one whole step of 1/64 inch; half_round, 1/128,
            // equals the amount added to val for rounding.
            const double half_frac = 1.0 / frac;
            const double half_round = half_frac / 2.0;
            s = "";	// 7" 63/64 => 59 chars + sep + /+ 64 + '\0'
            double f, d;
            string str_f, str_d, str_f2;
            short num, den, gcd;
            string s1;



            if (val < 0.0)
            {
                s = s + "-";
                val = -val;	// absolute value
            }

            // round for 1/64 inch
            val += half_frac / 2.0;

            // After adding 1/128, truncating the fraction to 64ths rounds to the nearest 1/64: 0.2
            // + 0.0078 = 0.2078, and 0.2078 × 64 = 13.3 → 13/64. The value is split as text, not
            // arithmetically; ',' is changed to '.' so the last '.' separates whole and fraction
            // digits in any culture.
            str_f = String.Format("{0}", val);
            //SE impostazioni cultura italiana, metti un punto in string di double
            str_f = str_f.Replace(",", ".");

            // A whole number has no '.', so the fraction is "0.0" and only the inch part is
            // written.
            if (str_f.IndexOf(".") < 0)
            {
                str_d = str_f;
                str_f2 = "0.0";
            }
            else
            {
                str_d = str_f.Substring(0, str_f.LastIndexOf("."));
                str_f2 = String.Format("0.{0}", (str_f.Substring(str_f.LastIndexOf(".") + 1)));
            }
            f = UTILITY.ConvertiInDouble(str_f2);
            d = UTILITY.ConvertiInDouble(str_d);

            // Inches are written when there is a whole part or when no fraction follows, so a
            // value under 1/128 prints as 0" rather than as an empty string.
            if (d > 0 || f < half_frac)
                s += String.Format("{0}\"", (int)d);

            if (f >= half_frac)
            {
                den = (short)frac;
                // Truncates f to 64ths; f is at least 1/64 here, so num is at least 1 and the loop
                // below stops at the first odd numerator.
                num = (short)(f * frac);

                // Halves numerator and denominator while num is even, at most six times since 64 =
                // 2^6, e.g. 32/64 → 16/32 → … → 1/2 and 12/64 → 3/16.
                for (gcd = 0; gcd < 6; gcd++)
                {
                    if ((num & 0x01) != 0) break;
                    num >>= 1;
                    den >>= 1;
                }


                s1 = String.Format("{0}/{1}", num, den);

                s += s1;
            }
        }


        /// <summary>
        /// Turns a millimetre value into display text in tipoUM: mm, inch and the 30.303… mm unit
        /// come back rounded to MAX_DECIM decimals in the current culture, fractional inch as 1/64
        /// text; the aliases of MEASURE_UNIT land in the same cases. Example: 100 mm as POLL is
        /// 3.937007… → "3.94".
        /// </summary>
        public static string ConvDaMM(Enumerazioni.MEASURE_UNIT tipoUM, double val)
        {
            string valChars = "";
            double dRetVal = 0;

            switch (tipoUM)
            {
                case Enumerazioni.MEASURE_UNIT.MM:
                    valChars = Math.Round(val, MAX_DECIM).ToString();
                    break;
                case Enumerazioni.MEASURE_UNIT.POLL:
                    valChars = ConvertiInPoll(val);
                    // The dtoa text is parsed back only so that it can be rounded, since dtoa
                    // itself does not round.
                    dRetVal = ConvertiInDouble(valChars);
                    dRetVal = Math.Round(dRetVal, MAX_DECIM);//così non ci sono troppi decimali!
                    valChars = dRetVal.ToString();
                    break;
                case Enumerazioni.MEASURE_UNIT.POLL_FRAZ:
                    // No rounding here; the resolution is the 1/64 inch of dtoFract.
                    valChars = ConvertiInPollFraz(val);
                    break;
                case Enumerazioni.MEASURE_UNIT.POLL_TAIW:
                    valChars = ConvertiInPollTaiwan(val);
                    dRetVal = ConvertiInDouble(valChars);
                    dRetVal = Math.Round(dRetVal, MAX_DECIM);//così non ci sono troppi decimali!
                    valChars = dRetVal.ToString();
                    break;
                default:
                    valChars = val.ToString();
                    break;
            }

            return valChars;

        }




        /// <summary>
        /// Reverse of ConvDaMM, from user text to millimetre text. The round trip is not exact: 100
        /// mm shows as 3.94 inch, and "3.94" comes back as 3.94 × 25.4 = 100.076 → "100.08"; MM
        /// text is only reparsed, not rounded.
        /// </summary>
        public static string ConvInMM(Enumerazioni.MEASURE_UNIT tipoUM, string sVal)
        {
            string retStr = "";
            double dVal;
            if (tipoUM != Enumerazioni.MEASURE_UNIT.POLL_FRAZ)
            {
                //levo i punti e tutto il resto
                if (sVal.Contains("\""))
                {
                    // Everything from the first '"' on is dropped, so "2"" and "2"1/2" both read
                    // as 2 outside the fractional unit; unreadable text becomes 0.
                    sVal = sVal.Substring(0, sVal.IndexOf("\""));
                }
                dVal = ConvertiInDouble(sVal);
            }
            else
                dVal = 0.0;

            double dRetVal = 0;
            switch (tipoUM)
            {
                case Enumerazioni.MEASURE_UNIT.MM:
                    retStr = dVal.ToString();
                    break;
                case Enumerazioni.MEASURE_UNIT.POLL:
                    retStr = ConvertiPollInMillimetri(dVal);
                    dRetVal = ConvertiInDouble(retStr);
                    dRetVal = Math.Round(dRetVal, MAX_DECIM);//così non ci sono troppi decimali!
                    retStr = dRetVal.ToString();
                    break;
                case Enumerazioni.MEASURE_UNIT.POLL_FRAZ:
                    // The fractional unit gets the raw text, because atodFract needs the '"' and
                    // '/' that the branch above would strip.
                    retStr = ConvertiPollFractInMillimetri(sVal);
                    break;
                case Enumerazioni.MEASURE_UNIT.POLL_TAIW:
                    retStr = ConvertiPollTaiwInMillimetri(dVal);
                    dRetVal = ConvertiInDouble(retStr);
                    dRetVal = Math.Round(dRetVal, MAX_DECIM);//così non ci sono troppi decimali!
                    retStr = dRetVal.ToString();
                    break;
                default:
                    retStr = dVal.ToString();
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Decimals kept by ConvDaMM and ConvInMM; ConvLimiti rounds to 3 instead.
        /// </summary>
        private static int MAX_DECIM = 2;


        /// <summary>
        /// Label of a unit; Velox selects the speed form. The length labels are the exact strings
        /// ConvLimiti switches on, while the speed labels match none of them, so ConvLimiti would
        /// copy a speed range unconverted. Values outside the four cases keep "mm" or "mm/min".
        /// </summary>
        public static string VisUM(Enumerazioni.MEASURE_UNIT tipoUM, bool Velox)
        {
            string retstr;
            if (!Velox)
            {
                retstr = "mm";
                switch (tipoUM)
                {
                    case Enumerazioni.MEASURE_UNIT.MM:
                        retstr = "mm";
                        break;
                    case Enumerazioni.MEASURE_UNIT.POLL:
                        retstr = "inch";
                        break;
                    case Enumerazioni.MEASURE_UNIT.POLL_FRAZ:
                        retstr = "fract.inch";
                        break;
                    case Enumerazioni.MEASURE_UNIT.POLL_TAIW:
                        retstr = "taiw.inch";
                        break;
                }
            }
            else
            {
                retstr = "mm/min";
                switch (tipoUM)
                {
                    case Enumerazioni.MEASURE_UNIT.MM:
                        retstr = "mm/min";
                        break;
                    case Enumerazioni.MEASURE_UNIT.POLL:
                        retstr = "inch/min";
                        break;
                    case Enumerazioni.MEASURE_UNIT.POLL_FRAZ:
                        retstr = "frct.inch/min";
                        break;
                    case Enumerazioni.MEASURE_UNIT.POLL_TAIW:
                        retstr = "twn. inch/min";
                        break;
                }
            }
            return retstr;
        }


        /// <summary>
        /// Length label only, the same as VisUM(tipoUM, false).
        /// </summary>
        public static string VisUM(Enumerazioni.MEASURE_UNIT tipoUM)
        {
            return VisUM(tipoUM, false);
        }



        /// <summary>
        /// Takes a range stored in millimetres as "low%high" and returns "low ÷ high" in the unit
        /// named by sUM; mult scales the inch and 30.303… mm results after rounding to 3 decimals
        /// and is not applied to mm or fractional inch. Example: "10%1000" with "inch" gives
        /// 0.3937… → 0.394 and 39.370… → 39.37, so "0.394 ÷ 39.37". An unknown sUM copies both
        /// sides as they are.
        /// </summary>
        public static string ConvLimiti(string sUM, string sval, short mult)
        {
            string retstr = "";
            string sValLow = "";
            string sValHigh = "";
            string sLow = "";
            string sHigh = "";
            string sRapp = "";
            double dVal = 0;
            double dRetVal = 0;

            if (!String.IsNullOrEmpty(sval))
            {
                // A non-empty sval must contain '%': without it LastIndexOf gives −1 and Substring
                // throws. Splitting at the last '%' puts any earlier '%' into the low side.
                sLow = sval.Substring(0, sval.LastIndexOf("%"));
                sHigh = sval.Substring(sval.LastIndexOf("%") + 1, sval.Length - sval.LastIndexOf("%") - 1);

                switch (sUM)
                {
                    case "mm":
                        sValLow = sLow;
                        break;
                    case "inch":
                        dVal = ConvertiInDouble(sLow);
                        sRapp = ConvertiInPoll(dVal);
                        dRetVal = ConvertiInDouble(sRapp);
                        // Rounds before multiplying, so with mult 10 a low of 10 mm becomes 0.394
                        // × 10 = 3.94.
                        dRetVal = Math.Round(dRetVal, 3) * mult;
                        sValLow = dRetVal.ToString();
                        break;
                    case "fract.inch":
                        dVal = ConvertiInDouble(sLow);
                        sValLow = ConvertiInPollFraz(dVal);
                        break;
                    case "taiw.inch":
                        dVal = ConvertiInDouble(sLow);
                        sRapp = ConvertiInPollTaiwan(dVal);
                        dRetVal = ConvertiInDouble(sRapp);
                        dRetVal = Math.Round(dRetVal, 3) * mult;
                        sValLow = dRetVal.ToString();
                        break;

                    default:
                        sValLow = sLow;
                        break;
                }


                switch (sUM)
                {
                    case "mm":
                        sValHigh = sHigh;
                        break;
                    case "inch":
                        dVal = ConvertiInDouble(sHigh);
                        sRapp = ConvertiInPoll(dVal);
                        dRetVal = ConvertiInDouble(sRapp);
                        dRetVal = Math.Round(dRetVal, 3) * mult;
                        sValHigh = dRetVal.ToString();
                        break;
                    case "fract.inch":
                        dVal = ConvertiInDouble(sHigh);
                        sValHigh = ConvertiInPollFraz(dVal);
                        break;
                    case "taiw.inch":
                        dVal = ConvertiInDouble(sHigh);
                        sRapp = ConvertiInPollTaiwan(dVal);
                        dRetVal = ConvertiInDouble(sRapp);
                        dRetVal = Math.Round(dRetVal, 3) * mult;
                        sValHigh = dRetVal.ToString();
                        break;

                    default:
                        sValHigh = sHigh;
                        break;
                }




                retstr = sValLow + " ÷ " + sValHigh;

            }
            else
            {
                // An empty sval comes back empty.
                retstr = sval.Replace("%", "÷");
            }

            return retstr;
        }

        /// <summary>
        /// With mult 1 the rounded values are left unscaled.
        /// </summary>
        public static string ConvLimiti(string sUM, string sval)
        {
            return ConvLimiti(sUM, sval, 1);
        }


        //=================================================================================
        #endregion

        //=================================================================================

        #region Trasformazioni tra misure

        //convert string value to double 
        //+ convert from imperial unit to umperial milimeters
        private static double atod(string s, double dtoa_ratio, short dtoa_mode)
        {
            // Stays 0 when the mode has neither a fractional bit nor DTOA_SKIP_EXPR; each caller
            // in this class sets one of them.
            double d = 0;

            //switch mode
            if ((dtoa_mode & ((short)enumDtoaMode.ATOD_FRACT_INCH | (short)enumDtoaMode.DTOA_FRACT_INCH)) != 0)
            {
                // Either fractional bit is enough to read the text as fractional inches.
                d = atodFract(s);
            }
            else
            {
                if ((dtoa_mode & (short)enumDtoaMode.DTOA_SKIP_EXPR) != 0)
                {
                    d = ConvertiInDouble(s);
                }
            }

            //reverse ratio correction
            if ((dtoa_mode & (short)enumDtoaMode.DTOA_SKIP_RATIO) == 0)
                d *= dtoa_ratio;

            // Unless DTOA_SKIP_RATIO is set, d has been multiplied by dtoa_ratio, turning inches
            // back into millimetres; no caller here sets that bit.
            return d;
        }

        /// <summary>
        /// Reads inch text into a double in inches. Accepted shapes: decimal "1.5", whole "2" or
        /// "2"", inches with a fraction "1"1/2", and a bare fraction "3/4" (0.75). Any '-' anywhere
        /// makes the result negative; all '-' are removed, or all '+' when there is no '-'.
        /// </summary>
        private static double atodFract(string s)
        {
            double d = 0;
            string str = s.Trim();
            string sz_dd = "", sz_ff = "";
            char sep = '\0';
            int num = 0, den = 64;
            short s_sign = 0;

            //sign
            if (str.Contains("-"))
            {
                s_sign = 1;
                str = str.Replace("-", "");
            }
            else
            {
                if (str.Contains("+"))
                {
                    str = str.Replace("+", "");
                }
            }

            //seps
            if (str.Contains("\""))
                sep = '"';


            // '.' wins over '"'. Text with both is parsed as decimal, and sz_dd and sz_ff are
            // joined back into one decimal number.
            if (str.Contains("."))
                sep = '.';


            //switch
            if (sep == '.')		// decimal format
            {
                sz_dd = str.Substring(0, str.IndexOf("."));
                sz_ff = str.Substring(str.IndexOf(".") + 1);
                d = ConvertiInDouble(sz_dd + "." + sz_ff);
            }
            else		// fractional format
            {
                if (str.Contains("\""))
                {
                    // Whole inches are the text before the first '"'.
                    sz_dd = str.Substring(0, str.IndexOf("\""));
                    d = ConvertiInDouble(sz_dd);
                }

                if (str.Contains("/"))
                {
                    if (str.Contains("\""))
                    {
                        // The numerator lies between '"' and '/': for "1"1/2" the indexes are 1
                        // and 3, so Substring(2, 1) gives "1".
                        sz_ff = str.Substring(str.IndexOf("\"") + 1, (str.IndexOf("/") - str.IndexOf("\"")) - 1);
                    }
                    else
                        sz_ff = str.Substring(str.IndexOf("\"") + 1, (str.IndexOf("/")));

                    sep = '/';
                }
                else
                {
                    // With neither '"' nor '/', the whole text is read as the inch value.
                    d = ConvertiInDouble(str.Contains("\"") ? sz_dd : str);
                }

                //read fractional part
                if (sz_ff != "")
                {
                    // A numerator that is not an integer becomes 0 through ConvertiInInt32, e.g.
                    // "1"x/2" reads as 1.
                    num = ConvertiInInt32(sz_ff);

                    if (sep != '\0')
                    {
                        //get denominator of fractional
                        den = ConvertiInInt32(str.Substring(str.IndexOf("/") + 1));
                        // A zero or unreadable denominator returns 0 at once, dropping the whole
                        // inches and the sign, e.g. "1"1/0" → 0.
                        if (den == 0)
                        {
                            return 0;
                        }
                    }

                    // Trace "1"1/2": d = 1, num = 1, den = 2, so d = 1.5 before the sign is
                    // applied.
                    d += ((double)num / (double)den);
                }
            }
            if (s_sign != 0)
                d = -d;

            return d;
        }


        //=================================================================================

        #endregion



        //gestione comunicazione di rete con Plc via porta series
        //==========================================
        public static SerialPort sp = new System.IO.Ports.SerialPort();

        /// <summary>
        /// Configures the shared port for 9600 baud, 8 data bits, no parity and one stop bit, then
        /// opens it; open failures are shown in a message box and reported as false. PortName is
        /// set outside the try and SerialPort throws on a new name while open, so call this with
        /// the port closed.
        /// </summary>
        public static bool Init_Porta_SER(string NomePortaSer)
        {
            bool retBool = true;
            sp.BaudRate = 9600;
            sp.DataBits = 8;
            sp.StopBits = StopBits.One;
            sp.Parity = Parity.None;

            // Each ReadLine below waits up to 6 s for the controller's prompt before throwing
            // TimeoutException; Scrivi_parametri raises it to 30 s for COLDSTART, and only a new
            // call here sets it back.
            sp.ReadTimeout = 6000;

            sp.PortName = NomePortaSer;

            try
            {
                sp.Open();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                retBool = false;
            }
            return retBool;   
        }

        // Perform the requested closing of the serial comm port
        public static void Close_Porta_SER()
        {
            // Check if the comm port is open, if so close it...

            if (sp.IsOpen)
            {
                sp.Close();
            }
        }
        //-----



        //-----


        public static void Carica_parametri(
                string addr,
                ref ArrayList nome_param,
                ref ArrayList val_param,
                ref ArrayList all_param)
        {
            // Reads the parameter list of the controller at addr through sp, which must already be
            // open. Steps: wake it with a bare carriage return and wait for the "-->" prompt,
            // select the address with "\ addr", send DUMP and keep its reply, then release with "\
            // 0". The lists are filled from the reply only when no step failed; otherwise the
            // error text is shown in a message box.
            int i1 = 0;
            int i2 = 0;
            int lindex;
            string tstrMessString, tstrMessageData, tstrNewLine, alm;
            string tstr1 = "";

            bool lErr = false;
            string errMess = "";

            tstrNewLine = "";
            // Commands end with a carriage return while replies end at the prompt "-->", so
            // NewLine is switched before every WriteLine and ReadLine; ReadLine returns the text
            // before the prompt.
            tstrNewLine = tstrNewLine + ('\r');

            tstrMessageData = "";
            tstrMessString = "-->";


            sp.NewLine = tstrNewLine;
            sp.WriteLine("");
            sp.NewLine = tstrMessString;

            // Cleared before any I/O, so on any failure the caller gets three empty lists.
            nome_param.Clear();
            val_param.Clear();
            all_param.Clear();

            // Read in the reply from the Processor.
            try
            {
                // This first reply is not used; it only shows the controller answers, and a
                // timeout here stops every later step guarded by lErr.
                tstrMessageData = sp.ReadLine();
            }
            catch (Exception ex)
            {
                lErr = true;
                errMess = ex.Message;
            }

            // If we have connected to the controller, then set up for talking...
            if (!lErr)
            {
                try
                {
                    sp.NewLine = tstrNewLine;

                    sp.WriteLine(String.Concat("\\ " , addr));


                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }
            }

            if (!lErr)//no errors
            {
                // Delaying...
                try
                {
                    sp.NewLine = tstrMessString;
                    tstrMessageData = sp.ReadLine();
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }


                // A reply containing "ERR" anywhere counts as a failed command.
                if (tstrMessageData.IndexOf("ERR") >= 0)
                {
                    errMess = "Error sending command ";
                    lErr = true;
                }
            }

            if (!lErr)
            {
                // Send the GET PARMS command...
                try
                {
                    sp.NewLine = tstrNewLine;
                    sp.WriteLine("DUMP");
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }
            }

            // Graball the Parm List...
            tstrMessageData = "";
            try
            {
                sp.NewLine = tstrMessString;
                tstrMessageData = sp.ReadLine();
            }
            catch (Exception ex)
            {
                lErr = true;
                errMess = ex.Message;
            }

            // The DUMP reply is copied because tstrMessageData is overwritten by the read after
            // the release command.
            tstr1 = tstrMessageData;

            if (!lErr)//no errors
            {
                // We are now finished we so send a DataAllHasBeenReceived so that the Dsp can releax!...
                try
                {
                    sp.NewLine = tstrNewLine;
                    sp.WriteLine("\\ 0");
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }
            }

            if (!lErr)
            {
                // Delaying...
                try
                {
                    sp.NewLine = tstrMessString;
                    tstrMessageData = sp.ReadLine();
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }


                //dopo vedere che cosa si riceve tstrmessagedata (se "ERR"...)
                if (tstrMessageData.IndexOf("ERR") >= 0)
                {
                    errMess = "Error sending command ";
                    lErr = true;
                }
            }


            if (lErr)
                MessageBox.Show(errMess);
            else
            {
                // Splits the DUMP text at each CRLF; i1 jumps two characters past the separator.
                // Each line is assumed non-empty, since alm[0] is read before any length check.
                while (i1 < tstr1.Length)
                {
                    i2 = tstr1.IndexOf("\r\n", i1);
                    if (i2 < 0) i2 = tstr1.Length;

                    alm = tstr1.Substring(i1, i2 - i1);

                    // Keeps ordinary lines without ";ADDR" and comment lines that carry ";ADDR";
                    // other ';' comments and the echoed "DUMP" give no name/value pair. Example
                    // lines "DUMP", ";note", ";ADDR 3", "KP 100" give names ADDR and KP with
                    // values 3 and 100.
                    if ((alm[0] != ';' && alm.IndexOf(";ADDR") <= 0 ||
                      alm[0] == ';' && alm.IndexOf(";ADDR") >= 0) && alm != "DUMP")
                    {
                        if (alm.IndexOf(";ADDR") >= 0)
                        {
                            // The leading ';' is dropped before the all_param add below, so
                            // all_param holds "ADDR 3" rather than ";ADDR 3".
                            alm = alm.Substring(1, alm.Length - 1);
                        }


                        // The name is the text before the first space and the value the rest; a
                        // kept line without a space makes Substring throw out of this method.
                        lindex = alm.IndexOf(" ");
                        nome_param.Add(alm.Substring(0, lindex));
                        val_param.Add(alm.Substring(lindex + 1, alm.Length - lindex - 1));

                    }

                    // all_param keeps every line but the echo, comments included, e.g. ";note",
                    // "ADDR 3", "KP 100".
                    if (alm != "DUMP")
                        all_param.Add(alm);


                    i1 = i2 + 2;
                }
            }

        }





        /// <summary>
        /// Writes parameters to the controller at addr over the open port: the same wake-up and "\
        /// addr" selection as Carica_parametri, then DIS, one "name value" line per pair, SAVE, an
        /// optional COLDSTART after the user agrees, and "\ 0" to release. Each step runs only if
        /// every earlier one succeeded, and each reply is checked for "ERR".
        /// </summary>
        public static void Scrivi_parametri(string addr, ArrayList nome_param, ArrayList val_param)
        {
            bool lErr = false;
            string errMess = "";
            string tstrMessString;
            string tstrMessageData = "";
            string tstrNewLine;
            int i;

            tstrNewLine = "";
            tstrNewLine = tstrNewLine + ('\r');

            tstrMessString = "-->";


            sp.NewLine = tstrNewLine;
            sp.WriteLine("");
            sp.NewLine = tstrMessString;




            // Read in the reply from the Processor.
            try
            {
                tstrMessageData = sp.ReadLine();
            }
            catch (Exception ex)
            {
                lErr = true;
                errMess = ex.Message;
            }

            // If we have connected to the controller, then set up for talking...
            if (!lErr)
            {
                try
                {
                    sp.NewLine = tstrNewLine;

                    sp.WriteLine("\\ " + addr);


                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }
            }

            if (!lErr)//no errors
            {
                // Delaying...
                try
                {
                    sp.NewLine = tstrMessString;
                    tstrMessageData = sp.ReadLine();
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }


                if (tstrMessageData.IndexOf("ERR") >= 0)
                {
                    errMess = "Error sending command ";
                    lErr = true;
                }
            }

            if (!lErr)
            {
                //Enable parameter memory

                sp.NewLine = tstrNewLine;
                try
                {
                    sp.WriteLine("DIS");
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }
            }

            if (!lErr)
            {
                sp.NewLine = tstrMessString;
                try
                {
                    tstrMessageData = sp.ReadLine();
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }


                if (tstrMessageData.IndexOf("ERR") >= 0)
                {
                    errMess = "Error sending command ";
                    lErr = true;
                }
            }

            i = 0;
            // Pairs are matched by index, so val_param needs at least as many items as nome_param;
            // i advances only after a successful write, and the loop stops at the first write or
            // reply error, so later pairs are not sent.
            while (!lErr && i < nome_param.Count)
            {
                //Send String

                sp.NewLine = tstrNewLine;
                try
                {
                    sp.WriteLine(nome_param[i] + " " + val_param[i]);
                    i++;
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }



                if (!lErr)
                {
                    sp.NewLine = tstrMessString;
                    try
                    {
                        tstrMessageData = sp.ReadLine();
                    }
                    catch (Exception ex)
                    {
                        lErr = true;
                        errMess = ex.Message;
                    }


                    //dopo vedere che cosa si riceve tstrmessagedata (se "ERR"...)
                    if (tstrMessageData.IndexOf("ERR") >= 0)
                    {
                        errMess = "Error sending command ";
                        lErr = true;
                    }
                }
            }
            if (!lErr)
            {
                //Save parameter memory
                sp.NewLine = tstrNewLine;
                try
                {
                    // SAVE follows all pairs, with its reply read and checked like every other
                    // command.
                    sp.WriteLine("SAVE");
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }




                sp.NewLine = tstrMessString;
                try
                {
                    tstrMessageData = sp.ReadLine();
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }


                //dopo vedere che cosa si riceve tstrmessagedata (se "ERR"...)
                if (tstrMessageData.IndexOf("ERR") >= 0)
                {
                    errMess = "Error sending command ";
                    lErr = true;
                }
            }

            if (!lErr)
            {
                // COLDSTART is sent only after a Yes here; No goes straight to the release, and
                // the final message still reports success.
                if (MessageBox.Show("Do you want to run the coldstart?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    //Coldstart the controller so new parameter values can take hold
                    sp.NewLine = tstrNewLine;
                    try
                    {
                        sp.WriteLine("COLDSTART");
                        // Set after the write and before the reply read, so the 30 s timeout
                        // covers the COLDSTART reply; it also stays in force for every later read
                        // on sp until Init_Porta_SER runs again.
                        sp.ReadTimeout = 30000;//MsgTimeout for the COLDSTART
                    }
                    catch (Exception ex)
                    {
                        lErr = true;
                        errMess = ex.Message;
                    }

                    if (!lErr)
                    {
                        sp.NewLine = tstrMessString;
                        try
                        {
                            tstrMessageData = sp.ReadLine();
                        }
                        catch (Exception ex)
                        {
                            lErr = true;
                            errMess = ex.Message;
                        }


                        if (tstrMessageData.IndexOf("ERR") >= 0)
                        {
                            errMess = "Error sending command ";
                            lErr = true;
                        }
                    }
                }
            }

            if (!lErr)
            {
                // All done so signal the whole thing is finished.
                sp.NewLine = tstrNewLine;
                try
                {
                    // Releases the address, as Carica_parametri does after DUMP.
                    sp.WriteLine("\\ 0");
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }
            }

            if (!lErr)
            {
                sp.NewLine = tstrMessString;
                try
                {
                    tstrMessageData = sp.ReadLine();
                }
                catch (Exception ex)
                {
                    lErr = true;
                    errMess = ex.Message;
                }


                if (tstrMessageData.IndexOf("ERR") >= 0)
                {
                    errMess = "Error sending command ";
                    lErr = true;
                }
            }

            // One message box either way: the text of the first error, or a success note.
            if (lErr)
                MessageBox.Show(errMess);
            else
                MessageBox.Show("Data saved correctly");
        }




    }



}
