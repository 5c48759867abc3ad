namespace CFGManager
{
    partial class CFGManager
    {
        /// <summary>Variabile di progettazione necessaria.</summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>Pulire le risorse in uso.</summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFGManager));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tS_TOP = new System.Windows.Forms.ToolStrip();
            this.tsb_Location = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_Importa = new System.Windows.Forms.ToolStripButton();
            this.tsb_Esporta = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_ImportaCFG = new System.Windows.Forms.ToolStripButton();
            this.tsb_Exit = new System.Windows.Forms.ToolStripButton();
            this.tS_LEFT = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_CONFIGURAZIONI = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_CARDSCAN = new System.Windows.Forms.ToolStripButton();
            this.tsb_CARDSTECH = new System.Windows.Forms.ToolStripButton();
            this.tsb_CNC = new System.Windows.Forms.ToolStripButton();
            this.tsb_IO = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_PELLATRA = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_THICK = new System.Windows.Forms.ToolStripButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txt_Param = new System.Windows.Forms.TextBox();
            this.p_FILE = new System.Windows.Forms.Panel();
            this.cb_filtroField = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_Configurazioni = new System.Windows.Forms.ComboBox();
            this.txt_Query = new System.Windows.Forms.TextBox();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.ContextMenuTabella = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_Insert = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_CopiaDa = new System.Windows.Forms.ToolStripMenuItem();
            this.cb_CopiaDa = new System.Windows.Forms.ToolStripComboBox();
            this.menu_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_WaitPlease = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tS_TOP.SuspendLayout();
            this.tS_LEFT.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.p_FILE.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.ContextMenuTabella.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tS_TOP, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tS_LEFT, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.progressBar, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txt_Query, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.dgv, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_WaitPlease, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tS_TOP
            // 
            resources.ApplyResources(this.tS_TOP, "tS_TOP");
            this.tS_TOP.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tS_TOP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_Location,
            this.toolStripSeparator2,
            this.tsb_Importa,
            this.tsb_Esporta,
            this.toolStripSeparator1,
            this.tsb_ImportaCFG,
            this.tsb_Exit});
            this.tS_TOP.Name = "tS_TOP";
            // 
            // tsb_Location
            // 
            this.tsb_Location.Image = global::CFGManager.Properties.Resources.Location;
            resources.ApplyResources(this.tsb_Location, "tsb_Location");
            this.tsb_Location.Name = "tsb_Location";
            this.tsb_Location.Tag = "LOCATION";
            this.tsb_Location.Click += new System.EventHandler(this.tS_TOP_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsb_Importa
            // 
            this.tsb_Importa.Image = global::CFGManager.Properties.Resources.Importa;
            resources.ApplyResources(this.tsb_Importa, "tsb_Importa");
            this.tsb_Importa.Name = "tsb_Importa";
            this.tsb_Importa.Tag = "IMPORTA";
            this.tsb_Importa.Click += new System.EventHandler(this.tS_TOP_Click);
            // 
            // tsb_Esporta
            // 
            this.tsb_Esporta.Image = global::CFGManager.Properties.Resources.Esporta;
            resources.ApplyResources(this.tsb_Esporta, "tsb_Esporta");
            this.tsb_Esporta.Name = "tsb_Esporta";
            this.tsb_Esporta.Tag = "ESPORTA";
            this.tsb_Esporta.Click += new System.EventHandler(this.tS_TOP_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsb_ImportaCFG
            // 
            this.tsb_ImportaCFG.Image = global::CFGManager.Properties.Resources.ImportaFile;
            resources.ApplyResources(this.tsb_ImportaCFG, "tsb_ImportaCFG");
            this.tsb_ImportaCFG.Name = "tsb_ImportaCFG";
            this.tsb_ImportaCFG.Tag = "IMPORTACFG";
            this.tsb_ImportaCFG.Click += new System.EventHandler(this.tS_TOP_Click);
            // 
            // tsb_Exit
            // 
            this.tsb_Exit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_Exit.Image = global::CFGManager.Properties.Resources.Exit_32x32;
            resources.ApplyResources(this.tsb_Exit, "tsb_Exit");
            this.tsb_Exit.Name = "tsb_Exit";
            this.tsb_Exit.Tag = "EXIT";
            this.tsb_Exit.Click += new System.EventHandler(this.tS_TOP_Click);
            // 
            // tS_LEFT
            // 
            resources.ApplyResources(this.tS_LEFT, "tS_LEFT");
            this.tS_LEFT.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tS_LEFT.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.toolStripButton1,
            this.toolStripSeparator5,
            this.tsb_CONFIGURAZIONI,
            this.toolStripSeparator3,
            this.tsb_CARDSCAN,
            this.tsb_CARDSTECH,
            this.tsb_CNC,
            this.tsb_IO,
            this.toolStripButton2,
            this.toolStripSeparator6,
            this.tsb_PELLATRA,
            this.toolStripButton3,
            this.toolStripSeparator4,
            this.tsb_THICK});
            this.tS_LEFT.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tS_LEFT.Name = "tS_LEFT";
            this.tS_LEFT.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tableLayoutPanel1.SetRowSpan(this.tS_LEFT, 3);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Tag = "INFO";
            this.toolStripButton1.Click += new System.EventHandler(this.tS_LEFT_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsb_CONFIGURAZIONI
            // 
            this.tsb_CONFIGURAZIONI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsb_CONFIGURAZIONI, "tsb_CONFIGURAZIONI");
            this.tsb_CONFIGURAZIONI.Name = "tsb_CONFIGURAZIONI";
            this.tsb_CONFIGURAZIONI.Tag = "CONFIGURAZIONI";
            this.tsb_CONFIGURAZIONI.Click += new System.EventHandler(this.tS_LEFT_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsb_CARDSCAN
            // 
            this.tsb_CARDSCAN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsb_CARDSCAN, "tsb_CARDSCAN");
            this.tsb_CARDSCAN.Name = "tsb_CARDSCAN";
            this.tsb_CARDSCAN.Tag = "CARDSCAN";
            this.tsb_CARDSCAN.Click += new System.EventHandler(this.tS_LEFT_Click);
            // 
            // tsb_CARDSTECH
            // 
            this.tsb_CARDSTECH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsb_CARDSTECH, "tsb_CARDSTECH");
            this.tsb_CARDSTECH.Name = "tsb_CARDSTECH";
            this.tsb_CARDSTECH.Tag = "CARDSTECH";
            this.tsb_CARDSTECH.Click += new System.EventHandler(this.tS_LEFT_Click);
            // 
            // tsb_CNC
            // 
            this.tsb_CNC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsb_CNC, "tsb_CNC");
            this.tsb_CNC.Name = "tsb_CNC";
            this.tsb_CNC.Tag = "CNC";
            this.tsb_CNC.Click += new System.EventHandler(this.tS_LEFT_Click);
            // 
            // tsb_IO
            // 
            this.tsb_IO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsb_IO, "tsb_IO");
            this.tsb_IO.Name = "tsb_IO";
            this.tsb_IO.Tag = "IO";
            this.tsb_IO.Click += new System.EventHandler(this.tS_LEFT_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Tag = "MESSAGES";
            this.toolStripButton2.Click += new System.EventHandler(this.tS_LEFT_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsb_PELLATRA
            // 
            this.tsb_PELLATRA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsb_PELLATRA, "tsb_PELLATRA");
            this.tsb_PELLATRA.Name = "tsb_PELLATRA";
            this.tsb_PELLATRA.Tag = "PELLATRA";
            this.tsb_PELLATRA.Click += new System.EventHandler(this.tS_LEFT_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Tag = "GANTRY";
            this.toolStripButton3.Click += new System.EventHandler(this.tS_LEFT_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsb_THICK
            // 
            this.tsb_THICK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsb_THICK, "tsb_THICK");
            this.tsb_THICK.Name = "tsb_THICK";
            this.tsb_THICK.Tag = "THICK";
            this.tsb_THICK.Click += new System.EventHandler(this.tS_LEFT_Click);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.p_FILE, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txt_Param);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // txt_Param
            // 
            resources.ApplyResources(this.txt_Param, "txt_Param");
            this.txt_Param.Name = "txt_Param";
            this.txt_Param.TextChanged += new System.EventHandler(this.txt_Param_TextChanged);
            // 
            // p_FILE
            // 
            this.p_FILE.Controls.Add(this.cb_filtroField);
            resources.ApplyResources(this.p_FILE, "p_FILE");
            this.p_FILE.Name = "p_FILE";
            // 
            // cb_filtroField
            // 
            this.cb_filtroField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_filtroField.FormattingEnabled = true;
            resources.ApplyResources(this.cb_filtroField, "cb_filtroField");
            this.cb_filtroField.Name = "cb_filtroField";
            this.cb_filtroField.SelectedIndexChanged += new System.EventHandler(this.cb_filtroField_SelectedIndexChanged);
            this.cb_filtroField.SelectionChangeCommitted += new System.EventHandler(this.cb_PELLATRAFile_SelectionChangeCommitted);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cb_Configurazioni);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cb_Configurazioni
            // 
            resources.ApplyResources(this.cb_Configurazioni, "cb_Configurazioni");
            this.cb_Configurazioni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Configurazioni.FormattingEnabled = true;
            this.cb_Configurazioni.Name = "cb_Configurazioni";
            this.cb_Configurazioni.SelectionChangeCommitted += new System.EventHandler(this.cb_Configurazioni_SelectionChangeCommitted);
            // 
            // txt_Query
            // 
            resources.ApplyResources(this.txt_Query, "txt_Query");
            this.txt_Query.Name = "txt_Query";
            this.txt_Query.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Query_KeyDown);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.ContextMenuStrip = this.ContextMenuTabella;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.Name = "dgv";
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_CellBeginEdit);
            this.dgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDown);
            this.dgv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellEndEdit);
            // 
            // ContextMenuTabella
            // 
            this.ContextMenuTabella.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ContextMenuTabella.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Insert,
            this.menu_CopiaDa,
            this.menu_Delete});
            this.ContextMenuTabella.Name = "contextMenuStrip1";
            resources.ApplyResources(this.ContextMenuTabella, "ContextMenuTabella");
            this.ContextMenuTabella.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ContextMenu_Closed);
            this.ContextMenuTabella.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuTabella_Opening);
            // 
            // menu_Insert
            // 
            this.menu_Insert.Name = "menu_Insert";
            resources.ApplyResources(this.menu_Insert, "menu_Insert");
            this.menu_Insert.Click += new System.EventHandler(this.menu_Insert_Click);
            // 
            // menu_CopiaDa
            // 
            this.menu_CopiaDa.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cb_CopiaDa});
            this.menu_CopiaDa.Name = "menu_CopiaDa";
            resources.ApplyResources(this.menu_CopiaDa, "menu_CopiaDa");
            // 
            // cb_CopiaDa
            // 
            this.cb_CopiaDa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_CopiaDa.Name = "cb_CopiaDa";
            resources.ApplyResources(this.cb_CopiaDa, "cb_CopiaDa");
            this.cb_CopiaDa.SelectedIndexChanged += new System.EventHandler(this.cb_CopiaDa_SelectedIndexChanged);
            // 
            // menu_Delete
            // 
            this.menu_Delete.Name = "menu_Delete";
            resources.ApplyResources(this.menu_Delete, "menu_Delete");
            this.menu_Delete.Click += new System.EventHandler(this.menu_Delete_Click);
            // 
            // lbl_WaitPlease
            // 
            this.lbl_WaitPlease.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_WaitPlease, "lbl_WaitPlease");
            this.lbl_WaitPlease.ForeColor = System.Drawing.Color.Red;
            this.lbl_WaitPlease.Name = "lbl_WaitPlease";
            // 
            // CFGManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CFGManager";
            this.Shown += new System.EventHandler(this.CFGManager_Shown);
            this.Load += new System.EventHandler(this.CFGManager_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tS_TOP.ResumeLayout(false);
            this.tS_TOP.PerformLayout();
            this.tS_LEFT.ResumeLayout(false);
            this.tS_LEFT.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.p_FILE.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ContextMenuTabella.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStrip tS_TOP;
        private System.Windows.Forms.ToolStrip tS_LEFT;
        private System.Windows.Forms.ToolStripButton tsb_CONFIGURAZIONI;
        private System.Windows.Forms.ToolStripButton tsb_CARDSCAN;
        private System.Windows.Forms.ToolStripButton tsb_CARDSTECH;
        private System.Windows.Forms.ToolStripButton tsb_CNC;
        private System.Windows.Forms.ToolStripButton tsb_IO;
        private System.Windows.Forms.ToolStripButton tsb_PELLATRA;
        private System.Windows.Forms.ToolStripButton tsb_THICK;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ToolStripButton tsb_Importa;
        private System.Windows.Forms.ToolStripButton tsb_Esporta;
        private System.Windows.Forms.ToolStripButton tsb_ImportaCFG;
        private System.Windows.Forms.ToolStripButton tsb_Location;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsb_Exit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txt_Param;
        private System.Windows.Forms.Panel p_FILE;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cb_Configurazioni;
        private System.Windows.Forms.ContextMenuStrip ContextMenuTabella;
        private System.Windows.Forms.ToolStripMenuItem menu_Insert;
        private System.Windows.Forms.ToolStripMenuItem menu_CopiaDa;
        private System.Windows.Forms.ToolStripComboBox cb_CopiaDa;
        private System.Windows.Forms.ToolStripMenuItem menu_Delete;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ComboBox cb_filtroField;
        private System.Windows.Forms.TextBox txt_Query;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.Label lbl_WaitPlease;
    }
}
