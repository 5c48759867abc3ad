/*
 * Fills in the slave sections of an EtherCAT configuration object tree, one per node, from each
 * node's device description and layout values, and works in place on the objects the passed config
 * already holds. Genera walks the nodes in list order. For each node it first rebuilds the node's
 * module map, then runs six builders in a fixed order, from slave info to init commands, and stops
 * at the first one that reports failure. Each builder takes the slave entry and the node index and
 * reads _nodi[nS].Variabili, mostly EcatInfo.Descriptions.Devices[0]. The builders with a catch
 * turn exceptions into false. The process-data step grows the Items, ItemsElementName and Sm2/Sm3
 * Pdo arrays one element at a time, and the last step swaps in one of two fixed init-command lists
 * chosen by node Type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Beldevan.EtherCAT.Config;
using Beldevan.Utili;

namespace Beldevan.EtherCAT.XmlBuilder
{
    /// <summary>
    /// Pairs each node with a slave entry: the node at index n in _nodi is written into
    /// _config.Slave[n]. Both collections must line up in order, and the Slave array must have at
    /// least as many entries as the node list, or Genera's indexing throws.
    /// </summary>
    internal class SlaveT
    {
        /// <summary>
        /// Config tree whose Slave entries are changed in place rather than rebuilt. The caller
        /// sees every change, including those made to earlier slaves when Genera stops early with
        /// an error code.
        /// </summary>
        private EtherCATConfigConfig _config;
        /// <summary>
        /// Node descriptions read by every builder. Index nS in each method picks both the node
        /// here and, through Genera, the matching slave entry. Each node's ObjDict is also
        /// rewritten by CreaDizionarioOggetti.
        /// </summary>
        private List<SingoloNodo> _nodi;

        /// <summary>
        /// Stores both references exactly as given and checks nothing. A null config or node list
        /// only fails once Genera dereferences it.
        /// </summary>
        public SlaveT(EtherCATConfigConfig config, List<SingoloNodo> nodi)
        {
            _config = config;
            _nodi = nodi;
        }

        /// <summary>
        /// Returns RET_OK only when every node passes all six builders. Otherwise it returns the
        /// error code of the first builder that returned false, and later nodes are not visited.
        /// Slaves handled before the failure keep their changes. Exceptions thrown by
        /// CreaDizionarioOggetti or by indexing _config.Slave are not caught here and reach the
        /// caller. Exceptions inside the builders that have a catch come back as false instead.
        /// </summary>
        public SlaveReturnVal Genera()
        {
            System.Int32 c;
            // Loops over the node count, not the Slave array length, so extra Slave entries past
            // the last node are never touched.
            for (c = 0; c < _nodi.Count; c++)
            {
                // Rebuilds the node's module map before anything reads it. CreaProcessDataForNode
                // looks modules up in ObjDict, so moving this call after CreateProcessData would
                // leave it reading an empty or stale map.
                CreaDizionarioOggetti(c);
                // CreateInfo runs first because both init-command lists built at the end take
                // every address from _slave.Info.AutoIncAddr and _slave.Info.PhysAddr.
                if (!CreateInfo(_config.Slave[c], c))
                {
                    return SlaveReturnVal.RET_ERR_INFO_CREATION;
                }

                if (!CreateDC(_config.Slave[c], c))
                {
                    return SlaveReturnVal.RET_ERR_DC_CREATION;
                }

                if (!CreatePreviuosPort(_config.Slave[c], c))
                {
                    return SlaveReturnVal.RET_ERR_PREVIOUS_PORT_CREATION;
                }

                if (!CreateMailBox(_config.Slave[c], c))
                {
                    return SlaveReturnVal.RET_ERR_MAILBOX_CREATION;
                }

                // Process data comes after the mailbox and before the init commands. The steps
                // share no arrays, but this order sets the order of the error codes a caller can
                // get back.
                if (!CreateProcessData(_config.Slave[c], c))
                {
                    return SlaveReturnVal.RET_ERR_PROCESSDATA_CREATION;
                }
                // Runs last. It replaces InitCmds completely for node types 0 and 100 and leaves
                // InitCmds untouched for any other type.
                if (!CreateInitCmds(_config.Slave[c], c))
                {
                    return SlaveReturnVal.RET_ERR_PROCESSDATA_CREATION;
                }
            }
            return SlaveReturnVal.RET_OK;
        }

        /// <summary>
        /// Copies the node's name and addresses and three identity numbers into the slave's Info
        /// block. The block is created only when missing, so any other fields it already holds are
        /// kept. A missing EcatInfo, an empty Devices array or any other exception makes the method
        /// return false, and Genera then reports RET_ERR_INFO_CREATION.
        /// </summary>
        private Boolean CreateInfo(EtherCATConfigConfigSlave _slave, System.Int32 nS)
        {
            try
            {
                if (_slave.Info == null)
                {
                    _slave.Info = new EtherCATConfigConfigSlaveInfo();
                }
                _slave.Info.Name = _nodi[nS].Variabili.Name;
                _slave.Info.PhysAddr = _nodi[nS].Variabili.PhysicalAddress;
                _slave.Info.AutoIncAddr = _nodi[nS].Variabili.IncrementalAddress;
                // Vendor id, product code and revision are held as text in the description and are
                // parsed with Converti.ConvStrToInt before being stored as numbers.
                _slave.Info.VendorId = Converti.ConvStrToInt(_nodi[nS].Variabili.EcatInfo.Vendor.Id);
                // Only the first device of the description is read, here and everywhere else this
                // class reads the description.
                _slave.Info.ProductCode = Converti.ConvStrToInt(_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Type.ProductCode);
                _slave.Info.RevisionNo = Converti.ConvStrToInt(_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Type.RevisionNo);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the DC block only when the first device in the description has a Dc element.
        /// Otherwise the slave's existing DC value, null or not, is left as it was. ReferenceClock
        /// comes from the node, and the three timing values are fixed for every node.
        /// </summary>
        private Boolean CreateDC(EtherCATConfigConfigSlave _slave, System.Int32 nS)
        {
            try
            {
                if (_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Dc != null)
                {
                    if (_slave.DC == null)
                    {
                        _slave.DC = new EtherCATConfigConfigSlaveDC();
                    }
                    _slave.DC.ReferenceClock = _nodi[nS].Variabili.ReferenceClock;
                    // Fixed for every node. The type 100 init list hard-codes the same 2,000,000
                    // in its own byte array at offset 0x09a0, so changing this value alone leaves
                    // the two out of step.
                    _slave.DC.CycleTime0 = 2000000;
                    _slave.DC.CycleTime1 = 0;
                    _slave.DC.ShiftTime = 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the previous-port link only when the node's PreviousPort is zero or more. For a
        /// negative value nothing is written and any existing PreviousPort object stays as it was.
        /// When written, Port is always B and Selected is the string "1". PhysAddr takes the node's
        /// PreviousPort number unchanged, so a PreviousPort of 1001 gives PhysAddr 1001 on port B.
        /// </summary>
        private Boolean CreatePreviuosPort(EtherCATConfigConfigSlave _slave, System.Int32 nS)
        {
            try
            {
                if (_nodi[nS].Variabili.PreviousPort >= 0)
                {
                    if (_slave.PreviousPort == null)
                    {
                        _slave.PreviousPort = new EtherCATConfigConfigSlavePreviousPort();
                    }
                    _slave.PreviousPort.Selected = "1";
                    _slave.PreviousPort.Port = EtherCATConfigConfigSlavePreviousPortPort.B;
                    _slave.PreviousPort.PhysAddr = _nodi[nS].Variabili.PreviousPort;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the mailbox section of the slave. CoE, Protocol, Send and Recv are replaced
        /// with new objects on every call, so anything set in them before is lost, while the
        /// Mailbox object itself is reused when present. Send and Recv take their start and length
        /// from the device's Sm entries. CoE init commands are added only when the device's CoE
        /// element sets PdoAssign.
        /// </summary>
        private Boolean CreateMailBox(EtherCATConfigConfigSlave _slave, System.Int32 nS)
        {
            try
            {
                System.Int32 c=0;

                if (_slave.Mailbox == null)
                {
                    _slave.Mailbox = new EtherCATConfigConfigSlaveMailbox();
                }

                _slave.Mailbox.CoE = new EtherCATConfigConfigSlaveMailboxCoE();
                // Protocol always ends up with exactly one element, CoE, whatever protocols the
                // description lists.
                _slave.Mailbox.Protocol = new EtherCATConfigConfigSlaveMailboxProtocol[] { EtherCATConfigConfigSlaveMailboxProtocol.CoE };

                _slave.Mailbox.Send = new EtherCATConfigConfigSlaveMailboxSend();
                _slave.Mailbox.Recv = new EtherCATConfigConfigSlaveMailboxRecv();
                // The value test below is exact and case-sensitive. When a tag appears twice, the
                // later entry wins. When a tag is missing, Start and Length keep the defaults of
                // the freshly created object.
                foreach (Info.DeviceTypeSM d in _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Sm)
                {
                    if (d.Value == "MBoxOut")
                    {
                        // Start address and default size come as text from the description and are
                        // parsed to numbers.
                        _slave.Mailbox.Send.Start = Converti.ConvStrToInt(d.StartAddress);
                        _slave.Mailbox.Send.Length = Converti.ConvStrToInt(d.DefaultSize);
                    }
                    else if (d.Value == "MBoxIn")
                    {
                        _slave.Mailbox.Recv.Start = Converti.ConvStrToInt(d.StartAddress);
                        _slave.Mailbox.Recv.Length = Converti.ConvStrToInt(d.DefaultSize);
                    }
                }

                if (_nodi[nS].Variabili.EcatInfo == null)
                {
                    return false;
                }
                // A description without a Mailbox or CoE element makes this line throw, and the
                // method returns false. A false PdoAssign leaves CoE.InitCmds unset and
                // Recv.PollTime untouched.
                if (_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.PdoAssign)
                {
                    // The array holds six fixed commands followed by one copy of each
                    // device-provided InitCmd. With three device commands the length is 9, and the
                    // copies go to slots 6, 7 and 8. A null InitCmd array throws here and fails
                    // the mailbox step.
                    _slave.Mailbox.CoE.InitCmds = new EtherCATConfigConfigSlaveMailboxCoEInitCmd[_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd.Length + 6];
                    c = 0;
                    // Only the six fixed slots are created here. The device-provided slots are
                    // created in the copy loop further down.
                    for (; c < 6; c++)
                    {
                        _slave.Mailbox.CoE.InitCmds[c] = new EtherCATConfigConfigSlaveMailboxCoEInitCmd();
                    }
                    // The six fixed commands all run on PS. For 0x1C12 and then 0x1C13, the count
                    // at subindex 0 is first written as 0, then subindex 1 gets the PDO index, and
                    // then the count is set to 1. CoE only accepts changes to an assignment's
                    // entries while its count is 0, so moving the index writes before the clears
                    // would write subindex 1 while the count is still non-zero.
                    _slave.Mailbox.CoE.InitCmds[0].Fixed = true;
                    _slave.Mailbox.CoE.InitCmds[0].FixedSpecified = true;
                    _slave.Mailbox.CoE.InitCmds[0].Transition = new TransitionType[] { TransitionType.PS };
                    _slave.Mailbox.CoE.InitCmds[0].Comment = "clear sm pdos (0x1C12)";
                    _slave.Mailbox.CoE.InitCmds[0].Timeout = 0;
                    _slave.Mailbox.CoE.InitCmds[0].Ccs = 1;
                    _slave.Mailbox.CoE.InitCmds[0].Index = 0x1C12;
                    _slave.Mailbox.CoE.InitCmds[0].SubIndex = 0;
                    _slave.Mailbox.CoE.InitCmds[0].Data = new Byte[] { 0 };

                    _slave.Mailbox.CoE.InitCmds[1].Fixed = true;
                    _slave.Mailbox.CoE.InitCmds[1].FixedSpecified = true;
                    _slave.Mailbox.CoE.InitCmds[1].Transition = new TransitionType[] { TransitionType.PS };
                    _slave.Mailbox.CoE.InitCmds[1].Comment = "clear sm pdos (0x1C13)";
                    _slave.Mailbox.CoE.InitCmds[1].Timeout = 0;
                    _slave.Mailbox.CoE.InitCmds[1].Ccs = 1;
                    _slave.Mailbox.CoE.InitCmds[1].Index = 0x1C13;
                    _slave.Mailbox.CoE.InitCmds[1].SubIndex = 0;
                    _slave.Mailbox.CoE.InitCmds[1].Data = new Byte[] { 0 };

                    _slave.Mailbox.CoE.InitCmds[2].Fixed = true;
                    _slave.Mailbox.CoE.InitCmds[2].FixedSpecified = true;
                    _slave.Mailbox.CoE.InitCmds[2].Transition = new TransitionType[] { TransitionType.PS };
                    _slave.Mailbox.CoE.InitCmds[2].Comment = "download pdo 0x1C12:01 index";
                    _slave.Mailbox.CoE.InitCmds[2].Timeout = 0;
                    _slave.Mailbox.CoE.InitCmds[2].Ccs = 1;
                    _slave.Mailbox.CoE.InitCmds[2].Index = 0x1C12;
                    _slave.Mailbox.CoE.InitCmds[2].SubIndex = 1;
                    // The index is ObjToMapRx100 converted to two bytes by ConvStrToBytes. The
                    // matching write for 0x1C13 below uses ObjToMapTx100 in the same way.
                    _slave.Mailbox.CoE.InitCmds[2].Data = Converti.ConvStrToBytes(GenericiXmlBuilder.ObjToMapRx100, 2, true);

                    _slave.Mailbox.CoE.InitCmds[3].Fixed = true;
                    _slave.Mailbox.CoE.InitCmds[3].FixedSpecified = true;
                    _slave.Mailbox.CoE.InitCmds[3].Transition = new TransitionType[] { TransitionType.PS };
                    _slave.Mailbox.CoE.InitCmds[3].Comment = "download pdo 0x1C12 count";
                    _slave.Mailbox.CoE.InitCmds[3].Timeout = 0;
                    _slave.Mailbox.CoE.InitCmds[3].Ccs = 1;
                    _slave.Mailbox.CoE.InitCmds[3].Index = 0x1C12;
                    _slave.Mailbox.CoE.InitCmds[3].SubIndex = 0;
                    _slave.Mailbox.CoE.InitCmds[3].Data = new Byte[] { 0x01 };

                    _slave.Mailbox.CoE.InitCmds[4].Fixed = true;
                    _slave.Mailbox.CoE.InitCmds[4].FixedSpecified = true;
                    _slave.Mailbox.CoE.InitCmds[4].Transition = new TransitionType[] { TransitionType.PS };
                    _slave.Mailbox.CoE.InitCmds[4].Comment = "download pdo 0x1C13:01 index";
                    _slave.Mailbox.CoE.InitCmds[4].Timeout = 0;
                    _slave.Mailbox.CoE.InitCmds[4].Ccs = 1;
                    _slave.Mailbox.CoE.InitCmds[4].Index = 0x1C13;
                    _slave.Mailbox.CoE.InitCmds[4].SubIndex = 1;
                    _slave.Mailbox.CoE.InitCmds[4].Data = Converti.ConvStrToBytes(GenericiXmlBuilder.ObjToMapTx100, 2, true);

                    _slave.Mailbox.CoE.InitCmds[5].Fixed = true;
                    _slave.Mailbox.CoE.InitCmds[5].FixedSpecified = true;
                    _slave.Mailbox.CoE.InitCmds[5].Transition = new TransitionType[] { TransitionType.PS };
                    _slave.Mailbox.CoE.InitCmds[5].Comment = "download pdo 0x1C13 count";
                    _slave.Mailbox.CoE.InitCmds[5].Timeout = 0;
                    _slave.Mailbox.CoE.InitCmds[5].Ccs = 1;
                    _slave.Mailbox.CoE.InitCmds[5].Index = 0x1C13;
                    _slave.Mailbox.CoE.InitCmds[5].SubIndex = 0;
                    _slave.Mailbox.CoE.InitCmds[5].Data = new Byte[] { 0x01 };

                    // Copies each device InitCmd in order into slot c from source c - 6, so for c
                    // = 7 the source is InitCmd[1]. Timeout and Ccs are forced to 0 and 1 as in
                    // the fixed commands. Index and SubIndex are parsed from text. A source with a
                    // null Transition, Index or Data throws, and the mailbox step fails.
                    for (c = 6; c < _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd.Length + 6; c++)
                    {
                        _slave.Mailbox.CoE.InitCmds[c] = new EtherCATConfigConfigSlaveMailboxCoEInitCmd();
                        _slave.Mailbox.CoE.InitCmds[c].Fixed = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[c - 6].Fixed;
                        _slave.Mailbox.CoE.InitCmds[c].FixedSpecified = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[c - 6].FixedSpecified;
                        // Clone gives the slave its own Transition array, so later edits to one
                        // array do not show in the other.
                        _slave.Mailbox.CoE.InitCmds[c].Transition = (TransitionType[])_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[c - 6].Transition.Clone();
                        _slave.Mailbox.CoE.InitCmds[c].Comment = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[c - 6].Comment;
                        _slave.Mailbox.CoE.InitCmds[c].Timeout = 0;
                        _slave.Mailbox.CoE.InitCmds[c].Ccs = 1;
                        _slave.Mailbox.CoE.InitCmds[c].Index = Converti.ConvStrToInt(_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[c - 6].Index);
                        _slave.Mailbox.CoE.InitCmds[c].SubIndex = Converti.ConvStrToInt(_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[c - 6].SubIndex);
                        _slave.Mailbox.CoE.InitCmds[c].Data = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[c - 6].Data.Value;
                    }
                    // PollTime 50 is set only on this PdoAssign path. Without it, Recv keeps
                    // whatever value the new object starts with.
                    _slave.Mailbox.Recv.PollTime = 50;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the process-data section in three stages. First it sets start and bit lengths for
        /// Send and Recv. Then it fills Sm2 for outputs and Sm3 for inputs. Last it builds the PDO
        /// list: the fixed device PDOs, then the per-module PDOs taken from the node description.
        /// Both PDO helpers append to Sm2.Pdo and Sm3.Pdo, so the two Sm objects must exist before
        /// they run. Any exception returns false, including those from CreaProcessDataForNode and
        /// the per-module helpers, which have no catch of their own.
        /// </summary>
        private Boolean CreateProcessData(EtherCATConfigConfigSlave _slave, System.Int32 nS)
        {
            try
            {
                if (_slave.ProcessData == null)
                {
                    _slave.ProcessData = new EtherCATConfigConfigSlaveProcessData();
                }
                if (_slave.ProcessData.Send == null)
                {
                    _slave.ProcessData.Send = new EtherCATConfigConfigSlaveProcessDataSend();
                }
                _slave.ProcessData.Send.BitStart = _nodi[nS].Variabili.StartIndexOut;
                // The length is stored in bits, so 6 output bytes give a BitLength of 48. BitStart
                // takes StartIndexOut as it is, without scaling.
                _slave.ProcessData.Send.BitLength = _nodi[nS].Variabili.LenghtBytesOutput * 8;

                if (_slave.ProcessData.Recv == null)
                {
                    _slave.ProcessData.Recv = new EtherCATConfigConfigSlaveProcessDataRecv();
                }
                _slave.ProcessData.Recv.BitStart = _nodi[nS].Variabili.StartIndexIn;
                _slave.ProcessData.Recv.BitLength = _nodi[nS].Variabili.LenghtBytesInput * 8;

                Info.DeviceTypeSM s = null;
                // Utili.GetSmValue picks the device's Sm entry for outputs. If it returns null,
                // reading s.StartAddress below throws and the method returns false.
                s = Utili.GetSmValue(nS, _nodi, SyncManagerSettingsType.Outputs);
                if (_slave.ProcessData.Sm2 == null)
                {
                    _slave.ProcessData.Sm2 = new SyncManagerSettings();
                }
                _slave.ProcessData.Sm2.Type = SyncManagerSettingsType.Outputs;
                _slave.ProcessData.Sm2.StartAddress = Converti.ConvStrToInt(s.StartAddress);
                // Enable is true for any parsed value other than 0, so "1" and "3" both enable.
                // ControlByte is copied as a parsed number.
                _slave.ProcessData.Sm2.Enable = (Converti.ConvStrToInt(s.Enable) == 0) ? false : true;
                _slave.ProcessData.Sm2.ControlByte = Converti.ConvStrToInt(s.ControlByte);

                // The same steps fill Sm3 from the device's input entry. The variable s is reused
                // for this second lookup.
                s = Utili.GetSmValue(nS, _nodi, SyncManagerSettingsType.Inputs);
                if (_slave.ProcessData.Sm3 == null)
                {
                    _slave.ProcessData.Sm3 = new SyncManagerSettings();
                }
                _slave.ProcessData.Sm3.Type = SyncManagerSettingsType.Inputs;
                _slave.ProcessData.Sm3.StartAddress = Converti.ConvStrToInt(s.StartAddress);
                _slave.ProcessData.Sm3.Enable = (Converti.ConvStrToInt(s.Enable) == 0) ? false : true;
                _slave.ProcessData.Sm3.ControlByte = Converti.ConvStrToInt(s.ControlByte);

                // The fixed device PDOs are written first so they take the leading Items
                // positions. CreaProcessDataForNode then appends the per-module PDOs and any
                // padding after them.
                if (!CreaProcessDataTxERxPdo(_slave, nS))
                {
                    return false;
                }
                if (!CreaProcessDataForNode(_slave, nS))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies every TxPdo and then every RxPdo of the first device into ProcessData.Items, with
        /// matching tags in the parallel ItemsElementName array. The counter c runs across both
        /// loops, so with 2 TxPdo and 3 RxPdo, items 0 and 1 are TxPdo and items 2 to 4 are RxPdo.
        /// Both arrays are sized to that sum only when null. Existing arrays, items and sub-objects
        /// are reused and filled in place. For node types 100 and 0, the PDO whose index matches
        /// the configured map index is also registered in Sm3.Pdo or Sm2.Pdo.
        /// </summary>
        private Boolean CreaProcessDataTxERxPdo(EtherCATConfigConfigSlave _slave, System.Int32 nS)
        {
            try
            {
                // Prints a console message with the node type and fails when the node has no
                // device description. Nothing else in this method can run without it.
                if (_nodi[nS].Variabili.EcatInfo == null)
                {
                    Console.WriteLine("Tipo scheda " + _nodi[nS].Type + " sconosciuto!");
                    return false;
                }
                System.Int32 l = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].TxPdo.Length;
                l += _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].RxPdo.Length;
                if (_slave.ProcessData.ItemsElementName == null)
                {
                    // Kept when already present, so Items written by an earlier run are updated
                    // field by field rather than rebuilt.
                    _slave.ProcessData.ItemsElementName = new ItemsChoiceType1[l];
                }
                if (_slave.ProcessData.Items == null)
                {
                    _slave.ProcessData.Items = new PdoType[l];
                }

                System.Int32 c = 0;
                System.Int32 d = 0;
                // Tx loop: d walks the device's TxPdo array, while c is the shared write position
                // in Items and ItemsElementName.
                while (d < _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].TxPdo.Length)
                {
                    Info.PdoType p = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].TxPdo[d];
                    _slave.ProcessData.ItemsElementName[c] = ItemsChoiceType1.TxPdo;
                    if (_slave.ProcessData.Items[c] == null)
                    {
                        _slave.ProcessData.Items[c] = new PdoType();
                    }
                    PdoType q = _slave.ProcessData.Items[c];
                    //Ciclo sugli Entry
                    if (p.Entry != null)
                    {
                        // The Entry array is sized from the source only when missing. Existing
                        // entries are overwritten field by field.
                        if (q.Entry == null)
                        {
                            q.Entry = new EntryType[p.Entry.Length];
                        }
                        for (System.Int32 n = 0; n < p.Entry.Length; n++)
                        {
                            if (q.Entry[n] == null)
                            {
                                q.Entry[n] = new EntryType();
                            }
                            q.Entry[n].BitLen = p.Entry[n].BitLen;
                            q.Entry[n].Comment = p.Entry[n].Comment;
                            if (p.Entry[n].DataType != null)
                            {
                                if (q.Entry[n].DataType == null)
                                {
                                    q.Entry[n].DataType = new EntryTypeDataType();
                                }
                                // DScaleSpecified is copied first. The switch then maps the five
                                // scale values that have a counterpart in the config enum, and
                                // turns DScaleSpecified off for the fourteen listed others, so no
                                // scale is written for them. A value in neither list keeps the
                                // copied flag and leaves DScale as it was.
                                q.Entry[n].DataType.DScaleSpecified = p.Entry[n].DataType.DScaleSpecified;
                                Info.EntryTypeDataTypeDScale e = p.Entry[n].DataType.DScale;
                                switch (e)
                                {
                                    case Info.EntryTypeDataTypeDScale.Item10:               q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item10;         break;
                                    case Info.EntryTypeDataTypeDScale.Item010:              q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item010;        break;
                                    case Info.EntryTypeDataTypeDScale.Item020:              q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item020;        break;
                                    case Info.EntryTypeDataTypeDScale.Item420:              q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item420;        break;
                                    case Info.EntryTypeDataTypeDScale.Item01:               q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item01;         break;
                                    case Info.EntryTypeDataTypeDScale.Item01016:
                                    case Info.EntryTypeDataTypeDScale.Item02016:
                                    case Info.EntryTypeDataTypeDScale.Item42016:
                                    case Info.EntryTypeDataTypeDScale.Item001:
                                    case Info.EntryTypeDataTypeDScale.Item05:
                                    case Info.EntryTypeDataTypeDScale.Item030:
                                    case Info.EntryTypeDataTypeDScale.Item050:
                                    case Info.EntryTypeDataTypeDScale.Item5:
                                    case Info.EntryTypeDataTypeDScale.Item25:
                                    case Info.EntryTypeDataTypeDScale.Item100:
                                    case Info.EntryTypeDataTypeDScale.Item0516:
                                    case Info.EntryTypeDataTypeDScale.Item03016:
                                    case Info.EntryTypeDataTypeDScale.Item05016:
                                    case Info.EntryTypeDataTypeDScale.Item75mV:
                                        q.Entry[n].DataType.DScaleSpecified = false;
                                        break;
                                }
                                q.Entry[n].DataType.Value = p.Entry[n].DataType.Value;
                            }
                            // Index is read from the source's Index.Value, so an entry without an
                            // Index throws and fails the whole method.
                            q.Entry[n].Index = p.Entry[n].Index.Value;
                            if (q.Entry[n].Name == null)
                            {
                                // The names array is sized from the source only when missing. Each
                                // name keeps its LcId while its text is rewritten as described
                                // just below.
                                q.Entry[n].Name = new NameType[p.Entry[n].Name.Length];
                            }
                            for (System.Int32 m = 0; m < p.Entry[n].Name.Length; m++)
                            {
                                if (q.Entry[n].Name[m] == null)
                                {
                                    q.Entry[n].Name[m] = new NameType();
                                }
                                q.Entry[n].Name[m].LcId = p.Entry[n].Name[m].LcId;
                                // Display names go through GetBeldevanNameForVar, both here and for
                                // PDO names.
                                q.Entry[n].Name[m].Value = GenericiXmlBuilder.GetBeldevanNameForVar(p.Entry[n].Name[m].Value);
                            }
                            q.Entry[n].SubIndex = p.Entry[n].SubIndex;
                        }
                    }
                    //Misc
                    if (p.Exclude != null)
                    {
                        // Exclude strings are copied from each source element's Value. The array
                        // is allocated only when missing, and its size comes from the source.
                        if (q.Exclude == null)
                        {
                            q.Exclude = new System.String[p.Exclude.Length];
                        }
                        for (System.Int32 n = 0; n < p.Exclude.Length; n++)
                        {
                            q.Exclude[n] = p.Exclude[n].Value;
                        }
                    }
                    q.Fixed = p.Fixed;
                    q.FixedSpecified = p.FixedSpecified;
                    if (q.Index == null)
                    {
                        q.Index = new PdoTypeIndex();
                    }
                    // DependOnSlot from the description goes into DependOnChannel of the config
                    // index, together with its Specified flag.
                    q.Index.DependOnChannel = p.Index.DependOnSlot;
                    q.Index.DependOnChannelSpecified = p.Index.DependOnSlotSpecified;
                    q.Index.Value = p.Index.Value;
                    // The compare ignores case, so "#x1a00" matches "#x1A00". For the matched PDO,
                    // the index is parsed and appended to Sm3.Pdo, and the item gets Sm 3. For
                    // other node types or other indexes, Sm3.Pdo is not changed here.
                    if ((_nodi[nS].Type == 100 && String.Compare(p.Index.Value, GenericiXmlBuilder.ObjToMapTx100, true) == 0) ||
                        (_nodi[nS].Type == 0 && String.Compare(p.Index.Value, GenericiXmlBuilder.ObjToMapTx0, true) == 0))
                    {
                        //PDO di TX di WAGO danalher 100/Wago0 Code
                        if (_slave.ProcessData.Sm3.Pdo == null)
                        {
                            _slave.ProcessData.Sm3.Pdo = new System.Int32[0];
                        }
                        // Appends by growing the array one slot. The old length f becomes the new
                        // last index, so an empty array turns into one element holding the parsed
                        // index.
                        System.Int32 f = _slave.ProcessData.Sm3.Pdo.Length;
                        _slave.ProcessData.Sm3.Pdo = (System.Int32[])Converti.ResizeArray(_slave.ProcessData.Sm3.Pdo, f + 1);
                        _slave.ProcessData.Sm3.Pdo[f] = Converti.ConvStrToInt(p.Index.Value);
                        // Sm is set only for this matched PDO. The Tx loop does not copy p.Sm, so
                        // other TxPdo items keep the Sm value they already had.
                        q.Sm = 3;
                        q.SmSpecified = true;
                    }
                    q.Mandatory = p.Mandatory;
                    q.MandatorySpecified = p.MandatorySpecified;
                    if (q.Name == null)
                    {
                        q.Name = new NameType[p.Name.Length];
                    }
                    for (System.Int32 n = 0; n < p.Name.Length; n++)
                    {
                        if (q.Name[n] == null)
                        {
                            q.Name[n] = new NameType();
                        }
                        q.Name[n].LcId = p.Name[n].LcId;
                        q.Name[n].Value = GenericiXmlBuilder.GetBeldevanNameForVar(p.Name[n].Value);
                    }
                    // Each optional value is copied along with its Specified flag. An
                    // XmlSerializer-style model writes such a value only when its flag is true, as
                    // it was in the description.
                    q.OSFac = p.OSFac;
                    q.OSFacSpecified = p.OSFacSpecified;
                    q.OSIndexInc = p.OSIndexInc;
                    q.OSIndexIncSpecified = p.OSIndexIncSpecified;
                    q.OSMax = p.OSMax;
                    q.OSMaxSpecified = p.OSMaxSpecified;
                    q.OSMin = p.OSMin;
                    q.OSMinSpecified = p.OSMinSpecified;
                    q.PdoOrder = p.PdoOrder;
                    q.PdoOrderSpecified = p.PdoOrderSpecified;
                    q.Su = p.Su;
                    q.SuSpecified = p.SuSpecified;
                    q.Virtual = p.Virtual;
                    q.VirtualSpecified = p.VirtualSpecified;
                    // The two counters advance together, and c is not reset afterwards, so the Rx
                    // loop starts writing at the TxPdo count.
                    d++;
                    c++;
                }
                System.Int32 i = 0;
                // Rx loop: i walks the device's RxPdo array. Items are tagged RxPdo and otherwise
                // copied exactly like the Tx items above.
                while (i < _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].RxPdo.Length)
                {
                    Info.PdoType p = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].RxPdo[i];
                    _slave.ProcessData.ItemsElementName[c] = ItemsChoiceType1.RxPdo;
                    if (_slave.ProcessData.Items[c] == null)
                    {
                        _slave.ProcessData.Items[c] = new PdoType();
                    }
                    PdoType q = _slave.ProcessData.Items[c];
                    //Ciclo sugli Entry
                    if (p.Entry != null)
                    {
                        if (q.Entry == null)
                        {
                            q.Entry = new EntryType[p.Entry.Length];
                        }
                        for (System.Int32 n = 0; n < p.Entry.Length; n++)
                        {
                            if (q.Entry[n] == null)
                            {
                                q.Entry[n] = new EntryType();
                            }
                            q.Entry[n].BitLen = p.Entry[n].BitLen;
                            q.Entry[n].Comment = p.Entry[n].Comment;
                            if (p.Entry[n].DataType != null)
                            {
                                if (q.Entry[n].DataType == null)
                                {
                                    q.Entry[n].DataType = new EntryTypeDataType();
                                }
                                q.Entry[n].DataType.DScaleSpecified = p.Entry[n].DataType.DScaleSpecified;
                                switch (p.Entry[n].DataType.DScale)
                                {
                                    case Info.EntryTypeDataTypeDScale.Item10: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item10; break;
                                    case Info.EntryTypeDataTypeDScale.Item010: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item010; break;
                                    case Info.EntryTypeDataTypeDScale.Item020: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item020; break;
                                    case Info.EntryTypeDataTypeDScale.Item420: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item420; break;
                                    case Info.EntryTypeDataTypeDScale.Item01: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item01; break;
                                    case Info.EntryTypeDataTypeDScale.Item01016:
                                    case Info.EntryTypeDataTypeDScale.Item02016:
                                    case Info.EntryTypeDataTypeDScale.Item42016:
                                    case Info.EntryTypeDataTypeDScale.Item001:
                                    case Info.EntryTypeDataTypeDScale.Item05:
                                    case Info.EntryTypeDataTypeDScale.Item030:
                                    case Info.EntryTypeDataTypeDScale.Item050:
                                    case Info.EntryTypeDataTypeDScale.Item5:
                                    case Info.EntryTypeDataTypeDScale.Item25:
                                    case Info.EntryTypeDataTypeDScale.Item100:
                                    case Info.EntryTypeDataTypeDScale.Item0516:
                                    case Info.EntryTypeDataTypeDScale.Item03016:
                                    case Info.EntryTypeDataTypeDScale.Item05016:
                                    case Info.EntryTypeDataTypeDScale.Item75mV:
                                        q.Entry[n].DataType.DScaleSpecified = false;
                                        break;
                                }
                                q.Entry[n].DataType.Value = p.Entry[n].DataType.Value;
                            }
                            q.Entry[n].Index = p.Entry[n].Index.Value;
                            if (q.Entry[n].Name == null)
                            {
                                q.Entry[n].Name = new NameType[p.Entry[n].Name.Length];
                            }
                            for (System.Int32 m = 0; m < p.Entry[n].Name.Length; m++)
                            {
                                if (q.Entry[n].Name[m] == null)
                                {
                                    q.Entry[n].Name[m] = new NameType();
                                }
                                q.Entry[n].Name[m].LcId = p.Entry[n].Name[m].LcId;
                                q.Entry[n].Name[m].Value = GenericiXmlBuilder.GetBeldevanNameForVar(p.Entry[n].Name[m].Value);
                            }
                            q.Entry[n].SubIndex = p.Entry[n].SubIndex;
                        }
                    }
                    //Misc
                    if (p.Exclude != null)
                    {
                        if (q.Exclude == null)
                        {
                            q.Exclude = new System.String[p.Exclude.Length];
                        }
                        for (System.Int32 n = 0; n < p.Exclude.Length; n++)
                        {
                            q.Exclude[n] = p.Exclude[n].Value;
                        }
                    }
                    q.Fixed = p.Fixed;
                    q.FixedSpecified = p.FixedSpecified;
                    if (q.Index == null)
                    {
                        q.Index = new PdoTypeIndex();
                    }
                    q.Index.DependOnChannel = p.Index.DependOnSlot;
                    q.Index.DependOnChannelSpecified = p.Index.DependOnSlotSpecified;
                    q.Index.Value = p.Index.Value;
                    // A matched Rx PDO index is appended to Sm2.Pdo. Unlike the Tx case, this
                    // branch does not set Sm. Every Rx item takes Sm from the description a few
                    // lines below.
                    if ((_nodi[nS].Type == 100 && String.Compare(p.Index.Value, GenericiXmlBuilder.ObjToMapRx100, true) == 0) ||
                        (_nodi[nS].Type == 0 && String.Compare(p.Index.Value, GenericiXmlBuilder.ObjToMapRx0, true) == 0))
                    {
                        //PDO di RX di WAGO danalher 100/Wago0 Code
                        if (_slave.ProcessData.Sm2.Pdo == null)
                        {
                            _slave.ProcessData.Sm2.Pdo = new System.Int32[0];
                        }
                        System.Int32 f = _slave.ProcessData.Sm2.Pdo.Length;
                        _slave.ProcessData.Sm2.Pdo = (System.Int32[])Converti.ResizeArray(_slave.ProcessData.Sm2.Pdo, f + 1);
                        _slave.ProcessData.Sm2.Pdo[f] = Converti.ConvStrToInt(p.Index.Value);
                    }
                    q.Mandatory = p.Mandatory;
                    q.MandatorySpecified = p.MandatorySpecified;
                    if (q.Name == null)
                    {
                        q.Name = new NameType[p.Name.Length];
                    }
                    for (System.Int32 n = 0; n < p.Name.Length; n++)
                    {
                        if (q.Name[n] == null)
                        {
                            q.Name[n] = new NameType();
                        }
                        q.Name[n].LcId = p.Name[n].LcId;
                        q.Name[n].Value = GenericiXmlBuilder.GetBeldevanNameForVar(p.Name[n].Value);
                    }
                    q.OSFac = p.OSFac;
                    q.OSFacSpecified = p.OSFacSpecified;
                    q.OSIndexInc = p.OSIndexInc;
                    q.OSIndexIncSpecified = p.OSIndexIncSpecified;
                    q.OSMax = p.OSMax;
                    q.OSMaxSpecified = p.OSMaxSpecified;
                    q.OSMin = p.OSMin;
                    q.OSMinSpecified = p.OSMinSpecified;
                    q.PdoOrder = p.PdoOrder;
                    q.PdoOrderSpecified = p.PdoOrderSpecified;
                    // Rx items copy Sm and SmSpecified from the description for every PDO, matched
                    // or not.
                    q.Sm = p.Sm;
                    q.SmSpecified = p.SmSpecified;
                    q.Su = p.Su;
                    q.SuSpecified = p.SuSpecified;
                    q.Virtual = p.Virtual;
                    q.VirtualSpecified = p.VirtualSpecified;
                    i++;
                    c++;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns the node's text description into per-module PDOs. StrDescr is a list of count-key
        /// pieces joined by "|", for example "2-DI8|1-AI2", and each key found in ObjDict is
        /// expanded count times. The description is walked twice: first for ENC, AO2 and AI2, then
        /// for DI8 and DO8, so all PDOs of the first group come before those of the second. Then,
        /// if the device defines a ModulePdoGroup with a non-zero Alignment, padding PDOs are
        /// appended so the input and output byte totals reach the next multiple of that alignment.
        /// </summary>
        private Boolean CreaProcessDataForNode(EtherCATConfigConfigSlave _slave, System.Int32 nS)
        {
            // An empty description is not an error. The node simply gets no module PDOs and no
            // padding.
            if (Controlli.StringaVuota(_nodi[nS].StrDescr))
            {
                return true;
            }

            
            System.String str = _nodi[nS].StrDescr;
            // RemoveEmptyEntries drops empty pieces, so "2-DI8||" yields one piece and a string
            // made only of "|" yields none, which also returns true.
            System.String[] str2 = str.Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            if (str2 == null || str2.Length < 1)
            {
                return true;
            }
            
            if (_nodi[nS].Variabili.EcatInfo == null)
            {
                Console.WriteLine("Tipo scheda " + _nodi[nS].Type + " sconosciuto!");
                return false;
            }
            // Without a module map no key can be resolved, so the node fails after a console
            // message instead of silently getting no module PDOs.
            if (_nodi[nS].Variabili.ObjDict == null)
            {
                Console.WriteLine("Il tipo scheda " + _nodi[nS].Type + " non ha il dictionary!");
                return false;
            }
            //Loop descrizione
            System.Int32 c = 0;
            // e selects the pass: 1 for the ENC/AO2/AI2 pass and 2 for the DI8/DO8 pass. c is the
            // module position passed as nMod. It counts every expanded module of a known key in
            // description order, whether or not the current pass adds PDOs for it.
            System.Int32 e = 1;
            for (System.Int32 l = 0; l < str2.Length; l++)
            {
                System.String s = str2[l];
                // Each piece is split on "-" into a count and a key. A piece without "-" has no
                // str3[1], and the exception that follows fails the process-data step.
                System.String[] str3 = s.Split(new String[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                // Keys missing from ObjDict are skipped without advancing c, so they take no
                // module position.
                if (_nodi[nS].Variabili.ObjDict.ContainsKey(str3[1]))
                {
                    if (e == 1)
                    {
                        // With "2-DI8|1-AI2", this pass steps over the two DI8 positions, c 0 and
                        // 1, and adds the AI2 PDOs with nMod 2.
                        for (System.Int32 h = 0; h < Converti.ConvStrToInt(str3[0]); h++)
                        {
                            //Abbiamo il tag AI/AO, ci creiamo il PDO
                            if (str3[1] == "ENC" || str3[1] == "AO2" || str3[1] == "AI2")
                            {
                                // Tx first, then Rx, for the same module position. A module
                                // without TxPdo or RxPdo adds nothing for that side, and both
                                // helpers still return true.
                                if (!AddTxPerModulo(_slave, _nodi[nS].Variabili.ObjDict[str3[1]], c))
                                {
                                    return false;
                                }
                                if (!AddRxPerModulo(_slave, _nodi[nS].Variabili.ObjDict[str3[1]], c))
                                {
                                    return false;
                                }
                            }
                            c++;
                        }
                    }
                    else
                    {
                        // Second pass: with "2-DI8|1-AI2" it adds DI8 PDOs with nMod 0 and 1 and
                        // steps over AI2 at position 2. Every module therefore keeps the same
                        // position in both passes.
                        for (System.Int32 h = 0; h < Converti.ConvStrToInt(str3[0]); h++)
                        {
                            //Abbiamo il tag DI/DO, ci creiamo il PDO
                            if (str3[1] == "DI8" || str3[1] == "DO8")
                            {
                                if (!AddTxPerModulo(_slave, _nodi[nS].Variabili.ObjDict[str3[1]], c))
                                {
                                    return false;
                                }
                                if (!AddRxPerModulo(_slave, _nodi[nS].Variabili.ObjDict[str3[1]], c))
                                {
                                    return false;
                                }
                            }
                            c++;
                        }
                    }
                }
                // After the last piece of the first pass, l is set to -1 so the loop's l++
                // restarts it at 0 for the second pass, with c reset to 0. During the second pass
                // e is 2, so this block does not fire again and the loop ends normally.
                if (e == 1 && l == str2.Length - 1)
                {
                    e = 2;
                    c = 0;
                    l = -1;
                }
            }

            //Verifica se il modulo di base prevede un allineamento ad esempio di 4 Byte
            //se questo allineamento c'è, la differenza di Byte la vado ad aggiungere
            if (_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Slots != null)
            {
                System.Boolean lTrovato = false;
                System.Int32 l = 0;
                System.String tTxPdo = "";
                System.String tRxPdo = "";
                // Only the first ModulePdoGroup with a non-zero Alignment is used. Its TxPdo and
                // RxPdo strings give the base indexes for the input and output padding PDOs.
                foreach (Info.DeviceTypeSlotsModulePdoGroup d in _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Slots.ModulePdoGroup)
                {
                    if (Converti.ConvStrToInt(d.Alignment) != 0)
                    {
                        l = Converti.ConvStrToInt(d.Alignment);
                        tTxPdo = d.TxPdo;
                        tRxPdo = d.RxPdo;
                        lTrovato = true;
                        break;
                    }
                }
                // When no group has an alignment, no padding is added and the method returns true.
                if (lTrovato)
                {
                    Int32 t = 0;
                    Int32 q, o;
                    // t is the input byte total from Utili.GetInputBytes. Math.DivRem gives
                    // quotient q and remainder o. With t = 5 and alignment l = 4, q = 1 and o = 1,
                    // so z = (1 + 1) * 4 - 5 = 3 padding TxPdo items are added. With t = 8, o is 0
                    // and nothing is added.
                    t = Utili.GetInputBytes(nS, _nodi);
                    o = 0;
                    q = Math.DivRem(t, l, out o);
                    if (o != 0)
                    {
                        // Each step grows Items and ItemsElementName by one, so c is recomputed
                        // from the current length every time. Padding PDO y gets index base + y,
                        // so a base B gives B, B + 1 and B + 2, and the same numbers are appended
                        // to Sm3.Pdo in that order.
                        for (Int32 z = (q + 1) * l - t, y = 0; y < z; y++)
                        {
                            c = _slave.ProcessData.ItemsElementName.Length;
                            _slave.ProcessData.ItemsElementName = (ItemsChoiceType1[])Converti.ResizeArray(_slave.ProcessData.ItemsElementName, c + 1);
                            _slave.ProcessData.Items = (PdoType[])Converti.ResizeArray(_slave.ProcessData.Items, c + 1);
                            _slave.ProcessData.ItemsElementName[c] = ItemsChoiceType1.TxPdo;
                            _slave.ProcessData.Items[c] = new PdoType();
                            PdoType p = _slave.ProcessData.Items[c];
                            p.Sm = 3;
                            p.SmSpecified = true;
                            if (p.Index == null)
                            {
                                p.Index = new PdoTypeIndex();
                            }
                            // The index is stored as text through ConvIntToStr(..., true), while
                            // Sm3.Pdo below gets the same value as a number.
                            p.Index.Value = Converti.ConvIntToStr(Converti.ConvStrToInt(tTxPdo) + y, true);
                            //PDO di TX
                            if (_slave.ProcessData.Sm3.Pdo == null)
                            {
                                _slave.ProcessData.Sm3.Pdo = new System.Int32[0];
                            }
                            System.Int32 m = _slave.ProcessData.Sm3.Pdo.Length;
                            _slave.ProcessData.Sm3.Pdo = (System.Int32[])Converti.ResizeArray(_slave.ProcessData.Sm3.Pdo, m + 1);
                            _slave.ProcessData.Sm3.Pdo[m] = Converti.ConvStrToInt(tTxPdo) + y;
                            if (p.Name == null)
                            {
                                p.Name = new NameType[1];
                            }
                            if (p.Name[0] == null)
                            {
                                p.Name[0] = new NameType();
                            }
                            // Each padding PDO carries one 8-bit entry with index #x0, so it adds
                            // exactly one byte. All input padding PDOs share the name
                            // ModulePdoAlign2In.
                            p.Name[0].Value = "ModulePdoAlign2In";
                            p.Entry = new EntryType[1];
                            if (p.Entry[0] == null)
                            {
                                p.Entry[0] = new EntryType();
                            }
                            p.Entry[0].BitLen = 8;
                            p.Entry[0].Index = "#x0";
                        }
                    }

                    // Outputs are padded the same way from Utili.GetOutputBytes, using the group's
                    // RxPdo base, RxPdo tags, Sm 2 and the Sm2.Pdo list. The same alignment l is
                    // used for both directions.
                    t = Utili.GetOutputBytes(nS, _nodi);
                    o = 0;
                    q = Math.DivRem(t, l, out o);
                    if (o != 0)
                    {
                        for (Int32 z = (q + 1) * l - t, y = 0; y < z; y++)
                        {
                            c = _slave.ProcessData.ItemsElementName.Length;
                            _slave.ProcessData.ItemsElementName = (ItemsChoiceType1[])Converti.ResizeArray(_slave.ProcessData.ItemsElementName, c + 1);
                            _slave.ProcessData.Items = (PdoType[])Converti.ResizeArray(_slave.ProcessData.Items, c + 1);
                            _slave.ProcessData.ItemsElementName[c] = ItemsChoiceType1.RxPdo;
                            _slave.ProcessData.Items[c] = new PdoType();
                            PdoType p = _slave.ProcessData.Items[c];
                            p.Sm = 2;
                            p.SmSpecified = true;
                            if (p.Index == null)
                            {
                                p.Index = new PdoTypeIndex();
                            }
                            p.Index.Value = Converti.ConvIntToStr(Converti.ConvStrToInt(tRxPdo) + y, true);
                            //PDO di RX
                            if (_slave.ProcessData.Sm2.Pdo == null)
                            {
                                _slave.ProcessData.Sm2.Pdo = new System.Int32[0];
                            }
                            System.Int32 m = _slave.ProcessData.Sm2.Pdo.Length;
                            _slave.ProcessData.Sm2.Pdo = (System.Int32[])Converti.ResizeArray(_slave.ProcessData.Sm2.Pdo, m + 1);
                            _slave.ProcessData.Sm2.Pdo[m] = Converti.ConvStrToInt(tRxPdo) + y;
                            if (p.Name == null)
                            {
                                p.Name = new NameType[1];
                            }
                            if (p.Name[0] == null)
                            {
                                p.Name[0] = new NameType();
                            }
                            // Output padding PDOs share the name ModulePdoAlign2Out and likewise
                            // carry one 8-bit entry.
                            p.Name[0].Value = "ModulePdoAlign2Out";
                            p.Entry = new EntryType[1];
                            if (p.Entry[0] == null)
                            {
                                p.Entry[0] = new EntryType();
                            }
                            p.Entry[0].BitLen = 8;
                            p.Entry[0].Index = "#x0";
                        }
                    }
                }
            }



            return true;
        }

        /// <summary>
        /// Appends one TxPdo item for the module at position nMod and fills it from the module's
        /// TxPdo descriptions. Indexes of slot-dependent PDOs are shifted: the PDO index gains
        /// nMod, and each non-zero entry index gains nMod * 0x10. For nMod 2, a PDO index of 0x1A00
        /// becomes 0x1A02 and an entry index of 0x6000 becomes 0x6020. Each PDO index written is
        /// also appended to Sm3.Pdo. The method returns true when the module has no TxPdo. It has
        /// no catch, so errors reach CreateProcessData.
        /// </summary>
        private Boolean AddTxPerModulo(EtherCATConfigConfigSlave _slave, Info.EtherCATInfoDescriptionsModule modInfo, System.Int32 nMod)
        {

            // Empty arrays are created when missing so the length-based append below also works
            // when no fixed device PDOs were written.
            if (_slave.ProcessData.ItemsElementName == null)
            {
                _slave.ProcessData.ItemsElementName = new ItemsChoiceType1[0];
            }
            if (_slave.ProcessData.Items == null)
            {
                _slave.ProcessData.Items = new PdoType[0];
            }


            if (modInfo.TxPdo != null)
            {
                // c is the old length, and it becomes the index of the new last slot once both
                // parallel arrays have grown by one.
                System.Int32 c = _slave.ProcessData.ItemsElementName.Length;
                _slave.ProcessData.ItemsElementName = (ItemsChoiceType1[])Converti.ResizeArray(_slave.ProcessData.ItemsElementName, c + 1);
                _slave.ProcessData.Items = (PdoType[])Converti.ResizeArray(_slave.ProcessData.Items, c + 1);
                _slave.ProcessData.ItemsElementName[c] = ItemsChoiceType1.TxPdo;
                _slave.ProcessData.Items[c] = new PdoType();
                PdoType q = _slave.ProcessData.Items[c];
                System.Int32 z = 0;
                for (int d = 0; d < modInfo.TxPdo.Length; d++)
                {
                    // z advances in step with d, so this reads the module's TxPdo elements in
                    // order.
                    Info.PdoType p = modInfo.TxPdo[z];
                    // Sized from p, which fills it.
                    q.Entry = new EntryType[p.Entry.Length];
                    for (int n = 0; n < p.Entry.Length; n++)
                    {
                        if (q.Entry[n] == null)
                        {
                            q.Entry[n] = new EntryType();
                        }
                        q.Entry[n].BitLen = p.Entry[n].BitLen;
                        q.Entry[n].Comment = p.Entry[n].Comment;
                        // r is the parsed entry index. The slot shift applies only when the PDO's
                        // DependOnSlot is both specified and true.
                        Int32 r = Converti.ConvStrToInt(p.Entry[n].Index.Value);
                        if (p.Index.DependOnSlotSpecified && p.Index.DependOnSlot)
                        {
                            // Zero entry indexes are left at 0, so gap entries are never shifted.
                            if (r != 0)
                            {
                                r += nMod * 0x10;
                            }
                        }
                        q.Entry[n].Index = Converti.ConvIntToStr(r, true);
                        // For a zero index only BitLen, Comment and Index are written. Data type,
                        // names and SubIndex are left out.
                        if (r != 0)
                        {
                            if (p.Entry[n].DataType != null)
                            {
                                if (q.Entry[n].DataType == null)
                                {
                                    q.Entry[n].DataType = new EntryTypeDataType();
                                }
                                // Same scale mapping as in the fixed-PDO copy: five values map
                                // across, and the fourteen listed others clear DScaleSpecified.
                                q.Entry[n].DataType.DScaleSpecified = p.Entry[n].DataType.DScaleSpecified;
                                switch (p.Entry[n].DataType.DScale)
                                {
                                    case Info.EntryTypeDataTypeDScale.Item10: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item10; break;
                                    case Info.EntryTypeDataTypeDScale.Item010: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item010; break;
                                    case Info.EntryTypeDataTypeDScale.Item020: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item020; break;
                                    case Info.EntryTypeDataTypeDScale.Item420: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item420; break;
                                    case Info.EntryTypeDataTypeDScale.Item01: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item01; break;
                                    case Info.EntryTypeDataTypeDScale.Item01016:
                                    case Info.EntryTypeDataTypeDScale.Item02016:
                                    case Info.EntryTypeDataTypeDScale.Item42016:
                                    case Info.EntryTypeDataTypeDScale.Item001:
                                    case Info.EntryTypeDataTypeDScale.Item05:
                                    case Info.EntryTypeDataTypeDScale.Item030:
                                    case Info.EntryTypeDataTypeDScale.Item050:
                                    case Info.EntryTypeDataTypeDScale.Item5:
                                    case Info.EntryTypeDataTypeDScale.Item25:
                                    case Info.EntryTypeDataTypeDScale.Item100:
                                    case Info.EntryTypeDataTypeDScale.Item0516:
                                    case Info.EntryTypeDataTypeDScale.Item03016:
                                    case Info.EntryTypeDataTypeDScale.Item05016:
                                    case Info.EntryTypeDataTypeDScale.Item75mV:
                                        q.Entry[n].DataType.DScaleSpecified = false;
                                        break;
                                }
                                q.Entry[n].DataType.Value = p.Entry[n].DataType.Value;
                            }
                            if (q.Entry[n].Name == null)
                            {
                                q.Entry[n].Name = new NameType[p.Entry[n].Name.Length];
                            }
                            for (int m = 0; m < p.Entry[n].Name.Length; m++)
                            {
                                if (q.Entry[n].Name[m] == null)
                                {
                                    q.Entry[n].Name[m] = new NameType();
                                }
                                q.Entry[n].Name[m].LcId = p.Entry[n].Name[m].LcId;
                                q.Entry[n].Name[m].Value = GenericiXmlBuilder.GetBeldevanNameForVar(p.Entry[n].Name[m].Value);
                            }
                            q.Entry[n].SubIndex = p.Entry[n].SubIndex;
                        }
                    }

                    //Misc
                    if (p.Exclude != null)
                    {
                        if (q.Exclude == null)
                        {
                            q.Exclude = new System.String[p.Exclude.Length];
                        }
                        for (int n = 0; n < p.Exclude.Length; n++)
                        {
                            q.Exclude[n] = p.Exclude[n].Value;
                        }
                    }
                    // The remaining PDO fields are copied as in the fixed-PDO loop. The index,
                    // however, is rebuilt with the slot shift.
                    q.Fixed = p.Fixed;
                    q.FixedSpecified = p.FixedSpecified;
                    if (q.Index == null)
                    {
                        q.Index = new PdoTypeIndex();
                    }
                    // The PDO index shifts by nMod itself, not by nMod * 0x10 as the entries do.
                    // ConvIntToStr(s, true) turns it back into the text stored in Index.Value.
                    Int32 s = Converti.ConvStrToInt(p.Index.Value);
                    if (p.Index.DependOnSlotSpecified && p.Index.DependOnSlot)
                    {
                       s += nMod;
                    }
                    q.Index.Value = Converti.ConvIntToStr(s, true);
                    //PDO di TX
                    if (_slave.ProcessData.Sm3.Pdo == null)
                    {
                        _slave.ProcessData.Sm3.Pdo = new System.Int32[0];
                    }
                    System.Int32 o = _slave.ProcessData.Sm3.Pdo.Length;
                    _slave.ProcessData.Sm3.Pdo = (System.Int32[])Converti.ResizeArray(_slave.ProcessData.Sm3.Pdo, o + 1);
                    // Sm3.Pdo gets the shifted number, so it matches the item's Index.Value.
                    _slave.ProcessData.Sm3.Pdo[o] = s;
                    q.Mandatory = p.Mandatory;
                    q.MandatorySpecified = p.MandatorySpecified;
                    if (q.Name == null)
                    {
                        q.Name = new NameType[p.Name.Length];
                    }
                    for (int n = 0; n < p.Name.Length; n++)
                    {
                        if (q.Name[n] == null)
                        {
                            q.Name[n] = new NameType();
                        }
                        q.Name[n].LcId = p.Name[n].LcId;
                        q.Name[n].Value = GenericiXmlBuilder.GetBeldevanNameForVar(p.Name[n].Value);
                    }
                    q.OSFac = p.OSFac;
                    q.OSFacSpecified = p.OSFacSpecified;
                    q.OSIndexInc = p.OSIndexInc;
                    q.OSIndexIncSpecified = p.OSIndexIncSpecified;
                    q.OSMax = p.OSMax;
                    q.OSMaxSpecified = p.OSMaxSpecified;
                    q.OSMin = p.OSMin;
                    q.OSMinSpecified = p.OSMinSpecified;
                    q.PdoOrder = p.PdoOrder;
                    q.PdoOrderSpecified = p.PdoOrderSpecified;
                    // Sm comes from the module description, so a description without Sm leaves
                    // SmSpecified false on this item.
                    q.Sm = p.Sm;
                    q.SmSpecified = p.SmSpecified;
                    q.Su = p.Su;
                    q.SuSpecified = p.SuSpecified;
                    q.Virtual = p.Virtual;
                    q.VirtualSpecified = p.VirtualSpecified;
                    z++;
                }
            }
            return true;
        }

        /// <summary>
        /// Mirrors AddTxPerModulo for the module's RxPdo list. The appended item is tagged RxPdo,
        /// each PDO index goes into Sm2.Pdo, and slot-dependent PDOs get the same nMod shift for
        /// the PDO index and nMod * 0x10 shift for non-zero entry indexes. It returns true when the
        /// module has no RxPdo and has no catch of its own.
        /// </summary>
        private Boolean AddRxPerModulo(EtherCATConfigConfigSlave _slave, Info.EtherCATInfoDescriptionsModule modInfo, System.Int32 nMod)
        {
            if (_slave.ProcessData.ItemsElementName == null)
            {
                _slave.ProcessData.ItemsElementName = new ItemsChoiceType1[0];
            }
            if (_slave.ProcessData.Items == null)
            {
                _slave.ProcessData.Items = new PdoType[0];
            }

            if (modInfo.RxPdo != null)
            {
                // Same append as the Tx helper: the old length c becomes the new last slot of both
                // parallel arrays.
                System.Int32 c = _slave.ProcessData.ItemsElementName.Length;
                _slave.ProcessData.ItemsElementName = (ItemsChoiceType1[])Converti.ResizeArray(_slave.ProcessData.ItemsElementName, c + 1);
                _slave.ProcessData.Items = (PdoType[])Converti.ResizeArray(_slave.ProcessData.Items, c + 1);
                _slave.ProcessData.ItemsElementName[c] = ItemsChoiceType1.RxPdo;
                _slave.ProcessData.Items[c] = new PdoType();
                PdoType q = _slave.ProcessData.Items[c];

                System.Int32 z = 0;
                for (int d = 0; d < modInfo.RxPdo.Length; d++)
                {
                    Info.PdoType p = modInfo.RxPdo[z];
                    // Sized from p, which fills it, as in AddTxPerModulo.
                    q.Entry = new EntryType[p.Entry.Length];
                    for (int n = 0; n < p.Entry.Length; n++)
                    {
                        if (q.Entry[n] == null)
                        {
                            q.Entry[n] = new EntryType();
                        }
                        q.Entry[n].BitLen = p.Entry[n].BitLen;
                        q.Entry[n].Comment = p.Entry[n].Comment;
                        // The entry index is parsed and shifted by nMod * 0x10 only for
                        // slot-dependent PDOs with a non-zero index. For nMod 1, 0x7000 becomes
                        // 0x7010.
                        Int32 r = Converti.ConvStrToInt(p.Entry[n].Index.Value);
                        if (p.Index.DependOnSlotSpecified && p.Index.DependOnSlot)
                        {
                            if (r != 0)
                            {
                                r += nMod * 0x10;
                            }
                        }
                        q.Entry[n].Index = Converti.ConvIntToStr(r, true);
                        // As on the Tx side, a zero index keeps only BitLen, Comment and Index.
                        if (r != 0)
                        {
                            if (p.Entry[n].DataType != null)
                            {
                                if (q.Entry[n].DataType == null)
                                {
                                    q.Entry[n].DataType = new EntryTypeDataType();
                                }
                                q.Entry[n].DataType.DScaleSpecified = p.Entry[n].DataType.DScaleSpecified;
                                switch (p.Entry[n].DataType.DScale)
                                {
                                    case Info.EntryTypeDataTypeDScale.Item10: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item10; break;
                                    case Info.EntryTypeDataTypeDScale.Item010: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item010; break;
                                    case Info.EntryTypeDataTypeDScale.Item020: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item020; break;
                                    case Info.EntryTypeDataTypeDScale.Item420: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item420; break;
                                    case Info.EntryTypeDataTypeDScale.Item01: q.Entry[n].DataType.DScale = EntryTypeDataTypeDScale.Item01; break;
                                    case Info.EntryTypeDataTypeDScale.Item01016:
                                    case Info.EntryTypeDataTypeDScale.Item02016:
                                    case Info.EntryTypeDataTypeDScale.Item42016:
                                    case Info.EntryTypeDataTypeDScale.Item001:
                                    case Info.EntryTypeDataTypeDScale.Item05:
                                    case Info.EntryTypeDataTypeDScale.Item030:
                                    case Info.EntryTypeDataTypeDScale.Item050:
                                    case Info.EntryTypeDataTypeDScale.Item5:
                                    case Info.EntryTypeDataTypeDScale.Item25:
                                    case Info.EntryTypeDataTypeDScale.Item100:
                                    case Info.EntryTypeDataTypeDScale.Item0516:
                                    case Info.EntryTypeDataTypeDScale.Item03016:
                                    case Info.EntryTypeDataTypeDScale.Item05016:
                                    case Info.EntryTypeDataTypeDScale.Item75mV:
                                        q.Entry[n].DataType.DScaleSpecified = false;
                                        break;
                                }
                                q.Entry[n].DataType.Value = p.Entry[n].DataType.Value;
                            }
                            if (q.Entry[n].Name == null)
                            {
                                q.Entry[n].Name = new NameType[p.Entry[n].Name.Length];
                            }
                            for (int m = 0; m < p.Entry[n].Name.Length; m++)
                            {
                                if (q.Entry[n].Name[m] == null)
                                {
                                    q.Entry[n].Name[m] = new NameType();
                                }
                                q.Entry[n].Name[m].LcId = p.Entry[n].Name[m].LcId;
                                q.Entry[n].Name[m].Value = GenericiXmlBuilder.GetBeldevanNameForVar(p.Entry[n].Name[m].Value);
                            }
                            q.Entry[n].SubIndex = p.Entry[n].SubIndex;
                        }
                    }

                    //Misc
                    if (p.Exclude != null)
                    {
                        if (q.Exclude == null)
                        {
                            q.Exclude = new System.String[p.Exclude.Length];
                        }
                        for (int n = 0; n < p.Exclude.Length; n++)
                        {
                            q.Exclude[n] = p.Exclude[n].Value;
                        }
                    }
                    q.Fixed = p.Fixed;
                    q.FixedSpecified = p.FixedSpecified;
                    if (q.Index == null)
                    {
                        q.Index = new PdoTypeIndex();
                    }
                    // The PDO index gains nMod for slot-dependent PDOs, so 0x1600 at nMod 3
                    // becomes 0x1603.
                    Int32 s = Converti.ConvStrToInt(p.Index.Value);
                    if (p.Index.DependOnSlotSpecified && p.Index.DependOnSlot)
                    {
                        s += nMod;
                    }
                    q.Index.Value = Converti.ConvIntToStr(s, true);
                    //PDO di RX
                    if (_slave.ProcessData.Sm2.Pdo == null)
                    {
                        _slave.ProcessData.Sm2.Pdo = new System.Int32[0];
                    }
                    System.Int32 o = _slave.ProcessData.Sm2.Pdo.Length;
                    _slave.ProcessData.Sm2.Pdo = (System.Int32[])Converti.ResizeArray(_slave.ProcessData.Sm2.Pdo, o + 1);
                    // The shifted number is appended to Sm2.Pdo so it matches the item's
                    // Index.Value.
                    _slave.ProcessData.Sm2.Pdo[o] = s;
                    q.Mandatory = p.Mandatory;
                    q.MandatorySpecified = p.MandatorySpecified;
                    if (q.Name == null)
                    {
                        q.Name = new NameType[p.Name.Length];
                    }
                    for (int n = 0; n < p.Name.Length; n++)
                    {
                        if (q.Name[n] == null)
                        {
                            q.Name[n] = new NameType();
                        }
                        q.Name[n].LcId = p.Name[n].LcId;
                        q.Name[n].Value = GenericiXmlBuilder.GetBeldevanNameForVar(p.Name[n].Value);
                    }
                    q.OSFac = p.OSFac;
                    q.OSFacSpecified = p.OSFacSpecified;
                    q.OSIndexInc = p.OSIndexInc;
                    q.OSIndexIncSpecified = p.OSIndexIncSpecified;
                    q.OSMax = p.OSMax;
                    q.OSMaxSpecified = p.OSMaxSpecified;
                    q.OSMin = p.OSMin;
                    q.OSMinSpecified = p.OSMinSpecified;
                    q.PdoOrder = p.PdoOrder;
                    q.PdoOrderSpecified = p.PdoOrderSpecified;
                    q.Sm = p.Sm;
                    q.SmSpecified = p.SmSpecified;
                    q.Su = p.Su;
                    q.SuSpecified = p.SuSpecified;
                    q.Virtual = p.Virtual;
                    q.VirtualSpecified = p.VirtualSpecified;
                    z++;
                }
            }
            return true;
        }

        /// <summary>
        /// Chooses the init-command list by node Type. Type 0 and type 100 each get their own fixed
        /// list. Any other type leaves InitCmds as it was, and the method returns true.
        /// </summary>
        private Boolean CreateInitCmds(EtherCATConfigConfigSlave _slave, System.Int32 nS)
        {
            if (_nodi[nS].Type == 0)
            {
                if (!AggiungiInitCmdsWago(_slave, nS))
                {
                    return false;
                }
            }
            else
            {
                if (_nodi[nS].Type == 100)
                {
                    if (!AggiungiInitCmdsDanaher(_slave, nS))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces InitCmds with 41 fixed commands for type 0 nodes. Array position is the order
        /// in which the commands appear in the output, and each command belongs to the transitions
        /// in its Transition array. In this list, Cmd 1 and 2 always go with AutoIncAddr and Cmd 4
        /// and 5 always with PhysAddr as the Adp item, with the register offset as Ado. All
        /// addresses come from _slave.Info, so CreateInfo must have run first. Any exception, such
        /// as a node byte array shorter than the indexes read, returns false.
        /// </summary>
        private Boolean AggiungiInitCmdsWago(EtherCATConfigConfigSlave _slave, System.Int32 nS)
        {
            try
            {
                Int32 c;

                // The size must equal the highest index filled below plus one. Adding a command
                // means raising both 41s and keeping the index order.
                _slave.InitCmds = new ECatCmdType[41];
                for (c = 0; c < 41; c++)
                {
                    _slave.InitCmds[c] = new ECatCmdType();
                }

                ECatCmdType e = null;
                //Create init commands list. Note: You should always ad the Init-To-PreOp and Init-To-SafeOp commands
                e = _slave.InitCmds[0];   //Set INIT (4.9 Declaration of the Master State Machine)
                // Runs on PI, BI, SI and OI. Commands 3 and 4 repeat the same write and check for
                // IP and IB.
                e.Transition = new TransitionType[] { TransitionType.PI, TransitionType.BI, TransitionType.SI, TransitionType.OI };
                e.Comment = "set device state to INIT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x11, 2, true);  // 0x11=0x10 ErrorAck+0x01 INIT needed to get out of error state
                e.Retries = 3;

                e = _slave.InitCmds[1];   //Check device state for INIT (4.9 Declaration of the Master State Machine)
                e.Transition = new TransitionType[] { TransitionType.PI, TransitionType.SI, TransitionType.OI };
                e.Comment = "check device state for INIT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 1;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0130 };
                // Reads two bytes. Validate expects 0x01 in the low four bits of the first byte
                // and ignores the rest, so a read of 0x11 passes, while a read of 0x02 fails.
                e.Item = new Byte[] { 0x00, 0x00 };       //0x01 = INIT State (4.8.1.1 AL Status)
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x01, 0x00 };
                e.Validate.DataMask = new Byte[] { 0x0F, 0x00 };
                e.Validate.Timeout = 150;           //According ETSC: 3s max timeout for state transition. If we have problems try a higher one.

                // Same check as command 1, but only for BI and with a timeout of 300 instead of
                // 150.
                e = _slave.InitCmds[2];   //Recheck device state for INIT (4.9 Declaration of the Master State Machine; Legal transitions)
                e.Transition = new TransitionType[] { TransitionType.BI };
                e.Comment = "check device state for INIT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 1;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00 };       //0x01 = INIT State (4.8.1.1 AL Status)
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x01, 0x00 };
                e.Validate.DataMask = new Byte[] { 0x0F, 0x00 };
                e.Validate.Timeout = 300;           //According ETSC: 3s max timeout for state transition. If we have problems try a higher one.

                e = _slave.InitCmds[3];   //Set INIT (4.9 Declaration of the Master State Machine)
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
                e.Comment = "set device state to INIT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x11, 2, true);  // 0x11=0x10 ErrorAck+0x01 INIT needed to get out of error state, bug in some earlier firmware versions, which do not clear error code
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[4];   //Recheck device state for INIT (4.9 Declaration of the Master State Machine; Legal transitions)
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
                e.Comment = "check device state for INIT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 1;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00 };       //0x01 = INIT State (4.8.1.1 AL Status)
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x01, 0x00 };
                e.Validate.DataMask = new Byte[] { 0x0F, 0x00 };
                // Same INIT check for IP and IB, with a timeout of 5000, longer than the other
                // INIT checks in this list.
                e.Validate.Timeout = 5000;
                e.Cnt = 1;

                e = _slave.InitCmds[5];   //Assign EEPROM to ECAT (just to be sure) (ETG1000.4 TABLE 22 -  Dictionary Objects)
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "assign EEPROM to ECAT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0500 };
                e.Item = new Byte[] { 0x00 };
                e.Retries = 3;
                e.Cnt = 1;


                // Commands 6 to 11 come in write/read pairs. Each Cmd 2 write of six bytes to
                // 0x0502 is followed by a Cmd 1 read of four bytes at 0x0508, whose Validate.Data
                // holds the expected value.
                e = _slave.InitCmds[6];   //Check vendor ID
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check vendor id";
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0502 };
                e.Item = new Byte[] { 0x00, 0x01, 0x08, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Cnt = 1;

                e = _slave.InitCmds[7];   //Recheck vendor ID
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check vendor id";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 1;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0508 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Cnt = 1;
                e.Validate = new ECatCmdTypeValidate();
                // Unlike the state checks, no DataMask is given for this read.
                e.Validate.Data = new Byte[] { 0x21, 0x00, 0x00, 0x00 };    // 33
                e.Validate.Timeout = 100;

                e = _slave.InitCmds[8];   //Check product code
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check product code";
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0502 };
                e.Item = new Byte[] { 0x00, 0x01, 0x0A, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Cnt = 1;

                e = _slave.InitCmds[9];   //Recheck product code
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check product code";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 1;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0508 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Cnt = 1;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x54, 0x03, 0x50, 0x07 };    // 852, 1872
                e.Validate.Timeout = 100;

                e = _slave.InitCmds[10];   //Check revision number
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check revision number";
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0502 };
                e.Item = new Byte[] { 0x00, 0x01, 0x0C, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Cnt = 1;

                e = _slave.InitCmds[11];   //Recheck revision number
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check revision number";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 1;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0508 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Cnt = 1;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x02, 0x00, 0x00, 0x00 };    // 2
                e.Validate.Timeout = 100;

                e = _slave.InitCmds[12];   //Assign PhysicalAddress
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
                e.Comment = "set physical address";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0010 };
                // Two bytes come from the node's BytePhysicalAddress. The array must hold at least
                // two bytes or the method returns false.
                e.Item = new Byte[] { _nodi[nS].Variabili.BytePhysicalAddress[0], _nodi[nS].Variabili.BytePhysicalAddress[1] };
                e.Retries = 3;
                e.Cnt = 1;

                e = _slave.InitCmds[13];   //Clear SyncManager 0 (mailbox out)
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB, TransitionType.PI, TransitionType.SI, TransitionType.OI };
                e.Comment = "clear sm 0/1 (mailbox out/in)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                // Writes 16 zero bytes from 0x0800, which covers both 8-byte blocks at 0x0800 and
                // 0x0808 that commands 15 and 16 set up.
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0800 };
                e.Item = new Byte[16];
                e.Retries = 3;

                // The same clear for BI only, sent with Cmd 2 through AutoIncAddr.
                e = _slave.InitCmds[14];   //Clear SyncManager 1 (mailbox in)
                e.Transition = new TransitionType[] { TransitionType.BI };
                e.Comment = "clear sm 0/1 (mailbox out/in)";
                e.Cmd = 2;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0800 };
                e.Item = new Byte[16];
                e.Retries = 3;

                // Commands 15 and 16 write 8 bytes each at 0x0800 and 0x0808 on IP and IB. The
                // start addresses and lengths are fixed in the byte arrays, not taken from the
                // node.
                e = _slave.InitCmds[15];   //Setup SyncManager 0 (mailbox out)
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };  //IB only needed if we do PREOP2PREOP without SAFEOP (i.e. after an OP)
                e.Comment = "set sm 0 (mailbox out)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0800 };
                e.Item = new Byte[] { 0x00, 0x10, 0x00, 0x02, 0x26, 0x00, 0x01, 0x00 };   // Start address 0x1000, length 512 (0x0200), Enable + Mailbox-Out (0x26)
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[16];   //Setup SyncManager 1 (mailbox in)
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };  //IB only needed if we do PREOP2PREOP without SAFEOP (i.e. after an OP)
                e.Comment = "set sm 1 (mailbox in)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0808 };
                e.Item = new Byte[] { 0x00, 0x14, 0x00, 0x02, 0x22, 0x00, 0x01, 0x00 };   // Start address 0x1400, length 512 (0x0200), Enable + Mailbox-In (0x22)
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[17];   //Set PREOP (ETG-1020.pdf)
                e.Transition = new TransitionType[] { TransitionType.SP, TransitionType.OP };
                e.Comment = "set device state to PREOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x12, 2, true);  // 0x12=0x10 ErrorAck+0x02 PREOP
                // Retries is 300 here and at command 31, against 3 for the other commands in this
                // list.
                e.Retries = 300;

                e = _slave.InitCmds[18];
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI };
                e.Comment = "clear sms";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                // Clears 16 bytes from 0x0810, the range that commands 19 and 20 then fill with 8
                // bytes each at 0x0810 and 0x0818.
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0810 };
                e.Item = new Byte[16];
                e.Retries = 3;

                e = _slave.InitCmds[19];   //Setup SyncManager 2 (outputs)
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set sm 2 (outputs)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0810 };
                // Bytes 0 to 3 come from the node: the physical start address, then the length,
                // two bytes each.
                e.Item = new Byte[] { _nodi[nS].Variabili.BytePhysicalStartAddressOutput[0], _nodi[nS].Variabili.BytePhysicalStartAddressOutput[1], _nodi[nS].Variabili.ByteLenghtBytesOutput[0], _nodi[nS].Variabili.ByteLenghtBytesOutput[1], 0x64, 0x00, 0x01, 0x00 };  // ControlByte=0x64=01100100, Control Register=0x0064 for Outputs, Enable
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[20];   //Setup SyncManager 3 (inputs)
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set sm 3 (inputs)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0818 };
                // Same layout as command 19, with the node's input start and length and a zero
                // control byte.
                e.Item = new Byte[] { _nodi[nS].Variabili.BytePhysicalStartAddressInput[0], _nodi[nS].Variabili.BytePhysicalStartAddressInput[1], _nodi[nS].Variabili.ByteLenghtBytesInput[0], _nodi[nS].Variabili.ByteLenghtBytesInput[1], 0x00, 0x00, 0x01, 0x00 };  // Control Register=0x0000 for Inputs, Enable
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[21];   //Setup FMMU 0 (outputs)
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set fmmu 0 (outputs)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0600 };
                // Bytes 0 to 3 are the node's logical start address, bytes 4 and 5 its output
                // length, and bytes 8 and 9 its physical start address. The other bytes are fixed.
                // Command 22 below differs from this one only in its source arrays and in byte 11,
                // 0x01 instead of 0x02.
                e.Item = new Byte[] { _nodi[nS].Variabili.ByteLogicalStartAddressOutput[0], _nodi[nS].Variabili.ByteLogicalStartAddressOutput[1], _nodi[nS].Variabili.ByteLogicalStartAddressOutput[2], _nodi[nS].Variabili.ByteLogicalStartAddressOutput[3], _nodi[nS].Variabili.ByteLenghtBytesOutput[0], _nodi[nS].Variabili.ByteLenghtBytesOutput[1], 0x00, 0x07, _nodi[nS].Variabili.BytePhysicalStartAddressOutput[0], _nodi[nS].Variabili.BytePhysicalStartAddressOutput[1], 0x00, 0x02, 0x01, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[22];   //Setup FMMU 1 (inputs)
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set fmmu 1 (inputs)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0610 };
                e.Item = new Byte[] { _nodi[nS].Variabili.ByteLogicalStartAddressInput[0], _nodi[nS].Variabili.ByteLogicalStartAddressInput[1], _nodi[nS].Variabili.ByteLogicalStartAddressInput[2], _nodi[nS].Variabili.ByteLogicalStartAddressInput[3], _nodi[nS].Variabili.ByteLenghtBytesInput[0], _nodi[nS].Variabili.ByteLenghtBytesInput[1], 0x00, 0x07, _nodi[nS].Variabili.BytePhysicalStartAddressInput[0], _nodi[nS].Variabili.BytePhysicalStartAddressInput[1], 0x00, 0x01, 0x01, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[23];   //Setup FMMU 2 (mailbox state)
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
                e.Comment = "set fmmu 2 (mailbox state)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0620 };
                // The mailbox-state FMMU takes the node's four logical address bytes and puts
                // IndexInFamily into bytes 6 and 7. The (Byte) casts keep only the low 8 bits, so
                // 260 would be written as 4.
                e.Item = new Byte[] { _nodi[nS].Variabili.ByteLogicalStartAddressMailboxState[0], _nodi[nS].Variabili.ByteLogicalStartAddressMailboxState[1], _nodi[nS].Variabili.ByteLogicalStartAddressMailboxState[2], _nodi[nS].Variabili.ByteLogicalStartAddressMailboxState[3], 0x01, 0x00, (Byte)_nodi[nS].Variabili.IndexInFamily, (Byte)_nodi[nS].Variabili.IndexInFamily, 0x0D, 0x08, 0x00, 0x01, 0x01, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[24];   //Set SAFEOP (ETG-1020.pdf)
                e.Transition = new TransitionType[] { TransitionType.OS };
                e.Comment = "set device state to SAFEOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                // Written as two bytes. The matching state check for OS is command 38.
                e.Item = Converti.ConvIntToBytes(0x04, 2, true);  // 0x04 = SafeOp
                e.Retries = 3;

                // Commands 25 and 26 zero the two process-data FMMUs set by commands 21 and 22, on
                // SP, SI, OP and OI. Command 27 zeroes the 0x0620 block set by command 23 on PI,
                // BI, SI and OI.
                e = _slave.InitCmds[25];   //Clear FMMU 0
                e.Transition = new TransitionType[] { TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI };
                e.Comment = "clear fmmu 0";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0600 };
                e.Item = new Byte[16];
                e.Retries = 3;

                e = _slave.InitCmds[26];   //Clear FMMU 1
                e.Transition = new TransitionType[] { TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI };
                e.Comment = "clear fmmu 1";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0610 };
                e.Item = new Byte[16];
                e.Retries = 3;

                e = _slave.InitCmds[27];   //Clear FMMU 2
                e.Transition = new TransitionType[] { TransitionType.PI, TransitionType.BI, TransitionType.SI, TransitionType.OI };
                e.Comment = "clear fmmu 2";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0620 };
                e.Item = new Byte[16];
                e.Retries = 3;

                // Checks the state after command 17's write on SP and OP, reading six bytes and
                // comparing only the first.
                e = _slave.InitCmds[28];   //Recheck device state for PREOP (i.e. make sure we are not in safe mode) (ETG-1020.pdf)
                e.Transition = new TransitionType[] { TransitionType.SP, TransitionType.OP };
                e.Comment = "check device state for PREOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00 };    // PreOp
                // With mask 0x0F only the low four bits are compared, so a read of 0x12 passes
                // here. The IP check at command 32 uses mask 0x1F and would reject that same read.
                e.Validate.DataMask = new Byte[] { 0x0F, 0x00, 0x00, 0x00, 0x00, 0x00 }; // Also require "NoErrorFlag"
                e.Validate.Timeout = 150;  // This is the timeout for this CMD only, not the entire sequence

                // Commands 29, 30 and 33 switch the byte at 0x0500 between 0x01 and 0x00. Command
                // 29 writes 0x01 on IP and IB, and commands 30 and 33 write 0x00 back through
                // AutoIncAddr.
                e = _slave.InitCmds[29];   //pdi_reset (Reset PDI by temporarily assigning EEPROM to PDI)
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
                e.Comment = "assign EEPROM to PDI";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0500 };
                e.Item = new Byte[] { 0x01 };
                e.Cnt = 1;
                e.Retries = 3;

                // Runs only on II, the only command in this list for that transition.
                e = _slave.InitCmds[30];   //Assign EEPROM back to ECAT
                e.Transition = new TransitionType[] { TransitionType.II };
                e.Comment = "assign EEPROM back to ECAT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2; //writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0500 };
                e.Item = new Byte[] { 0x00 };
                e.Retries = 3;

                // Same write as command 17, but for IP, with the same 300 retries.
                e = _slave.InitCmds[31];   //Set PREOP (ETG-1020.pdf)
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "set device state to PREOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x12, 2, true);  // 0x12=0x10 ErrorAck+0x02 PREOP
                e.Cnt = 1;
                e.Retries = 300;

                e = _slave.InitCmds[32];   //Recheck device state for PREOP (i.e. make sure we are not in safe mode) (ETG-1020.pdf)
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check device state for PREOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00 };    // PreOp + no error
                // Mask 0x1F includes bit 0x10, so a read of 0x12 fails here while 0x02 passes.
                e.Validate.DataMask = new Byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 }; // Also require "NoErrorFlag"
                e.Validate.Timeout = 5000;

                e = _slave.InitCmds[33];   //Assign EEPROM back to ECAT
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.BI };
                e.Comment = "assign EEPROM back to ECAT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2; //writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0500 };
                e.Item = new Byte[] { 0x00 };
                e.Retries = 3;

                // Commands 34 and 35 run only on IB. They write 0x13 and then expect 0x03 under
                // mask 0x1F.
                e = _slave.InitCmds[34];   //Set BOOT
                e.Transition = new TransitionType[] { TransitionType.IB };
                e.Comment = "set device state to BOOT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x13, 2, true);  // 0x13=0x10 ErrorAck+0x03 BOOT
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[35];   //Recheck device state for BOOT
                e.Transition = new TransitionType[] { TransitionType.IB };
                e.Comment = "check device state for BOOT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x03, 0x00, 0x00, 0x00, 0x00, 0x00 };    // Boot
                e.Validate.DataMask = new Byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 }; // Also require "NoErrorFlag"
                e.Validate.Timeout = 5000;

                e = _slave.InitCmds[36];   //Set SAFEOP because of slow DC clock adaption. After ~10secs slave might decide to jump back to safeop on his own
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set device state to SAFEOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                // Writes 0x04 as two bytes, the same value as command 24, but for PS.
                e.Item = Converti.ConvIntToBytes(0x04, 2, true);
                e.Cnt = 1;
                e.Retries = 3;

                // Shorter timeout of 100 for the PS check, against 150 for the OS check at command
                // 38.
                e = _slave.InitCmds[37];   //Recheck device state for SAFEOP
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "check device state for SAFEOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x04, 0x00, 0x00, 0x00, 0x00, 0x00 };    // SafeOp
                e.Validate.DataMask = new Byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 }; // Also require "NoErrorFlag"
                e.Validate.Timeout = 100;

                e = _slave.InitCmds[38];   //Recheck device state for SAFEOP with longer timeout
                e.Transition = new TransitionType[] { TransitionType.OS };
                e.Comment = "check device state for SAFEOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x04, 0x00, 0x00, 0x00, 0x00, 0x00 };    // SafeOp
                // With mask 0x0F the 0x10 bit is not checked on OS, unlike the PS check at command
                // 37.
                e.Validate.DataMask = new Byte[] { 0x0F, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Validate.Timeout = 150;

                e = _slave.InitCmds[39];   //Set OP
                e.Transition = new TransitionType[] { TransitionType.SO };
                e.Comment = "set device state to OP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                // Writes 0x08 as two bytes. Command 40 then expects 0x08 under mask 0x1F.
                e.Item = Converti.ConvIntToBytes(0x08, 2, true);
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[40];   //Recheck device state for OP
                e.Transition = new TransitionType[] { TransitionType.SO };
                e.Comment = "check device state for OP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x08, 0x00, 0x00, 0x00, 0x00, 0x00 };    // Op
                e.Validate.DataMask = new Byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 }; // Also require "NoErrorFlag"
                e.Validate.Timeout = 100;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces InitCmds with 46 fixed commands for type 100 nodes. The pattern follows the
        /// type 0 list, again with AutoIncAddr for every Cmd 1 or 2 and PhysAddr for every Cmd 4 or
        /// 5. It also adds writes at 0x0980, 0x0990, 0x09a0 and 0x09A8 and separate IB mailbox
        /// setups. Most state-check timeouts come from the description's StateMachine.Timeout
        /// values. A description without Info, StateMachine or Timeout makes those reads throw, and
        /// the method returns false.
        /// </summary>
        private Boolean AggiungiInitCmdsDanaher(EtherCATConfigConfigSlave _slave, System.Int32 nS)
        {
            try
            {
                Int32 c;

                // The size must equal the highest index filled below plus one, so both 46s change
                // together.
                _slave.InitCmds = new ECatCmdType[46];
                for (c = 0; c < 46; c++)
                {
                    _slave.InitCmds[c] = new ECatCmdType();
                }

                ECatCmdType e = null;
                //Create init commands list. Note: You should always ad the Init-To-PreOp and Init-To-SafeOp commands
                e = _slave.InitCmds[0];   //Set INIT (4.9 Declaration of the Master State Machine)
                e.Transition = new TransitionType[] { TransitionType.PI, TransitionType.BI, TransitionType.SI, TransitionType.OI };
                e.Comment = "set device state to INIT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x11, 2, true);  // 0x11=0x10 ErrorAck+0x01 INIT needed to get out of error state, bug in some earlier firmware versions, which do not clear error code
                e.Retries = 3;

                e = _slave.InitCmds[1];   //Clear DC activation
                e.Transition = new TransitionType[] { TransitionType.SI, TransitionType.OI };
                e.Comment = "clear DC activation";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                // Zeroes two bytes at 0x0980 on SI and OI. Commands 20, 22 and 32 write the same
                // offset on other transitions.
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0980 };
                e.Item = new Byte[] { 0x00, 0x00 };       // DC Activation
                e.Retries = 3;

                e = _slave.InitCmds[2];   //Recheck device state for INIT (4.9 Declaration of the Master State Machine; Legal transitions)
                e.Transition = new TransitionType[] { TransitionType.PI, TransitionType.SI, TransitionType.OI };
                e.Comment = "check device state for INIT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 1;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00 };       //0x01 = INIT State (4.8.1.1 AL Status)
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x01, 0x00 };    // Init
                e.Validate.DataMask = new Byte[] { 0x0F, 0x00 };
                // The timeout comes from the description's BackToInitTimeout, which commands 3, 5
                // and 40 use as well.
                e.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.BackToInitTimeout;

                e = _slave.InitCmds[3];   //Recheck device state for INIT (4.9 Declaration of the Master State Machine; Legal transitions)
                e.Transition = new TransitionType[] { TransitionType.BI };
                e.Comment = "check device state for INIT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 1;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00 };       //0x01 = INIT State (4.8.1.1 AL Status)
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x01, 0x00 };    // Init
                e.Validate.DataMask = new Byte[] { 0x0F, 0x00 };
                e.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.BackToInitTimeout;

                e = _slave.InitCmds[4];   //Set INIT (4.9 Declaration of the Master State Machine)
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
                e.Comment = "set device state to INIT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x11, 2, true);  // 0x11=0x10 ErrorAck+0x01 INIT needed to get out of error state, bug in some earlier firmware versions, which do not clear error code
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[5];   //Recheck device state for INIT (4.9 Declaration of the Master State Machine; Legal transitions)
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
                e.Comment = "check device state for INIT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 1;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00 };       //0x01 = INIT State (4.8.1.1 AL Status)
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x01, 0x00 };    // Init
                e.Validate.DataMask = new Byte[] { 0x0F, 0x00 };
                e.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.BackToInitTimeout;
                e.Cnt = 1;

                e = _slave.InitCmds[6];   //Assign EEPROM to ECAT (just to be sure) (ETG1000.4 TABLE 22 -  Dictionary Objects)
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "assign EEPROM to ECAT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0500 };
                e.Item = new Byte[] { 0x00 };
                e.Retries = 3;
                e.Cnt = 1;


                // Commands 7 to 10 are write/read pairs laid out as in the type 0 list. Only the
                // expected four-byte values in Validate.Data differ from that list.
                e = _slave.InitCmds[7];   //Check vendor ID
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check vendor id";
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0502 };
                e.Item = new Byte[] { 0x00, 0x01, 0x08, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Cnt = 1;

                e = _slave.InitCmds[8];   //Recheck vendor ID
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check vendor id";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 1;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0508 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Cnt = 1;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x6A, 0x00, 0x00, 0x00 };    // 106
                e.Validate.Timeout = 100;

                e = _slave.InitCmds[9];   //Check product code
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check product code";
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0502 };
                e.Item = new Byte[] { 0x00, 0x01, 0x0A, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Cnt = 1;

                e = _slave.InitCmds[10];   //Recheck product code
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check product code";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 1;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0508 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Cnt = 1;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x44, 0x4B, 0x41, 0x00 };    // DKA
                e.Validate.Timeout = 100;

                // Same physical-address write as in the type 0 list, taking two bytes from
                // BytePhysicalAddress.
                e = _slave.InitCmds[11];   //Assign PhysicalAddress
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
                e.Comment = "set physical address";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0010 };
                e.Item = new Byte[] { _nodi[nS].Variabili.BytePhysicalAddress[0], _nodi[nS].Variabili.BytePhysicalAddress[1] };
                e.Retries = 3;
                e.Cnt = 1;

                // Clears 16 bytes from 0x0800, covering the two 8-byte blocks written by commands
                // 14 to 17.
                e = _slave.InitCmds[12];   //Change the Mailbox: Clear SyncManager 0 (mailbox out) and 1 (mailbox in) if mailboxes are new compared to boot
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB, TransitionType.PI, TransitionType.SI, TransitionType.OI };
                e.Comment = "clear sm 0/1 (mailbox out/in)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0800 };
                e.Item = new Byte[16];
                e.Retries = 3;

                // The same clear for BI only, sent with Cmd 2 through AutoIncAddr.
                e = _slave.InitCmds[13];
                e.Transition = new TransitionType[] { TransitionType.BI };
                e.Comment = "clear sm 0/1 (mailbox out/in)";
                e.Cmd = 2;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0800 };
                e.Item = new Byte[16];
                e.Retries = 3;

                e = _slave.InitCmds[14];   //Change the Mailbox: Setup SyncManager 0 (mailbox out) if mailboxes are new compared to boot
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "set sm 0 (mailbox out)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0800 };
                e.Item = new Byte[] { 0x00, 0x18, 0x00, 0x02, 0x26, 0x00, 0x01, 0x00 };   // Start address 0x1800, length 512 (0x0200), Enable + Mailbox-Out (0x26)
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[15];   //Change the Mailbox: Setup SyncManager 1 (mailbox in) if mailboxes are new compared to boot
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "set sm 1 (mailbox in)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0808 };
                e.Item = new Byte[] { 0x00, 0x1c, 0x00, 0x02, 0x22, 0x00, 0x01, 0x00 };   // Start address 0x1c00, length 512 (0x0200), Enable + Mailbox-In (0x22)
                e.Cnt = 1;
                e.Retries = 3;

                // Commands 16 and 17 write the same offsets as commands 14 and 15, but only on IB
                // and with a length of 1024 instead of 512.
                e = _slave.InitCmds[16];   //Change the Bootstrap: Setup SyncManager 0 (mailbox out) if mailboxes are different in bootstrap and product.
                e.Transition = new TransitionType[] { TransitionType.IB };
                e.Comment = "set sm 0 (bootstrap out)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0800 };
                e.Item = new Byte[] { 0x00, 0x18, 0x00, 0x04, 0x26, 0x00, 0x01, 0x00 };   // Start address 0x1800, length 1024 (0x0400), Enable + Mailbox-Out (0x26)
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[17];   //Change the Bootstrap: Setup SyncManager 1 (mailbox in) if mailboxes are different in bootstrap and product
                e.Transition = new TransitionType[] { TransitionType.IB };
                e.Comment = "set sm 1 (bootstrap in)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0808 };
                e.Item = new Byte[] { 0x00, 0x1c, 0x00, 0x04, 0x22, 0x00, 0x01, 0x00 };   // Start address 0x1c00, length 1024 (0x0400), Enable + Mailbox-In (0x22)
                e.Cnt = 1;
                e.Retries = 3;

                // Commands 18 to 21 all run on PS. They write a cycle value at 0x09a0, a start
                // value at 0x0990, activation bytes 0x00, 0x03 at 0x0980 and zeroed bytes at
                // 0x09A8. The cycle bytes carry the same 2,000,000 that CreateDC stores as
                // CycleTime0.
                e = _slave.InitCmds[18];   //Setup DC Cycle time if device supports DC
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set DC cycle time";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x09a0 };
                e.Item = new Byte[] { 0x80, 0x84, 0x1e, 0x00, 0x00, 0x00, 0x00, 0x00 };      // Cycle 2’000’000 (1E 84 80: 0x001E8480=2000000)
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[19];   //Setup DC Start time and Activate DC if device supports DC
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set DC start time";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0990 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };      // START_TIME (was INT64 and = 20 ms)  0x0000000000000000 = 0ms
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[20];   //Setup DC Activation if device supports DC
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set DC activation";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0980 };
                e.Item = new Byte[] { 0x00, 0x03 };       // DC Activation
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[21];   //Setup DC Activation for latch if device supports DC
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set DC latch cfg";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x09A8 };
                e.Item = new Byte[] { 0x00, 0x00 };       // DC latch
                e.Retries = 3;

                e = _slave.InitCmds[22];   //Always clear DC to get DC activation after SafeOp-->PreOp-->SafeOp. Only if because of missing second half of DC synch packet (only one per cyle). This is a hack but seems to work
                // PP is used only here in this list, so this write runs on no other transition.
                e.Transition = new TransitionType[] { TransitionType.PP };
                e.Comment = "clear DC activation";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0980 };
                e.Item = new Byte[] { 0x00, 0x00 };       // DC Activation
                e.Retries = 3;

                // Retries is 300 here and at command 36, against 3 elsewhere in this list.
                e = _slave.InitCmds[23];   //Set PREOP (ETG-1020.pdf)
                e.Transition = new TransitionType[] { TransitionType.SP, TransitionType.OP };
                e.Comment = "set device state to PREOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x12, 2, true);  // 0x12=0x10 ErrorAck+0x02 PREOP
                e.Retries = 300;

                // Clears 16 bytes from 0x0810, which covers the 8-byte blocks that commands 25 and
                // 26 write at 0x0810 and 0x0818.
                e = _slave.InitCmds[24];
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI };
                e.Comment = "clear sms";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0810 };
                e.Item = new Byte[16];
                e.Retries = 3;

                e = _slave.InitCmds[25];   //Setup SyncManager 2 (outputs)
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set sm 2 (outputs)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0810 };
                // Same layout as the type 0 setup, but the control byte is 0x24 for outputs here
                // and 0x20 for inputs in command 26, instead of 0x64 and 0x00.
                e.Item = new Byte[] { _nodi[nS].Variabili.BytePhysicalStartAddressOutput[0], _nodi[nS].Variabili.BytePhysicalStartAddressOutput[1], _nodi[nS].Variabili.ByteLenghtBytesOutput[0], _nodi[nS].Variabili.ByteLenghtBytesOutput[1],
                    0x24, // Control Register=0x0024 for Outputs
                    0x00, 0x01, 0x00 };  // Enable
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[26];   //Setup SyncManager 3 (inputs)
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set sm 3 (inputs)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0818 };
                e.Item = new Byte[] { _nodi[nS].Variabili.BytePhysicalStartAddressInput[0], _nodi[nS].Variabili.BytePhysicalStartAddressInput[1], _nodi[nS].Variabili.ByteLenghtBytesInput[0], _nodi[nS].Variabili.ByteLenghtBytesInput[1],
                    0x20, // Control Register=0x0020 for Inputs
                    0x00, 0x01, 0x00 };  // Enable
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[27];   //Setup FMMU 0 (outputs)
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set fmmu 0 (outputs)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0600 };
                // Same FMMU layout as in the type 0 list. This list has no write to 0x0620.
                e.Item = new Byte[] { _nodi[nS].Variabili.ByteLogicalStartAddressOutput[0], _nodi[nS].Variabili.ByteLogicalStartAddressOutput[1], _nodi[nS].Variabili.ByteLogicalStartAddressOutput[2], _nodi[nS].Variabili.ByteLogicalStartAddressOutput[3],
                    _nodi[nS].Variabili.ByteLenghtBytesOutput[0], _nodi[nS].Variabili.ByteLenghtBytesOutput[1], 0x00, 0x07, _nodi[nS].Variabili.BytePhysicalStartAddressOutput[0], _nodi[nS].Variabili.BytePhysicalStartAddressOutput[1], 0x00, 0x02, 0x01, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[28];   //Setup FMMU 1 (inputs)
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set fmmu 1 (inputs)";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0610 };
                e.Item = new Byte[] { _nodi[nS].Variabili.ByteLogicalStartAddressInput[0], _nodi[nS].Variabili.ByteLogicalStartAddressInput[1], _nodi[nS].Variabili.ByteLogicalStartAddressInput[2], _nodi[nS].Variabili.ByteLogicalStartAddressInput[3],
                    _nodi[nS].Variabili.ByteLenghtBytesInput[0], _nodi[nS].Variabili.ByteLenghtBytesInput[1], 0x00, 0x07, _nodi[nS].Variabili.BytePhysicalStartAddressInput[0], _nodi[nS].Variabili.BytePhysicalStartAddressInput[1], 0x00, 0x01, 0x01, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;

                // Writes 0x04 on OS. Command 43 checks the result.
                e = _slave.InitCmds[29];   //Set SAFEOP because of slow DC clock adaption. After ~10secs slave might decide to jump back to safeop on his own
                e.Transition = new TransitionType[] { TransitionType.OS };
                e.Comment = "set device state to SAFEOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x04, 2, true);
                e.Retries = 3;

                // Commands 30 and 31 zero the FMMUs set by commands 27 and 28 on SP, SI, OP and
                // OI. Command 32 then zeroes 0x0980 on SP and OP.
                e = _slave.InitCmds[30];   //Clear FMMU 0
                e.Transition = new TransitionType[] { TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI };
                e.Comment = "clear fmmu 0";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0600 };
                e.Item = new Byte[16];
                e.Retries = 3;

                e = _slave.InitCmds[31];   //Clear FMMU 1
                e.Transition = new TransitionType[] { TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI };
                e.Comment = "clear fmmu 1";
                e.Cmd = 5;
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0610 };
                e.Item = new Byte[16];
                e.Retries = 3;

                e = _slave.InitCmds[32];   //Always clear DC to get DC activation after SafeOp-->PreOp-->SafeOp. Only if because of missing second half of DC synch packet (only one per cyle). This is a hack but seems to work
                e.Transition = new TransitionType[] { TransitionType.SP, TransitionType.OP };
                e.Comment = "clear DC activation";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5;                              //Device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0980 };
                e.Item = new Byte[] { 0x00, 0x00 };       // DC Activation
                e.Retries = 3;

                e = _slave.InitCmds[33];   //Recheck device state for PREOP (i.e. make sure we are not in safe mode) (ETG-1020.pdf)
                e.Transition = new TransitionType[] { TransitionType.SP, TransitionType.OP };
                e.Comment = "check device state for PREOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00 };    // PreOp
                // With mask 0x0F the 0x10 bit is ignored here, unlike the IP check at command 37,
                // which uses 0x1F.
                e.Validate.DataMask = new Byte[] { 0x0F, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.PreopTimeout;  // This is the timeout for this CMD only, not the entire sequence

                // Commands 34, 35 and 38 switch the byte at 0x0500 as in the type 0 list: 0x01 on
                // IP and IB, and 0x00 back on II and on IP and BI.
                e = _slave.InitCmds[34];   //pdi_reset (Reset PDI by temporarily assigning EEPROM to PDI)
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
                e.Comment = "assign EEPROM to PDI";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0500 };
                e.Item = new Byte[] { 0x01 };
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[35];   //Assign EEPROM back to ECAT
                e.Transition = new TransitionType[] { TransitionType.II };
                e.Comment = "assign EEPROM back to ECAT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2; //writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0500 };
                e.Item = new Byte[] { 0x00 };
                e.Retries = 3;

                e = _slave.InitCmds[36];   //Set PREOP (ETG-1020.pdf)
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "set device state to PREOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x12, 2, true);  // 0x12=0x10 ErrorAck+0x02 PREOP
                e.Cnt = 1;
                e.Retries = 300;

                e = _slave.InitCmds[37];   //Recheck device state for PREOP (i.e. make sure we are not in safe mode) (ETG-1020.pdf)
                e.Transition = new TransitionType[] { TransitionType.IP };
                e.Comment = "check device state for PREOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00 };    // PreOp + no error
                e.Validate.DataMask = new Byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 }; // Also require "NoErrorFlag"
                // Uses PreopTimeout, like command 33.
                e.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.PreopTimeout;

                e = _slave.InitCmds[38];   //Assign EEPROM back to ECAT
                e.Transition = new TransitionType[] { TransitionType.IP, TransitionType.BI };
                e.Comment = "assign EEPROM back to ECAT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 2; //writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.AutoIncAddr, 0x0500 };
                e.Item = new Byte[] { 0x00 };
                e.Retries = 3;

                // Commands 39 and 40 run only on IB. They write 0x13 and then expect 0x03 under
                // mask 0x1F.
                e = _slave.InitCmds[39];   //Set BOOT
                e.Transition = new TransitionType[] { TransitionType.IB };
                e.Comment = "set device state to BOOT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x13, 2, true);  // 0x13=0x10 ErrorAck+0x03 BOOT
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[40];   //Recheck device state for BOOT
                e.Transition = new TransitionType[] { TransitionType.IB };
                e.Comment = "check device state for BOOT";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x03, 0x00, 0x00, 0x00, 0x00, 0x00 };    // Boot
                e.Validate.DataMask = new Byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 }; // Also require "NoErrorFlag"
                // The BOOT check reuses BackToInitTimeout and has no timeout of its own.
                e.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.BackToInitTimeout;

                e = _slave.InitCmds[41];   //Set SAFEOP because of slow DC clock adaption. After ~10secs slave might decide to jump back to safeop on his own
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "set device state to SAFEOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x04, 2, true);  // 0x04 = SafeOp
                e.Cnt = 1;
                e.Retries = 3;

                e = _slave.InitCmds[42];   //Recheck device state for SAFEOP
                e.Transition = new TransitionType[] { TransitionType.PS };
                e.Comment = "check device state for SAFEOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x04, 0x00, 0x00, 0x00, 0x00, 0x00 };    // SafeOp
                e.Validate.DataMask = new Byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 }; // Also require "NoErrorFlag"
                // SafeopOpTimeout is used for this PS check and for the OP check at command 45.
                e.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.SafeopOpTimeout;

                e = _slave.InitCmds[43];   //Recheck device state for SAFEOP with longer timeout
                e.Transition = new TransitionType[] { TransitionType.OS };
                e.Comment = "check device state for SAFEOP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x04, 0x00, 0x00, 0x00, 0x00, 0x00 };    // SafeOp
                e.Validate.DataMask = new Byte[] { 0x0F, 0x00, 0x00, 0x00, 0x00, 0x00 };
                // The OS check uses BackToSafeopTimeout with mask 0x0F, so the 0x10 bit is not
                // compared.
                e.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.BackToSafeopTimeout;

                e = _slave.InitCmds[44];   //Set OP
                e.Transition = new TransitionType[] { TransitionType.SO };
                e.Comment = "set device state to OP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 5; //Writing device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0120 };
                e.Item = Converti.ConvIntToBytes(0x08, 2, true);  // 0x08 = OP
                e.Cnt = 1;
                e.Retries = 3;

                // Last command of the list. It checks for 0x08 under mask 0x1F after command 44's
                // write on SO.
                e = _slave.InitCmds[45];   //Recheck device state for OP
                e.Transition = new TransitionType[] { TransitionType.SO };
                e.Comment = "check device state for OP";
                e.Requires = ECatCmdTypeRequires.cycle;
                e.Cmd = 4; //Reading device state
                e.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                e.Items = new System.Int32[] { _slave.Info.PhysAddr, 0x0130 };
                e.Item = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                e.Cnt = 1;
                e.Retries = 3;
                e.Validate = new ECatCmdTypeValidate();
                e.Validate.Data = new Byte[] { 0x08, 0x00, 0x00, 0x00, 0x00, 0x00 };    // Op
                e.Validate.DataMask = new Byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 }; // Also require "NoErrorFlag"
                e.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.SafeopOpTimeout;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds ObjDict for node nS. It maps the five keys that StrDescr can use (DI8, DO8,
        /// ENC, AI2 and AO2) to module descriptions found by fixed identifiers in the node's
        /// EcatInfo. A key is added only when Utili.FindModuleByIdent returns a module, so a
        /// description naming a missing key is skipped later by CreaProcessDataForNode. Clearing
        /// first keeps entries from an earlier Genera run out of the new map. There is no catch
        /// here, so a null ObjDict throws straight out of Genera.
        /// </summary>
        private void CreaDizionarioOggetti(System.Int32 nS)
        {
            //Inizializzo dizionario
            _nodi[nS].Variabili.ObjDict.Clear();
            //Ciclo sui Moduli
            
            //DI8
            //Type: 0x80000081 -->  821 VH 82 G  8DI-P
            Info.EtherCATInfoDescriptionsModule e = Utili.FindModuleByIdent(_nodi[nS].Variabili.EcatInfo, "#x80000081");
            // DI8 and DO8 are the keys handled in the second pass of CreaProcessDataForNode.
            if (e != null)
            {
                _nodi[nS].Variabili.ObjDict.Add("DI8", e);
            }
            //DO8
            //Type: 0x80000082 -->  841 VH 84 G  8DO-P
            e = Utili.FindModuleByIdent(_nodi[nS].Variabili.EcatInfo, "#x80000082");
            if (e != null)
            {
                _nodi[nS].Variabili.ObjDict.Add("DO8", e);
            }
            //Encoder (Type: 0x063742D3 --> 655 ENC 8 M3	Encoder)
            e = Utili.FindModuleByIdent(_nodi[nS].Variabili.EcatInfo, "#x063742D3");
            // ENC, AI2 and AO2 are the keys handled in the first pass of CreaProcessDataForNode.
            if (e != null)
            {
                _nodi[nS].Variabili.ObjDict.Add("ENC", e);
            }
            //AI2
            //Type: 0x46741AD --> 467 4AnIn 2-Channel RTD Input Terminal 
            e = Utili.FindModuleByIdent(_nodi[nS].Variabili.EcatInfo, "#x46741AD");
            if (e != null)
            {
                _nodi[nS].Variabili.ObjDict.Add("AI2", e);
            }
            //AO2
            //Type: 0x055042CD --> 550 2AnOut Analog Output Terminal
            e = Utili.FindModuleByIdent(_nodi[nS].Variabili.EcatInfo, "#x055042CD");
            // AO2 is the last lookup. Any key not added here is skipped by CreaProcessDataForNode
            // and gets no module position.
            if (e != null)
            {
                _nodi[nS].Variabili.ObjDict.Add("AO2", e);
            }
        }
    }
}
