/*
 * Holds a machine's info and its mode, cycle, zeroed and error state, and turns state changes,
 * production requests, progress reports and messages into events. Status setters raise
 * OnStatusChanged only when the value really changes, each time with a new MachineStatus snapshot.
 * StartProduction, CancelProduction and StopProduction relay requests to their listeners.
 * ProductionStarted, ProductionStopped and ProductionEnd report through OnProductionProgess, while
 * PartStarted and PartEnded report through OnPartProgess. Every raise is skipped when nobody
 * listens.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics;
using NetDriverObjects;

namespace MachineInterface
{
	public class MachineImpl : IMachine, IMachineServer
	{
		// Info
		IMachineInfo info = null;

		// Current Status
		MachineMode mode = MachineMode.Remote;
		/// <summary>
		/// The initial state is Remote, Run, zeroed and without error. The constructor raises no
		/// status event for it.
		/// </summary>
		CycleMode cycle = CycleMode.Run;
		bool zeroed = true;
		bool error = false;

		public MachineImpl(MachineInfo info)
		{
			Info = info;
		}

		// Event handling
		#region Status event

		StatusHandler onStatusChanged;

		/// <summary>
		/// This is protected so derived classes can report status. It reads the four fields at the
		/// moment of the call.
		/// </summary>
		protected void FireStatusChanged()
		{
			if (null != onStatusChanged)
                onStatusChanged (new MachineStatus (mode, cycle, zeroed, error));
		}

		public event StatusHandler OnStatusChanged
		{
			// MethodImplOptions.Synchronized on an instance member locks on this object, so adds
			// and removes run one at a time.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onStatusChanged += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onStatusChanged -= value;
			}

		}

		#endregion

			#region Message event
	
		MessageHandler onMessage;

		public event MessageHandler OnMessage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onMessage += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onMessage -= value;
			}

		}


		#endregion

		#region Interfaz

		public IMachineInfo Info
		{
			get { return info; }
			set { info = value; }
		}

		public MachineMode Mode
		{
			get { return mode; }
			set
			{
				// The equality check keeps repeated writes quiet: setting Remote while the mode is
				// already Remote raises nothing.
				if (mode != value)
				{ 
					mode = value;
					FireStatusChanged();
				}
			}
		}

		public CycleMode Cycle
		{
			get { return cycle; }
			set
			{
				if (cycle != value)
				{
					cycle = value;
					FireStatusChanged();
				}
			}

		}

		public bool Zeroed
		{
			get { return zeroed; }
			set 
			{
				if (zeroed != value)
				{
					zeroed = value;
					FireStatusChanged();
				}
			}

		}

		public bool Error
		{
			get { return error; }
			set 
			{
				if (error != value)
				{
					error = value;
					FireStatusChanged();
				}
			}

		}

		#region Production event

		ProductionProgressHandler onProductionProgess;

		public event ProductionProgressHandler OnProductionProgess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onProductionProgess += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onProductionProgess -= value;
			}

		}

		#endregion

			#region Part Event

		ProductionProgressHandler onPartProgess;

		protected void FirePartProgress(ProductionData productionData )
		{
			// The assert runs only in debug builds. In a release build a null argument is passed
			// on to listeners.
			Debug.Assert (null != productionData);
			// C# v2.0
			if (null != onPartProgess)
				onPartProgess (productionData);

		}

		public event ProductionProgressHandler OnPartProgess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onPartProgess += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onPartProgess -= value;
			}

		}

		#endregion

			#region Operation event methods

		ProductionStartHandler onProductionStart;

		/// <summary>
		/// This starts nothing itself. It hands the ids and the opaque data to OnProductionStart
		/// listeners, and does nothing when there are none.
		/// </summary>
		public void StartProduction(long idProduction, long idPart, object data)
		{
			// C# v2.0
			if (null != onProductionStart)
				onProductionStart (idProduction, idPart, data);
		}

		public event ProductionStartHandler OnProductionStart
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onProductionStart += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onProductionStart -= value;
			}

		}

		ProductionCancelHandler onProductionCancel;

		public void CancelProduction(long idProduction)
		{
			// C# v2.0
			if (null != onProductionCancel)
				onProductionCancel (idProduction);
		}

		public event ProductionCancelHandler OnProductionCancel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onProductionCancel += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onProductionCancel -= value;
			}

		}

		ProductionStopHandler onProductionStop;

		public void StopProduction()
		{
			// C# v2.0
			if (null != onProductionStop)
				onProductionStop ();
		}

		public event ProductionStopHandler OnProductionStop
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onProductionStop += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onProductionStop -= value;
			}

		}

		/// <summary>
		/// Production-level progress carries only the production id and a ProductionStatus. Part
		/// progress, by contrast, uses the three-argument ProductionData.
		/// </summary>
		public void ProductionStarted (long idProduction)
		{
			// C# v2.0
			if (null != onProductionProgess)
				onProductionProgess (new ProductionData(idProduction, ProductionStatus.Started));
		}

		public void ProductionStopped (long idProduction)
		{
			// C# v2.0
			if (null != onProductionProgess)
				onProductionProgess (new ProductionData(idProduction, ProductionStatus.Stopped));
		}

		public void ProductionEnd (long idProduction)
		{
			// C# v2.0
			if (null != onProductionProgess)
				onProductionProgess (new ProductionData(idProduction, ProductionStatus.Ended));
		}

		/// <summary>
		/// Part events go to OnPartProgess, not OnProductionProgess, so the two kinds of listener
		/// stay separate.
		/// </summary>
		public void PartStarted (long idProduction, long idPart)
		{
			FirePartProgress (new ProductionData (idProduction, idPart, PartStatus.Started));
		}

		public void PartEnded (long idProduction, long idPart)
		{
			FirePartProgress (new ProductionData (idProduction, idPart, PartStatus.Ended));
		}

		#endregion

		/// <summary>
		/// Forwards the message object unchanged to OnMessage listeners. With no listeners, the
		/// message is dropped.
		/// </summary>
		public void AddMessage(MachineMessage message)
		{
			if (null != onMessage)
				onMessage (message);
		}
		#endregion
	}
}
