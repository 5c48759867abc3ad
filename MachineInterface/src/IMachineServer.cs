/*
 * Machine-side counterpart of IMachine: the implementation pushes mode, cycle, zeroed, error and
 * info through write-only properties, adds messages, reports production and part milestones, and
 * raises events for production start, cancel and stop requests.
 */
namespace MachineInterface
{
    public interface IMachineServer
    {
        IMachineInfo Info { set; }
        MachineMode Mode { set; }
        CycleMode Cycle { set; }
        bool Zeroed { set; }
        bool Error { set; }
        void AddMessage(MachineMessage message);
        void ProductionStarted(long idProduction);
        void ProductionStopped(long idProduction);
        void ProductionEnd(long idProduction);
        void PartStarted(long idProduction, long idPart);
        void PartEnded(long idProduction, long idPart);
        event ProductionStartHandler OnProductionStart;
        event ProductionCancelHandler OnProductionCancel;
        event ProductionStopHandler OnProductionStop;
    }
}
