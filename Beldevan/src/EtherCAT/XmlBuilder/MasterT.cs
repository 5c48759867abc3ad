/*
 * Fills an EtherCAT master configuration object in place from a list of nodes. Genera runs three
 * builders in a fixed order: MasterInfo with constant addressing values, MailboxStates sized by
 * how many nodes declare an MBoxState FMMU, and a fixed table of twelve init commands. All three
 * write into the same master object held in a field, and only the mailbox step reads the node
 * list. Each builder reports failure as false instead of throwing, and Genera stops at the first
 * false without undoing what earlier steps already wrote.
 */
using System;
using System.Collections.Generic;

using Beldevan.EtherCAT.Config;
using Beldevan.EtherCAT.Eeprom;
using Beldevan.EtherCAT.Info;


namespace Beldevan.EtherCAT.XmlBuilder
{
    /// <summary>
    /// Holds the master object to fill and the node list it is built from; a new instance is needed
    /// for each master, and Genera may be called more than once because each step overwrites its
    /// own elements.
    /// </summary>
    class MasterT
    {

        # region ATTRIBUTI

        /// <summary>
        /// Target object, mutated directly by every Create method; the caller sees the results
        /// through its own reference, not through a return value.
        /// </summary>
        private EtherCATConfigConfigMaster _master;
        /// <summary>
        /// Node list read only by CreateMailboxStates; no method here adds, removes or changes any
        /// entry.
        /// </summary>
        private List<SingoloNodo> _cards;

        # endregion

        # region COSTRUTTORE

        /// <summary>
        /// Crea una nuova configurazione Master, prendendo come source
        /// la lista di nodi passata inizializzando tali elementi nel Master
        /// </summary>
        /// <param name="master"></param>
        /// <param name="cards"></param>
        public MasterT(EtherCATConfigConfigMaster master, List<SingoloNodo> cards)
        {
            // Null arguments are accepted here and only rejected later, when Genera returns false.
            _master = master;
            _cards = cards;
        }

        # endregion

        # region METODI

        /// <summary>
        /// Genera i dati per questo nodo partendo dalla sorgente
        /// </summary>
        /// <returns></returns>
        public bool Genera()
        {
            // Both references are checked once here, so the private builders can use them without
            // testing for null again.
            if (_master == null || _cards == null)
                return false;

            // Segue l'ordine degli elementi
            if (!CreateInfo())
                return false;

            // If this step fails, Info has already been filled and stays filled on the master
            // object.
            if (!CreateMailboxStates())
                return false;

            // InitCmds is built last; a failure here leaves Info and MailboxStates already
            // written.
            if (!CreateInitCmds())
                return false;

            // True only when all three builders succeeded in turn.
            return true;
        }

        /// <summary>
        /// Crea l'elemento MasterInfo
        /// </summary>
        /// <returns></returns>
        private bool CreateInfo()
        {
            // The catch turns any exception from the generated setters into a false result, so
            // Genera never sees an exception from this step.
            try
            {
                // Verifica l'esistenza dell'oggetto
                if (_master.Info == null)
                    _master.Info = new EtherCATConfigConfigMasterInfo();

                // Compila le informazioni
                _master.Info.Name = "BrataTra";
                // An existing Info object is reused, but Name, Destination, Source and EtherType
                // are overwritten on every call.
                _master.Info.Destination = new byte[] { 0x01, 0x01, 0x05, 0x01, 0x00, 0x00};
                // A fresh six-element array, so Source is written as six zero bytes.
                _master.Info.Source = new byte[6];
                // Stored as a two-byte array in this order, exactly as listed.
                _master.Info.EtherType = new byte[]  {0xa4, 0x88};

            }
            catch (Exception)
            {
                // Values assigned before the exception remain on Info.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Crea l'elemento MailboxStates
        /// </summary>
        /// <returns></returns>
        private bool CreateMailboxStates()
        {
            try
            {
                // Conta quante card hanno mailbox sticky bit register
                // (ovvero la FMMU di tipo MBoxSate)
                int numFmmu = 0;
                // Any exception in the nested walk, such as a node whose Variabili is null or
                // whose Devices array is empty, ends in the catch and the method returns false.
                foreach (SingoloNodo o in _cards)
                {
                    // Only the first device of each node's description is inspected; any further
                    // devices are ignored.
                    foreach (DeviceTypeFmmu fmmu in o.Variabili.EcatInfo.Descriptions.Devices[0].Fmmu)
                    {
                        // Ordinal, case-sensitive comparison: a value differing only in case does
                        // not count.
                        if (fmmu.Value == "MBoxState")
                        {
                            numFmmu++;
                            // The break counts each node at most once. Example: three nodes, one
                            // with two MBoxState FMMUs, one with one and one with none, give
                            // numFmmu = 2, not 3.
                            break;
                        }
                    }
                }

                // Se sono presenti FMMU MBoxState 
                if (numFmmu > 0)
                {
                    // Verifica l'esistenza dell'oggetto
                    if (_master.MailboxStates == null)
                        _master.MailboxStates = new EtherCATConfigConfigMasterMailboxStates();

                    // Compila le informazioni
                    _master.MailboxStates.StartAddr = 0x9000000;
                    // When no node qualifies, this block is skipped and MailboxStates is neither
                    // created nor cleared, so an object set earlier keeps its old StartAddr and
                    // Count.
                    _master.MailboxStates.Count = numFmmu;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Crea l'elemento InitCmds
        /// </summary>
        /// <returns></returns>
        private bool CreateInitCmds()
        {
            // Only Info is checked for null here; InitCmds is always replaced by a new array,
            // discarding any previous commands.
            try
            {
                // Verifica l'esistenza dell'oggetto
                if (_master.Info == null)
                    _master.Info = new EtherCATConfigConfigMasterInfo();

                // Compila le informazioni
                _master.InitCmds = new ECatCmdType[12];

                // [0] - read_slave_cnt
                _master.InitCmds[0] = new ECatCmdType();
                // Each entry carries its own new arrays, so later edits to one command's
                // Transition, Items or Item do not affect another.
                _master.InitCmds[0].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[0].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[0].Comment = "read slave count";
                _master.InitCmds[0].Requires = ECatCmdTypeRequires.cycle;
                // Cmd is stored as a bare number; entries 0 and 1 use 7 and every later entry uses
                // 8.
                _master.InitCmds[0].Cmd = 7;
                // ItemsElementName and Items are matched by position: the first Items value is
                // written as Adp and the second as Ado, so both arrays must keep the same length
                // and order.
                _master.InitCmds[0].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                // Adp is 0 in every entry of this table; only the Ado value changes from command
                // to command.
                _master.InitCmds[0].Items = new  int[] { 0x0, 0x130 };
                _master.InitCmds[0].Item = new  byte[] { 0x0, 0x0 };
                // Only entries 0 and 1 have zero retries; entries 2 to 11 all use three.
                _master.InitCmds[0].Retries = 0;

                // [1] - read_c_state
                _master.InitCmds[1] = new ECatCmdType();
                _master.InitCmds[1].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[1].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[1].Comment = "read slave count";
                _master.InitCmds[1].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[1].Cmd = 7;
                _master.InitCmds[1].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[1].Items = new int[] { 0x0, 0x130 };
                _master.InitCmds[1].Item = new byte[] { 0x0, 0x0 };
                _master.InitCmds[1].Retries = 0;

                // [2] - enable_irq
                _master.InitCmds[2] = new ECatCmdType();
                _master.InitCmds[2].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[2].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[2].Comment = "enable ECAT IRQ";
                _master.InitCmds[2].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[2].Cmd = 8;
                _master.InitCmds[2].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[2].Items = new int[] { 0x0, 0x200 };
                _master.InitCmds[2].Item = new byte[] { 0x4, 0x0 };
                // Same shape as the previous entries, but with three retries and a non-zero first
                // data byte.
                _master.InitCmds[2].Retries = 3;

                // [3] - clear_adp
                _master.InitCmds[3] = new ECatCmdType();
                _master.InitCmds[3].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[3].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[3].Comment = "clear configured addresses";
                _master.InitCmds[3].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[3].Cmd = 8;
                _master.InitCmds[3].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[3].Items = new int[] { 0x0, 0x10 };
                _master.InitCmds[3].Item = new byte[] { 0x0, 0x0 };
                _master.InitCmds[3].Retries = 3;

                // [4] - clear_crc
                _master.InitCmds[4] = new ECatCmdType();
                _master.InitCmds[4].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[4].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[4].Comment = "clear crc register";
                _master.InitCmds[4].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[4].Cmd = 8;
                _master.InitCmds[4].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[4].Items = new int[] { 0x0, 0x300 };
                // Item here is eight zero bytes, the longest data block in the table; other
                // byte-array entries use one or two bytes.
                _master.InitCmds[4].Item = new byte[] { 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };
                _master.InitCmds[4].Retries = 3;

                // [5] - clear_fmmu
                _master.InitCmds[5] = new ECatCmdType();
                // The only command attached to several transitions (IP, PI, BI, SI and OI), so it
                // is emitted on each of them, not just during IP.
                _master.InitCmds[5].Transition = new TransitionType[] { TransitionType.IP, TransitionType.PI,TransitionType.BI, TransitionType.SI, TransitionType.OI };
                _master.InitCmds[5].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[5].Comment = "clear fmmu";
                _master.InitCmds[5].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[5].Cmd = 8;
                _master.InitCmds[5].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[5].Items = new int[] { 0x0, 0x600 };
                // Item receives an int here instead of a byte array, so the property must accept
                // both shapes; the same happens in entries 6 and 7.
                _master.InitCmds[5].Item = 0x100;
                _master.InitCmds[5].Retries = 3;

                // [6] - clear_sm
                _master.InitCmds[6] = new ECatCmdType();
                _master.InitCmds[6].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[6].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[6].Comment = "clear sm";
                _master.InitCmds[6].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[6].Cmd = 8;
                _master.InitCmds[6].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[6].Items = new int[] { 0x0, 0x800 };
                _master.InitCmds[6].Item = 0x100;
                _master.InitCmds[6].Retries = 3;


                // [7] - clear_dc_sys_time
                _master.InitCmds[7] = new ECatCmdType();
                _master.InitCmds[7].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[7].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[7].Comment = "clear dc system time";
                _master.InitCmds[7].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[7].Cmd = 8;
                _master.InitCmds[7].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[7].Items = new int[] { 0x0, 0x910 };
                // Another int-valued Item, 0x20, unlike the byte arrays of the surrounding DC
                // entries.
                _master.InitCmds[7].Item = 0x20;
                _master.InitCmds[7].Retries = 3;

                // [8] - clear_dc_cycl_cfg
                _master.InitCmds[8] = new ECatCmdType();
                _master.InitCmds[8].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[8].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[8].Comment = "clear dc cycle cfg";
                _master.InitCmds[8].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[8].Cmd = 8;
                _master.InitCmds[8].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[8].Items = new int[] { 0x0, 0x981 };
                // A single zero byte, so this command carries one byte of data.
                _master.InitCmds[8].Item = new byte[] { 0x0 };
                _master.InitCmds[8].Retries = 3;

                // [9] - reset_dc_speed
                _master.InitCmds[9] = new ECatCmdType();
                _master.InitCmds[9].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[9].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[9].Comment = "reset dc speed";
                _master.InitCmds[9].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[9].Cmd = 8;
                _master.InitCmds[9].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[9].Items = new int[] { 0x0, 0x930 };
                _master.InitCmds[9].Item = new byte[] { 0x0, 0x10 };
                _master.InitCmds[9].Retries = 3;

                // [10] - cfg_dc_filter
                _master.InitCmds[10] = new ECatCmdType();
                _master.InitCmds[10].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[10].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[10].Comment = "configure dc filter";
                _master.InitCmds[10].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[10].Cmd = 8;
                _master.InitCmds[10].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[10].Items = new int[] { 0x0, 0x934 };
                _master.InitCmds[10].Item = new byte[] { 0x0, 0xc };
                _master.InitCmds[10].Retries = 3;


                // [11] - en/disable second physical address
                _master.InitCmds[11] = new ECatCmdType();
                _master.InitCmds[11].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[11].BeforeSlave = true;
                // Per la comprensione del frammento abbiamo lasciato il commento originale
                _master.InitCmds[11].Comment = "en/disable second physical address";
                _master.InitCmds[11].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[11].Cmd = 8;
                _master.InitCmds[11].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[11].Items = new int[] { 0x0, 0x103 };
                // Like entry 8, a single zero byte; this last entry fills index 11, so all twelve
                // slots of the array are populated when the method completes.
                _master.InitCmds[11].Item = new byte[] { 0x0 };
                _master.InitCmds[11].Retries = 3;

            }
            catch (Exception)
            {
                // Entries assigned before the exception stay in InitCmds and later slots remain
                // null.
                return false;
            }

            // Reached only after all twelve commands have been assigned.
            return true;
        }

        #endregion
    }
}
