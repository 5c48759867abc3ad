/*
 * Extends the generic machine state with loader data. It notifies OnDataChanged listeners with a
 * fresh LoaderData copy every time a value is set, whether or not the value changed.
 */
using System.Runtime.CompilerServices;

namespace MachineInterface.Loader
{
	/// <summary>
	/// Summary description for LoaderImpl.
	/// </summary>
	public class LoaderImpl : MachineImpl, ILoader, ILoaderServer
	{
		// status data
		bool glassPresence = false;
		int sheetAvailableOnPack = 0;
		/// <summary>
		/// Assigning this public field directly bypasses PacketsAvailableOnRack, so no notification
		/// is raised.
		/// </summary>
		public int packetsAvailableOnRack = 0;


		public LoaderImpl(MachineInfo info) : base(info)
		{
		}
        

		#region Inherited Event

		LoaderDataHandler dataChanged;

		/// <summary>
		/// This hides the base class method of the same name, so calls inside this class raise the
		/// loader data event, not the machine status event.
		/// </summary>
		private void FireStatusChanged()
		{
			if (null != dataChanged)
				dataChanged (Data);
		}

		public event LoaderDataHandler OnDataChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				dataChanged += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				dataChanged -= value;
			}

		}

		#endregion
	
		#region ILaderServer properties

		public bool GlassPresence
		{
			get { return glassPresence; }
			set
			{
				glassPresence = value;
				FireStatusChanged();
			}
		}

		public int SheetAvailableOnPack
		{
			get { return sheetAvailableOnPack; }
			set 
			{
				sheetAvailableOnPack = value;
				FireStatusChanged();
			}
		}

		public int PacketsAvailableOnRack
		{
			get { return packetsAvailableOnRack; }
			set 
			{
				packetsAvailableOnRack = value;
				FireStatusChanged();
			}
		}

		#endregion

		#region Interface

		/// <summary>
		/// A null assignment is ignored. Otherwise all three values are copied first and listeners
		/// are then notified once.
		/// </summary>
		public LoaderData Data
		{
			get	
			{
				return new LoaderData(glassPresence, sheetAvailableOnPack, packetsAvailableOnRack);
			}
			set	
			{
				if (null == value)	return;

				glassPresence = value.GlassPresence;
				sheetAvailableOnPack = value.SheetAvailableOnPack;
				packetsAvailableOnRack = value.PacketsAvailableOnRack;
				FireStatusChanged();
			}
		}

		#endregion
	}
}
