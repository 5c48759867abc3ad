/*
 * Describes one machine message with a numeric code, text, severity, creation time and sequence
 * id, and can map its code to a MachineErrorCodes value.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;

namespace MachineInterface
{
	/// <summary>
	/// Summary description for MachineMessage.
	/// </summary>
	[Serializable]
	public class MachineMessage
	{
		/// <summary>
		/// Shared by every instance: ids start at 0 and rise by one for each message built with the
		/// code constructor.
		/// </summary>
		static long seed = 0;

		long id;
		Int64 code;
		DateTime time;
		string message;
		MessageSeverity severity;


		/// <summary>
		/// Leaves the id at 0 and the time at its default. Callers such as packet decoding fill the
		/// properties afterwards.
		/// </summary>
		public MachineMessage()
		{
		}


		public MachineMessage(Int64 code, string message, MessageSeverity severity) 
		{
			this.code = code;
			this.message = message;
			this.severity = severity;
			this.time = DateTime.Now;
			this.id = seed ++;
		}

		~MachineMessage()
		{
		}

		public long Id
		{
			get { return id; }
			set { id = value; }
		}

		public Int64 Code
		{
			get { return code;  }
			set { code = value; }
		}

		public DateTime Time
		{
			get { return time;  }
			set { time = value; }
		}

		public string Message
		{
			get { return message; }
			set { message = value; }
		}

		public MessageSeverity Severity
		{
			get { return severity; }
			set { severity = value; }
		}

		public override string ToString()
		{
			return string.Format("{0} - {1} - {2} - {3} - {4} - {5}", id, time.ToString("T"), code, (MachineErrorCodes)this, severity, message);
		}

		/// <summary>
		/// Codes from -1 to 6 cast straight across, so code 3 gives value 3. Any other code, such
		/// as 7 or -2, gives GeneralFailure.
		/// </summary>
		public static explicit operator MachineErrorCodes( MachineMessage error )
		{
			if (error.Code > -2L &&
				error.Code < 7L )
					return (MachineErrorCodes)error.Code;

			return MachineErrorCodes.GeneralFailure;
		}
	}
}
