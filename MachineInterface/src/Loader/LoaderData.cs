/*
 * Carries a snapshot of the loader state: whether glass is present, how many sheets remain on the
 * current pack and how many packets remain on the rack. LoaderImpl builds one for each
 * notification, and LoaderPacket writes and reads it.
 */
using System;

namespace MachineInterface.Loader
{
	/// <summary>
	/// Summary description for LoaderData.
	/// </summary>
	public class LoaderData
	{
		private bool glassPresence;
		private int sheetAvailableOnPack;
		private int packetsAvailableOnRack;

		public LoaderData()
		{
		}

		/// <summary>
		/// Counts are stored exactly as given, with no range check, so negative values pass through
		/// unchanged.
		/// </summary>
		public LoaderData(bool glassPresence, int sheetAvailableOnPack, int packetsAvailableOnRack)
		{
			this.glassPresence = glassPresence;
			this.sheetAvailableOnPack = sheetAvailableOnPack;
			this.packetsAvailableOnRack = packetsAvailableOnRack;
		}


		public bool GlassPresence
		{
			get { return glassPresence; }
			set { glassPresence = value; }
		}

		public int SheetAvailableOnPack
		{
			get { return sheetAvailableOnPack; }
			set { sheetAvailableOnPack = value; }
		}

		public int PacketsAvailableOnRack
		{
			get { return packetsAvailableOnRack; }
			set { packetsAvailableOnRack = value; }
		}

		public override string ToString()
		{
			return String.Format("Glass presence: {0}, Sheet available: {1}, Packet available: {2}",
				glassPresence,
				sheetAvailableOnPack,
				packetsAvailableOnRack);
		}
	}
}
