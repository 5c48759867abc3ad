using System;
using System.Data;
using System.IO;
using Beldevan.EtherCAT;
using Beldevan.EtherCAT.XmlBuilder;

namespace DLL_RTXManager
{
    public partial class RtxManager
    {
        /// <summary>
        /// Writes the EtherCAT configuration file for the ECAT bus: one node per label of table
        /// CARDSTECH (parameters 'type' and 'descr', e.g. "2-DI8|1-ENC"), built by the Beldevan
        /// XML builder from the device descriptions in the EtherCAT folder of the program. The
        /// file is rewritten only when the node list changed.
        /// </summary>
        public bool CreateEcatXml(string fileName)
        {
            NodiRete rete = new NodiRete();
            int n;
            Structures.singleNodeT[] nodi = LeggeNodi("CARDSTECH", Structures.NUM_CARDS, out n);
            for (int k = 0; k < n; k++)
            {
                Structures.singleNodeT nodo = nodi[k];
                int tipo = 0;
                string descr = "";
                for (int i = 0; i < nodo.nParams; i++)
                {
                    if (string.Compare(nodo.Parametro[i].ParName, "type", true) == 0)
                        tipo = (int)Structures.ConvertiInDouble(nodo.Parametro[i].ParVal);
                    else if (string.Compare(nodo.Parametro[i].ParName, "descr", true) == 0)
                        descr = nodo.Parametro[i].ParVal;
                }
                rete.Nodi.Add(new SingoloNodo(tipo, descr));
            }
            XmlBuilderBeldevan builder = new XmlBuilderBeldevan(Path.Combine(programPath, "EtherCAT"));
            return builder.GeneraXml(Path.Combine(programPath, fileName ?? ""), rete, false);
        }
    }
}
