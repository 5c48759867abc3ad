/*
 * Describes blank pieces by size, quantity, thickness and piece index, in a fixed array of 1000
 * empty nodes.
 */
namespace DLL_DrawSheet.Strutture
{
    public struct BlankNodeT
    {
        public double dx;
        public double dy;
        public double qty;
        public int thick;
        public int indexPiece;
    }
    public class BlankListT
    {
        public int typesCnt;
        public BlankNodeT [] Pezzi;
        public BlankListT()
        {
            Pezzi = new BlankNodeT[1000];
        }
    }
}
