/*
 * Wraps a message and, on construction, replaces its acknowledge-received and exception handlers
 * with empty delegates, so those notifications are ignored for every contained message.
 */
namespace MachineInterface
{
    public class BaseMessageContainer<TMessage> where TMessage : NetDriverObjects.IBasicCommandWithAckAndDataMessageDelegators
    {
        protected TMessage message = default(TMessage); public BaseMessageContainer(TMessage message)
        {
            this.message = message;
            this.message.AcknowledgeReceivedManager = delegate(NetDriverObjects.UserPacket userPacket) { };
            this.message.NetDriverExceptionManager = delegate(NetDriverObjects.NetDriverException netDriverException) { };
        }
    }
}
