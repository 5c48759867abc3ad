/*
 * Static helpers for writing resource content out to a file, swapping two values, building a
 * diagonal multi-stop gradient brush and copying like-named properties between objects by
 * reflection.
 */
using System.IO;
using System;
using System.Drawing;
using System.Drawing.Drawing2D; // needed for linear gradient;
using System.Windows.Forms;
using System.Management;
using System.Reflection;
namespace Beldevan.Utili
{
    public class Generici
    {
        #region EstraiFileDaRisorsa

        /// <summary>
        /// Writes the bytes only when the file is absent or overwrite is true. FileMode.Create
        /// truncates an existing file first, so shorter content leaves no old tail behind.
        /// </summary>
        public static void EstraiFileDaRisorsa(byte[] risorsa, string file, bool overwrite)
        {
            if (!File.Exists(file) || overwrite)
            {
                Stream oS = new FileStream(file, FileMode.Create);
                BinaryWriter bW = new BinaryWriter(oS);
                bW.Write(risorsa);
                bW.Close();
            }
        }
        /// <summary>
        /// Text variant: StreamWriter(path) replaces the whole file and writes in UTF-8.
        /// </summary>
        public static void EstraiFileDaRisorsa(string risorsa, string file, bool overwrite)
        {
            if (!File.Exists(file) || overwrite)
            {
                StreamWriter sw = new StreamWriter(file);
                sw.Write(risorsa);
                sw.Close();
            }

        }

        #endregion
        /// ----------------------------------------------------------------------------
        /// Function    : SwapVars
        /// Description : scambia le variabili
        /// ----------------------------------------------------------------------------
        #region SwapVars

        public static void SwapVars(ref int i1, ref int i2)
        {
            int temp = i1;
            i1 = i2;
            i2 = temp;
        }
        public static void SwapVars(ref double d1, ref double d2)
        {
            double temp = d1;
            d1 = d2;
            d2 = temp;
        }
        public static void SwapVars(ref float f1, ref float f2)
        {
            float temp = f1;
            f1 = f2;
            f2 = temp;
        }

        /// <summary>
        /// Builds a gradient from the rectangle's bottom-left to its top-right corner, with one
        /// stop per matched color and position; extra entries in the longer array are ignored. GDI+
        /// needs at least two stops, with positions starting at 0 and ending at 1, otherwise
        /// assigning InterpolationColors throws.
        /// </summary>
        public static Brush CreateBrushFromBlend(Color[] colors, float[] positions, float angle, Rectangle rect)
        {
            Brush oGradient;
            // get minimum array length
            int m = Math.Min(colors.Length, positions.Length);
            ColorBlend oColBlend;
            oColBlend = new ColorBlend(m);
            for (int j = 0; j < m; j++)
            {
                oColBlend.Colors[j] = colors[j];
                oColBlend.Positions[j] = positions[j];
            }
            Point p1 = new Point(rect.Left, rect.Bottom);
            Point p2 = new Point(rect.Right, rect.Top);
            // colors[0] and colors[m - 1] only set the base end colors, and the blend assigned
            // next overrides them; an empty array makes this line throw.
            oGradient = new LinearGradientBrush(p1, p2, colors[0], colors[m - 1]);
            ((LinearGradientBrush)oGradient).InterpolationColors = oColBlend;
            return oGradient;
        }
        #endregion

        /// <summary>
        /// For each public property of Source, sets the first public property of Destination with
        /// the same name to its value. A matching property without a public setter makes
        /// GetSetMethod return null and the call throw, as does a value the setter cannot accept.
        /// </summary>
        public static void CopyTo(object Source, object Destination)
        {
            foreach (PropertyInfo sourcepi in Source.GetType().GetProperties())
            {
                foreach (PropertyInfo destinationpi in Destination.GetType().GetProperties())
                    if (destinationpi.Name == sourcepi.Name)
                    {
                        destinationpi.GetSetMethod().Invoke(
                        Destination,
                        new object[] { sourcepi.GetGetMethod().Invoke(Source, null) }
                        );
                        break;
                    }
            }
        }
    }

}
