/*
 * Contract for a packet that carries an ack flag and the code it acknowledges.
 */
namespace NetDriverObjects
{
	public interface IAckPacket
	{
		bool Ack { get; set; }
		ushort CodeAcked { get; set; }
	}
}
