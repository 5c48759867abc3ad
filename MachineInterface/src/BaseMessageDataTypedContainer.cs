/*
 * Extends the container by routing the message's received data to a typed handler: packets that
 * aren't TData are dropped, and the rest go to BasePacketManager when one is set.
 */
namespace MachineInterface
{
    public class BaseMessageDataTypedContainer<TMessage, TData> : BaseMessageContainer<TMessage> where TMessage : NetDriverObjects.IBasicCommandWithAckAndDataMessageDelegators
    {
        public delegate void BasePacketManageHandler(TData ncPacket);
        public BasePacketManageHandler BasePacketManager = null;
        public BaseMessageDataTypedContainer(TMessage message) : base(message)
        {
            this.message.DataReceivedManager = delegate(NetDriverObjects.UserPacket userPacket)
            {
                if (!(userPacket is TData)) return;
                if (null != this.BasePacketManager) this.BasePacketManager((TData)(object)userPacket);
            };
        }
    }
}
