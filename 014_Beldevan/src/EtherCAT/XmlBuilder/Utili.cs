using System.Collections.Generic;
using Beldevan.EtherCAT.Config;
using Beldevan.EtherCAT.Info;

namespace Beldevan.EtherCAT.XmlBuilder
{
    public enum SlaveReturnVal { RET_OK, RET_ERR_INFO_CREATION, RET_ERR_DC_CREATION, RET_ERR_PREVIOUS_PORT_CREATION, RET_ERR_MAILBOX_CREATION, RET_ERR_PROCESSDATA_CREATION, RET_ERR_INITCMDS_CREATION }

    /// <summary>Tipo dei nodi della rete: 0 slave IO (Wago), 100 azionamento EC.</summary>
    public enum TipoNodo { Master = 0, Slave = 100 }

    internal static class Utili
    {
        internal static EtherCATInfoDescriptionsModule FindModuleByIdent(EtherCATInfo info, string ident) { return null; }
        internal static DeviceTypeSM GetSmValue(int nS, List<SingoloNodo> nodi, SyncManagerSettingsType type) { return null; }
        internal static int GetInputBytes(int nS, List<SingoloNodo> nodi) { return 0; }
        internal static int GetOutputBytes(int nS, List<SingoloNodo> nodi) { return 0; }
        internal static int GetIndexInFamily(int type, List<SingoloNodo> nodi, int nS) { return 0; }
        internal static bool IsFirstNodeWithDc(int nS, List<SingoloNodo> nodi) { return false; }
    }
}
