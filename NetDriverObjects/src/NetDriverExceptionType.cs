/*
 * Kinds of failure reported by a net driver; Undefined is the default value 0.
 */
namespace NetDriverObjects
{
	public enum NetDriverExceptionType
	{
		Undefined,
		DriverNotConnected,
		Nack,
		AckNotReceived,
		Timeout
	}
}
