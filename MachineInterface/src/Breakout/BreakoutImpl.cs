/*
 * Breakout machine that reports a finished part by raising part progress with an Ended status and
 * the part's data.
 */
using System.Windows.Forms;

namespace MachineInterface.Breakout
{
	public class BreakoutImpl : MachineImpl, IMachineServer, IBreakoutServer
	{
		public BreakoutImpl(MachineInfo info) : base(info)
		{
		}

		#region IMachine Members

		public void PartEnded(long idProduction, long idPart, PartData data)
		{
			FirePartProgress(new ProductionData(idProduction, idPart, PartStatus.Ended, data));
		}

		#endregion
	}
}
