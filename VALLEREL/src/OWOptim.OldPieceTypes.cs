// Older copy of OWOptim.TipiPezzi / OWOptim.Piece (root <TipiPezzi>), moved out of OWOptim.FieldChecksAndPreview.cs;
// OWOptim.XmlTypes.cs holds the copy that is built. Kept out of the build (<Compile Remove> in VALLEREL.csproj).
using System.Xml.Serialization;

namespace VALLEREL
{
    public partial class OWOptim
    {
        #region Strutture
        /// <summary>
        /// XML shape of the pieces input file: a Pieces element holding one Piece per checked
        /// piece, with every value kept as text.
        /// </summary>
        [XmlType("TipiPezzi")]
        public class TipiPezzi
        {
            [XmlArray("Pieces")]
            [XmlArrayItem("Piece", typeof(Piece))]
            public Piece[] pezzi;
        }
        [XmlType("Piece")]
        public class Piece
        {
            public string Id;
            public string Pos;
            public string DimX;
            public string DimY;
            public string Qty;
            public string Rotation;
            public string ShapeName;
            public string Descr;
            public string Customer;
            public string Order;
            public string Rack;
            public string NODETYPE;
            public string LINK;
        }
        #endregion
    }
}
