/*
 * A snapshot of the machine's mode, cycle, zeroed and error flags, as raised by MachineImpl on a
 * status change and carried by MachineStatusPacket.
 */
using System;

namespace MachineInterface
{
	/// <summary>
	/// Summary description for MachineStatus.
	/// </summary>
	public class MachineStatus
	{
		MachineMode mode;
		CycleMode cycle;
		bool zeroed;
		bool error;

		public MachineStatus()
		{
		}


		/// <summary>
		/// MachineImpl creates a new instance for every notification, so a listener can keep one
		/// without later state changes altering it.
		/// </summary>
		public MachineStatus(MachineMode mode, CycleMode cycle, bool zeroed, bool error)
		{
			this.mode = mode;
			this.cycle = cycle;
			this.zeroed = zeroed;
			this.error = error;
		}

		public MachineMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		public CycleMode Cycle
		{
			get { return cycle; }
			set { cycle = value; }
		}

		public bool Zeroed
		{
			get { return zeroed; }
			set { zeroed = value; }
		}

		public bool Error
		{
			get { return error; }
			set { error = value; }
		}

		public override string ToString()
		{
			return String.Format("Mode:{0}, Cycle:{1}, Zeroed:{2}, Error:{3}", mode, cycle, zeroed, error);
		}
	}
}
