using System;
using System.Threading;
using System.Windows.Forms;
using DLL_GLOBAL;
using DriveCheckEventArgs = parametri_azionamento.AutoTaraturaClassic.DriveCheckEventArgs;


namespace parametri_azionamento
{
    /// <summary>
    /// Scelta dell'azionamento Panasonic da tarare: una ricerca sulla seriale abilita il pulsante
    /// di ogni asse il cui azionamento risponde (X, Y, Z e M solo su tavolo LMT); il pulsante apre
    /// ComunicazionePanasonic su quell'indirizzo.
    /// </summary>
    public class SceltaDriveClassic : Form
    {
        private const int MAX_NUM_AZ = 4;

        private ToolStrip toolStrip1;
        private ToolStripButton btn_Exit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btn_AsseX;
        private ToolStripButton btn_AsseY;
        private ToolStripButton btn_AsseZ;
        private ToolStripButton btn_AsseM;
        private ProgressBar ProgressBar;

        private Global _Global;
        private ComunicazionePanasonic _comunicazionePanasonic = null;
        private PanaClass pc;
        private bool[] ButtEnable;
        private int numPort = -1;

        public SceltaDriveClassic(Global _Glob, int portNumber)
        {
            numPort = portNumber;
            _Global = _Glob;
            ButtEnable = new bool[MAX_NUM_AZ];
            pc = new PanaClass();
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            btn_Exit = new ToolStripButton("Exit", Properties.Resources.Exit, OnButtonClick, "btn_Exit");
            toolStripSeparator1 = new ToolStripSeparator();
            btn_AsseX = new ToolStripButton("Axis X", Properties.Resources.AxeX, OnButtonClick, "btn_AsseX");
            btn_AsseY = new ToolStripButton("Axis Y", Properties.Resources.AxeY, OnButtonClick, "btn_AsseY");
            btn_AsseZ = new ToolStripButton("Axis Z", Properties.Resources.AxeZ, OnButtonClick, "btn_AsseZ");
            btn_AsseM = new ToolStripButton("Axis M", Properties.Resources.AxeM, OnButtonClick, "btn_AsseM");
            ProgressBar = new ProgressBar();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            toolStrip1.ImageScalingSize = new System.Drawing.Size(64, 64);
            toolStrip1.Items.AddRange(new ToolStripItem[] { btn_Exit, toolStripSeparator1, btn_AsseX, btn_AsseY, btn_AsseZ, btn_AsseM });
            foreach (ToolStripItem it in toolStrip1.Items)
            {
                it.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                it.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            // Gli assi restano spenti finché la ricerca non li abilita.
            btn_AsseX.Enabled = btn_AsseY.Enabled = btn_AsseZ.Enabled = btn_AsseM.Enabled = false;
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(630, 90);
            ProgressBar.Location = new System.Drawing.Point(12, 96);
            ProgressBar.Size = new System.Drawing.Size(606, 20);
            ProgressBar.Name = "ProgressBar";
            ClientSize = new System.Drawing.Size(630, 128);
            Controls.Add(ProgressBar);
            Controls.Add(toolStrip1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            Name = "SceltaDriveClassic";
            Text = "Drive selection (Panasonic)";
            Shown += new EventHandler(SceltaDriveClassic_Shown);
            PreviewKeyDown += new PreviewKeyDownEventHandler(SceltaDriveClassic_PreviewKeyDown);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            ToolStripButton btn = (ToolStripButton)sender;
            string AsseDaTarare;
            int IndirizzoAsse;

            switch (btn.Name)
            {
                case "btn_AsseX": AsseDaTarare = "Axe X"; IndirizzoAsse = 0; break;
                case "btn_AsseY": AsseDaTarare = "Axe Y"; IndirizzoAsse = 1; break;
                case "btn_AsseZ": AsseDaTarare = "Axe Z"; IndirizzoAsse = 2; break;
                case "btn_AsseM": AsseDaTarare = "Axe M"; IndirizzoAsse = 3; break;
                default: Close(); return;
            }

            if (_comunicazionePanasonic != null) _comunicazionePanasonic.Close();
            _comunicazionePanasonic = new ComunicazionePanasonic(numPort);
            _comunicazionePanasonic.AxeName = AsseDaTarare;
            _comunicazionePanasonic.AxeAddr = IndirizzoAsse;
            Opacity = 0.25;
            _comunicazionePanasonic.ShowDialog();
            Opacity = 1;
        }

        private void SceltaDriveClassic_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void SceltaDriveClassic_Shown(object sender, EventArgs e)
        {
            Thread thrWorker = new Thread(CheckDriverPresence);
            thrWorker.IsBackground = true;
            thrWorker.Start();
        }

        /// <summary>
        /// Come AutoTaraturaClassic: apre porta e task solo se non lo erano e li lascia come li ha trovati.
        /// </summary>
        public void CheckDriverPresence()
        {
            int TotDrives = _Global.isLMTTable ? MAX_NUM_AZ : MAX_NUM_AZ - 1;
            bool CommandOnEntry = pc.IsSerialPortOpened();
            bool TaskOnEntry = pc.IsTaskRunning();
            if (!CommandOnEntry)
                pc.ApriPortaSeriale(numPort);
            if (!TaskOnEntry)
                pc.StartTask();
            Thread.Sleep(200);

            for (int currAsse = 0; currAsse < TotDrives; currAsse++)
            {
                ButtEnable[currAsse] = pc.GetDrivePresence(currAsse);
                DriveChecked(new DriveCheckEventArgs(currAsse, TotDrives));
                Thread.Sleep(10);
            }

            if (!TaskOnEntry)
                pc.EndTask();
            if (!CommandOnEntry)
                pc.ChiudiPortaSeriale();

            DriveChecked(new DriveCheckEventArgs(true));
        }

        private void DriveChecked(DriveCheckEventArgs args)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new AutoTaraturaClassic.DriveCheckEventHandler(DriveChecked), new object[] { args });
                return;
            }
            if (args.UpdateButtons)
            {
                btn_AsseX.Enabled = ButtEnable[0];
                btn_AsseY.Enabled = ButtEnable[1];
                btn_AsseZ.Enabled = ButtEnable[2];
                btn_AsseM.Enabled = ButtEnable[3];
            }
            else
            {
                ProgressBar.Maximum = args.TotDrives;
                ProgressBar.Value = args.CurrChecked + 1;
            }
        }
    }
}
