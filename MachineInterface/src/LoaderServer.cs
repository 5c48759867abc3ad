/*
 * Serves loader data to the client by two paths: each OnDataChanged event from the loader is
 * pushed as a LoaderPacket, and a received Loader request is answered with the current data.
 * Neither path does anything when the machine is not an ILoader. The answer reuses the request's
 * id and channel. Every other packet code is left to the base handler.
 */
using NetDriverObjects;
using System.Diagnostics;
using System.Threading;
using MachineInterface.Loader;

namespace MachineInterface
{
    public class LoaderServer:MachineServer
    {
        public override void Initialize(IMachine machine)
        {
            base.Initialize(machine);
            // The cast reads the inherited machine field after base.Initialize has run, and a
            // non-loader machine gets no data subscription.
            ILoader loader = this.machine as ILoader;
            if (null == loader) return;
            loader.OnDataChanged += new LoaderDataHandler(loader_OnDataChanged);
        }

        private void loader_OnDataChanged(LoaderData args)
        {
            Debug.Assert(null != args);
            LoaderPacket packet = new LoaderPacket(args);
            Packet p = UserPacket.GetPacket(packet);
            SendToClient(p);
        }
        public override void MachineUserPacketReceived(NetDriver sender, Packet packet, MachineUserPacket machineUserPacket)
        {
            base.MachineUserPacketReceived(sender, packet, machineUserPacket);
            // The base handler runs first for every packet, and of the codes listed only Loader
            // does anything here.
            switch ((MachinePacketCode)machineUserPacket.code)
            {
                case MachinePacketCode.Ack:
                    break;
                case MachinePacketCode.MachineInfo:
                    break;
                case MachinePacketCode.BeginOperation:
                    break;
                case MachinePacketCode.ResultOperation:
                    break;
                case MachinePacketCode.ManageOperation:
                    break;
                case MachinePacketCode.MachineStatus:
                    break;
                case MachinePacketCode.ManageProduction:
                    break;
                case MachinePacketCode.MessageData:
                    break;
                case MachinePacketCode.Loader:
                    ILoader loader = machine as ILoader;
                    if (null == loader) return;
                    LoaderPacket loaderPacket = machineUserPacket as LoaderPacket;
                    Debug.Assert(null != loaderPacket);
                    // The reply is built inside the delegate, so it carries loader.Data as read
                    // when the delegate runs, not as of the request's arrival.
                    ThreadStart ts = delegate
                    {
                        LoaderPacket answerPacket = new LoaderPacket(loader.Data);
                        // Copying the request's id and channel onto the answer lets the client
                        // pair it with its request.
                        answerPacket.id = machineUserPacket.id;
                        Packet uk = UserPacket.GetPacket(answerPacket);
                        uk.header.channel = packet.header.channel;
                        SendToClient(uk);
                    };
                    tw.Call(ts);
                    break;
                case MachinePacketCode.Last:
                    break;
            }
        }

    }



}
