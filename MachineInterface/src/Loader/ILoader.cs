/*
 * Loader contracts: ILoader adds read-only glass presence, sheet and packet counts and LoaderData
 * with a change event to IMachine, and ILoaderServer adds the matching setters to IMachineServer,
 * plus loader callback delegates.
 */
namespace MachineInterface.Loader
{
    public interface ILoader : IMachine
    {
        bool GlassPresence { get; }
        int SheetAvailableOnPack { get; }
        int PacketsAvailableOnRack { get; }
        LoaderData Data { get; }
        event LoaderDataHandler OnDataChanged;
    }

    public interface ILoaderServer : IMachineServer
    {
        bool GlassPresence { set; }
        int SheetAvailableOnPack { set; }
        int PacketsAvailableOnRack { set; }
        LoaderData Data { set; }
    }

    public delegate void LoaderDataHandler(LoaderData args);
    public delegate void LoaderProductionStartHandler(long idProduction, LoaderProductionData args);
    public delegate void ProductionDataHandler(ProductionData data);
}
