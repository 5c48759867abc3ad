/*
 * Holds the identifiers of one breakout part, for its production, master glass and glass, together
 * with a Sheet built from its X and Y size and thickness, and renders them as one log line.
 */
using System;
using GlassSheet;

namespace MachineInterface.Breakout
{
	/// <summary>
	/// Summary description for PartData.
	/// </summary>
	public class PartData
	{
		long idProduction;
		long idGlass;
		long idMasterGlass;
		Sheet sheet;

		public PartData()
		{
		}

		/// <summary>
		/// The ids arrive in the order production, master glass, glass, which differs from the
		/// field order. The three sizes go straight into a new Sheet.
		/// </summary>
		public PartData(long idProduction, long idMasterGlass, long idGlass, double sizeX, double sizeY, double thickness)
		{
			this.idGlass = idGlass;
			this.idProduction = idProduction;
			this.idMasterGlass = idMasterGlass;

			sheet = new Sheet (sizeX, sizeY, thickness);
		}

		public long IdProduction
		{
			get {return idProduction;}
			set { idProduction=value; }
		}

		public long IdGlass
		{
			get {return idGlass;}
			set { idGlass=value; }
		}

		public long IdMasterGlass
		{
			get {return idMasterGlass;}
			set { idMasterGlass=value; }
		}

		public Sheet Sheet
		{
			get { return sheet; }
			set { sheet = value; }
		}

		public override string ToString()
		{
			return String.Format("Breakout part data IdProd: {0}, IdMasterGlass: {1}, IdGlass: {2} - {3}x{4}x{5}",
				idProduction,
				idMasterGlass,
				idGlass,
				sheet.SizeX,
				sheet.SizeY,
				sheet.Thickness);

		}
	}
}
