using System;
using System.Drawing;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;

namespace PELLATRA
{
    /// <summary>
    /// Diagnostics view of the digital inputs and outputs (Global.IOState, refreshed by the
    /// controller while the IO transmission runs): the IO transmission is started when the form is
    /// shown and stopped when it closes. Set/Reset/Undo force the IO selected last (SRU_IO, sru 0/1/2 in
    /// that order); Undo all releases every forced IO.
    /// </summary>
    public class DigitalInputOutput : Form
    {
        private Global _Global;
        private DataGridView dgv_Input;
        private DataGridView dgv_Output;
        private Button btn_Set;
        private Button btn_Reset;
        private Button btn_Undo;
        private Button btn_UndoAll;
        private Button btn_cancel;
        private Timer tRefreshIO;
        private DataGridView lastGrid;

        public DigitalInputOutput(Global global)
        {
            _Global = global;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
        }

        private DataGridView NewGrid(string name, string title, int x)
        {
            DataGridView g = new DataGridView();
            g.Name = name;
            g.SetBounds(x, 12, 300, 380);
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.ReadOnly = true;
            g.RowHeadersVisible = false;
            g.MultiSelect = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.Columns.Add("addr", title);
            g.Columns.Add("stato", "State");
            g.Columns.Add("forced", "Forced");
            g.Enter += delegate { lastGrid = g; };
            return g;
        }

        private void InitializeComponent()
        {
            dgv_Input = NewGrid("dgv_Input", "Input", 12);
            dgv_Output = NewGrid("dgv_Output", "Output", 324);
            btn_Set = new Button();
            btn_Reset = new Button();
            btn_Undo = new Button();
            btn_UndoAll = new Button();
            btn_cancel = new Button();
            tRefreshIO = new Timer();
            SuspendLayout();
            btn_Set.SetBounds(12, 402, 90, 30); btn_Set.Text = "Set"; btn_Set.Name = "btn_Set";
            btn_Reset.SetBounds(108, 402, 90, 30); btn_Reset.Text = "Reset"; btn_Reset.Name = "btn_Reset";
            btn_Undo.SetBounds(204, 402, 90, 30); btn_Undo.Text = "Undo"; btn_Undo.Name = "btn_Undo";
            btn_UndoAll.SetBounds(300, 402, 90, 30); btn_UndoAll.Text = "Undo all"; btn_UndoAll.Name = "btn_UndoAll";
            btn_cancel.SetBounds(534, 402, 90, 30); btn_cancel.Text = "Close"; btn_cancel.Name = "btn_cancel";
            btn_cancel.DialogResult = DialogResult.Cancel;
            btn_Set.Click += new EventHandler(btn_Sru_Click);
            btn_Reset.Click += new EventHandler(btn_Sru_Click);
            btn_Undo.Click += new EventHandler(btn_Sru_Click);
            btn_UndoAll.Click += new EventHandler(btn_UndoAll_Click);
            tRefreshIO.Interval = 100;
            tRefreshIO.Tick += new EventHandler(tRefreshIO_Tick);
            ClientSize = new Size(636, 444);
            Controls.AddRange(new Control[] { dgv_Input, dgv_Output, btn_Set, btn_Reset, btn_Undo, btn_UndoAll, btn_cancel });
            CancelButton = btn_cancel;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;
            Name = "DigitalInputOutput";
            Text = "Digital I/O";
            Shown += new EventHandler(DigitalInputOutput_Shown);
            FormClosing += new FormClosingEventHandler(DigitalInputOutput_FormClosing);
            KeyDown += new KeyEventHandler(DigitalInputOutput_KeyDown);
            ResumeLayout(false);
        }

        private void DigitalInputOutput_Shown(object sender, EventArgs e)
        {
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.startIO);
            RefreshIO();
            tRefreshIO.Start();
        }

        private void DigitalInputOutput_FormClosing(object sender, FormClosingEventArgs e)
        {
            tRefreshIO.Stop();
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.stopIO);
        }

        private void tRefreshIO_Tick(object sender, EventArgs e)
        {
            RefreshIO();
        }

        /// <summary>
        /// One row per used slot: address, state (ON/OFF) and the forced status.
        /// </summary>
        public void RefreshIO()
        {
            FillGrid(dgv_Input, _Global.IOState.input, _Global.IOState.nIn);
            FillGrid(dgv_Output, _Global.IOState.output, _Global.IOState.nOut);
        }

        private void FillGrid(DataGridView g, DLL_RTXManager.Structures.IoStateT[] io, int n)
        {
            if (io == null) n = 0;
            n = Math.Min(n, io == null ? 0 : io.Length);
            if (g.RowCount != n) g.RowCount = n;
            for (int i = 0; i < n; i++)
            {
                g[0, i].Value = io[i].addr;
                g[1, i].Value = io[i].stato != 0 ? "ON" : "OFF";
                g[2, i].Value = io[i].forcedStatus != 0 ? io[i].forcedStatus.ToString() : "";
                g.Rows[i].DefaultCellStyle.BackColor = io[i].stato != 0 ? Color.LightGreen : Color.White;
            }
        }

        private void btn_Sru_Click(object sender, EventArgs e)
        {
            int sru = sender == btn_Set ? 0 : (sender == btn_Reset ? 1 : 2);
            int iIn = -1;
            int iOut = -1;
            if (lastGrid == null || lastGrid.CurrentRow == null) return;
            if (lastGrid == dgv_Output) iOut = _Global.IOState.output[lastGrid.CurrentRow.Index].index;
            else iIn = _Global.IOState.input[lastGrid.CurrentRow.Index].index;
            _Global.SruIO.iIn = iIn;
            _Global.SruIO.iOut = iOut;
            _Global.SruIO.sru = sru;
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.SRU_IO);
        }

        private void btn_UndoAll_Click(object sender, EventArgs e)
        {
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.UndoAll_IO);
        }

        private void DigitalInputOutput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
                _Global.CatturaSalvaVideata(this);
        }
    }
}
