/*
 * Defines the XML shapes that XmlSerializer reads and writes; none of the code has logic of its
 * own. Each of the five root classes (RootOrders, RootStocks, RootPieces, RootSheets,
 * RootOptimizations) holds one public array of records. An Order nests its pieces, and a Material
 * its sheets, in an untyped ArrayList that attributes bind to Piece or Sheet. On reading, objects
 * are built through parameterless constructors and filled through setters; on writing, the getters
 * supply each element, named after its property unless an attribute renames it.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Priteno.Interop.OW
{
	/// <summary>
	/// Each public property becomes a child element named after the property; the private fields
	/// behind the properties are not serialized themselves.
	/// </summary>
	public class Order
	{
		private int idOrder;
		private string descr;
		private int material;
		/// <summary>
		/// Being a value type, Date is always written, even at its default value. If the element is
		/// missing on read, the field keeps DateTime.MinValue.
		/// </summary>
		private DateTime date;
		private string status;
		private ArrayList pieces;

        public int ID
        {
            get { return idOrder; }
            set { idOrder = value; }
        }

        public string Description
        {
            get { return descr; }
            set { descr = value; }
        }

        public int Material
        {
            get { return material; }
            set { material = value; }
        }

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// ArrayList carries no element type, so XmlArrayItem tells the serializer that every entry
        /// is a Piece, written as Piece inside a Pieces wrapper. If the list is left null, the
        /// wrapper is omitted on write.
        /// </summary>
        [XmlArray("Pieces")]
        [XmlArrayItem ("Piece", typeof(Piece))]
        public ArrayList Pieces
        {
            get { return pieces; }
            set { pieces = value; }
        }

        /// <summary>
        /// Costruttore classe Order
        /// </summary>

        public Order()
        {
        }
	}

	/// <summary>
	/// This root has no Namespace, so the Order and nested Piece elements in it are unqualified,
	/// unlike the Piece elements under RootPieces. IsNullable=false means a null root is not
	/// written as an xsi:nil element.
	/// </summary>
	[XmlRoot("RootOrders", IsNullable=false)] 

	public class OrdersS
	{
		/// <summary>
		/// The XML name comes from the attribute, not from the field. Items take the default name
		/// Order from their type, so the document reads RootOrders/Orders/Order.
		/// </summary>
		[XmlArray("Orders")]  
		public Order [] Orders;
	}
}
namespace Priteno.Interop.OW
{
    /// <summary>
    /// Has no explicit constructor; the compiler's public parameterless one is what XmlSerializer
    /// uses. The sheet list stays null until a setter or the deserializer assigns it.
    /// </summary>
    public class Material
    {
        private int Ident;
        private string materialName;
        private int materialType;
        private double RX1;
        private double RX2;
        private double RY1;
        private double RY2;
        private double maxTravX;
        private double maxTravY;
        private double minDist;
        private ArrayList sheet;

        public int ID
        {
            get { return Ident; }
            set { Ident = value; }
        }

        public string MaterialName
        {
            get { return materialName; }
            set { materialName = value; }
        }

        public int MaterialType
        {
            get { return materialType; }
            set { materialType = value; }
        }

        /// <summary>
        /// The element is named RifilX1 after the property, not RX1 after the field; the same
        /// applies to the other three RifilXn/RifilYn properties.
        /// </summary>
        public double RifilX1
        {
            get { return RX1; }
            set { RX1 = value; }
        }

        public double RifilX2
        {
            get { return RX2; }
            set { RX2 = value; }
        }

        public double RifilY1
        {
            get { return RY1; }
            set { RY1 = value; }
        }

        public double RifilY2
        {
            get { return RY2; }
            set { RY2 = value; }
        }

        public double MaxTravX
        {
            get { return maxTravX; }
            set { maxTravX = value; }
        }

        public double MaxTravY
        {
            get { return maxTravY; }
            set { maxTravY = value; }
        }

        public double MinDistance
        {
            get { return minDist; }
            set { minDist = value; }
        }

        /// <summary>
        /// Written as a Sheets wrapper with one Sheet item per entry; the property name Sheet
        /// itself does not appear in the XML.
        /// </summary>
        [XmlArray("Sheets")]
        [XmlArrayItem("Sheet", typeof(Sheet))]
        public ArrayList Sheet
        {
            get { return sheet; }
            set { sheet = value; }
        }
    }
}
namespace Priteno.Interop.OW
{
	/// <summary>
	/// The field name Stocks never reaches the XML: the array is written as Materials, with one
	/// Material item per entry.
	/// </summary>
	[XmlRoot ("RootStocks" ,IsNullable = false)] 
	public class StockS
	{
		[XmlArray("Materials")]  
		public Material [] Stocks;
	}
}
namespace Priteno.Interop.OW
{
	/// <summary>
	/// Every numeric property is a long and is always written, with 0 for unset values. On read,
	/// element names must match exactly, including the upper-case NODETYPE and LINK.
	/// </summary>
	public class Piece
	{
        private long nodetype;
        private long link;
        private long pos;
        private long dimx;
        private long dimy;
        private long qty;
        private long rotation;
		private string shapename;
        private string descr;
        private string customer;
        private string order;

        public long NODETYPE
        {
            get { return nodetype; }
            set { nodetype = value; }
        }

        public long LINK
        {
            get { return link; }
            set { link = value; }
        }

        public long Pos
        {
            get { return pos; }
            set { pos = value; }
        }

        public long DimX
        {
            get { return dimx; }
            set { dimx = value; }
        }

        public long DimY
        {
            get { return dimy; }
            set { dimy = value; }
        }

        public long Qty
        {
            get { return qty; }
            set { qty = value; }
        }

        public long Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public string ShapeName
        {
            get { return shapename; }
            set { shapename = value; }
        }

        public string Descr
        {
            get { return descr; }
            set { descr = value; }
        }

        public string Customer
        {
            get { return customer; }
            set { customer = value; }
        }

        /// <summary>
        /// A plain string holding the text of the Order element; it is not a reference to an Order
        /// object.
        /// </summary>
        public string Order
        {
            get { return order; }
            set { order = value; }
        }
        /// <summary>
        /// Costruttore classe Piece
        /// </summary>
        public Piece ()
		{
        }
	 }
    /// <summary>
    /// Unlike RootOrders, this root carries a Namespace, and the Pieces and Piece elements under it
    /// inherit that namespace as their default. A reader that expects unqualified elements would
    /// not match them.
    /// </summary>
    [XmlRoot("RootPieces", Namespace = "http://www.vendor.example", IsNullable = false)]
    public class PieceS
    {
        [XmlArray("Pieces")]
        public Piece[] Pieces;
    }
}
namespace Priteno.Interop.OW
{
    /// <summary>
    /// Has the same numeric layout as Piece, plus Id and MaterialType, and serializes the same way.
    /// </summary>
    public class Sheet
    {
        private string materialType;
        private long nodeType;
        private long id;
        private long link;
        private long pos;
        private long dimx;
        private long dimy;
        private long qty;
        private long rotation;

        /// <summary>
        /// Here MaterialType is a string, while Material and Optimization declare it as int and
        /// long, so values do not map across types without conversion.
        /// </summary>
        public string MaterialType
        {
            get { return materialType; }
            set { materialType = value; }
        }

        public long NODETYPE
        {
            get { return nodeType; }
            set { nodeType = value; }
        }

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        public long LINK
        {
            get { return link; }
            set { link = value; }
        }

        public long Pos
        {
            get { return pos; }
            set { pos = value; }
        }

        public long DimX
        {
            get { return dimx; }
            set { dimx = value; }
        }

        public long DimY
        {
            get { return dimy; }
            set { dimy = value; }
        }

        public long Qty
        {
            get { return qty; }
            set { qty = value; }
        }

        public long Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }
	}


    /// <summary>
    /// Shares its namespace with RootPieces and RootOptimizations; the Sheet items inherit it.
    /// </summary>
    [XmlRoot("RootSheets", Namespace = "http://www.vendor.example", IsNullable = false)]
    public class SheetS
    {
        [XmlArray("Sheets")]
        public Sheet[] Sheets;
    }
}
namespace Priteno.Interop.OW
{
	/// <summary>
	/// One record per optimization. The fields are grouped into regions labelled as program input
	/// and program output, but both groups serialize the same way.
	/// </summary>
	public class Optimization
	{
		#region variabili input programma
		private long link;
		private long nodetype;
		
		
		private string name;
		private string pathoutputottimizzazione;
		
		private int maxcutlevel;
		private int dm;
		private int maxtravx;
		private int maxtravy;
		
		private int typeoptimization;

		private string materialname;
		private long materialtype;
		
		private long rx1;
		private long ry1;
		private long rx2;
		private long ry2;
        #endregion

        #region variabili output programma
        /// <summary>
        /// These fields reach the XML only through the upper-case properties below, so the element
        /// names are FLAGPRIORITA, NALG and so on.
        /// </summary>
        private int FlagPriorita;
        private int FlagPreferenza;
        private int FlagRaggruppa;
        private int FlagUsaPStandard;
        private int FlagOttCavalletti;
        private int FlagNMaxFormati;
        private int NAlg;
        #endregion

        #region variabili input programma
        public long LINK
		{
			get {return link;}
			set { link=value;}
			
		}
		public long NODETYPE
		{
			get {return nodetype;}
			set { nodetype=value;}		
		}	
		public string Name
		{
			get {return name;}
			set { name = value;}
		}
		
		/// <summary>
		/// When the path is null, an empty element marked xsi:nil="true" is written instead of
		/// being dropped. Null values of Name and MaterialName are simply omitted.
		/// </summary>
		[XmlElement(IsNullable=true)]
		public string PathOutputOttimizzazione
		{
			get {return pathoutputottimizzazione;}
			set { pathoutputottimizzazione = value;}
		}
		public int MaxCutLevel
		{
			get {return maxcutlevel;}
			set { maxcutlevel = value;}
		}
		public int DM
		{
			get {return dm;}
			set {dm = value; }
		}
		
		public int MaxTravX
		{
			get {return maxtravx;}
			set {maxtravx = value; }
		}
		
		public int MaxTravY
		{
			get {return maxtravy;}
			set {maxtravy = value; }
		}
		
		public int TypeOptimization
		{
			get {return typeoptimization;}
			set {typeoptimization = value; }
		}
		public string MaterialName
		{
			get{return materialname;}
			set{materialname = value;}
		}
		public long MaterialType
		{
			get{return materialtype;}
			set{materialtype = value;}
		}
		public long RX1
		{
			get {return rx1;}
			set {rx1 = value;}
		}
		public long RY1
		{
			get {return ry1;}
			set {ry1 = value;}
		}
		public long RX2
		{
			get {return rx2;}
			set {rx2 = value;}
		}
		public long RY2
		{
			get {return ry2;}
			set {ry2 = value;}
		}
        #endregion

        #region variabili output programma
        public int FLAGPRIORITA
		{
			get {return FlagPriorita;}
			set {FlagPriorita = value;}
		}
		public int FLAGPREFERENZA
		{
			get {return FlagPreferenza;}
			set {FlagPreferenza = value;}
		}
		public int FLAGRAGGRUPPA
		{
			get {return FlagRaggruppa;}
			set {FlagRaggruppa = value;}
		}
		public int FLAGUSAPSTANDARD
		{
			get {return FlagUsaPStandard;}
			set {FlagUsaPStandard = value;}
		}
		public int FLAGOTTCAVALLETTI
		{
			get {return FlagOttCavalletti;}
			set {FlagOttCavalletti = value;}
		}
		public int FLAGNMAXFORMATI
		{
			get {return FlagNMaxFormati;}
			set {FlagNMaxFormati = value;}
		}
		public int NALG
		{
			get {return NAlg;}
			set {NAlg = value;}
		}
        #endregion
		//
		// Costruttore classe Ottimizzazione
		//
		public Optimization ()
		{
		}
	 }
}
namespace Priteno.Interop.OW
{
	/// <summary>
	/// Items take the default name Optimization from their type inside the Optimizations wrapper,
	/// and they inherit the root's namespace.
	/// </summary>
	[XmlRoot("RootOptimizations", Namespace = "http://www.vendor.example", IsNullable = false)]
	public class OptimizationS
	{
		[XmlArray("Optimizations")]  
		public Optimization [] Optimizations;
	}
}
