/*
 * Breakout client that adds nothing to the machine client it wraps.
 */
using NetDriverObjects;

namespace MachineInterface.Breakout
{
	public class BreakoutClient : MachineClient, IBreakout, IMachine
	{
		public BreakoutClient(MachineClient mc) : base(mc)
		{ }
	}
}
