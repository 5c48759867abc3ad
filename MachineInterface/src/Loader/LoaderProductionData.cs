/*
 * Plain mutable holder for a loader's rack number and sheet count, with a ToString that prints
 * both; for example, rack 2 with 10 sheets gives "Loader production data, rack: 2, sheet: 10".
 */
namespace MachineInterface.Loader
{
	public class LoaderProductionData
	{
		private int rack;
		private int sheetCount;

		//
		// Public
		//

		public LoaderProductionData( )
		{
		}

		public LoaderProductionData( int rack, int sheetCount )
		{
			this.rack       = rack;
			this.sheetCount = sheetCount;
		}

		// Rack
		public int Rack
		{
			get
			{
				return this.rack;
			}

			set
			{
				this.rack = value;
			}
		}

		// SheetCount
		public int SheetCount
		{
			get
			{
				return this.sheetCount;
			}

			set
			{
				this.sheetCount = value;
			}
		}

		// ToString
		public override string ToString( )
		{
			return string.Format( "Loader production data, rack: {0}, sheet: {1}", this.rack, this.sheetCount );
		}
	}
}
