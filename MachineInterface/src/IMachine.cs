/*
 * Client-side view of a machine, with read-only info, mode, cycle, zeroed and error state, events
 * for status, messages and production or part progress, and calls to start, cancel or stop
 * production by id.
 */
namespace MachineInterface
{
    public interface IMachine
    {
        IMachineInfo Info { get; }
        MachineMode Mode { get; }
        CycleMode Cycle { get; }
        bool Zeroed { get; }
        bool Error { get; }
        event StatusHandler OnStatusChanged;
        event MessageHandler OnMessage;
        event ProductionProgressHandler OnProductionProgess;
        event ProductionProgressHandler OnPartProgess;
        void StartProduction(long idProduction, long idPart, object data);
        void CancelProduction(long idProduction);
        void StopProduction();
    }
}
