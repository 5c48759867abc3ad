namespace NetDriverObjects
{
	public partial class Packet
	{
		/// <summary>
		/// Header type of a packet; the values meet the top-level PacketType that NetDriver and
		/// NetServer compare against (LogRequest = Log, NCPacket = User).
		/// </summary>
		public enum PacketType
		{
			WatchDog = 0,
			LogRequest = 1,
			ServerStatus = 2,
			NCPacket = 3,
			EmptyPacket = 4
		}
	}
}
