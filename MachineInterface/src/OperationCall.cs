/*
 * Gives each operation call a process-wide increasing code and provides two local kinds of call.
 * One is atomic and has its result assigned directly. The other shows a countdown dialog and
 * reports OK or canceled to Finish listeners.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MachineInterface
{
	/// <summary>
	/// Summary description for OperationCall.
	/// </summary>
	public class OperationCall
	{
		long operationCode;
		/// <summary>
		/// Shared by all subclasses, so the first call of any kind gets code 1, the next gets 2,
		/// and so on.
		/// </summary>
		static long newOperationCode = 1;

		public long OperationCode
		{
			get { return operationCode; }
		}

		public OperationCall()
		{
			operationCode = newOperationCode ++;
		}
	}

	public class AtomicOpCall : OperationCall, IOpCall
	{
		public IOpResult result;

		#region Inherited interface IOpCall

		public void Cancel()
		{
			// AtomicOperation, no cancel
		}

		/// <summary>
		/// Callers must read Result instead, because waiting always throws.
		/// </summary>
		public IOpResult WaitEnd(int timeout)
		{
			// AtomicOperation, no wait
			throw new System.Exception("The method or operation is not implemented.");
		}

		public IOpResult Result
		{
			get { return result; }
			set { result = value;}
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

		#endregion
	}

	public class MsgOperationCall : OperationCall, IOpCall
	{
		ResultHandler onFinish;
		CountDlg dlg = null;
		IOpResult result = null;

		public MsgOperationCall()
		{
		}

		/// <summary>
		/// Blocks while the dialog is shown modally. OK yields an Ok result and any other dialog
		/// result yields Canceled. The result is then stored, sent to Finish listeners and
		/// returned.
		/// </summary>
		public IOpResult ShowMessage( object data, long operationCode)
		{
			// Shows the count down dialog and waits until it is closed
			dlg = new CountDlg();
			dlg.data = data;
			dlg.operationCode = operationCode;

			if (DialogResult.OK == dlg.ShowDialog())
			{
				result = new OpResult(null, OpResultCode.Ok, "End !");
			}
			else
			{
				result = new OpResult(null, OpResultCode.Canceled, "Cancel !");
			}

			OperationEnd (result);
			return result;
		}

		#region Inherited interface IOpCall

		/// <summary>
		/// Before ShowMessage has created the dialog there is nothing to close, so the call does
		/// nothing.
		/// </summary>
		public void Cancel()
		{
			// removes the count down dialog
			if (null != dlg)
				dlg.ForceClose();
		}

		public IOpResult WaitEnd(int timeout)
		{
			// AtomicOperation, result by event
			throw new System.Exception("The method or operation is not implemented.");
		}

		#endregion

		#region IOpCall interface

		public IOpResult Result
		{
			get { return result; }
		}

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

		/// <summary>
		/// Ignores its argument. Listeners receive this call in the event args and read Result,
		/// which ShowMessage sets beforehand.
		/// </summary>
		public void OperationEnd(IOpResult result)
		{
			if (null != onFinish)
				onFinish (new OpResultEventArgs (this));
		}
		#endregion

	}
}
