/*
 * Loader client that both answers on demand and pushes changes. Data sends a LoaderMessage and
 * returns whatever loader data the typed handler received, and each read-only property calls Data
 * and reads one field, so every property access sends its own request. The wrapping constructor
 * also registers a monitor message whose packets with id zero raise OnDataChanged.
 */
using NetDriverObjects;
using System.Runtime.CompilerServices;

namespace MachineInterface.Loader
{
    // Machine Loader

    public class LoaderClient : MachineClient, ILoader, IMachine
    {
        // Events declaration.

		private LoaderDataHandler onLoaderDataChanged;

		/// <summary>
		/// Skips AddMonitorMessages, so no monitor notifications are hooked for this instance.
		/// </summary>
		public LoaderClient()
        { }

        public LoaderClient(MachineClient mc) : base(mc)
        {
			AddMonitorMessages();
		}

		private void AddMonitorMessages()
		{
			LoaderMonitorMessage loaderMonitorMessage = new LoaderMonitorMessage(new MachinePacketAssoc());
			BaseMessageDataTypedContainer<LoaderMonitorMessage, LoaderPacket> messageContainer =
				new BaseMessageDataTypedContainer<LoaderMonitorMessage, LoaderPacket>(loaderMonitorMessage);
			// The container isn't stored; the data handler it installs on the message refers to
			// it, which keeps it alive as long as the message.
			messageContainer.BasePacketManager =
				delegate(LoaderPacket loaderPacket)
				{
					if (0 == loaderPacket.id)
						ReceivedLoaderPacket(loaderPacket);
				};
			this.messageProvider.AddNotifyManager(loaderMonitorMessage);
		}

		private void ReceivedLoaderPacket(LoaderPacket loaderPacket)
		{
			if (null != this.onLoaderDataChanged)
				this.onLoaderDataChanged(loaderPacket.Data);
		}

		//
		// ILoader Members
		//

		public bool GlassPresence
		{
			get
			{
				return this.Data.GlassPresence;
			}
		}

		public int SheetAvailableOnPack
		{
			get
			{
				return this.Data.SheetAvailableOnPack;
			}
		}

		public int PacketsAvailableOnRack
		{
			get
			{
				return this.Data.PacketsAvailableOnRack;
			}
		}

		public LoaderData Data
		{
			get
			{
				LoaderData res = null; ;
				LoaderMessage loaderMessage = new LoaderMessage(new LoaderPacket(), new MachinePacketAssoc());
				BaseMessageDataTypedContainer<LoaderMessage, LoaderPacket> messageContainer =
					new BaseMessageDataTypedContainer<LoaderMessage, LoaderPacket>(loaderMessage);

				// res stays null unless this handler runs before SendPacket returns.
				messageContainer.BasePacketManager = delegate(LoaderPacket args) { res = args.Data; };
				this.messageProvider.SendPacket(this.client, loaderMessage);
				return res;
			}
		}
		public event LoaderDataHandler OnDataChanged
		{
			// Synchronized accessors lock the instance, which serializes concurrent add and
			// remove.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onLoaderDataChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onLoaderDataChanged -= value;
			}
		}
    }
}
