using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using DLL_GLOBAL;
using DLL_DBManager;


namespace CFGManager
{
    public class EsportaXML : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EsportaXML));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.cb_Configurazioni = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_cancel);
            this.groupBox1.Controls.Add(this.btn_apply);
            this.groupBox1.Controls.Add(this.btn_ok);
            this.groupBox1.Controls.Add(this.cb_Configurazioni);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_apply
            // 
            this.btn_apply.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_Click);
            // 
            // cb_Configurazioni
            // 
            this.cb_Configurazioni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Configurazioni.FormattingEnabled = true;
            resources.ApplyResources(this.cb_Configurazioni, "cb_Configurazioni");
            this.cb_Configurazioni.Name = "cb_Configurazioni";
            // 
            // EsportaXML
            // 
            this.AcceptButton = this.btn_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EsportaXML";
            this.Load += new System.EventHandler(this.EsportaXML_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cb_Configurazioni;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;

        private DBManager _DBManager;
        private string Confsel;
        private int idConfsel;
        private ArrayList conf;
        public string idConf = "";

        public EsportaXML(DBManager _DBMana, string configsel)
        {
            _DBManager = _DBMana;
            Confsel = configsel;
            InitializeComponent();
        }

        private void EsportaXML_Load(object sender, EventArgs e)
        {
            fill_cb_Configurazioni();
        }

        private void fill_cb_Configurazioni()
        {
            conf = new ArrayList(0);
            Hashtable tmpHash = _DBManager.GetCONFIGURAZIONI("");
            cb_Configurazioni.Items.Clear();
            foreach (DictionaryEntry item in tmpHash)
            {
                cb_Configurazioni.Items.Add(item.Value);
                if (Confsel == (string)item.Key)
                    idConfsel = cb_Configurazioni.Items.Count - 1;
                conf.Add(item.Key);
            }

            if (cb_Configurazioni.Items.Count > 0)
                cb_Configurazioni.SelectedIndex = idConfsel;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Name.ToUpper())
            {
                case "BTN_OK":
                case "BTN_APPLY":
                    if (cb_Configurazioni.SelectedIndex >= 0)
                        idConf = conf[cb_Configurazioni.SelectedIndex].ToString();
                    break;
            }
        }
    }
}
