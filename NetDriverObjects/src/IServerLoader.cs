/*
 * Contract for an object that can be started and stopped.
 */
namespace NetDriverObjects
{
	public interface IServerLoader
	{
		void Start();
		void Stop();
	}
}
