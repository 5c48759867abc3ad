/*
 * Contract exposing a driver's channel, plus its IP and port as strings.
 */
namespace NetDriverObjects
{
	public interface INetDriverDiagInfo
	{
		ushort Channel { get; set; }
		string Ip { get; set; }
		string Port { get; set; }
	}
}
