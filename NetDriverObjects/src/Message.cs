/*
 * Base message that holds endEvent, which a receiving thread sets to release the sender blocked in
 * WaitEnd.
 */
using System.Threading;

namespace NetDriverObjects
{
    public abstract class Message : IMessage
    {
        /// <summary>
        /// As an AutoResetEvent, a Set that comes before the wait is kept until one wait consumes
        /// it.
        /// </summary>
        protected AutoResetEvent endEvent = new AutoResetEvent(false);

        public abstract bool IsWorkFinished { get; }

        public virtual bool IsWaiting(NetDriver netDriver, Packet packet)
        {
            return false;
        }

        public virtual bool ManagePacketReceived(NetDriver netDriver, Packet packet)
        {
            return true;
        }

        public virtual Packet GetPacketToSend()
        {
            return null;
        }

        public virtual bool WaitEnd(int timeout, WaitHandle externalEnd)
        {
            // 258 is WaitHandle.WaitTimeout; a signal on either endEvent or the external handle
            // returns true.
            if (WaitHandle.WaitAny(new WaitHandle[] { endEvent, externalEnd }, timeout, true) == 258)
                return false;
            return true;
        }
    }
}
