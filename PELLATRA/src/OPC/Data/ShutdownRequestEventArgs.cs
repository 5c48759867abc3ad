using System;

namespace OPC.Data
{
	/// <summary>
	///  ShutdownRequestEventArgs holds reason string passed from server.
	/// </summary>
	public class ShutdownRequestEventArgs: System.EventArgs 
	{
		/// <summary>
		/// The reason text the server gives with its shutdown notice.
		/// </summary>
		public string shutdownReason;
		public ShutdownRequestEventArgs(string shutdownReasonp)
		{
			this.shutdownReason = shutdownReasonp;
		}
	}
}
