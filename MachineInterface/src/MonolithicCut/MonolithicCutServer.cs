/*
 * Machine server for the monolithic cut whose packet handling is exactly the base server's, since
 * the override only forwards.
 */
using NetDriverObjects;
using System.Windows.Forms;

namespace MachineInterface.MonolithicCut
{
	public class MonolithicCutServer : MachineServer
	{
		//
		// MachineServer
		//

        public override void MachineUserPacketReceived(NetDriver sender, Packet packet, MachineUserPacket machineUserPacket)
        {
            base.MachineUserPacketReceived(sender, packet, machineUserPacket);
        }
	}
}
