/*
 * Takes its own copy of a cut list's entries at construction; since TaglioSingoloT is a struct,
 * later edits to either array stay separate.
 */
using System;
using System.Collections.Generic;

namespace DLL_DrawSheet.Strutture
{
    public class DataInversioneTagliInclusiT
    {
        public bool initied;
        public TaglioSingoloT[] taglioSingoloArray;
        public DataInversioneTagliInclusiT(DatiTaglioT dati)
        {
            this.taglioSingoloArray = new TaglioSingoloT[dati.p_Taglio.Length];
            dati.p_Taglio.CopyTo(this.taglioSingoloArray, 0);
        }
    }
}
