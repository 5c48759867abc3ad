/*
 * Fills the inputs and outputs sections of an EtherCAT process-image configuration with one
 * variable per mapped PDO entry, giving each a name, data type, bit size and bit offset. Genera
 * builds the input side, then the output side. Each side walks the node list twice: master nodes
 * first, then the other nodes in list order. For each node a bit cursor (_inOffs or _outOffs) is
 * set to the node's start index, then advanced across the entries of the generic PDO and of the
 * module PDOs listed in the node's StrDescr. A false from any step travels straight up to Genera.
 */
using System;
using System.Collections.Generic;
using Beldevan.EtherCAT.Config;
using Beldevan.EtherCAT.Info;
using PdoType = Beldevan.EtherCAT.Info.PdoType;
using Beldevan.Utili;

namespace Beldevan.EtherCAT.XmlBuilder
{
    /// <summary>
    /// Holds the state of one generation: the target process image, the node list and the two bit
    /// cursors. Build it with the image and the nodes, then call Genera.
    /// </summary>
    class ProcessImageTwincatT
    {
        /// Configurazione di EtherCAT
        private EtherCATConfigConfigProcessImage _processImage;

        /// Gerarchia in "lista piatta" dei nodi EtherCAT
        private List<SingoloNodo> _nodi;

        /// <summary>
        /// Running bit cursor for the inputs area. It is set from each node's StartIndexIn and
        /// grows by the BitLen of every scanned TxPdo entry, so a node's variables sit back to back
        /// in bits.
        /// </summary>
        private int _inOffs;
        /// <summary>
        /// Output counterpart of _inOffs. It is set from StartIndexOut and grows by the RxPdo entry
        /// lengths.
        /// </summary>
        private int _outOffs;

        /// <summary>
        /// Only stores the references. Null arguments are accepted here; Genera rejects them by
        /// returning false without touching the image.
        /// </summary>
        public ProcessImageTwincatT(EtherCATConfigConfigProcessImage processImage, List<SingoloNodo> nodi)
        {
            _processImage = processImage;
            _nodi = nodi;
        }


        /// Genera l'immagine di processo
        public bool Genera()
        {
            // Controlli sui parametri con cui è stata istanziata la classe e sulla funzione
            if (_processImage == null || _nodi == null) return false;


            // Inputs
            if (!CreaInputs()) return false;
            // Outputs
            if (!CreaOutputs()) return false;
            // Reaching here means both sections were built. A false from CreaInputs skips
            // CreaOutputs entirely, so the outputs section stays as it was.
            return true;
        }


        /// Crea la sezione inputs dell'immagine di processo
        private bool CreaInputs()
        {
            // An Inputs object that already exists is reused rather than replaced; only a missing
            // one is created.
            if (_processImage.Inputs == null) _processImage.Inputs = new EtherCATConfigConfigProcessImageInputs();
            // The byte size is fixed and does not depend on how many variables are added below.
            _processImage.Inputs.ByteSize = 1536;

            // Ingressi generici: variabili DC
            if (!AggiungiDc64bit()) return false;

            // Two-pass scan. While ordinamento is 1 only master nodes are handled; the second pass
            // handles Type Slave nodes. With nodes [Slave A, Master M, Slave B] the call order is
            // M, A, B, and nodes of any other type are skipped on the input side.
            int ordinamento = 1;        // equivale a rifletti l'ordine fisico del bus
            // Ingressi generici: tutte le variabili PROCESS_INPUT connesse interne, esterne e gli slave EL2868 e EL2808
            for (int iNodo = 0; iNodo < _nodi.Count; iNodo++)
            {
                // Si parte con il nodo Master
                if (ordinamento == 1)
                {
                    if (_nodi[iNodo].Type == (int)TipoNodo.Master)
                    {
                        // Each node restarts the cursor from its own StartIndexIn, so offsets
                        // never carry over from one node to the next, whatever the processing
                        // order.
                        _inOffs = _nodi[iNodo].Variabili.StartIndexIn;
                        if (!AggiungiInputs(iNodo)) return false;
                    }
                }
                // Poi tutti gli altri nodi (slaves) nell'ordine fisico del bus
                else if (_nodi[iNodo].Type == (int)TipoNodo.Slave)
                {
                    _inOffs = _nodi[iNodo].Variabili.StartIndexIn;
                    if (!AggiungiInputs(iNodo)) return false;
                }

                // On the last node of the first pass, iNodo is set to -1 so the loop increment
                // brings it back to 0 for the second pass. In the second pass this test is false,
                // so the loop ends normally. An empty node list runs neither pass.
                if (ordinamento == 1 && iNodo == (_nodi.Count - 1))
                {
                    ordinamento = 2;
                    iNodo = -1;
                }

            }


            // Ingressi generici: tutte le variabili PROCESS_INPUT connesse interne e esterne
            if (!AggiungiInputStrani()) return false;
            // Reached only when every node succeeded. The first node that fails stops the input
            // side, and Genera then never builds the outputs.
            return true;
        }


        /// <summary>
        /// Appends one fixed 64-bit variable, typed as two UDINTs, at a fixed bit offset.
        /// CreaInputs calls it before any node, so it precedes every node variable. The method has
        /// no failing path.
        /// </summary>
        private bool AggiungiDc64bit()
        {
            if (_processImage.Inputs.Variable == null) _processImage.Inputs.Variable = new VariableType[0];
            int iVarSize = _processImage.Inputs.Variable.Length;
            // Asks ResizeArray for one more slot; index iVarSize is then the new last slot and is
            // filled below. A null slot gets a fresh VariableType, and every variable in this
            // class is appended this same way.
            _processImage.Inputs.Variable = (VariableType[])(Converti.ResizeArray(_processImage.Inputs.Variable, iVarSize + 1));
            if (_processImage.Inputs.Variable[iVarSize] == null) _processImage.Inputs.Variable[iVarSize] = new VariableType();
            VariableType variable = _processImage.Inputs.Variable[iVarSize];
            variable.Name = "Ingressi.DcSysTime";
            variable.DataType = "ARRAY [0..1] OF UDINT";
            variable.BitSize = 64;
            variable.BitOffs = 336;

            return true;
        }



        /// Aggiunge gli inputs dei nodi all'imagini dei processi
        private bool AggiungiInputs(int nC)
        {
            // Ingressi definiti statici da info
            if (!AddGenericInputs(nC)) return false;

            // Ingressi dei moduli usuali
            if (!AddModulesInputs(nC)) return false;

            // Generic inputs come first, then module inputs. Both advance the shared _inOffs, so a
            // node's module variables start right after its generic PDO bits.
            return true;
        }


        /// Aggiunge gli inputs generici che non sono dei moduli recuperandoli dalle info relativi
        private bool AddGenericInputs(int nC)
        {
            if (_processImage.Inputs.Variable == null) _processImage.Inputs.Variable = new VariableType[0];
            // Without a device description the node cannot be mapped, and the whole input side
            // fails.
            EtherCATInfo ecatInfo = _nodi[nC].Variabili.EcatInfo;
            if (ecatInfo == null) return false;


            try
            {
                // Only the first device of the description is read. Because && binds tighter than
                // ||, a PDO is taken when the node is a slave and its index matches ObjToMapTx100,
                // or when it is a master and its index matches ObjToMapTx0; the match ignores
                // case. Nodes of other types take no PDO here.
                foreach (EtherCAT.Info.PdoType txPdo in ecatInfo.Descriptions.Devices[0].TxPdo)
                {
                    if (_nodi[nC].Type == (int)TipoNodo.Slave && String.Compare(txPdo.Index.Value, GenericiXmlBuilder.ObjToMapTx100, true, System.Globalization.CultureInfo.CurrentCulture) == 0 ||
                        _nodi[nC].Type == (int)TipoNodo.Master && String.Compare(txPdo.Index.Value, GenericiXmlBuilder.ObjToMapTx0, true, System.Globalization.CultureInfo.CurrentCulture) == 0)
                    {
                        for (var k = 0; k < txPdo.Entry.Length; k++)
                        {
                            // An entry whose index converts to 0 gets no variable, but its BitLen
                            // is still added to the cursor, so it reserves space. Example: start
                            // 0, with entries of 16 bits, 8 bits with index 0, and 8 bits.
                            // Variables land at offsets 0 and 24, and the cursor ends at 32.
                            if (Converti.ConvStrToInt(txPdo.Entry[k].Index.Value) != 0)
                            {
                                int iVarSize = _processImage.Inputs.Variable.Length;
                                _processImage.Inputs.Variable = (VariableType[])(Converti.ResizeArray(_processImage.Inputs.Variable, iVarSize + 1));
                                if (_processImage.Inputs.Variable[iVarSize] == null) _processImage.Inputs.Variable[iVarSize] = new VariableType();
                                VariableType variable = _processImage.Inputs.Variable[iVarSize];
                                // Master names use ".Input." and the raw entry name. Slave names
                                // use ".Inputs." and the name mapped by GetBeldevanNameForVar.
                                if (_nodi[nC].Type == (int)TipoNodo.Master) variable.Name = _nodi[nC].Variabili.Name + ".Input." + txPdo.Entry[k].Name[0].Value;
                                else variable.Name = _nodi[nC].Variabili.Name + ".Inputs." + GenericiXmlBuilder.GetBeldevanNameForVar(txPdo.Entry[k].Name[0].Value);
                                variable.DataType = txPdo.Entry[k].DataType.Value;
                                variable.BitSize = txPdo.Entry[k].BitLen;
                                // The offset is the cursor value before this entry's own length is
                                // added further down.
                                variable.BitOffs = _inOffs;
                            }
                            _inOffs += txPdo.Entry[k].BitLen;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, such as a description with no devices or a PDO with no entry
                // array, is written to the debug and console output and becomes false.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                Console.WriteLine("ECCEZIONE 1");
                return false;
            }

            return true;
        }


        /// <summary>
        /// Appends the module PDO inputs listed in StrDescr, a '|'-separated list of count-key
        /// tokens such as "2-ENC|1-DI8". The count repeats the module, and the key picks its
        /// description in ObjDict. ENC and AI2 are laid out in a first pass and DI8 in a second;
        /// other known keys only take a module number.
        /// </summary>
        private bool AddModulesInputs(int nC)
        {
            // Controllo se presenti moduli nello slave
            if (Controlli.StringaVuota(_nodi[nC].StrDescr)) return true;

            var moduli = _nodi[nC].StrDescr.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            if (moduli == null || moduli.Length < 1) return true;

            // Controlli sulle varie variabili restituite dal controller ethercat derivate da enumerazioni generiche
            if (_processImage.Inputs.Variable == null) _processImage.Inputs.Variable = new VariableType[0];

            EtherCATInfo ecatInfo = _nodi[nC].Variabili.EcatInfo;
            Dictionary<string, EtherCATInfoDescriptionsModule> objDict = _nodi[nC].Variabili.ObjDict;
            // Either lookup missing fails the node, and with it the input side.
            if (ecatInfo == null) return false;
            if (objDict == null) return false;

            try
            {
                // countModule numbers every repetition of every known key, including those that
                // add no variable, and restarts at 0 for the second pass, so each module keeps one
                // number. For "2-ENC|1-DI8": pass one names the ENC modules Module 1 and 2 and
                // counts DI8 as 3. Pass two counts past ENC as 1 and 2 and names DI8 Module 3.
                int countModule = 0;
                int ordinamento = 1;        // 1) prima i moduli digitali 2) poi quelli analogici
                for (int iModule = 0; iModule < moduli.Length; iModule++)
                {

                    // A token without a '-' has no element 1 and throws; the catch turns that into
                    // false. Tokens whose key is not in ObjDict add nothing and do not advance
                    // countModule.
                    var singoloModulo = moduli[iModule].Split(new[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                    if (objDict.ContainsKey(singoloModulo[1]))
                    {
                        if (ordinamento == 1)
                        {
                            // The count is read from the token on each iteration. A count that
                            // converts to 0 or less adds nothing and does not advance countModule.
                            for (var quantiModuli = 0; quantiModuli < Converti.ConvStrToInt(singoloModulo[0]); quantiModuli++)
                            {
                                if (singoloModulo[1] == "ENC" || singoloModulo[1] == "AI2") // In questo punto in maniera provvisoria va bene che sia intercambiabile se no si deve mettere il numero come attributo del modulo
                                {
                                    foreach (PdoType txPdo in objDict[singoloModulo[1]].TxPdo)
                                    {
                                        // Only PDOs whose Sm is 3 are mapped here. The others
                                        // neither add variables nor move the cursor.
                                        if (txPdo.Sm == 3)
                                        {
                                            for (var k = 0; k < txPdo.Entry.Length; k++)
                                            {
                                                if (Converti.ConvStrToInt(txPdo.Entry[k].Index.Value) != 0)
                                                {
                                                    int iVarSize = _processImage.Inputs.Variable.Length;
                                                    _processImage.Inputs.Variable = (VariableType[])(Converti.ResizeArray(_processImage.Inputs.Variable, iVarSize + 1));
                                                    if (_processImage.Inputs.Variable[iVarSize] == null) _processImage.Inputs.Variable[iVarSize] = new VariableType();
                                                    VariableType variable = _processImage.Inputs.Variable[iVarSize];
                                                    variable.Name = _nodi[nC].Variabili.Name + ".Module " + (countModule + 1).ToString();
                                                    // Nodes whose Type is 0 get the key in the name, as
                                                    // in "Node.Module 1 (ENC).Input(s).<entry name>";
                                                    // other nodes leave it out.
                                                    if (_nodi[nC].Type == 0) variable.Name += " (" + singoloModulo[1] + ")";
                                                    variable.Name += ".Input(s)." + txPdo.Entry[k].Name[0].Value;
                                                    variable.DataType = txPdo.Entry[k].DataType.Value;
                                                    variable.BitSize = txPdo.Entry[k].BitLen;
                                                    variable.BitOffs = _inOffs;
                                                }
                                                // As in the generic inputs, index-0 entries still
                                                // take up their bits in the cursor.
                                                _inOffs += txPdo.Entry[k].BitLen;
                                            }
                                        }
                                    }
                                }
                                countModule++;
                            }

                            // Si è conclusa la fase 1 dei moduli digitali ora mi concentro degli analogici
                            if (iModule == (moduli.Length - 1))
                            {
                                // The last token ends the first pass. The counter is reset, and
                                // iModule is set to -1 so the loop increment restarts at the first
                                // token.
                                ordinamento = 2;
                                countModule = 0;
                                iModule = -1;
                            }
                            // While in pass one, this skips the second-pass code below for the
                            // current token.
                            continue;
                        }


                        // Second pass: only DI8 tokens add variables. The cursor keeps running
                        // from the first pass, so their bits follow all the ENC and AI2 bits.
                        for (var quantiModuli = 0; quantiModuli < Converti.ConvStrToInt(singoloModulo[0]); quantiModuli++)
                        {
                            if (singoloModulo[1] == "DI8")   // Nota:  Questo valore ora è statico perchè non è detto che tutti i PdoType di io modulo siano di sm 2 per software available
                            {
                                foreach (PdoType txPdo in objDict[singoloModulo[1]].TxPdo)
                                {
                                    if (txPdo.Sm == 3)
                                    {
                                        for (var k = 0; k < txPdo.Entry.Length; k++)
                                        {
                                            if (Converti.ConvStrToInt(txPdo.Entry[k].Index.Value) != 0)
                                            {
                                                int iVarSize = _processImage.Inputs.Variable.Length;
                                                _processImage.Inputs.Variable = (VariableType[])(Converti.ResizeArray(_processImage.Inputs.Variable, iVarSize + 1));
                                                if (_processImage.Inputs.Variable[iVarSize] == null) _processImage.Inputs.Variable[iVarSize] = new VariableType();
                                                VariableType variable = _processImage.Inputs.Variable[iVarSize];
                                                variable.Name = _nodi[nC].Variabili.Name + ".Module " + (countModule + 1).ToString();
                                                if (_nodi[nC].Type == 0) variable.Name += " (" + singoloModulo[1] + ")";
                                                variable.Name += ".Input(s)." + txPdo.Entry[k].Name[0].Value;
                                                variable.DataType = txPdo.Entry[k].DataType.Value;
                                                variable.BitSize = txPdo.Entry[k].BitLen;
                                                variable.BitOffs = _inOffs;
                                            }
                                            _inOffs += txPdo.Entry[k].BitLen;
                                        }
                                    }
                                }

                            }
                            countModule++;
                        }
                    }
                    else if (ordinamento == 1 && iModule == (moduli.Length - 1))
                    {
                        // The switch above sits inside the known-key branch. When the last token's
                        // key is missing from ObjDict, the first pass has to end here, or the
                        // second pass would never run.
                        ordinamento = 2;
                        countModule = 0;
                        iModule = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike AddGenericInputs, the message goes only to the debug output.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return false;
            }

            return true;
        }


        /// Aggiunge le variabili dei prossess input dei master interni.Note: In questa maniera ho solo il nome, il nome del nodo e il tipo delle variabili spostate nel nuovo nodo ".INPUT"
        private bool AggiungiInputStrani()
        {
            return true;
        }



        /// <summary>
        /// Builds the outputs section in the same way as CreaInputs, without the DC variable:
        /// master nodes in a first pass, then every node whose Type is not master, in list order.
        /// </summary>
        private bool CreaOutputs()
        {
            if (_processImage.Outputs == null) _processImage.Outputs = new EtherCATConfigConfigProcessImageOutputs();
            // Fixed size, the same value as the inputs area.
            _processImage.Outputs.ByteSize = 1536;

            // Data la sua importanza lo faccio partire per primo ovvero dai nodi master
            int ordinamento = 1;        // equivale a rifletti l'ordine fisico del bus
            // Outputs generici: tutte le variabili PROCESS_OUTPUT connesse interne, esterne e slaves generici
            for (int iNodo = 0; iNodo < _nodi.Count; iNodo++)
            {
                // Si parte con il nodo Master
                if (ordinamento == 1)
                {
                    if (_nodi[iNodo].Type == (int)TipoNodo.Master)
                    {
                        _outOffs = _nodi[iNodo].Variabili.StartIndexOut;
                        if (!AggiungiOutputs(iNodo)) return false;
                    }
                }
                // Poi tutti gli altri nodi (slaves) nell'ordine fisico del bus
                else if (_nodi[iNodo].Type != (int)TipoNodo.Master)
                {
                    // On the output side the second pass takes every non-master node, not only
                    // Type Slave. AddGenericOutputs still maps PDOs only for the slave and master
                    // types.
                    _outOffs = _nodi[iNodo].Variabili.StartIndexOut;
                    if (!AggiungiOutputs(iNodo)) return false;
                }

                // Same restart as on the input side: -1 plus the loop increment returns to node 0
                // for the second pass.
                if (ordinamento == 1 && iNodo == (_nodi.Count - 1))
                {
                    ordinamento = 2;
                    iNodo = -1;
                }

            }

            return true;
        }



        /// Aggiunge gli outputs dei nodi all'imagini dei processi
        private bool AggiungiOutputs(int nC)
        {
            // Uscite definite statiche da info
            if (!AddGenericOutputs(nC)) return false;

            // Uscite dei moduli usuali
            if (!AddModulesOutputs(nC)) return false;

            // Generic outputs and module outputs share _outOffs, so module bits follow the same
            // node's generic RxPdo bits.
            return true;
        }


        /// Aggiunge gli outputs generici che non sono dei moduli recuperandoli dalle info relativi
        private bool AddGenericOutputs(int nC)
        {
            if (_processImage.Outputs.Variable == null) _processImage.Outputs.Variable = new VariableType[0];
            EtherCATInfo ecatInfo = _nodi[nC].Variabili.EcatInfo;
            if (ecatInfo == null) return false;

            try
            {
                // Mirrors AddGenericInputs over RxPdo. Slaves match ObjToMapRx100 and masters
                // match ObjToMapRx0, ignoring case. Masters use ".Output." and the raw entry name;
                // slaves use ".Outputs." and the name mapped by GetBeldevanNameForVar.
                foreach (EtherCAT.Info.PdoType rxPdo in ecatInfo.Descriptions.Devices[0].RxPdo)
                {
                    if (_nodi[nC].Type == (int)TipoNodo.Slave && String.Compare(rxPdo.Index.Value, GenericiXmlBuilder.ObjToMapRx100, true, System.Globalization.CultureInfo.CurrentCulture) == 0 ||
                        _nodi[nC].Type == (int)TipoNodo.Master && String.Compare(rxPdo.Index.Value, GenericiXmlBuilder.ObjToMapRx0, true, System.Globalization.CultureInfo.CurrentCulture) == 0)
                    {
                        for (var k = 0; k < rxPdo.Entry.Length; k++)
                        {
                            // Index-0 entries add no variable but still advance _outOffs by their
                            // BitLen.
                            if (Converti.ConvStrToInt(rxPdo.Entry[k].Index.Value) != 0)
                            {
                                int iVarSize = _processImage.Outputs.Variable.Length;
                                _processImage.Outputs.Variable = (VariableType[])(Converti.ResizeArray(_processImage.Outputs.Variable, iVarSize + 1));
                                if (_processImage.Outputs.Variable[iVarSize] == null) _processImage.Outputs.Variable[iVarSize] = new VariableType();
                                VariableType variable = _processImage.Outputs.Variable[iVarSize];
                                if (_nodi[nC].Type == (int)TipoNodo.Master) variable.Name = _nodi[nC].Variabili.Name + ".Output." + rxPdo.Entry[k].Name[0].Value;
                                else variable.Name = _nodi[nC].Variabili.Name + ".Outputs." + GenericiXmlBuilder.GetBeldevanNameForVar(rxPdo.Entry[k].Name[0].Value);
                                variable.DataType = rxPdo.Entry[k].DataType.Value;
                                variable.BitSize = rxPdo.Entry[k].BitLen;
                                variable.BitOffs = _outOffs;
                            }
                            _outOffs += rxPdo.Entry[k].BitLen;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, such as a missing device or entry array, ends the node with false;
                // the message goes only to the debug output.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return false;
            }

            return true;
        }



        /// <summary>
        /// Output counterpart of AddModulesInputs. It uses the same count-key token format and the
        /// same two passes: ENC and AO2 RxPdos in the first pass, DO8 in the second, and only PDOs
        /// whose Sm is 2.
        /// </summary>
        private bool AddModulesOutputs(int nC)
        {
            // Controllo se presenti moduli nello slave
            if (Controlli.StringaVuota(_nodi[nC].StrDescr)) return true;

            var moduli = _nodi[nC].StrDescr.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            if (moduli == null || moduli.Length < 1) return true;

            // Controlli sulle varie variabili restituite dal controller ethercat derivate da enumerazioni generiche
            if (_processImage.Outputs.Variable == null) _processImage.Outputs.Variable = new VariableType[0];

            EtherCATInfo ecatInfo = _nodi[nC].Variabili.EcatInfo;
            Dictionary<string, EtherCATInfoDescriptionsModule> objDict = _nodi[nC].Variabili.ObjDict;
            if (ecatInfo == null) return false;
            if (objDict == null) return false;

            try
            {
                // countModule numbers all repetitions of known keys and restarts for pass two, so
                // an ENC counted as Module 1 in pass one is counted as 1 again when pass two skips
                // it.
                int countModule = 0;
                int ordinamento = 1;        // 1) prima i moduli digitali 2) poi quelli analogici
                for (int iModule = 0; iModule < moduli.Length; iModule++)
                {
                    var singoloModulo = moduli[iModule].Split(new[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                    // A token without a '-' throws and ends in false through the catch. Unknown
                    // keys are skipped and get no number.
                    if (objDict.ContainsKey(singoloModulo[1]))
                    {

                        if (ordinamento == 1)
                        {
                            for (var quantiModuli = 0; quantiModuli < Converti.ConvStrToInt(singoloModulo[0]); quantiModuli++)
                            {
                                if (singoloModulo[1] == "ENC" || singoloModulo[1] == "AO2") // In questo punto in maniera provvisoria va bene che sia intercambiabile se no si deve mettere il numero come attributo del modulo
                                {
                                    foreach (PdoType rxPdo in objDict[singoloModulo[1]].RxPdo)
                                    {
                                        // Outputs take only PDOs whose Sm is 2; the others add no
                                        // variable and no bits.
                                        if (rxPdo.Sm == 2)
                                        {
                                            for (var k = 0; k < rxPdo.Entry.Length; k++)
                                            {
                                                if (Converti.ConvStrToInt(rxPdo.Entry[k].Index.Value) != 0)
                                                {
                                                    int iVarSize = _processImage.Outputs.Variable.Length;
                                                    _processImage.Outputs.Variable = (VariableType[])(Converti.ResizeArray(_processImage.Outputs.Variable, iVarSize + 1));
                                                    if (_processImage.Outputs.Variable[iVarSize] == null) _processImage.Outputs.Variable[iVarSize] = new VariableType();
                                                    VariableType variable = _processImage.Outputs.Variable[iVarSize];
                                                    variable.Name = _nodi[nC].Variabili.Name + ".Module " + (countModule + 1).ToString();
                                                    // Here the key suffix depends on the Master type,
                                                    // where the input side compares Type with 0.
                                                    if (_nodi[nC].Type == (int)TipoNodo.Master) variable.Name += " (" + singoloModulo[1] + ")";
                                                    variable.Name += ".Output(s)." + rxPdo.Entry[k].Name[0].Value;
                                                    variable.DataType = rxPdo.Entry[k].DataType.Value;
                                                    variable.BitSize = rxPdo.Entry[k].BitLen;
                                                    variable.BitOffs = _outOffs;
                                                }
                                                // Index-0 entries still take their BitLen, so later
                                                // offsets stay in step with the PDO layout.
                                                _outOffs += rxPdo.Entry[k].BitLen;
                                            }
                                        }
                                    }
                                }
                                countModule++;
                            }

                            // Si è conclusa la fase 1 dei moduli digitali ora mi concentro degli analogici
                            if (iModule == (moduli.Length - 1))
                            {
                                // End of pass one: numbering is reset and the loop restarts from
                                // the first token, since -1 becomes 0 after the increment.
                                ordinamento = 2;
                                countModule = 0;
                                iModule = -1;
                            }
                            continue;
                        }


                        // Pass two: only DO8 adds variables, placed after all the bits written in
                        // pass one.
                        for (var quantiModuli = 0; quantiModuli < Converti.ConvStrToInt(singoloModulo[0]); quantiModuli++)
                        {
                            if (singoloModulo[1] == "DO8")   // Nota:  Questo valore ora è statico perchè non è detto che tutti i PdoType di io modulo siano di sm 2 per software available
                            {
                                foreach (PdoType rxPdo in objDict[singoloModulo[1]].RxPdo)
                                {
                                    if (rxPdo.Sm == 2)
                                    {
                                        for (var k = 0; k < rxPdo.Entry.Length; k++)
                                        {
                                            if (Converti.ConvStrToInt(rxPdo.Entry[k].Index.Value) != 0)
                                            {
                                                int iVarSize = _processImage.Outputs.Variable.Length;
                                                _processImage.Outputs.Variable = (VariableType[])(Converti.ResizeArray(_processImage.Outputs.Variable, iVarSize + 1));
                                                if (_processImage.Outputs.Variable[iVarSize] == null) _processImage.Outputs.Variable[iVarSize] = new VariableType();
                                                VariableType variable = _processImage.Outputs.Variable[iVarSize];
                                                variable.Name = _nodi[nC].Variabili.Name + ".Module " + (countModule + 1).ToString();
                                                if (_nodi[nC].Type == (int)TipoNodo.Master) variable.Name += " (" + singoloModulo[1] + ")";
                                                variable.Name += ".Output(s)." + rxPdo.Entry[k].Name[0].Value;
                                                variable.DataType = rxPdo.Entry[k].DataType.Value;
                                                variable.BitSize = rxPdo.Entry[k].BitLen;
                                                variable.BitOffs = _outOffs;
                                            }
                                            _outOffs += rxPdo.Entry[k].BitLen;
                                        }
                                    }
                                }
                            }
                            countModule++;
                        }
                    }
                    else if (ordinamento == 1 && iModule == (moduli.Length - 1))
                    {
                        // Ends pass one when the last token's key is unknown, because the
                        // known-key branch cannot do it in that case.
                        ordinamento = 2;
                        countModule = 0;
                        iModule = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return false;
            }

            return true;
        }

    }
}
