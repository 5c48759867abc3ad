/*
 * Server contract for breakout machines, adding a part-end report that also carries the part's
 * PartData.
 */
namespace MachineInterface.Breakout
{
    public interface IBreakoutServer : IMachineServer
    {
        void PartEnded(long idProduction, long idPart, PartData data);
    }
}
