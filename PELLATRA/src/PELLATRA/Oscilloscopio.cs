/*
 * Lets the user pick which channels to record, asks the real-time side to start and stop sampling,
 * and shows the result in the oscilloscope control. The form and the real-time side share state
 * through `_Global`. DataSelect builds per-channel bit masks in `WinRtxOscilloItems`, and Start
 * sets `start` to 1 and queues WINOSCILLO. Stop sets `start` to 0, queues WINOSCILLO again, clears
 * `RtxWinOscilloReady.fileName` and starts `timer1`, which polls until a file name appears and
 * then loads that file. Open loads a file chosen by the user, and Save copies the currently loaded
 * sample file to a chosen path.
 */
using System;
using System.Windows.Forms;
using DLL_DBManager;
using System.IO;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;
using OscilloControl;

namespace PELLATRA
{
    public partial class Oscilloscopio : Form
    {
        private SelezionaDati selezionaDati;
        private Global _Global; 
        public Oscilloscopio(Global _Glob,int width,int height)
        {
            _Global = _Glob;
            // The UI culture is set before InitializeComponent so that resources.ApplyResources
            // picks the texts for `_Global.CurrentLanguage`.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
            resizeOscilloscopio(width,height);
        }

        public void resizeOscilloscopio(int width,int height)
        {
            Size = new System.Drawing.Size(width, height);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // Every button shares this handler, and its name without the "btn_" prefix picks the
            // case; a renamed button falls into default and does nothing.
            string name = ((Button)sender).Name.Replace("btn_","");
            switch(name)
            {
                
                case "DataSelect":
                    selezionaDati = new SelezionaDati(_Global);
                    if (selezionaDati.ShowDialog() == DialogResult.OK)
                    {
                        // All masks are cleared before rebuilding so that channels unticked in
                        // this selection are not kept from an earlier one.
                        _Global.WinRtxOscilloItems.adcMask = 0;
                        _Global.WinRtxOscilloItems.dacMask = 0;
                        _Global.WinRtxOscilloItems.errMask = 0;
                        _Global.WinRtxOscilloItems.posMask = 0;
                        _Global.WinRtxOscilloItems.currentMask = 0;
                        for (int i = 0; i < selezionaDati.dgv.RowCount; ++i)
                        {
                            // Grid row i sets bit i; for example, POS ticked in rows 0 and 2 gives
                            // posMask 1 | 4 = 5. Null cells count as unticked. Convert.ToInt32
                            // throws for 2^31, so only rows 0 to 30 can set a bit.
                            if(selezionaDati.dgv["POS", i].Value != null && (bool)selezionaDati.dgv["POS", i].Value) _Global.WinRtxOscilloItems.posMask |= Convert.ToInt32(Math.Pow(2, i));
                            if(selezionaDati.dgv["DAC", i].Value != null && (bool)selezionaDati.dgv["DAC", i].Value) _Global.WinRtxOscilloItems.dacMask |= Convert.ToInt32(Math.Pow(2, i));
                            if(selezionaDati.dgv["ADC", i].Value != null && (bool)selezionaDati.dgv["ADC", i].Value) _Global.WinRtxOscilloItems.adcMask |= Convert.ToInt32(Math.Pow(2, i));
                            if(selezionaDati.dgv["ERR", i].Value != null && (bool)selezionaDati.dgv["ERR", i].Value) _Global.WinRtxOscilloItems.errMask |= Convert.ToInt32(Math.Pow(2, i));
                            if(selezionaDati.dgv["CUR", i].Value != null && (bool)selezionaDati.dgv["CUR", i].Value) _Global.WinRtxOscilloItems.currentMask |= Convert.ToInt32(Math.Pow(2, i));
                        }
                        btn_Start.Enabled = true;
                    }
                    break;
                case "Start":
                    // The output path and the start flag are written before the message is queued,
                    // so both are in place when the message is handled.
                    _Global.WinRtxOscilloItems.fileName = Path.Combine(_Global.programPath, "Oscillo.smp");
                    _Global.WinRtxOscilloItems.start = 1;
                    _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.WINOSCILLO);
                    btn_Stop.Enabled = true;
                    btn_Start.Enabled = false;
                    btn_Open.Enabled = false;
                    btn_Save.Enabled = false;
                    btn_DataSelect.Enabled = false;
                    break;
                case "Stop":
                     // The ready file name is cleared before the timer starts, so the tick waits
                     // for a new name instead of reloading the previous one.
                     _Global.WinRtxOscilloItems.start = 0;
                     _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.WINOSCILLO);
                     _Global.RtxWinOscilloReady.fileName = "";
                     timer1.Start();
                     btn_Save.Enabled = true;
                     btn_Open.Enabled = true;
                     btn_Start.Enabled = true;
                     btn_Stop.Enabled = false;
                     btn_DataSelect.Enabled = true;
                     break;
                case "Save":
                     SaveFileDialog fileDlg = new SaveFileDialog();
				     // The dialog opens in "savecfg" under programPath with its "\Bin" segment
				     // removed; for example, X\Bin becomes X\savecfg.
				     fileDlg.InitialDirectory = Path.Combine(_Global.programPath.Replace(Path.DirectorySeparatorChar + "Bin", ""), "savecfg");
				     fileDlg.FileName = "Oscillo1.smp";

                    if (fileDlg.ShowDialog() == DialogResult.OK)
			        {
				        string cfgFile;
				        cfgFile = fileDlg.FileName;
				        // The target is deleted first because File.Copy without the overwrite flag
				        // throws if the file already exists.
                        // If there is no current sample file, or the target is the current sample
                        // file itself, nothing is deleted or copied and no error is shown.
                        string srcFile = oscilloControl1.GetCurrentSampleFileName();
                        if (System.IO.File.Exists(srcFile) && !string.Equals(Path.GetFullPath(srcFile), Path.GetFullPath(cfgFile), StringComparison.OrdinalIgnoreCase))
                        {
				            if (System.IO.File.Exists(cfgFile)) System.IO.File.Delete(cfgFile);
                            System.IO.File.Copy(srcFile, cfgFile);
                        }
			        }
                     break;
                case "Exit":
                     Close();
                    break;
                case "Open":
                     OpenFileDialog fileDlg1 = new OpenFileDialog();
                     // The filter accepts .smp, .wgp, .wgd and .txt files, which are handed to
                     // LoadSampleFile as they are.
                     fileDlg1.Filter = "Oscillo files (*.smp;*.wgp;*.wgd;*.txt)|*.smp;*.wgp;*.wgd;*.txt";
				     fileDlg1.InitialDirectory = _Global.programPath;
                     if (fileDlg1.ShowDialog() == DialogResult.OK)
                     {
                        oscilloControl1.LoadSampleFile(fileDlg1.FileName);
                        // Save is enabled only once the control has a file loaded, because Save
                        // copies the control's current sample file.
                        btn_Save.Enabled = true;
                    }
                     break;
                default:
                    break;
            }
        }

        private void Oscilloscopio_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview set, Escape pressed anywhere on the form queues MACCHINA to the GUI
            // message list.
            if (e.KeyCode == Keys.Escape)  _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MACCHINA);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Only Stop starts the timer, and the timer stops itself before loading, so each Stop
            // loads the sample file once.
            if (_Global.RtxWinOscilloReady.fileName != "")
            {
                timer1.Stop();
                oscilloControl1.LoadSampleFile(_Global.RtxWinOscilloReady.fileName);
                
            }
        }

        private void Oscilloscopio_Load(object sender, EventArgs e)
        {
            oscilloControl1.SetDefaultValues();
            // On load, Stop is enabled only if some mask is set and a recording is still flagged
            // as started.
            if(_Global.WinRtxOscilloItems.posMask > 0 || _Global.WinRtxOscilloItems.adcMask > 0 || _Global.WinRtxOscilloItems.dacMask > 0 || _Global.WinRtxOscilloItems.errMask > 0)
            {
                if (_Global.WinRtxOscilloItems.start == 1) btn_Stop.Enabled = true;
                else btn_Stop.Enabled = false;
            }
        }

        
    }
}
