/*
 * Callback signatures for machine and server events: status, messages, production progress,
 * operation results, and production start, cancel and stop requests keyed by production and part
 * ids.
 */
namespace MachineInterface
{
    public delegate void MessageHandler(MachineMessage args);
    public delegate void ProductionCancelHandler(long idProduction);
    public delegate void ProductionProgressHandler(ProductionData args);
    public delegate void ProductionStartHandler(long idProduction, long idPart, object data);
    public delegate void ProductionStopHandler();
    public delegate void ResultHandler(OpResultEventArgs args);
    public delegate void StatusHandler(MachineStatus args);
}
