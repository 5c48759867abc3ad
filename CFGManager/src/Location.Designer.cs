using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Data;
using DLL_DBManager;


namespace CFGManager
{
    public class Location : Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Location));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_DBpath = new System.Windows.Forms.TextBox();
            this.btn_Cerca = new System.Windows.Forms.Button();
            this.txt_IPAddress = new System.Windows.Forms.MaskedTextBox();
            this.rb_IPAddress = new System.Windows.Forms.RadioButton();
            this.rb_Locale = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_apply
            // 
            this.btn_apply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_DBpath);
            this.groupBox1.Controls.Add(this.btn_Cerca);
            this.groupBox1.Controls.Add(this.txt_IPAddress);
            this.groupBox1.Controls.Add(this.rb_IPAddress);
            this.groupBox1.Controls.Add(this.rb_Locale);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txt_DBpath
            // 
            resources.ApplyResources(this.txt_DBpath, "txt_DBpath");
            this.txt_DBpath.Name = "txt_DBpath";
            // 
            // btn_Cerca
            // 
            resources.ApplyResources(this.btn_Cerca, "btn_Cerca");
            this.btn_Cerca.Name = "btn_Cerca";
            this.btn_Cerca.UseVisualStyleBackColor = true;
            this.btn_Cerca.Click += new System.EventHandler(this.btn_Cerca_Click);
            // 
            // txt_IPAddress
            // 
            resources.ApplyResources(this.txt_IPAddress, "txt_IPAddress");
            this.txt_IPAddress.Name = "txt_IPAddress";
            // 
            // rb_IPAddress
            // 
            resources.ApplyResources(this.rb_IPAddress, "rb_IPAddress");
            this.rb_IPAddress.Name = "rb_IPAddress";
            this.rb_IPAddress.UseVisualStyleBackColor = true;
            this.rb_IPAddress.CheckedChanged += new System.EventHandler(this.rb_IPAddress_CheckedChanged);
            // 
            // rb_Locale
            // 
            resources.ApplyResources(this.rb_Locale, "rb_Locale");
            this.rb_Locale.Checked = true;
            this.rb_Locale.Name = "rb_Locale";
            this.rb_Locale.TabStop = true;
            this.rb_Locale.UseVisualStyleBackColor = true;
            this.rb_Locale.CheckedChanged += new System.EventHandler(this.rb_Locale_CheckedChanged);
            // 
            // Location
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Location";
            this.Load += new System.EventHandler(this.Location_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.MaskedTextBox txt_IPAddress;
        private System.Windows.Forms.RadioButton rb_IPAddress;
        private System.Windows.Forms.RadioButton rb_Locale;
        private System.Windows.Forms.Button btn_Cerca;
        private System.Windows.Forms.TextBox txt_DBpath;


        DBManager myDBManager;
        private Boolean STANDALONE;
        string CurrentLanguage;

        public Location(DBManager myDB, string sCurrentLanguage, Boolean sSTANDALONE)
        {
            myDBManager = myDB;
            STANDALONE = sSTANDALONE;
            CurrentLanguage = sCurrentLanguage;
            if (STANDALONE)
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrentLanguage);
            InitializeComponent();
        }

        private void Location_Load(object sender, EventArgs e)
        {
            string IP = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='DB_PATH'", "INFOVALUE");
            if (IP == "local" || IP == "" || IP.ToLower().Contains("c:"))
                rb_Locale.Checked = true;
            else
            {
                rb_IPAddress.Checked = true;
                txt_IPAddress.Text = IP;
            }
            if (rb_Locale.Checked)
            {
                btn_Cerca.Visible = true;
                txt_DBpath.Visible = true;
                txt_DBpath.Text = myDBManager.GetPathDB();
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            saveLocation();
            this.Close();
        }

        private void saveLocation()
        {
            if (rb_IPAddress.Checked)
                myDBManager.SetPathDB(txt_IPAddress.Text);
            else
                myDBManager.SetPathDB(txt_DBpath.Text);
        }

        private void btn_apply_Click(object sender, EventArgs e)
        {
            saveLocation();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rb_IPAddress_CheckedChanged(object sender, EventArgs e)
        {
            txt_IPAddress.Enabled = true;
        }

        private void rb_Locale_CheckedChanged(object sender, EventArgs e)
        {
            txt_IPAddress.Enabled = false;
            btn_Cerca.Visible = true;
            txt_DBpath.Visible = true;
        }

        private void btn_Cerca_Click(object sender, EventArgs e)
        {
            OpenFileDialog myOFD = new OpenFileDialog();
            myOFD.InitialDirectory = txt_DBpath.Text;
            if (myOFD.ShowDialog() == DialogResult.OK)
                txt_DBpath.Text = myOFD.FileName;
        }
    }
}
