/*
 * Nested data types for reading and writing piece lists and orders as XML through XmlSerializer,
 * plus an enum of view states private to the form. TipiPezzi wraps pieces under
 * RootPieces/Pieces/Piece, and Commessa wraps orders under RootOrders/Orders/Order. Each Order
 * carries its own Pieces/Piece list of the same Piece type. Every field is a string, so
 * dimensions, quantities and dates are kept as text and are not parsed here.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Priteno;
using ShapePreview;
using VALLEREL.Properties;
using System.Xml.Serialization;
using PRITENO_SAGOME;


namespace VALLEREL
{
    public partial class OWOptim : System.Windows.Forms.Form
    {
        /// <summary>
        /// Root type for a document holding only pieces; the XML element names come from these
        /// attributes, not from the C# field names, so files must use Pieces and Piece.
        /// </summary>
        [XmlRoot("RootPieces")]
        public class TipiPezzi
        {
            [XmlArray("Pieces")]
            [XmlArrayItem("Piece")]
            public Piece[] pezzi;

        }

        [XmlRoot("RootOrders")]
        public class Commessa
        {
            [XmlArray("Orders")]
            [XmlArrayItem("Order")]
            public Order[] ordini;

        }

        public class Order
        {
            [XmlElement(ElementName = "ID")]
            public string ID;
            [XmlElement("Description")]
            public string Description;
            [XmlElement("Material")]
            public string Material;
            [XmlElement("Date")]
            public string Date;
            [XmlElement("Status")]
            public string Status;
            /// <summary>
            /// Pieces nest inside their order; the five-argument constructor leaves this array
            /// null, and XmlSerializer writes no Pieces element for a null array.
            /// </summary>
            [XmlArray("Pieces")]
            [XmlArrayItem("Piece")]
            public Piece[] voce;
    

            /// <summary>
            /// XmlSerializer needs this parameterless constructor to create instances while
            /// reading.
            /// </summary>
            public Order() { }
            public Order(string iD, string description, string material, string date, string status)
            {
                this.ID = iD;
                this.Description = description;
                this.Material = material;
                this.Date = date;
                this.Status = status;
            }
        }
        public class Piece
        {
            [XmlElement("NODETYPE")]
            public string NODETYPE;
            [XmlElement("LINK")]
            public string LINK;
            [XmlElement("Id")]
            public string Id;
            [XmlElement("Pos")]
            public string Pos;
            [XmlElement("DimX")]
            public string DimX;
            [XmlElement("DimY")]
            public string DimY;
            [XmlElement("Qty")]
            public string Qty;
            [XmlElement("Rotation")]
            public string Rotation;
            [XmlElement("ShapeName")]
            public string ShapeName;
            [XmlElement("Descr")]
            public string Descr;
            [XmlElement("Customer")]
            public string Customer;
            /// <summary>
            /// A plain text element that only shares its name with the Order type; it is not a
            /// reference to an Order object.
            /// </summary>
            [XmlElement("Order")]
            public string Order;
            [XmlElement("Rack")]
            public string Rack;
            /// <summary>
            /// Kept for XmlSerializer, like the one in Order.
            /// </summary>
            public Piece() { }
            public Piece(string nODETYPE,string lINK, string id, string pos, string dimX, string dimY, string qty, string rotation, 
                           string shapeName, string descr, string customer, string order, string rack)
            {
                this.NODETYPE = nODETYPE;
                this.LINK = lINK;
                this.Id = id;
                this.Pos = pos;
                this.DimX = dimX;
                this.DimY = dimY;
                this.Qty = qty;
                this.Rotation = rotation;
                this.ShapeName = shapeName;
                this.Descr = descr;
                this.Customer = customer;
                this.Order = order;
                this.Rack = rack;
            }
        }

        /// <summary>
        /// Members take the values 0 to 15 in declaration order, so inserting or reordering them
        /// changes the number behind each name.
        /// </summary>
        private enum STATE_VIEW
        {
            STOCK_CLICK,
            ADD_MATERIAL,
            ADD_SHEETS,
            ORDERS_CLICK,
            ADD_ORDER,
            ADD_PIECES,
            OPTIMIZE_CLICK,
            SELECT_NODE_MATERIAL,
            SELECT_SUBNODE_SHEETS,
            SELECT_NODE_ORDER,
            SELECT_SUBNODE_PIECES,
            CONFIRM_MATERIAL, 
            CONFIRM_SHEETS, 
            CONFIRM_ORDER,
            CONFIRM_PIECES,
            DELETE_NODE
        };
    }
}
