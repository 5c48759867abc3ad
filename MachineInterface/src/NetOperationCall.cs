/*
 * Tracks one network operation identified by a code. Callers block on WaitEnd or subscribe to
 * Finish, and the client completes the operation by calling OperationEnd with the result.
 */
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;

namespace MachineInterface
{
	/// <summary>
	/// Summary description for NetOperationCall.
	/// </summary>
	public class NetOperationCall : IOpCall
	{
		#region State data

		long operationCode;
		MachineClient netClient = null;
		/// <summary>
		/// A manual reset event, so once it is signalled it stays set and every later WaitEnd
		/// returns the result at once.
		/// </summary>
		ManualResetEvent end = null;
		IOpResult result = null;
		#endregion

		public NetOperationCall(long operationCode, MachineClient netClient)
		{
			Debug.Assert(0 != operationCode);
			Debug.Assert(null != netClient);

			this.operationCode = operationCode;
			this.netClient = netClient;
			end = new ManualResetEvent(false);
		}

		#region Inherited interface IOpCall

		public long OperationCode
		{
			get	{ return operationCode;}
		}

		public void Cancel()
		{
			Debug.Assert(null != netClient);

			netClient.CancelOperation(this);
		}

		public IOpResult WaitEnd(int timeout)
		{
			Debug.Assert(null != netClient);

			// Returns null on timeout, so null means the operation has not finished yet rather
			// than that it produced an empty result.
			if (!end.WaitOne(timeout, true))
				return null;

			return result;
		}
		#endregion

		#region Local stuff

		public IOpResult Result
		{
			get { return result; }
		}

		ResultHandler onFinish;

		public event ResultHandler Finish
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onFinish += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onFinish -= value;
			}
		}

		public void OperationEnd(IOpResult result)
		{
			// The result is stored before the event is set, so a woken waiter reads the result and
			// not null.
			this.result = result;

			// leave waiting and fire notification
			end.Set();

			// C#v2.0
			if (null != onFinish)
				onFinish (new OpResultEventArgs (this));
		}
		#endregion
	}
}
