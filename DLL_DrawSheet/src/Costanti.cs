using DLL_DrawSheet.Strutture;

namespace DLL_DrawSheet
{
    /// <summary>
    /// Constants of the shape drawing (Sagoma.sagGraph): the colours index DisegnoDatiT.colori, AUX_TYPE is the bit of
    /// prof_t.n_Tipo that saveSagAsc keeps, the quadrants are the 1..4 of n_NumQuad.
    /// </summary>
    internal static class Costanti
    {
        internal enum colori { COLORE_SAG = colorsEnum.COL_SAGOME_CHIUSE, COLORE_SAG_AUX = colorsEnum.COL_SAGOME_APERTE }
        internal enum tipiProfilo { AUX_TYPE = 0x01 }
        internal enum quadranti { FIRST = 1, SECOND = 2, THIRD = 3, FOURTH = 4 }
    }
}
