/*
 * Converts lengths between millimetres and inch-based display units, renders inches as reduced
 * sixty-fourths, and adds small helpers for bytes, hex text, images, angles and forgiving number
 * parsing. ImpostaUnitaDiMisura stores the current unit, which the two public wrappers pass to
 * ConvDaMM and ConvInMM. Those methods pick fixed per-unit ratios and modes from local variables,
 * so the static dtoa_* fields set alongside feed only the public dtoa. Modes are bit sets: 0x08
 * selects fraction output, 0x28 fraction parsing and 0x40 plain decimal parsing. Most numeric
 * results go back through ConvertiInDouble and are rounded to MAX_DECIM places.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace Beldevan.Utili
{
    public static class Converti
    {
        #region ENUMERATORI
        /// <summary>
        /// Holds the unit used by the public wrappers; until ImpostaUnitaDiMisura runs, it is
        /// Millimetri.
        /// </summary>
        private static MeasureUnit _currUsing = MeasureUnit.Millimetri;
        #endregion

        #region ATTRIBUTI
        /// <summary>
        /// Number of decimals kept by ConvDaMM and ConvInMM, so 0.3937 becomes 0.39.
        /// </summary>
        private static int MAX_DECIM = 2;
        #endregion

        #region DICHIARAZIONI
        private static double k_in_mm;        /* division factor mm/inch or mm/ax     */
        private static int dtoa_mode;        /* conversion mode                      */
        /// <summary>
        /// Stays 0 until ImpostaUnitaDiMisura runs, so that call must come before the public dtoa,
        /// which divides by this value.
        /// </summary>
        private static double dtoa_ratio;     /* umit ratio                           */
        private static int dtoa_maxdec;        /* max decimal digits                   */
        private static int dtoa_maxlen;       /* max string length                    */
        #endregion

        #region METODI PUBBLICI
        /// <summary>
        /// Imposta l'unità di misura da usare per le conversioni
        /// </summary>
        /// <param name="_measUnit"></param>
        public static void ImpostaUnitaDiMisura(MeasureUnit _measUnit)
        {
            // Both inch kinds divide by 25.4 and the Taiwanese kind by its own divisor. Every
            // other unit, Millimetri included, gets ratio 1, one allowed decimal and mode 0.
            switch (_measUnit)
            {
                case MeasureUnit.PolliciDecimali:
                    // 25.4F is a float literal, so the double k_in_mm receives its widened value
                    // 25.399999618530273 rather than exactly 25.4.
                    k_in_mm = 25.4F;
                    SetDtoAMode(7, 3, 32);
                    break;

                case MeasureUnit.PolliciFrazionali:
                    k_in_mm = 25.4F;
                    // Mode 40 contains bit 0x08, so the public dtoa renders this unit as a
                    // fraction string.
                    SetDtoAMode(9, 3, 40);
                    break;

                case MeasureUnit.PolliciTaiwanesi:
                    k_in_mm = 30.303030303030305;
                    SetDtoAMode(7, 3, 0);
                    break;

                default:
                    k_in_mm = 1;
                    SetDtoAMode(6, 1, 0);
                    break;
            }
            // The ratio and the stored unit are set after the format, so all of them describe the
            // same unit once the call returns.
            set_dtoa_ratio(k_in_mm);
            _currUsing = _measUnit;
        }

        /// <summary>
        /// Converte un valore nell'unità di misura impostata (già fatta la conversione mm->Unità)
        /// </summary>
        /// <param name="val">Valore di origine</param>
        /// <returns>Valore convertito nell'unità attuale di misura</returns>
        public static string ConvertiNellUnitaImpostata(double val)
        {
            // Passes the stored unit to ConvDaMM; the static dtoa_* fields play no part on this
            // path.
            return ConvDaMM(_currUsing, val);
        }

        /// <summary>
        /// Converte un valore dall'unità di misura impostata in mm
        /// </summary>
        /// <param name="val"></param>
        /// <returns>Il valore convertito</returns>
        public static string ConvertiDallUnitaImpostata(string val)
        {
            return ConvInMM(_currUsing, val);
        }
        #endregion

        #region METODI PRIVATI
        /// <summary>
        /// The integer-literal calls in ImpostaUnitaDiMisura bind to this int overload rather than
        /// the short one below.
        /// </summary>
        private static void SetDtoAMode(int maxlen, int maxdec, int mode)
        {
            dtoa_maxlen = maxlen;
            dtoa_maxdec = maxdec;
            dtoa_mode = mode;
        }

        private static void set_dtoa_ratio(double ratio)
        {
            dtoa_ratio = ratio;
        }

        /// <summary>
        /// Has the same effect as the int overload; callers must pass short arguments to reach it.
        /// </summary>
        private static void SetDtoAMode(short maxlen, short maxdec, short mode)
        {
            dtoa_maxlen = maxlen;
            dtoa_maxdec = maxdec;
            dtoa_mode = mode;
        }
        #endregion

        #region STD
        /// <summary>
        /// Divides by the static ratio, then chooses fraction or decimal output. With
        /// PolliciFrazionali, 12.7 mm gives 0.5 and then "1/2". With PolliciDecimali, 0.02 mm gives
        /// 0.000787, which falls below 10^-3 and prints "0".
        /// </summary>
        public static string dtoa(double d)
        {
            string str = "";
            string sss = "";

            d = d / dtoa_ratio;

            if ((dtoa_mode & 0x0008) != 0)
            {
                dtofract(ref str, d);
                sss = str;
            }
            else
            {
                // Values smaller than one step in the last allowed decimal become 0, so they print
                // as "0" instead of in exponent form such as 1E-05.
                if (Math.Abs(d) < Math.Pow(10, -dtoa_maxdec))
                {
                    d = 0;
                }

                // Convert.ToString uses the current culture, so the separator may be a comma.
                sss = Convert.ToString(d);
            }

            return sss;
        }

        /// <summary>
        /// Writes an optional "-", whole inches followed by a quote mark, then a fraction reduced
        /// from 64ths. For example, 1.3 gives 1.3078125 after the half-step bias, so ent is 1, and
        /// fraz*64 is 19.7, which truncates to 19; the result is 1"19/64.
        /// </summary>
        public static void dtofract(ref string s, double val)
        {
            double denom = 64.0;
            double frac = 1 / denom;
            double ent, fraz;

            s = "";
            if (val < 0)
            {
                s = s + "-";
                val = -val;
            }

            // Adding half of 1/64 turns the truncation below into rounding to the nearest 64th.
            // For example, 0.49 becomes 0.4978125, which gives 31/64.
            val += frac / 2;

            // Invariant formatting guarantees a '.' to split on; ConvertiInDouble then maps '.'
            // back to the current separator when parsing each part.
            string stmp1 = String.Format(CultureInfo.InvariantCulture, "{0}", val);
            string is_intero = "";
            string is_fraz = "";

            if (stmp1.IndexOf(".") < 0)
            {
                is_intero = stmp1;
                is_fraz = "0.0";
            }
            else
            {
                is_intero = stmp1.Substring(0, stmp1.LastIndexOf("."));
                is_fraz = String.Format("0.{0}", stmp1.Substring(stmp1.LastIndexOf(".") + 1));
            }
            fraz = ConvertiInDouble(is_fraz);
            ent = ConvertiInDouble(is_intero);

            // The whole part appears when it is nonzero or when no fraction follows, so 0 gives 0"
            // while 0.5 gives just 1/2.
            if ((ent > 0) || (fraz < frac))
            {
                s = s + String.Format("{0}\"", (short)ent);
            }

            if (fraz >= frac)
            {
                short num, denom2;

                denom2 = 64;
                num = (short)(fraz * 64);

                // Halves numerator and denominator while the numerator is even, at most six times.
                // For example, 32/64 reaches 1/2 after five halvings, while 19/64 is left as it
                // is.
                for (int i = 0; i < 6; i++)
                {
                    if ((num & 1) != 0) break;

                    num >>= 1;
                    denom2 >>= 1;
                }
                string sdenom = String.Format("{0}/{1}", num, denom2);
                s = s + sdenom;
            }
        }

        /// <summary>
        /// Follows the same steps as dtofract, but formats in the current culture and turns ','
        /// into '.' so the split also works in comma cultures. The private dtoa uses this version.
        /// </summary>
        private static void dtoFract(ref string s, double val)
        {
            double denom = 64.0;
            double frac = 1 / denom;
            double ent, fraz;

            s = "";
            if (val < 0)
            {
                s = s + "-";
                val = -val;
            }

            val += frac / 2;
            string stmp1 = String.Format("{0}", val);
            stmp1 = stmp1.Replace(",", ".");
            string is_intero, is_fraz;

            if (stmp1.IndexOf(".") < 0)
            {
                is_intero = stmp1;
                is_fraz = "0.0";
            }
            else
            {
                is_intero = stmp1.Substring(0, stmp1.LastIndexOf("."));
                is_fraz = String.Format("0.{0}", stmp1.Substring(stmp1.LastIndexOf(".") + 1));
            }
            fraz = ConvertiInDouble(is_fraz);
            ent = ConvertiInDouble(is_intero);

            if ((ent > 0) || (fraz < frac))
            {
                s = s + String.Format("{0}\"", (short)ent);
            }

            if (fraz >= frac)
            {
                short num, denom2;

                denom2 = 64;
                num = (short)(fraz * 64);

                for (int i = 0; i < 6; i++)
                {
                    if ((num & 1) != 0) break;

                    num >>= 1;
                    denom2 >>= 1;
                }
                string sdenom = String.Format("{0}/{1}", num, denom2);
                s = s + sdenom;
            }
        }

        /// <summary>
        /// Turns a millimetre value into display text for the given unit. For example, 10 mm gives
        /// 0.3937 inches, shown as 0.39 for PolliciDecimali. For PolliciFrazionali, 0.3937 plus the
        /// bias is 0.4015, and times 64 it is 25.7, giving 25/64.
        /// </summary>
        public static string ConvDaMM(MeasureUnit tipoUM, double val)
        {
            string sValue = "";
            double valOut=0;
            switch (tipoUM)
            {
                case MeasureUnit.Millimetri:
                    sValue = Math.Round(val, MAX_DECIM).ToString();
                    break;
                case MeasureUnit.PolliciDecimali:
                    sValue = ConvertiInPoll(val);
                    // The text from dtoa is parsed back so it can be rounded to MAX_DECIM places.
                    valOut = ConvertiInDouble(sValue);
                    valOut = Math.Round(valOut, MAX_DECIM);
                    sValue = valOut.ToString();

                    break;
                case MeasureUnit.PolliciFrazionali:
                    // Fractional text is returned as built, without the rounding used by the other
                    // inch units.
                    sValue = ConvertiInPollFraz(val);
                    break;
                case MeasureUnit.PolliciTaiwanesi:
                    sValue = ConvertiInPollTaiwan(val);
                    valOut = ConvertiInDouble(sValue);
                    valOut = Math.Round(valOut, MAX_DECIM);
                    sValue = valOut.ToString();

                    break;
                // Reached only by MeasureUnit values other than the four listed cases.
                default:
                    sValue = val.ToString();
                    break;
            }

            return sValue;
        }

        /// <summary>
        /// Parses text typed in the given unit and returns millimetres rounded to MAX_DECIM places.
        /// For example, "2\"" in PolliciDecimali is cut to "2", then times 25.4 gives 50.8.
        /// </summary>
        public static string ConvInMM(MeasureUnit tipoUM, string sVal)
        {
            string s = "";
            double val=0; ;

            // Fractional text keeps its quote mark, because atodFract relies on it to separate
            // whole inches from the fraction.
            if (tipoUM != MeasureUnit.PolliciFrazionali)
            {
                if (sVal.Contains("\""))
                {
                    sVal = sVal.Substring(0, sVal.IndexOf("\""));
                }
                val = ConvertiInDouble(sVal);
            }

            double valOut = 0;

            switch (tipoUM)
            {
                case MeasureUnit.Millimetri:
                    s = val.ToString();
                    break;
                case MeasureUnit.PolliciDecimali:
                    s = ConvertiPollInMillimetri(val);
                    break;
                case MeasureUnit.PolliciFrazionali:
                    s = ConvertiPollFractInMillimetri(sVal);
                    break;
                case MeasureUnit.PolliciTaiwanesi:
                    s = ConvertiPollTaiwInMillimetri(val);
                    break;
                default:
                    s = val.ToString();
                    break;
            }
            // Each branch yields text, which is parsed again here so the result can be rounded.
            valOut = ConvertiInDouble(s);
            valOut = Math.Round(valOut, MAX_DECIM);
            s = valOut.ToString(); 
            return s;
        }

        /// <summary>
        /// Mode 32 lacks bit 0x08, so dtoa takes the decimal branch and snaps values below 0.001 to
        /// 0.
        /// </summary>
        private static string ConvertiInPoll(double value)
        {
            double dtoa_ratio = 0;
            int dtoa_maxlen;
            int dtoa_maxdec;
            int dtoa_mode;

            dtoa_ratio = 25.4;
            dtoa_maxlen = 7;
            dtoa_maxdec = 3;
            dtoa_mode = 32;

            return dtoa(value, dtoa_ratio, dtoa_maxlen, dtoa_maxdec, dtoa_mode);
        }

        /// <summary>
        /// Mode 40 contains bit 0x08, so dtoa produces fraction text through dtoFract.
        /// </summary>
        private static string ConvertiInPollFraz(double value)
        {
            double dtoa_ratio = 0;

            int dtoa_maxlen;
            int dtoa_maxdec;
            int dtoa_mode;

            dtoa_ratio = 25.4f;

            dtoa_maxlen = 9;
            dtoa_maxdec = 3;
            dtoa_mode = 40;

            return dtoa(value, dtoa_ratio, dtoa_maxlen, dtoa_maxdec, dtoa_mode);
        }

        /// <summary>
        /// Mode 0 gives decimal output, with values below 0.001 snapped to 0.
        /// </summary>
        private static string ConvertiInPollTaiwan(double value)
        {
            double dtoa_ratio = 30.303030303030305;
            int dtoa_maxlen;
            int dtoa_maxdec;
            int dtoa_mode;

            dtoa_maxlen = 7;
            dtoa_maxdec = 3;
            dtoa_mode = 0;

            return dtoa(value, dtoa_ratio, dtoa_maxlen, dtoa_maxdec, dtoa_mode);
        }


        /// <summary>
        /// Mode 64 makes atod parse plain decimal text and multiply by 25.4; the number goes
        /// through ToString so atod can parse it.
        /// </summary>
        private static string ConvertiPollInMillimetri(double value)
        {
            double dtoa_ratio = 25.4;
            int dtoa_mode = 64;
            return atod(value.ToString(), dtoa_ratio, dtoa_mode).ToString();
        }

        private static string ConvertiPollFractInMillimetri(string value)
        {
            // This constant equals the double value of 25.4F, matching the k_in_mm set for
            // fractional inches.
            double dtoa_ratio = 25.399999618530273;
            int dtoa_mode = 40;
            return atod(value, dtoa_ratio, dtoa_mode).ToString();

        }

        /// <summary>
        /// Uses the same mode-64 path as decimal inches but multiplies by the Taiwanese divisor.
        /// </summary>
        private static string ConvertiPollTaiwInMillimetri(double value)
        {
            double dtoa_ratio = 30.303030303030305;
            int dtoa_mode = 64;
            return atod(value.ToString(), dtoa_ratio, dtoa_mode).ToString();
        }

        /// <summary>
        /// Follows the same steps as the public dtoa but takes ratio and mode as arguments instead
        /// of reading the static fields.
        /// </summary>
        private static string dtoa(double d, double dtoa_ratio, int dtoa_maxlen, int dtoa_maxdec, int dtoa_mode)
        {
            string s = "";
            d = d / dtoa_ratio;
            if ((dtoa_mode & 0x0008) != 0)
            {
                dtoFract(ref s, d);
            }
            else
            {
                if (Math.Abs(d) < Math.Pow(10, -dtoa_maxdec))
                {
                    d = 0;
                }
                s = d.ToString();
            }

            return s;
        }

        /// <summary>
        /// Mode 40 goes to atodFract, and mode 64 goes to ConvertiInDouble. Bit 0x10 would skip the
        /// multiplication, but neither mode used in this class sets it, so their results are scaled
        /// by the ratio.
        /// </summary>
        private static double atod(string s, double dtoa_ratio, int dtoa_mode)
        {
            double d = 0;

            if ((dtoa_mode & 0x0028) != 0)
            {
                d = atodFract(s);
            }
            else if ((dtoa_mode & 0x0040) != 0)
            {
                d = ConvertiInDouble(s);
            }

            if ((dtoa_mode & 0x0010) == 0)
            {
                d *= dtoa_ratio;
            }
            return d;
        }

        /// <summary>
        /// Reads signed inch text in the forms 1"19/64, 1/2, 2" or 1.5". For example, 1"19/64 gives
        /// t2 = 1, ss4 = 19 and ss5 = 64, so d = 1.296875.
        /// </summary>
        private static double atodFract(string s)
        {
            double d = 0, t2 = 0;
            string ss1 = "";
            string ss2 = "";
            string ss3 = s.Trim();

            int ss4 = 0;
            int ss5 = 64; //denom
            char sss = '\0';
            int sign = 0;


            // Every '-' anywhere in the text is removed and the sign is applied at the end; '+' is
            // stripped only when no '-' is present.
            if (ss3.Contains("-"))
            {
                sign = 1;
                ss3 = ss3.Replace("-", "");
            }
            else if (ss3.Contains("+"))
            {
                ss3 = ss3.Replace("+", "");
            }

            if (ss3.Contains("\""))
            {
                sss = '"';
            }
            if (ss3.Contains("."))
            {
                sss = '.';
            }

            // In the decimal form, a trailing quote is dropped, so 1.5" parses as 1.5.
            if (sss == '.')
            {
                ss2 = ss3.Substring(0, ss3.IndexOf("."));
                ss1 = ss3.Substring(ss3.IndexOf(".") + 1);
                d = ConvertiInDouble(ss2 + "." + ss1.Replace("\"", ""));
            }
            else
            {
                if (ss3.Contains("\""))
                {
                    ss2 = ss3.Substring(0, ss3.IndexOf("\""));
                    t2 = ConvertiInDouble(ss2);
                }

                if (!ss3.Contains("/"))
                {
                    d = ConvertiInDouble(ss2);
                }
                else
                {
                    if (ss3.Contains("\""))
                    {
                        // Takes the digits between the quote and the slash, so 1"19/64 gives "19".
                        ss1 = ss3.Substring(ss3.IndexOf("\"") + 1, ss3.IndexOf("/") - ss3.IndexOf("\"") - 1);
                    }
                    else
                    {
                        // Without a quote, IndexOf returns -1, so the start is 0 and the length
                        // equals the slash position; for example, "1/2" gives "1".
                        ss1 = ss3.Substring(ss3.IndexOf("\"") + 1, ss3.IndexOf("/"));
                    }
                    sss = '/';
                }
                if (ss1 != "")
                {

                    ss4 = ConvertiInInt32(ss1);

                    if (sss != '\0')
                    {

                        // The denominator follows the slash. A zero or unparsable denominator
                        // returns 0 at once, before the sign is applied.
                        ss5 = ConvertiInInt32(ss3.Substring(ss3.IndexOf("/") + 1));

                        if (ss5 == 0)
                        {
                            return 0;
                        }
                    }
                    d = t2 + (double)ss4 / (double)ss5;
                }
            }
            if (sign != 0)
            {
                d = -d;
            }

            return d;
        }

        #endregion

        #region  CONVERSIONI DIVERSE
        /// <summary>
        /// Encodes the image into memory in the requested format and returns the bytes.
        /// </summary>
        public static byte[] GetBytesFromImage(Image imageIn, ImageFormat formato)
        {
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, formato);
            return ms.ToArray();
        }

        public static Image GetImageFromBytes(byte[] byteArrayIn)
        {
            // The stream is left open because Image.FromStream needs it for the whole life of the
            // image.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = System.Drawing.Image.FromStream(ms);
            return returnImage;
        }

        /// <summary>
        /// Converte una stringa contenente un valore numerico in intero.
        /// </summary>
        /// <param name="str">contenitore del valore da convertire</param>
        /// <returns>ritorna il valore convertito o 0 se la stringa è vuota</returns>
        public static int ConvStrToInt(string str)
        {
            // A "#x" prefix means hexadecimal, so "#x1F" gives 31; other text falls to TryParse,
            // which gives 0 on failure. Invalid digits after "#x" make Convert.ToInt32 throw
            // instead.
            int valore = 0;
            if ((str == null) || (str == ""))
                valore = 0;
            else
                if (str.StartsWith("#x"))//esadecimale
                {
                    valore = Convert.ToInt32(str.Substring(2), 16);
                }
                else
                    int.TryParse(str, out valore);
            return valore;
        }

        /// <summary>
        /// Converte un valore intero in un array di byte3
        /// </summary>
        /// <param name="val">valore da convertire</param>
        /// <param name="nBytes">numero di bytes in cui il valore deve essere convertito</param>
        /// <param name="swapBytes">cambio l'ordine delle cifre: MSB diventa LSB</param>
        /// <returns>byte del valore convertito</returns>
        public static byte[] ConvIntToBytes(int val, int nBytes, bool swapBytes)
        {
            // A true swapBytes puts the least significant byte first. For example, 0x1234 in 2
            // bytes gives {0x34,0x12}, while false gives {0x12,0x34}.
            byte[] valConvert = new byte[nBytes];
            for (int i = 0; i < nBytes; i++)
                if (swapBytes == true)
                    valConvert[i] = (byte)((val >> (i * 8)) & 0xFF);
                else
                    valConvert[nBytes - i - 1] = (byte)((val >> (i * 8)) & 0xFF);
            return valConvert;
        }

        /// <summary>
        /// Da stringa ad array di bytes
        /// </summary>
        /// <param name="str">la stringa di ingresso</param>
        /// <param name="nBytes">il numero di cifre risultante</param>
        /// <param name="swapBytes">true allora scambio LSB e MSB</param>
        /// <returns>un array di bytes</returns>
        public static byte[] ConvStrToBytes(string str, int nBytes, bool swapBytes)
        {

            // The string goes through ConvStrToInt, so "#x" hex and plain decimal are both
            // accepted.
            return ConvIntToBytes(ConvStrToInt(str), nBytes, swapBytes);
        }

        /// <summary>
        /// Converte un valore intero in stringa esadecimale
        /// </summary>
        /// <param name="valore">il valore di ingresso</param>
        /// <param name="hex">metto il prefisso rappresentativo #x</param>
        /// <returns>un valore stringa</returns>
        public static string ConvIntToStr(int valore, bool hex)
        {
            // "X" gives uppercase digits with no padding. For example, -1 gives "#xFFFFFFFF",
            // which ConvStrToInt reads back as -1.
            if (hex == true) return "#x" + valore.ToString("X");
            else return valore.ToString();
        }

        /// <summary>
        /// Ridimensiona un array
        /// </summary>
        /// <param name="oldArray">array di ingresso</param>
        /// <param name="newSize">nuova dimensione</param>
        /// <returns></returns>
        public static Array ResizeArray(Array oldArray, int newSize)
        {
            // Builds a new array of the same element type; the first min(old, new) items are
            // copied and the rest stay default. For example, shrinking 5 items to 3 keeps the
            // first three.
            int oldSize = oldArray.Length;
            Type elementType = oldArray.GetType().GetElementType();
            Array newArray = Array.CreateInstance(elementType, newSize);
            int preserveLength = Math.Min(oldSize, newSize);
            if (preserveLength > 0) Array.Copy(oldArray, newArray, preserveLength);
            return newArray;
        }
        /// <summary>
        /// Converte una stringa in double, 0 in caso di errore
        /// </summary>
        public static double ConvertiInDouble(string Value)
        {
            try
            {
                // Replacing '.' with the current separator lets dotted text parse in comma
                // cultures; null or unparsable text ends in the catch and returns 0.
                string separatoreDecimale = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                return Double.Parse(Value.Replace(@".", separatoreDecimale));

            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Converte una stringa in intero, 0 in caso di errore
        /// </summary>
        public static Int32 ConvertiInInt32(string Value)
        {
            try
            {
                // Convert.ToInt32 returns 0 for null; text that is malformed or out of range
                // throws and becomes 0 below.
                return Convert.ToInt32(Value);

            }
            catch
            {
                return 0;

            }

        }

        /// <summary>
        /// Converte valori Hexadecimali in valori binarii.
        /// </summary>
        /// <param name="hexString">stringa con valore hex.</param>
        /// <returns>valore convertito in int32, zero in caso di errore.</returns>
        public static int HexAscii2Bin(string hexString)
        {
            int val = 0;
            try
            {
                // HexNumber accepts bare hex digits only, so "FF" gives 255, while a "0x" prefix
                // fails and yields 0.
                val = Int32.Parse(hexString, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                val = 0;
            }
            return val;
        }

        public static double RadToDeg(double rad)
        {
            // For example, π radians gives 180 degrees.
            return rad * 180 / Math.PI;
        }
        public static double DegToRad(double deg)
        {
            return deg * Math.PI / 180;
        }

        #endregion
    }
}
