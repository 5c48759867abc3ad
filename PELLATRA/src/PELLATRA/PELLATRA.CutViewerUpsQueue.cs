/*
 * Helpers of the main form that hand a cutting plan to Cut Viewer, restore the dual-line plan from
 * its backup, turn UPS status flags into a wait dialog and an automatic shutdown, and step through
 * a QUEUE database table of plans, plates and repetitions. They share state through _Global:
 * currBlock, CFGParameters, the Message list the GUI consumes, and the datiT cutting data. They
 * also share the form's _WaitDialog and timerJMWaitOpt. CercaNuoviOptxJM switches that timer on
 * when no remote program is found, and its Tick handler calls CercaNuoviOptxJM again until an
 * import succeeds. BloccaModificheDB must be called with true before it is called with false,
 * because the second call compares against the values stored by the first.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;
namespace PELLATRA
{
	/// <summary>
	/// Summary description for PELLATRA.
	/// </summary>
	public partial class PELLATRA : System.Windows.Forms.Form
	{
		private void InviaDatiAlCutViewer()
		{
			//debuglog
			if(_Global.InviaSchemaTaglioaCV())
			{
				// Each message is written twice: to the main log only when DebugCiclo is set, and
				// to the extra log always. A currBlock of zero or less is reported as block 1.
				if(_Global.DebugCiclo)
					_LOG.addLog("Cutviewer Info : OPT File < "+_Global.CutViewerPathOpt+ @"\" + DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt",_Global.CFGParameters) +"> Block Nr. : "+(_Global.currBlock>0?_Global.currBlock.ToString():"1"));
				_LOG.addLogExtra("Cutviewer Info : OPT File < "+_Global.CutViewerPathOpt+ @"\" + DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt",_Global.CFGParameters) +"> Block Nr. : "+(_Global.currBlock>0?_Global.currBlock.ToString():"1"));

				// The sync file is tried only after the OPT file was sent. Its result only chooses
				// which log line is written.
				if(_Global.InviaSyncFileaCV())
				{
					if(_Global.DebugCiclo)
						_LOG.addLog("Cutviewer Info : SYNC File < "+_Global.CutViewerPathOpt+ @"\" + _Global.CutViewerSyncFileName+">");
					_LOG.addLogExtra("Cutviewer Info : SYNC File < "+_Global.CutViewerPathOpt+ @"\" + _Global.CutViewerSyncFileName+">");
				}
				else
				{
					if(_Global.DebugCiclo)
						_LOG.addLog("Cutviewer Info : SYNC File NOT SENT < "+_Global.CutViewerPathOpt+ @"\" + _Global.CutViewerSyncFileName+">");
					_LOG.addLogExtra("Cutviewer Info : SYNC File NOT SENT < "+_Global.CutViewerPathOpt+ @"\" + _Global.CutViewerSyncFileName+">");
				}
			}
			else
			{
				// When the OPT file is not sent, no sync file is attempted.
				if(_Global.DebugCiclo)
					_LOG.addLog("Cutviewer Info : OPT File NOT SENT < "+_Global.CutViewerPathOpt+ @"\" + DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt",_Global.CFGParameters)+">");
				_LOG.addLogExtra("Cutviewer Info : OPT File NOT SENT < "+_Global.CutViewerPathOpt+ @"\" + DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt",_Global.CFGParameters)+">");
			}
		}
		private void DualLineRecuperaOPT()
		{
			// File.Copy below is called without overwrite and throws if the destination exists, so
			// the current dual-line file is deleted first. File.Delete does not throw when the
			// file is already missing.
			System.IO.File.Delete(_Global.DualLine_FileOptCorrente);
			// The backup path is built as pathOpt + "\DualLine-TMP.bak", so pathOpt is expected to
			// have no trailing backslash.
			System.IO.File.Copy(@DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\DualLine-TMP.bak", _Global.DualLine_FileOptCorrente);

			// Before the restored plan is applied, the drawing is cleared and the editor is reset
			// to block 1, first cell, cut index 0, with nothing marked as modified.
			_Global.paintDll.ClearLastra(@DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\EDIT.OPT");
			_Global.currBlock						= 1;
			_Global.infoDGV.cellAddr				= new Point(0, 0);
			_Global.infoDGV.cellValue				= 0;
			_Global.infoDGV.indexCut				= 0;
			_Global.CaricaDatiTaglio();
			_EDITOR.set_dgvEdit();
			_SHEET.refreshSheet();
			_Global.datiT.n_Modified				= 0;
			// gestioneSalvataggi runs while currBlock is still 1. The dual-line block is restored
			// only after it.
			gestioneSalvataggi();
			// The schema is saved pointing at the restored file with the block that was being cut,
			// and getTagli then reads that same file and block.
			_Global.currBlock=_Global.DualLine_BloccoCorrente;
			_Global.saveSchema(_Global.DualLine_FileOptCorrente, false, false);
			_INFO.fileOpened						= DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
			// If the restored plan cannot be read, all state is reset to an empty EDIT.OPT and the
			// table is sized from DimXTavolo/DimYTavolo.
			if(!_EDITOR.getTagli(_Global.currBlock, _Global.DualLine_FileOptCorrente, true) )
			{
				// Message 1014 is also used below for a plate larger than the table.
				int nMess = 1014;
				DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.STATE_ERROR, _Global.CurrentLanguage);
				_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_OPT_NOT_LOADED);

				_Global.paintDll.ClearLastra(@DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\EDIT.OPT");
				// reset PELLATRA configuration Data
				_Global.currBlock						= 1;
				_Global.infoDGV.cellAddr				= new Point(0, 0);
				_Global.infoDGV.cellValue				= 0;
				_Global.infoDGV.indexCut				= 0;
				_Global.CaricaDatiTaglio();
				// This size comes from the freshly loaded datiT. It is replaced further down by
				// the configured table size.
				_Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim, _Global.datiT.d_YPrim, true);
				_EDITOR.set_dgvEdit();
				_Global.saveSchema(@DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\EDIT.OPT", false, false);
				_INFO.updateInfoLabel();
				_INFO.Clearfields();
				/*refresh SHEET*/
				_SHEET.refreshSheet();
				/*nascondi / mostra dgvBlocks*/
				_TOP_BAR.SelectBlock(false);
				/*abilita / disabilita tasto modifica tagli and lavoromodo*/
				_Global.datiT.n_Modified				= 0;
				// Optimisation mode is reset together with the modified flag, so the reset plan
				// starts unoptimised.
				_Global.datiT.n_OptMode					= 0;
				//pulisco i layer saghe del tavolo.
				_Global.paintDll.ClearLastra(@DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\EDIT.OPT");
				_Global.SetSheetDimension(Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)), Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)), 0, 0);			//setta il tavolo nella paintDll
			}
			else
			{
				// A plan that loads but whose primary sheet exceeds the configured table on either
				// axis only shows error 1014, and none of the refresh steps below run. For
				// example, with a 3210 x 2250 table, a 3300 x 2000 sheet fails on X.
				if(_Global.datiT.d_XPrim > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) || _Global.datiT.d_YPrim > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)))
				{
					int nMess = 1014;
					DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.STATE_ERROR, _Global.CurrentLanguage);
				}
				else
				{
					/*info pezzo SHEET*/
					_INFO.updateInfoLabel();
					/*nascondi / mostra dgvBlocks*/
					if(_Global.datiT.n_NumeroBlocchi>1)
						_TOP_BAR.SelectBlock(true);
					else
						_TOP_BAR.SelectBlock(false);
					/*refresh SHEET*/
					_SHEET.refreshSheet();
					/*abilita / disabilita tasto modifica tagli and lavoromodo*/
					_EDITOR.checkOptim();
					_EDITOR.dgvPos =999;
				}
			}
		}

		/// <summary>
		/// Turns the UPS flags into a message code and keeps at most one wait dialog open for it.
		/// When battery low coincides with mains loss, it starts the shutdown batch.
		/// </summary>
		private void GestioneMsgUPS()
		{
			// "0000" means no alarm. Later checks overwrite it, so a battery alarm beats battery
			// low, which beats mains loss. For example, MainPowerDown=1, BatteryAlarm=0,
			// BatteryLow=1 gives "0109", while BatteryAlarm=1 gives "0108".
			string nMess = "0000";
			if(_Global.MessaggiUPS.MainPowerDown == 0)
			{
				// With mains present, any open dialog is closed and released. If a battery flag is
				// also set, a new dialog is opened again further down.
				if(this._WaitDialog != null)
				{
					_WaitDialog.AbilitaChiusura(false);
					_WaitDialog.Close();
					_WaitDialog = null;
				}
			}
			else
			{
				nMess = "0106";
			}
			if(_Global.MessaggiUPS.BatteryAlarm == 1)
			{
				nMess = "0108";
			}
			else if(_Global.MessaggiUPS.BatteryLow == 1)
			{
				nMess = "0109";
			}

			if(nMess != "0000")
			{
				// An existing dialog is reused and only gets its message replaced, so repeated
				// calls during one alarm do not stack windows.
				if(_WaitDialog == null)
					_WaitDialog = new WaitDiag();

				_WaitDialog.AbilitaMessaggi(100, _Global.EstraiMsgDaDB(nMess, _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
				// Only the mains-loss message lets the user close the dialog. Battery messages
				// keep it locked.
				if(nMess=="0106")//abilitato screensaver e messaggio mancanza alimentazione
				{
					_WaitDialog.AbilitaChiusura(true);
				}
				else
					_WaitDialog.AbilitaChiusura(false);
				// If Show throws, for instance on a form that was already closed, the stored
				// dialog is dropped and a fresh one is configured the same way and shown.
				try
				{
					_WaitDialog.Show();
				}
				catch(Exception ex)
				{
					string str = ex.Message;
					_WaitDialog			= new WaitDiag();
					_WaitDialog.AbilitaMessaggi(100, _Global.EstraiMsgDaDB(nMess, _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
					if(nMess=="0106")//abilitato screensaver e messaggio mancanza alimentazione
					{
						_WaitDialog.AbilitaChiusura(true);
					}
					else
						_WaitDialog.AbilitaChiusura(false);
					_WaitDialog.Show();
				}				
				// Focus goes back to the main form after the modeless dialog appears.
				this.Focus();
				//se battery low e mancanza anche elettrica da rete eseguo comando di spegnimento 
				if(nMess=="0109" && _Global.MessaggiUPS.MainPowerDown == 1)
				{
					//legge bat di spegnimento
					string path = _Global.programPath + @"\shutdown.bat";
					// Reached only when code "0109" coincides with mains loss. Since a battery
					// alarm replaces "0109" with "0108", there is no shutdown while BatteryAlarm
					// is 1.
					_LOG.addLog("Auto ShutDown Utility path: " + path);
					
					// Riavvio is set before the batch starts, and the current dialog is swapped
					// for one that shows the battery text followed by message 1156.
					Riavvio = true;
					_WaitDialog.Close();
					_WaitDialog = null;
					_WaitDialog	= new WaitDiag();
					_WaitDialog.StartPosition	= FormStartPosition.WindowsDefaultLocation;
					int nMess2 = 1156;
					_WaitDialog.AbilitaMessaggi(100, _Global.EstraiMsgDaDB(nMess, _Global.ConfigurazioneScelta, _Global.CurrentLanguage)+"! \n " + _Global.EstraiMsgDaDB(nMess2.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
					_WaitDialog.Show();
					// Process.Start returns without waiting for the batch to finish.
					System.Diagnostics.Process.Start(path);
				}
			}
		}

		/// <summary>
		/// Advances the first QUEUE row by one plate per call. When its last plate is reached, the
		/// row restarts from QUEUEBLANKS and counts one repetition. When its repetitions are used
		/// up, the row is deleted and the next one is loaded. For example, FIRSTPLATE 1, LASTPLATE
		/// 3, BLANKS 1, FIRSTTIME 1 and LASTTIME 2 yields blocks 2, 3, then 1, 2, 3, and then
		/// deletion.
		/// </summary>
		private void GestLavProgrammato()
		{
			bool errCaricamento = false;
			// In single-block mode, repetitions apply to each plate instead of the whole range, so
			// that variant handles the queue.
			if(_Global.SingleBlockIter)
			{
				GestLavProgrammatoSB();
				return;
			}
			// Only the first row is used. On an empty queue nothing changes, including the camera
			// handling at the end.
			System.Data.DataTableReader dataQUEUE = _Global.myDBManager.GetQueryResult("SELECT * FROM QUEUE").CreateDataReader();
			if(dataQUEUE.Read())
			{
				if(_Global.currBlock >= Convert.ToInt32(dataQUEUE["QUEUELASTPLATE"]))
				{
					// Both counters are compared as read. Once FIRSTTIME reaches LASTTIME, the row
					// is finished.
					if(Convert.ToInt32(dataQUEUE["QUEUEFIRSTTIME"]) >= Convert.ToInt32(dataQUEUE["QUEUELASTTIME"]))
					{
						// In mode "4", new remote programs are imported before the finished row is
						// removed.
						if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "4")
						{
							string opt = DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
							CercaNuoviOptxJM();
						}
						_Global.myDBManager.executeQuery("DELETE FROM QUEUE WHERE QUEUEID="+Convert.ToInt32(dataQUEUE["QUEUEID"]));

						// The reader is replaced so that the row after the deleted one becomes the
						// current one.
						dataQUEUE = _Global.myDBManager.GetQueryResult("SELECT * FROM QUEUE").CreateDataReader();
						if(dataQUEUE.Read())
						{
							// A next plan larger than the table on either axis is not loaded. The
							// machine is switched to mode "1", and the GUI is told the file does
							// not exist.
							if(Convert.ToDouble(dataQUEUE["QUEUEDIMX"]) > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimXTavolo",_Global.CFGParameters))
								|| Convert.ToDouble(dataQUEUE["QUEUEDIMy"]) > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)))
							{
								int nMess = 1014;
								DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.STATE_ERROR, _Global.CurrentLanguage);
								_Global.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "1");
								_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_NOT_EXIST);
							}
							else
							{
								_Global.currBlock = Convert.ToInt32(dataQUEUE["QUEUEFIRSTPLATE"]);
								_Global.lastBlockToCut = Convert.ToInt32(dataQUEUE["QUEUELASTPLATE"]);
								_Global.saveSchema(@DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"], false, false);
								_Global.CaricaDatiTaglio((short)_Global.currBlock, @DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"]);
								_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_LOADED);
							}
						}
						else if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "4")
						{
							// With no further plan outside mode "4", the user is warned, the block
							// goes back to 1, and errCaricamento later disables camera loading. In
							// mode "4" nothing happens here.
							int nMess = 1126;
							MessageBox.Show(_Global.EstraiMsgDaDB(nMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							_Global.currBlock = 1;
							_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_LOADED);
							errCaricamento = true;
						}
					}
					else
					{
						// A new repetition restarts at QUEUEBLANKS, and FIRSTPLATE is rewritten to
						// match so that later increments count from there.
						_Global.currBlock = Convert.ToInt32(dataQUEUE["QUEUEBLANKS"]);

						_Global.myDBManager.executeQuery("UPDATE QUEUE SET QUEUEFIRSTPLATE='" + dataQUEUE["QUEUEBLANKS"]+ "' WHERE QUEUEID="+Convert.ToInt32(dataQUEUE["QUEUEID"]));
						_Global.saveSchema(@DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"], false, false);
						_Global.CaricaDatiTaglio((short)_Global.currBlock, @DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"]);
						// The increment uses the FIRSTTIME value read before any update in this
						// call.
						_Global.myDBManager.executeQuery("UPDATE QUEUE SET QUEUEFIRSTTIME='" + (Convert.ToInt32(dataQUEUE["QUEUEFIRSTTIME"])+1)+ "' WHERE QUEUEID="+Convert.ToInt32(dataQUEUE["QUEUEID"]));

						_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_LOADED);
					}
				}
				else
				{
					// Within the range, the stored plate and currBlock advance together by one
					// before the plan is reloaded at the new block.
					_Global.myDBManager.executeQuery("UPDATE QUEUE SET QUEUEFIRSTPLATE='" + (Convert.ToInt32(dataQUEUE["QUEUEFIRSTPLATE"])+1)+ "' WHERE QUEUEID="+Convert.ToInt32(dataQUEUE["QUEUEID"]));

					_Global.currBlock++;

					_Global.saveSchema(@DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"], false, false);
					_Global.CaricaDatiTaglio((short)_Global.currBlock, @DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"]);

					_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_LOADED);
				}

				dataQUEUE.Close();
				// The camera parameters are re-sent when the plan name differs from the last one
				// sent. With the same plan, they are re-sent for every block before the last, and
				// for the last block only when it changes, so repeated calls on the final block
				// send nothing new.
				if (_Global.CaricoDaCoCPAbilitato)
				{
					if (!errCaricamento)
					{
						if (_Global.CoCPFileOptPrec != DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters))
						{
							_Global.CoCPFileOptPrec = DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
							_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_SET_CAMERA_PARAM);
						}
						else
						{
							// mi collego al numero del blocco per un opt già caricato
							if (_Global.currBlock < _Global.datiT.n_NumeroBlocchi)
							{
								_Global.CoCPBloccoPrec = _Global.currBlock;
								_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_SET_CAMERA_PARAM);
							}
							else
							{
								if (_Global.CoCPBloccoPrec != _Global.currBlock)
								{
									_Global.CoCPBloccoPrec = _Global.currBlock;
									_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_SET_CAMERA_PARAM);
								}
							}
						}
					}
					else
					{
						// After a failed load, camera loading is switched off and must be
						// re-enabled elsewhere.
						_Global.CaricoDaCoCPAbilitato = false;
						_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_NOT_EXIST);
					}
				}
			}
		}

		/// <summary>
		/// Single-block variant: each plate is repeated LASTTIME times before moving on. For
		/// example, with LASTTIME 2 and FIRSTTIME 1 on block 1, the first call only raises
		/// FIRSTTIME to 2. The next call resets it to 1 and moves to block 2.
		/// </summary>
		private void GestLavProgrammatoSB()
		{
			
			System.Data.DataTableReader dataQUEUE = _Global.myDBManager.GetQueryResult("SELECT * FROM QUEUE").CreateDataReader();
			if(dataQUEUE.Read())
			{
				if(Convert.ToInt32(dataQUEUE["QUEUEFIRSTTIME"]) >= Convert.ToInt32(dataQUEUE["QUEUELASTTIME"]))
				{
					// The repetition counter is reset before deciding whether to advance or
					// finish, so the next plate or row starts counting at 1.
					string upd = "UPDATE QUEUE SET QUEUEFIRSTTIME = '1' WHERE  QUEUEID=" + Convert.ToInt32(dataQUEUE["QUEUEID"]);
					_Global.myDBManager.executeQuery(upd);

					// Past the last plate the row is deleted and the next row is loaded with the
					// same table-size check. Unlike the multi-block path, this one does not look
					// for remote programs and does not touch camera parameters.
					if(_Global.currBlock >= Convert.ToInt32(dataQUEUE["QUEUELASTPLATE"]))
					{
						_Global.myDBManager.executeQuery("DELETE FROM QUEUE WHERE QUEUEID="+Convert.ToInt32(dataQUEUE["QUEUEID"]));

						dataQUEUE = _Global.myDBManager.GetQueryResult("SELECT * FROM QUEUE").CreateDataReader();
						if(dataQUEUE.Read())
						{
							if(Convert.ToDouble(dataQUEUE["QUEUEDIMX"]) > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimXTavolo",_Global.CFGParameters))
								|| Convert.ToDouble(dataQUEUE["QUEUEDIMy"]) > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)))
							{
								int nMess = 1014;
								DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.STATE_ERROR, _Global.CurrentLanguage);
								_Global.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "1");
								_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_NOT_EXIST);
							}
							else
							{
								_Global.currBlock = Convert.ToInt32(dataQUEUE["QUEUEFIRSTPLATE"]);
								_Global.lastBlockToCut = Convert.ToInt32(dataQUEUE["QUEUELASTPLATE"]);
								_Global.saveSchema(@DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"], false, false);
								_Global.CaricaDatiTaglio((short)_Global.currBlock, @DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"]);
								_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_LOADED);
							}
						}
						else
						{
							if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "4")
							{
								int nMess = 1126;
								MessageBox.Show(_Global.EstraiMsgDaDB(nMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								_Global.currBlock = 1;
								_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_LOADED);
							}
						}
					}
					else
					{
						_Global.myDBManager.executeQuery("UPDATE QUEUE SET QUEUEFIRSTPLATE='" + (Convert.ToInt32(dataQUEUE["QUEUEFIRSTPLATE"])+1).ToString()+ "' WHERE QUEUEID="+Convert.ToInt32(dataQUEUE["QUEUEID"]));

						_Global.currBlock++;

						_Global.saveSchema(@DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"], false, false);
						_Global.CaricaDatiTaglio((short)_Global.currBlock, @DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"]);

						_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_LOADED);
					}
				}
				else
				{
					// A repetition leaves currBlock and the loaded plan unchanged and only records
					// the count, though GA_FILE_LOADED is still posted.
					_Global.myDBManager.executeQuery("UPDATE QUEUE SET QUEUEFIRSTTIME='" + (Convert.ToInt32(dataQUEUE["QUEUEFIRSTTIME"])+1)+ "' WHERE QUEUEID="+Convert.ToInt32(dataQUEUE["QUEUEID"]));

					_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_LOADED);
				}
				dataQUEUE.Close();
			}
		}

		/// <summary>
		/// Creates the program and remote-import objects on first use, then searches for and
		/// imports a remote plan. It returns true on success and turns the polling timer off; on
		/// failure it turns the timer on, so the Tick handler retries.
		/// </summary>
		private bool CercaNuoviOptxJM()
		{
			bool ret = false;
			//ACQUISIZIONE FILE  
			if(_Programma == null)
				_Programma = new Programma(_Global);

			if(_Programma._RemoteProg == null)
				_Programma._RemoteProg = new ConfigurazioneMACCHINA.RemoteProg(_Global.CFGParameters, _Global);

			this._Programma._RemoteProg.TrovaFile();
			if(this._Programma._RemoteProg.ImportaOptProg())
			{
				// The timer is stopped before the program list is reloaded.
				this.timerJMWaitOpt.Enabled = false;
				ret = true;
				this._Programma.CaricaListaOpt();
			}
			else
			{
				this.timerJMWaitOpt.Enabled = true; //non ho trovato file configurazione
				ret = false;
			}
			return ret;
		}
		/// <summary>
		/// For each shape name listed for source, deletes the matching ".dat" file in pathDatJM
		/// when it exists. Every list element must be a string for the foreach cast.
		/// </summary>
		private void CancellaSag(string source)
		{
			System.Collections.ArrayList elencoG = _Global.paintDll.ElencaSagome(source);

			foreach(string nomeSaga in elencoG)
			{
				// The name is appended as "\name.dat", so pathDatJM is expected to have no
				// trailing backslash.
				string nomeFile = "\\" + nomeSaga + ".dat";
				if(System.IO.File.Exists(_Global.pathDatJM + nomeFile))
					System.IO.File.Delete(_Global.pathDatJM + nomeFile);
			}
		}

		/// <summary>
		/// Polling step while waiting for a remote plan. A successful import has already stopped
		/// the timer, and the first queue row is then loaded with the same table-size check used
		/// when advancing the queue.
		/// </summary>
		private void timerJMWaitOpt_Tick(object sender, System.EventArgs e)
		{
			try
			{
				if(CercaNuoviOptxJM())//ho ricevuto nuovo Opt
				{
					System.Data.DataTableReader dataQUEUE = _Global.myDBManager.GetQueryResult("SELECT * FROM QUEUE").CreateDataReader();
					if(dataQUEUE.Read())
					{
						if(Convert.ToDouble(dataQUEUE["QUEUEDIMX"]) > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimXTavolo",_Global.CFGParameters))
							|| Convert.ToDouble(dataQUEUE["QUEUEDIMy"]) > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)))
						{
							int nMess = 1014;
							DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.STATE_ERROR, _Global.CurrentLanguage);
							_Global.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "1");
							_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_NOT_EXIST);
						}
						else
						{
							_Global.currBlock = Convert.ToInt32(dataQUEUE["QUEUEFIRSTPLATE"]);
							_Global.lastBlockToCut = Convert.ToInt32(dataQUEUE["QUEUELASTPLATE"]);
							_Global.saveSchema(@DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"], false, false);
							_Global.CaricaDatiTaglio((short)_Global.currBlock, @DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataQUEUE["QUEUEOPT"]);
							_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGE_TO_GUI_GA_FILE_LOADED);
						}
					}
				}
			}
			catch(Exception)
			{
				// Any exception keeps polling alive by re-enabling the timer.
				this.timerJMWaitOpt.Enabled = true;
			}
		}
		/// <summary>
		/// Doubles single quotes so the value can sit inside a '...' SQL literal, for example a'b
		/// becomes a''b. Null stays null, which concatenates as an empty string.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		/// <summary>
		/// With prima true, stores the grind tool type, bus type and table type. With prima false,
		/// reads them again and writes each changed value's stored original back to the PELLATRA
		/// table for the chosen configuration, logging before and after. Only the database row is
		/// rewritten, not CFGParameters or TipoTav.
		/// </summary>
		private void BloccaModificheDB(bool prima)
		{
			if(prima)
			{
				tipomolaIniz = 	DLL_UTILITY.UTILITY.GetValueFromHashParameter("grindToolType", _Global.CFGParameters);
				tipoBusIniz = 	DLL_UTILITY.UTILITY.GetValueFromHashParameter("RtssBusType", _Global.CFGParameters);
				tipoTavoloIniz =_Global.TipoTav;
			}
			else
			{
				tipomolaFinale = DLL_UTILITY.UTILITY.GetValueFromHashParameter("grindToolType", _Global.CFGParameters);
				tipoBusFinale =	DLL_UTILITY.UTILITY.GetValueFromHashParameter("RtssBusType", _Global.CFGParameters);
				tipoTavoloFinale = _Global.TipoTav;

				// Each of the three values is compared and restored on its own, so one change does
				// not restore the others.
				if(tipomolaIniz!=tipomolaFinale)
				{
					_LOG.addLog("Technical Info : BEFORE --> Grind type = " + tipomolaIniz);
					_LOG.addLog("Technical Info : AFTER --> Grind type (From RTX) = " + tipomolaFinale);
					_Global.myDBManager.executeQuery("UPDATE PELLATRA SET PELLATRAValue = '" + EscapeSql(tipomolaIniz) + "' WHERE PELLATRAConfig = " + _Global.ConfigurazioneScelta+ " AND PELLATRAParam = 'grindToolType'");
					_LOG.addLog("Technical Info : Grind type FORCED TO  " + tipomolaIniz);
				}
				if(tipoBusIniz!=tipoBusFinale)
				{
					_LOG.addLog("Technical Info : BEFORE --> Type Bus Rtss (From RTX) = " + tipoBusIniz);
					_LOG.addLog("Technical Info : AFTER --> Type Bus Rtss = " + tipoBusFinale);
					_Global.myDBManager.executeQuery("UPDATE PELLATRA SET PELLATRAValue = '" + EscapeSql(tipoBusIniz) + "' WHERE PELLATRAConfig = " + _Global.ConfigurazioneScelta+ " AND PELLATRAParam = 'RtssBusType'");
					_LOG.addLog("Technical Info : Type Bus Rtss FORCED TO  " + tipoBusIniz);
				}
				if(tipoTavoloIniz!=tipoTavoloFinale)
				{
					_LOG.addLog("Technical Info : BEFORE --> Table Type (From RTX) = " + tipoTavoloIniz);
					_LOG.addLog("Technical Info : AFTER --> Table Type = " + tipoTavoloFinale);
					_Global.myDBManager.executeQuery("UPDATE PELLATRA SET PELLATRAValue = '" + EscapeSql(tipoTavoloIniz) + "' WHERE PELLATRAConfig = " + _Global.ConfigurazioneScelta+ " AND PELLATRAParam = 'TipoTavolo'");
					_LOG.addLog("Technical Info : Table Type FORCED TO  " + tipoTavoloIniz);
				}
			}
		}
		/// <summary>
		/// Snaps a thickness to the nearest entry of the fixed table. A value exactly halfway goes
		/// to the larger entry, values of 25 or more give 25, and values below 2 give 2. For
		/// example, 7 gives 8, 6.9 gives 6, and 17 gives 19.
		/// </summary>
		private int thickAssignParThick(double thick)
		{
			int res;
			int[] Spessori  = { 2, 3, 4, 5, 6, 8, 10, 12, 15, 19, 25};
			// ThickCount must equal the length of Spessori. Because thick is below the last entry
			// at that point, the loop always finds a larger entry and breaks before running past
			// the end.
			int ThickCount = 11;

			if(thick >= Spessori[ThickCount-1])
				res = ThickCount-1;
			else
			{
				res = 0;
				for(; res < ThickCount; res++)//ciclo
				{
					if(Spessori[res] > thick)//seleziona spessore
					{
						if(res > 0)
						{
							// The midpoint is computed in floating point, for example (15+19)/2.0
							// = 17. The lower entry is chosen only when thick is strictly below
							// that midpoint.
							if( ( Spessori[res-1] + Spessori[res] )/2.0 > thick )//se non supera metà con il precedente spessore
								res = res - 1;
						}
						break;
					}
				}
			}
			return Spessori[res];
		}
	}
}
