/*
 * Helper routines for the cut plan: reading fixed-length text from a stream, classifying cut
 * identifier characters, and converting lengths between millimetres and inch, fractional inch or
 * POLL_TAIW text. Instance methods format through per-instance settings (ratio, length, decimals,
 * mode flags) that set_unita installs. The static ConvDaMM and ConvInMM pass fixed settings into
 * the static dtoa and atod instead. Parsing goes through ConvertiInDouble and ConvertiInInt32,
 * which return 0 on any parse failure, so bad text becomes a zero length rather than an exception.
 */
using System;
using System.Linq;
using System.IO;
using System.Drawing.Drawing2D;
using DLL_DrawSheet.Strutture;

namespace DLL_DrawSheet
{
    public class Utilita
    {
        /// <summary>
        /// k_in_mm is millimetres per display unit; the dtoa_* fields shape the text dtoa produces.
        /// </summary>
        double k_in_mm;
        Int16 dtoa_mode;
        double dtoa_ratio;
        Int16 dtoa_maxdec;
        Int16 dtoa_maxlen;
        /// <summary>
        /// Static, but set to 2 by every constructor call; the static ConvDaMM and ConvInMM round
        /// to this many decimals.
        /// </summary>
        static int MAX_DECIM;

        string nomeUnita;

        public Utilita()
        {
            this.nomeUnita = "";
            set_unita();
            MAX_DECIM = 2;
        }

        #region operazioni su lettura file
        /// <summary>
        /// Makes one Read call for up to nNumChar characters; if fewer are left, the unfilled slots
        /// keep '\0' and are still appended, so the result always has nNumChar characters.
        /// </summary>
        public String LeggiCaratteri(StreamReader s, int nNumChar)
        {
            string ret;
            char[] c = new char[nNumChar];

            s.Read(c, 0, nNumChar);
            ret = "";
            for (int i = 0; i < nNumChar; i++)
                ret += Char.ToString(c[i]);
            return ret;
        }

        /// <summary>
        /// At end of stream nothing is read and the '\0' of the new array is returned.
        /// </summary>
        public Char LeggiCarattere(StreamReader s)
        {
            char[] c = new char[1];

            s.Read(c, 0, 1);
            return c[0];
        }

        /// <summary>
        /// Each classifier turns the char into a one-character string and checks membership in a
        /// fixed set, so isMola accepts only '/'.
        /// </summary>
        public bool isMola(char ident)
        {
            string str = ident.ToString();
            if ("/".Contains(str))
                return true;
            else
                return false;
        }

        public bool isMolt(char ident)
        {
            string str = ident.ToString();
            if ("MTV".Contains(str))
                return true;
            else
                return false;
        }

        public bool isSag(char ident)
        {
            string str = ident.ToString();
            if ("S*".Contains(str))
                return true;
            else
                return false;
        }

        int num_ident_levels = 6;
        /// <summary>
        /// Unlike the others, this compares the char code: codes 0 to 5 are the six identTagli
        /// levels, and any printable letter is above 5.
        /// </summary>
        public bool isOrtog(char ident)
        {
            if (ident < num_ident_levels )
                return true;
            else
                return false;
        }

        public bool isDiag(char ident)
        {
            string str = ident.ToString();
            if ("ABCD".Contains(str))
                return true;
            else
                return false;
        }
        #endregion

        //la conversione assume che nel file delle quote e delle sagome le
        // chiamate di set_dtoa_ratio e set_dtoa_mode siano sempre fatte in modo univoco
        // in tempi discreti (usare sempre sagme ratio, altrimenti le quote saranno sbagliate)
        // e che all' atto di leggere il dat si metta ratio al valore di unit di muovre dello schema
        // solitamente queste 3 chiamate compatibili sono fatte in late_conversione_istr
        public void set_unita()
        {

            // The switch value is the constant 0, so only the default branch runs: millimetres,
            // ratio 1, up to 6 characters, 1 decimal and no flags.
            switch (0)
            {
                case 1: //MEASURE_UNIT.POLL_INFL
                    this.k_in_mm = 25.4f;
                    set_dtoa_mode(
                        7, 3,
                        (Int16)Strutture.enumDtoaMode.ATOD_FRACT_INCH);
                    this.nomeUnita = "inch";
                    break;
                case 2: //MEASURE_UNIT.POLL_FRAZ:
                    this.k_in_mm = 25.4f;
                    set_dtoa_mode(
                        9, 3,
                        (Int16)(Strutture.enumDtoaMode.ATOD_FRACT_INCH |
                        Strutture.enumDtoaMode.DTOA_FRACT_INCH));
                    this.nomeUnita = "inch";
                    break;
                case 3: //MEASURE_UNIT.POLL_TAIW:
                    this.k_in_mm = 30.303030303030305;
                    set_dtoa_mode(
                        7, 3,
                        0);
                    this.nomeUnita = "t.inch";
                    break;
                default: //MEASURE_UNIT.MM:
                    this.k_in_mm = 1.0f;
                    set_dtoa_mode(
                        6, 1,
                        0);
                    this.nomeUnita = "mm";
                    break;
            }
            // The ratio is set after the switch, so dtoa divides millimetre values by k_in_mm.
            set_dtoa_ratio(k_in_mm);
        }
        //funzioni di conversione di puntatori a stringa e viceversa

        public string get_unita()
        {
            return this.nomeUnita;
        }

        public void set_dtoa_mode(Int16 maxlen, Int16 maxdec, Int16 mode)
        {
            this.dtoa_maxlen = maxlen;
            this.dtoa_maxdec = maxdec;
            this.dtoa_mode = mode;
        }

        public void set_dtoa_ratio(double ratio)
        {
            this.dtoa_ratio = ratio;
        }

        /// <summary>
        /// Divides by dtoa_ratio to get the display unit, then writes a fraction when
        /// DTOA_FRACT_INCH is set and plain ToString otherwise. Example with ratio 25.4: 38.1
        /// becomes 1.5 and, in fraction mode, 1"1/2.
        /// </summary>
        public string dtoa(double d)
        {
            string s = "";
            string ret = "";

            d = d / this.dtoa_ratio;

            if ((this.dtoa_mode & (Int16)Strutture.enumDtoaMode.DTOA_FRACT_INCH) > 0)
            {
                dtofract(ref s, d);
                ret = s;
            }
            else
            {

                // Values closer to zero than 10^-maxdec print as 0; with the default maxdec 1,
                // 0.04 mm gives "0".
                if (Math.Abs(d) < Math.Pow(10.0, -this.dtoa_maxdec))
                    d = 0.0f;

                Int16 nMaxLen = this.dtoa_maxlen;

                ret = System.Convert.ToString((double)d);

            }

            return ret;
        }

        /// <summary>
        /// Same conversion with the settings passed in, so the static converters need no instance.
        /// </summary>
        private static string dtoa(double d, double dtoa_ratio, Int16 dtoa_maxlen, Int16 dtoa_maxdec, Int16 dtoa_mode)
        {
            
            string s = "";
            d = d / dtoa_ratio;
            if ((dtoa_mode & (Int16)Strutture.enumDtoaMode.DTOA_FRACT_INCH) > 0)
            {
                dtoFract(ref s, d);
            }
            else
            {

                if (Math.Abs(d) < Math.Pow(10.0, -dtoa_maxdec))
                    d = 0.0f;

                Int16 nMaxLen = dtoa_maxlen;

                s = d.ToString();

            }
            return s;
        }

        /// <summary>
        /// Writes val as whole units plus a reduced fraction in 64ths. Example 1.5: after the half
        /// step, 1.5078125 splits into 1 and 0.5078125, giving 1" and then 32/64 reduced to 1/2, so
        /// 1"1/2.
        /// </summary>
        public void dtofract(ref string s, double val)
        {
            double den = 64.0f;
            double invFract = (1.0f / den);
            double inro = (invFract / 2.0f);
            double inteset;
            double cont;

            s = "";
            if (val < 0)
            {
                s += "-";
                val = -val;
            }

            // Adding half of 1/64 makes the later truncation to 64ths round to nearest; 0.25
            // becomes 0.2578125 and truncates to 16/64.
            val += invFract / 2;

            string sVal = string.Format("{0}", val);
            // Splits on '.' in the string form after turning ',' into '.'; a whole number with no
            // '.' has no fraction part.
            sVal = sVal.Replace(",", ".");
            string cont_str, inteset_str;
            if (sVal.IndexOf(".") < 0)
            {
                cont_str = sVal;
                inteset_str = "0.0";
            }
            else
            {
                cont_str = sVal.Substring(0, sVal.LastIndexOf("."));
                inteset_str = string.Format("0.{0}", sVal.Substring(sVal.LastIndexOf(".") + 1));
            }
            inteset = ConvertiInDouble(inteset_str);
            cont = ConvertiInDouble(cont_str);
            // The whole part is written when above zero or when there is no fraction, so 0 gives
            // 0" and 0.25 gives 1/4 alone.
            if ((cont > 0) || (inteset < invFract))
                s += string.Format("{0}\"", (Int16)cont);

            if (inteset >= invFract)
            {
                Int16 cut_num, cut_den;
                Int16 mask = 64;

                // The cast truncates; a fraction below 1/64 was already excluded by the test
                // above.
                cut_num = (Int16)(inteset * den);

                // Halves numerator and denominator while the numerator is even, at most six times;
                // 16/64 ends as 1/4, and an odd numerator stays over 64.
                for (Int16 n = 0; n < 6; n++)
                {
                    if ((cut_num & 1) > 0)
                        break;

                    cut_num >>= 1;
                    mask >>= 1;

                }

                cut_den = mask;

                string s1 = string.Format("{0}/{1}", cut_num, cut_den);

                s += s1;
            }

        }

        /// <summary>
        /// Same as dtofract, for the static dtoa.
        /// </summary>
        private static void dtoFract(ref string s, double val)
        {
            double den = 64.0f;
            double invFract = (1.0f / den);
            double inro = (invFract / 2.0f);
            double inteset;
            double cont;

            s = "";
            if (val < 0)
            {
                s += "-";
                val = -val;
            }

            val += invFract / 2;

            string sVal = string.Format("{0}", val);
            sVal = sVal.Replace(",", ".");
            string cont_str, inteset_str;
            if (sVal.IndexOf(".") < 0)
            {
                cont_str = sVal;
                inteset_str = "0.0";
            }
            else
            {
                cont_str = sVal.Substring(0, sVal.LastIndexOf("."));
                inteset_str = string.Format("0.{0}", sVal.Substring(sVal.LastIndexOf(".") + 1));
            }
            inteset = ConvertiInDouble(inteset_str);
            cont = ConvertiInDouble(cont_str);
            if ((cont > 0) || (inteset < invFract))
                s += string.Format("{0}\"", (Int16)cont);

            if (inteset >= invFract)
            {
                Int16 cut_num, cut_den;
                Int16 mask = 64;

                cut_num = (Int16)(inteset * den);

                for (Int16 n = 0; n < 6; n++)
                {
                    if ((cut_num & 1) > 0)
                        break;

                    cut_num >>= 1;
                    mask >>= 1;

                }

                cut_den = mask;

                string s1 = string.Format("{0}/{1}", cut_num, cut_den);

                s += s1;
            }

        }

        /// <summary>
        /// Swaps '.' for the current culture's currency decimal separator, then parses with the
        /// current culture; any exception, including null or non-numeric text, returns 0.
        /// </summary>
        public static double ConvertiInDouble(string Value)
        {
            try
            {
                string decimalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                return Double.Parse(Value.Replace(".", decimalSeparator));
            }
            catch
            {
                return 0;
            }
        }

        //Conversione da MM alla misura passata come valore
        public static string ConvDaMM(MEASURE_UNIT tipoUM, double val)
        {
            string ret = "";
            double ret1 = 0.0f;

            switch (tipoUM)
            {
                case MEASURE_UNIT.MM:
                    ret = Math.Round(val, MAX_DECIM).ToString();
                    break;
                case MEASURE_UNIT.POLL:
                    ret = ConvertiInPoll(val);
                    ret1 = System.Convert.ToDouble(ret);
                    ret1 = Math.Round(ret1, MAX_DECIM);
                    ret = ret1.ToString();
                    break;
                case MEASURE_UNIT.POLL_FRAZ:
                    ret = ConvertiInPollFraz(val);
                    break;
                case MEASURE_UNIT.POLL_TAIW:
                    ret = ConvertiInPollTaiwan(val);
                    ret1 = System.Convert.ToDouble(ret);
                    ret1 = Math.Round(ret1, MAX_DECIM);
                    ret = ret1.ToString();
                    break;
                default:
                    ret = val.ToString();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// ATOD_FRACT_INCH alone leaves dtoa on plain numbers: 50.8 mm gives "2".
        /// </summary>
        private static string ConvertiInPoll(double value)
        {
            double ratio = 25.4;
            Int16 maxlen = 7;
            Int16 maxdec = 3;
            Int16 mode = ((Int16)enumDtoaMode.ATOD_FRACT_INCH);
            return dtoa(value, ratio, maxlen, maxdec, mode);
        }

        /// <summary>
        /// DTOA_FRACT_INCH here sends dtoa to the 64ths fraction writer.
        /// </summary>
        private static string ConvertiInPollFraz(double value)
        {
            double ratio =
                        25.4f;
            Int16 maxlen = 9;
            Int16 maxdec = 3;
            Int16 mode = ((Int16)
                        (Strutture.enumDtoaMode.ATOD_FRACT_INCH |
                        Strutture.enumDtoaMode.DTOA_FRACT_INCH));
            return dtoa(value, ratio, maxlen, maxdec, mode);
        }
        /// <summary>
        /// Divides by about 30.303 with no flags, so the output is a plain number.
        /// </summary>
        private static string ConvertiInPollTaiwan(double value)
        {
            double ratio =
                        30.3030303030303030;
            Int16 maxlen = 7;
            Int16 maxdec = 3;
            Int16 mode = (0);
            return dtoa(value, ratio, maxlen, maxdec, mode);
        }

        //Conversione dalla misura passata come valore a MM
        public static string ConvInMM(MEASURE_UNIT tipoUM, string sVal)
        {
            string ret = "";
            double val;
            if (tipoUM != MEASURE_UNIT.POLL_FRAZ)
                val = ConvertiInDouble(sVal);
            else
                val = 0.0f;
            double ret1 = 0.0f;

            switch (tipoUM)
            {
                case MEASURE_UNIT.MM:
                    ret = val.ToString(); //MEASURE_UNIT.MM
                    break;
                case MEASURE_UNIT.POLL:
                    // Example: "2" inches becomes 50.8, rounded to MAX_DECIM decimals.
                    ret = ConvertiPollInMillimetri(val);
                    ret1 = ConvertiInDouble(ret);
                    ret1 = Math.Round(ret1, MAX_DECIM);
                    ret = ret1.ToString();
                    break;
                case MEASURE_UNIT.POLL_FRAZ:
                    ret = ConvertiPollFractInMillimetri(sVal);
                    break;
                case MEASURE_UNIT.POLL_TAIW:
                    ret = ConvertiPollTaiwInMillimetri(val);
                    ret1 = ConvertiInDouble(ret);
                    ret1 = Math.Round(ret1, MAX_DECIM);
                    ret = ret1.ToString();
                    break;
                default:
                    ret = val.ToString();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Mode 64 is DTOA_SKIP_EXPR, so atod parses the number as plain text and multiplies by
        /// 25.4.
        /// </summary>
        private static string ConvertiPollInMillimetri(double value)
        {
            double dtoa_ratio = 25.4;
            Int16 dtoa_mode = 64;
            return atod(value.ToString(), dtoa_ratio, dtoa_mode).ToString();
        }
        private static string ConvertiPollFractInMillimetri(string value)
        {
            double dtoa_ratio =
                        25.4f;
            // Mode 40 holds the ATOD_FRACT_INCH and DTOA_FRACT_INCH bits, so atod uses atodFract.
            // Neither 40 nor 64 has DTOA_SKIP_RATIO, so the ratio is always applied.
            Int16 dtoa_mode = 40;
            return atod(value, dtoa_ratio, dtoa_mode).ToString();
        }
        private static string ConvertiPollTaiwInMillimetri(double value)
        {
            double dtoa_ratio =
                        30.3030303030303030;
            Int16 dtoa_mode = 64;
            return atod(value.ToString(), dtoa_ratio, dtoa_mode).ToString();
        }

        /// <summary>
        /// Text to millimetres: fraction parsing when either fraction bit is set, plain parsing
        /// only with DTOA_SKIP_EXPR, and otherwise the value stays 0. The ratio multiplies the
        /// result unless DTOA_SKIP_RATIO is set.
        /// </summary>
        private static double atod(string s, double dtoa_ratio, Int16 dtoa_mode)
        {
            double ret = 0.0f;

            if ((dtoa_mode & (int)
                (Strutture.enumDtoaMode.ATOD_FRACT_INCH | Strutture.enumDtoaMode.DTOA_FRACT_INCH)) > 0)
            {
                ret = atodFract(s);
            }
            else
            {
                if ((dtoa_mode & (int)Strutture.enumDtoaMode.DTOA_SKIP_EXPR) > 0)
                {
                    ret = ConvertiInDouble(s);
                }
            }

            if ((dtoa_mode & (Int16)Strutture.enumDtoaMode.DTOA_SKIP_RATIO) == 0)
                ret = ret * dtoa_ratio;

            return ret;

        }

        /// <summary>
        /// Reads signed inch text in three forms: a decimal such as 1.5, whole inches with an
        /// optional fraction such as 1"1/2, or a bare fraction such as 3/4. Example 1"1/2: 1 comes
        /// from before the quote, numerator 1 from between quote and slash, and denominator 2 from
        /// after it, giving 1.5.
        /// </summary>
        private static double atodFract(string s)
        {
            double ret = 0.0f;
            string s1 = s.Trim();
            string s_fract = "";
            string s_int = "";
            Char ch = (char)0;
            int nNum = 0;
            int nDen = 64;
            Int16 segno = 0;

            // Any '-' anywhere marks the value negative and every '-' is removed; the sign is
            // applied at the end.
            if (s1.Contains("-"))
            {
                segno = 1;
                s1 = s1.Replace("-", "");
            }
            else if (s1.Contains("+"))
                s1 = s1.Replace("+", "");

            if (s1.Contains("\""))
                ch = '"';

            if (s1.Contains(".")) 
                ch = '.';

            // With a '.' the value is read as a plain decimal number, so "1.5" yields 1.5.
            if (ch == '.')
            {
                s_int = s1.Substring(0, s1.IndexOf("."));
                s_fract = s1.Substring(s1.IndexOf(".") + 1);
                ret = ConvertiInDouble(s1);
            }
            else
            {
                if (s1.Contains("\""))
                {
                    s_int = s1.Substring(0, s1.IndexOf("\""));
                    ret = ConvertiInDouble(s_int);
                }

                // Without a slash, the whole part is the result. With one, the numerator text is
                // cut out and ch becomes '/', which lets the denominator be read below.
                if (!s1.Contains("/"))
                {
                    ret = ConvertiInDouble(s1.Contains("\"") ? s_int : s1);
                }
                else
                {
                    // For a bare fraction, IndexOf of the quote is -1, so the numerator is taken
                    // from index 0 with the slash's index as length: 13/16 yields 13.
                    if (s1.Contains("\""))
                        s_fract = s1.Substring(s1.IndexOf("\"") + 1,
                            s1.IndexOf("/") - s1.IndexOf("\"") - 1);
                    else
                        s_fract = s1.Substring(s1.IndexOf("\"") + 1,
                            s1.IndexOf("/"));
                    ch = '/';
                }


                if (s_fract != "")
                {
                    nNum = ConvertiInInt32(s_fract);
                    if (ch != 0)
                    {
                        nDen = ConvertiInInt32(s1.Substring(s1.IndexOf("/") + 1));
                        // A zero or unreadable denominator returns 0 at once, before the sign is
                        // applied.
                        if (nDen == 0)
                        {
                            return 0;
                        }
                    }
                    // Example 3/4: ret is still 0, so the result is 0.75.
                    ret += ((double)nNum / (double)nDen);
                }
            }

            if (segno > 0)
                ret = -ret;
            return ret;
        }
        /// <summary>
        /// Returns 0 for any text Int32.Parse rejects, such as empty, null or overflowing input.
        /// </summary>
        public static Int32 ConvertiInInt32(string Value)
        {
            try
            {
                return Int32.Parse(Value);
            }
            catch
            {
                return 0;
            }
        }
    }



}
