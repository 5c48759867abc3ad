namespace MachineInterface.MonolichicCut
{
	/// <summary>
	/// Client side of a monolithic cut machine.
	/// </summary>
	public interface IMonolithicCut
	{
	}
}
