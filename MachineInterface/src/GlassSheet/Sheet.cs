namespace GlassSheet
{
	/// <summary>
	/// Size of a glass sheet, carried by the breakout PartData.
	/// </summary>
	public class Sheet
	{
		double sizeX;
		double sizeY;
		double thickness;

		public Sheet()
		{
		}

		public Sheet(double sizeX, double sizeY, double thickness)
		{
			this.sizeX = sizeX;
			this.sizeY = sizeY;
			this.thickness = thickness;
		}

		public double SizeX
		{
			get { return sizeX; }
			set { sizeX = value; }
		}

		public double SizeY
		{
			get { return sizeY; }
			set { sizeY = value; }
		}

		public double Thickness
		{
			get { return thickness; }
			set { thickness = value; }
		}
	}
}
