using System;
using System.Collections.Generic;
using Beldevan.EtherCAT.Info;
using Beldevan.Utili;

namespace Beldevan.EtherCAT.XmlBuilder
{
    public enum SlaveReturnVal { RET_OK, RET_ERR_INFO_CREATION, RET_ERR_DC_CREATION, RET_ERR_PREVIOUS_PORT_CREATION, RET_ERR_MAILBOX_CREATION, RET_ERR_PROCESSDATA_CREATION, RET_ERR_INITCMDS_CREATION }

    /// <summary>Tipo dei nodi della rete: 0 slave IO (Wago), 100 azionamento EC.</summary>
    public enum TipoNodo { Master = 0, Slave = 100 }

    /// <summary>
    /// Ricerche sulle descrizioni dei nodi usate dai builder.
    /// </summary>
    internal static class Utili
    {
        /// <summary>Modulo della descrizione con il ModuleIdent dato (confronto numerico), null se assente.</summary>
        internal static EtherCATInfoDescriptionsModule FindModuleByIdent(EtherCATInfo info, string ident)
        {
            if (info == null || info.Descriptions == null || info.Descriptions.Modules == null) return null;
            foreach (EtherCATInfoDescriptionsModule m in info.Descriptions.Modules)
                if (m.Type != null && Converti.ConvStrToInt(m.Type.ModuleIdent) == Converti.ConvStrToInt(ident)) return m;
            return null;
        }

        /// <summary>SyncManager del primo device del nodo con il tipo dato (MBoxOut, MBoxIn, Outputs, Inputs), null se assente.</summary>
        internal static DeviceTypeSM GetSmValue(int nS, List<SingoloNodo> nodi, Config.SyncManagerSettingsType type)
        {
            foreach (DeviceTypeSM sm in nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Sm)
                if (sm.Value == type.ToString()) return sm;
            return null;
        }

        /// <summary>Byte di ingresso del nodo: PDO Tx mappato del device più i TxPdo dei moduli in StrDescr.</summary>
        internal static int GetInputBytes(int nS, List<SingoloNodo> nodi)
        {
            return GetBytes(nodi[nS], true);
        }

        /// <summary>Byte di uscita del nodo: PDO Rx mappato del device più gli RxPdo dei moduli in StrDescr.</summary>
        internal static int GetOutputBytes(int nS, List<SingoloNodo> nodi)
        {
            return GetBytes(nodi[nS], false);
        }

        private static int GetBytes(SingoloNodo n, bool input)
        {
            DeviceType d = n.Variabili.EcatInfo.Descriptions.Devices[0];
            string map = input ? (n.Type == 100 ? GenericiXmlBuilder.ObjToMapTx100 : GenericiXmlBuilder.ObjToMapTx0)
                               : (n.Type == 100 ? GenericiXmlBuilder.ObjToMapRx100 : GenericiXmlBuilder.ObjToMapRx0);
            int bits = 0;
            foreach (PdoType p in (input ? d.TxPdo : d.RxPdo) ?? new PdoType[0])
                if (String.Compare(p.Index.Value, map, true) == 0) bits += GetBits(p, 1);
            foreach (string g in (n.StrDescr ?? "").Split('|'))
            {
                string[] a = g.Split('-');
                EtherCATInfoDescriptionsModule m;
                if (a.Length == 2 && n.Variabili.ObjDict.TryGetValue(a[1], out m))
                    foreach (PdoType p in (input ? m.TxPdo : m.RxPdo) ?? new PdoType[0]) bits += GetBits(p, Converti.ConvStrToInt(a[0]));
            }
            return bits / 8;
        }

        private static int GetBits(PdoType p, int qty)
        {
            int bits = 0;
            foreach (EntryType e in p.Entry ?? new EntryType[0]) bits += e.BitLen;
            return bits * qty;
        }

        /// <summary>Posizione (da 1) del nodo nS tra i nodi dello stesso tipo.</summary>
        internal static int GetIndexInFamily(int type, List<SingoloNodo> nodi, int nS)
        {
            int n = 0;
            for (int i = 0; i <= nS; i++)
                if (nodi[i].Type == type) n++;
            return n;
        }

        /// <summary>True se nS è il primo nodo della rete la cui descrizione dichiara i Distributed Clock.</summary>
        internal static bool IsFirstNodeWithDc(int nS, List<SingoloNodo> nodi)
        {
            for (int i = 0; i < nodi.Count; i++)
                if (nodi[i].Variabili.EcatInfo.Descriptions.Devices[0].Dc != null) return i == nS;
            return false;
        }
    }
}
