/*
 * Handles the main form's language change by rebuilding its panels, and lays them out against the
 * screen size. It also opens the enlarged tool-test, shape-scanner and oscilloscope views, steps
 * between program blocks, and shows or hides a wait dialog by machine state. setLanguage disposes
 * and recreates the top bar, bottom bar and info panel, reloads the editor grid, then calls
 * ResizeContainer. ResizeContainer positions each panel from the ones placed before it, then
 * reopens any enlarged view through zoomSheet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.CodeDom.Compiler;



using TOP_BAR;
using INFO;
using EDITOR;
using SHEET;
using BOTTOM_BAR;
using LOG;



using System.Management;

using DLL_GLOBAL;
using ENUMERAZIONI = DLL_GLOBAL.ENUMERAZIONI;
using CFGManager;
using DLL_DBManager;
using ShapePreview;

namespace PELLATRA
	{
		public partial class PELLATRA : System.Windows.Forms.Form
		{
		        /// <summary>
		        /// The wait cursor covers the whole rebuild. The language is stored globally first
		        /// so that the message lookup and every recreated panel use it.
		        /// </summary>
		        public void setLanguage(string lng) {
				
				this.Cursor = Cursors.WaitCursor;
				_Global.CurrentLanguage = lng;

				// The oscilloscope is closed and cleared here, so ResizeContainer at the end of
				// this method will not reopen it.
				if (_Oscilloscopio != null) {
				  _Oscilloscopio.Close();
				  _Oscilloscopio = null;
				}

				//Lettura dal DB
				//----------------------------------------------------
				int msgId = 1098;
				// Uses the chosen configuration and the language set just above, so it must come
				// after that assignment.
				myDBManager.msgExp = _Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
				//----------------------------------------------------

				//reinizializzazione finestre per cambio lingua
				//INIZIALIZZAZIONE CHIAVETTA PRITENO
					if (_Global.AbilitaFunzPriteno == true)
					{
						// Existing instances are closed before the fields are replaced by new
						// ones.
						if (_GWShapes != null)		_GWShapes.Close();
						if (_OWOptim != null)		_OWOptim.Close();

						_GWShapes	= new PRITENO_SAGOME.GWShapes(_Global);
						_OWOptim	= new VALLEREL.OWOptim(_Global.programPath, DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters), _Global);
                        
						// KEY_PRITENO and the USB key timer are switched on only when the key
						// check passes and both Active flags end up true; a failed check switches
						// both off.
						if (_GWShapes.checkKey() == true)
						{
							_GWShapes.pritenoGW1.Active = true;
							_OWOptim.pritenoOW1.Active = true;
							
							if (_GWShapes.pritenoGW1.Active == true && _OWOptim.pritenoOW1.Active == true)
							{
								_Global.KEY_PRITENO = true;
								timerUsbKey.Enabled = true;
							}
						}
						else
						{
							_Global.KEY_PRITENO = false;
							timerUsbKey.Enabled = false;
						}
					}

				// Each old bar is closed and disposed before its Init method builds the
				// replacement.
				if (_TOP_BAR != null) 
				{
					_TOP_BAR.Close();
					_TOP_BAR.Dispose();
				}
				Init_MenuBar();
				
				if (_BOTTOM_BAR != null) 
				{
					_BOTTOM_BAR.Close();
					_BOTTOM_BAR.Dispose();
				}
				Init_ButtonBar();
				
				// The image is applied to the newly built bottom bar; the PRITENO image takes
				// precedence over the demo choice.
				if (_Global.VersionePRITENO) 
				{
					_BOTTOM_BAR.ChangeImagePriteno();
				} 
				else 
				{
					if (_Global.VersioneDemo) 	_BOTTOM_BAR.ChangeImageDemo(true);
					else 						_BOTTOM_BAR.ChangeImageDemo(false);
				}

				if (_INFO != null) 
				{
					_INFO.Close();
					_INFO.Dispose();
				}
				Init_Info();
				
				// Layout runs last because positions depend on the sizes of the panels just
				// rebuilt.
				Init_dgvEditor();
				ResizeContainer();

				this.Cursor = Cursors.Default;
			}

			/// <summary>
			/// Order matters: the bottom bar is anchored at the screen bottom, the editor is
			/// stacked above it, and the log sits to the editor's right. Info runs down the right
			/// side, and the sheet fills the space left of info. Example: bounds height 1024 and
			/// bottom bar height 60 give Y 964; an editor 200 high then sits at Y 764.
			/// </summary>
			private void ResizeContainer()
			{
				expander.Expand();

				if (_TOP_BAR != null)
				{
					_TOP_BAR.MaximumSize = new Size(this.getDimesion.Width, _TOP_BAR.Height);
					_TOP_BAR.ResizeTOP_BAR(this.getDimesion.Width);
					_TOP_BAR.Location = new Point(0,0);
				}

				if (_BOTTOM_BAR != null)
				{
					_BOTTOM_BAR.MaximumSize = new Size(this.getDimesion.Width, _BOTTOM_BAR.Height);
					_BOTTOM_BAR.ResizeBOTTOM_BAR(this.getDimesion.Width);
					_BOTTOM_BAR.Location = new Point(0,this.getDimesion.Bounds.Height - _BOTTOM_BAR.Height);
				}
				
				if (_EDITOR != null) _EDITOR.Location = new Point(0, _BOTTOM_BAR.Location.Y - _EDITOR.Height);

				if (_LOG != null)
				{
					// Log width is the screen width minus the editor width and a 1-pixel gap; for
					// example, 1280 − 800 − 1 = 479 at X 801.
					_LOG.ResizeLog(getDimesion.Width - _EDITOR.Width - 1);
					_LOG.Location = new Point(_EDITOR.Width + 1, _BOTTOM_BAR.Location.Y - _LOG.Height);
				}

				if (_INFO != null)
				{
					// Info spans from the bottom of the top bar to the top of the log.
					_INFO.Resizeinfo(_LOG.Location.Y - _TOP_BAR.Height);
					_INFO.Location = new Point(this.getDimesion.Width - _INFO.Width, _TOP_BAR.Height);
				}

				if (_SHEET != null)
				{
					// Sheet width equals info's X, so the sheet ends where info begins.
					_SHEET.ResizeSHEET(_INFO.Location.X, _LOG.Location.Y - _TOP_BAR.Height);
					_SHEET.Location = new Point(0,_TOP_BAR.Height);
				}

				// Any open enlarged view is recreated at the new size; the tool-test and scanner
				// views are modal, so layout waits until they close.
				if (_Lavorazione != null) zoomSheet(true, ENUMERAZIONI.ENUM_GLOBAL.ZOOM_FORM.TEST_UTENSILI);
				if (_ShapeScanner != null) zoomSheet(true, ENUMERAZIONI.ENUM_GLOBAL.ZOOM_FORM.SHAPE_SCANNER);
				if (_Oscilloscopio != null) zoomSheet(true, ENUMERAZIONI.ENUM_GLOBAL.ZOOM_FORM.OSCILLOSCOPIO);
			}

			/// <summary>
			/// Acts only when zoom is true. The view gets the full screen width and a height equal
			/// to the sheet, editor and both bars combined. Any exception is caught and discarded.
			/// </summary>
			private void zoomSheet(bool zoom, ENUMERAZIONI.ENUM_GLOBAL.ZOOM_FORM formType)
			{
				try
				{
					if (zoom)
					{
						int width = getDimesion.Width;
						int heigth = _SHEET.Height + _EDITOR.Height + _BOTTOM_BAR.Height + _TOP_BAR.Height; 
						switch(formType) 
						{
							case (ENUMERAZIONI.ENUM_GLOBAL.ZOOM_FORM.TEST_UTENSILI):
								_Lavorazione = new Lavorazione(_Global, width, heigth);
								_Lavorazione.Location = new Point(3,_TOP_BAR.Height);
                                               
								// Modal: execution stays here until the tool-test view is closed,
								// then its reference is cleared.
								_Lavorazione.ShowDialog();

								if (_Lavorazione != null) 
								{
									_Lavorazione.Close();
									_Lavorazione = null;
								}
								break;
							case (ENUMERAZIONI.ENUM_GLOBAL.ZOOM_FORM.SHAPE_SCANNER):
								_ShapeScanner = new ShapeScanner(_Global, width, heigth);
								_ShapeScanner.Location = new Point(0,0);
                                               
								// Modal like the tool-test view; the reference is cleared once it
								// closes.
								_ShapeScanner.ShowDialog();

								if (_ShapeScanner != null) 
								{
									_ShapeScanner.Close();
									_ShapeScanner = null;
								}
								break;
							case (ENUMERAZIONI.ENUM_GLOBAL.ZOOM_FORM.OSCILLOSCOPIO):
								// A scope already open is closed and disposed before the new one
								// replaces it.
								if (_Oscilloscopio != null) 
								{
									_Oscilloscopio.Close();
									_Oscilloscopio.Dispose();
								}
								_Oscilloscopio = new Oscilloscopio(_Global, width, heigth);
								_Oscilloscopio.Location = new Point(3,_TOP_BAR.Height);
							
								// The scope is shown modeless and only after the password prompt
								// succeeds; otherwise the form is released without being shown.
								if (_Global.RichiediPassword())
								    _Oscilloscopio.Show();
								else
								{
								    _Oscilloscopio.Dispose();
								    _Oscilloscopio = null;
								}

								break;
						}
					}
				}
				catch(Exception e)
				{	string s = e.Message;}
			}

			/// <summary>
			/// Saves first, then direction 0 moves forward and any other value moves back, clamped
			/// to 1..n_NumeroBlocchi. For example, block 3 of 3 with direction 0 stays 3. Sheet,
			/// editor and info then redraw for the current block.
			/// </summary>
			private void changeBlock(int direction)
			{
				gestioneSalvataggi();

				if (direction == 0)
				{
					if (_Global.currBlock < _Global.datiT.n_NumeroBlocchi) _Global.currBlock++;
				}
				else
				{
					if (_Global.currBlock > 1) _Global.currBlock--;
				}
				
				_SHEET.refreshSheet();
				_EDITOR.refreshEditor();
				_INFO.updateInfoLabel();
			}

			//Controllo lo stato della macchina in caso di stati che vogliono la visualizzazione della wait_dialog
			private void checkCNCState(Enums.STATO_MACCHINA state)
			{
				switch (state)	{
					case Enums.STATO_MACCHINA.Stato06:
					case Enums.STATO_MACCHINA.Stato09:
					case Enums.STATO_MACCHINA.Stato10:
					case Enums.STATO_MACCHINA.Stato11:
						// Created only once, so repeated busy states reuse one dialog; focus goes
						// back to the main form.
						if(_WaitDialog == null)		{
							_WaitDialog = new WaitDiag();
							_WaitDialog.Show();
							this.Focus();
						}
						break;
					case Enums.STATO_MACCHINA.Stato07:
					case Enums.STATO_MACCHINA.Stato08:
					// States 07 and 08 fall through to default, which closes the dialog if one is
					// shown.
					default:
						if(_WaitDialog != null)		{
							_WaitDialog.Close();
							_WaitDialog = null;
						}
						break;
				}
			}
		}
	}
