/*
 * Shows four analog inputs and four analog outputs as meters, filled from the ranges and live
 * values the controller keeps in the shared global object. On load the form asks for the channel
 * configuration, unless running stand-alone. tWaitInit polls every 50 ms until both channel counts
 * are known, then InitMeters sets up the meters. That sets the flag that lets tRefreshAdcDac,
 * started when the form is shown, copy values and labels every 50 ms. Forcing an output, and
 * zeroing all outputs on close, both write the channel and value to ForceDac before queuing the
 * ForceDac message on MessageRTX.
 */
namespace PELLATRA
{
    using DLL_MessageDialog;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AnalogInputOutput : Form
    {
        /// <summary>
        /// Stays false until InitMeters finishes, so refresh ticks before then do nothing.
        /// </summary>
        private bool b_ControlliAttivati = false;
        private DLL_GLOBAL.Global _Global;
        /// <summary>
        /// Remembers a correct password for this form; Load sets it back to false.
        /// </summary>
        private bool PwdEsatta;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Timer tRefreshAdcDac;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private AnalogIO.AnalogIO adc0;
        private AnalogIO.AnalogIO dac0;
        private AnalogIO.AnalogIO adc1;
        private AnalogIO.AnalogIO dac1;
        private AnalogIO.AnalogIO adc2;
        private AnalogIO.AnalogIO dac2;
        private AnalogIO.AnalogIO adc3;
        private AnalogIO.AnalogIO dac3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer tWaitInit;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The global object is kept for the form's lifetime and read on every tick, as the source
        /// of configuration and live values and as the outgoing message queue.
        /// </summary>
        public AnalogInputOutput(DLL_GLOBAL.Global global)
        {
            this._Global = global;
            InitializeComponent();
        }

        private void AnalogInputOutput_Load(object sender, EventArgs e)
        {
            if (!_Global.standAlone)
            {
                // -1 marks the channel counts as not yet reported; tWaitInit polls until both are
                // zero or more before building the meters, so the controller's reply must
                // overwrite both values.
                _Global.DacAdcInitVal.nAdc = -1;
                _Global.DacAdcInitVal.nDac = -1;
                _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.GetDac_AdcConfigTable);
            }
            // Outside standby the track bars are hidden, so operators cannot force outputs while
            // the controller is in any other state.
            if (_Global.RtxWinStatoCnc.Stato != DLL_GLOBAL.STATO_RTX.standby) 
            {
                foreach (Control c in tableLayoutPanel1.Controls)
                {
                    // Matching on the type name picks out the meters and skips the two header
                    // labels in the same panel.
                    if (c.GetType().ToString().Contains("AnalogIO"))
                    {
                        AnalogIO.AnalogIO control = (AnalogIO.AnalogIO)c;
                        control.ShowTrackBar = false;
                    }
                }
            }
            PwdEsatta = false;
        }

        /// <summary>
        /// Enables each reported channel's meter and gives it its range. For example, nAdc = 2 and
        /// nDac = 1 enable adc0, adc1 and dac0 with their min and max, and leave the other meters
        /// untouched. A null array keeps that count at 0 even if the reported count is positive.
        /// </summary>
        public void InitMeters()
        {
            b_ControlliAttivati = false;
            int nAdc = 0;
            int nDac = 0;
            int i = 0;

            try
            {
                if (_Global.DacAdcInitVal.adc != null)
                    nAdc = _Global.DacAdcInitVal.nAdc;
                if (_Global.DacAdcInitVal.dac != null)
                    nDac = _Global.DacAdcInitVal.nDac;

                for (i = 0; i < nAdc; i++)
                {
                    // Meters are found by the names "adc0".."adc3" and "dac0".."dac3"; a count
                    // above four finds no control and throws, which the catch below reports.
                    tableLayoutPanel1.Controls["adc" + i].Enabled = true;
                    ((AnalogIO.AnalogIO)
                        tableLayoutPanel1.Controls["adc" + i]).setMinMax(
                            _Global.DacAdcInitVal.adc[i].dMinVal,
                            _Global.DacAdcInitVal.adc[i].dMaxVal);
                }

                for (i = 0; i < nDac; i++)
                {
                    tableLayoutPanel1.Controls["dac" + i].Enabled = true;
                    ((AnalogIO.AnalogIO)
                        tableLayoutPanel1.Controls["dac" + i]).setMinMax(
                            _Global.DacAdcInitVal.dac[i].dMinVal,
                            _Global.DacAdcInitVal.dac[i].dMaxVal);
                }
            }
            catch (System.Exception e)
            {
                // The full exception text is shown, and the meters set before the failure keep
                // their ranges.
                MessageBoxZALREVIA.Show(e.ToString(), MessageBoxZALREVIA.MESSAGEBOX_STATE.ErrorState, "");
            }
            // Set even after a failure, so the refresh timer still runs on whatever meters were
            // set up.
            b_ControlliAttivati = true;
        }

        /// <summary>
        /// Copies each channel's current value and label into the meter with the matching name, on
        /// every tick once set-up is done. Any exception stops the refresh timer, so the error
        /// dialog appears once rather than every 50 ms, and the meters keep their last values.
        /// </summary>
        public void refreshDacAdcState()
        {
            int nAdc = 0;
            int nDac = 0;
            int i = 0;
            try
            {
                // The arrays are checked on DacAdcInitVal but the counts and values come from
                // DacAdcState, so both must describe the same channels.
                if (_Global.DacAdcInitVal.adc != null)
                    nAdc = _Global.DacAdcState.nAdc;
                if (_Global.DacAdcInitVal.dac != null)
                    nDac = _Global.DacAdcState.nDac;

                for (i = 0; i < nAdc; i++)
                {
                    ((AnalogIO.AnalogIO)
                        tableLayoutPanel1.Controls["adc" + i]).setValue(_Global.DacAdcState.adc[i].dVal);
                    ((AnalogIO.AnalogIO)
                        tableLayoutPanel1.Controls["adc" + i]).IOname = _Global.DacAdcState.adc[i].label;
                }

                for (i = 0; i < nDac; i++)
                {
                    ((AnalogIO.AnalogIO)
                        tableLayoutPanel1.Controls["dac" + i]).setValue(_Global.DacAdcState.dac[i].dVal);
                    ((AnalogIO.AnalogIO)
                        tableLayoutPanel1.Controls["dac" + i]).IOname = _Global.DacAdcState.dac[i].label;
                }
            }
            catch (System.Exception e)
            {
                tRefreshAdcDac.Stop();
                MessageBoxZALREVIA.Show(e.ToString(), MessageBoxZALREVIA.MESSAGEBOX_STATE.ErrorState, "");
            }
        }

        /// <summary>
        /// The components container owns both timers, so disposing it stops and releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Input meters are built with hidden track bars, and output meters with visible track bars
        /// wired to DAC_forceValue. tWaitInit is enabled here, so it starts polling from
        /// construction, while tRefreshAdcDac is enabled only in the Shown handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogInputOutput));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.tRefreshAdcDac = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adc0 = new AnalogIO.AnalogIO();
            this.dac0 = new AnalogIO.AnalogIO();
            this.adc1 = new AnalogIO.AnalogIO();
            this.dac1 = new AnalogIO.AnalogIO();
            this.adc2 = new AnalogIO.AnalogIO();
            this.dac2 = new AnalogIO.AnalogIO();
            this.adc3 = new AnalogIO.AnalogIO();
            this.dac3 = new AnalogIO.AnalogIO();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tWaitInit = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // tRefreshAdcDac
            // 
            this.tRefreshAdcDac.Interval = 50;
            this.tRefreshAdcDac.Tick += new System.EventHandler(this.tRefreshAdcDac_Tick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.adc0, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.dac0, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.adc1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.dac1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.adc2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.dac2, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.adc3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.dac3, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // adc0
            // 
            resources.ApplyResources(this.adc0, "adc0");
            this.adc0.IOname = "";
            this.adc0.Name = "adc0";
            this.adc0.ShowTrackBar = false;
            // 
            // dac0
            // 
            resources.ApplyResources(this.dac0, "dac0");
            this.dac0.IOname = "";
            this.dac0.Name = "dac0";
            this.dac0.ShowTrackBar = true;
            this.dac0.Tag = "0";
            this.dac0.forceValue += new AnalogIO.AnalogIO.forceValueEventHandler(this.DAC_forceValue);
            // 
            // adc1
            // 
            resources.ApplyResources(this.adc1, "adc1");
            this.adc1.IOname = "";
            this.adc1.Name = "adc1";
            this.adc1.ShowTrackBar = false;
            // 
            // dac1
            // 
            resources.ApplyResources(this.dac1, "dac1");
            this.dac1.IOname = "";
            this.dac1.Name = "dac1";
            this.dac1.ShowTrackBar = true;
            this.dac1.Tag = "1";
            this.dac1.forceValue += new AnalogIO.AnalogIO.forceValueEventHandler(this.DAC_forceValue);
            // 
            // adc2
            // 
            resources.ApplyResources(this.adc2, "adc2");
            this.adc2.IOname = "";
            this.adc2.Name = "adc2";
            this.adc2.ShowTrackBar = false;
            // 
            // dac2
            // 
            resources.ApplyResources(this.dac2, "dac2");
            this.dac2.IOname = "";
            this.dac2.Name = "dac2";
            this.dac2.ShowTrackBar = true;
            this.dac2.Tag = "2";
            this.dac2.forceValue += new AnalogIO.AnalogIO.forceValueEventHandler(this.DAC_forceValue);
            // 
            // adc3
            // 
            resources.ApplyResources(this.adc3, "adc3");
            this.adc3.IOname = "";
            this.adc3.Name = "adc3";
            this.adc3.ShowTrackBar = false;
            // 
            // dac3
            // 
            resources.ApplyResources(this.dac3, "dac3");
            this.dac3.IOname = "";
            this.dac3.Name = "dac3";
            this.dac3.ShowTrackBar = true;
            this.dac3.Tag = "2";
            this.dac3.forceValue += new AnalogIO.AnalogIO.forceValueEventHandler(this.DAC_forceValue);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tWaitInit
            // 
            this.tWaitInit.Enabled = true;
            this.tWaitInit.Interval = 50;
            this.tWaitInit.Tick += new System.EventHandler(this.tWaitInit_Tick);
            // 
            // AnalogInputOutput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnalogInputOutput";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.AnalogInputOutput_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AnalogInputOutput_FormClosing);
            this.Load += new System.EventHandler(this.AnalogInputOutput_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #region  EVENTS

        /// <summary>
        /// Queues a zero for every output meter before the window closes, so no forced value is
        /// left active.
        /// </summary>
        private void AnalogInputOutput_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Control c in tableLayoutPanel1.Controls)
            {
                try
                {
                    if (c.GetType().ToString().Contains("AnalogIO"))
                    {
                        AnalogIO.AnalogIO control = (AnalogIO.AnalogIO)c;
                        // The name test separates output meters from input meters, which share the
                        // same control type.
                        if (control.Name.Contains("dac"))
                        {
                            // The meter number comes from the control name, e.g. "dac2" gives 2,
                            // which selects the controller channel index; the Tag value is not
                            // used here.
                            _Global.ForceDac.n = _Global.DacAdcInitVal.dac[int.Parse(control.Name.Replace("dac", ""))].index;
                            // Zero is sent whatever value the output was last forced to. With four
                            // output meters the close waits through up to four 40 ms pauses, about
                            // 160 ms.
                            _Global.ForceDac.val = 0d;
                            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.ForceDac);
                            // The pause spaces out the zeroing messages, one per output, before
                            // the form closes; any failure for one output is ignored so the rest
                            // are still zeroed.
                            System.Threading.Thread.Sleep(40);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }

            if(!_Global.standAlone)
            {
                // Sent only when connected, pairing with the configuration request made on load.
                _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.ResetConfigTable);
            }
        }

        private void tRefreshAdcDac_Tick(object sender, EventArgs e)
        {
            // Skips refreshing until InitMeters has set the meter ranges.
            if (b_ControlliAttivati)
                refreshDacAdcState();
        }

        private void AnalogInputOutput_Shown(object sender, EventArgs e)
        {
            // Refreshing starts only once the form is shown, so no reading is drawn before the
            // window exists.
            this.tRefreshAdcDac.Enabled = true;
        }

        /// <summary>
        /// Raised by an output meter when its track bar is moved; value is sent unchanged to the
        /// controller channel the meter maps to. For example, a move on "dac1" sends to
        /// DacAdcInitVal.dac[1].index. A wrong password sends nothing, and the next move asks
        /// again.
        /// </summary>
        private void DAC_forceValue(object sender, double value, EventArgs e)
        {
            // The password is asked for once; after a correct entry further forced values go
            // through without asking again, until the form is loaded again.
            if (PwdEsatta || (PwdEsatta = _Global.RichiediPassword()))
            {
                AnalogIO.AnalogIO control = (AnalogIO.AnalogIO)sender;
                // Assumes InitMeters has run and the dac array holds this meter's index; otherwise
                // the exception is not caught here.
                _Global.ForceDac.n = _Global.DacAdcInitVal.dac[int.Parse(control.Name.Replace("dac", ""))].index;
                _Global.ForceDac.val = value;
                _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.ForceDac);
            }
        }

        /// <summary>
        /// In stand-alone mode Load does not reset the counts to -1. The check then passes with
        /// whatever counts DacAdcInitVal already holds, usually on the first tick.
        /// </summary>
        private void tWaitInit_Tick(object sender, EventArgs e)
        {
            // Both counts must be reported before the meters are initialised; zero is a valid
            // count and just leaves that side disabled.
            if (_Global.DacAdcInitVal.nAdc >= 0 && _Global.DacAdcInitVal.nDac >= 0)
            {
                // Stopped before InitMeters so set-up runs once, even if the counts change later.
                tWaitInit.Stop();
                InitMeters();
            }
        }

        #endregion

    }
}
