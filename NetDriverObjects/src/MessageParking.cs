/*
 * Keeps a thread-safe list of pending IMessage objects, and every operation locks the instance. A
 * received packet is matched through GetWaitingMessages, which returns a new list of the messages
 * whose IsWaiting accepts it, so callers can walk that list outside the lock.
 */
using System;
using System.Collections.Generic;

namespace NetDriverObjects
{
	public class MessageParking
	{
		private List<IMessage> messages = new List<IMessage>();

		public void Add(IMessage message)
		{
			lock (this)
			{
				messages.Add(message);
			}
		}

		public void Clear()
		{
			lock (this)
			{
				messages.Clear();
			}
		}

		public void RemoveMessage(IMessage message)
		{
			lock (this)
			{
				messages.Remove(message);
			}
		}
		public void RemoveMessageType(Type type)
		{
			lock (this)
			{
				// Only the first message whose exact runtime type equals the given type is
				// removed; subclasses do not match.
				for (int i = 0; i < messages.Count; i++)
					if (messages[i].GetType() == type) { messages.RemoveAt(i); return; }
			}
		}
		public bool CheckMessageType(Type type)
		{
			lock (this)
			{
				for (int i = 0; i < messages.Count; i++)
					if (messages[i].GetType() == type) return true;
				return false;
			}
		}
		public List<IMessage> GetWaitingMessages(NetDriver netDriver, Packet packet)
		{
			lock (this)
			{
				List<IMessage> result = new List<IMessage>();
				foreach (IMessage message in messages)
				{
					if (message.IsWaiting(netDriver, packet)) result.Add(message);
				}
				return result;
			}
		}
	}
}
