/*
 * Lists THICK rows that match the TipoTestina value configured for the current configuration, and
 * deletes the selected rows after a yes/no confirmation. Either the Delete key in the grid or the
 * delete button starts the deletion. The grid is re-queried after every attempt, whatever the
 * answer. Ctrl+Shift+F2 passes the form to CatturaSalvaVideata. The UI culture is set before the
 * controls are built, so localized resources apply.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_MessageDialog;

namespace PELLATRA
{
    public class DeletePressures : Form
    {
        private Global _Global;

        public DeletePressures(Global _Glob)
        {
            _Global = _Glob;
            // Must come before InitializeComponent, because ApplyResources reads resources for the
            // current UI culture. The change remains on the thread afterwards.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Glob.CurrentLanguage);
            InitializeComponent();

        }

        private void DeletePressures_Load(object sender, EventArgs e)
        {
            refresh_dgv();
        }

        /// <summary>
        /// The form has KeyPreview set, so it sees these key presses before the grid does.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
           if (e.KeyCode == Keys.Delete)
                delRecord();
        }

        /// <summary>
        /// The confirmation text is message 1001 from the database. The grid selects full rows, so
        /// the keys are the THICKID values of every selected row. An empty selection passes an
        /// empty list.
        /// </summary>
        private void delRecord()
        {

            #region MSG dalla tabella MessaggiPELLATRA
            short idMsg = 1001;
            #endregion
            if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
            {
                System.Collections.ArrayList chiavi = new System.Collections.ArrayList(0);
                foreach (DataGridViewRow dr in dgvPressures.SelectedRows)
                {
                    chiavi.Add(dr.Cells["THICKID"].Value);
                }
                _Global.myDBManager.DELETE_Row("THICK", chiavi);
            }

            refresh_dgv();
        }

        private void refresh_dgv()
        {
            // A missing or empty TipoTestina value falls back to "0".
            string thickTestina = _Global.myDBManager.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSFILE='Interfaccia' AND BCMSPARAM='TipoTestina' AND BCMSCONFIG = " + _Global.ConfigurazioneScelta, "BCMSVALUE");
            if (string.IsNullOrEmpty(thickTestina))
                thickTestina = "0";
            // Single quotes are doubled for the SQL literal, so O'X is sent as 'O''X'.
            System.Data.DataSet tabThick = _Global.myDBManager.GetQueryResult("SELECT THICKNOME, THICKID FROM THICK WHERE THICKTESTINA = '" + thickTestina.Replace("'", "''") + "' ORDER BY THICKNOME");
                dgvPressures.DataSource = tabThick.Tables[0];
            #region MSG dalla tabella MessaggiPELLATRA
            short idMsg = 1081;
            #endregion
            // Binding a new DataSource regenerates the columns, so the header text, visibility and
            // read-only settings are applied again after each bind.
            dgvPressures.Columns["THICKNOME"].HeaderText = _Global.EstraiMsgDaDB(idMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            // The column is hidden but its cells still hold the value that delRecord reads as the
            // key.
            dgvPressures.Columns["THICKID"].Visible = false;
            dgvPressures.Columns["THICKNOME"].ReadOnly = true;
        }

        private void btn_Del_Click(object sender, EventArgs e)
        {
            delRecord();
        }

        private void DeletePressures_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
            }
        }

        #region Codice generato da Progettazione Windows Form

        private System.Windows.Forms.DataGridView dgvPressures;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btn_Del;
        private System.Windows.Forms.Button btn_cancel;

        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::PELLATRA.DeletePressures));
            this.dgvPressures = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPressures)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPressures
            // 
            this.dgvPressures.AllowUserToAddRows = false;
            this.dgvPressures.AllowUserToDeleteRows = false;
            this.dgvPressures.AllowUserToResizeRows = false;
            this.dgvPressures.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPressures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvPressures, "dgvPressures");
            this.dgvPressures.Name = "dgvPressures";
            this.dgvPressures.RowHeadersVisible = false;
            this.dgvPressures.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPressures.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btn_Del
            // 
            resources.ApplyResources(this.btn_Del, "btn_Del");
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // DeletePressures
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_Del);
            this.Controls.Add(this.dgvPressures);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeletePressures";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeletePressures_KeyDown);
            this.Load += new System.EventHandler(this.DeletePressures_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPressures)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
