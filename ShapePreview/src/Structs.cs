/*
 * Declares the value types that describe a shape and how to draw it. shape_t holds a whole shape:
 * its extents, counters and two arrays, one of prof_t entries and one of ente_t geometry entries.
 * Each ente_t pairs a circle record with a line record. InfoShape bundles the drawing target,
 * area, file name, sizes, unit, colours and view options for one preview.
 */
namespace ShapePreview
{
    using System.Drawing;

    public class Structs
    {
        public struct cerchio_t
        {
            public double c_raggio;

            public double c_xc;

            public double c_yc;

            public double c_as;

            public double c_ae;
        }

        /// <summary>
        /// Both members are present at once, because a C# struct of two struct fields is not a
        /// union; every entry stores a cerchio_t and a retta_t, and default(ente_t) has all ten
        /// doubles at zero.
        /// </summary>
        public struct ente_t
        {
            public Structs.cerchio_t cerchio;

            public Structs.retta_t retta;
        }

        public struct InfoShape
        {
            /// <summary>
            /// Graphics is a reference type, so copies of an InfoShape share the same Graphics
            /// object rather than duplicating it.
            /// </summary>
            public Graphics gr;

            public Rectangle displayRect;

            public string fileName;

            public double dimXPrimitivo;

            public double dimYPrimitivo;

            public Enums.MEASURE_UNIT_ENUM unitaMisura;

            public bool viewQuote;

            public bool viewInsertable;

            public Color backgroundColor;

            public Color borderColor;

            public Color shapeColor;

            public Color textColor;

            /// <summary>
            /// Stored as int rather than RETURN_VALUE_ENUM, so enum values need an explicit cast to
            /// be assigned here.
            /// </summary>
            public int insertable;

            public int QuadranteDisegno;
        }

        public struct prof_t
        {
            public int num_enti;

            public int tipo;

            public int primo_ente;

            public int ultimo_ente;
        }

        public struct retta_t
        {
            public double r_raggio;

            public double r_x1;

            public double r_y1;

            public double r_x2;

            public double r_y2;
        }

        public struct shape_t
        {
            public double d_XPrim;

            public double d_YPrim;

            public double d_InizioX;

            public double d_InizioY;

            public double d_InizioZ;

            public double d_FineX;

            public double d_FineY;

            public double d_FineZ;

            public int n_NumProf;

            public int n_NumEnti;

            public int n_NumEntiAlloc;

            public double d_XMin;

            public double d_XMax;

            public double d_YMin;

            public double d_YMax;

            public int n_Modif;

            public int n_NumProfAlloc;

            /// <summary>
            /// Array fields start as null in a new shape_t and must be allocated before indexing;
            /// copying the struct copies only the array references, so both copies see the same
            /// elements.
            /// </summary>
            public Structs.prof_t[] p_Prof;

            public Structs.ente_t[] p_Ente;

            public string s_Filename;
        }
    }
}
