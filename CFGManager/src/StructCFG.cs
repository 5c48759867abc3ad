/*
 * Holds configuration-editing state in CFGMan; after an import, ImportCFG sets currTABLE to the
 * chosen archive name.
 */
using System.Collections;

namespace CFGManager
{
    public class StructCFG
    {
        /// <summary>
        /// A struct, so assigning or passing it copies every field, but the copied ArrayList fields
        /// still point to the same lists.
        /// </summary>
        public struct CFGMan
        {
            public int IDtoINSERT;
            public int IDtoCOPY;
            public ArrayList IDtoDELETE;
            public ArrayList fieldMemorized;
            public ArrayList filter;
            public string currTABLE;
            public string currCellValue;
            public string Configurazione;
        }
    }
}
