/*
 * Exception type for machine errors, offering the three standard exception constructors and
 * nothing more.
 */
using System;

namespace MachineInterface
{
	public class MachineException : Exception
	{
		public MachineException()
			: base()
		{
		}

		public MachineException(string message)
			: base(message)
		{
		}

		public MachineException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
