using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ShapePreview
{
   /// <summary>
   /// Static helpers for a shape made of entities, each either a line or a circular arc, grouped
   /// into profiles.
   /// </summary>
   public class Utility
    {
        public static double ConvertiInDouble(string Value)
        {
            // Read from the calling thread's culture on every call, so the result depends on which
            // thread parses.
            string CurrentCult = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            double DoubleRis = 0.0;
            // Turns '.' into the current culture's number decimal separator, so that "3.5"
            // parses under either a dot or a comma culture. A null Value throws here.
            DoubleRis = double.Parse(Value.Replace(".", CurrentCult));
            return DoubleRis;
        }
        /// <summary>
        /// An entity counts as a line when the magnitude of its circle radius is below 1e-5;
        /// otherwise its cerchio fields describe an arc.
        /// </summary>
        public static bool isRetta(Structs.ente_t ep)
        {
            if (Math.Abs(ep.cerchio.c_raggio) < 0.00001)
                return true;
            return false;
        }
        public static double max3Double(double n1, double n2, double n3)
        {
            if (n1 > n2)
            {
                if (n1 > n3)
                    return n1;
                return n3;
            }
            else
            {
                if (n2 > n3)
                    return n2;
                return n3;
            }
        }
        public static double max2Double(double n1, double n2)
        {
            if (n1 > n2)
            {
                return n1;
            }
            return n2;
        }
        /// <summary>
        /// Moves the angle a by whole turns of 2π next to the start angle, then compares it with
        /// the end angle. When the end is greater than the start, a is moved into [c_as, c_as+2π).
        /// For example, with start 0 and end π/2, an angle of 2π+0.5 becomes 0.5 and is inside.
        /// Otherwise a is moved into (c_as−2π, c_as] and must be at or past the end.
        /// </summary>
        public static bool inArco(Structs.cerchio_t cp, double a)
        {
            if (cp.c_ae > cp.c_as)
            {
                a = a - Math.Floor((a - cp.c_as) / (2.0 * Math.PI)) * 2.0 * Math.PI;
                if (a <= cp.c_ae)
                    return true;
            }
            else
            {
                a = a + Math.Floor((cp.c_as - a) / (2.0 * Math.PI)) * 2.0 * Math.PI;
                if (a >= cp.c_ae)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Arc length is radius times the absolute sweep in radians.
        /// </summary>
        public static double sagInfoLenEnte(Structs.ente_t ep)
        {
            double _l;
            if (isRetta(ep))
                _l = hypot(ep.retta.r_y2 - ep.retta.r_y1, ep.retta.r_x2 - ep.retta.r_x1);
            else
                _l = ep.cerchio.c_raggio * Math.Abs(ep.cerchio.c_ae - ep.cerchio.c_as);
            return _l;
        }
        public static double hypot(double x, double y)
        {
            return Math.Sqrt(x * x + y * y);
        }
        /// <summary>
        /// Profiles hold contiguous index ranges of entities. Those after i shift down by one; the
        /// one containing i shrinks. An emptied profile is removed and f is stepped back so the
        /// profile moved into its slot is checked too.
        /// </summary>
        public static void sagConvDelEnte(ref Structs.shape_t s, int i)
        {
            for (int f = 0; f < s.n_NumProf; f++)
            {
                if (s.p_Prof[f].primo_ente > i)
                {
                    --s.p_Prof[f].primo_ente;
                    --s.p_Prof[f].ultimo_ente;
                }
                else if (s.p_Prof[f].ultimo_ente >= i)
                {
                    if (--s.p_Prof[f].num_enti <= 0)
                    {
                        for (int k = f; k < (s.n_NumProf - 1); k++)
                            s.p_Prof[k] = s.p_Prof[k + 1];
                        s.n_NumProf--;
                        f--;
                        Array.Resize(ref s.p_Prof, s.n_NumProf);
                    }
                    else
                        --s.p_Prof[f].ultimo_ente;
                }
            }
            // i must be a valid entity index.
            for (int j = i; j < (s.n_NumEnti - 1); j++)
                s.p_Ente[j] = s.p_Ente[j + 1];
            s.n_NumEnti--;
            Array.Resize(ref s.p_Ente, s.n_NumEnti);
        }
        /// <summary>
        /// rect is a value copy, so the caller's rectangle is unchanged. For example,
        /// (10,10,100,50) deflated by 5 on each side becomes (15,15,90,40).
        /// </summary>
        public static Rectangle deflateRect(Rectangle rect, int left, int top, int right, int bottom)
        {
            rect.Size = new Size(rect.Width - (left + right), rect.Height - (top + bottom));
            rect.Location = new Point(rect.X + left, rect.Y + top);
            return rect;
        }
    }
}
