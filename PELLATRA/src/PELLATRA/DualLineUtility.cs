/*
 * Exchanges cutting-plan files with another program through the DualLineOutPath folder.
 * CopiaFileScambioAVsx writes the outgoing file: the current plan, copied whole or saved as one
 * block, plus a trailer that AggiungiDatixVSX appends after an "@" line. When the answer arrives,
 * CopiaCancFileScambioDaVsx has CancellaDatiDaVSX cut everything from "@" on while it reads
 * workMode and rxCode into _Global. It then copies the plan to the pathOpt folder as .opt and
 * updates nameOpt. In special cycle "1", the static PrimoTraverso and _Global.DualLineOrigFileOpt
 * carry the first plan name across sends. The remaining methods decode maskRielabCuttingScheme
 * bits and write an end-of-sheet position file.
 */
using System;
using System.Text;
using System.IO;

using DLL_UTILITY;


namespace PELLATRA
{
    public class DualLineUtility
    {
        /// <summary>
        /// Shared program state (configuration hash, paths, flags, plan data), read and written by
        /// most methods here.
        /// </summary>
        DLL_GLOBAL.Global _Global;

        /// <summary>
        /// Full path of the returning file, read by CopiaCancFileScambioDaVsx and tested by
        /// EsisteFileScambio; built from DualLineOutFileName.
        /// </summary>
        string FileScambioVsx;
        /// <summary>
        /// Full path of the outgoing file written by CopiaFileScambioAVsx; built from
        /// DualLineInFileName.
        /// </summary>
        string FileScambioBcs;
        /// <summary>
        /// Last maskRielabCuttingScheme value read by EstraeAssiTronc.
        /// </summary>
        public int MaskCDM;
        
        /// <summary>
        /// True when the output folder existed or was created in the constructor; the file paths
        /// are built even when it is false.
        /// </summary>
        public bool PathFound;
        /// <summary>
        /// Static, so every instance shares it: true until the first send of a special cycle
        /// records the original plan name. The constructor sets it back to true, and so does the
        /// return of a complete-sheet cut.
        /// </summary>
        public static bool PrimoTraverso;
        /// <summary>
        /// Message of the exception raised while creating the output folder; stays null when no
        /// attempt failed.
        /// </summary>
        public string ErroreMappatura;
        
        //costruttore
        public DualLineUtility(DLL_GLOBAL.Global _Glob)
        {
            _Global = _Glob;
           
            // An empty path or the literal "xxx" skips folder creation and leaves PathFound false.
            if (!string.IsNullOrEmpty(_Global.DualLineOutPath) && _Global.DualLineOutPath != "xxx")
            {
                try
                {
                    // CreateDirectory also creates any missing parent folders.
                    if (!Directory.Exists(_Global.DualLineOutPath))
                        Directory.CreateDirectory(_Global.DualLineOutPath);
                    PathFound = true;
                }
                catch (Exception e)
                {
                    PathFound = false;
                    ErroreMappatura = e.Message;
                }
            }
            else
                PathFound = false;

            FileScambioVsx = _Global.DualLineOutPath + @"\" + _Global.DualLineOutFileName;
            FileScambioBcs = _Global.DualLineOutPath + @"\" + _Global.DualLineInFileName;
            // Cleared here; CancellaDatiDaVSX sets it when the returned workMode has bit 0x08.
            _Global.DualLineTaglioLastraComp = false;
            PrimoTraverso = true;
        }

        // controllo se salvataggio va a buon fine
        public bool EsisteFileScambio()
        {
            // True when a returning file is present at FileScambioVsx.
            bool result = false;

            if (File.Exists(FileScambioVsx))
                result = true;
            else
                result = false;
            
            return result;
        }

        public bool CopiaCancFileScambioDaVsx()
        {
            // Destination plan file: the pathOpt folder plus the out file name with every ".dat"
            // replaced by ".opt", e.g. "Scambio.dat" becomes "Scambio.opt".
            string opt = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" +
                        _Global.DualLineOutFileName.Replace(".dat", ".opt");
            bool result = true;

            try
            {
                // Removed first because File.Copy below does not overwrite.
                if (File.Exists(opt)) File.Delete(opt);

                if (_Global.DebugCiclo)
                {
                    // Debug copy of the untouched returning file, taken before CancellaDatiDaVSX
                    // strips its trailer.
                    string newFile = _Global.DualLineOutPath + "\\FileDaVsx.dat";
                    if (File.Exists(newFile)) File.Delete(newFile);
                    File.Copy(FileScambioVsx, newFile);
                }
                //new CYCLE PRITENO! Global.DualLineInFileName è il fileName da passare a VSG
                if (!CancellaDatiDaVSX(FileScambioVsx))
                    return false;
                // By now FileScambioVsx holds only the lines before "@", so the .opt receives just
                // the plan.
                File.Copy(FileScambioVsx, opt);

                // After this delete, EsisteFileScambio returns false until a new file arrives.
                File.Delete(FileScambioVsx);

                if (_Global.DualLineSpecialCycle == "1")
                {
                    // Read after CancellaDatiDaVSX, because that call sets this flag from the
                    // workMode bits.
                    if (_Global.DualLineTaglioLastraComp)
                    {
                        // A complete-sheet cut restores the plan name saved on the first send and
                        // sets PrimoTraverso again for the next cycle.
                        _Global.refreshHTandDBValue("Interfaccia", "nameOpt", _Global.DualLineOrigFileOpt);
                        PrimoTraverso = true;
                    }
                    else
                    {
                        // Otherwise the plan in use becomes the .opt just copied.
                        _Global.refreshHTandDBValue("Interfaccia", "nameOpt", _Global.DualLineOutFileName.Replace(".dat", ".opt"));
                    }
                }
                

                
            }
            catch (Exception ex)
            {
                // The exception text is dropped; the caller sees only false.
                string vsgCI = ex.Message;
                result = false;
            }
            return result;
        }
        //genera FileScambio con i dati da passare a Guida .vsx
        public bool CopiaFileScambioAVsx(short NumBloccoDaTx)
        {
            // Current plan file (pathOpt plus nameOpt), copied when the plan has a single block.
            string tipo0 = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" +
                        UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
            bool result = true;

            if (_Global.DualLineSpecialCycle == "1")
            {
                // In special cycle "1" only the first send records nameOpt, so later sends keep
                // the original name even after nameOpt has switched to a returned .opt.
                if (PrimoTraverso)
                    {
                        _Global.DualLineOrigFileOpt = UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                        PrimoTraverso = false;
                    }
            }
                
            else
                    _Global.DualLineOrigFileOpt = UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                    // mi salvo il valore originale di DualLineOrigFileOpt che, se sono taglio lastra completa, verrà sporcato e verrà salvato nuovo opt


            // reset varibili
            _Global.DualLineTaglioLastraComp = false;
            // Reset before the exchange; CancellaDatiDaVSX refills both when the answer comes
            // back.
            _Global.DualLineCodErrDaVSX = 0;
            
            // With no cuts nothing is written and the call still reports success.
            if (_Global.paintDll.GetNumTagli() > 0)
            {
                // FileScambioBcs is deleted first because File.Move below fails when the
                // destination exists.
                try
                {
                    //new CYCLE PRITENO! Elimino il file FileScambioBcs, poi lo salvo con i nuovi dati
                    if (File.Exists(FileScambioBcs))
                        File.Delete(FileScambioBcs);
                    //elimino il file temporaneo nella directory Vsg_Scambio
                    string tempname = _Global.DualLineOutPath + "\\TempFileName.opt";
                    string optWorkMode = "0";
                    optWorkMode = UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters);

                    // Any WorkModeMachine value other than "0" builds the file; "0" shows message
                    // 1128 and returns false without writing anything.
                    if (optWorkMode != "0")
                    {
                        // Cleared because File.Copy below does not overwrite an existing file.
                        if (File.Exists(tempname)) File.Delete(tempname);

                        //copio opt corrente
                        
                        if (_Global.datiT.n_NumeroBlocchi > 1)
                        {
                            // With several blocks, saveSchemaDL writes block NumBloccoDaTx to the
                            // temporary file; a single-block plan is copied whole from tipo0. The
                            // file is moved into place only if AggiungiDatixVSX succeeds,
                            // otherwise it stays under its temporary name.
                            _Global.saveSchemaDL(tempname, NumBloccoDaTx);
                        }
                        else
                            File.Copy(tipo0, tempname);

                        //aggiungo righe nel file
                        if (AggiungiDatixVSX(tempname, optWorkMode))
                            File.Move(tempname, FileScambioBcs);
                        else
                            result = false;
                    }
                    else
                    {
                        int codmess = 1128;
                        DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codmess.ToString(), _Global.ConfigurazioneScelta,_Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_OK, _Global.CurrentLanguage);
                        result = false;
                    }
                    
                }

                catch (Exception msg)
                {
                    // Any exception is reduced to a false result.
                    string vsgCI = msg.Message;
                    result = false;
                }
            }
            else
                result = true;
            
            return result;
        }

        //aggiunge a scambio i dati che vsx deve scrivere su optimiser
        private bool AggiungiDatixVSX(string FileScambio, string workMode)
        {
            bool result = true;

            try
            {
                // Append mode adds the trailer after the plan content already in the file.
                using (StreamWriter sw = new StreamWriter(FileScambio, true, System.Text.Encoding.ASCII))
                {
                    // A typical trailer reads: blank line, "@", "optName=plan.opt",
                    // "thickness=0.0", "coordIni=0.0", "coordEnd=0.0", "workMode=2".
                    sw.WriteLine("");
                    // The "@" line is where CancellaDatiDaVSX stops copying when the file returns.
                    sw.WriteLine("@");
                    sw.WriteLine("optName=" + _Global.DualLineOrigFileOpt);

                    // Thickness and end coordinate are sent only when TroncAutomPLC is set and bit
                    // 0 of TroncModeTx is on: "3" gives 3 & 1 = 1 and sends them, while "2" sends
                    // zeros. TroncModeTx is parsed only when TroncAutomPLC is true; a non-numeric
                    // value throws and is reported below.
                    if (_Global.TroncAutomPLC && ((int.Parse(_Global.TroncModeTx) & 0x01) != 0))
                    {
                        // Invariant culture keeps a dot decimal separator whatever the system
                        // locale, e.g. 12.5.
                        sw.WriteLine("thickness=" + _Global.datiT.d_Thick.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        sw.WriteLine("coordIni=0.0");
                        sw.WriteLine("coordEnd=" + _Global.datiT.d_XPrim.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        sw.WriteLine("thickness=0.0");
                        sw.WriteLine("coordIni=0.0");
                        sw.WriteLine("coordEnd=0.0");
                    }

                    sw.WriteLine("workMode=" + workMode);

                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text and returns false, so the caller leaves the
                // temporary file unmoved.
                DLL_MessageDialog.MessageBoxZALREVIA.Show(ex.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_ERROR, "");
                result = false;
            }

            return result;
        }

        private bool CancellaDatiDaVSX(string FileDaVSX)
        {
            bool result = true;
            
            try
            {
                // The stripped copy goes to a temporary file that finally replaces FileDaVSX.
                string tempname = _Global.DualLineOutPath + "\\VsxTempFileName.opt";
                
                using (StreamReader sr = new StreamReader(FileDaVSX))
                {
                    // Overwrite mode, so a leftover temporary file from an earlier call is
                    // replaced.
                    using (StreamWriter sw = new StreamWriter(tempname, false, System.Text.Encoding.ASCII))
                    {
                        string line; 

                        line = sr.ReadLine();
                        // Copies every line before the first line equal to "@"; the "@" line
                        // itself is not copied. Without an "@" line, line ends as null, the
                        // ToUpper below throws, and the catch returns false with the original file
                        // kept.
                        while (line != null && line != "@")
                        {   
                            sw.WriteLine(line);
                            line = sr.ReadLine();
                        }

                        // Scans from the "@" line for the first line containing WORKMODE in any
                        // case; the loop stops at end of stream, and the last line read is still
                        // tested below.
                        for (; (!line.ToUpper().Contains("WORKMODE")) && (!sr.EndOfStream); line = sr.ReadLine())
                        {
                        }

                        if (line.ToUpper().Contains("WORKMODE"))
                        {
                            // The value is the text after the last '=': "workMode=9" gives 9, and
                            // 9 & 0x08 = 8 sets DualLineTaglioLastraComp. A non-numeric value
                            // throws, and the catch returns false.
                            int index = line.LastIndexOf('=') + 1;
                            string wm = line.Substring(index);
                            int archi = int.Parse(wm);
                            if ((archi & 0x08) != 0) //TRONCA LASTRA DOPO
                            {
                                _Global.DualLineTaglioLastraComp = true;
                            }

                            // The reply code is looked for only when DualLineAttesaRisposta is
                            // set.
                            if (_Global.DualLineAttesaRisposta)
                            {
                                line = sr.ReadLine();

                                //nel caso di CANCELLA solo comando non compare errore
                                if (!string.IsNullOrEmpty(line))
                                {
                                    // A non-empty line after workMode starts a search for RXCODE,
                                    // where "rxCode=5" stores 5; if none is found,
                                    // DualLineCodErrDaVSX keeps its previous value.
                                    for (; (!line.ToUpper().Contains("RXCODE")) && (!sr.EndOfStream); line = sr.ReadLine())
                                    { }

                                    if (line.ToUpper().Contains("RXCODE"))
                                    {
                                        int indexRx = line.LastIndexOf('=') + 1;
                                        string rx = line.Substring(indexRx);
                                        int error = int.Parse(rx);
                                        _Global.DualLineCodErrDaVSX = error;

                                    }
                                }
                                else
                                {
                                    // An empty or missing next line means no reply code, so the
                                    // code becomes 0.
                                    _Global.DualLineCodErrDaVSX = 0;
                                }
                            }
                        }
                        sw.Close();
                    }
                    sr.Close();
                }
                // Reader and writer are closed by now, so the original can be deleted; the delete
                // comes first because File.Move does not overwrite.
                File.Delete(FileDaVSX);
                File.Move(tempname, FileDaVSX);
            }
            catch (Exception ex)
            {
                DLL_MessageDialog.MessageBoxZALREVIA.Show(ex.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_ERROR, "");
                result = false;
            }
            
            return result;
        }

        public CutDiagramManipulationEventArgs EstraeAssiTronc()
        {
            // A non-numeric mask throws to the caller, since nothing here catches it.
            int maskRiel = int.Parse(UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));

            // Bits 0x01 to 0x20 map in order to the six constructor flags: mask 5 (0x01 | 0x04)
            // sets the first and third. Bit 0x40 is not used here; CambiaQuad reads it.
            CutDiagramManipulationEventArgs cdm = new CutDiagramManipulationEventArgs(((maskRiel & 0x01) != 0),
                                                                                        ((maskRiel & 0x02) != 0),
                                                                                        ((maskRiel & 0x04) != 0),
                                                                                        ((maskRiel & 0x08) != 0),
                                                                                        ((maskRiel & 0x10) != 0),
                                                                                        ((maskRiel & 0x20) != 0));
            MaskCDM = maskRiel;
            return cdm;
        }

        public bool CambiaQuad()
        {
            bool result = false;
            int maskRiel = int.Parse(UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));

            // Bit 0x40 enables the quadrant check: mask 0x41 with QuadranteVis 1 and cutQuadrant 3
            // stores 3 and returns true, while equal values change nothing.
            if ((maskRiel & 0x40) != 0)
            {
                int quadsel = int.Parse(UTILITY.GetValueFromHashParameter("QuadranteVis", _Global.CFGParameters));
                int quadfile = int.Parse(UTILITY.GetValueFromHashParameter("cutQuadrant", _Global.CFGParameters));
                if (quadsel != quadfile)
                {
                    _Global.refreshHTandDBValue("TheBigOneCfg", "QuadranteVis", quadfile);
                    result = true;

                }
            }
            return result;
        }
        
        public bool CreaFilePosSheetPerVsx()
        {
            string file = _Global.DualLineOutPath + "\\" + _Global.DualLineFileNameEndPosX;
            bool result = true;

            try
            {
                // Deleted first, so the append-mode writer below starts a new file.
                if (File.Exists(file)) File.Delete(file);

                using (StreamWriter sw = new StreamWriter(file, true, System.Text.Encoding.ASCII))
                {
                    // Header line with the current local time, then xPos with a dot decimal, as
                    // the plan trailer's values.
                    sw.WriteLine("CLF1.00 " + DateTime.Now.ToString());
                    sw.WriteLine("");
                    sw.WriteLine("xPos=" + _Global.DualLinePosEndSheet.xPos.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception text is dropped; only false reaches the caller.
                string vsgCI = ex.Message;
                result = false;
            }
            return result;
        }


    }  

    
}
