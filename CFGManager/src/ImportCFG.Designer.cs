using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Resources;
using DLL_GLOBAL;
using DLL_DBManager;
using DLL_MessageDialog;


namespace CFGManager
{
    public class ImportCFG : Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportCFG));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ck_Anteprima = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_Import = new System.Windows.Forms.TextBox();
            this.cb_ImpConfig = new System.Windows.Forms.ComboBox();
            this.cb_ImportArchivi = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.btn_Sfoglia = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_apply
            // 
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ck_Anteprima);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.txt_Import);
            this.panel1.Controls.Add(this.cb_ImpConfig);
            this.panel1.Controls.Add(this.cb_ImportArchivi);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.btn_Sfoglia);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ck_Anteprima
            // 
            resources.ApplyResources(this.ck_Anteprima, "ck_Anteprima");
            this.ck_Anteprima.Name = "ck_Anteprima";
            this.ck_Anteprima.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // txt_Import
            // 
            resources.ApplyResources(this.txt_Import, "txt_Import");
            this.txt_Import.Name = "txt_Import";
            this.txt_Import.ReadOnly = true;
            this.txt_Import.TextChanged += new System.EventHandler(this.txt_Import_TextChanged);
            // 
            // cb_ImpConfig
            // 
            this.cb_ImpConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ImpConfig.FormattingEnabled = true;
            resources.ApplyResources(this.cb_ImpConfig, "cb_ImpConfig");
            this.cb_ImpConfig.Name = "cb_ImpConfig";
            // 
            // cb_ImportArchivi
            // 
            this.cb_ImportArchivi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ImportArchivi.FormattingEnabled = true;
            this.cb_ImportArchivi.Items.AddRange(new object[] {
            resources.GetString("cb_ImportArchivi.Items"),
            resources.GetString("cb_ImportArchivi.Items1"),
            resources.GetString("cb_ImportArchivi.Items2"),
            resources.GetString("cb_ImportArchivi.Items3"),
            resources.GetString("cb_ImportArchivi.Items4"),
            resources.GetString("cb_ImportArchivi.Items5"),
            resources.GetString("cb_ImportArchivi.Items6"),
            resources.GetString("cb_ImportArchivi.Items7")});
            resources.ApplyResources(this.cb_ImportArchivi, "cb_ImportArchivi");
            this.cb_ImportArchivi.Name = "cb_ImportArchivi";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // btn_Sfoglia
            // 
            resources.ApplyResources(this.btn_Sfoglia, "btn_Sfoglia");
            this.btn_Sfoglia.Name = "btn_Sfoglia";
            this.btn_Sfoglia.UseVisualStyleBackColor = true;
            this.btn_Sfoglia.Click += new System.EventHandler(this.btn_Sfoglia_Click);
            // 
            // ImportCFG
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportCFG";
            this.Load += new System.EventHandler(this.ImportCFG_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ArrayList vetID;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox ck_Anteprima;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt_Import;
        private System.Windows.Forms.ComboBox cb_ImpConfig;
        private System.Windows.Forms.ComboBox cb_ImportArchivi;
        private System.Windows.Forms.Label label25;
        private OpenFileDialog ofd;
        private StructCFG.CFGMan CFGManStruct;
        private DBManager myDBManager;
        private CFGManager myCFGManager;
        private System.Windows.Forms.Button btn_Sfoglia;
        private string ConfigurazioneScelta;
        private string CurrentLanguage;
        private string[] ArrStr;
        public bool singleTone = true;

        public ImportCFG(DBManager MyDB, StructCFG.CFGMan CFGManStr, string ConfigScelta, string CurrentLang, CFGManager myCFGMng)
        {
            CFGManStruct = CFGManStr;
            myDBManager = MyDB;
            ConfigurazioneScelta = ConfigScelta;
            CurrentLanguage = CurrentLang;
            myCFGManager = myCFGMng;
            InitializeComponent();
        }

        private void ImportCFG_Load(object sender, EventArgs e)
        {
            fill_cb_ImpConfig();
            cb_ImportArchivi.SelectedIndex = 0;
        }

        private void fill_cb_ImpConfig()
        {
            vetID = new ArrayList(0);
            Hashtable tmpHash = myDBManager.GetCONFIGURAZIONI("");
            foreach (DictionaryEntry item in tmpHash)
            {
                cb_ImpConfig.Items.Add(item.Value);
                vetID.Add(item.Key);
            }

            if (cb_ImpConfig.Items.Count > 0)
                cb_ImpConfig.SelectedIndex = 0;
        }

        private void btn_Sfoglia_Click(object sender, EventArgs e)
        {
            ofd = new OpenFileDialog();
            ofd.Filter = "File di configurazione (*.cfg)|*.cfg|File di pressione (*.tck)|*.tck|File di testo (*.txt)|*.txt|All files (*.*)|*.*";
            ofd.Multiselect = true;
            if (cb_ImportArchivi.Text == "THICK") ofd.FilterIndex = 2;
            else ofd.FilterIndex = 1;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                ArrStr = ofd.FileNames;
                for (int i = 0; i < ArrStr.Length; i++)
                {
                    txt_Import.Text = ArrStr[i];
                    if (ck_Anteprima.Checked)
                        System.Diagnostics.Process.Start("notepad.exe", ArrStr[i]);
                }
            }
        }

        private bool giaConfermato = false;
        private void btn_Click(object sender, EventArgs e)
        {
            int idMsg;
            Button btn = (Button)sender;
            giaConfermato = false;
            singleTone = true;
            switch (btn.Text.ToUpper())
            {
                case "OK":
                    if (ArrStr != null)
                    {
                        for (int i = 0; i < ArrStr.Length; i++)
                        {
                            txt_Import.Text = ArrStr[i];
                            Import();
                            singleTone = false;
                        }
                    }
                    else
                    {
                        if (txt_Import.Text != "")
                        {
                            Import();
                            this.Close();
                        }
                        else
                        {
                            idMsg = 1105;
                            MessageBoxZALREVIA.Show(myCFGManager.EstraiMsgDaDB(idMsg.ToString(), ConfigurazioneScelta, CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, CurrentLanguage);
                        }
                    }
                    break;
                case "APPLICA":
                    if (ArrStr != null)
                    {
                        for (int i = 0; i < ArrStr.Length; i++)
                        {
                            txt_Import.Text = ArrStr[i];
                            Import();
                            singleTone = false;
                        }
                    }
                    else if (txt_Import.Text != "")
                        Import();
                    btn_apply.Enabled = false;
                    break;
                case "ANNULLA":
                    this.Close();
                    break;
            }
        }

        private void Import()
        {
            int idMsg = 1067;
            string mess = myCFGManager.EstraiMsgDaDB(idMsg.ToString(), ConfigurazioneScelta, CurrentLanguage);
            if (giaConfermato || MessageBoxZALREVIA.Show(mess, MessageBoxZALREVIA.MESSAGEBOX_STATE.TWOOPTION_YESNO, "") == System.Windows.Forms.DialogResult.Yes)
            {
                giaConfermato = true;
                StreamReader sr;
                string riga = "";
                ArrayList CAMPI = new ArrayList(0);
                string camp = "";
                string indie = "";
                string id = "";
                string tmpstr = "";
                string[] temp = new string[0];
                string currentfile = "";
                id = vetID[cb_ImpConfig.SelectedIndex].ToString();

                currentfile = txt_Import.Text.Substring(txt_Import.Text.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                currentfile = currentfile.Substring(0, currentfile.IndexOf("."));

                if (cb_ImportArchivi.Text != "THICK")
                    myDBManager.DELETE_CFG(Int64.Parse(id), cb_ImportArchivi.Text, currentfile);
                else
                {
                    temp = txt_Import.Text.Split(new Char[] { Path.DirectorySeparatorChar }, StringSplitOptions.None);
                    myDBManager.DELETE_Thick(currentfile, temp[temp.Length - 2]);
                }

                sr = File.OpenText(txt_Import.Text);
                int i = 0;
                while (riga != null)
                {
                    riga = sr.ReadLine();
                    if ((riga != "") && (riga != null) && (!riga.StartsWith("//")))
                    {
                        if (riga.IndexOf('[') != -1)
                        {
                            indie = riga.Substring(riga.IndexOf('[') + 1, riga.IndexOf(']') - 1);
                            if ((cb_ImportArchivi.Text == "CNC"))
                            {
                                tmpstr = indie;
                                if (tmpstr == "ASSEX")
                                    indie = "0";
                                else if (tmpstr == "ASSEY")
                                    indie = "1";
                                else if (tmpstr == "ASSEZ")
                                    indie = "2";
                                else if (tmpstr == "ASSEM")
                                    indie = "3";
                                else if (tmpstr == "ASSES")
                                    indie = "4";
                                else
                                    indie = "5";
                            }
                        }
                        else if (riga.IndexOf('=') != -1)
                        {
                            camp = riga.Substring(0, riga.IndexOf('='));
                            if ((cb_ImportArchivi.Text == "CARDSCAN") && (camp != "cnt"))
                            {
                                indie = camp.Substring(camp.Length - 1);
                                camp = riga.Substring(0, riga.IndexOf('=') - 1);
                            }
                            else
                                camp = riga.Substring(0, riga.IndexOf('='));
                            if ((camp != "cnt") && (camp.IndexOf('/') == -1))
                            {
                                if (riga.Substring(riga.IndexOf('=') + 1).IndexOf('/') != -1)
                                    CAMPI.Add(riga.Substring(riga.IndexOf('=') + 1).Substring(0, riga.Substring(riga.IndexOf('=') + 1).IndexOf('/') - 1));
                                else
                                {
                                    if (cb_ImportArchivi.Text == "THICK")
                                    {
                                        if (riga.Contains("pres"))
                                        {
                                            double tmp = Convert.ToDouble(riga.Substring(riga.IndexOf('=') + 1));
                                            tmp = ((tmp * 0.7d) / 1000d);
                                            string tmpres = Math.Round(tmp, 2).ToString();
                                            CAMPI.Add(tmpres.Replace(",", "."));
                                        }
                                        else
                                            CAMPI.Add(riga.Substring(riga.IndexOf('=') + 1));
                                    }
                                    else
                                        CAMPI.Add(riga.Substring(riga.IndexOf('=') + 1));
                                }
                                switch (cb_ImportArchivi.Text)
                                {
                                    case "CARDSTECH":
                                    case "CARDSCAN":
                                    case "IO":
                                    case "CNC":
                                        CAMPI.Add(camp);
                                        CAMPI.Add(CAMPI[0]);
                                        CAMPI[0] = indie;
                                        CAMPI.Add(id);
                                        myDBManager.UPDATE_DB(CAMPI, cb_ImportArchivi.Text);
                                        CAMPI.Clear();
                                        break;
                                    case "THICK":
                                        if (i == 7)
                                        {
                                            CAMPI.Insert(0, currentfile);
                                            if (temp[temp.Length - 2].ToLower() == "thick")
                                                CAMPI.Add("Default");
                                            else
                                                CAMPI.Add(temp[temp.Length - 2]);
                                            myDBManager.UPDATE_DB(CAMPI, cb_ImportArchivi.Text);
                                            CAMPI.Clear();
                                        }
                                        i++;
                                        break;
                                    case "PELLATRA":
                                    case "VSX":
                                        CAMPI.Insert(0, camp);
                                        CAMPI.Insert(0, indie);
                                        CAMPI.Insert(0, currentfile);
                                        CAMPI.Add(id);
                                        myDBManager.UPDATE_DB(CAMPI, cb_ImportArchivi.Text);
                                        CAMPI.Clear();
                                        break;
                                    case "MESSAGES":
                                        CAMPI.Insert(0, camp);
                                        CAMPI.Insert(0, indie);
                                        CAMPI.Insert(0, currentfile);
                                        CAMPI.Add("18");
                                        myDBManager.UPDATE_DB(CAMPI, cb_ImportArchivi.Text);
                                        CAMPI.Clear();
                                        break;
                                }
                            }
                        }
                    }
                }
                sr.Close();
                idMsg = 1010;
                if (singleTone)
                {
                    MessageBoxZALREVIA.Show(myCFGManager.EstraiMsgDaDB(idMsg.ToString(), ConfigurazioneScelta, CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, CurrentLanguage);
                }
                CFGManStruct.currTABLE = cb_ImportArchivi.Text;
            }
        }

        private void txt_Import_TextChanged(object sender, EventArgs e)
        {
            if (txt_Import.Text != "")
            {
                btn_apply.Enabled = true;
                btn_ok.Enabled = true;
            }
            else
            {
                btn_apply.Enabled = false;
                btn_ok.Enabled = false;
            }
        }
    }
}
