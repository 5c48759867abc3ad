/*
 * Contract for messages held by MessageParking, which picks the ones whose IsWaiting accepts a
 * packet.
 */
namespace NetDriverObjects
{
	public interface IMessage
	{
		bool IsWaiting(NetDriver netDriver, Packet packet);
		bool ManagePacketReceived(NetDriver netDriver, Packet packet);
		bool IsWorkFinished { get; }
	}
}
