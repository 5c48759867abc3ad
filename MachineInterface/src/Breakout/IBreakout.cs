namespace MachineInterface.Breakout
{
	/// <summary>
	/// Client side of a breakout machine.
	/// </summary>
	public interface IBreakout
	{
	}
}
