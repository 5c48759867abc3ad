/*
 * Compares one axis's parameter values from a file with those read from the drive, and lists each
 * mismatch in a grid. On confirmation it either writes the file values to the drive or saves the
 * drive values to the file. The caller passes direction, axis, file name and port to the
 * constructor, and must fill ParFromDrive before the form is shown. Load creates the DanaherClass
 * instance, then Shown reads the file and builds the difference list. Writing runs on a background
 * thread that reports progress and completion through DatiScritti, which moves onto the UI thread
 * and closes the form with OK or Abort.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace parametri_azionamento
{
    public class DanaherCheckDifference : Form
    {
        /// <summary>
        /// Pair of values for one differing parameter; either side may hold the literal "Not
        /// Present" when the parameter exists on only one side.
        /// </summary>
        public struct Values
        {
            public string valFile;      // Parameter value in file
            public string valDrive;     // Parameter value in axe
            public Values(string File, string Drive)
            {
                valFile = File;
                valDrive = Drive;
            }
        }
        /// <summary>
        /// Chooses what Proceed does: FILE_TO_DRIVE writes the differing file values to the drive,
        /// DRIVE_TO_FILE saves the drive's parameters to the file.
        /// </summary>
        public enum DirectionModeEnum
        {
            FILE_TO_DRIVE = 0,          // From File to Drive
            DRIVE_TO_FILE = 1           // From Drive to File
        }
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_Cancel;
        private System.Windows.Forms.ToolStripButton btn_Proceed;
        private System.Windows.Forms.DataGridView Dgv_Parameters;
        private System.Windows.Forms.DataGridViewTextBoxColumn parametro;
        private System.Windows.Forms.DataGridViewTextBoxColumn valFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn valDrive;

        private DirectionModeEnum mode;
        /// <summary>
        /// The Load handler replaces this with a new instance, so any instance assigned before the
        /// form loads is discarded.
        /// </summary>
        public DanaherClass dc;

        private string NomeFile;
        private int axeAddr;
        /// <summary>
        /// Filled in Shown from the file; both lists hold DanaherClass.ParVal items.
        /// </summary>
        private ArrayList paramFromFile;
        private ArrayList paramFromDrive;
        /// <summary>
        /// Keyed by parameter name, rebuilt by ShowDifferences and read by the write thread, which
        /// also uses its size as the progress maximum.
        /// </summary>
        private Dictionary<string, Values> difference = new Dictionary<string, Values>();

        /// <summary>
        /// Used only to open the port when it is not already open; it stays -1 until the
        /// constructor sets it.
        /// </summary>
        private int numPort = -1;
        // Writes the drive refused in the write pass; set on the worker, read when it finishes.
        private int nonScritti = 0;

        /// <summary>
        /// Must be set before the form is shown, because ShowDifferences enumerates this list.
        /// </summary>
        public ArrayList ParFromDrive
        {
            get { return paramFromDrive; }
            set { paramFromDrive = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The Drive column is the only editable one, but the write pass takes its values from
        /// difference, not from the grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_Cancel = new System.Windows.Forms.ToolStripButton();
            this.btn_Proceed = new System.Windows.Forms.ToolStripButton();
            this.Dgv_Parameters = new System.Windows.Forms.DataGridView();
            this.parametro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valDrive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Parameters)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 426);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(492, 20);
            this.progressBar.TabIndex = 20;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Cancel,
            this.btn_Proceed});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(518, 71);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Cancel.Enabled = false;
            this.btn_Cancel.Image = global::parametri_azionamento.Properties.Resources.Shiel_red;
            this.btn_Cancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(68, 68);
            this.btn_Cancel.Text = "toolStripButton1";
            this.btn_Cancel.ToolTipText = "Cancel Modification";
            this.btn_Cancel.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // btn_Proceed
            // 
            this.btn_Proceed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Proceed.Enabled = false;
            this.btn_Proceed.Image = global::parametri_azionamento.Properties.Resources.Sheild_green;
            this.btn_Proceed.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Proceed.Name = "btn_Proceed";
            this.btn_Proceed.Size = new System.Drawing.Size(68, 68);
            this.btn_Proceed.Text = "toolStripButton2";
            this.btn_Proceed.ToolTipText = "Proceed With ";
            this.btn_Proceed.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // Dgv_Parameters
            // 
            this.Dgv_Parameters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_Parameters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Dgv_Parameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dgv_Parameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.parametro,
            this.valFile,
            this.valDrive});
            this.Dgv_Parameters.Location = new System.Drawing.Point(11, 79);
            this.Dgv_Parameters.Margin = new System.Windows.Forms.Padding(2);
            this.Dgv_Parameters.Name = "Dgv_Parameters";
            this.Dgv_Parameters.AllowUserToAddRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_Parameters.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Dgv_Parameters.RowTemplate.Height = 24;
            this.Dgv_Parameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dgv_Parameters.Size = new System.Drawing.Size(493, 342);
            this.Dgv_Parameters.TabIndex = 18;
            // 
            // parametro
            // 
            this.parametro.FillWeight = 179.8457F;
            this.parametro.HeaderText = "Parametro";
            this.parametro.Name = "parametro";
            this.parametro.ReadOnly = true;
            // 
            // valFile
            // 
            this.valFile.FillWeight = 50F;
            this.valFile.HeaderText = "File";
            this.valFile.Name = "valFile";
            this.valFile.ReadOnly = true;
            // 
            // valDrive
            // 
            this.valDrive.FillWeight = 50F;
            this.valDrive.HeaderText = "Drive";
            this.valDrive.Name = "valDrive";
            // 
            // DanaherCheckDifference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 452);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.Dgv_Parameters);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DanaherCheckDifference";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Difference Check";
            this.Load += new System.EventHandler(this.DanaherCheckDifference_Load);
            this.Shown += new System.EventHandler(this.DanaherCheckDifference_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.DanaherCheckDifference_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Parameters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Both buttons start disabled and ShowDifferences enables them; the Proceed tooltip
        /// "Proceed With " is completed here according to the direction.
        /// </summary>
        public DanaherCheckDifference(DirectionModeEnum mode, int axeAddr, string FileName, int portNumber)
        {
            this.mode = mode;
            this.axeAddr = axeAddr;
            this.NomeFile = FileName;
            this.numPort = portNumber;
            InitializeComponent();
            if (mode == DirectionModeEnum.FILE_TO_DRIVE)
                btn_Proceed.ToolTipText += "Differences Transmission!";
            else
                btn_Proceed.ToolTipText += "File Saving!";
        }

        /// <summary>
        /// Runs after Load, so dc already exists; the file must be parsed first because the
        /// comparison needs both lists.
        /// </summary>
        private void DanaherCheckDifference_Shown(object sender, EventArgs e)
        {
            // Read parameters from file
            dc.CaricaParametriDaFile(NomeFile);
            paramFromFile = dc.GetValReadedFromFile();
            ShowDifferences();
        }

        /// <summary>
        /// Builds name-to-value maps of both lists, then records every name whose values differ or
        /// that exists on one side only. A duplicate name within either list makes Dictionary.Add
        /// throw. Example: file {A=1, B=2} and drive {A=1, B=3, C=4} give B (2, 3) and C (Not
        /// Present, 4); A matches and is dropped.
        /// </summary>
        private void ShowDifferences()
        {
            Dictionary<string, string> parFromFile = new Dictionary<string, string>();
            Dictionary<string, string> parFromDrive = new Dictionary<string, string>();
            difference.Clear();
            // Create Dictionary object from the ArrayList containg values
            // from 'Parameters File'
            DanaherClass.ParVal parval;
            foreach (object o in paramFromFile)
            {
                parval = (DanaherClass.ParVal)o;
                parFromFile.Add(parval.Nome, parval.Valore);
            }
            // Create Dictionary from the ArrayList containg values
            // from 'Drive Parameters'
            foreach (object o in paramFromDrive)
            {
                parval = (DanaherClass.ParVal)o;
                parFromDrive.Add(parval.Nome, parval.Valore);
            }
            // Search differences between parameters values of file and drive
            string name;
            foreach (string s in parFromFile.Keys)
            {
                name = s;
                // Parameter from FILE exist in DRIVE's parameters?
                if (parFromDrive.ContainsKey(name))
                {
                    // Yes, check value of parameter, if they are differnt add to differences list
                    if (parFromFile[name] != parFromDrive[name])
                        difference.Add(name, new Values(parFromFile[name], parFromDrive[name]));
                    // In any case remove item from file to have compleated 
                    // only items from drive
                    parFromDrive.Remove(name);
                }
                else
                    difference.Add(name, new Values(parFromFile[name], "Not Present"));
            }
            // Check parameters presents in DRIVE but not in FILE
            foreach (string s in parFromDrive.Keys)
            {
                name = s;
                difference.Add(name, new Values("Not Present", parFromDrive[name]));
            }
            // Update UI
            if (difference.Count > 0)
            {
                // Grid rows follow the dictionary's enumeration order, the same order the write
                // thread uses, so row i lines up with progress index i.
                Dgv_Parameters.RowCount = difference.Count;
                int i = 0;
                foreach (string s in difference.Keys)
                {
                    name = s;
                    Dgv_Parameters[0, i].Value = name;
                    Dgv_Parameters[1, i].Value = difference[name].valFile;
                    Dgv_Parameters[2, i].Value = difference[name].valDrive;
                    i++; 
                }
                // Proceed is enabled only when there is something to apply.
                btn_Proceed.Enabled = true;
            }
            else
                MessageBox.Show("No Differences Founded");
            // Cancel is enabled in both cases, which also arms the Escape key.
            btn_Cancel.Enabled = true;
        }

        private void DanaherCheckDifference_Load(object sender, EventArgs e)
        {
            dc = new DanaherClass();
        }

        private void DanaherCheckDifference_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape is ignored while Cancel is disabled, that is, before the comparison ends and
            // during the write pass.
            if (e.KeyCode == Keys.Escape && btn_Cancel.Enabled)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        void OnButtonsClick(object sender, EventArgs e)
        {
            ToolStripButton btn = (ToolStripButton)sender;          // Click sender
            // Dispatch uses the button's Name, so renaming a button in the designer requires
            // changing the matching case.
            switch (btn.Name)
            {
                case "btn_Cancel":
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
                case "btn_Proceed":
                    if (mode == DirectionModeEnum.FILE_TO_DRIVE)
                        TransmitDifferences();
                    else
                        SalvaFile();
                    break;
                default:
                    MessageBox.Show("Il pulsante " + btn.Name + " non e' gestito!");
                    break;
            }
        }

        private void TransmitDifferences()
        {
            // Disabling both buttons prevents a second write thread and closing the form during
            // the pass; as a background thread it does not keep the process alive.
            btn_Proceed.Enabled = false;
            btn_Cancel.Enabled = false;
            Thread t = new Thread(new ThreadStart(ScriviDatiSuDriver));
            t.IsBackground = true;
            t.Start();
        }

        private void SalvaFile()
        {
            // Drive values are read here only when no earlier read left text in
            // LastReadedFromDrive.
            if (dc.LastReadedFromDrive == null || dc.LastReadedFromDrive == "")
            {
                // Se la porta e' aperta prima di chiamare la lettura dei parametri
                //  deve essere richiusa questa, senza comprimere la porta
                bool prt = dc.IsSerialPortOpened();
                bool task = dc.IsTaskRunning();
                // Opens the port and starts the task only if they were not already running, and
                // undoes only those steps afterwards, leaving the caller's state as found.
                if (!prt) dc.ApriPortaSeriale(numPort);
                if (!task) dc.StartTask();

                DanaherClass.ReadParT par = new DanaherClass.ReadParT();
                par.asse = axeAddr;
                // Too low timeout causes only a few parameters to be saved to file
                double timeout = dc.DanaherTimeOut;
                // The timeout is raised to 10000 just for the full read and restored right after
                // it.
                dc.DanaherTimeOut = 10000;
                dc.LeggiTuttiIParametri(ref par);
                dc.DanaherTimeOut = timeout;

                if (!task) dc.EndTask();
                if (!prt) dc.ChiudiPortaSeriale();
            }

            // If the read yields nothing or saving fails, the form stays open with no result set.
            if (dc.LastReadedFromDrive != "" && dc.SalvaParametriSuFile(NomeFile))
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        public void ScriviDatiSuDriver()
        {
            // i counts every difference, skipped ones included, so the value sent is the entry's
            // position in difference and in the grid.
            int i = 0;

            // Se la porta e' aperta prima di chiamare la lettura dei parametri
            //  deve essere richiusa questa, senza comprimere la porta
            bool prt = dc.IsSerialPortOpened();
            bool task = dc.IsTaskRunning();
            if (!prt) dc.ApriPortaSeriale(numPort);
            if (!task) dc.StartTask();

            DanaherClass.WriteParT par = new DanaherClass.WriteParT();
            par.asse = axeAddr;
            foreach (string s in difference.Keys)
            {
                // Only the file value is written; parameters that exist only in the drive are
                // skipped.
                if (difference[s].valFile == "Not Present")
                {
                    i++;
                    continue;
                }
                par.parToWrite = s;
                par.parVal = difference[s].valFile;
                // Write Parameter; a refused write is counted and reported when the pass ends
                if (dc.ScriviPar(ref par) != 0)
                    nonScritti++;
                // Send event to maintain track of the parameters number
                DatiScritti(new DriveWriteParEventArgs(i));
                i++;
                System.Threading.Thread.Sleep(10);
            }
            // Port and task are put back before completion is reported, so the form closes only
            // after the port is in its earlier state.
            if (!task) dc.EndTask();
            if (!prt) dc.ChiudiPortaSeriale();

            // Send event to handle form closure
            DatiScritti(new DriveWriteParEventArgs(true));
        }

        // Event handling of the 'control form'
        private void DatiScritti(DriveWriteParEventArgs args)
        {
            // Check if it's necessary to Invoke command from a different thread
            if (this.InvokeRequired)
            {
                // From the worker, the call is re-posted to the UI thread; BeginInvoke returns
                // without waiting, so the worker goes on with the next write.
                DriveWriteParEventHandler dlg = new DriveWriteParEventHandler(DatiScritti);
                this.BeginInvoke(dlg, new object[] { args });
                return;
            }
            // Evaluate the Event's argument, if last parameter is writed close form: OK only when
            // the drive took every write, otherwise the failure is said and the caller gets Abort
            else if (args.WriteFinished)
            {
                if (nonScritti > 0)
                    MessageBox.Show("Parameters not written: " + nonScritti);
                // Example: three writes with one refused shows "Parameters not written: 1" and
                // returns Abort.
                DialogResult = nonScritti > 0 ? DialogResult.Abort : DialogResult.OK;
                this.Close();
            }
            else // Write number of current parameter on UI
            {
                try
                {
                    // Init - Max value of ProgressBar
                    progressBar.Maximum = difference.Count;
                    // The value is the entry's index, so the last update shows Count-1 of Count;
                    // any exception from setting the bar is caught and its message kept only in a
                    // local.
                    progressBar.Value = args.NumPar;
                }
                catch (Exception e)
                {
                    string s;
                    s = e.Message;
                }
            }
        }
    }
}
