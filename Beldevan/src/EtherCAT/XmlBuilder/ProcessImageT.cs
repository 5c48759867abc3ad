/*
 * Fills the Inputs and Outputs of an EtherCAT process image with one variable per mapped PDO entry
 * of each node in a list, giving every variable a name, data type, bit size and bit offset. Genera
 * builds the inputs first and then the outputs, and stops at the first step that returns false.
 * Each side walks the node list twice, Type 0 nodes first, and for each node it places the generic
 * PDO entries of the device description before the entries of the node's modules. Bit offsets come
 * from _inOffs and _outOffs. They restart at the node's StartIndexIn or StartIndexOut and grow by
 * every entry's bit length, whether the entry is mapped or not. Each variable is appended by
 * asking Converti.ResizeArray for one more slot and filling that slot in place.
 */
#region Using directives

using Beldevan.EtherCAT.Config;
using Beldevan.EtherCAT.Info;
using PdoType = Beldevan.EtherCAT.Info.PdoType;
using Beldevan.Utili;
using System;
using System.Collections.Generic;

#endregion
namespace Beldevan.EtherCAT.XmlBuilder
{
    /// <summary>
    /// Every method edits _processImage in place and appends to the arrays it already holds, so
    /// calling Genera twice on the same image adds every variable a second time.
    /// </summary>
    internal class ProcessImageT
    {
        private EtherCATConfigConfigProcessImage _processImage;
        private List<SingoloNodo> _nodi;
        /// <summary>
        /// Running input bit offset, shared by AddGenericInputs and AddModulesInputs and reset for
        /// each node in CreaInputs.
        /// </summary>
        private int _inOffs;
        /// <summary>
        /// Running output bit offset, shared by AddGenericOutputs and AddModulesOutputs and reset
        /// for each node in CreaOutputs.
        /// </summary>
        private int _outOffs;
        /// <summary>
        /// Only stores the references; null arguments are caught by Genera, which then returns
        /// false.
        /// </summary>
        public ProcessImageT( EtherCATConfigConfigProcessImage processImage, List<SingoloNodo> nodi)
        {
            _processImage = processImage;
            _nodi = nodi;
        }
        /// <summary>
        /// Returns true only when both inputs and outputs were built. On false the image may
        /// already hold part of the variables, because nothing is rolled back.
        /// </summary>
        public bool Genera()
        {
            if( _processImage == null || _nodi == null )
            {
                // With no image or no node list, nothing is touched.
                return false;
            }
            if (!CreaInputs())
            {
                return false;
            }
            if( !CreaOutputs() )
            {
                return false;
            }
            return true;
        }
        private bool CreaInputs()
        {
            if( _processImage.Inputs == null )
            {
                _processImage.Inputs = new EtherCATConfigConfigProcessImageInputs();
            }
            // The byte size is fixed at 1536 and is not computed from the variables added below.
            _processImage.Inputs.ByteSize = 1536;
            // The DC system-time variable is the first input appended during this run, ahead of
            // every node's variables.
            if( !AggiungiDc64bit())
            {
                return false;
            }
            // primoGiroInt2 marks the pass: pass 1 handles Type 0 nodes and pass 2 handles Type
            // 100 nodes, so a node of any other type gets no inputs here.
            int primoGiroInt2 = 1;
            for( int i=0;i<_nodi.Count;i++)
            {
                if( primoGiroInt2 == 1 )
                {
                    if( _nodi[i].Type == 0 )
                    {
                        // Each node restarts the offset at its own StartIndexIn, so offsets never
                        // carry over from one node to the next.
                        _inOffs = _nodi[i].Variabili.StartIndexIn;
                        if( !AggiungiInputs( i ))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if( _nodi[i].Type == 100 )
                    {
                        _inOffs = _nodi[i].Variabili.StartIndexIn;
                        if (!AggiungiInputs(i))
                        {
                            return false;
                        }
                    }
                }
                if( primoGiroInt2 == 1 )
                {
                    // At the last node of pass 1, setting i to -1 lets the loop's i++ restart at
                    // index 0 for pass 2. For example, with types [100, 0], pass 1 handles index 1
                    // and pass 2 handles index 0. An empty list never enters the loop.
                    if( i == _nodi.Count-1)
                    {
                        primoGiroInt2 = 2;
                        i = -1;
                    }
                }
            }
            if (!AggiungiInputStrani())
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Appends the DC system-time variable: 64 bits named Ingressi.DcSysTime at the fixed bit
        /// offset 336, independent of any node data.
        /// </summary>
        private bool AggiungiDc64bit()
        {
            // aggiungo sempe le dc che occupano 64 bit
            if (_processImage.Inputs.Variable == null)
            {
                _processImage.Inputs.Variable = new VariableType[0];
            }
            int ps = _processImage.Inputs.Variable.Length;
            _processImage.Inputs.Variable = (VariableType[])Converti.ResizeArray(_processImage.Inputs.Variable, ps + 1);
            // Slot ps is read right after the resize, so this relies on ResizeArray returning at
            // least ps+1 entries; a null slot gets a new VariableType.
            if (_processImage.Inputs.Variable[ps] == null)
            {
                _processImage.Inputs.Variable[ps] = new VariableType();
            }
            VariableType newIn = _processImage.Inputs.Variable[ps];
            newIn.Name = "Ingressi.DcSysTime";
            newIn.DataType = "ARRAY [0..1] OF UDINT";
            newIn.BitSize = 64;
            newIn.BitOffs = 336;
            return true;
        }
        /// <summary>
        /// The order matters: module inputs start at the offset where the generic entries ended,
        /// because both methods advance the shared _inOffs.
        /// </summary>
        private bool AggiungiInputs( int nC )
        {
            if (!AddGenericInputs(nC))
            {
                return false;
            }
            if (!AddModulesInputs(nC))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Maps the entries of the first device's transmit PDOs whose Index matches the object
        /// chosen for the node type. Returns false when the node has no EcatInfo or when anything
        /// in the walk throws.
        /// </summary>
        private bool AddGenericInputs(int nC)
        {
            if (_processImage.Inputs.Variable == null)
            {
                _processImage.Inputs.Variable = new VariableType[0];
            }
            EtherCATInfo ecatInfo = _nodi[nC].Variabili.EcatInfo;
            if (ecatInfo == null)
            {
                return false;
            }

            try
            {
                // Only Devices[0] is read; a missing Descriptions, a null TxPdo list or an empty
                // Devices throws and ends in the catch.
                foreach (PdoType pdo in ecatInfo.Descriptions.Devices[0].TxPdo)
                {
                    // && binds tighter than ||, so a PDO qualifies when the node is Type 100 and
                    // the index equals ObjToMapTx100, or the node is Type 0 and it equals
                    // ObjToMapTx0, compared ignoring case. With no braces, the if governs only the
                    // for loop that follows.
                    if (_nodi[nC].Type == 100 && String.Compare(pdo.Index.Value, GenericiXmlBuilder.ObjToMapTx100, true) == 0 ||
                        _nodi[nC].Type == 0 && String.Compare(pdo.Index.Value, GenericiXmlBuilder.ObjToMapTx0, true) == 0)
                        for (int j = 0; j < pdo.Entry.Length; j++)
                        {
                            // An entry whose index converts to 0 gets no variable, but its bits
                            // are still counted below, which leaves a gap in the layout.
                            if( Converti.ConvStrToInt( pdo.Entry[j].Index.Value) != 0)
                            {
                                int pos = _processImage.Inputs.Variable.Length;
                                _processImage.Inputs.Variable = (VariableType[])Converti.ResizeArray(_processImage.Inputs.Variable,
                                    pos + 1);
                                if (_processImage.Inputs.Variable[pos] == null)
                                {
                                    _processImage.Inputs.Variable[pos] = new VariableType();
                                }
                                VariableType newIn = _processImage.Inputs.Variable[pos];
                                if (_nodi[nC].Type == 0)
                                {
                                    // Name[0] must exist; an empty name array throws and the
                                    // method returns false.
                                    newIn.Name = _nodi[nC].Variabili.Name + ".Input." + pdo.Entry[j].Name[0].Value;
                                }
                                else
                                {
                                    // Type 0 keeps the raw entry name under ".Input.". Other types
                                    // go through GetBeldevanNameForVar under ".Inputs.".
                                    newIn.Name = _nodi[nC].Variabili.Name + ".Inputs." + GenericiXmlBuilder.GetBeldevanNameForVar( pdo.Entry[j].Name[0].Value);
                                }
                                newIn.DataType = pdo.Entry[j].DataType.Value;
                                newIn.BitSize = pdo.Entry[j].BitLen;
                                newIn.BitOffs = _inOffs;
                            }
                            // For example, starting at 1000 with entries of 16 bits (index set), 8
                            // bits (index 0) and 16 bits (index set), variables land at 1000 and
                            // 1024, and the offset ends at 1040.
                            _inOffs += pdo.Entry[j].BitLen;
                        }
                }
            }
            catch ( Exception ex)
            {
                String s = ex.Message;
                Console.WriteLine( "ECCEZIONE 1");
                // Variables appended before the exception stay in the image; only the false result
                // reports the failure.
                return false;
            }
            return true;
        }
        /// <summary>
        /// Maps module entries listed in the node's StrDescr, a '|'-separated list of count-name
        /// pairs such as '2-AI2|1-DI8'. An empty StrDescr returns true with nothing added; a
        /// missing EcatInfo or ObjDict returns false.
        /// </summary>
        private bool AddModulesInputs(int nC)
        {
            // devo aggiungere gli ingressi dei soli moduli di analogici e di quelli digitali
            string[] stringseparators = new string[] { "|" };
            if (Controlli.StringaVuota(_nodi[nC].StrDescr))
            {
                return true;
            }
            // RemoveEmptyEntries drops empty pieces, so '2-AI2||1-DI8' still yields two
            // descriptors.
            string[] descrModuli = _nodi[nC].StrDescr.Split(stringseparators, StringSplitOptions.RemoveEmptyEntries);
            if( descrModuli == null || descrModuli.Length < 1 )
            {
                return true;
            }
            if (_processImage.Inputs.Variable == null)
            {
                _processImage.Inputs.Variable = new VariableType[0];
            }
            EtherCATInfo ecatInfo = _nodi[nC].Variabili.EcatInfo;
            Dictionary < string, EtherCATInfoDescriptionsModule> objdict = _nodi[nC].Variabili.ObjDict;
            if( ecatInfo == null )
            {
                return false;
            }
            if( objdict == null)
            {
                return false;
            }

            try
            {
                int cMod = 0;
                int primoGiroInt = 1;
                for (int idm = 0; idm < descrModuli.Length; idm++)
                {
                    // NumModName[0] is the instance count and NumModName[1] the key into objdict.
                    // A descriptor without '-' has no index 1, throws, and the method returns
                    // false.
                    string[] NumModName = descrModuli[idm].Split( new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                    // A descriptor whose key is not in objdict is skipped in both passes and does
                    // not advance cMod.
                    if (objdict.ContainsKey(NumModName[1]))
                    {
                        // Pass 1 maps ENC and AI2 modules and pass 2 maps DI8. cMod counts every
                        // instance of every known module in both passes, so a module keeps the
                        // same number whichever pass emits it.
                        if(primoGiroInt == 1)
                        { 
                            // The loop runs once per instance; a count that converts to 0 or less
                            // adds nothing and does not advance cMod.
                            for (int j = 0; j < Converti.ConvStrToInt(NumModName[0]); j++)
                            {
                                if( NumModName[1] == "ENC" || NumModName[1] == "AI2")
                                {
                                    foreach( PdoType pdo in objdict[NumModName[1]].TxPdo)
                                    {
                                        // Only PDOs on sync manager 3 become inputs. Each instance
                                        // walks the same PDO list again, so two instances take
                                        // twice the bits.
                                        if( pdo.Sm == 3)
                                        {
                                            for (int jj = 0; jj < pdo.Entry.Length; jj++)
                                            {
                                                if (Converti.ConvStrToInt(pdo.Entry[jj].Index.Value) != 0)
                                                {
                                                    int pos = _processImage.Inputs.Variable.Length;
                                                    _processImage.Inputs.Variable = (VariableType[])Converti.ResizeArray(_processImage.Inputs.Variable,
                                                        pos + 1);
                                                    if (_processImage.Inputs.Variable[pos] == null)
                                                    {
                                                        _processImage.Inputs.Variable[pos] = new VariableType();
                                                    }
                                                    VariableType newIn = _processImage.Inputs.Variable[pos];
                                                    // For example, with '2-AI2|1-DI8' on a Type 0 node,
                                                    // pass 1 names Module 1 (AI2) and Module 2 (AI2) and
                                                    // counts the DI8 as 3 without a variable; pass 2
                                                    // then names Module 3 (DI8). Other node types leave
                                                    // out the part in parentheses.
                                                    newIn.Name = _nodi[nC].Variabili.Name + ".Module " + (cMod+1).ToString();
                                                    if( _nodi[nC].Type == 0 )
                                                    {
                                                        newIn.Name = newIn.Name + " (" + NumModName[1] + ")";
                                                    }
                                                    newIn.Name = newIn.Name + ".Input(s)." + pdo.Entry[jj].Name[0].Value;
                                                    newIn.DataType = pdo.Entry[jj].DataType.Value;
                                                    newIn.BitSize = pdo.Entry[jj].BitLen;
                                                    newIn.BitOffs = _inOffs;
                                                }
                                                // Zero-index entries still advance the offset, as in
                                                // the generic walk.
                                                _inOffs += pdo.Entry[jj].BitLen;
                                            }
                                        }
                                    }
                                }
                                ++cMod;
                            }
                            // Switching to pass 2 here resets cMod and sets idm to -1, so the
                            // loop's idm++ restarts at the first descriptor.
                            if (idm == descrModuli.Length - 1)
                            {
                                primoGiroInt = 2;
                                cMod = 0;
                                idm = -1;
                            }
                        }
                        else
                        {
                            for (int j = 0; j < Converti.ConvStrToInt(NumModName[0]); j++)
                            {
                                if (NumModName[1] == "DI8")
                                {
                                    foreach (PdoType pdo in objdict[NumModName[1]].TxPdo)
                                    {
                                        if (pdo.Sm == 3)
                                        {
                                            for (int jj = 0; jj < pdo.Entry.Length; jj++)
                                            {
                                                if (Converti.ConvStrToInt(pdo.Entry[jj].Index.Value) != 0)
                                                {
                                                    int pos = _processImage.Inputs.Variable.Length;
                                                    _processImage.Inputs.Variable = (VariableType[])Converti.ResizeArray(_processImage.Inputs.Variable,
                                                        pos + 1);
                                                    if (_processImage.Inputs.Variable[pos] == null)
                                                    {
                                                        _processImage.Inputs.Variable[pos] = new VariableType();
                                                    }
                                                    VariableType newIn = _processImage.Inputs.Variable[pos];
                                                    newIn.Name = _nodi[nC].Variabili.Name + ".Module " + (cMod + 1).ToString();
                                                    if (_nodi[nC].Type == 0)
                                                    {
                                                        newIn.Name = newIn.Name + " (" + NumModName[1] + ")";
                                                    }
                                                    newIn.Name = newIn.Name + ".Input(s)." + pdo.Entry[jj].Name[0].Value;
                                                    newIn.DataType = pdo.Entry[jj].DataType.Value;
                                                    newIn.BitSize = pdo.Entry[jj].BitLen;
                                                    newIn.BitOffs = _inOffs;
                                                }
                                                _inOffs += pdo.Entry[jj].BitLen;
                                            }
                                        }
                                    }
                                }
                                ++cMod;
                            }
                        }
                    }
                    else if (primoGiroInt == 1 && idm == descrModuli.Length - 1)
                    {
                        // This is reached only in pass 1 when the last descriptor has no objdict
                        // entry; without it pass 2 would never run and DI8 modules would get no
                        // inputs.
                        primoGiroInt = 2;
                        cMod = 0;
                        idm = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                String s = ex.Message;
                // Unlike AddGenericInputs, nothing is printed; variables added before the failure
                // stay in the image.
                return false;
            }
            return true;
        }
        private bool AggiungiInputStrani()
        {
            return true;
        }
        /// <summary>
        /// Mirrors CreaInputs for outputs but adds no DC variable. Pass 2 takes every node whose
        /// Type is not 0, so a Type 5 node reaches AggiungiOutputs here: AddGenericOutputs matches
        /// nothing for it, while AddModulesOutputs can still add module outputs.
        /// </summary>
        private bool CreaOutputs()
        {
            if (_processImage.Outputs == null)
            {
                _processImage.Outputs = new EtherCATConfigConfigProcessImageOutputs();
            }
            _processImage.Outputs.ByteSize = 1536;
            int primoGiroInt2 = 1;
            for (int i = 0; i < _nodi.Count; i++)
            {
                if (primoGiroInt2 == 1)
                {
                    if (_nodi[i].Type == 0)
                    {
                        // The offset restarts at this node's StartIndexOut.
                        _outOffs = _nodi[i].Variabili.StartIndexOut;
                        if (!AggiungiOutputs(i))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (_nodi[i].Type != 0)
                    {
                        _outOffs = _nodi[i].Variabili.StartIndexOut;
                        if (!AggiungiOutputs(i))
                        {
                            return false;
                        }
                    }
                }
                if (primoGiroInt2 == 1 && i == _nodi.Count - 1)
                {
                    primoGiroInt2 = 2;
                    // This uses the same restart as CreaInputs: i = -1 becomes 0 after the loop's
                    // i++.
                    i = -1;
                }
            }
            return true;
        }
        /// <summary>
        /// Generic outputs come first and modules follow, because both advance the shared _outOffs
        /// in that order.
        /// </summary>
        private bool AggiungiOutputs(int nC)
        {
            if (!AddGenericOutputs(nC))
            {
                return false;
            }
            if (!AddModulesOutputs(nC))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Output counterpart of AddGenericInputs: reads the RxPdo list of the first device and
        /// matches ObjToMapRx100 or ObjToMapRx0 by node type, ignoring case. On an exception it
        /// returns false without printing.
        /// </summary>
        private bool AddGenericOutputs(int nC)
        {
            if (_processImage.Outputs.Variable == null)
            {
                _processImage.Outputs.Variable = new VariableType[0];
            }
            EtherCATInfo ecatInfo = _nodi[nC].Variabili.EcatInfo;
            if (ecatInfo == null)
            {
                return false;
            }
            try
            {
                foreach (PdoType pdo in ecatInfo.Descriptions.Devices[0].RxPdo)
                {
                    if ( _nodi[nC].Type == 100 && String.Compare(pdo.Index.Value, GenericiXmlBuilder.ObjToMapRx100, true) == 0 ||
                        _nodi[nC].Type == 0 && String.Compare( pdo.Index.Value, GenericiXmlBuilder.ObjToMapRx0, true) == 0 )
                    {
                        for (int j = 0; j < pdo.Entry.Length; j++)
                        {
                            // An entry with index 0 is a gap: it gets no variable, but its bits
                            // still move _outOffs.
                            if (Converti.ConvStrToInt(pdo.Entry[j].Index.Value) != 0)
                            {
                                int pos = _processImage.Outputs.Variable.Length;
                                _processImage.Outputs.Variable = (VariableType[])Converti.ResizeArray(_processImage.Outputs.Variable,
                                    pos + 1);
                                if (_processImage.Outputs.Variable[pos] == null)
                                {
                                    _processImage.Outputs.Variable[pos] = new VariableType();
                                }
                                VariableType newOut = _processImage.Outputs.Variable[pos];
                                // A Type 0 node keeps the raw entry name under '.Output.'; other
                                // types pass it through GetBeldevanNameForVar under '.Outputs.'.
                                if( _nodi[nC].Type == 0 )
                                {
                                    newOut.Name = _nodi[nC].Variabili.Name + ".Output." + pdo.Entry[j].Name[0].Value;
                                }
                                else
                                {
                                    newOut.Name = _nodi[nC].Variabili.Name + ".Outputs." + GenericiXmlBuilder.GetBeldevanNameForVar( pdo.Entry[j].Name[0].Value);
                                }
                                newOut.DataType = pdo.Entry[j].DataType.Value;
                                newOut.BitSize = pdo.Entry[j].BitLen;
                                newOut.BitOffs = _outOffs;
                            }
                            _outOffs += pdo.Entry[j].BitLen;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String s = ex.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Output counterpart of AddModulesInputs, with the same descriptor format and two passes.
        /// Pass 1 maps ENC and AO2 and pass 2 maps DO8, using RxPdo entries on sync manager 2.
        /// </summary>
        private bool AddModulesOutputs(int nC)
        {
            // devo aggiungere le uscite dei soli moduli di analogici e di quelli digitali
            string[] stringseparators = new string[] { "|" };
            if (Controlli.StringaVuota(_nodi[nC].StrDescr))
            {
                return true;
            }
            string[] descrModuli = _nodi[nC].StrDescr.Split(stringseparators, StringSplitOptions.RemoveEmptyEntries);
            if (descrModuli == null || descrModuli.Length < 1)
            {
                return true;
            }
            if (_processImage.Outputs.Variable == null)
            {
                _processImage.Outputs.Variable = new VariableType[0];
            }
            EtherCATInfo ecatInfo = _nodi[nC].Variabili.EcatInfo;
            Dictionary<string, EtherCATInfoDescriptionsModule> objdict = _nodi[nC].Variabili.ObjDict;
            if (ecatInfo == null)
            {
                return false;
            }
            if (objdict == null)
            {
                return false;
            }

            try
            {
                int cMod = 0;
                int primoGiroInt = 1;
                for (int idm = 0; idm < descrModuli.Length; idm++)
                {
                    string[] NumModName = descrModuli[idm].Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                    if (objdict.ContainsKey(NumModName[1]))
                    {
                        if (primoGiroInt == 1)
                        {
                            for (int j = 0; j < Converti.ConvStrToInt(NumModName[0]); j++)
                            {
                                // ENC is handled in pass 1 on both sides, so an encoder module
                                // contributes inputs and outputs under the same module number.
                                if (NumModName[1] == "ENC" || NumModName[1] == "AO2")
                                {
                                    foreach (PdoType pdo in objdict[NumModName[1]].RxPdo)
                                    {
                                        if (pdo.Sm == 2)
                                        {
                                            for (int jj = 0; jj < pdo.Entry.Length; jj++)
                                            {
                                                if (Converti.ConvStrToInt(pdo.Entry[jj].Index.Value) != 0)
                                                {
                                                    int pos = _processImage.Outputs.Variable.Length;
                                                    _processImage.Outputs.Variable = (VariableType[])Converti.ResizeArray(_processImage.Outputs.Variable,
                                                        pos + 1);
                                                    if (_processImage.Outputs.Variable[pos] == null)
                                                    {
                                                        _processImage.Outputs.Variable[pos] = new VariableType();
                                                    }
                                                    VariableType newOut = _processImage.Outputs.Variable[pos];
                                                    newOut.Name = _nodi[nC].Variabili.Name + ".Module " + (cMod + 1).ToString();
                                                    if (_nodi[nC].Type == 0)
                                                    {
                                                        newOut.Name = newOut.Name + " (" + NumModName[1] + ")";
                                                    }
                                                    // Names take the form '<node>.Module <n>
                                                    // (<key>).Output(s).<entry>' for Type 0 nodes and
                                                    // drop the key in parentheses otherwise.
                                                    newOut.Name = newOut.Name + ".Output(s)." + pdo.Entry[jj].Name[0].Value;
                                                    newOut.DataType = pdo.Entry[jj].DataType.Value;
                                                    newOut.BitSize = pdo.Entry[jj].BitLen;
                                                    newOut.BitOffs = _outOffs;
                                                }
                                                _outOffs += pdo.Entry[jj].BitLen;
                                            }
                                        }
                                    }
                                }
                                // Every instance is counted even when it produced no variable,
                                // which keeps module numbers equal to those on the input side.
                                ++cMod;
                            }
                            if (idm == descrModuli.Length - 1)
                            {
                                primoGiroInt = 2;
                                cMod = 0;
                                idm = -1;
                            }
                        }
                        else
                        {
                            for (int j = 0; j < Converti.ConvStrToInt(NumModName[0]); j++)
                            {
                                if (NumModName[1] == "DO8")
                                {
                                    foreach (PdoType pdo in objdict[NumModName[1]].RxPdo)
                                    {
                                        if (pdo.Sm == 2)
                                        {
                                            for (int jj = 0; jj < pdo.Entry.Length; jj++)
                                            {
                                                if (Converti.ConvStrToInt(pdo.Entry[jj].Index.Value) != 0)
                                                {
                                                    int pos = _processImage.Outputs.Variable.Length;
                                                    _processImage.Outputs.Variable = (VariableType[])Converti.ResizeArray(_processImage.Outputs.Variable,
                                                        pos + 1);
                                                    if (_processImage.Outputs.Variable[pos] == null)
                                                    {
                                                        _processImage.Outputs.Variable[pos] = new VariableType();
                                                    }
                                                    VariableType newOut = _processImage.Outputs.Variable[pos];
                                                    newOut.Name = _nodi[nC].Variabili.Name + ".Module " + (cMod + 1).ToString();
                                                    if (_nodi[nC].Type == 0)
                                                    {
                                                        newOut.Name = newOut.Name + " (" + NumModName[1] + ")";
                                                    }
                                                    newOut.Name = newOut.Name + ".Output(s)." + pdo.Entry[jj].Name[0].Value;
                                                    newOut.DataType = pdo.Entry[jj].DataType.Value;
                                                    newOut.BitSize = pdo.Entry[jj].BitLen;
                                                    newOut.BitOffs = _outOffs;
                                                }
                                                _outOffs += pdo.Entry[jj].BitLen;
                                            }
                                        }
                                    }
                                }
                                ++cMod;
                            }
                        }
                    }
                    else if (primoGiroInt == 1 && idm == descrModuli.Length - 1)
                    {
                        // Switches to pass 2 when the last descriptor is unknown, as on the input
                        // side.
                        primoGiroInt = 2;
                        cMod = 0;
                        idm = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                String s = ex.Message;
                return false;
            }
            return true;
        }
    }
}
