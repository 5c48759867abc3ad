/*
 * Keeps a per-channel table of diagnostic records for the drivers connected to a NetServer, fed by
 * the server's accept and reset events. Attach subscribes to a server, detaching from any earlier
 * one first, and Detach unsubscribes. On accept, a new T is filled with the driver's channel and
 * remote IP and port, then added under that channel; on reset the entry is removed. Each change
 * runs under a lock on the dictionary and raises ConnectedDriversChanged and TraceInfoChanged
 * while the lock is held.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Diagnostics;
using System.Runtime.CompilerServices;


namespace NetDriverObjects
{
	public class NetServerDiagInfo<T> where T : INetDriverDiagInfo, new()
	{
		public delegate void ConnectedDriversChangedHandler();
		public event ConnectedDriversChangedHandler ConnectedDriversChanged;
		
		public delegate void TraceInfoChangedHandler( string info );
		public event TraceInfoChangedHandler TraceInfoChanged;

		protected NetServer netServer = null;
		/// <summary>
		/// Keyed by driver channel, so channels must be unique among connected drivers; this
		/// dictionary object is also the lock used by every change in this class.
		/// </summary>
		protected Dictionary<ushort, INetDriverDiagInfo> connectedDrivers
					= new Dictionary<ushort, INetDriverDiagInfo>();

		/// <summary>
		/// Returns the live dictionary, not a copy; code that enumerates it while events can fire
		/// needs to lock it as the handlers do.
		/// </summary>
		public Dictionary<ushort, INetDriverDiagInfo> ConnectedDrivers
		{
			get
			{
				return connectedDrivers;
			}
		}

		public NetServerDiagInfo()
		{
		}
		public virtual void Attach( NetServer netServer )
		{
			if ( this.netServer != null )
				Detach();
			this.netServer = netServer;
			this.netServer.OnAcceptNetDriver += new NetServer.OnAcceptNetDriverHandler( NetServer_OnAcceptNetDriver );
			this.netServer.OnResetNetDriver += new NetServer.OnResetNetDriverHandler( NetServer_OnResetNetDriver );
		}
		public virtual void Detach()
		{
			if ( netServer == null )
				return;
			// Removing with a new delegate works because delegates compare equal by target and
			// method.
			netServer.OnAcceptNetDriver -= new NetServer.OnAcceptNetDriverHandler( NetServer_OnAcceptNetDriver );
			netServer.OnResetNetDriver -= new NetServer.OnResetNetDriverHandler( NetServer_OnResetNetDriver );
			netServer = null;
		}

		void NetServer_OnAcceptNetDriver( NetServer sender, NetDriver netDriver )
		{
			// Read from the live socket at accept time; the reset handler instead receives the
			// endpoint as a parameter.
			string ip = ((IPEndPoint)netDriver.TcpClient.Client.RemoteEndPoint).Address.ToString();
			string port = ((IPEndPoint)netDriver.TcpClient.Client.RemoteEndPoint).Port.ToString();
			T diagInfo = new T();
			// T must support interface INetDriverDiagInfo
			// to read string fields only
			INetDriverDiagInfo diagInfoInterface = (INetDriverDiagInfo)diagInfo;
			Debug.Assert( diagInfoInterface != null );

			diagInfoInterface.Channel = netDriver.Channel;
			diagInfoInterface.Ip = ip;
			diagInfoInterface.Port = port;

			lock ( connectedDrivers )
			{
				Debug.Assert( connectedDrivers.ContainsKey( netDriver.Channel ) == false );
				connectedDrivers.Add( netDriver.Channel, diagInfoInterface );
				RaiseConnectedDriversChangedEvent();
				TraceInformation( String.Format( "Established connection on : IP={0}, Port={1}", diagInfoInterface.Ip, diagInfoInterface.Port ) );
			}
		}
		void NetServer_OnResetNetDriver( NetServer sender, NetDriver netDriver, IPEndPoint ipEndPoint )
		{
			lock ( connectedDrivers )
			{
				Debug.Assert( connectedDrivers.ContainsKey( netDriver.Channel ) == true );
				connectedDrivers.Remove( netDriver.Channel );
				RaiseConnectedDriversChangedEvent();
				TraceInformation( String.Format( "Reset connection on : IP={0}, Port={1}", ipEndPoint.Address.ToString(), ipEndPoint.Port.ToString() ) );
			}
		}

		protected void RaiseConnectedDriversChangedEvent()
		{
			// Monitor locks are re-entrant, so this nested lock does not block the handlers that
			// already hold it; subscribers run inside the lock.
			lock ( connectedDrivers )
			{
				if ( ConnectedDriversChanged != null )
					ConnectedDriversChanged();
			}
		}
		protected void TraceInformation(string info)
		{
			if ( TraceInfoChanged != null )
				TraceInfoChanged( info );
		}
	}

	public class NetDriverDiagInfo : INetDriverDiagInfo
	{
		private UInt16 channel = 0;
		private string ip = String.Empty;
		private string port = String.Empty;

		public NetDriverDiagInfo()
		{}

		#region INetDriverDiagInfo Members

		public UInt16 Channel
		{
			get
			{
				return channel;
			}
			set
			{
				channel = value;
			}
		}
		public string Ip
		{
			get
			{
				return ip;
			}
			set
			{
				ip = value;
			}
		}
		public string Port
		{
			get
			{
				return port;
			}
			set
			{
				port = value;
			}
		}

		#endregion
	}
}
