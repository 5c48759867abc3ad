/*
 * Dispatches the form's key-bar and utility-menu commands. soloTasti and menuUtility switch on a
 * two-character label; each case opens a dialog, starts an external executable or flips a flag,
 * and many cases then call _BOTTOM_BAR.performClick with a matching name. Most branches first
 * check the machine state (StatoOKxFunz, RtxWinStatoCnc.Stato) or a feature gate (Accessori bits,
 * FunzAbilitata, KEY_PRITENO), and otherwise show a localized warning fetched from the database by
 * message id. State is shared through _Global: these handlers set TEST_MODE, KEY_PRITENO,
 * SagScancad and OPCFunzLocale, and post to the Message and MessageRTX queues. The Exec_* helpers
 * launch a program, sleep a fixed time, then write a message file named temp.dat and rename it to
 * a receiver-action name in that program's M.R\MESSAGES folder.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;
using ENUMERAZIONI = DLL_GLOBAL.ENUMERAZIONI;
using MESSAGGI = DLL_GLOBAL.MESSAGGI;
namespace PELLATRA
{
    public partial class PELLATRA : Form
    {
        #region TASTI
        /// <summary>
        /// Handles key-bar labels "01" to "07"; "02" and any unknown label do nothing. Each dialog
        /// case closes the instance still held in its field before creating a new one, so the field
        /// refers to the latest dialog.
        /// </summary>
        private void soloTasti(string lbl)
        {
            switch (lbl)
            {
                case "01":
                    if (_Diagnostica != null)
                        _Diagnostica.Close();
                    // The diagnostics form gets the shared database manager and the global state
                    // object.
                    _Diagnostica = new Diagnostica(_Global.myDBManager, _Global);
                    _Diagnostica.Focus();
                    // ShowDialog blocks until the form closes, so performClick for this key runs
                    // only afterwards.
                    _Diagnostica.ShowDialog();
                    _BOTTOM_BAR.performClick("SOLOTASTI_01");
                    break;
                case "02":
                    break;
                case "03":
                    // Manual commands open only when StatoOKxFunz allows it. Otherwise the CNC
                    // state picks which warning to show.
                    if (_Global.StatoOKxFunz())
                    {
                        if (_ComandiManuali != null)
                            _ComandiManuali.Close();

                        //Ordinarie
                        _ComandiManuali = new ManualComands(_Global, resManager);
                        _ComandiManuali.Focus();
                        // Centres the dialog horizontally over the sheet and tucks it 8 pixels up
                        // into the top bar. For example, sheet width 1000 and dialog width 400
                        // give x = 500 - 200 = 300.
                        _ComandiManuali.Location = new Point(_SHEET.Width / 2 - _ComandiManuali.Width / 2, _TOP_BAR.Height - 8);
                        _ComandiManuali.ShowDialog();

                        // After the dialog closes, manual-command mode is reset to Deactivity and
                        // ManualCommandAborted is queued for RTX, whatever the user did inside the
                        // dialog.
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.Deactivity;
                        _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.ManualCommandAborted);

                    }
                    else
                    {
                        // Stato is cast to StatoMacchinaEnum. Start, Run, Pause and Stop show
                        // message 1064, and the Jog through Multiprocessing group shows 1065. Any
                        // state not listed here shows no message at all.
                        switch ((Global.StatoMacchinaEnum)_Global.RtxWinStatoCnc.Stato)
                        {
                            case Global.StatoMacchinaEnum.Start:
                            case Global.StatoMacchinaEnum.Run:
                            case Global.StatoMacchinaEnum.Pause:
                            case Global.StatoMacchinaEnum.Stop:
                                int c1 = 1064;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(c1.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                break;
                            case Global.StatoMacchinaEnum.Jog:
                            case Global.StatoMacchinaEnum.Position:
                            case Global.StatoMacchinaEnum.GiveCycleStart:
                            case Global.StatoMacchinaEnum.Recovery:
                            case Global.StatoMacchinaEnum.CheckOptim:
                            case Global.StatoMacchinaEnum.Multiprocessing:
                                int c2 = 1065;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(c2.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                break;
                        }
                    }
                    // Runs in both branches, whether or not the dialog was shown.
                    _BOTTOM_BAR.performClick("SOLOTASTI_03");
                    break;
                case "04":
                    if (_AlarmLog != null)
                        _AlarmLog.Close();
                    // Sizes the alarm log to the width from getDimesion and to the sheet height
                    // plus the editor height, for example 400 + 300 = 700. It is placed at x = 3
                    // just below the top bar. This key does not call performClick.
                    _AlarmLog = new AlarmLog(programPathIniz, getDimesion.Width, _SHEET.Height + _EDITOR.Height);
                    _AlarmLog.Location = new Point(3, _TOP_BAR.Height);
                    _AlarmLog.ShowDialog();
                    break;
                case "05":
                    // Besides StatoOKxFunz, state value 2 is also excluded here. Failing either
                    // check gives warning 1064.
                    if (_Global.StatoOKxFunz() && _Global.RtxWinStatoCnc.Stato != 2)
                    {
                        // int.Parse throws FormatException if the Accessori value is not numeric,
                        // and nothing here catches it.
                        int accessori = int.Parse(UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
                        // Bit value 2 gates the laminated dialog. Accessori = 3 gives 3 & 2 = 2,
                        // so it opens; Accessori = 1 gives 0, and then nothing happens and no
                        // warning is shown.
                        if ((accessori & 2) != 0)
                        {
                            if (_Laminated != null)
                                _Laminated.Close();
                            _Laminated = new Laminated(_Global, _LOG);
                            _Laminated.Focus();
                            _Laminated.ShowDialog();
                        }
                    }
                    else
                    {
                        int c1 = 1064;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(c1.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    _BOTTOM_BAR.performClick("SOLOTASTI_05");
                    break;
                case "06":
                    if (_Global.StatoOKxFunz())
                    {
                        int accessori = int.Parse(UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
                        // Bit value 1 gates the work-mode dialog. Accessori = 5 gives 1 and opens
                        // it; Accessori = 4 gives 0 and silently skips it.
                        if ((accessori & 1) == 1)
                        {
                            if (_WorksMode != null)
                                _WorksMode.Close();
                            _WorksMode = new WorksMode(_Global);
                            _WorksMode.Focus();
                            _WorksMode.ShowDialog();
                        }
                    }
                    else
                    {
                        int c1 = 1064;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(c1.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    _BOTTOM_BAR.performClick("SOLOTASTI_06");
                    // The info label is refreshed on every press of this key, even when the dialog
                    // did not open.
                    _INFO.updateInfoLabel();
                    break;
                case "07":
                    // Toggles the cut status with no machine-state check.
                    _BOTTOM_BAR.swapStatusTaglio();
                    _BOTTOM_BAR.performClick("SOLOTASTI_07");
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region UTILITY
        /// <summary>
        /// Event handler that reworks the cutting scheme from the axis-reverse choices. It does
        /// nothing while paintDll is null.
        /// </summary>
        private void ApplyCutDiagramManipulation(object sender, CutDiagramManipulationEventArgs e)
        {
            if (_Global.paintDll != null)
            {
                // Each reverse flag sets its own bit: X=1, Y=2, Z=4, W=8, Q=16, R=32. For example,
                // ReverseX plus ReverseZ gives 1 | 4 = 5. All six bits together give at most 63,
                // which fits a short.
                short flag = 0;

                if (e.ReverseX) flag |= (1);
                if (e.ReverseY) flag |= (2);
                if (e.ReverseZ) flag |= (4);
                if (e.ReverseW) flag |= (8);
                if (e.ReverseQ) flag |= (16);
                if (e.ReverseR) flag |= (32);

                // In dual-line mode the current opt file is first copied to DualLine-TMP.bak in
                // the same folder, overwriting any earlier copy, and the current block and file
                // path are stored in _Global. File.Copy throws if the source file is missing.
                if (_Global.DualLine)
                {
                    File.Copy(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\DualLine-TMP.bak", true);
                    _Global.DualLine_BloccoCorrente = _Global.currBlock;
                    _Global.DualLine_FileOptCorrente = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                }

                // Rebuilds the scheme with the bitmask and then replaces datiT with the new cut
                // data. This happens before ChangeSheets and ResetPreview are queued, so both
                // messages go out after datiT is already updated.
                _Global.paintDll.RielaboraCuttingScheme(flag);

                _Global.datiT = _Global.paintDll.GetDatiTaglio();

                _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.ChangeSheets);
                _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.ResetPreview);
            }
        }
        /// <summary>
        /// Handles utility-menu labels "01" to "17". The locals are shared across cases, and msgId
        /// is reused for each warning. The case order in the switch has no effect on which case
        /// runs. Case "12" ends by calling this method again with "08".
        /// </summary>
        private void menuUtility(string lbl)
        {
            int msgId;
            string path, pathScanCad, exeScanCad, argsScanCad, linguaScancad;
            switch (lbl)
            {
                //EDIT/RUN
                case "01":
                    // TEST_MODE and its icon are flipped before branching. On entry the opt file
                    // at pathOpt\nameOpt is checked: a valid file runs checkOptim() and queues
                    // EditRun_AttivaSimulazione, and an invalid one runs checkOptim(true). On exit
                    // the sheet is redrawn.
                    _Global.TEST_MODE = !_Global.TEST_MODE;
                    _BOTTOM_BAR.swapTestIcon(_Global.TEST_MODE);

                    if (_Global.TEST_MODE)
                    {
                        if (_Global.paintDll.checkOPT(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters)))
                        {
                            _EDITOR.checkOptim();
                            _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.EditRun_AttivaSimulazione);
                        }
                        else
                            _EDITOR.checkOptim(true);
                    }
                    else
                        _SHEET.refreshSheet();

                    _BOTTOM_BAR.performClick("UTILITY_01");
                    break;

                //ZOOM
                case "02":
                    // Zoom is skipped while _Lavorazione is set, but performClick still runs.
                    if (_Lavorazione == null)
                        zoomSheet(true, ENUMERAZIONI.ENUM_GLOBAL.ZOOM_FORM.ZOOM_GRAPHIC_PROG);

                    _BOTTOM_BAR.performClick("UTILITY_02");
                    break;

                //SIMULATORE TEMPI
                case "03":
                    // The time simulator opens only in state 0 or 9; any other state gives warning
                    // 1064. This case and all later cases do not call performClick.
                    if (_Global.RtxWinStatoCnc.Stato == 0 || _Global.RtxWinStatoCnc.Stato == 9)
                    {
                        if (_Simulazione != null)
                            _Simulazione.Close();

                        _Simulazione = new SimulaTempi(_Global);
                        _Simulazione.ShowDialog();
                    }
                    else
                    {
                        msgId = 1064;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    break;

                //STATISTICA
                case "06":
                    if (_Statistic != null)
                        _Statistic.Close();

                    _Statistic = new Statistic(_Global);
                    _Statistic.ShowDialog();
                    break;

                //CALCOLATRICE
                case "04":
                    // Started by bare file name, so the executable is found through the system
                    // search path.
                    Process.Start("CALC.EXE");
                    break;

                //NOTEPAD
                case "05":
                    Process.Start("NOTEPAD.EXE");
                    break;

                //EDITOR
                case "07":
                    #region Editor
                    try
                    {
                        // With the feature flag off, PopUpBeldevan is called with an empty string
                        // and zeros instead of opening the editor.
                        if (_Global.AbilitaFunzPriteno)
                        {
                            // The key is checked again on each call and stored globally, so other
                            // features reading KEY_PRITENO see the latest result.
                            _Global.KEY_PRITENO = _GWShapes.checkKey();
                            
                            if (_Global.KEY_PRITENO)
                            {
                                // Function 1 must also be enabled. The USB-key timer is enabled
                                // before the modal dialog; a Windows Forms timer keeps ticking
                                // during ShowDialog because the modal loop still pumps messages.
                                if (_Global.FunzAbilitata(1))
                                {
                                    timerUsbKey.Enabled = true;
                                    _GWShapes.SetModifyMode();
                                    _GWShapes.ShowDialog();
                                }
                                else
                                {
                                    msgId = 1106;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                }
                            }
                            else
                            {
                                // Missing key: warning 1084 is shown and the same text is written
                                // to the log.
                                msgId = 1084;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                _LOG.addLog(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                            }
                        }
                        else
                            _Global.PopUpBeldevan("", 0d, 0d);
                    }
                    catch (Exception e)
                    {
                        // Any exception in this case is shown in full (e.ToString()) as an error
                        // box with an empty language argument.
                        MessageBoxZALREVIA.Show(e.ToString(), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, "");
                    }
                    #endregion
                    break;

                //SAGOME SCANCAD
                case "12":
                    // Shape selection works only when LavoroModoMachine is "1"; otherwise warning
                    // 1056 is shown.
                    if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "1")
                    {
                        //PopUp Sagome già in Linguaggio Priteno
                        msgId = 1061;
                        // msgId only carries the ids. Message 1061 becomes the popup's info text
                        // and 1106 its error text.
                        int popInfo = msgId;
                        msgId = 1106;
                        int popMsgErr = msgId;
                        // The popup gets the pathDat folder, two primitives read from paintDll at
                        // indices (0,0) and (0,1), the measure unit from TIPO_VIS converted with
                        // Convert.ToInt16 and cast to the enum, the two texts, the demo flag and
                        // the current language.
                        PreviewDat popup = new PreviewDat(UTILITY.GetValueFromHashParameter("pathDat", _Global.CFGParameters),
                                                          _Global.paintDll.getPrimitivo(0, 0),
                                                          _Global.paintDll.getPrimitivo(0, 1),
                                                          (ShapePreview.Enums.MEASURE_UNIT_ENUM)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),
                                                          _Global.EstraiMsgDaDB(popInfo.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                          false,
                                                          _Global.VersioneDemo,
                                                          _Global.EstraiMsgDaDB(popMsgErr.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                          false,
                                                          _Global.CurrentLanguage);
                        msgId = 1153;
                        popup.InfoVideata = _Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                        // Lists the shapes already in the current opt file. The path is built from
                        // _Global.pathOPT and the nameOpt parameter.
                        popup.ShapesInOpt = _Global.paintDll.ElencaSagome(_Global.pathOPT + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters));
                        msgId = 1088;
                        popup.MsgSagNONCanc = _Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

                        try
                        {
                            popup.ShowDialog();

                            // Only a non-empty selection goes on. The shape name is stored
                            // globally and case "08" is run, so the launch passes through the same
                            // FunzAbilitata(3) and file-exists checks as a direct menu press.
                            if (!string.IsNullOrEmpty(popup.SagScancad))
                            {
                                _Global.SagScancad = popup.SagScancad;
                                menuUtility("08");
                            }
                        }
                        catch (Exception ex1)
                        {
                            path = ex1.Message; //estraggo il valore di e.Message prima di rimuovere
                            // Any exception from the popup shows generic warning 1015, not the
                            // exception text.
                            msgId = 1015;
                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                        }
                    }
                    else
                    {
                        msgId = 1056;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    break;

                //SCANCAD
                case "08":
                    // Launching needs function 3 enabled. The executable must exist under the
                    // pathScanCad folder; otherwise warning 1040 is shown followed by the full
                    // path.
                    if (_Global.FunzAbilitata(3))
                    {
                        pathScanCad = UTILITY.GetValueFromHashParameter("pathScanCad", _Global.CFGParameters);
                        argsScanCad = "";
                        exeScanCad = pathScanCad + "\\ScanCAD.exe";
                        if (File.Exists(exeScanCad))
                        {
                            // Arguments are built only when a shape name is set; otherwise the
                            // program starts with no arguments. "xx" from LinguaScancad means no
                            // language mapping, and "02" is used instead. Example: language "01",
                            // pathDat C:\Dat, shape S5 gives 01 0  "C:\Dat\S5.dat", with two
                            // spaces because the empty argsScanCad is appended after " 0 ".
                            if (!string.IsNullOrEmpty(_Global.SagScancad))
                            {
                                linguaScancad = _Global.LinguaScancad(_Global.CurrentLanguage);
                                if (linguaScancad != "xx")
                                    argsScanCad = linguaScancad + " 0 " + argsScanCad;
                                else
                                    argsScanCad = "02 0 " + argsScanCad;

                                argsScanCad = argsScanCad + " \"" + UTILITY.GetValueFromHashParameter("pathDat", _Global.CFGParameters) + "\\" + _Global.SagScancad + ".dat\"";
                            }
                            Process.Start(exeScanCad, argsScanCad);
                        }
                        else
                        {
                            msgId = 1040;
                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + exeScanCad, MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                        }
                    }
                    else
                    {
                        msgId = 1106;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    break;

                //PRITENO
                case "09":
                    #region Priteno
                    // With the feature on, the key is read again. If present, the USB-key timer is
                    // enabled and the optimizer window is shown without blocking. A new window is
                    // built only when the current one's Text is empty; otherwise the existing one
                    // is reused.
                    if (_Global.AbilitaFunzPriteno)
                    {
                        try
                        {
                            _Global.KEY_PRITENO = _GWShapes.checkKey();
                            if (_Global.KEY_PRITENO)
                            {
                                timerUsbKey.Enabled = true;

                                if (string.IsNullOrEmpty(_OWOptim.Text))
                                {
                                    _OWOptim = new VALLEREL.OWOptim(_Global.programPath, UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters), _Global);
                                    // KEY_PRITENO is dropped to false only while Active is set and
                                    // restored right after, so the control run triggered by
                                    // activation is skipped there and left to this program; keep
                                    // the three lines together and in this order.
                                    _Global.KEY_PRITENO = false; //lo disattivo momentaneamente per non fargli eseguire il control da priteno e per far eseguire il control da pellatra
                                    _OWOptim.pritenoOW1.Active = true;
                                    _Global.KEY_PRITENO = true; //lo riattivo
                                }

                                _OWOptim.Show();
                            }
                            else
                            {
                                msgId = 1084;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                _LOG.addLog(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                            }
                        }
                        catch (Exception e)
                        {
                            MessageBoxZALREVIA.Show(e.ToString(), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, "");
                        }
                    }
                    else
                    {
                        // With the feature off, a new optimizer window is always created and
                        // shown, with no key check and no KEY_PRITENO toggling.
                        _OWOptim = new VALLEREL.OWOptim(_Global.programPath, UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters), _Global);
                        _OWOptim.Show();
                    }
                    #endregion
                    break;

                //PARAMETRI
                case "10":
                    #region Parametri
                    // After the configuration dialog closes, ConfigurazioneScelta is read back
                    // from the INFO table's CURRENT_CONF row, so a configuration chosen in the
                    // dialog becomes the active one.
                    if (_CFGManager != null)
                        _CFGManager.Close();

                    _CFGManager = new CFGManager.CFGManager(_Global.myDBManager, _Global.ConfigurazioneScelta);
                    _CFGManager.ShowDialog();
                    _Global.ConfigurazioneScelta = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='CURRENT_CONF'", "INFOVALUE");
                    #endregion
                    break;

                //OSCILLOSCOPIO
                case "11":
                    #region Oscilloscopio
                    // Closes any open oscilloscope form before zoomSheet is called in ZOOM_OSCILLO
                    // mode.
                    if (_Oscilloscopio != null)
                        _Oscilloscopio.Close();

                    zoomSheet(true, ENUMERAZIONI.ENUM_GLOBAL.ZOOM_FORM.ZOOM_OSCILLO);
                    #endregion
                    break;

                //EDITWAY
                case "13":
                    // Cases "13", "14" and "15" use the KEY_PRITENO value stored by an earlier
                    // check and do not read the key again, unlike "07" and "09". Without the key,
                    // each shows warning 1084 and logs it.
                    if (_Global.KEY_PRITENO)
                    {
                        Exec_EditWay();
                    }
                    else
                    {
                        msgId = 1084;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                        _LOG.addLog(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                    }
                    break;

                //CADWAY
                case "14":
                    if (_Global.KEY_PRITENO)
                    {
                        #region Apertura Cadway
                        // Lets the user pick one .dat file from the pathDat folder. Cancelling
                        // does nothing.
                        System.Windows.Forms.OpenFileDialog fOpen = new OpenFileDialog();
                        fOpen.InitialDirectory = UTILITY.GetValueFromHashParameter("pathDat", _Global.CFGParameters);
                        fOpen.Multiselect = false;
                        fOpen.DefaultExt = "dat";
                        fOpen.Filter = "Dat files (*.dat)|*.dat";
                        if (fOpen.ShowDialog() == DialogResult.OK)
                        {
                            Exec_CadWay(fOpen.FileName);
                        }
                        #endregion
                    }
                    else
                    {
                        msgId = 1084;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                        _LOG.addLog(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                    }
                    break;

                //PRINT LABEL
                case "15":
                    if (_Global.KEY_PRITENO)
                    {
                        Exec_PrintLabel();
                    }
                    else
                    {
                        msgId = 1084;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                        _LOG.addLog(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                    }
                    break;

                //OPC DIRECT ACCESS
                case "16":
                    // Leaves local OPC mode. This requires no debug cycle, data exchange enabled
                    // and the server connected, and it acts only while local mode is on. The read
                    // timer restarts if configured, the new state is sent to the PLC, and the icon
                    // shows !OPCFunzLocale. If the server is disconnected, only a log line is
                    // written.
                    if (_Global.DebugCiclo == false && _Global.OPCScambioDati && _Global.OPCSrvConnecStatus)
                    {
                        if (_Global.OPCFunzLocale)
                        {
                            if (_Global.OPCUsaTimerLettura)
                                SetResetTimerOPC(true);

                            _Global.OPCFunzLocale = false;
                            _LOG.addLogExtra(" ALT+F8 pressed (from Menu)");
                            InviaStatoaPLC();
                            _BOTTOM_BAR.ChangeImageOPC(!_Global.OPCFunzLocale);
                        }
                    }
                    else if (!_Global.OPCSrvConnecStatus)
                        _LOG.addLog("OPC Server connection error !");
                    break;

                //OPC VISUALIZZA STATO DATI DI RICEZIONE PLC
                case "17":
                    // In debug mode with data exchange on, opens either the PLC direct-access
                    // dialog or the OPC data-exchange dialog. The dialog object is created once
                    // and reused. The OPC timer is stopped first, and the OPC icon is set to true
                    // while the modal dialog is open and back to false when it closes.
                    if (_Global.DebugCiclo && _Global.OPCScambioDati)
                    {
                        if (_Global.PLCDirectAccess)
                        {
                            if (frmPLCDirectAccess == null)
                            {
                                frmPLCDirectAccess = new PLCDirectAccess(_Global, _LOG);
                            }

                            SetResetTimerOPC(false);
                            _BOTTOM_BAR.ChangeImageOPC(true);
                            frmPLCDirectAccess.ShowDialog(this);
                            _BOTTOM_BAR.ChangeImageOPC(false);

                        }
                        else
                        {
                            if (frmOPCDataExchange == null)
                                frmOPCDataExchange = new FrmOPCDataExchange(_Global);

                            SetResetTimerOPC(false);
                            _BOTTOM_BAR.ChangeImageOPC(true);
                            frmOPCDataExchange.ShowDialog(this);
                            _BOTTOM_BAR.ChangeImageOPC(false);
                        }
                    }
                    else if (_Global.DebugCiclo == false && _Global.OPCScambioDati)
                    {
                        if (_Global.OPCUsaTimerLettura)
                            SetResetTimerOPC(false);

                        _Global.OPCFunzLocale = true;
                        _LOG.addLogExtra(" ALT+F5 pressed (from Menu)");
                        InviaStatoaPLC();
                        _BOTTOM_BAR.ChangeImageOPC(!_Global.OPCFunzLocale);
                    }
                    // Runs after either branch or neither. It hides the PLC-reading label, clears
                    // RodaggioTempSelez, and if the wrong-data flag is "1", resets it to "0" in
                    // the parameters and the database and queues impostaValoriOPCNelPLC for RTX.
                    lbl_ReadingPLC.Visible = false;
                    _Global.RodaggioTempSelez = false;
                    if (UTILITY.GetValueFromHashParameter("WrongDataReceivedFromOpcServer", _Global.CFGParameters) == "1")
                    {
                        _Global.refreshHTandDBValue("TheBigOneCfg", "WrongDataReceivedFromOpcServer", "0");
                        _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.impostaValoriOPCNelPLC);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Three paths. A debug cycle shows the label dialog. Direct print prepares n_NumTagli + 1
        /// labels, and only when there is at least one cut; for example 12 cuts give 13. Otherwise
        /// the label job is handed to the external editor through its message folder.
        /// </summary>
        private void Exec_PrintLabel()
        {
            if (_Global.DebugCiclo == true)
                _PrintLabel.ShowDialog();
            else
            {
                if (_Global.OptyLabelDirectPrint)
                {
                    if (_Global.datiT.n_NumTagli > 0)
                    {
                        _PrintLabel.PreparaEStampaEtichette(_Global.datiT.n_NumTagli + 1);
                    }
                }
                else
                {
                    Cursor = Cursors.WaitCursor;

                    #region Preparo stampa EtichetteWin
                    // EseguiEditWay launches the editor and has already shown warning 1106 if the
                    // executable is missing; in that case this method just restores the cursor and
                    // returns. The MESSAGES folder exists past this point because EseguiEditWay
                    // creates it when missing.
                    EseguiEditWay();
                    if (!File.Exists(_Global.OptyWayClientsDir + "\\EditWay.exe"))
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                    // Blocks the UI thread for 6 more seconds, on top of the 3 seconds inside
                    // EseguiEditWay, before the print message is written.
                    Thread.Sleep(6000);

                    String pathEditWay = _Global.OptyWayClientsDir;
                    String senderAction = "WLoadOptimizationA";
                    String receiverAction_EWAToACT = "EXTApp.TOAction.EXTAppReceiveFromEWA";
                    String printType = "Default";
                    String labelFormat = "Default";

                    // The message is written to temp.dat and then renamed to the receiver-action
                    // name, so the file appears under that name only once it is fully written.
                    // Existing files are deleted first because File.Move throws when the
                    // destination already exists.
                    if (File.Exists(pathEditWay + "\\M.R\\MESSAGES\\temp.dat"))
                        File.Delete(pathEditWay + "\\M.R\\MESSAGES\\temp.dat");

                    // Opened in append mode, but temp.dat was just deleted, so the file starts
                    // empty.
                    StreamWriter file = new StreamWriter(pathEditWay + "\\M.R\\MESSAGES\\temp.dat", true);
                    file.Write("SENDER.APPLICATION=" + Application.ProductName + "\n");
                    file.Write("SENDER.TOACTION=" + senderAction + "\n");
                    file.Write("RECEIVER.TOACTION=oewLabelPrintDirect\n");
                    file.Write("PRINTER=" + printType + " \n");
                    file.Write("Format=" + labelFormat + "\n");
                    file.Flush();
                    file.Close();

                    if (File.Exists(pathEditWay + "\\M.R\\MESSAGES\\" + receiverAction_EWAToACT))
                        File.Delete(pathEditWay + "\\M.R\\MESSAGES\\" + receiverAction_EWAToACT);

                    File.Move(pathEditWay + "\\M.R\\MESSAGES\\temp.dat", pathEditWay + "\\M.R\\MESSAGES\\" + receiverAction_EWAToACT);

                    #endregion
                    Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Starts the external executable from its own folder, waits 8 seconds, then sends a CMD
        /// message telling it to load the chosen file. For example, C:\Dat\A.dat gives CMD=/LOAD
        /// DRAW /DAT "C:\Dat\A.dat". A missing executable gives warning 1040 followed by the path,
        /// and the method returns.
        /// </summary>
        private void Exec_CadWay(String NomeFileSag)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;


            Process proc = new Process();
            #region Isolare nome directory di CatWay
            String pathCadWay = _Global.OptyWayClientsDir;
            proc.StartInfo.FileName = pathCadWay + "\\CadWay.exe";
            #endregion
            if (!File.Exists(proc.StartInfo.FileName))
            {
                int msgId = 1040;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + proc.StartInfo.FileName, MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }
            proc.StartInfo.Arguments = "";
            proc.StartInfo.WorkingDirectory = pathCadWay;
            proc.StartInfo.UseShellExecute = false;
            // UseShellExecute false starts the file directly, with WorkingDirectory set to the
            // program folder.
            proc.Start();
            System.Threading.Thread.Sleep(8000);
            String Comando = "/LOAD DRAW /DAT \"" + NomeFileSag + "\" ";
            String receiverAction = "CW.TOAction.CWReceiveFromFEA";
            // Same temp-then-rename handoff as the label message: a stale temp.dat and any
            // existing receiver file are removed so the write and File.Move can succeed.
            if (File.Exists(pathCadWay + "\\M.R\\MESSAGES\\temp.dat"))
                File.Delete(pathCadWay + "\\M.R\\MESSAGES\\temp.dat");
            StreamWriter file = new StreamWriter(pathCadWay + "\\M.R\\MESSAGES\\temp.dat", true);
            file.Write("SENDER.APPLICATION=" + Application.ProductName + "\n");
            file.Write("SENDER.TOACTION=FESyncOptAndFocusToSTRATOA" + "\n");
            file.Write("RECEIVER.TOACTION=CWGenericCmd" + "\n");
            file.Write("CMD=" + Comando + "\n");
            file.Flush();
            file.Close();
            if (File.Exists(pathCadWay + "\\M.R\\MESSAGES\\" + receiverAction))
                File.Delete(pathCadWay + "\\M.R\\MESSAGES\\" + receiverAction);
            File.Move(pathCadWay + "\\M.R\\MESSAGES\\temp.dat", pathCadWay + "\\M.R\\MESSAGES\\" + receiverAction);

            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Saves the current schema to pathOPT\nameOpt before launching the editor, so the file it
        /// opens holds the latest scheme.
        /// </summary>
        private void Exec_EditWay()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            _Global.saveSchema(_Global.pathOPT + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true, false);
            EseguiEditWay();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Launches the editor and asks it to open the current opt file. If the executable is
        /// missing, warning 1106 is shown and no message file is written.
        /// </summary>
        private void EseguiEditWay()
        {
            #region Work
            Process proc = new Process();
            #region Isolare nome directory di EditWay
            String pathEditWay = _Global.OptyWayClientsDir;
            proc.StartInfo.FileName = pathEditWay + "\\EditWay.exe";
            #endregion
            if (File.Exists(proc.StartInfo.FileName))
            {
                #region  File "temp.dat" Creation in EditWay
                proc.StartInfo.Arguments = "";
                proc.StartInfo.WorkingDirectory = pathEditWay;
                proc.StartInfo.UseShellExecute = false;
                proc.Start();
                // Waits 3 seconds after starting the process before the open-file message is
                // written.
                System.Threading.Thread.Sleep(3000);

                String receiverAction = "EXTApp.TOAction.EXTAppReceiveFromEWA";
                String TOAction = "oewFileOpenZipName";
                String Filename = UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                // The comparison ignores case through ToUpper. For example, nameOpt "edit.opt"
                // takes the copy branch: the file is copied over Editway.opt, VisualizzaFileOpt is
                // called for the copy, and the copy's full path is sent. Any other name is sent as
                // pathOPT plus the name.
                if (Filename.ToUpper() != "EDIT.OPT")
                    Filename = _Global.pathOPT + "\\" + Filename;
                else
                {
                    File.Copy(_Global.pathOPT + "\\" + Filename, _Global.pathOPT + "\\Editway.opt", true);
                    _Global.VisualizzaFileOpt("Editway.opt", 1, false);
                    Filename = _Global.pathOPT + "\\Editway.opt";
                }
                // Creates the MESSAGES folder when it is missing; otherwise it removes a stale
                // temp.dat so the new message starts empty.
                if (Directory.Exists(pathEditWay + "\\M.R\\MESSAGES"))
                {
                    if (File.Exists(pathEditWay + "\\M.R\\MESSAGES\\temp.dat"))
                        File.Delete(pathEditWay + "\\M.R\\MESSAGES\\temp.dat");
                }
                else
                    Directory.CreateDirectory(pathEditWay + "\\M.R\\MESSAGES");
                StreamWriter file = new StreamWriter(pathEditWay + "\\M.R\\MESSAGES\\temp.dat", true);
                file.Write("SENDER.APPLICATION=" + Application.ProductName + "\n");
                file.Write("SENDER.TOACTION=EXTAppReceiveFromEWA" + "\n");
                file.Write("RECEIVER.TOACTION=" + TOAction + "\n");
                file.Write("Filename=" + Filename + "\n");
                file.Flush();
                file.Close();
                // Removes an older receiver file so File.Move does not throw, then renames
                // temp.dat to the name the editor watches for.
                if (File.Exists(pathEditWay + "\\M.R\\MESSAGES\\" + receiverAction))
                    File.Delete(pathEditWay + "\\M.R\\MESSAGES\\" + receiverAction);
                File.Move(pathEditWay + "\\M.R\\MESSAGES\\temp.dat", pathEditWay + "\\M.R\\MESSAGES\\" + receiverAction);
                #endregion
            }
            else
            {
                int msgId = 1106;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
            }
            #endregion
        }
        #endregion
    }
}
