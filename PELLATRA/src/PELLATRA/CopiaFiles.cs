/*
 * Dialog that moves optimization files, shape files and PRG programs between the local disk,
 * removable drives, floppy, network and archive folders, or a folder the user browses to.
 * Radio-button clicks record the chosen source and destination radios in rbSource and
 * rbDestination. checkSource and checkDestination turn those radios into the two folder paths, and
 * when both sides would name the same medium they move the other side. The apply button checks the
 * paths, lets SelectFiles pick files and passes them to import, which sends each file to
 * importOPTIM, a plain DAT copy, DXFtoDAT or PRGtoOPT. The steps report 0 for success, 1 for a
 * rejected name or a refused overwrite, and negative values for failures. import shows one message
 * for the code left at the end and then closes the form.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Ionic.Zip;
using System.Threading;
using System.Globalization;
using System.IO;
using DLL_DrawSheet;
using System.Data.Odbc;
using MessageDialog = DLL_MessageDialog.MessageBoxZALREVIA;
using UTILITY_DLL = DLL_UTILITY.UTILITY;
using DLL_GLOBAL;

namespace PELLATRA
{
	/// <summary>
	/// Summary description for CopiaFiles.
	/// </summary>
	public partial class CopiaFiles : System.Windows.Forms.Form
	{
		#region CLASS MEMBER

		//Global structs
		private DLL_GLOBAL.Global _Global;
		/// <summary>
		/// Most recent DXF parameter dialog opened by DXFtoDAT; when the user confirms it, its trim
		/// and cut values are applied to the shape.
		/// </summary>
		private ParametriDxF ParamDxfDialog;
        /// <summary>
        /// Starts true, so the first DXF conversion shows ParametriDxF. Each time that dialog
        /// returns OK, its viewDialog value is copied here. While this is false, later conversions
        /// in this form take the dxfTrim and dxfTipoTaglio values from CFGParameters without
        /// asking.
        /// </summary>
        private bool viewDxfDialog = true;

		/// <summary>
		/// Folder the import reads from. It is set by checkSource, by the folder browser or by the
		/// PRG file-type branch, and shown in lbl_S2. It is empty when USB is chosen and no
		/// removable drive other than A: or B: is found.
		/// </summary>
		private string directorySorgente;
		/// <summary>
		/// Folder the import writes to. It is set by checkDestination, by the folder browser or by
		/// the PRG branch, and shown in lbl_D2; checkSource and checkDestination take it from fixed
		/// drive roots or from configuration keys.
		/// </summary>
		private string directoryDestinazione;

		/// <summary>
		/// Source radio last clicked, or last forced by checkDestination. checkSource picks the
		/// folder from its Name with "rb_" removed, so it must be set before checkSource first
		/// runs, which the constructor does.
		/// </summary>
		private System.Windows.Forms.RadioButton rbSource;
		/// <summary>
		/// Destination radio last clicked, or last forced by checkSource; checkDestination picks
		/// the destination folder from its Name in the same way.
		/// </summary>
		private System.Windows.Forms.RadioButton rbDestination;

		/// <summary>
		/// Chosen with rb_OPT, rb_DAT or rb_PRG. It decides the import branch and whether
		/// checkSource and checkDestination use OPT or DAT configuration paths. It keeps the enum's
		/// zero value until CopiaFiles_Load sets OPTIMIZATIONS.
		/// </summary>
		private SelectFiles.FileType fileType;
        
        /// <summary>
        /// Copy of ck_DeleteSource made by checkMode; when true, source files are deleted after
        /// they are copied or converted.
        /// </summary>
        private bool DeleteSource;
		/// <summary>
		/// Copy of ck_OverwriteConfirmation made by checkMode. When true, each step asks with
		/// message 1012 before it replaces an existing destination file, and a No answer skips that
		/// file.
		/// </summary>
		private bool OverwriteConfirmation;

		/// <summary>
		/// Converter dialog opened by btn_ImpGlaver_Click; a new instance is created on every
		/// click.
		/// </summary>
		private LannedexConv _LannedexConv;
        #endregion

		#region CLASS METHODS

		/// <summary>
		/// Apply handler. It checks that both folders name a present drive, lets the user pick
		/// files in SelectFiles, and passes them to import only when that dialog returns Yes.
		/// </summary>
		private void btn_Click(object sender, System.EventArgs e) {
		
			// isIdeal and isIdeal2 end false only when the source path (or the destination path)
			// contains the root name of some present drive. They stay true when no drive matches
			// or when no drives are listed.
			bool isIdeal = true;
			bool isIdeal2 = true;

			SelectFiles SelectFilesDialog;

            // Drive names are roots such as "C:\". The upper-cased "C:\OPT" contains "C:\", so the
            // loop stops with isIdeal false. A path on an absent drive, or an empty path, leaves
            // it true.
            foreach (DriveInfo s in DriveInfo.GetDrives())
            {
                isIdeal = !directorySorgente.ToUpper().Contains(s.Name);
                if (!isIdeal)
                {
                    break;
                }
            }
            foreach (DriveInfo s in DriveInfo.GetDrives())
            {
                isIdeal2 = !directoryDestinazione.ToUpper().Contains(s.Name);
                if (!isIdeal2)
                {
                    break;
                }
            }
           
            // A present drive is not enough for the source: a source folder that does not exist
            // also blocks the import. The destination's existence is not checked here; only the
            // archive branches create it later.
            if (!System.IO.Directory.Exists(directorySorgente)) isIdeal = true;
          
			if (!isIdeal && !isIdeal2) {

				try {

					// SelectFiles is opened on the source folder for the current file type. import
					// prefixes each entry of fileSelected with directorySorgente and a backslash.
					SelectFilesDialog = new SelectFiles(_Global.CurrentLanguage, directorySorgente, fileType, _Global);
                       
					if (SelectFilesDialog.ShowDialog() == System.Windows.Forms.DialogResult.Yes) {

						// Wait cursor is shown while import runs; the import can stop to ask
						// overwrite questions or to show the DXF parameter dialog.
						this.Cursor = Cursors.WaitCursor;

						import(SelectFilesDialog.fileSelected);
                   
                        this.Cursor = Cursors.Default;
                        
					}

				} catch (Exception error) {
				
					// Any exception from building or showing SelectFiles, or thrown out of import
					// before it closes the form, is shown here and the form stays open.
					MessageDialog.Show(error.Message, DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_OK, _Global.CurrentLanguage);

				}

			}
			else {
			
				// Message 1009 comes from the message table for the selected configuration and
				// language. It is shown when either path fails the drive check or the source
				// folder is missing.
				int hashValue = 1009;
				MessageDialog.Show(_Global.EstraiMsgDaDB(hashValue.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_OK, _Global.CurrentLanguage);

			}
		}

		/// <summary>
		/// Imports the selected file names from directorySorgente into directoryDestinazione
		/// according to fileType, then shows one outcome message and closes the form. result holds
		/// the code of the latest step and is overwritten for each file, so the message reflects
		/// the last file processed or the name that stopped the loop.
		/// </summary>
		private void import(ArrayList files) {
			
			
            int result = 0;
			int hashValue=0;
            string TestString="";
            
            // The list passed in is reversed in place, so files are handled in the opposite order
            // from the one it arrived in.
            files.Reverse();
			
			//SORGENTE FINALE
			if (!System.IO.Directory.Exists(directorySorgente)) {
			
				// A missing source folder gives 1, which leads straight to failure message 1011.
				result = 1;

			}
			else {
            
				switch (fileType) {

					case SelectFiles.FileType.OPTIMIZATIONS :

						foreach (string file in files) {
						
                            // The name is cut at the last dot before the check, e.g. "JOB.1.opt"
                            // is tested as "JOB.1"; a name without a dot is tested whole.
                            if (file.Contains(".")) TestString = file.Substring(0, file.LastIndexOf("."));
                            else TestString = file;
                            
                            // When CheckCarNoOK flags a name, the whole loop stops with result 1.
                            // Files after it in the list are not imported, while files before it
                            // already were.
                            if (_Global.CheckCarNoOK(TestString))
                            {
									
								result = 1;
                                break;

							}
                            // importOPTIM gets the full path and copies the optimization together
                            // with its shapes.
                            result = importOPTIM(directorySorgente + "\\" + file);
						}

						break;

					case SelectFiles.FileType.SHAPES :
                        // Only archive destinations are created on demand; any other destination
                        // folder must already exist for File.Copy to succeed.
                        if (rb_ARCHIVEdestination.Checked)
                        {
                            if (!System.IO.Directory.Exists(directoryDestinazione)) System.IO.Directory.CreateDirectory(directoryDestinazione);
                        }
						foreach (string file in files) {

							// ext is the text after the last dot. With no dot, LastIndexOf gives
							// -1 and ext becomes the whole name, which matches neither case, so
							// the file is skipped and result keeps its previous value.
							string ext = file.Substring(file.LastIndexOf(".") + 1);
                            
                            if (file.Contains(".")) TestString = file.Substring(0, file.LastIndexOf("."));
                            else TestString = file;

                            if (_Global.CheckCarNoOK(TestString))
                            {
								result = 1;
                                break;
							}
                            switch (ext.ToUpper())
                            {

								case "DAT": 

									try {
                                       
                                        // With confirmation on and the target present, message
                                        // 1012 plus the target path asks before overwriting. No
                                        // sets -1 for this file; Yes copies with overwrite, as the
                                        // plain branch does.
                                        if (OverwriteConfirmation && File.Exists(directoryDestinazione + "\\" + file))
                                        {
                                        
                                            hashValue = 1012;
                                            if (MessageDialog.Show(_Global.EstraiMsgDaDB(hashValue.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " (" + directoryDestinazione + "\\" + file + ")", DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_YES_NO, _Global.CurrentLanguage) == System.Windows.Forms.DialogResult.No)
                                            {
                                            
                                                result = -1;
                                        
                                            }
                                            else
                                            {
            
                                                File.Copy(directorySorgente + "\\" + file, directoryDestinazione + "\\" + file, true);

                                                if (DeleteSource)

                                                    File.Delete(directorySorgente + "\\" + file);

                                                result = 0;

                                            }

                                        }
                                        else
                                        {

                                            File.Copy(directorySorgente + "\\" + file, directoryDestinazione + "\\" + file, true);

                                            if (DeleteSource)

                                                File.Delete(directorySorgente + "\\" + file);

                                            result = 0;
                                        }

								    } catch {
									
									    // A failed copy or delete sets -1, and the loop goes on
									    // with the next file.
									    result = -1;

								    }
									break;

								case "DXF" :
									// The DXF source is deleted only when DXFtoDAT produced the
									// DAT shape.
									result = DXFtoDAT(directorySorgente + "\\" + file, directoryDestinazione);
									if (DeleteSource && result == 0) 
										File.Delete(directorySorgente + "\\" + file);
                                    
                                   
                                    break;
                                        
                            }
                            
						}
						break;
                        
                    case SelectFiles.FileType.PRG:
                        if (rb_ARCHIVEdestination.Checked)
                        {
                            if (!System.IO.Directory.Exists(directoryDestinazione)) System.IO.Directory.CreateDirectory(directoryDestinazione);
                        }

                        foreach (string file in files)
                        {
                        
                            if (file.Contains(".")) TestString = file.Substring(0, file.LastIndexOf("."));
                            else TestString = file;
                            if (_Global.CheckCarNoOK(TestString))
                            {
                                result = 1;
                                break;
                            }
                            // file2 swaps the extension for .opt, e.g. "JOB1.PRG" becomes
                            // "JOB1.opt"; PRGtoOPT writes the converted optimization under that
                            // name in directoryDestinazione.
                            string file2 = null;
                            if (file.Contains(".")) file2 = file.Substring(0, file.LastIndexOf('.'));
                            file2 = file2 + ".opt";
                            result = PRGtoOPT(directorySorgente + "\\" + file, directoryDestinazione + "\\" + file2);
                            
                        }

                        break;

				}
			}

			// On 0 the success text depends on the source: message 1098 when the source is the
			// local disk, 1010 otherwise. Any other code shows 1011.
			if (result == 0) {

                if (rb_HDsource.Checked)
                {
                    hashValue = 1098;
                    MessageDialog.Show(_Global.EstraiMsgDaDB(hashValue.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                }
                else
                {
                    hashValue = 1010;
                    MessageDialog.Show(_Global.EstraiMsgDaDB(hashValue.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                }

			}
			else {
			
				hashValue = 1011;
				MessageDialog.Show(_Global.EstraiMsgDaDB(hashValue.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_OK, _Global.CurrentLanguage);

			}
            
            // The form closes after every import, whether or not it succeeded.
            Close();
		}

        /// <summary>
        /// Converts one PRG program into an optimization at destination after bringing over the
        /// shapes it names. ElencaSagomePrg supplies the shape names. Each shape is converted from
        /// a DXF found in the configured pathDat, or copied as a DAT from the source's DAT folder
        /// into the destination's DAT folder. ConvertiPRG then produces the optimization.
        /// </summary>
        private int PRGtoOPT(string source, string destination)
        {
            int result = 0;
            int hashValue = 0;
            ArrayList SagList = _Global.paintDll.ElencaSagomePrg(source);
            // Folder of the PRG file, e.g. "E:\PRG\JOB1.PRG" gives "E:\PRG".
            string directorySorgente_NoExt = source.Substring(0, source.LastIndexOf("\\"));
            string origLyName = "";
            string origLyName3 = "";
            string dDirDat = "";
            string sDirDat = "";
            // fileOpt keeps its leading backslash, e.g. "\JOB1.opt", so it is appended to
            // directoryDestinazione without adding a separator.
            string fileOpt = destination.Substring(destination.LastIndexOf("\\"));

            // Impostazione DIR origine sagome dat
            if (directoryDestinazione.ToUpper().Contains("C:\\") || directoryDestinazione.ToUpper().Contains("X:\\"))
                dDirDat = UTILITY_DLL.GetValueFromHashParameter("pathDat", _Global.CFGParameters);
            else
                dDirDat = directoryDestinazione.ToUpper().Replace("OPT", "DAT");

            // The DAT folders come from replacing text in the upper-cased paths, e.g. "E:\OPT"
            // becomes "E:\DAT", and every "OPT" in the path is replaced. This covers the source
            // folder, and also the destination unless the destination is on C: or X:, in which
            // case pathDat is used.
            sDirDat = directorySorgente_NoExt.ToUpper().Replace("OPT", "DAT");

            // importazione files dat
            if (SagList.Count > 0)
            {
                // A new DxfToDat is built from CFGParameters and stored in _Global; DXFtoDAT
                // builds its own again for each file.
                _Global.DxfToDat = new DLL_DrawSheet.DxfToDat(_Global.CFGParameters);

                foreach (string s in SagList)
                {
                    origLyName = "\\" + s + ".dat";
                    origLyName3 = "\\" + s + ".dxf";

                    // The DXF check looks in the configured pathDat, not the source folder, and
                    // then converts that shape's DXF into the DAT destination folder.
                    if (System.IO.File.Exists(UTILITY_DLL.GetValueFromHashParameter("pathDat", _Global.CFGParameters) + origLyName3))
                    {
                        // importazione dxf
                        result = DXFtoDAT(UTILITY_DLL.GetValueFromHashParameter("pathDat", _Global.CFGParameters) + origLyName3, dDirDat);
                        // A DXF conversion takes the place of the DAT copy for that shape, and its
                        // code is stored in result in place of any earlier value.
                        continue;
                    }
                    else
                    {
                        // TestOk turns false only when confirmation is on, the DAT already exists
                        // in dDirDat and the user answers No; that shape is then skipped with
                        // result 1.
                        bool TestOk = true;
                        // importazione dat
                        // verifica presenza file DAT in directory destinazione
                        if (System.IO.File.Exists(dDirDat + origLyName) && OverwriteConfirmation)
                        {
                            hashValue = 1012;
                            if (DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(hashValue.ToString(), 
                                _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " (" + dDirDat + origLyName + ")",
                                DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_YES_NO, _Global.CurrentLanguage) == System.Windows.Forms.DialogResult.No)
                            {
                                TestOk = false;
                            }
                        }
                        
                        if (TestOk)
                        {
                            try
                            {
                                // Copy errors, such as a DAT missing from sDirDat, are only shown
                                // to the user. result is not changed and the next shape is
                                // processed.
                                System.IO.File.Copy(sDirDat + origLyName, dDirDat + origLyName, true);
                                
                                if (DeleteSource) System.IO.File.Delete(sDirDat + origLyName);
                                
                            }
                            catch (Exception ex)
                            {
                                DLL_MessageDialog.MessageBoxZALREVIA.Show(ex.Message.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_OK, _Global.CurrentLanguage);

                            }
                        }
                        else 
                            result = 1;
                    }
                }
            }

            // Optimization step: asks before replacing directoryDestinazione + fileOpt, then
            // converts. Its code replaces whatever the shape loop left in result, except when the
            // user refuses, which gives 1.
            try
            {
                // importazione files opt
                bool TestOk = true;
                if (OverwriteConfirmation && System.IO.File.Exists(directoryDestinazione + fileOpt))
                {
                    hashValue = 1012;
                    if (DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(hashValue.ToString(),
                        _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " (" + directoryDestinazione + fileOpt + ")",
                        DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_YES_NO, _Global.CurrentLanguage) == System.Windows.Forms.DialogResult.No)
                    {
                        TestOk = false;
                    }
                }   

                // converti prg in opt
                if (TestOk)
                {
                    result = _Global.paintDll.ConvertiPRG(source, destination);
                    
                    // The PRG source is deleted only when ConvertiPRG returned 0.
                    if (DeleteSource && result == 0) System.IO.File.Delete(source);
                }
                else 
                    result = 1;
            }
            catch (Exception ex)
            {
                // Gestione dell'eccezioni; return(-1)
                result = -1;
                // The cursor switches to AppStarting while the error box is open, then back to
                // WaitCursor, which btn_Click set for the import.
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;

                DLL_MessageDialog.MessageBoxZALREVIA.Show(ex.Message.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_OK, _Global.CurrentLanguage);

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;                
            }

            return result;
        }

		/// <summary>
		/// Converts one DXF file into a DAT shape saved in destination. Returns 0 on success and 1
		/// when the user refuses to overwrite an existing DAT. Returns -1 when the parameter dialog
		/// is cancelled, when the shape's n_Modif is not 1, or when saving throws.
		/// </summary>
		private int DXFtoDAT(string source, string destination) {
		
			int result = 0;
			int nMessage=0;
			
			// inputDXF is the bare file name, which is then shortened to the configured length
			// below.
			string inputDXF = source.Substring(source.LastIndexOf("\\") + 1);
			string inputDXF_NoExt;

            // Il nome del file DAT è limitato nella lunghezza come configurazione aziendale
            if (inputDXF.Contains(".")){
                  // Only the part before the last dot is cut to LungNomeFile, and the extension is
                  // kept. With a limit of 8, "PANNELLO01.dxf" becomes "PANNELLO.dxf". Names
                  // without a dot are cut as a whole.
                  if (inputDXF.Substring(0,inputDXF.LastIndexOf(".")).Length > _Global.LungNomeFile)
                  {
                         inputDXF_NoExt = inputDXF.Substring(0,inputDXF.LastIndexOf(".")).Substring(0,_Global.LungNomeFile);
                         inputDXF = inputDXF_NoExt + inputDXF.Substring(inputDXF.LastIndexOf("."));
                  }
            }
            else
            {
                  if (inputDXF.Length > _Global.LungNomeFile) inputDXF = inputDXF.Substring(0,_Global.LungNomeFile);
            }

            nMessage = 1085;
            // Message 1085 is shown upper-cased in lbl_WaitPlease. Refresh paints it at once, and
            // the 300 ms sleep keeps it on screen briefly before the converter is created on the
            // UI thread.
            lbl_WaitPlease.Text = _Global.EstraiMsgDaDB(nMessage.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
            lbl_WaitPlease.Visible = true;
            this.Refresh();
            Thread.Sleep(300);

            // Each call replaces _Global.DxfToDat with a new converter built from CFGParameters.
            _Global.DxfToDat = new DLL_DrawSheet.DxfToDat(_Global.CFGParameters);
            
            lbl_WaitPlease.Visible = false;

            DLL_DrawSheet.Sagoma.shape_t tmpDat = _Global.DxfToDat.dxfDatConv(source);
            bool closeDXFwindow = false;

            // The parsed shape first gets zero trims on all four sides and the cut type from
            // dxfTipoTaglio; one of the branches below then applies the final trims.
            _Global.DxfToDat.impostaSagoma(ref tmpDat, 0, 0, 0, 0, Convert.ToDouble(UTILITY_DLL.GetValueFromHashParameter("dxfTipoTaglio", _Global.CFGParameters)));

            // With viewDxfDialog true, the user edits trims and cut type in ParametriDxF, which
            // starts from the shape. OK applies those values and keeps the dialog's viewDialog
            // choice for later files; any other result cancels this file. With it false, dxfTrimL,
            // dxfTrimR, dxfTrimT, dxfTrimB and dxfTipoTaglio come from CFGParameters.
            if (viewDxfDialog)
            {
                ParamDxfDialog = new ParametriDxF(tmpDat, _Global);
                if (ParamDxfDialog.ShowDialog() == DialogResult.OK)
                {
                    _Global.DxfToDat.impostaSagoma(ref tmpDat, ParamDxfDialog.dxfTrimL, ParamDxfDialog.dxfTrimR, ParamDxfDialog.dxfTrimT, ParamDxfDialog.dxfTrimB, ParamDxfDialog.dxfTipoTaglio);
                    viewDxfDialog = ParamDxfDialog.viewDialog;
                }
                else closeDXFwindow = true;
            }
            else _Global.DxfToDat.impostaSagoma(ref tmpDat, Convert.ToDouble(UTILITY_DLL.GetValueFromHashParameter("dxfTrimL", _Global.CFGParameters)), Convert.ToDouble(UTILITY_DLL.GetValueFromHashParameter("dxfTrimR", _Global.CFGParameters)), Convert.ToDouble(UTILITY_DLL.GetValueFromHashParameter("dxfTrimT", _Global.CFGParameters)), Convert.ToDouble(UTILITY_DLL.GetValueFromHashParameter("dxfTrimB", _Global.CFGParameters)), Convert.ToDouble(UTILITY_DLL.GetValueFromHashParameter("dxfTipoTaglio", _Global.CFGParameters)));
            
            // Saving needs both a confirmed dialog and n_Modif equal to 1 on the converted shape;
            // otherwise the file is reported as -1.
            if (!closeDXFwindow && tmpDat.n_Modif == 1)
            {
				
				try {

                    // The target name is the upper-cased file name with ".DXF" replaced by ".DAT",
                    // e.g. "PANNELLO.dxf" checks for "PANNELLO.DAT" in destination.
                    if (File.Exists(destination + "\\" + inputDXF.ToUpper().Replace(".DXF", ".DAT")) && OverwriteConfirmation) {
					
						nMessage = 1012;
						if (MessageDialog.Show(_Global.EstraiMsgDaDB(nMessage.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " (" + destination + "\\" + inputDXF.ToUpper().Replace(".DXF", ".DAT") + ")", DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_YES_NO, _Global.CurrentLanguage) == System.Windows.Forms.DialogResult.Yes) {

                            // On Yes the old DAT is removed first; saveSagAsc then writes the new
                            // shape.
                            File.Delete(destination + "\\" + inputDXF.ToUpper().Replace(".DXF", ".DAT"));
                            closeDXFwindow = false;

						} else {

							closeDXFwindow = true;
							result = 1;
						}
					}
					
					if (!closeDXFwindow) {
						// s_Filename is set to two backslashes followed by the shortened name,
						// which still has its original case and its .dxf extension. saveSagAsc
						// then writes the shape into destination.
						tmpDat.s_Filename = "\\\\" + inputDXF;
						_Global.DxfToDat.saveSagAsc(tmpDat, destination);
					}

				} catch {
				
					// Any exception while checking, deleting or saving reports the file as -1.
					result = -1;
				
				}

			} else {
				result = -1;
			}

			return result;
		
		}

		/// <summary>
		/// Copies one optimization file into directoryDestinazione, then copies each shape it lists
		/// from the source DAT folder to the destination DAT folder; a shape that exists only as a
		/// DXF is converted first. Returns 0 on success, 1 when an overwrite is refused, -1 when
		/// the optimization copy throws, and -2 when any shape copy fails.
		/// </summary>
		private int importOPTIM(string source) {
		
			int result = 0;
			int hashValue=0;
			string nameFiledat = "";
			string nameFiledxf = "";
			string directoryDestinazioneDat = "";
            string directoryOrigineDat = "";
			// directoryOptimization is the file's folder and fileOpt its name with the leading
			// backslash, e.g. "E:\OPT\JOB.opt" gives "E:\OPT" and "\JOB.opt".
			string directoryOptimization = source.Substring(0, source.LastIndexOf("\\"));
			string fileOpt = source.Substring(source.LastIndexOf("\\"));
            bool copyError = false;
			
			try {

				bool copyOpt = true;
				// Any answer to message 1012 other than Yes skips the copy and gives 1, which also
				// skips all shape handling below.
				if (OverwriteConfirmation && File.Exists(directoryDestinazione + fileOpt)) {
					
					hashValue = 1012;
					if (MessageDialog.Show(_Global.EstraiMsgDaDB(hashValue.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " (" + directoryDestinazione + fileOpt + ")", DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_YES_NO, _Global.CurrentLanguage) != System.Windows.Forms.DialogResult.Yes) {
							
						copyOpt = false;
						
					}
				}

				if (copyOpt) {
                    if (rb_ARCHIVEdestination.Checked)
                    {
                        if (!System.IO.Directory.Exists(directoryDestinazione)) System.IO.Directory.CreateDirectory(directoryDestinazione);
                    }
                    File.Copy(source, directoryDestinazione + fileOpt, true);
				}
				else result = 1;

			} catch (Exception ex) {

				result = -1;
				this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                             	
				MessageDialog.Show(ex.Message.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_OK, _Global.CurrentLanguage);
                
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			}
			
			// Shapes are handled only after the optimization itself was copied.
			if (result == 0) {
			
				// Picks the source and destination DAT folders. With USB or floppy on either side,
				// both are derived from the optimization folders, e.g. "E:\OPT" maps to "E:\DAT";
				// a destination on C: or X: uses pathDat instead.
				if (rb_USBsource.Checked || rb_USBdestination.Checked || rb_FLOPPYsource.Checked || rb_FLOPPYdestination.Checked) {
					
					if (directoryDestinazione.ToUpper().Contains("C:\\") || directoryDestinazione.ToUpper().Contains("X:\\")) directoryDestinazioneDat = UTILITY_DLL.GetValueFromHashParameter("pathDat", _Global.CFGParameters);
					else directoryDestinazioneDat = directoryDestinazione.ToUpper().Replace("OPT", "DAT");
					directoryOrigineDat = directoryOptimization.ToUpper().Replace("OPT", "DAT");

				} else if (rb_HDdestination.Checked) {
					
					// For a local-disk destination, shapes go to _Global.pathDAT. They come from
					// the archive shape folder or the network shape folder, or from
					// directorySorgente itself for any other source.
					directoryDestinazioneDat = _Global.pathDAT;
					if (rb_ARCHIVEsource.Checked)
						directoryOrigineDat = UTILITY_DLL.GetValueFromHashParameter("pathArchSag", _Global.CFGParameters);
					else
                        if (rb_NETsource.Checked)
                            directoryOrigineDat = UTILITY_DLL.GetValueFromHashParameter("pathDatNet", _Global.CFGParameters).ToString();
                        else
                            directoryOrigineDat = directorySorgente;
				
				} else if (rb_HDsource.Checked) {

					// For a local-disk source, shapes come from _Global.pathDAT and go to the
					// archive folder, the network shape folder, or directoryDestinazione.
					directoryOrigineDat = _Global.pathDAT;
                    if (rb_ARCHIVEdestination.Checked)
                        directoryDestinazioneDat = UTILITY_DLL.GetValueFromHashParameter("pathArchSag", _Global.CFGParameters);
                    else
                        if (rb_NETdestination.Checked)
                            directoryDestinazioneDat = UTILITY_DLL.GetValueFromHashParameter("pathDatNet", _Global.CFGParameters).ToString();
                        else
                            directoryDestinazioneDat = directoryDestinazione;
				}

                // creazione directory di destinazione dat se non esiste
                if (rb_ARCHIVEdestination.Checked)
                {
                    if (!System.IO.Directory.Exists(directoryDestinazioneDat)) System.IO.Directory.CreateDirectory(directoryDestinazioneDat);
                }

                // Se i path Origine e Destinazione coincidono posso utilizzare la funzione di ElencaSagomexImpExp
                // se l'ottimizzazione è di rete o archivio le sagome vanno lette dalla loro directory
                ArrayList optList;
                // USB and browsed sources list the shapes straight from the optimization file.
                if ((rb_USBsource.Checked) || (rb_SelectSourceFolder.Checked))
                    optList = _Global.paintDll.ElencaSagomexImpExp(source);
                else
                    if ((rb_NETsource.Checked) || (rb_ARCHIVEsource.Checked))
                    {
                        // When the network or archive optimization folder is already the DAT
                        // folder, the list can be read in place.
                        if (directoryOptimization.ToUpper() == directoryOrigineDat.ToUpper())
                            optList = _Global.paintDll.ElencaSagomexImpExp(source);
                        else
                        {
                            bool merged = false;
                            try
                            {
                                // Otherwise the DAT files are merged into the optimization folder
                                // only for the listing. The folder is backed up into a temp
                                // subfolder, which is recreated empty first, and the DAT files are
                                // copied in. The list is read, then the folder is emptied and the
                                // backup copied back.
                                string Dir = directoryOptimization + "\\" + "temp";
                                if (System.IO.Directory.Exists(Dir)) System.IO.Directory.Delete(Dir, true);
                                
                                System.IO.Directory.CreateDirectory(Dir);
                                DirectoryInfo tempdirectory = new DirectoryInfo(Dir);

                                DirectoryInfo stemMyDir = new DirectoryInfo(directoryOptimization);
                                DirectoryInfo stemMyDir1 = new DirectoryInfo(directoryOrigineDat);

                                
                                _Global.CopiaFile(stemMyDir,tempdirectory);
                                merged = true;

                                _Global.CopiaFile(stemMyDir1,stemMyDir);
                                optList = _Global.paintDll.ElencaSagomexImpExp(source);
                                
                                // This empties the job folder, so the restore on the next lines
                                // must run; if anything throws once the backup is complete, the
                                // catch restores the job folder from it.
                                _Global.CancellaTuttiFile(stemMyDir);
                                
                                _Global.CopiaFile(tempdirectory,stemMyDir);
                                merged = false;

                                System.IO.Directory.Delete(Dir,true);
                            }
                            catch (Exception)
                            {
                                // merged is true only between a finished backup and a finished
                                // restore, so the catch restores the folder only when temp holds a
                                // full copy. The listing is then repeated on the unmerged folder.
                                if (merged)
                                {
                                    DirectoryInfo jobDirectory = new DirectoryInfo(directoryOptimization);
                                    _Global.CancellaTuttiFile(jobDirectory);
                                    _Global.CopiaFile(new DirectoryInfo(directoryOptimization + "\\" + "temp"), jobDirectory);
                                    System.IO.Directory.Delete(directoryOptimization + "\\" + "temp", true);
                                }
                                optList = _Global.paintDll.ElencaSagomexImpExp(source);
                            }
                        
                        }
                            
                    }
					
                    else
                    { 
                        // Local-disk sources list the shapes from the same file name under
                        // _Global.pathOPT instead of source.
                        optList = _Global.paintDll.ElencaSagomexImpExp(_Global.pathOPT + fileOpt);
                    }
                  
                   
                  if (optList.Count > 0) {
			
					// DxfToDat is rebuilt here as well; DXFtoDAT replaces it again for each file.
					_Global.DxfToDat = new DLL_DrawSheet.DxfToDat(_Global.CFGParameters);

					foreach (string saga in optList) {

						nameFiledat = "\\" + saga + ".dat";
						nameFiledxf = "\\" + saga + ".dxf";
					
						// When a shape's DAT is missing but its DXF exists, the DXF is converted
						// into the source DAT folder itself, so that the copy below can find the
						// DAT there.
						if (!File.Exists(directoryOrigineDat + nameFiledat)) {
						
							if (File.Exists(directoryOrigineDat + nameFiledxf)) {
							
								if (DXFtoDAT(directoryOrigineDat + nameFiledxf, directoryOrigineDat) != 0)
									nameFiledat = "\\" + saga + ".dat";
							}
						}

                        // verifica presenza file DAT in directory destinazione
                        bool TestOk = true;
                        // A No to message 1012 skips this shape with result 1, but the loop
                        // continues with the remaining shapes.
                        if (File.Exists(directoryDestinazioneDat + nameFiledat) && OverwriteConfirmation)
                        {
                            hashValue = 1012;
                          
                            if (MessageDialog.Show(_Global.EstraiMsgDaDB(hashValue.ToString(),
                                _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " (" + directoryDestinazioneDat + nameFiledat + ")",
                                DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_YES_NO, _Global.CurrentLanguage) == System.Windows.Forms.DialogResult.No)
                            {
                                TestOk = false;
                            }
                        }
                        
                        if (TestOk)
                        {
                            try
                            {
                                // Copy failures are shown and recorded in copyError, which turns
                                // the final result into -2 once all shapes have been tried.
                                File.Copy(directoryOrigineDat + nameFiledat, directoryDestinazioneDat + nameFiledat, true);
                                
                                if (DeleteSource) File.Delete(directoryOrigineDat + nameFiledat);
                                
                            }
                            catch (Exception ex)
                            {
                                MessageDialog.Show(ex.Message.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BTN_OK, _Global.CurrentLanguage);
                                
                                copyError = true;
                                
                            }

                        }
                        else 
                            result = 1;

					}

				}
			}

            if (copyError) result = -2;
            // The optimization source is deleted only after every step succeeded. With
            // DeleteSource set, its shapes were already deleted one by one.
            if (result == 0 && DeleteSource) File.Delete(source);
			
			return result;
		
		}

		/// <summary>
		/// Sets fileType from the checked type radio and recomputes both folders; the new fileType
		/// must be set before checkSource and checkDestination run, since they choose OPT or DAT
		/// paths from it.
		/// </summary>
		private void rb_FileType_Click(object sender, System.EventArgs e) {
			
			rb_HDsource.Enabled=true;

			if (rb_OPT.Checked)
				fileType=SelectFiles.FileType.OPTIMIZATIONS;
        
			else if (rb_DAT.Checked)
				fileType=SelectFiles.FileType.SHAPES;
			
			else if(rb_PRG.Checked) {
                // PRG starts from USB to the local disk. The radios are checked, the source is the
                // first removable drive other than A: or B: (empty if none), and the destination
                // is pathOpt. Setting Checked does not raise Click, so rbSource and rbDestination
                // keep the radios last clicked.
                rb_HDdestination.Checked = true;
			    rb_USBsource.Checked = true;
               
			    DriveInfo[] alldrives = DriveInfo.GetDrives();
			    directorySorgente="";
			    foreach(DriveInfo d in alldrives) {
				
				    if (d.DriveType == DriveType.Removable && (!d.Name.Contains("A:") && !d.Name.Contains("B:"))) {
					
					    directorySorgente=d.RootDirectory.ToString();
					    break;

				    }
			       
			    }
                
                directoryDestinazione = UTILITY_DLL.GetValueFromHashParameter("pathOpt", _Global.CFGParameters).ToString();
			    fileType = SelectFiles.FileType.PRG;
			}

			//aggiorno TXT label resoconto e imposto le variabili dei flussi
			checkSource();
			checkDestination();

		}

		/// <summary>
		/// Records the clicked source radio. Browsing for a source folder forces the local-disk
		/// destination and disables the other destination choices. Any other source re-enables the
		/// archive, floppy, network and browse destinations and recomputes both folders.
		/// </summary>
		private void rb_Source_Click(object sender, System.EventArgs e) {
			
			this.rbSource = (System.Windows.Forms.RadioButton)sender;
            
            if (this.rbSource.Name.Replace("rb_","")=="SelectSourceFolder") {

				// Both branches start the browser at pathInpExp. If the browser is cancelled,
				// directorySorgente stays at that path and no radio or label changes.
				if (fileType==0 || this.fileType == SelectFiles.FileType.PRG) directorySorgente=UTILITY_DLL.GetValueFromHashParameter("pathInpExp", _Global.CFGParameters).ToString();
				else directorySorgente=UTILITY_DLL.GetValueFromHashParameter("pathInpExp", _Global.CFGParameters).ToString();

				System.Windows.Forms.FolderBrowserDialog fb = new System.Windows.Forms.FolderBrowserDialog();
				fb.SelectedPath = directorySorgente;
				if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				
					directorySorgente = fb.SelectedPath;

					rbDestination=rb_HDdestination;
					rb_HDdestination.Checked = true;
					// The forced destination is pathOpt for the zero fileType or PRG, and pathDat
					// otherwise.
					if (fileType==0 || this.fileType == SelectFiles.FileType.PRG) directoryDestinazione=UTILITY_DLL.GetValueFromHashParameter("pathOpt", _Global.CFGParameters).ToString();
					else directoryDestinazione=UTILITY_DLL.GetValueFromHashParameter("pathDat", _Global.CFGParameters).ToString();

					// These stay disabled until another source radio is clicked; that branch
					// re-enables all of them except rb_USBdestination.
					rb_ARCHIVEdestination.Enabled = false;
					rb_FLOPPYdestination.Enabled = false;
					rb_NETdestination.Enabled = false;
					rb_SelectDestinationFolder.Enabled = false;
					rb_USBdestination.Enabled = false;
					
					lbl_S2.Text = directorySorgente;
					lbl_D2.Text = directoryDestinazione;
				}
			} else {
				
				rb_ARCHIVEdestination.Enabled = true;
				rb_FLOPPYdestination.Enabled = true;
				rb_NETdestination.Enabled = true;
				rb_SelectDestinationFolder.Enabled = true;

				checkSource();
				checkDestination();
			}
		}

		/// <summary>
		/// Destination counterpart of rb_Source_Click. Browsing forces the local-disk source
		/// (pathOpt or pathDat) and disables the other sources. Any other choice re-enables them
		/// except USB, and runs checkDestination before checkSource so the destination's clash rule
		/// is applied first.
		/// </summary>
		private void rb_Destination_Click(object sender, System.EventArgs e) {

			rbDestination = (System.Windows.Forms.RadioButton)sender;

            if (this.rbDestination.Name.Replace("rb_", "") == "SelectDestinationFolder")
            {

				// Both branches start the browser at pathInpExp; cancelling leaves
				// directoryDestinazione at that path with radios and labels unchanged.
				if (fileType==0 || this.fileType == SelectFiles.FileType.PRG) directoryDestinazione=UTILITY_DLL.GetValueFromHashParameter("pathInpExp", _Global.CFGParameters).ToString();
				else directoryDestinazione=UTILITY_DLL.GetValueFromHashParameter("pathInpExp", _Global.CFGParameters).ToString();

				System.Windows.Forms.FolderBrowserDialog fb = new System.Windows.Forms.FolderBrowserDialog();
				fb.SelectedPath = directoryDestinazione;
				if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				
					directoryDestinazione = fb.SelectedPath;

					rb_HDsource.Checked = true;
					rbSource = rb_HDsource;
					if (fileType==0 || this.fileType == SelectFiles.FileType.PRG) directorySorgente=UTILITY_DLL.GetValueFromHashParameter("pathOpt", _Global.CFGParameters).ToString();
					else directorySorgente=UTILITY_DLL.GetValueFromHashParameter("pathDat", _Global.CFGParameters).ToString();

					rb_ARCHIVEsource.Enabled = false;
					rb_FLOPPYsource.Enabled = false;
					rb_NETsource.Enabled = false;
					rb_SelectSourceFolder.Enabled = false;
					rb_USBsource.Enabled = false;

					lbl_S2.Text = directorySorgente;
					lbl_D2.Text = directoryDestinazione;
				}
			} else {
				
				rb_ARCHIVEsource.Enabled = true;
				rb_FLOPPYsource.Enabled = true;
				rb_NETsource.Enabled = true;
				rb_SelectSourceFolder.Enabled = true;
				
				checkDestination();
				checkSource();
			}
		}

		/// <summary>
		/// Sets directorySorgente from the radio in rbSource and shows it in lbl_S2. If the
		/// matching destination is already checked, the destination moves (an HD source to USB, any
		/// other clash to HD) through both rbDestination and its Checked state, so the two sides do
		/// not name the same medium. directoryDestinazione is not recomputed here, so
		/// checkDestination has to run afterwards.
		/// </summary>
		private void checkSource() {
			string RBname=this.rbSource.Name.Replace("rb_","");
			
             switch (RBname){
                case "HDsource":
                   if (rb_HDdestination.Checked) {
                       rbDestination = rb_USBdestination;
                       rb_USBdestination.Checked = true;
                   }

                   // OPT paths serve the zero fileType and PRG, and DAT paths serve every other
                   // type.
                   if (fileType==0 || this.fileType == SelectFiles.FileType.PRG) directorySorgente=UTILITY_DLL.GetValueFromHashParameter("pathOpt", _Global.CFGParameters).ToString();
                   else directorySorgente=UTILITY_DLL.GetValueFromHashParameter("pathDat", _Global.CFGParameters).ToString();
                break;

                case "FLOPPYsource":
				
                    if (rb_FLOPPYdestination.Checked) {
                        rbDestination = rb_HDdestination;
                        rb_HDdestination.Checked = true;
                    }
                    // Floppy is always the fixed root A:\.
                    directorySorgente="A:\\";
                break;
                
                case "USBsource":

                    if (rb_USBdestination.Checked) {
                        rbDestination = rb_HDdestination;
                        rb_HDdestination.Checked = true;
                    }
                    // USB is the first removable drive whose name is not A: or B:. With none
                    // present the folder is empty, which btn_Click then rejects with message 1009.
                    DriveInfo[] alldrives = DriveInfo.GetDrives();
                    directorySorgente="";
                    foreach(DriveInfo d in alldrives) {
                        if (d.DriveType == DriveType.Removable && (!d.Name.Contains("A:") && !d.Name.Contains("B:"))) {
                            directorySorgente=d.RootDirectory.ToString();
                            break;
                        }
                    }

                break;
                
                case "NETsource":
                
                    if (rb_NETdestination.Checked) {
                        rbDestination = rb_HDdestination;
                        rb_HDdestination.Checked = true;
                    }
                    if (fileType==0 || this.fileType == SelectFiles.FileType.PRG) directorySorgente=UTILITY_DLL.GetValueFromHashParameter("pathOptNet", _Global.CFGParameters).ToString();
				    else directorySorgente=UTILITY_DLL.GetValueFromHashParameter("pathDatNet", _Global.CFGParameters).ToString();

                break;
                
                case "ARCHIVEsource":
                
                    if (rb_ARCHIVEdestination.Checked) {
                        rbDestination = rb_HDdestination;
                        rb_HDdestination.Checked = true;
                    }
                   if (fileType==0 || this.fileType == SelectFiles.FileType.PRG) directorySorgente=UTILITY_DLL.GetValueFromHashParameter("pathArchOpt", _Global.CFGParameters).ToString();
                   else directorySorgente=UTILITY_DLL.GetValueFromHashParameter("pathArchSag", _Global.CFGParameters).ToString();

                break;

				}
            
            // A browsed source has no case in the switch, so directorySorgente keeps the folder
            // picked in the browser.
            lbl_S2.Text = directorySorgente;
        }

		/// <summary>
		/// Sets directoryDestinazione from rbDestination and shows it in lbl_D2. A clashing source
		/// moves the same way: an HD destination moves the source to USB, and any other clash moves
		/// it to HD. directorySorgente is not recomputed here.
		/// </summary>
		private void checkDestination()
        {

			string RBname=this.rbDestination.Name.Replace("rb_","");

			switch (RBname){

				case "HDdestination":

					if (rb_HDsource.Checked) {
						rb_USBsource.Checked = true; 
						rbSource = rb_USBsource;
					}
					
					if (fileType==0 || this.fileType == SelectFiles.FileType.PRG) directoryDestinazione=UTILITY_DLL.GetValueFromHashParameter("pathOpt", _Global.CFGParameters).ToString();
					else directoryDestinazione=UTILITY_DLL.GetValueFromHashParameter("pathDat", _Global.CFGParameters).ToString();

				break;

				case "FLOPPYdestination":
				
					if (rb_FLOPPYsource.Checked) {
						rb_HDsource.Checked = true;
						rbSource = rb_HDsource;
					}
					
					directoryDestinazione="A:\\";

				break;
				
				case "USBdestination":

					if (rb_USBsource.Checked) {
						rb_HDsource.Checked = true; 
						rbSource = rb_HDsource;
					}

                    DriveInfo[] alldrives = DriveInfo.GetDrives();
                    directoryDestinazione="";
                    foreach(DriveInfo d in alldrives) {
                        if (d.DriveType == DriveType.Removable && (!d.Name.Contains("A:") && !d.Name.Contains("B:"))) {
                            directoryDestinazione=d.RootDirectory.ToString();
                            break;
                        }
                    }


				break;
				
				case "NETdestination":
				
					if (rb_NETsource.Checked) {
						rb_HDsource.Checked = true; 
						rbSource = rb_HDsource;
					}

					// Only OPTIMIZATIONS selects pathOptNet; every other type, PRG included, uses
					// pathDatNet.
					if (fileType==SelectFiles.FileType.OPTIMIZATIONS)
						directoryDestinazione=UTILITY_DLL.GetValueFromHashParameter("pathOptNet", _Global.CFGParameters).ToString();
					else
						directoryDestinazione=UTILITY_DLL.GetValueFromHashParameter("pathDatNet", _Global.CFGParameters).ToString();

				break;
				
				case "ARCHIVEdestination":
				
					if (rb_ARCHIVEsource.Checked) {
						rb_HDsource.Checked = true; 
						rbSource = rb_HDsource;
					}
					
					// An archive destination uses pathArchOpt for OPTIMIZATIONS and PRG, and
					// pathArchSag for any other type.
					if (fileType==SelectFiles.FileType.OPTIMIZATIONS)
						directoryDestinazione=UTILITY_DLL.GetValueFromHashParameter("pathArchOpt", _Global.CFGParameters).ToString();
                  else
                    if (fileType == SelectFiles.FileType.PRG)
                      directoryDestinazione = UTILITY_DLL.GetValueFromHashParameter("pathArchOpt", _Global.CFGParameters).ToString();
				else
						directoryDestinazione=UTILITY_DLL.GetValueFromHashParameter("pathArchSag", _Global.CFGParameters).ToString();

				break;
				
			}

			lbl_D2.Text = directoryDestinazione;
		}

		#endregion
		
		#region CONSTRUCTOR AND DESTRUCTOR

		/// <summary>
		/// The UI culture is set to the current language before InitializeComponent, so
		/// ApplyResources loads the texts and layout for that culture.
		/// </summary>
		public CopiaFiles(DLL_GLOBAL.Global _Glob) {

			_Global = _Glob; 

			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
			InitializeComponent();
			
			// Seeds the radios read by checkSource and checkDestination, which CopiaFiles_Load
			// calls before any click. The designer checks rb_HDsource and rb_USBdestination, and
			// the calls in Load turn that into a USB source and a local-disk destination.
			rbSource = rb_USBsource;
			rbDestination = rb_HDdestination;

			// USB radios are enabled here only when _Global reports a USB device; otherwise they
			// keep the state set from the resources.
			if (_Global.USBPresente) {
				
                rb_USBsource.Enabled = true;
				rb_USBdestination.Enabled = true;
				
			}
		}

		#endregion
		
		#region EDT

		/// <summary>
		/// checkSource runs while fileType still has its zero value, which the USB source seeded in
		/// the constructor does not depend on. fileType is set to OPTIMIZATIONS before
		/// checkDestination picks the destination path.
		/// </summary>
		private void CopiaFiles_Load(object sender, System.EventArgs e) {
			
			checkSource();
			fileType = SelectFiles.FileType.OPTIMIZATIONS;
			checkDestination();
			checkMode();

			if (_Global.FunzLannedexSelez)
				btn_ImpGlaver.Visible = true;
			else
				btn_ImpGlaver.Visible = false;

			if (_Global.NOFloppy)
			{
				rb_FLOPPYsource.Visible = false;
				rb_FLOPPYdestination.Visible = false;
			}

		}

		/// <summary>
		/// Copies both check boxes into DeleteSource and OverwriteConfirmation. The import methods
		/// read only these fields, so the boxes take effect through this call at Load and on every
		/// click.
		/// </summary>
		private void checkMode() {
			
			DeleteSource = ck_DeleteSource.Checked;
			OverwriteConfirmation = ck_OverwriteConfirmation.Checked;
		
		}

		private void ck_Mode_Click(object sender, System.EventArgs e) {

			checkMode();

		}		

		#endregion

        /// <summary>
        /// Opens the converter as a modal dialog; the button is visible only when FunzLannedexSelez
        /// is set at Load.
        /// </summary>
        private void btn_ImpGlaver_Click(object sender, EventArgs e)
        {
            _LannedexConv = new LannedexConv(_Global);
            _LannedexConv.ShowDialog();
        }

        /// <summary>
        /// The four folder labels are shown only when DebugCiclo is set; lbl_S2 and lbl_D2 are
        /// updated by checkSource, checkDestination and the browse handlers either way.
        /// </summary>
        private void CopiaFiles_Shown(object sender, EventArgs e)
        {
            if (_Global.DebugCiclo)
            {
                this.lbl_D1.Visible = true;
                this.lbl_D2.Visible = true;
                this.lbl_S1.Visible = true;
                this.lbl_S2.Visible = true;
            }
            else
            {
                this.lbl_D1.Visible = false;
                this.lbl_D2.Visible = false;
                this.lbl_S1.Visible = false;
                this.lbl_S2.Visible = false;
            }
        }
	}
}
