/*
 * Fills the per-slave part of an EtherCAT master configuration from a list of nodes and the device
 * catalogue data each node carries. `Genera` pairs node nS with `_config.Slave[nS]`. For each pair
 * it rebuilds the node's module dictionary, then fills identity, distributed clock, upstream port,
 * CoE mailbox, process data and a fixed init command table chosen by node type, and it stops at
 * the first step that fails. Config objects that already exist are reused and overwritten, while
 * module PDOs, padding PDOs and the sync manager PDO lists are appended to. The Create steps
 * report failure as false, mostly by catching any exception, and `Genera` turns the first false
 * into a return code.
 */
using System;
using System.Collections.Generic;
using Beldevan.EtherCAT.Config;
using Beldevan.Utili;

namespace Beldevan.EtherCAT.XmlBuilder
{
	/// <summary>
	/// The config and the node list are paired only by index. Node nS always writes into
	/// `_config.Slave[nS]`, and no method here looks a slave up by name or address, so the two
	/// lists must be built in the same order.
	/// </summary>
	class SlaveTwincatT
	{
		/// <summary>
		/// Only entries that already exist in `_config.Slave` are filled. This class never creates,
		/// replaces or resizes that array, so the caller must size it to match the node list before
		/// calling `Genera`.
		/// </summary>
		private EtherCATConfigConfig _config;
		/// <summary>
		/// The nodes are changed as well as read: each node's `Variabili.ObjDict` is cleared and
		/// refilled on every run of `Genera`, and the process data step then reads it back.
		/// </summary>
		private List<SingoloNodo> _nodi;

		/// <summary>
		/// Both references are kept as given, with no checks. A null config or node list is only
		/// noticed when `Genera` first dereferences it, which happens outside any try block, so the
		/// call throws instead of returning an error code.
		/// </summary>
		public SlaveTwincatT(EtherCATConfigConfig config, List<SingoloNodo> nodi)
		{
			_config = config;
			_nodi = nodi;
		}

		/// <summary>
		/// Builds every slave in list order and stops at the first one that fails. Slaves before it
		/// stay filled in, and `_config.Slave` must hold at least as many entries as `_nodi`.
		/// </summary>
		public SlaveReturnVal Genera()
		{
			// With an empty node list the loop body never runs, and `RET_OK` comes back with the
			// config untouched.
			for (int nS = 0; nS < _nodi.Count; nS++)
			{
				// The module dictionary has to be rebuilt before process data, because
				// `CreaProcessDataForNode` looks modules up in it.
				CreaDizionarioOggetti(nS);

				// Info must come first: the init commands read `Info.AutoIncAddr` and
				// `Info.PhysAddr` from what this step writes.
				if (!CreateInfo(_config.Slave[nS], nS))
				{
					// Returns at once, so later nodes are not processed. This slave keeps whatever
					// `Info` fields were assigned before the exception inside `CreateInfo`.
					return SlaveReturnVal.RET_ERR_INFO_CREATION;
				}

				// The DC step reads only node and catalogue values, never `Info`. If it fails,
				// this slave already has its `Info` filled but no DC, port, mailbox or process
				// data changes.
				if (!CreateDC(_config.Slave[nS], nS))
				{
					// `CreateDC` catches everything, so this code means that reading the node or
					// the first catalogue device threw, for example on an empty `Devices` array.
					return SlaveReturnVal.RET_ERR_DC_CREATION;
				}

				// The upstream port step also depends only on the node's own `PreviousPort` value
				// and touches nothing written by the earlier steps.
				if (!CreatePreviuosPort(_config.Slave[nS], nS))
				{
					// Only an exception while reading the node gives this code, for example a null
					// `Variabili`, because the step itself writes only constants and one node
					// value.
					return SlaveReturnVal.RET_ERR_PREVIOUS_PORT_CREATION;
				}
				
				// The mailbox step replaces `Mailbox.CoE`, `Send`, `Recv` and the protocol list on
				// every call, so nothing from an earlier run survives in them.
				if (!CreateMailBox(_config.Slave[nS], nS))
				{
					// Mailbox failure leaves `ProcessData` and `InitCmds` of this slave as they
					// were before the call, since those steps come later.
					return SlaveReturnVal.RET_ERR_MAILBOX_CREATION;
				}
				
				// Process data must run before the init commands. Both read the byte lengths and
				// addresses of the node, and this step creates `Sm2` and `Sm3`, whose PDO lists
				// the later steps append to.
				if (!CreateProcessData(_config.Slave[nS], nS))
				{
					// Process data failure also covers the module PDO step and the alignment
					// padding, because both run inside `CreateProcessData` and its catch.
					return SlaveReturnVal.RET_ERR_PROCESSDATA_CREATION;
				}

				// Init command failure reports the same code as process data failure, so the
				// caller cannot tell the two apart.
				if (!CreateInitCmds(_config.Slave[nS], nS))
				{
					// Init commands depend on `Info.AutoIncAddr`, `Info.PhysAddr` and several byte
					// fields of the node, so a node with short byte arrays fails here even after
					// its process data succeeded.
					return SlaveReturnVal.RET_ERR_PROCESSDATA_CREATION;
				}
			}

			// Reached only after every node has passed all six steps. An earlier return leaves the
			// remaining slaves exactly as they were before the call.
			return SlaveReturnVal.RET_OK;
		}

		#region non pubbliche
		/// <summary>
		/// metodo privato di creazione nel config dell'elemento Info per lo slave
		/// </summary>
		private bool CreateInfo(EtherCATConfigConfigSlave _slave, int nS)
		{
			// Any exception while reading the catalogue, such as an empty device list, becomes a
			// false return rather than escaping to the caller.
			try
			{
				// An existing `Info` object is kept and its fields are overwritten below, so any
				// other field already set on it survives this step.
				if (_slave.Info == null)
				{
					_slave.Info = new EtherCATConfigConfigSlaveInfo();
				}
				_slave.Info.Name = _nodi[nS].Variabili.Name;
				// `PhysAddr` becomes the address of every physical-address init command. The
				// command that assigns the address on the device sends `BytePhysicalAddress`
				// instead, so the two node fields must describe the same address, or the later
				// commands target a different station.
				_slave.Info.PhysAddr = _nodi[nS].Variabili.PhysicalAddress;
				_slave.Info.AutoIncAddr = _nodi[nS].Variabili.IncrementalAddress;
				// A missing `Vendor` or `Descriptions`, or an empty `Devices` array, throws here.
				// The catch turns that into false, with `Name` and both addresses already written.
				_slave.Info.VendorId = Converti.ConvStrToInt(_nodi[nS].Variabili.EcatInfo.Vendor.Id);
				// Only the first device of the catalogue description is ever used for identity.
				_slave.Info.ProductCode = Converti.ConvStrToInt(_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Type.ProductCode);
				_slave.Info.RevisionNo = Converti.ConvStrToInt(_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Type.RevisionNo);
			}
			catch (Exception)
			{
				// Nothing is rolled back. Fields assigned before the failing line stay set in the
				// shared config object.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Distributed clock settings are written only when the catalogue device declares a `Dc`
		/// element. Otherwise any existing `DC` object is left as it is.
		/// </summary>
		private bool CreateDC(EtherCATConfigConfigSlave _slave, int nS)
		{
			try
			{
				// An empty `Devices` array throws IndexOutOfRange here, and `Genera` then reports
				// `RET_ERR_DC_CREATION` for the slave.
				if (_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Dc != null)
				{
					if (_slave.DC == null)
					{
						_slave.DC = new EtherCATConfigConfigSlaveDC();
					}
					// Only `ReferenceClock` comes from the node. The cycle and shift times below
					// are the same constants for every slave, whatever the catalogue says.
					_slave.DC.ReferenceClock = _nodi[nS].Variabili.ReferenceClock;
					// Cycle times are in nanoseconds: 2,000,000 ns is 2 ms, and zero leaves the
					// second sync cycle and the shift unused.
					_slave.DC.CycleTime0 = 2000000; //2ms
					_slave.DC.CycleTime1 = 0;
					_slave.DC.ShiftTime = 0;
				}
			}
			catch (Exception)
			{
				// Returning false here stops `Genera` before the port, mailbox and process data
				// steps for this slave.
				return false;
			}

			return true;
		}

		/// <summary>
		/// A negative `PreviousPort` marks a slave with no upstream neighbour, and then nothing is
		/// written.
		/// </summary>
		private bool CreatePreviuosPort(EtherCATConfigConfigSlave _slave, int nS)
		{
			try
			{
				// Example: `PreviousPort` -1 writes nothing and leaves any existing `PreviousPort`
				// object as it was. A value of 0 writes the object with `PhysAddr` 0.
				if (_nodi[nS].Variabili.PreviousPort >= 0)
				{
					if (_slave.PreviousPort == null)
					{
						_slave.PreviousPort = new EtherCATConfigConfigSlavePreviousPort();
					}
					// `Selected` is stored as the string "1", not as a number or a boolean.
					_slave.PreviousPort.Selected = "1";
					// The upstream link is always recorded on port B, with the physical address of
					// the previous slave.
					_slave.PreviousPort.Port = EtherCATConfigConfigSlavePreviousPortPort.B;
					// The same node value serves twice: a non-negative value turns the port on,
					// and that number is also written as the upstream slave's physical address.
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
		/// Fills the CoE mailbox: send and receive windows come from the catalogue sync managers,
		/// followed by either the PDO assignment commands or a status bit address.
		/// </summary>
		private bool CreateMailBox(EtherCATConfigConfigSlave _slave, int nS)
		{
			try
			{
				// Stays 0 when the device has no PDO assignment. Only the PDO assignment branch
				// sets it to 6, as the offset where copied catalogue commands begin.
				int nMappedPdoWr = 0;

				if (_slave.Mailbox == null)
				{
					_slave.Mailbox = new EtherCATConfigConfigSlaveMailbox();
				}

				//xml mailbox coe per tutti i prodotti
				_slave.Mailbox.CoE = new EtherCATConfigConfigSlaveMailboxCoE();
				// CoE is the only mailbox protocol written, whatever the device supports.
				_slave.Mailbox.Protocol = new EtherCATConfigConfigSlaveMailboxProtocol[] { EtherCATConfigConfigSlaveMailboxProtocol.CoE };
				// Fresh `Send` and `Recv` objects are created on every call, before the catalogue
				// loop fills them. Values from an earlier run are therefore discarded, not merged.
				_slave.Mailbox.Send = new EtherCATConfigConfigSlaveMailboxSend();
				_slave.Mailbox.Recv = new EtherCATConfigConfigSlaveMailboxRecv();

				//xml Info
				foreach (Beldevan.EtherCAT.Info.DeviceTypeSM sm in _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Sm)
				{
					// Out and in are named from the master side: `MBoxOut` is what the master
					// sends, so it fills `Send`, and `MBoxIn` fills `Recv`.
					if (sm.Value == "MBoxOut")
					{
						_slave.Mailbox.Send.Start = Converti.ConvStrToInt(sm.StartAddress);
						// If the catalogue has no `MBoxOut` sync manager, `Send` keeps its default
						// start and length.
						_slave.Mailbox.Send.Length = Converti.ConvStrToInt(sm.DefaultSize);	
					}
					else if (sm.Value == "MBoxIn")
					{
						// If the catalogue lists more than one sync manager with the same `Value`,
						// the last one in the list decides start and length.
						_slave.Mailbox.Recv.Start = Converti.ConvStrToInt(sm.StartAddress);
						_slave.Mailbox.Recv.Length = Converti.ConvStrToInt(sm.DefaultSize);
					}
				}

				if (_nodi[nS].Variabili.EcatInfo == null)
				{
					return false;
				}

				//xml devices
				if (_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.PdoAssign)
				{
					//codice di copia init cmds
					_slave.Mailbox.CoE.InitCmds = new EtherCATConfigConfigSlaveMailboxCoEInitCmd[_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd.Length + 6];
					// The array just allocated holds the catalogue command count plus six. With 4
					// catalogue commands there are 10 slots: 0..5 fixed and 6..9 copied. Only the
					// first six objects are created here, because the copy loop creates its own. A
					// null catalogue `InitCmd` list throws on `Length` and ends in the catch.
					for (int nP = 0; nP < 6; nP++)
					{
						_slave.Mailbox.CoE.InitCmds[nP] = new EtherCATConfigConfigSlaveMailboxCoEInitCmd();
					}

					//comandi per mappature dei PDO (codice da codici generati da twincat 2.11)
					//clear sm pdo
					_slave.Mailbox.CoE.InitCmds[0].Fixed = true;
					// All six fixed commands run on the PS transition, with `Ccs` 1 and timeout 0.
					// Both counts in subindex 0 are cleared first, then each object gets its entry
					// 1 followed by a count of 1. This is the usual CoE order of clearing the
					// count before writing entries and setting it last.
					_slave.Mailbox.CoE.InitCmds[0].FixedSpecified = true;
					_slave.Mailbox.CoE.InitCmds[0].Transition = new TransitionType[] { TransitionType.PS };
					_slave.Mailbox.CoE.InitCmds[0].Comment = "clear sm pdos (0x1C12)";
					_slave.Mailbox.CoE.InitCmds[0].Timeout = 0;
					_slave.Mailbox.CoE.InitCmds[0].Ccs = 1;
					_slave.Mailbox.CoE.InitCmds[0].Index = 0x1c12;
					_slave.Mailbox.CoE.InitCmds[0].SubIndex = 0;
					_slave.Mailbox.CoE.InitCmds[0].Data = new byte[] { 0x00 };
					//clear sm pdos 1
					_slave.Mailbox.CoE.InitCmds[1].Fixed = true;
					_slave.Mailbox.CoE.InitCmds[1].FixedSpecified = true;
					_slave.Mailbox.CoE.InitCmds[1].Transition = new TransitionType[] { TransitionType.PS };
					_slave.Mailbox.CoE.InitCmds[1].Comment = "clear sm pdos (0x1C13)";
					_slave.Mailbox.CoE.InitCmds[1].Timeout = 0;
					_slave.Mailbox.CoE.InitCmds[1].Ccs = 1;
					// In CoE, 0x1C12 holds the PDO assignment of sync manager 2 (outputs) and
					// 0x1C13 that of sync manager 3 (inputs). Receive PDOs therefore go into the
					// first and transmit PDOs into the second.
					_slave.Mailbox.CoE.InitCmds[1].Index = 0x1c13;
					_slave.Mailbox.CoE.InitCmds[1].SubIndex = 0;
					_slave.Mailbox.CoE.InitCmds[1].Data = new byte[] { 0x00 };
					//download pdo 0x1C12:01 index
					_slave.Mailbox.CoE.InitCmds[2].Fixed = true;
					_slave.Mailbox.CoE.InitCmds[2].FixedSpecified = true;
					_slave.Mailbox.CoE.InitCmds[2].Transition = new TransitionType[] { TransitionType.PS };
					_slave.Mailbox.CoE.InitCmds[2].Comment = "download pdo 0x1C12:01 index";
					_slave.Mailbox.CoE.InitCmds[2].Timeout = 0;
					_slave.Mailbox.CoE.InitCmds[2].Ccs = 1;
					_slave.Mailbox.CoE.InitCmds[2].Index = 0x1c12;
					_slave.Mailbox.CoE.InitCmds[2].SubIndex = 1;
					// Entry 1 of 0x1C12 is the receive PDO named by `ObjToMapRx100`, written as 2
					// bytes. This block runs for any device with `PdoAssign`, not only type 100.
					_slave.Mailbox.CoE.InitCmds[2].Data = Converti.ConvStrToBytes(GenericiXmlBuilder.ObjToMapRx100, 2, true);
					//download pdo 0x1C12 count
					_slave.Mailbox.CoE.InitCmds[3].Fixed = true;
					_slave.Mailbox.CoE.InitCmds[3].FixedSpecified = true;
					_slave.Mailbox.CoE.InitCmds[3].Transition = new TransitionType[] { TransitionType.PS };
					_slave.Mailbox.CoE.InitCmds[3].Comment = "download pdo 0x1C12 count";
					_slave.Mailbox.CoE.InitCmds[3].Timeout = 0;
					_slave.Mailbox.CoE.InitCmds[3].Ccs = 1;
					_slave.Mailbox.CoE.InitCmds[3].Index = 0x1c12;
					_slave.Mailbox.CoE.InitCmds[3].SubIndex = 0;
					// A count of 1 means these commands assign exactly one PDO per direction,
					// whatever other base PDOs the catalogue lists for the device.
					_slave.Mailbox.CoE.InitCmds[3].Data = new byte[] { 0x01 };
					//download pdo 0x1C13:01 index
					_slave.Mailbox.CoE.InitCmds[4].Fixed = true;
					_slave.Mailbox.CoE.InitCmds[4].FixedSpecified = true;
					_slave.Mailbox.CoE.InitCmds[4].Transition = new TransitionType[] { TransitionType.PS };
					_slave.Mailbox.CoE.InitCmds[4].Comment = "download pdo 0x1C13:01 index";
					_slave.Mailbox.CoE.InitCmds[4].Timeout = 0;
					_slave.Mailbox.CoE.InitCmds[4].Ccs = 1;
					_slave.Mailbox.CoE.InitCmds[4].Index = 0x1c13;
					_slave.Mailbox.CoE.InitCmds[4].SubIndex = 1;
					// Entry 1 of 0x1C13 gets the transmit PDO named by `ObjToMapTx100`, again
					// written as 2 bytes, mirroring the receive side above.
					_slave.Mailbox.CoE.InitCmds[4].Data = Converti.ConvStrToBytes(GenericiXmlBuilder.ObjToMapTx100, 2, true);
					//download pdo 0x1C13 count
					_slave.Mailbox.CoE.InitCmds[5].Fixed = true;
					_slave.Mailbox.CoE.InitCmds[5].FixedSpecified = true;
					_slave.Mailbox.CoE.InitCmds[5].Transition = new TransitionType[] { TransitionType.PS };
					_slave.Mailbox.CoE.InitCmds[5].Comment = "download pdo 0x1C13 count";
					_slave.Mailbox.CoE.InitCmds[5].Timeout = 0;
					_slave.Mailbox.CoE.InitCmds[5].Ccs = 1;
					_slave.Mailbox.CoE.InitCmds[5].Index = 0x1c13;
					_slave.Mailbox.CoE.InitCmds[5].SubIndex = 0;
					_slave.Mailbox.CoE.InitCmds[5].Data = new byte[] { 0x01 };
					// Catalogue commands are copied after the six fixed ones. Index `nP -
					// nMappedPdoWr` maps back to position 0 of the catalogue list.
					nMappedPdoWr = 6;

					//comandi per mappare le pdo dei prodotti
					for (int nP = nMappedPdoWr; nP < _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd.Length + nMappedPdoWr; nP++)
					{
						_slave.Mailbox.CoE.InitCmds[nP] = new EtherCATConfigConfigSlaveMailboxCoEInitCmd();
						// Copied command nP reads catalogue command nP - 6. For example, slot 7
						// reads catalogue entry 1, and slot 6 reads entry 0.
						_slave.Mailbox.CoE.InitCmds[nP].Fixed = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[nP-nMappedPdoWr].Fixed;
						_slave.Mailbox.CoE.InitCmds[nP].FixedSpecified = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[nP - nMappedPdoWr].FixedSpecified;
						// The transition list is cloned so that later edits to the config never
						// change the catalogue object.
						_slave.Mailbox.CoE.InitCmds[nP].Transition = (TransitionType[])_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[nP - nMappedPdoWr].Transition.Clone();
						_slave.Mailbox.CoE.InitCmds[nP].Comment = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[nP - nMappedPdoWr].Comment;
						// Timeout and `Ccs` are forced to 0 and 1 for every copied command,
						// whatever the catalogue says.
						_slave.Mailbox.CoE.InitCmds[nP].Timeout = 0;
						_slave.Mailbox.CoE.InitCmds[nP].Ccs = 1;
						// `Index` and `SubIndex` arrive as catalogue strings and go through
						// `ConvStrToInt`, unlike `Comment`, which is copied as text.
						_slave.Mailbox.CoE.InitCmds[nP].Index = Converti.ConvStrToInt(_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[nP - nMappedPdoWr].Index);
						_slave.Mailbox.CoE.InitCmds[nP].SubIndex = Converti.ConvStrToInt(_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[nP - nMappedPdoWr].SubIndex);
						// `Data` is taken from the catalogue `Data.Value` without conversion. A
						// catalogue command with no `Data` or no `Transition` throws in this loop
						// and ends the whole mailbox step with false.
						_slave.Mailbox.CoE.InitCmds[nP].Data = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Mailbox.CoE.InitCmd[nP - nMappedPdoWr].Data.Value;
					}

					//xml Recv specifico
					_slave.Mailbox.Recv.PollTime = 50;
				}
				else
				{
					// Without PDO assignment, the mailbox receive state is read through a bit at
					// `IndexInFamily`. The same value becomes the start and end bit of FMMU 2 in
					// the init commands.
					_slave.Mailbox.Recv.StatusBitAddr = _nodi[nS].Variabili.IndexInFamily;
				}
			}
			catch (Exception)
			{
				// Any failure, including a first device without `Mailbox.CoE`, returns false, and
				// `Genera` reports `RET_ERR_MAILBOX_CREATION`.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the process image window of the slave, its sync managers 2 and 3, then the base
		/// PDOs and finally the module PDOs. The order matters because later steps append to arrays
		/// created here.
		/// </summary>
		private bool CreateProcessData(EtherCATConfigConfigSlave _slave, int nS)
		{
			try
			{
				//status per la creazione dei processdata
				if (_slave.ProcessData == null)
				{
					// The process data object is reused when present, like `Send` and `Recv`
					// below, so only the fields assigned in this method are refreshed.
					_slave.ProcessData = new EtherCATConfigConfigSlaveProcessData();
				}

				//send
				if (_slave.ProcessData.Send == null)
				{
					_slave.ProcessData.Send = new EtherCATConfigConfigSlaveProcessDataSend();
				}
				// The start is written unchanged while the length is multiplied by 8, so the code
				// treats `StartIndexOut` as already counted in bits.
				_slave.ProcessData.Send.BitStart = _nodi[nS].Variabili.StartIndexOut;
				// Lengths are stored in bits: 6 output bytes give `BitLength` 48.
				_slave.ProcessData.Send.BitLength = (int)(_nodi[nS].Variabili.LenghtBytesOutput * 8);

				//recv
				if (_slave.ProcessData.Recv == null)
				{
					_slave.ProcessData.Recv = new EtherCATConfigConfigSlaveProcessDataRecv();
				}
				_slave.ProcessData.Recv.BitStart = _nodi[nS].Variabili.StartIndexIn;
				// Inputs follow the same rule: 3 input bytes give `BitLength` 24.
				_slave.ProcessData.Recv.BitLength = (int)(_nodi[nS].Variabili.LenghtBytesInput * 8);

				//sm output
				Beldevan.EtherCAT.Info.DeviceTypeSM smValueOut = null;
				// Sync manager 2 carries outputs and 3 carries inputs; a catalogue without the
				// matching sync manager ends here through the catch.
				smValueOut = Utili.GetSmValue(nS,
											  _nodi,
											  Beldevan.EtherCAT.Config.SyncManagerSettingsType.Outputs);

				if (_slave.ProcessData.Sm2 == null)
				{
					// An existing `Sm2` keeps its `Pdo` array. The PDO steps after this append to
					// that array instead of starting a new list.
					_slave.ProcessData.Sm2 = new SyncManagerSettings();
				}
				_slave.ProcessData.Sm2.Type = SyncManagerSettingsType.Outputs;
				// Start address and control byte are read from catalogue strings through
				// `ConvStrToInt`. `Type` is set to outputs here regardless of the catalogue entry.
				_slave.ProcessData.Sm2.StartAddress = Converti.ConvStrToInt(smValueOut.StartAddress);
				// Any non-zero `Enable` string in the catalogue counts as enabled.
				_slave.ProcessData.Sm2.Enable = Converti.ConvStrToInt(smValueOut.Enable) != 0;
				_slave.ProcessData.Sm2.ControlByte = Converti.ConvStrToInt(smValueOut.ControlByte);

				//sm input
				Beldevan.EtherCAT.Info.DeviceTypeSM smValueIn = null;
				// The same lookup for inputs fills `Sm3` with the sync manager the catalogue gives
				// for input data.
				smValueIn = Utili.GetSmValue(nS,
											 _nodi,
											 Beldevan.EtherCAT.Config.SyncManagerSettingsType.Inputs);

				if (_slave.ProcessData.Sm3 == null)
				{
					// `Sm3` is reused the same way, so its `Pdo` list also keeps what earlier runs
					// appended.
					_slave.ProcessData.Sm3 = new SyncManagerSettings();
				}
				_slave.ProcessData.Sm3.Type = SyncManagerSettingsType.Inputs;
				_slave.ProcessData.Sm3.StartAddress = Converti.ConvStrToInt(smValueIn.StartAddress);
				_slave.ProcessData.Sm3.Enable = Converti.ConvStrToInt(smValueIn.Enable) != 0;
				_slave.ProcessData.Sm3.ControlByte = Converti.ConvStrToInt(smValueIn.ControlByte);

				//processdata tx e rx pdo base
				if (!CreaProcessDataTxERxPdo(_slave, nS))
				{
					// Base PDOs go first so that the module and padding steps can append their
					// items after them in `Items`.
					return false;
				}

				//nodo
				if (!CreaProcessDataForNode(_slave, nS))
				{
					// The resulting `Items` order is: base TxPdos, base RxPdos, module items from
					// pass one and pass two, then padding TxPdos, then padding RxPdos.
					return false;
				}

			}
			catch (Exception)
			{
				// This catch also covers exceptions from `CreaProcessDataForNode` and the module
				// PDO methods, none of which has a try block of its own.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Copies every catalogue TxPdo and then every RxPdo into `ProcessData.Items`, one slot
		/// each. `ItemsElementName` at the same position says whether that slot is a TxPdo or an
		/// RxPdo.
		/// </summary>
		private bool CreaProcessDataTxERxPdo(EtherCATConfigConfigSlave _slave, int nS)
		{
			try
			{
				// Same null check as in `CreaProcessDataForNode`. The message goes only to the
				// console, and the caller only sees false.
				if (_nodi[nS].Variabili.EcatInfo == null)
				{
					Console.WriteLine("Tipo scheda " + _nodi[nS].Type + " sconosciuto!");
					return false;
				}

				//status
				int nNumPdo = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].TxPdo.Length;
				// Both arrays are sized for TX plus RX, e.g. 3 TX and 2 RX give 5 slots, with TX
				// in 0..2 and RX in 3..4.
				nNumPdo += _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].RxPdo.Length;

				//txpdo
				if (_slave.ProcessData.ItemsElementName == null)
				{
					// Existing arrays are reused when present, so a second pass overwrites slots
					// instead of growing them.
					_slave.ProcessData.ItemsElementName = new Beldevan.EtherCAT.Config.ItemsChoiceType1[nNumPdo];
				}
				// Arrays that already exist are used at their current length. After an earlier run
				// that appended module and padding items they are longer than `nNumPdo`, and the
				// extra slots stay as they were. If they are shorter, the writes below throw and
				// the method returns false.
				if (_slave.ProcessData.Items == null)
				{
					_slave.ProcessData.Items = new Beldevan.EtherCAT.Config.PdoType[nNumPdo];
				}

				//itero le tx e rx pdo dai file xml e le metto in quelle del config xml componendo i processdata
				int nPosPdo = 0;
				// Inside this loop `nPosPdo` always equals `nT`, because both start at 0 and grow
				// by one per pass.
				for (int nT = 0; nT < _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].TxPdo.Length; nT++)
				{
					//un pdo
					Beldevan.EtherCAT.Info.PdoType pdoCatalogo = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].TxPdo[nPosPdo];

					//creo il controllo composito del pdo
					_slave.ProcessData.ItemsElementName[nPosPdo] = Beldevan.EtherCAT.Config.ItemsChoiceType1.TxPdo;
					if (_slave.ProcessData.Items[nPosPdo] == null)
					{
						_slave.ProcessData.Items[nPosPdo] = new Beldevan.EtherCAT.Config.PdoType();
					}
					// `pdoConfig` is the array element itself, so every assignment below updates
					// `Items` directly.
					Beldevan.EtherCAT.Config.PdoType pdoConfig = _slave.ProcessData.Items[nPosPdo];

					//pdo entry
					if (pdoCatalogo.Entry != null)
					{
						// An existing entry array is reused at its own length. A catalogue PDO
						// with more entries than that array throws, and the method returns false.
						if (pdoConfig.Entry == null)
						{
							pdoConfig.Entry = new EntryType[pdoCatalogo.Entry.Length];
						}

						for (int nE = 0; nE < pdoCatalogo.Entry.Length; nE++)
						{
							if (pdoConfig.Entry[nE] == null)
							{
								pdoConfig.Entry[nE] = new EntryType();
							}
							pdoConfig.Entry[nE].BitLen = pdoCatalogo.Entry[nE].BitLen;
							pdoConfig.Entry[nE].Comment = pdoCatalogo.Entry[nE].Comment;
							// When the catalogue entry has no data type, any data type already on
							// the config entry is left untouched.
							if (pdoCatalogo.Entry[nE].DataType != null)
							{
								if (pdoConfig.Entry[nE].DataType == null)
								{
									pdoConfig.Entry[nE].DataType = new EntryTypeDataType();
								}
								// The flag is copied before the switch so that the switch can only
								// turn it off, never on.
								pdoConfig.Entry[nE].DataType.DScaleSpecified = pdoCatalogo.Entry[nE].DataType.DScaleSpecified;
								
								Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale catEtherEntry = pdoCatalogo.Entry[nE].DataType.DScale;
								// Scale values that exist in both enums are copied. The listed
								// values with no counterpart switch `DScaleSpecified` off, so the
								// scale is left out of the output. Values not listed keep the flag
								// read from the catalogue.
								switch (catEtherEntry)
								{

									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item10:
										pdoConfig.Entry[nE].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item10;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item010:
										pdoConfig.Entry[nE].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item010;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item020:
										pdoConfig.Entry[nE].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item020;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item420:
										pdoConfig.Entry[nE].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item420;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item01:
										pdoConfig.Entry[nE].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item01;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item01016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item02016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item42016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item001:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item05:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item030:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item050:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item5:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item25:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item100:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item0516:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item03016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item05016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item75mV:
										pdoConfig.Entry[nE].DataType.DScaleSpecified = false;
										break;
								}

								pdoConfig.Entry[nE].DataType.Value = pdoCatalogo.Entry[nE].DataType.Value;
							}
							// Base PDO entries keep the catalogue index text unchanged. Only
							// module PDOs shift their indices by slot.
							pdoConfig.Entry[nE].Index = pdoCatalogo.Entry[nE].Index.Value;
							//pdo name entry
							if (pdoConfig.Entry[nE].Name == null)
							{
								// A catalogue entry without names throws on `Name.Length`, and the
								// method returns false.
								pdoConfig.Entry[nE].Name = new NameType[pdoCatalogo.Entry[nE].Name.Length];
							}
							for (int nEn = 0; nEn < pdoCatalogo.Entry[nE].Name.Length; nEn++)
							{
								if (pdoConfig.Entry[nE].Name[nEn] == null)
								{
									pdoConfig.Entry[nE].Name[nEn] = new NameType();
								}
								pdoConfig.Entry[nE].Name[nEn].LcId = pdoCatalogo.Entry[nE].Name[nEn].LcId;
								// PDO and entry names pass through `GetBeldevanNameForVar` rather
								// than being copied as they are.
								pdoConfig.Entry[nE].Name[nEn].Value = GenericiXmlBuilder.GetBeldevanNameForVar(pdoCatalogo.Entry[nE].Name[nEn].Value);
							}
							pdoConfig.Entry[nE].SubIndex = pdoCatalogo.Entry[nE].SubIndex;
						}
					}
					//esclusa
					if (pdoCatalogo.Exclude != null)
					{
						if (pdoConfig.Exclude == null)
						{
							pdoConfig.Exclude = new string[pdoCatalogo.Exclude.Length];
						}
						for (int nEx = 0; nEx < pdoCatalogo.Exclude.Length; nEx++)
						{
							// Only the `Value` string of each exclude is kept. An existing
							// `Exclude` array longer than the catalogue list keeps its extra
							// items.
							pdoConfig.Exclude[nEx] = pdoCatalogo.Exclude[nEx].Value;
						}
					}
					pdoConfig.Fixed = pdoCatalogo.Fixed;
					pdoConfig.FixedSpecified = pdoCatalogo.FixedSpecified;
					//Index
					if (pdoConfig.Index == null)
					{
						pdoConfig.Index = new PdoTypeIndex();
					}
					// The catalogue `DependOnSlot` flag is written as `DependOnChannel` in the
					// config.
					pdoConfig.Index.DependOnChannel = pdoCatalogo.Index.DependOnSlot;
					pdoConfig.Index.DependOnChannelSpecified = pdoCatalogo.Index.DependOnSlotSpecified;
					// The index text copied here is also the value compared against the mapping
					// constant just below, ignoring case.
					pdoConfig.Index.Value = pdoCatalogo.Index.Value;
					//pdo sm3 sm3.pdo
					if ((_nodi[nS].Type == 100 && string.Compare(pdoCatalogo.Index.Value, GenericiXmlBuilder.ObjToMapTx100, true) == 0) ||
						(_nodi[nS].Type == 0 && string.Compare(pdoCatalogo.Index.Value, GenericiXmlBuilder.ObjToMapTx0, true) == 0))
					{
						// Only a TxPdo whose index matches the constant for the node's type joins
						// `Sm3`. For node types other than 0 and 100 no base TxPdo is bound; a
						// type 5 node, for example, leaves `Sm3.Pdo` as it was at this point.
						if (_slave.ProcessData.Sm3.Pdo == null)
						{
							_slave.ProcessData.Sm3.Pdo = new int[0];
						}

						int nPosPdoSm3 = _slave.ProcessData.Sm3.Pdo.Length;
						// `Sm3.Pdo` grows by one per bound PDO, keeping the order in which the
						// PDOs were met.
						_slave.ProcessData.Sm3.Pdo = (int[])Converti.ResizeArray(_slave.ProcessData.Sm3.Pdo, nPosPdoSm3 + 1);
						_slave.ProcessData.Sm3.Pdo[nPosPdoSm3] = Converti.ConvStrToInt(pdoCatalogo.Index.Value);

						// PDOs that do not match keep whatever `Sm` and `SmSpecified` they had,
						// which is unset on a freshly created item.
						pdoConfig.Sm = 3;
						pdoConfig.SmSpecified = true;
					}

					pdoConfig.Mandatory = pdoCatalogo.Mandatory;
					pdoConfig.MandatorySpecified = pdoCatalogo.MandatorySpecified;
					//pdo name per spesso descrizione canale o nodo/nomematlab
					if (pdoConfig.Name == null)
					{
						pdoConfig.Name = new NameType[pdoCatalogo.Name.Length];
					}
					for (int nEn = 0; nEn < pdoCatalogo.Name.Length; nEn++)
					{
						if (pdoConfig.Name[nEn] == null)
						{
							pdoConfig.Name[nEn] = new NameType();
						}
						pdoConfig.Name[nEn].LcId = pdoCatalogo.Name[nEn].LcId;
						// PDO names pass through the same name mapping as entry names. `LcId` is
						// copied as is.
						pdoConfig.Name[nEn].Value = GenericiXmlBuilder.GetBeldevanNameForVar(pdoCatalogo.Name[nEn].Value);
					}
					pdoConfig.OSFac = pdoCatalogo.OSFac;
					pdoConfig.OSFacSpecified = pdoCatalogo.OSFacSpecified;
					pdoConfig.OSIndexInc = pdoCatalogo.OSIndexInc;
					pdoConfig.OSIndexIncSpecified = pdoCatalogo.OSIndexIncSpecified;
					pdoConfig.OSMax = pdoCatalogo.OSMax;
					pdoConfig.OSMaxSpecified = pdoCatalogo.OSMaxSpecified;
					pdoConfig.OSMin = pdoCatalogo.OSMin;
					pdoConfig.OSMinSpecified = pdoCatalogo.OSMinSpecified;
					pdoConfig.PdoOrder = pdoCatalogo.PdoOrder;
					pdoConfig.PdoOrderSpecified = pdoCatalogo.PdoOrderSpecified;
					pdoConfig.Su = pdoCatalogo.Su;
					pdoConfig.SuSpecified = pdoCatalogo.SuSpecified;
					pdoConfig.Virtual = pdoCatalogo.Virtual;
					pdoConfig.VirtualSpecified = pdoCatalogo.VirtualSpecified;

					// Advancing here makes the RX loop start right after the last TX slot.
					nPosPdo++;
				}

				//rxpdo
				for (int nR = 0; nR < _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].RxPdo.Length; nR++)
				{
					//un pdo
					Beldevan.EtherCAT.Info.PdoType pdoCatalogo = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].RxPdo[nR];

					//creo il controllo composito del pdo
					_slave.ProcessData.ItemsElementName[nPosPdo] = Beldevan.EtherCAT.Config.ItemsChoiceType1.RxPdo;
					// `nR` walks the catalogue RX list while `nPosPdo` keeps counting slots. With
					// 3 TxPdos, for example, the first RxPdo lands in slot 3.
					if (_slave.ProcessData.Items[nPosPdo] == null)
					{
						_slave.ProcessData.Items[nPosPdo] = new Beldevan.EtherCAT.Config.PdoType();
					}
					Beldevan.EtherCAT.Config.PdoType pdoConfig = _slave.ProcessData.Items[nPosPdo];

					//pdo entry
					if (pdoCatalogo.Entry != null)
					{
						if (pdoConfig.Entry == null)
						{
							pdoConfig.Entry = new EntryType[pdoCatalogo.Entry.Length];
						}

						for (int nE = 0; nE < pdoCatalogo.Entry.Length; nE++)
						{
							if (pdoConfig.Entry[nE] == null)
							{
								pdoConfig.Entry[nE] = new EntryType();
							}
							pdoConfig.Entry[nE].BitLen = pdoCatalogo.Entry[nE].BitLen;
							pdoConfig.Entry[nE].Comment = pdoCatalogo.Entry[nE].Comment;
							if (pdoCatalogo.Entry[nE].DataType != null)
							{
								if (pdoConfig.Entry[nE].DataType == null)
								{
									pdoConfig.Entry[nE].DataType = new EntryTypeDataType();
								}
								pdoConfig.Entry[nE].DataType.DScaleSpecified = pdoCatalogo.Entry[nE].DataType.DScaleSpecified;
								

								// Same scale mapping as on the TX side, kept as a separate copy of
								// the switch. A scale value that is not listed keeps the flag
								// copied just above.
								switch (pdoCatalogo.Entry[nE].DataType.DScale)
								{

									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item10:
										pdoConfig.Entry[nE].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item10;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item010:
										pdoConfig.Entry[nE].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item010;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item020:
										pdoConfig.Entry[nE].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item020;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item420:
										pdoConfig.Entry[nE].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item420;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item01:
										pdoConfig.Entry[nE].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item01;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item01016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item02016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item42016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item001:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item05:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item030:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item050:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item5:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item25:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item100:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item0516:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item03016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item05016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item75mV:
										pdoConfig.Entry[nE].DataType.DScaleSpecified = false;
										break;
								}

								pdoConfig.Entry[nE].DataType.Value = pdoCatalogo.Entry[nE].DataType.Value;
							}
							pdoConfig.Entry[nE].Index = pdoCatalogo.Entry[nE].Index.Value;
							//pdo name entry
							if (pdoConfig.Entry[nE].Name == null)
							{
								pdoConfig.Entry[nE].Name = new NameType[pdoCatalogo.Entry[nE].Name.Length];
							}
							for (int nEn = 0; nEn < pdoCatalogo.Entry[nE].Name.Length; nEn++)
							{
								if (pdoConfig.Entry[nE].Name[nEn] == null)
								{
									pdoConfig.Entry[nE].Name[nEn] = new NameType();
								}
								pdoConfig.Entry[nE].Name[nEn].LcId = pdoCatalogo.Entry[nE].Name[nEn].LcId;
								pdoConfig.Entry[nE].Name[nEn].Value = GenericiXmlBuilder.GetBeldevanNameForVar(pdoCatalogo.Entry[nE].Name[nEn].Value);
							}
							pdoConfig.Entry[nE].SubIndex = pdoCatalogo.Entry[nE].SubIndex;
						}
					}
					//esclusa
					if (pdoCatalogo.Exclude != null)
					{
						if (pdoConfig.Exclude == null)
						{
							pdoConfig.Exclude = new string[pdoCatalogo.Exclude.Length];
						}
						for (int nEx = 0; nEx < pdoCatalogo.Exclude.Length; nEx++)
						{
							pdoConfig.Exclude[nEx] = pdoCatalogo.Exclude[nEx].Value;
						}
					}
					pdoConfig.Fixed = pdoCatalogo.Fixed;
					pdoConfig.FixedSpecified = pdoCatalogo.FixedSpecified;
					//Index
					if (pdoConfig.Index == null)
					{
						pdoConfig.Index = new PdoTypeIndex();
					}
					pdoConfig.Index.DependOnChannel = pdoCatalogo.Index.DependOnSlot;
					pdoConfig.Index.DependOnChannelSpecified = pdoCatalogo.Index.DependOnSlotSpecified;
					pdoConfig.Index.Value = pdoCatalogo.Index.Value;
					//pdo sm2 sm2.pdo
					if ((_nodi[nS].Type == 100 && string.Compare(pdoCatalogo.Index.Value, GenericiXmlBuilder.ObjToMapRx100, true) == 0) ||
						(_nodi[nS].Type == 0 && string.Compare(pdoCatalogo.Index.Value, GenericiXmlBuilder.ObjToMapRx0, true) == 0))
					{
						// Mirrors the `Sm3` binding: only the RxPdo that matches the receive
						// constant for the node's type joins `Sm2`, and that item gets `Sm` 2.
						if (_slave.ProcessData.Sm2.Pdo == null)
						{
							_slave.ProcessData.Sm2.Pdo = new int[0];
						}
						int nPosPdoSm2 = _slave.ProcessData.Sm2.Pdo.Length;
						_slave.ProcessData.Sm2.Pdo = (int[])Converti.ResizeArray(_slave.ProcessData.Sm2.Pdo, nPosPdoSm2 + 1);
						_slave.ProcessData.Sm2.Pdo[nPosPdoSm2] = Converti.ConvStrToInt(pdoCatalogo.Index.Value);

						pdoConfig.Sm = 2;
						pdoConfig.SmSpecified = true;
					}
					pdoConfig.Mandatory = pdoCatalogo.Mandatory;
					pdoConfig.MandatorySpecified = pdoCatalogo.MandatorySpecified;
					//pdo name per spesso descrizione canale o nodo
					if (pdoConfig.Name == null)
					{
						pdoConfig.Name = new NameType[pdoCatalogo.Name.Length];
					}
					for (int nEn = 0; nEn < pdoCatalogo.Name.Length; nEn++)
					{
						if (pdoConfig.Name[nEn] == null)
						{
							pdoConfig.Name[nEn] = new NameType();
						}
						pdoConfig.Name[nEn].LcId = pdoCatalogo.Name[nEn].LcId;
						pdoConfig.Name[nEn].Value = GenericiXmlBuilder.GetBeldevanNameForVar(pdoCatalogo.Name[nEn].Value);
					}
					pdoConfig.OSFac = pdoCatalogo.OSFac;
					pdoConfig.OSFacSpecified = pdoCatalogo.OSFacSpecified;
					pdoConfig.OSIndexInc = pdoCatalogo.OSIndexInc;
					pdoConfig.OSIndexIncSpecified = pdoCatalogo.OSIndexIncSpecified;
					pdoConfig.OSMax = pdoCatalogo.OSMax;
					pdoConfig.OSMaxSpecified = pdoCatalogo.OSMaxSpecified;
					pdoConfig.OSMin = pdoCatalogo.OSMin;
					pdoConfig.OSMinSpecified = pdoCatalogo.OSMinSpecified;
					pdoConfig.PdoOrder = pdoCatalogo.PdoOrder;
					pdoConfig.PdoOrderSpecified = pdoCatalogo.PdoOrderSpecified;
					pdoConfig.Su = pdoCatalogo.Su;
					pdoConfig.SuSpecified = pdoCatalogo.SuSpecified;
					pdoConfig.Virtual = pdoCatalogo.Virtual;
					pdoConfig.VirtualSpecified = pdoCatalogo.VirtualSpecified;

					nPosPdo++;
				}
			}
			catch (Exception)
			{
				// False here makes `CreateProcessData` return false before the module step, so no
				// module or padding items are added for this slave.
				return false;
			}

			return true;
		}

		/// <summary>
		/// metodo privato per la creazione dei messaggi di processdata per nodo o generici
		/// per la parte specifica e non quella generale del transparent mode
		/// </summary>
		private bool CreaProcessDataForNode(EtherCATConfigConfigSlave _slave, int nS)
		{
			//non ci sono segnali specifici
			if (Controlli.StringaVuota(_nodi[nS].StrDescr))
			{
				// Nodes with no module text succeed before any catalogue check, so they get
				// neither module PDOs nor alignment padding.
				return true;
			}

			//ci sono segnali, testo
			string sSegnali = _nodi[nS].StrDescr;
			// `StrDescr` is a `|`-separated list of `count-name` pairs, e.g. `2-DI8|1-AI2` means
			// two DI8 modules and one AI2.
			string[] sDatiModuli = sSegnali.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
			// `Split` never returns null, so only the length matters. "|" or "||" leaves no pairs,
			// and the method succeeds.
			if (sDatiModuli == null || sDatiModuli.Length < 1)
			{
				//non ci sono segnali specifici
				return true;
			}

			//controllo se ho il catalogo del prodotto
			if (_nodi[nS].Variabili.EcatInfo == null)
			{
				// Reached only when the node has module text but no catalogue. The message is
				// printed and `Genera` reports a process data error.
				Console.WriteLine("Tipo scheda " + _nodi[nS].Type + " sconosciuto!");
				return false;
			}

			//controllo se ho la lista moduli
			if (_nodi[nS].Variabili.ObjDict == null)
			{
				Console.WriteLine("Il tipo scheda " + _nodi[nS].Type + " non ha il dictionary!");
				return false;
			}

			//sPdo scritte
			int nPdo = 0;

			//primo passaggio: moduli ENC, AO2, AI2; secondo passaggio: moduli DI8, DO8
			int nFase = 1;
			// Worked example for "2-DI8|1-AI2" with both names in the dictionary. Pass one counts
			// DI8 as slots 0 and 1 without emitting it, then emits AI2 at slot 2. Pass two
			// restarts at slot 0, emits DI8 at slots 0 and 1, and counts AI2 as slot 2. Each
			// module therefore keeps the same slot number in both passes.
			for (int nFIn2Out = 0; nFIn2Out < sDatiModuli.Length; nFIn2Out++)
			{
				// A pair without "-" yields a single element, so `sDatiMod[1]` throws. That
				// exception reaches the catch in `CreateProcessData`.
				string[] sDatiMod = sDatiModuli[nFIn2Out].Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);


				//se è il modulo giusto
				if (_nodi[nS].Variabili.ObjDict.ContainsKey(sDatiMod[1]))
				{
					//se è il primo passaggio
					if (nFase == 1)
					{
						//per il numero di volte specificato nel .node
						for (int nMod = 0; nMod < Converti.ConvStrToInt(sDatiMod[0]); nMod++)
						{
							if ((sDatiMod[1] == "ENC") || (sDatiMod[1] == "AO2") || (sDatiMod[1] == "AI2"))

							{
								//Tx
								if (!AddTxPerModulo(_slave,
													_nodi[nS].Variabili.ObjDict[sDatiMod[1]],
													nPdo))
								{
									// The Tx and Rx parts of one module share the same slot
									// number. Either call adds nothing when the module has no PDOs
									// in that direction.
									return false;
								}

								//Rx
								if (!AddRxPerModulo(_slave,
													_nodi[nS].Variabili.ObjDict[sDatiMod[1]],
													nPdo))
								{
									return false;
								}
							}

							// `nPdo` is the slot number: it advances for every module counted in
							// this pass, including names not emitted in this pass, and it drives
							// the index offsets in `AddTxPerModulo` and `AddRxPerModulo`.
							nPdo++;
						}

						// At the last pair of pass one, the loop index is set to -1 so that the
						// `for` increment restarts at 0 for pass two, with slot numbering reset.
						if (nFIn2Out == (sDatiModuli.Length - 1))
						{
							nFase = 2;
							nPdo = 0;
							nFIn2Out = -1;
						}

					}
					else
					{
						//per il numero di volte specificato nel .node
						for (int nMod = 0; nMod < Converti.ConvStrToInt(sDatiMod[0]); nMod++)
						{
							if ((sDatiMod[1] == "DI8") || (sDatiMod[1] == "DO8"))

							{
								//Tx
								if (!AddTxPerModulo(_slave,
													_nodi[nS].Variabili.ObjDict[sDatiMod[1]],
													nPdo))
								{
									return false;
								}

								//Rx
								if (!AddRxPerModulo(_slave,
													_nodi[nS].Variabili.ObjDict[sDatiMod[1]],
													nPdo))
								{
									return false;
								}
							}
							// Pass two never switches phase again, so the loop simply ends after
							// its last pair.
							nPdo++;
						}
					}

				}
				else if (nFase == 1 && nFIn2Out == (sDatiModuli.Length - 1))
				{
					// Without this branch, a last pair whose name is missing from the dictionary
					// would end the loop during pass one, and DI8 and DO8 modules would never be
					// emitted.
					nFase = 2;
					nPdo = 0;
					nFIn2Out = -1;
				}
			}

			//Se ho un allineamento a 8 bit lo aggiungo
			if (_nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Slots != null)
			{
				bool bSlotCreatedOut = false;
				int niBytesModulePdoGroup = 0;
				string sTxPdoBase = "";
				string sRxPdoBase = "";

				//recupero allineamento
				foreach (Beldevan.EtherCAT.Info.DeviceTypeSlotsModulePdoGroup modGrp in _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Slots.ModulePdoGroup)
				{
					// The first module PDO group with a non-zero alignment supplies the alignment
					// and both index bases. If every group has zero alignment, no padding is
					// added.
					if (Converti.ConvStrToInt(modGrp.Alignment) != 0)
					{
						niBytesModulePdoGroup = Converti.ConvStrToInt(modGrp.Alignment);
						sTxPdoBase = modGrp.TxPdo;
						sRxPdoBase = modGrp.RxPdo;
						bSlotCreatedOut = true;
						break;
					}
				}

				//aggiungo eventuali byte
				if (bSlotCreatedOut)
				{
					//pdo input
					int sByteNum = Utili.GetInputBytes(nS, _nodi);
					int iRest = 0;
					// Example: 13 input bytes with alignment 4 give quotient 3, remainder 1, so
					// (3+1)*4 - 13 = 3 padding bytes. An exact multiple adds none.
					int iMultAlignInput = Math.DivRem(sByteNum, niBytesModulePdoGroup, out iRest);
					// An input size that is already a multiple of the alignment, including 0
					// bytes, adds no padding.
					if (iRest != 0)
					{
						int nNumBytesFillAlignmentIn = ((iMultAlignInput + 1)*niBytesModulePdoGroup) - sByteNum;

						// Each padding byte is its own one-entry 8-bit TxPdo on sync manager 3.
						// Its index is the base TxPdo plus the byte number, e.g. base 0x1A00 gives
						// 0x1A00, 0x1A01 and 0x1A02.
						for (int iAdd = 0; iAdd < nNumBytesFillAlignmentIn; iAdd++)
						{
							// Both arrays grow by one at the same index, so `ItemsElementName`
							// keeps describing the item at the same position.
							int nItemsElementNameIn = _slave.ProcessData.ItemsElementName.Length;
							_slave.ProcessData.ItemsElementName = (ItemsChoiceType1[])Converti.ResizeArray(_slave.ProcessData.ItemsElementName, nItemsElementNameIn + 1);
							_slave.ProcessData.Items = (PdoType[])Converti.ResizeArray(_slave.ProcessData.Items, nItemsElementNameIn + 1);

							_slave.ProcessData.ItemsElementName[nItemsElementNameIn] = ItemsChoiceType1.TxPdo;
							_slave.ProcessData.Items[nItemsElementNameIn] = new PdoType();

							PdoType pdoTypeIn = _slave.ProcessData.Items[nItemsElementNameIn];
							pdoTypeIn.Sm = 3;
							pdoTypeIn.SmSpecified = true;
							if (pdoTypeIn.Index == null)
							{
								pdoTypeIn.Index = new PdoTypeIndex();
							}
							// Padding byte iAdd gets index base + iAdd, converted back to text
							// with `ConvIntToStr`.
							pdoTypeIn.Index.Value = Converti.ConvIntToStr(Converti.ConvStrToInt(sTxPdoBase) + iAdd, true);

							if (_slave.ProcessData.Sm3.Pdo == null)
							{
								_slave.ProcessData.Sm3.Pdo = new int[0];
							}
							int nPosPdo = _slave.ProcessData.Sm3.Pdo.Length;
							_slave.ProcessData.Sm3.Pdo = (int[])Converti.ResizeArray(_slave.ProcessData.Sm3.Pdo, nPosPdo + 1);
							// The same number is appended to `Sm3.Pdo`, keeping the sync manager
							// list in step with the item indices.
							_slave.ProcessData.Sm3.Pdo[nPosPdo] = Converti.ConvStrToInt(sTxPdoBase) + iAdd;

							if (pdoTypeIn.Name == null)
							{
								pdoTypeIn.Name = new NameType[1];
							}
							if (pdoTypeIn.Name[0] == null)
							{
								pdoTypeIn.Name[0] = new NameType();
							}
							// The padding name is fixed text and does not go through the name
							// mapping used for catalogue PDOs.
							pdoTypeIn.Name[0].Value = "ModulePdoAlign2In";
							pdoTypeIn.Entry = new EntryType[1];
							if (pdoTypeIn.Entry[0] == null)
							{
								pdoTypeIn.Entry[0] = new EntryType();
							}
							pdoTypeIn.Entry[0].BitLen = 8;
							// Entry index `#x0` marks the entry as a gap with no object behind it.
							pdoTypeIn.Entry[0].Index = "#x0";
						}
					}

					//pdo output
					sByteNum = Utili.GetOutputBytes(nS, _nodi);
					// Output padding uses the same alignment but the group's RxPdo base, and its
					// items are RxPdos on sync manager 2.
					iRest = 0;
					int iMultAlignOutput = Math.DivRem(sByteNum, niBytesModulePdoGroup, out iRest);
					if (iRest != 0)
					{
						// Example: 6 output bytes with alignment 4 give quotient 1 and remainder
						// 2, so (1+1)*4 - 6 = 2 padding RxPdos, with indices base and base+1.
						int nNumBytesFillAlignmentOut = ((iMultAlignOutput + 1) * niBytesModulePdoGroup) - sByteNum;

						for (int iAdd = 0; iAdd < nNumBytesFillAlignmentOut; iAdd++)
						{
							int nItemsElementNameOut = _slave.ProcessData.ItemsElementName.Length;
							_slave.ProcessData.ItemsElementName = (ItemsChoiceType1[])Converti.ResizeArray(_slave.ProcessData.ItemsElementName, nItemsElementNameOut + 1);
							_slave.ProcessData.Items = (PdoType[])Converti.ResizeArray(_slave.ProcessData.Items, nItemsElementNameOut + 1);

							_slave.ProcessData.ItemsElementName[nItemsElementNameOut] = ItemsChoiceType1.RxPdo;
							_slave.ProcessData.Items[nItemsElementNameOut] = new PdoType();

							PdoType pdoTypeOut = _slave.ProcessData.Items[nItemsElementNameOut];
							pdoTypeOut.Sm = 2;
							pdoTypeOut.SmSpecified = true;
							if (pdoTypeOut.Index == null)
							{
								pdoTypeOut.Index = new PdoTypeIndex();
							}
							pdoTypeOut.Index.Value = Converti.ConvIntToStr(Converti.ConvStrToInt(sRxPdoBase) + iAdd, true);

							if (_slave.ProcessData.Sm2.Pdo == null)
							{
								_slave.ProcessData.Sm2.Pdo = new int[0];
							}
							int nPosPdo = _slave.ProcessData.Sm2.Pdo.Length;
							_slave.ProcessData.Sm2.Pdo = (int[])Converti.ResizeArray(_slave.ProcessData.Sm2.Pdo, nPosPdo + 1);
							_slave.ProcessData.Sm2.Pdo[nPosPdo] = Converti.ConvStrToInt(sRxPdoBase) + iAdd;

							if (pdoTypeOut.Name == null)
							{
								pdoTypeOut.Name = new NameType[1];
							}
							if (pdoTypeOut.Name[0] == null)
							{
								pdoTypeOut.Name[0] = new NameType();
							}
							pdoTypeOut.Name[0].Value = "ModulePdoAlign2Out";
							pdoTypeOut.Entry = new EntryType[1];
							if (pdoTypeOut.Entry[0] == null)
							{
								pdoTypeOut.Entry[0] = new EntryType();
							}
							pdoTypeOut.Entry[0].BitLen = 8;
							pdoTypeOut.Entry[0].Index = "#x0";
						}
					}
				}
			}

			// Success also covers the case where the catalogue has no `Slots`, which skips padding
			// entirely.
			return true;
		}

		/// <summary>
		/// metodo per la creazione delle parti Tx per modulo
		/// </summary>
		private bool AddTxPerModulo(EtherCATConfigConfigSlave _slave,
									Beldevan.EtherCAT.Info.EtherCATInfoDescriptionsModule modInfo,
									int nMod)
		{
			//aggiungo in conteggio le parole bit del modulo
			if (_slave.ProcessData.ItemsElementName == null)
			{
				// Empty arrays replace missing ones so that `ResizeArray` below always has an
				// array to grow.
				_slave.ProcessData.ItemsElementName = new Beldevan.EtherCAT.Config.ItemsChoiceType1[0];
			}
			if (_slave.ProcessData.Items == null)
			{
				_slave.ProcessData.Items = new Beldevan.EtherCAT.Config.PdoType[0];
			}

			// Exceptions in this method are not caught here; they end `CreateProcessData` through
			// its catch. A module with no TxPdo adds nothing and still returns true.
			if (modInfo.TxPdo != null)
			{
				// Exactly one item is appended per call, however many TxPdos the module lists,
				// while `Sm3.Pdo` gains one index per catalogue TxPdo. A module with 2 TxPdos, for
				// example, adds 1 item and 2 `Sm3` entries.
				int nItemsElementName = _slave.ProcessData.ItemsElementName.Length;
				_slave.ProcessData.ItemsElementName = (Beldevan.EtherCAT.Config.ItemsChoiceType1[])Converti.ResizeArray(_slave.ProcessData.ItemsElementName, nItemsElementName + 1);
				_slave.ProcessData.Items = (PdoType[])Converti.ResizeArray(_slave.ProcessData.Items, nItemsElementName + 1);

				//Tx
				_slave.ProcessData.ItemsElementName[nItemsElementName] = ItemsChoiceType1.TxPdo;
				_slave.ProcessData.Items[nItemsElementName] = new Beldevan.EtherCAT.Config.PdoType();
				Beldevan.EtherCAT.Config.PdoType pdoItem = _slave.ProcessData.Items[nItemsElementName];
				// `iPdo` and `iMod` grow together, so both refer to the same catalogue PDO.
				int iPdo = 0;
				for (int iMod = 0; iMod < modInfo.TxPdo.Length; iMod++)
				{
					Beldevan.EtherCAT.Info.PdoType pdoMod = modInfo.TxPdo[iPdo];
					// The entry array is rebuilt on every pass, so the last catalogue PDO decides
					// the final entry list of the item.
					pdoItem.Entry = new EntryType[pdoMod.Entry.Length];
					for (int e = 0; e < pdoMod.Entry.Length; e++)
					{
						if (pdoItem.Entry[e] == null)
						{
							pdoItem.Entry[e] = new EntryType();
						}

						pdoItem.Entry[e].BitLen = pdoMod.Entry[e].BitLen;
						pdoItem.Entry[e].Comment = pdoMod.Entry[e].Comment;
						// The entry index text is converted to a number so that the slot offset
						// can be added, and it is written back as text just below.
						int nIndexEntry = Converti.ConvStrToInt(pdoMod.Entry[e].Index.Value);
						// Slot-dependent entry indices move by 16 per slot: entry 0x6000 in slot 2
						// becomes 0x6020. Index 0 is a gap and never moves.
						if (pdoMod.Index.DependOnSlotSpecified && pdoMod.Index.DependOnSlot && nIndexEntry != 0)
						{
							nIndexEntry += nMod*16;
						}
						pdoItem.Entry[e].Index = Converti.ConvIntToStr(nIndexEntry, true); 
						// Gap entries get only bit length, comment and index; data type, names and
						// subindex are skipped.
						if (nIndexEntry != 0)
						{
							if (pdoMod.Entry[e].DataType != null)
							{
								if (pdoItem.Entry[e].DataType == null)
								{
									pdoItem.Entry[e].DataType = new EntryTypeDataType();
								}
								pdoItem.Entry[e].DataType.DScaleSpecified = pdoMod.Entry[e].DataType.DScaleSpecified;
								switch (pdoMod.Entry[e].DataType.DScale)
								{

									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item10:
										pdoItem.Entry[e].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item10;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item010:
										pdoItem.Entry[e].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item010;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item020:
										pdoItem.Entry[e].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item020;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item420:
										pdoItem.Entry[e].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item420;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item01:
										pdoItem.Entry[e].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item01;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item01016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item02016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item42016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item001:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item05:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item030:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item050:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item5:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item25:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item100:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item0516:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item03016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item05016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item75mV:
										pdoItem.Entry[e].DataType.DScaleSpecified = false;
										break;
								}
								pdoItem.Entry[e].DataType.Value = pdoMod.Entry[e].DataType.Value;
							}
							//pdo name entry
							if (pdoItem.Entry[e].Name == null)
							{
								pdoItem.Entry[e].Name = new NameType[pdoMod.Entry[e].Name.Length];
							}
							for (int nEn = 0; nEn < pdoMod.Entry[e].Name.Length; nEn++)
							{
								if (pdoItem.Entry[e].Name[nEn] == null)
								{
									pdoItem.Entry[e].Name[nEn] = new NameType();
								}
								pdoItem.Entry[e].Name[nEn].LcId = pdoMod.Entry[e].Name[nEn].LcId;
								pdoItem.Entry[e].Name[nEn].Value = GenericiXmlBuilder.GetBeldevanNameForVar(pdoMod.Entry[e].Name[nEn].Value);
							}
							pdoItem.Entry[e].SubIndex = pdoMod.Entry[e].SubIndex;
						}
					}
					if (pdoMod.Exclude != null)
					{
						if (pdoItem.Exclude == null)
						{
							pdoItem.Exclude = new string[pdoMod.Exclude.Length];
						}
						// `Exclude` is sized from the first catalogue PDO that has excludes and
						// then reused. A later PDO with more excludes throws and ends the process
						// data step.
						for (int e = 0; e < pdoMod.Exclude.Length; e++)
						{
							pdoItem.Exclude[e] = pdoMod.Exclude[e].Value;
						}
					}
					pdoItem.Fixed = pdoMod.Fixed;
					pdoItem.FixedSpecified = pdoMod.FixedSpecified;
					if (pdoItem.Index == null)
					{
						pdoItem.Index = new PdoTypeIndex();
					}
					int nIndex = Converti.ConvStrToInt(pdoMod.Index.Value);
					// Slot-dependent PDO indices move by 1 per slot: 0x1A00 in slot 2 becomes
					// 0x1A02.
					if (pdoMod.Index.DependOnSlotSpecified && pdoMod.Index.DependOnSlot)
					{
						nIndex += nMod;
					}
					pdoItem.Index.Value = Converti.ConvIntToStr(nIndex, true);

					if (_slave.ProcessData.Sm3.Pdo == null)
					{
						_slave.ProcessData.Sm3.Pdo = new int[0];
					}
					// One index is appended per catalogue TxPdo, while the item keeps only the
					// last PDO's index.
					int nPosPdo = _slave.ProcessData.Sm3.Pdo.Length;
					_slave.ProcessData.Sm3.Pdo = (int[])Converti.ResizeArray(_slave.ProcessData.Sm3.Pdo, nPosPdo + 1);
					// Sync manager 3 lists the shifted index, so it matches the index written to
					// the item.
					_slave.ProcessData.Sm3.Pdo[nPosPdo] = nIndex;


					pdoItem.Mandatory = pdoMod.Mandatory;
					pdoItem.MandatorySpecified = pdoMod.MandatorySpecified;
					//pdo name per spesso descrizione canale o nodo/nomematlab
					if (pdoItem.Name == null)
					{
						pdoItem.Name = new NameType[pdoMod.Name.Length];
					}
					for (int nEn = 0; nEn < pdoMod.Name.Length; nEn++)
					{
						if (pdoItem.Name[nEn] == null)
						{
							pdoItem.Name[nEn] = new NameType();
						}
						pdoItem.Name[nEn].LcId = pdoMod.Name[nEn].LcId;
						pdoItem.Name[nEn].Value = GenericiXmlBuilder.GetBeldevanNameForVar(pdoMod.Name[nEn].Value);
					}
					pdoItem.OSFac = pdoMod.OSFac;
					pdoItem.OSFacSpecified = pdoMod.OSFacSpecified;
					pdoItem.OSIndexInc = pdoMod.OSIndexInc;
					pdoItem.OSIndexIncSpecified = pdoMod.OSIndexIncSpecified;
					pdoItem.OSMax = pdoMod.OSMax;
					pdoItem.OSMaxSpecified = pdoMod.OSMaxSpecified;
					pdoItem.OSMin = pdoMod.OSMin;
					pdoItem.OSMinSpecified = pdoMod.OSMinSpecified;
					pdoItem.PdoOrder = pdoMod.PdoOrder;
					pdoItem.PdoOrderSpecified = pdoMod.PdoOrderSpecified;
					// Here the sync manager comes from the module description, unlike the base
					// PDOs, where it is set by index match.
					pdoItem.Sm = pdoMod.Sm;
					// `Sm` and `SmSpecified` are copied as a pair, so a module PDO without a sync
					// manager in the catalogue stays without one here.
					pdoItem.SmSpecified = pdoMod.SmSpecified;
					pdoItem.Su = pdoMod.Su;
					pdoItem.SuSpecified = pdoMod.SuSpecified;
					pdoItem.Virtual = pdoMod.Virtual;
					pdoItem.VirtualSpecified = pdoMod.VirtualSpecified;

					iPdo++;
				}
			}

			//creati
			return true;
		}

		/// <summary>
		/// metodo per la creazione delle parti Rx per modulo
		/// </summary>
		private bool AddRxPerModulo(EtherCATConfigConfigSlave _slave,
									Beldevan.EtherCAT.Info.EtherCATInfoDescriptionsModule modInfo,
									int nMod)
		{
			if (_slave.ProcessData.ItemsElementName == null)
			{
				_slave.ProcessData.ItemsElementName = new Beldevan.EtherCAT.Config.ItemsChoiceType1[0];
			}
			if (_slave.ProcessData.Items == null)
			{
				_slave.ProcessData.Items = new Beldevan.EtherCAT.Config.PdoType[0];
			}

			// A module with no RxPdo leaves the arrays and `Sm2` untouched and returns true.
			if (modInfo.RxPdo != null)
			{
				// One RX item is appended per call, right after the TX item of the same module, so
				// a module with both directions takes two neighbouring slots.
				int nItemsElementName = _slave.ProcessData.ItemsElementName.Length;
				_slave.ProcessData.ItemsElementName = (Beldevan.EtherCAT.Config.ItemsChoiceType1[])Converti.ResizeArray(_slave.ProcessData.ItemsElementName, nItemsElementName + 1);
				_slave.ProcessData.Items = (PdoType[])Converti.ResizeArray(_slave.ProcessData.Items, nItemsElementName + 1);

				//Rx
				_slave.ProcessData.ItemsElementName[nItemsElementName] = ItemsChoiceType1.RxPdo;
				_slave.ProcessData.Items[nItemsElementName] = new Beldevan.EtherCAT.Config.PdoType();
				Beldevan.EtherCAT.Config.PdoType pdoItem = _slave.ProcessData.Items[nItemsElementName];
				int iPdo = 0;
				for (int iMod = 0; iMod < modInfo.RxPdo.Length; iMod++)
				{
					Beldevan.EtherCAT.Info.PdoType pdoMod = modInfo.RxPdo[iPdo];
					// As on the TX side, the entries are rebuilt each pass and the last catalogue
					// PDO wins.
					pdoItem.Entry = new EntryType[pdoMod.Entry.Length];
					for (int e = 0; e < pdoMod.Entry.Length; e++)
					{
						if (pdoItem.Entry[e] == null)
						{
							pdoItem.Entry[e] = new EntryType();
						}

						pdoItem.Entry[e].BitLen = pdoMod.Entry[e].BitLen;
						pdoItem.Entry[e].Comment = pdoMod.Entry[e].Comment;
						int nIndexEntry = Converti.ConvStrToInt(pdoMod.Entry[e].Index.Value);
						if (pdoMod.Index.DependOnSlotSpecified && pdoMod.Index.DependOnSlot && nIndexEntry != 0)
						{
							// Example: entry index 0x7000 of a slot-dependent RxPdo in slot 1
							// becomes 0x7010. A gap entry with index 0 stays 0.
							nIndexEntry += nMod * 16;
						}
						pdoItem.Entry[e].Index = Converti.ConvIntToStr(nIndexEntry, true); 
						if (nIndexEntry != 0)
						{
							if (pdoMod.Entry[e].DataType != null)
							{
								if (pdoItem.Entry[e].DataType == null)
								{
									pdoItem.Entry[e].DataType = new EntryTypeDataType();
								}
								pdoItem.Entry[e].DataType.DScaleSpecified = pdoMod.Entry[e].DataType.DScaleSpecified;
								switch (pdoMod.Entry[e].DataType.DScale)
								{

									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item10:
										pdoItem.Entry[e].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item10;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item010:
										pdoItem.Entry[e].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item010;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item020:
										pdoItem.Entry[e].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item020;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item420:
										pdoItem.Entry[e].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item420;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item01:
										pdoItem.Entry[e].DataType.DScale = Beldevan.EtherCAT.Config.EntryTypeDataTypeDScale.Item01;
										break;
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item01016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item02016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item42016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item001:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item05:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item030:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item050:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item5:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item25:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item100:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item0516:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item03016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item05016:
									case Beldevan.EtherCAT.Info.EntryTypeDataTypeDScale.Item75mV:
										pdoItem.Entry[e].DataType.DScaleSpecified = false;
										break;
								}
								pdoItem.Entry[e].DataType.Value = pdoMod.Entry[e].DataType.Value;
							}
							//pdo name entry
							if (pdoItem.Entry[e].Name == null)
							{
								pdoItem.Entry[e].Name = new NameType[pdoMod.Entry[e].Name.Length];
							}
							for (int nEn = 0; nEn < pdoMod.Entry[e].Name.Length; nEn++)
							{
								if (pdoItem.Entry[e].Name[nEn] == null)
								{
									pdoItem.Entry[e].Name[nEn] = new NameType();
								}
								pdoItem.Entry[e].Name[nEn].LcId = pdoMod.Entry[e].Name[nEn].LcId;
								pdoItem.Entry[e].Name[nEn].Value = GenericiXmlBuilder.GetBeldevanNameForVar(pdoMod.Entry[e].Name[nEn].Value);
							}
							pdoItem.Entry[e].SubIndex = pdoMod.Entry[e].SubIndex;
						}
					}
					if (pdoMod.Exclude != null)
					{
						if (pdoItem.Exclude == null)
						{
							pdoItem.Exclude = new string[pdoMod.Exclude.Length];
						}
						for (int e = 0; e < pdoMod.Exclude.Length; e++)
						{
							pdoItem.Exclude[e] = pdoMod.Exclude[e].Value;
						}
					}
					pdoItem.Fixed = pdoMod.Fixed;
					pdoItem.FixedSpecified = pdoMod.FixedSpecified;
					if (pdoItem.Index == null)
					{
						pdoItem.Index = new PdoTypeIndex();
					}
					int nIndex = Converti.ConvStrToInt(pdoMod.Index.Value);
					if (pdoMod.Index.DependOnSlotSpecified && pdoMod.Index.DependOnSlot)
					{
						// Example: RxPdo 0x1600 in slot 3 becomes 0x1603, and the same shifted
						// number goes into `Sm2.Pdo` below.
						nIndex += nMod;
					}
					pdoItem.Index.Value = Converti.ConvIntToStr(nIndex, true);  

					if (_slave.ProcessData.Sm2.Pdo == null)
					{
						_slave.ProcessData.Sm2.Pdo = new int[0];
					}
					int nPosPdo = _slave.ProcessData.Sm2.Pdo.Length;
					_slave.ProcessData.Sm2.Pdo = (int[])Converti.ResizeArray(_slave.ProcessData.Sm2.Pdo, nPosPdo + 1);
					_slave.ProcessData.Sm2.Pdo[nPosPdo] = nIndex;


					pdoItem.Mandatory = pdoMod.Mandatory;
					pdoItem.MandatorySpecified = pdoMod.MandatorySpecified;
					//pdo name per spesso descrizione canale o nodo/nomematlab
					if (pdoItem.Name == null)
					{
						pdoItem.Name = new NameType[pdoMod.Name.Length];
					}
					for (int nEn = 0; nEn < pdoMod.Name.Length; nEn++)
					{
						if (pdoItem.Name[nEn] == null)
						{
							pdoItem.Name[nEn] = new NameType();
						}
						pdoItem.Name[nEn].LcId = pdoMod.Name[nEn].LcId;
						pdoItem.Name[nEn].Value = GenericiXmlBuilder.GetBeldevanNameForVar(pdoMod.Name[nEn].Value);
					}
					pdoItem.OSFac = pdoMod.OSFac;
					pdoItem.OSFacSpecified = pdoMod.OSFacSpecified;
					pdoItem.OSIndexInc = pdoMod.OSIndexInc;
					pdoItem.OSIndexIncSpecified = pdoMod.OSIndexIncSpecified;
					pdoItem.OSMax = pdoMod.OSMax;
					pdoItem.OSMaxSpecified = pdoMod.OSMaxSpecified;
					pdoItem.OSMin = pdoMod.OSMin;
					pdoItem.OSMinSpecified = pdoMod.OSMinSpecified;
					pdoItem.PdoOrder = pdoMod.PdoOrder;
					pdoItem.PdoOrderSpecified = pdoMod.PdoOrderSpecified;
					// As on the TX side, `Sm` comes from the module description, not from an index
					// match.
					pdoItem.Sm = pdoMod.Sm;
					pdoItem.SmSpecified = pdoMod.SmSpecified;
					pdoItem.Su = pdoMod.Su;
					pdoItem.SuSpecified = pdoMod.SuSpecified;
					pdoItem.Virtual = pdoMod.Virtual;
					pdoItem.VirtualSpecified = pdoMod.VirtualSpecified;


					iPdo++;
				}
			}

			//creati
			return true;
		}



		/// <summary>
		/// metodo privato di creazione nel config dei comandi di inizializzazione per lo slave
		/// </summary>
		private bool CreateInitCmds(EtherCATConfigConfigSlave _slave, int nS)
		{
			// Node types other than 0 and 100 get no init commands but still succeed, and any
			// existing `InitCmds` array is left as it was.
			if (_nodi[nS].Type == 0)
			{
				if (!AggiungiInitCmdsWago(_slave, nS))
				{
					return false;
				}
			}
			else if (_nodi[nS].Type == 100)
			{
				if (!AggiungiInitCmdsDanaher(_slave, nS))
				{
					return false;
				}
			}
			// Failure can only come from the two table builders, and `Genera` reports it as a
			// process data error.
			return true;			
		}

		/// <summary>
		/// Fixed table of 41 commands for node type 0. Commands 1, 2 and 4 read with auto-increment
		/// addressing (1); commands 0, 3, 5-12, 14, 30 and 33 write with it (2); the rest write (5)
		/// or read (4) by physical address. Requests write AL control at 0x120 and checks read AL
		/// status at 0x130. Every slot is allocated first because each block below only fills in
		/// fields.
		/// </summary>
		private bool AggiungiInitCmdsWago(EtherCATConfigConfigSlave _slave, int nS)
		{

			try
			{
				
				// The whole array is replaced on every run, so commands never pile up across runs.
				_slave.InitCmds = new ECatCmdType[41];
				for (int nInitCmds = 0; nInitCmds < 41; nInitCmds++)
				{ 
					_slave.InitCmds[nInitCmds]  =new ECatCmdType();
				}

				// Every command below puts the slave address (ADP) and then the register offset
				// (ADO) in `Items`, matching the two names in `ItemsElementName`. `Item` holds the
				// data to write, or, for reads, a zero buffer whose length sets how many bytes are
				// read.
				ECatCmdType initcmd = null;

				//0
				initcmd = _slave.InitCmds[0];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PI, TransitionType.BI, TransitionType.SI, TransitionType.OI };
					//2
					initcmd.Comment = "set device state to INIT";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Writing 0x11 asks for INIT (1) with the error acknowledge bit (0x10) set, so
					// a slave in an error state is also reset.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x11, 2, true); 
					//9
					initcmd.Retries = 3;
				}

				//1
				initcmd = _slave.InitCmds[1];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PI, TransitionType.SI, TransitionType.OI}; 
					//2
					initcmd.Comment = "check device state for INIT"; 
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 1;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Reads two status bytes; the mask 0x0F compares only the state nibble, which
					// must be 1 (INIT).
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x130 }; 
					//7
					//non valorizzato, come da istruzioni
					byte[] bStatus = new byte[] {0x00, 0x00};
					// Command 1 runs on the falls from PREOP, SAFEOP or OP to INIT. Its two-byte
					// buffer covers the AL status word at 0x130.
					initcmd.Item = bStatus;
					//9
					initcmd.Retries = 3;
					//10 ,11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[]{0x01, 0x00};
					initcmd.Validate.DataMask = new byte[] { 0x0F, 0x00 };
					//12
					initcmd.Validate.Timeout = 150; 
				}

				//2
				initcmd = _slave.InitCmds[2];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.BI };
					//2
					initcmd.Comment = "check device state for INIT";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 1;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Command 2 is the same check for the BI transition, kept as a separate
					// command so that it can wait 300 instead of 150.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					byte[] bStatus = new byte[] { 0x00, 0x00 };
					initcmd.Item = bStatus;
					//9
					initcmd.Retries = 3;
					//10 ,11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] {0x01, 0x00};
					initcmd.Validate.DataMask = new byte[] { 0x0F, 0x00 };
					//12
					initcmd.Validate.Timeout = 300; 
				}

				//3
				initcmd = _slave.InitCmds[3];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
					//2 
					initcmd.Comment = "set device state to INIT"; 
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Command 3 sends the same INIT request as command 0, but on IP and IB, and it
					// sets `Cnt` to 1, which command 0 does not.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x120 }; 
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x11, 2, true); 
					//8
					initcmd.Cnt = 1; 
					//9
					initcmd.Retries = 3;
				}

				//4
				initcmd = _slave.InitCmds[4];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
					//2
					initcmd.Comment = "check device state for INIT";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 1;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The INIT check on IP and IB waits up to 5000, far longer than the 150 and
					// 300 of the fall-back checks.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					byte[] bStatus = new byte[] { 0x00, 0x00 };
					initcmd.Item = bStatus;
					//9
					initcmd.Retries = 3;
					//10 ,11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x01, 0x00 };
					initcmd.Validate.DataMask = new byte[] { 0x0F, 0x00 };
					//12
					initcmd.Validate.Timeout = 5000; 
					//8
					initcmd.Cnt = 1;
				}

				//5
				initcmd = _slave.InitCmds[5];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "assign EEPROM to ECAT"; 
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Register 0x500 controls EEPROM access: 0 gives it to EtherCAT and 1 to the
					// device side. It is handed to EtherCAT for the identity checks and handed
					// back at the end.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x500 };
					//7
					initcmd.Item = new byte[]{0x00}; //disabilito controllo pdi access
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
				}

				//6
				initcmd = _slave.InitCmds[6];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP };
					//2
					initcmd.Comment = "check vendor id";
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Each identity check is a pair: a write to the EEPROM control at 0x502 that
					// asks for a word, then a read of the data at 0x508 validated against the
					// expected value.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x502 };
					//7 vendor id in hex
					initcmd.Item = new byte[] { 0x00, 0x01, 0x08, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
				}

				//7
				initcmd = _slave.InitCmds[7];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP };
					//2
					initcmd.Comment = "check vendor id";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 1;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Each identity read returns four bytes from 0x508, with no `DataMask` set,
					// unlike the state checks. The expected values are fixed in this table and do
					// not come from `Info.VendorId`, `Info.ProductCode` or `Info.RevisionNo`, so a
					// different catalogue device does not change them.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x508 };
					//7
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
					//10
					initcmd.Validate = new ECatCmdTypeValidate();
					//11
					initcmd.Validate.Data = new byte[] { 0x21, 0x00, 0x00, 0x00};
					//12
					initcmd.Validate.Timeout = 100; 
				}

				//8
				initcmd = _slave.InitCmds[8];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "check product code"; 
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The product code pair has the same shape as the vendor pair; only the
					// request bytes and the expected data differ.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x502 };
					//7 product code
					initcmd.Item = new byte[] { 0x00, 0x01, 0x0A, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
				}

				//9
				initcmd = _slave.InitCmds[9];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "check product code";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 1;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x508 };
					//7
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
					//10 e 11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x54, 0x03, 0x50, 0x07 };
					//12
					initcmd.Validate.Timeout = 100; 
				}

				//10
				initcmd = _slave.InitCmds[10];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "check revision number"; 
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The revision pair completes the identity checks. Like them, it still uses
					// auto-increment addressing, since the physical address is only set by command
					// 12.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x502 };
					//7 revision number //revisione modulo
					initcmd.Item = new byte[] { 0x00, 0x01, 0x0c, 0x00, 0x00, 0x00};
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
				}

				//11
				initcmd = _slave.InitCmds[11];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "check revision number";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 1;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x508 };
					//7
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
					//10 ,11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x02, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = 100; 
				}

				//12
				initcmd = _slave.InitCmds[12];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB }; 
					//2
					initcmd.Comment = "set physical address";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The physical address at 0x10 is set while still using auto-increment
					// addressing; all physical-address commands after it depend on this one.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x10 };
					//7 physical address
					initcmd.Item = new byte[] { _nodi[nS].Variabili.BytePhysicalAddress[0], _nodi[nS].Variabili.BytePhysicalAddress[1] };
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
				}

				//13 AI
				//aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[13];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB, TransitionType.PI, TransitionType.SI, TransitionType.OI };
					//2
					initcmd.Comment = "clear sm 0/1 (mailbox out/in)"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Sixteen zero bytes from 0x800 clear sync managers 0 and 1, eight bytes each.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x800 };
					//7
					initcmd.Item = new byte[] { 
											0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00 
											};
					//9
					initcmd.Retries = 3;
				}

				//14 AI
				//aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[14];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.BI }; 
					//2
					initcmd.Comment = "clear sm 0/1 (mailbox out/in)";
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Command 14 clears the same 16 bytes as command 13, but by auto-increment
					// write with `AutoIncAddr` and only on BI, whereas command 13 writes by
					// physical address.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x800 };
					//7
					initcmd.Item = new byte[] { 
											0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00 
											};
					//9
					initcmd.Retries = 3;
				}

				//15 AI
				//aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[15];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
					//2
					initcmd.Comment = "set sm 0 (mailbox out)"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Eight bytes are one sync manager record: start address, length, control
					// byte, then activate, each 16 bits little-endian.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x800 };
					//7 sm start addr + leng + ctrl byte + enable
					initcmd.Item = new byte[] { 0x00, 0x10, 0x00, 0x02, 0x26, 0x00, 0x01, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//16 AI
				//aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[16];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB }; 
					//2
					initcmd.Comment = "set sm 1 (mailbox in)"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The mailbox sync manager records in commands 15 and 16 are fixed bytes. They
					// do not follow `Mailbox.Send` and `Mailbox.Recv`, which `CreateMailBox` fills
					// from the catalogue.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x808 };
					//7 sm start addr + leng + ctrl byte + enable
					initcmd.Item = new byte[] { 0x00, 0x14, 0x00, 0x02, 0x22, 0x00, 0x01, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//17 AO
				initcmd = _slave.InitCmds[17];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SP, TransitionType.OP }; 
					//2
					initcmd.Comment = "set device state to PREOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// PREOP is requested with error acknowledge (0x12) and up to 300 retries, far
					// more than the other commands.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x12, 2, true); 
					//9
					initcmd.Retries = 300;
				}

				//18 AO
				initcmd = _slave.InitCmds[18];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI }; 
					//2,
					initcmd.Comment = "clear sms"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Sixteen bytes from 0x810 cover sync managers 2 and 3, eight bytes each. This
					// runs on IP and on every fall back from SAFEOP or OP.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x810 };
					//7
					initcmd.Item = new byte[] { 
											0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00 
											};
					//9
					initcmd.Retries = 3;
				}

				//19 AO
				initcmd = _slave.InitCmds[19];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS };
					//2
					initcmd.Comment = "set sm 2 (outputs)";
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Sync manager 2 takes its start and length from the byte forms of the node
					// values; the control byte differs from type 100.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x810 };
					//7
					initcmd.Item = new byte[] { 
											_nodi[nS].Variabili.BytePhysicalStartAddressOutput[0], 
											_nodi[nS].Variabili.BytePhysicalStartAddressOutput[1], 
											_nodi[nS].Variabili.ByteLenghtBytesOutput[0],
											_nodi[nS].Variabili.ByteLenghtBytesOutput[1], 
											0x64, 
											0x00, 
											0x01, 
											0x00
											};
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//20 AO
				initcmd = _slave.InitCmds[20];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS }; 
					//2
					initcmd.Comment = "set sm 3 (inputs)";
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Sync manager 3 at 0x818 uses the layout of command 19, built from the input
					// byte forms. Each of these byte arrays must hold at least two bytes, or the
					// whole table fails.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x818 };
					//7
					initcmd.Item = new byte[] { 
											_nodi[nS].Variabili.BytePhysicalStartAddressInput[0], 
											_nodi[nS].Variabili.BytePhysicalStartAddressInput[1], 
											_nodi[nS].Variabili.ByteLenghtBytesInput[0],
											_nodi[nS].Variabili.ByteLenghtBytesInput[1], 
											0x00, 
											0x00, 
											0x01, 
											0x00
											};
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//21 AO
				initcmd = _slave.InitCmds[21];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS }; 
					//2
					initcmd.Comment = "set fmmu 0 (outputs)";
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// FMMU records are 16 bytes each, so FMMU 0 sits at 0x600, FMMU 1 at 0x610 and
					// FMMU 2 at 0x620.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x600 };
					//7
					initcmd.Item = new byte[] 
												{
													// 0-3 logical start address - set below
													0x00, 0x00, 0x00, 0x00,
													// 4-5 length - set below
													0x00, 0x00,
													// 6-7 logical start bit and end bit
													0x00, 0x07,
													// 8-9 physical start address - set below
													0x00, 0x00,
													// 10 physical start bit
													0x00,
													// 11 type - 2 for outputs
													0x02,
													// 12 activate
													0x01,
													// 13-15 reserved
													0x00, 0x00, 0x00
												};

					// Overwrites the placeholders in the FMMU record with the logical address,
					// length and physical address of the node, each little-endian.
					initcmd.Item[0] = _nodi[nS].Variabili.ByteLogicalStartAddressOutput[0];
					// `ByteLogicalStartAddressOutput` needs four bytes. A shorter array throws,
					// and `Genera` reports `RET_ERR_PROCESSDATA_CREATION` for this slave.
					initcmd.Item[1] = _nodi[nS].Variabili.ByteLogicalStartAddressOutput[1];
					initcmd.Item[2] = _nodi[nS].Variabili.ByteLogicalStartAddressOutput[2];
					initcmd.Item[3] = _nodi[nS].Variabili.ByteLogicalStartAddressOutput[3];
					//
					initcmd.Item[4] = _nodi[nS].Variabili.ByteLenghtBytesOutput[0];
					// The FMMU length uses the same bytes as the sync manager 2 length, so the
					// logical window and the sync manager buffer have the same size.
					initcmd.Item[5] = _nodi[nS].Variabili.ByteLenghtBytesOutput[1];
					//
					initcmd.Item[8] = _nodi[nS].Variabili.BytePhysicalStartAddressOutput[0];
					// The physical start matches the sync manager 2 start, so the FMMU maps
					// exactly onto that buffer.
					initcmd.Item[9] = _nodi[nS].Variabili.BytePhysicalStartAddressOutput[1];

					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//22 AO
				initcmd = _slave.InitCmds[22];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS }; 
					//2
					initcmd.Comment = "set fmmu 1 (inputs)";  
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// FMMU 1 mirrors FMMU 0 for the inputs and maps the sync manager 3 buffer into
					// the logical image.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x610 };
					//7
					initcmd.Item = new byte[]
												{
													// 0-3 logical start address - set below
													0x00, 0x00, 0x00, 0x00,
													// 4-5 length - set below
													0x00, 0x00,
													// 6-7 logical start bit and end bit
													0x00, 0x07,
													// 8-9 physical start address - set below
													0x00, 0x00,
													// 10 physical start bit
													0x00,
													// 11 type - 1 for inputs
													0x01,
													// 12 activate
													0x01,
													// 13-15 reserved
													0x00, 0x00, 0x00
												};

					initcmd.Item[0] = _nodi[nS].Variabili.ByteLogicalStartAddressInput[0];
					initcmd.Item[1] = _nodi[nS].Variabili.ByteLogicalStartAddressInput[1];
					initcmd.Item[2] = _nodi[nS].Variabili.ByteLogicalStartAddressInput[2];
					initcmd.Item[3] = _nodi[nS].Variabili.ByteLogicalStartAddressInput[3];
					//
					initcmd.Item[4] = _nodi[nS].Variabili.ByteLenghtBytesInput[0];
					// These are the same length bytes as in the sync manager 3 record, so the
					// input window and buffer also match in size.
					initcmd.Item[5] = _nodi[nS].Variabili.ByteLenghtBytesInput[1];
					//
					initcmd.Item[8] = _nodi[nS].Variabili.BytePhysicalStartAddressInput[0];
					initcmd.Item[9] = _nodi[nS].Variabili.BytePhysicalStartAddressInput[1];

					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//23 AO
				initcmd = _slave.InitCmds[23];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB }; 
					//2
					initcmd.Comment = "set fmmu 2 (mailbox state)";
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// FMMU 2 is set only on IP and IB, while FMMU 0 and 1 are set on PS. Command
					// 27 clears it on the falls to INIT.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x620 };
					//7
					initcmd.Item = new byte[]
												{
													// 0-3 logical start address - set below
													0x00, 0x00, 0x00, 0x00,
													// 4-5 length - 1 byte
													0x01, 0x00,
													// 6-7 logical start bit and end bit - set below
													0x00, 0x00,
													// 8-9 physical start address 0x080D
													0x0D, 0x08,
													// 10 physical start bit
													0x00,
													// 11 type - 1 for read
													0x01,
													// 12 activate
													0x01,
													// 13-15 reserved
													0x00, 0x00, 0x00
												};

					// The logical address of this one-byte window comes from its own node field,
					// separate from the input and output images.
					initcmd.Item[0] = _nodi[nS].Variabili.ByteLogicalStartAddressMailboxState[0];
					initcmd.Item[1] = _nodi[nS].Variabili.ByteLogicalStartAddressMailboxState[1];
					initcmd.Item[2] = _nodi[nS].Variabili.ByteLogicalStartAddressMailboxState[2];
					initcmd.Item[3] = _nodi[nS].Variabili.ByteLogicalStartAddressMailboxState[3];
					//
					initcmd.Item[6] = (byte)_nodi[nS].Variabili.IndexInFamily;
					// The cast keeps only the low 8 bits of `IndexInFamily`; for example, 260
					// becomes 4.
					initcmd.Item[7] = (byte)_nodi[nS].Variabili.IndexInFamily;

					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//24 AO
				initcmd = _slave.InitCmds[24];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.OS };
					//2
					initcmd.Comment = "set device state to SAFEOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// SAFEOP is requested on OS without the error acknowledge bit (0x04 rather
					// than 0x14), and without `Cnt`.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x04, 2, true);
					//9
					initcmd.Retries = 3;
				}

				//25 AO
				initcmd = _slave.InitCmds[25];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI }; 
					//2
					initcmd.Comment = "clear fmmu 0";
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Commands 25 and 26 zero FMMU 0 and 1 whenever the slave leaves SAFEOP or OP,
					// so the process image is unmapped before the lower state is reached.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x600 };
					//7
					initcmd.Item = new byte[] { 
											0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00 
											};
					//9
					initcmd.Retries = 3;
				}

				//26 AO
				initcmd = _slave.InitCmds[26];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI }; 
					//2
					initcmd.Comment = "clear fmmu 1"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x610 };
					//7
					initcmd.Item = new byte[] {
											0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00 
											};
					//9
					initcmd.Retries = 3;
				}

				//27 AO
				initcmd = _slave.InitCmds[27];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PI, TransitionType.BI, TransitionType.SI, TransitionType.OI }; 
					//2
					initcmd.Comment = "clear fmmu 2"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// FMMU 2 is cleared only on the transitions back to INIT, matching the IP and
					// IB transitions that set it.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x620 };
					//7
					initcmd.Item = new byte[] { 
											0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00 
											};
					//9
					initcmd.Retries = 3;
				}

				//28 AO
				initcmd = _slave.InitCmds[28];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SP, TransitionType.OP }; 
					//2
					initcmd.Comment = "check device state for PREOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Reads six bytes by physical address (command 4) from 0x130. That window
					// spans the AL status word and reaches the AL status code at 0x134.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					// The check passes on PREOP (2) in the state nibble; here the mask 0x0F
					// ignores the error bit.
					initcmd.Validate.Data = new byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00 }; 
					initcmd.Validate.DataMask = new byte[] { 0x0F, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = 150;
				}

				//29 AO
				initcmd = _slave.InitCmds[29];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
					//2
					initcmd.Comment = "assign EEPROM to PDI";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Command 29 hands the EEPROM to the device side by physical address. This
					// works only because command 12, earlier in the same transitions, has already
					// set that address.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x500 };
					//7
					initcmd.Item = new byte[] { 0x01 }; //enable access
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//30 AO
				initcmd = _slave.InitCmds[30];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.II };
					//2
					initcmd.Comment = "assign EEPROM back to ECAT"; 
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// On II the EEPROM goes back to EtherCAT with an auto-increment write, the
					// same addressing used before the physical address is known.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x500 }; 
					//7
					initcmd.Item = new byte[]{0x00}; //accesso pdi disabilitato
					//9
					initcmd.Retries = 3;
				}

				//31 AS
				initcmd = _slave.InitCmds[31];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "set device state to PREOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The IP version of the PREOP request also allows up to 300 retries, and it
					// adds `Cnt` 1.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x12, 2, true);
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 300;
				}

				//32 AS
				initcmd = _slave.InitCmds[32];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "check device state for PREOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// This IP check waits up to 5000, while the SP and OP check in command 28
					// waits 150 and ignores the error bit.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00 };
					// The mask 0x1F also includes the error bit, so PREOP reported with an error
					// fails the check.
					initcmd.Validate.DataMask = new byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = 5000;
				}

				//33 AS
				initcmd = _slave.InitCmds[33];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.BI };
					//2
					initcmd.Comment = "assign EEPROM back to ECAT"; 
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Command 33 returns the EEPROM to EtherCAT on IP and BI, after command 29
					// handed it to the device side.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x500 };
					//7
					initcmd.Item = new byte[]{0x00};
					//9
					initcmd.Retries = 3;
				}

				//34 AS
				initcmd = _slave.InitCmds[34];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IB };
					//2
					initcmd.Comment = "set device state to BOOT"; 
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// BOOT is requested with error acknowledge, 0x13, and only on IB.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x13, 2, true);
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//35 AS
				initcmd = _slave.InitCmds[35];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IB };
					//2
					initcmd.Comment = "check device state for BOOT";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The BOOT check waits up to 5000, the same as the IP check for PREOP.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					// BOOT is state 3 and is checked with the error bit included.
					initcmd.Validate.Data = new byte[] { 0x03, 0x00, 0x00, 0x00, 0x00, 0x00 };
					initcmd.Validate.DataMask = new byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = 5000;
				}

				//36 AS
				initcmd = _slave.InitCmds[36];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS };
					//2
					initcmd.Comment = "set device state to SAFEOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// In table order this PS request follows the sync manager and FMMU set-up of
					// commands 19 to 22, so the mappings are written before SAFEOP is asked for.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x04, 2, true);
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//37 AS
				initcmd = _slave.InitCmds[37];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS }; 
					//2
					initcmd.Comment = "check device state for SAFEOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The PS check includes the error bit and waits only 100.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 };
					//7
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x04, 0x00, 0x00, 0x00, 0x00, 0x00 }; 
					initcmd.Validate.DataMask = new byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = 100;
				}

				//38 AS
				initcmd = _slave.InitCmds[38];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.OS }; 
					//2
					initcmd.Comment = "check device state for SAFEOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The OS check ignores the error bit and waits 150.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 };
					//7
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x04, 0x00, 0x00, 0x00, 0x00, 0x00 }; 
					initcmd.Validate.DataMask = new byte[] { 0x0F, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = 150;
				}

				//39 AS
				initcmd = _slave.InitCmds[39];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SO }; 
					//2
					initcmd.Comment = "set device state to OP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// OP is requested with 0x08, again without the acknowledge bit.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x08, 2, true);
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//40 AS
				initcmd = _slave.InitCmds[40];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SO };
					//2
					initcmd.Comment = "check device state for OP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					// The OP check includes the error bit, so OP reported with an error does not
					// pass.
					initcmd.Validate.Data = new byte[] { 0x08, 0x00, 0x00, 0x00, 0x00, 0x00 };
					initcmd.Validate.DataMask = new byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = 100;
				}
			}
			catch (Exception)
			{
				// On failure `_slave.InitCmds` stays as the newly allocated array, partly filled.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Fixed table of 46 commands for node type 100. It has the same shape as the type 0 table,
		/// with distributed clock set-up added and timeouts taken from the catalogue state machine.
		/// </summary>
		private bool AggiungiInitCmdsDanaher(EtherCATConfigConfigSlave _slave, int nS)
		{

			try
			{

				// The type 100 table also replaces `InitCmds` entirely on each run, with 46
				// commands.
				_slave.InitCmds = new ECatCmdType[46];
				for (int nInitCmds = 0; nInitCmds < 46; nInitCmds++)
				{
					_slave.InitCmds[nInitCmds] = new ECatCmdType();
				}

				ECatCmdType initcmd = null;

				//0
				initcmd = _slave.InitCmds[0];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PI, TransitionType.BI, TransitionType.SI, TransitionType.OI };
					//2
					initcmd.Comment = "set device state to INIT";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x11, 2, true);
					//9
					initcmd.Retries = 3;
				}

				//1
				initcmd = _slave.InitCmds[1];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SI, TransitionType.OI };
					//2
					initcmd.Comment = "clear DC activation";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Zeroing 0x980 turns distributed clock sync off before falling back to INIT.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x980 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
				}

				//2
				initcmd = _slave.InitCmds[2];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PI, TransitionType.SI, TransitionType.OI };
					//2
					initcmd.Comment = "check device state for INIT";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 1;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Timeouts in this table come from the state machine of the first catalogue
					// device. A catalogue without `Info.StateMachine.Timeout` throws here, and the
					// whole table fails.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//10 ,11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[]{0x01, 0x00};
					initcmd.Validate.DataMask = new byte[] { 0x0F, 0x00 };
					//12
					initcmd.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.BackToInitTimeout;
				}

				//3
				initcmd = _slave.InitCmds[3];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.BI };
					//2
					initcmd.Comment = "check device state for INIT";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 1;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The BI check uses the same `BackToInitTimeout` as the other INIT checks.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//10 ,11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x01, 0x00 };
					initcmd.Validate.DataMask = new byte[] { 0x0F, 0x00 };
					//12
					initcmd.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.BackToInitTimeout;
				}

				//4
				initcmd = _slave.InitCmds[4];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB }; 
					//2
					initcmd.Comment = "set device state to INIT"; 
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Command 4 is the INIT request for IP and IB with `Cnt` 1, as in the type 0
					// table.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x11, 2, true);
					//8
					initcmd.Cnt = 1; 
					//9
					initcmd.Retries = 3;
				}

				//5
				initcmd = _slave.InitCmds[5];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
					//2
					initcmd.Comment = "check device state for INIT";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 1;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The check after the IP and IB request also takes its wait from
					// `BackToInitTimeout`.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00 };
					//8
					initcmd.Cnt = 1; 
					//9
					initcmd.Retries = 3;
					//10 ,11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x01, 0x00 };
					initcmd.Validate.DataMask = new byte[] { 0x0F, 0x00 };
					//12
					initcmd.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.BackToInitTimeout;
				}

				//6
				initcmd = _slave.InitCmds[6];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "assign EEPROM to ECAT"; 
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The EEPROM goes to EtherCAT before the identity pairs, which read it through
					// 0x502 and 0x508.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x500 };
					//7
					initcmd.Item = new byte[] { 0x00 };
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
				
				}

				//7
				initcmd = _slave.InitCmds[7];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP };
					//2
					initcmd.Comment = "check vendor id";
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The vendor pair has the same form as in the type 0 table: a request write,
					// then a validated read.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x502 };
					//7
					initcmd.Item = new byte[]{0x00, 0x01, 0x08, 0x00, 0x00, 0x00};
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
				}

				//8
				initcmd = _slave.InitCmds[8];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "check vendor id";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 1;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The expected vendor bytes are fixed here and do not come from
					// `Info.VendorId`.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x508 };
					//7
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
					//10
					initcmd.Validate = new ECatCmdTypeValidate();
					//11
					initcmd.Validate.Data = new byte[] { 0x6A, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = 100; 
				}

				//9
				initcmd = _slave.InitCmds[9];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "check product code";
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x502 };
					//7
					initcmd.Item = new byte[] { 0x00, 0x01, 0x0A, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
				}

				//10
				initcmd = _slave.InitCmds[10];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "check product code";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 1;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The product code read is validated against fixed bytes, not
					// `Info.ProductCode`.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x508 };
					//7
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
					//10 e 11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x44, 0x4B, 0x41, 0x00 };
					//12
					initcmd.Validate.Timeout = 100;
				}

				//11
				initcmd = _slave.InitCmds[11];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB }; 
					//2
					initcmd.Comment = "set physical address";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// This table has no revision check, so the identity checks end with the
					// product code and the physical address is set right after.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x10 };
					//7 physical address
					initcmd.Item = new byte[] { 
											_nodi[nS].Variabili.BytePhysicalAddress[0], 
											_nodi[nS].Variabili.BytePhysicalAddress[1]}; 
					//9
					initcmd.Retries = 3;
					//8
					initcmd.Cnt = 1;
				}

				//12
				initcmd = _slave.InitCmds[12];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB, TransitionType.PI, TransitionType.SI, TransitionType.OI }; //PI SI OI necessari per evitare bad connection su SI-PI e altro
					//2
					initcmd.Comment = "clear sm 0/1 (mailbox out/in)"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// PI, SI and OI are included so that the mailbox sync managers are cleared on
					// every fall back to INIT as well.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x800 };
					//7
					initcmd.Item = new byte[] { 
											0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00 
											};
					//9
					initcmd.Retries = 3;
				}

				//13 
				initcmd = _slave.InitCmds[13];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.BI };
					//2
					initcmd.Comment = "clear sm 0/1 (mailbox out/in)"; 
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The BI clearing of the mailbox sync managers uses auto-increment addressing,
					// as in the type 0 table.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x800 };
					//7
					initcmd.Item = new byte[] { 
											0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00 
											};
					//9
					initcmd.Retries = 3;
				}

				//14 AI
				//aggiunto nostro rispetto al twincat 
				initcmd = _slave.InitCmds[14];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP };
					//2
					initcmd.Comment = "set sm 0 (mailbox out)"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Sync manager 0 for the mailbox is set on IP only. IB uses the separate
					// bootstrap records of commands 16 and 17 at the same registers.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x800 };
					//7 sm start addr + leng + ctrl byte + enable
					initcmd.Item = new byte[] { 0x00, 0x18, 0x00, 0x02, 0x26, 0x00, 0x01, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//15 AI
				//aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[15];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "set sm 1 (mailbox in)"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Sync manager 1 is also set on IP only, eight bytes after sync manager 0.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x808 };
					//7 sm start addr + leng + ctrl byte + enable
					initcmd.Item = new byte[] { 0x00, 0x1C, 0x00, 0x02, 0x22, 0x00, 0x01, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//16 AI
				//aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[16];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IB };
					//2
					initcmd.Comment = "set sm 0 (bootstrap out)"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Commands 14 and 16 write the same register with different records, but their
					// transitions do not overlap, so no single transition writes both.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x800 };
					//7 sm start addr + leng + ctrl byte + enable
					initcmd.Item = new byte[] { 0x00, 0x18, 0x00, 0x04, 0x26, 0x00, 0x01, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//17 AI
				//aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[17];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IB };
					//2
					initcmd.Comment = "set sm 1 (bootstrap in)"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x808 };
					//7 sm start addr + leng + ctrl byte + enable
					initcmd.Item = new byte[] { 0x00, 0x1C, 0x00, 0x04, 0x22, 0x00, 0x01, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//18 PS
				//necessario per AX5000 aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[18];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS };
					//2
					initcmd.Comment = "set DC cycle time"; 
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// 0x9A0 is the SYNC0 cycle time register. The eight bytes written are fixed in
					// the table and do not follow `DC.CycleTime0` set by `CreateDC`.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x9A0 };
					//7 2ms
					initcmd.Item = new byte[] { 0x80, 0x84, 0x1E, 0x00, 0x00, 0x00, 0x00, 0x00 }; 
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//19 PS
				//necessario per AX5000 aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[19];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS };
					//2
					initcmd.Comment = "set DC start time";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Eight zero bytes at 0x990 set the SYNC0 start time.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x990 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 
										0x00, 
                                        0x00, 
                                        0x00, 
                                        0x00, 
                                        0x00, 
                                        0x00, 
                                        0x00, 
                                        0x00
								   };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//20 PS
				//necessario per AX5000 aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[20];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS };
					//2
					initcmd.Comment = "set DC activation";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// In table order activation at 0x980 and 0x981 comes after the cycle and start
					// times are written. Both bytes are fixed.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x980 };
					//7
					initcmd.Item = new byte[] { 0x00, 0x03 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//21 PS
				//necessario per sync0 sync1 aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[21];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS }; 
					//2
					initcmd.Comment = "set DC latch cfg";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Two zero bytes at 0x9A8 set the latch configuration. Unlike its neighbours,
					// this command has no `Cnt`.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x9A8 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
				}

				//22 PP
				//necessario per sync0 sync1 aggiunto nostro rispetto al twincat
				initcmd = _slave.InitCmds[22];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PP };
					//2
					initcmd.Comment = "clear DC activation";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Runs on PP only, clearing the activation again.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x980 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 
											0x00, 
											0x00
											};
					//9
					initcmd.Retries = 3;
				}

				//23 PO
				initcmd = _slave.InitCmds[23];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SP, TransitionType.OP }; 
					//2
					initcmd.Comment = "set device state to PREOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// PREOP on SP and OP allows up to 300 retries, as in the type 0 table.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x12, 2, true);
					//9
					initcmd.Retries = 300;
				}

				//24 PO
				initcmd = _slave.InitCmds[24];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI }; 
					//2,
					initcmd.Comment = "clear sms"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Sixteen zero bytes at 0x810 clear sync managers 2 and 3 on IP and on every
					// fall back from SAFEOP or OP.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x810 };
					//7
					initcmd.Item = new byte[] { 
											0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00 
											};
					//9
					initcmd.Retries = 3;
				}

				//25 PS
				initcmd = _slave.InitCmds[25];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS };
					//2
					initcmd.Comment = "set sm 2 (outputs)";
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Same layout as the type 0 record for sync manager 2; only the fixed fifth
					// byte differs.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x810 };
					//7
					initcmd.Item = new byte[] { 
											_nodi[nS].Variabili.BytePhysicalStartAddressOutput[0], 
											_nodi[nS].Variabili.BytePhysicalStartAddressOutput[1], 
											_nodi[nS].Variabili.ByteLenghtBytesOutput[0],
											_nodi[nS].Variabili.ByteLenghtBytesOutput[1], 
											0x24,
											0x00,
											0x01,
											0x00
											};
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//26 PS
				initcmd = _slave.InitCmds[26];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS }; 
					//2
					initcmd.Comment = "set sm 3 (inputs)";
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Sync manager 3 is built the same way from the input byte forms.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x818 };
					//7
					initcmd.Item = new byte[] {
											_nodi[nS].Variabili.BytePhysicalStartAddressInput[0], 
											_nodi[nS].Variabili.BytePhysicalStartAddressInput[1], 
											_nodi[nS].Variabili.ByteLenghtBytesInput[0],
											_nodi[nS].Variabili.ByteLenghtBytesInput[1], 
											0x20,
											0x00, 
											0x01,
											0x00
											};
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//27 PS
				initcmd = _slave.InitCmds[27];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS }; 
					//2
					initcmd.Comment = "set fmmu 0 (outputs)";
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// FMMU 0 has the same layout and placeholders as in the type 0 table.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x600 };
					//7
					initcmd.Item = new byte[] 
												{
													// 0-3 logical start address - set below
													0x00, 0x00, 0x00, 0x00,
													// 4-5 length - set below
													0x00, 0x00,
													// 6-7 logical start bit and end bit
													0x00, 0x07,
													// 8-9 physical start address - set below
													0x00, 0x00,
													// 10 physical start bit
													0x00,
													// 11 type - 2 for outputs
													0x02,
													// 12 activate
													0x01,
													// 13-15 reserved
													0x00, 0x00, 0x00
												};

					// The logical output address fills the first four bytes, so its array must
					// hold four elements.
					initcmd.Item[0] = _nodi[nS].Variabili.ByteLogicalStartAddressOutput[0];
					initcmd.Item[1] = _nodi[nS].Variabili.ByteLogicalStartAddressOutput[1];
					initcmd.Item[2] = _nodi[nS].Variabili.ByteLogicalStartAddressOutput[2];
					initcmd.Item[3] = _nodi[nS].Variabili.ByteLogicalStartAddressOutput[3];
					//
					initcmd.Item[4] = _nodi[nS].Variabili.ByteLenghtBytesOutput[0];
					initcmd.Item[5] = _nodi[nS].Variabili.ByteLenghtBytesOutput[1];
					//
					initcmd.Item[8] = _nodi[nS].Variabili.BytePhysicalStartAddressOutput[0];
					initcmd.Item[9] = _nodi[nS].Variabili.BytePhysicalStartAddressOutput[1];

					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//28 PS
				initcmd = _slave.InitCmds[28];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS }; 
					//2
					initcmd.Comment = "set fmmu 1 (inputs)";  
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// This table sets only FMMU 0 and 1. There is no FMMU 2 for the mailbox state
					// as in the type 0 table.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x610 };
					//7
					initcmd.Item = new byte[]
												{
													// 0-3 logical start address - set below
													0x00, 0x00, 0x00, 0x00,
													// 4-5 length - set below
													0x00, 0x00,
													// 6-7 logical start bit and end bit
													0x00, 0x07,
													// 8-9 physical start address - set below
													0x00, 0x00,
													// 10 physical start bit
													0x00,
													// 11 type - 1 for inputs
													0x01,
													// 12 activate
													0x01,
													// 13-15 reserved
													0x00, 0x00, 0x00
												};
					initcmd.Item[0] = _nodi[nS].Variabili.ByteLogicalStartAddressInput[0];
					initcmd.Item[1] = _nodi[nS].Variabili.ByteLogicalStartAddressInput[1];
					initcmd.Item[2] = _nodi[nS].Variabili.ByteLogicalStartAddressInput[2];
					initcmd.Item[3] = _nodi[nS].Variabili.ByteLogicalStartAddressInput[3];
					//
					initcmd.Item[4] = _nodi[nS].Variabili.ByteLenghtBytesInput[0];
					initcmd.Item[5] = _nodi[nS].Variabili.ByteLenghtBytesInput[1];
					//
					initcmd.Item[8] = _nodi[nS].Variabili.BytePhysicalStartAddressInput[0];
					initcmd.Item[9] = _nodi[nS].Variabili.BytePhysicalStartAddressInput[1];

					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//29 OS
				initcmd = _slave.InitCmds[29];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.OS };
					//2
					initcmd.Comment = "set device state to SAFEOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// SAFEOP on OS is requested without the acknowledge bit.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x04, 2, true);
					//9
					initcmd.Retries = 3;
				}

				//30 OS
				initcmd = _slave.InitCmds[30];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI }; 
					//2
					initcmd.Comment = "clear fmmu 0";
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// FMMU 0 and then FMMU 1 are zeroed on leaving SAFEOP or OP.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x600 };
					//7
					initcmd.Item = new byte[] { 
											0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00 
											};
					//9
					initcmd.Retries = 3;
				}

				//31 OS
				initcmd = _slave.InitCmds[31];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SP, TransitionType.SI, TransitionType.OP, TransitionType.OI };
					//2
					initcmd.Comment = "clear fmmu 1"; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x610 };
					//7
					initcmd.Item = new byte[] {
											0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00, 
                                            0x00, 
											0x00, 
											0x00, 
											0x00 
											};
					//9
					initcmd.Retries = 3;
				}

				//32 PO
				initcmd = _slave.InitCmds[32];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SP, TransitionType.OP }; 
					//2
					initcmd.Comment = "clear DC activation";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// Distributed clock activation is cleared when leaving SAFEOP or OP for PREOP,
					// undoing the PS set-up.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x980 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 
											0x00, 
											0x00
											};
					//9
					initcmd.Retries = 3;
				}

				//33 PO
				initcmd = _slave.InitCmds[33];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SP, TransitionType.OP };
					//2
					initcmd.Comment = "check device state for PREOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The PREOP check on SP and OP waits for the catalogue `PreopTimeout` and
					// ignores the error bit.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 }; 
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00 };
					initcmd.Validate.DataMask = new byte[] { 0x0F, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.PreopTimeout;
				}

				//34 PO
				initcmd = _slave.InitCmds[34];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.IB };
					//2
					initcmd.Comment = "assign EEPROM to PDI";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The EEPROM goes to the device side on IP and IB, after command 11 has set
					// the physical address.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x500 };
					//7
					initcmd.Item = new byte[] { 0x01 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//35 PO
				initcmd = _slave.InitCmds[35];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.II }; 
					//2
					initcmd.Comment = "assign EEPROM back to ECAT"; 
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// On II the EEPROM is returned to EtherCAT by auto-increment write.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x500 }; 
					//7
					initcmd.Item = new byte[]{0x00}; //accesso pdi disabilitato
					//9
					initcmd.Retries = 3;
				}

				//36 PO
				initcmd = _slave.InitCmds[36];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "set device state to PREOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The IP request for PREOP allows up to 300 retries and has `Cnt` 1.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x12, 2, true);
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 300;
				}

				//37 PO
				initcmd = _slave.InitCmds[37];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP }; 
					//2
					initcmd.Comment = "check device state for PREOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// This check uses the same `PreopTimeout`, but it includes the error bit.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00 };
					initcmd.Validate.DataMask = new byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 }; 
					//12
					initcmd.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.PreopTimeout;
				}

				//38 BO
				initcmd = _slave.InitCmds[38];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IP, TransitionType.BI };
					//2
					initcmd.Comment = "assign EEPROM back to ECAT";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 2;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// On IP and BI the EEPROM goes back to EtherCAT after the device-side
					// assignment.
					initcmd.Items = new int[] { _slave.Info.AutoIncAddr, 0x500 };
					//7
					initcmd.Item = new byte[] {0x00};
					//9
					initcmd.Retries = 3;
				}

				//39 BS
				initcmd = _slave.InitCmds[39];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IB };
					//2
					initcmd.Comment = "set device state to BOOT";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// BOOT is requested with error acknowledge on IB only.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x13, 2, true);
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//40 BS
				initcmd = _slave.InitCmds[40];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.IB };
					//2
					initcmd.Comment = "check device state for BOOT";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The BOOT check reuses `BackToInitTimeout` rather than a separate timeout.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x03, 0x00, 0x00, 0x00, 0x00, 0x00 };
					initcmd.Validate.DataMask = new byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 }; 
					//12
					initcmd.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.BackToInitTimeout;
				}

				//41 PS
				initcmd = _slave.InitCmds[41];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS };
					//2
					initcmd.Comment = "set device state to SAFEOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// In table order this PS request follows the DC set-up and the sync manager
					// and FMMU writes of commands 18 to 28.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x04, 2, true);
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//42 PS
				initcmd = _slave.InitCmds[42];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.PS }; 
					//2
					initcmd.Comment = "check device state for SAFEOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The SAFEOP check on PS waits for the catalogue `SafeopOpTimeout` and
					// includes the error bit.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x04, 0x00, 0x00, 0x00, 0x00, 0x00 }; 
					initcmd.Validate.DataMask = new byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.SafeopOpTimeout;
				}

				//43 OS
				initcmd = _slave.InitCmds[43];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.OS }; 
					//2
					initcmd.Comment = "check device state for SAFEOP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The OS check waits for `BackToSafeopTimeout` and ignores the error bit.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x04, 0x00, 0x00, 0x00, 0x00, 0x00 }; 
					initcmd.Validate.DataMask = new byte[] { 0x0F, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.BackToSafeopTimeout;
				}

				//44 SO
				initcmd = _slave.InitCmds[44];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SO }; 
					//2
					initcmd.Comment = "set device state to OP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle; 
					//4
					initcmd.Cmd = 5;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// OP is requested on SO without the acknowledge bit.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x120 };
					//7
					initcmd.Item = Converti.ConvIntToBytes(0x08, 2, true);
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
				}

				//45 SO
				initcmd = _slave.InitCmds[45];
				{
					//1
					initcmd.Transition = new TransitionType[] { TransitionType.SO };
					//2
					initcmd.Comment = "check device state for OP";
					//3
					initcmd.Requires = ECatCmdTypeRequires.cycle;
					//4
					initcmd.Cmd = 4;
					//5 e 6
					initcmd.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
					// The OP check shares `SafeopOpTimeout` with the SAFEOP check on PS.
					initcmd.Items = new int[] { _slave.Info.PhysAddr, 0x130 };
					//7
					//non valorizzato, come da istruzioni
					initcmd.Item = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//8
					initcmd.Cnt = 1;
					//9
					initcmd.Retries = 3;
					//10, 11
					initcmd.Validate = new ECatCmdTypeValidate();
					initcmd.Validate.Data = new byte[] { 0x08, 0x00, 0x00, 0x00, 0x00, 0x00 };
					initcmd.Validate.DataMask = new byte[] { 0x1F, 0x00, 0x00, 0x00, 0x00, 0x00 };
					//12
					initcmd.Validate.Timeout = _nodi[nS].Variabili.EcatInfo.Descriptions.Devices[0].Info.StateMachine.Timeout.SafeopOpTimeout;
				}
			}
			catch (Exception)
			{
				// Any exception, including a missing catalogue timeout, leaves a partly filled
				// table and returns false.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Maps the short module names used in `StrDescr` to catalogue modules found by ident. A
		/// module missing from the catalogue simply has no key, and its pairs are skipped later.
		/// </summary>
		private void CreaDizionarioOggetti(int nS)
		{
			// Clearing first lets `Genera` run again on the same nodes; otherwise `Add` would
			// throw on keys already present.
			_nodi[nS].Variabili.ObjDict.Clear();

			//DI8 (80'81)
			Beldevan.EtherCAT.Info.EtherCATInfoDescriptionsModule mod = Utili.FindModuleByIdent(_nodi[nS].Variabili.EcatInfo, "#x80000081");
			// Each lookup searches the node's catalogue. A module that is not found gets no key,
			// so its pairs in `StrDescr` are counted in neither pass. This method has no try
			// block, so anything it throws leaves `Genera` as an exception.
			if (mod != null)
			{
				// The keys are the exact names that `CreaProcessDataForNode` compares against, so
				// a key renamed here needs the same change there.
				_nodi[nS].Variabili.ObjDict.Add("DI8", mod);
			}

			//DO8 (80'82)
			mod = Utili.FindModuleByIdent(_nodi[nS].Variabili.EcatInfo, "#x80000082");
			if (mod != null)
			{
				_nodi[nS].Variabili.ObjDict.Add("DO8", mod);
			}

            //ENC
            mod = Utili.FindModuleByIdent(_nodi[nS].Variabili.EcatInfo, "#x063742D3");
            if (mod != null)
            {
                // ENC, AI2 and AO2 are emitted in pass one of the module step, DI8 and DO8 in pass
                // two.
                _nodi[nS].Variabili.ObjDict.Add("ENC", mod);
            }

			//AI2
			mod = Utili.FindModuleByIdent(_nodi[nS].Variabili.EcatInfo, "#x46741AD");
			if (mod != null)
			{
				_nodi[nS].Variabili.ObjDict.Add("AI2", mod);
			}

			//AO2
			mod = Utili.FindModuleByIdent(_nodi[nS].Variabili.EcatInfo, "#x055042CD");
			if (mod != null)
			{
				// After this call the dictionary holds at most five keys, one for each module
				// found.
				_nodi[nS].Variabili.ObjDict.Add("AO2", mod);
			}
		}

		#endregion
	}
}
