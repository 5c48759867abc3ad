/*
 * Shows a borderless status panel for the current cutting job. It displays the used and remaining
 * measures of the selected cut, the cut format, the file name, the cut index and block counters,
 * the unit, the work mode, tool and accessory icons, a language flag and a no-power marker. All
 * data come from the shared Global object: its CFGParameters hashtable, its paintDll wrapper, its
 * database manager and its status fields. The host calls refreshTagliUR and updateInfoLabel after
 * changes, and updateMachStatusIco for a lighter refresh. Power events from Global are marshalled
 * onto the UI thread. The event subscription is made in the two-argument constructor and removed
 * in FormClosing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Data;
using DLL_GLOBAL;
using DLL_GLOBAL.ENUMERAZIONI;
using DLL_GLOBAL.MESSAGGI;
using DLL_UTILITY;
using DLL_DBManager;

namespace INFO
{
    public class INFO : Form
    {
        /// <summary>
        /// Container that owns the tooltip, so Dispose releases the tooltip along with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Its texts are set once in Info_Load, in the current language.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel p_BordoDX;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel p_ModLavoro;
        private System.Windows.Forms.Panel p_Firma;
        private System.Windows.Forms.Panel p_InfoStatus;
        private System.Windows.Forms.Label lbl_Rotellina;
        private System.Windows.Forms.Label lbl_insertMode;
        private System.Windows.Forms.Label lbl_ViewsUnits;
        private System.Windows.Forms.Label lbl_WorkMode;
        private System.Windows.Forms.Label lbl_numTagli;
        private System.Windows.Forms.Label lbl_numBlocchi;
        private System.Windows.Forms.Label lbl_fileLoaded;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.PictureBox pb_CutViewer;
        private System.Windows.Forms.PictureBox pb_DualLine;
        private System.Windows.Forms.PictureBox pb_taglio;
        private System.Windows.Forms.PictureBox pb_mola;
        private System.Windows.Forms.PictureBox pb_Tronc;
        private System.Windows.Forms.PictureBox pb_PLCDataExch;
        private System.Windows.Forms.PictureBox pb_Rotellina;
        private System.Windows.Forms.PictureBox pb_fileLoaded;
        private System.Windows.Forms.PictureBox pb_numBlocchi;
        private System.Windows.Forms.PictureBox pb_numTagli;
        private System.Windows.Forms.PictureBox pb_WorkMode;
        private System.Windows.Forms.PictureBox pb_insertMode;
        private System.Windows.Forms.PictureBox pb_ViewsUnits;
        private System.Windows.Forms.Panel p_UsedFree;
        private System.Windows.Forms.PictureBox pb_DimLastra;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds the cut format, written by updateInfoLabel as "width * height", or left empty when
        /// either side is not positive.
        /// </summary>
        private System.Windows.Forms.TextBox textBox13;
        /// <summary>
        /// The twelve read-only boxes form six pairs that refreshTagliUR fills. The *us boxes take
        /// quoteT.d_Usate and the *rim boxes take quoteT.d_Rimanenti, with indexes 0 to 5 going to
        /// X, Y, Z, W, Q and R in that order.
        /// </summary>
        private System.Windows.Forms.TextBox txt_Rrim;
        private System.Windows.Forms.TextBox txt_Yrim;
        private System.Windows.Forms.TextBox txt_Zrim;
        private System.Windows.Forms.TextBox txt_Wrim;
        private System.Windows.Forms.TextBox txt_Qrim;
        private System.Windows.Forms.TextBox txt_Xrim;
        private System.Windows.Forms.TextBox txt_Rus;
        private System.Windows.Forms.TextBox txt_Yus;
        private System.Windows.Forms.TextBox txt_Zus;
        private System.Windows.Forms.TextBox txt_Wus;
        private System.Windows.Forms.TextBox txt_Qus;
        private System.Windows.Forms.TextBox txt_Xus;
        private System.Windows.Forms.Label lbl_TipoMacchina;
        private System.Windows.Forms.PictureBox pb_Lang;
        private System.Windows.Forms.PictureBox pb_NoPower;

        /// <summary>
        /// Full name of the loaded optimisation, copied from lbl_fileLoaded before that label is
        /// truncated, and used as the key of the QUEUE query.
        /// </summary>
        public string fileOpened;
        /// <summary>
        /// Set only by the two-argument constructor; every update method reads it.
        /// </summary>
        private Global _Global;
        private System.Resources.ResourceManager resManager = null;
        /// <summary>
        /// Used only by SettaIconaLingua to fetch flag images.
        /// </summary>
        private System.Resources.ResourceManager resManagerPellatra;

        /// <summary>
        /// Releases the component container (and so the tooltip) before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The table holds p_UsedFree in row 0, p_ModLavoro in row 1,
        /// p_InfoStatus in row 2 and p_Firma in row 3, and p_BordoDX sits in column 1 spanning all
        /// four rows. Every measure box shares the same three cursor handlers, and the form's Load
        /// and FormClosing handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(INFO));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.p_InfoStatus = new System.Windows.Forms.Panel();
            this.p_Firma = new System.Windows.Forms.Panel();
            this.pb_NoPower = new System.Windows.Forms.PictureBox();
            this.pb_Lang = new System.Windows.Forms.PictureBox();
            this.lbl_TipoMacchina = new System.Windows.Forms.Label();
            this.p_ModLavoro = new System.Windows.Forms.Panel();
            this.lbl_Rotellina = new System.Windows.Forms.Label();
            this.lbl_insertMode = new System.Windows.Forms.Label();
            this.lbl_ViewsUnits = new System.Windows.Forms.Label();
            this.lbl_WorkMode = new System.Windows.Forms.Label();
            this.lbl_numTagli = new System.Windows.Forms.Label();
            this.lbl_numBlocchi = new System.Windows.Forms.Label();
            this.lbl_fileLoaded = new System.Windows.Forms.Label();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pb_CutViewer = new System.Windows.Forms.PictureBox();
            this.pb_DualLine = new System.Windows.Forms.PictureBox();
            this.pb_taglio = new System.Windows.Forms.PictureBox();
            this.pb_mola = new System.Windows.Forms.PictureBox();
            this.pb_Tronc = new System.Windows.Forms.PictureBox();
            this.pb_PLCDataExch = new System.Windows.Forms.PictureBox();
            this.pb_Rotellina = new System.Windows.Forms.PictureBox();
            this.pb_fileLoaded = new System.Windows.Forms.PictureBox();
            this.pb_numBlocchi = new System.Windows.Forms.PictureBox();
            this.pb_numTagli = new System.Windows.Forms.PictureBox();
            this.pb_WorkMode = new System.Windows.Forms.PictureBox();
            this.pb_insertMode = new System.Windows.Forms.PictureBox();
            this.pb_ViewsUnits = new System.Windows.Forms.PictureBox();
            this.p_UsedFree = new System.Windows.Forms.Panel();
            this.pb_DimLastra = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.txt_Rrim = new System.Windows.Forms.TextBox();
            this.txt_Yrim = new System.Windows.Forms.TextBox();
            this.txt_Zrim = new System.Windows.Forms.TextBox();
            this.txt_Wrim = new System.Windows.Forms.TextBox();
            this.txt_Qrim = new System.Windows.Forms.TextBox();
            this.txt_Xrim = new System.Windows.Forms.TextBox();
            this.txt_Rus = new System.Windows.Forms.TextBox();
            this.txt_Yus = new System.Windows.Forms.TextBox();
            this.txt_Zus = new System.Windows.Forms.TextBox();
            this.txt_Wus = new System.Windows.Forms.TextBox();
            this.txt_Qus = new System.Windows.Forms.TextBox();
            this.txt_Xus = new System.Windows.Forms.TextBox();
            this.p_BordoDX = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.p_Firma.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_NoPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Lang)).BeginInit();
            this.p_ModLavoro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_CutViewer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DualLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_taglio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mola)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Tronc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_PLCDataExch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Rotellina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_fileLoaded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_numBlocchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_numTagli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_WorkMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_insertMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_ViewsUnits)).BeginInit();
            this.p_UsedFree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DimLastra)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.p_InfoStatus, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.p_Firma, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.p_ModLavoro, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.p_UsedFree, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.p_BordoDX, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // p_InfoStatus
            // 
            resources.ApplyResources(this.p_InfoStatus, "p_InfoStatus");
            this.p_InfoStatus.BackColor = System.Drawing.SystemColors.ControlLight;
            this.p_InfoStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_InfoStatus.Name = "p_InfoStatus";
            // 
            // p_Firma
            // 
            resources.ApplyResources(this.p_Firma, "p_Firma");
            this.p_Firma.BackColor = System.Drawing.SystemColors.ControlLight;
            this.p_Firma.BackgroundImage = global::INFO.Properties.Resources.Logo_Beldevan2;
            this.p_Firma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_Firma.Controls.Add(this.pb_NoPower);
            this.p_Firma.Controls.Add(this.pb_Lang);
            this.p_Firma.Controls.Add(this.lbl_TipoMacchina);
            this.p_Firma.Name = "p_Firma";
            // 
            // pb_NoPower
            // 
            this.pb_NoPower.Image = global::INFO.Properties.Resources.No_Power;
            resources.ApplyResources(this.pb_NoPower, "pb_NoPower");
            this.pb_NoPower.Name = "pb_NoPower";
            this.pb_NoPower.TabStop = false;
            // 
            // pb_Lang
            // 
            resources.ApplyResources(this.pb_Lang, "pb_Lang");
            this.pb_Lang.Image = global::INFO.Properties.Resources.Italia;
            this.pb_Lang.Name = "pb_Lang";
            this.pb_Lang.TabStop = false;
            // 
            // lbl_TipoMacchina
            // 
            resources.ApplyResources(this.lbl_TipoMacchina, "lbl_TipoMacchina");
            this.lbl_TipoMacchina.ForeColor = System.Drawing.Color.DarkCyan;
            this.lbl_TipoMacchina.Name = "lbl_TipoMacchina";
            // 
            // p_ModLavoro
            // 
            resources.ApplyResources(this.p_ModLavoro, "p_ModLavoro");
            this.p_ModLavoro.BackColor = System.Drawing.SystemColors.ControlLight;
            this.p_ModLavoro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_ModLavoro.Controls.Add(this.lbl_Rotellina);
            this.p_ModLavoro.Controls.Add(this.lbl_insertMode);
            this.p_ModLavoro.Controls.Add(this.lbl_ViewsUnits);
            this.p_ModLavoro.Controls.Add(this.lbl_WorkMode);
            this.p_ModLavoro.Controls.Add(this.lbl_numTagli);
            this.p_ModLavoro.Controls.Add(this.lbl_numBlocchi);
            this.p_ModLavoro.Controls.Add(this.lbl_fileLoaded);
            this.p_ModLavoro.Controls.Add(this.pictureBox15);
            this.p_ModLavoro.Controls.Add(this.pb_CutViewer);
            this.p_ModLavoro.Controls.Add(this.pb_DualLine);
            this.p_ModLavoro.Controls.Add(this.pb_taglio);
            this.p_ModLavoro.Controls.Add(this.pb_mola);
            this.p_ModLavoro.Controls.Add(this.pb_Tronc);
            this.p_ModLavoro.Controls.Add(this.pb_PLCDataExch);
            this.p_ModLavoro.Controls.Add(this.pb_Rotellina);
            this.p_ModLavoro.Controls.Add(this.pb_fileLoaded);
            this.p_ModLavoro.Controls.Add(this.pb_numBlocchi);
            this.p_ModLavoro.Controls.Add(this.pb_numTagli);
            this.p_ModLavoro.Controls.Add(this.pb_WorkMode);
            this.p_ModLavoro.Controls.Add(this.pb_insertMode);
            this.p_ModLavoro.Controls.Add(this.pb_ViewsUnits);
            this.p_ModLavoro.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.p_ModLavoro.Name = "p_ModLavoro";
            // 
            // lbl_Rotellina
            // 
            resources.ApplyResources(this.lbl_Rotellina, "lbl_Rotellina");
            this.lbl_Rotellina.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Rotellina.ForeColor = System.Drawing.Color.Black;
            this.lbl_Rotellina.Name = "lbl_Rotellina";
            // 
            // lbl_insertMode
            // 
            resources.ApplyResources(this.lbl_insertMode, "lbl_insertMode");
            this.lbl_insertMode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_insertMode.ForeColor = System.Drawing.Color.Black;
            this.lbl_insertMode.Name = "lbl_insertMode";
            // 
            // lbl_ViewsUnits
            // 
            resources.ApplyResources(this.lbl_ViewsUnits, "lbl_ViewsUnits");
            this.lbl_ViewsUnits.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ViewsUnits.ForeColor = System.Drawing.Color.Black;
            this.lbl_ViewsUnits.Name = "lbl_ViewsUnits";
            // 
            // lbl_WorkMode
            // 
            resources.ApplyResources(this.lbl_WorkMode, "lbl_WorkMode");
            this.lbl_WorkMode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_WorkMode.ForeColor = System.Drawing.Color.Black;
            this.lbl_WorkMode.Name = "lbl_WorkMode";
            // 
            // lbl_numTagli
            // 
            resources.ApplyResources(this.lbl_numTagli, "lbl_numTagli");
            this.lbl_numTagli.BackColor = System.Drawing.Color.Transparent;
            this.lbl_numTagli.ForeColor = System.Drawing.Color.Black;
            this.lbl_numTagli.Name = "lbl_numTagli";
            // 
            // lbl_numBlocchi
            // 
            resources.ApplyResources(this.lbl_numBlocchi, "lbl_numBlocchi");
            this.lbl_numBlocchi.BackColor = System.Drawing.Color.Transparent;
            this.lbl_numBlocchi.ForeColor = System.Drawing.Color.Black;
            this.lbl_numBlocchi.Name = "lbl_numBlocchi";
            // 
            // lbl_fileLoaded
            // 
            resources.ApplyResources(this.lbl_fileLoaded, "lbl_fileLoaded");
            this.lbl_fileLoaded.BackColor = System.Drawing.Color.Transparent;
            this.lbl_fileLoaded.ForeColor = System.Drawing.Color.Black;
            this.lbl_fileLoaded.Name = "lbl_fileLoaded";
            // 
            // pictureBox15
            // 
            resources.ApplyResources(this.pictureBox15, "pictureBox15");
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.TabStop = false;
            // 
            // pb_CutViewer
            // 
            resources.ApplyResources(this.pb_CutViewer, "pb_CutViewer");
            this.pb_CutViewer.Image = global::INFO.Properties.Resources.pc_lcd_monitor;
            this.pb_CutViewer.Name = "pb_CutViewer";
            this.pb_CutViewer.TabStop = false;
            // 
            // pb_DualLine
            // 
            resources.ApplyResources(this.pb_DualLine, "pb_DualLine");
            this.pb_DualLine.Image = global::INFO.Properties.Resources.DualLine;
            this.pb_DualLine.Name = "pb_DualLine";
            this.pb_DualLine.TabStop = false;
            // 
            // pb_taglio
            // 
            resources.ApplyResources(this.pb_taglio, "pb_taglio");
            this.pb_taglio.Image = global::INFO.Properties.Resources.Taglio;
            this.pb_taglio.Name = "pb_taglio";
            this.pb_taglio.TabStop = false;
            // 
            // pb_mola
            // 
            resources.ApplyResources(this.pb_mola, "pb_mola");
            this.pb_mola.Image = global::INFO.Properties.Resources.Mola;
            this.pb_mola.Name = "pb_mola";
            this.pb_mola.TabStop = false;
            // 
            // pb_Tronc
            // 
            resources.ApplyResources(this.pb_Tronc, "pb_Tronc");
            this.pb_Tronc.Image = global::INFO.Properties.Resources.BreakGlass;
            this.pb_Tronc.Name = "pb_Tronc";
            this.pb_Tronc.TabStop = false;
            // 
            // pb_PLCDataExch
            // 
            resources.ApplyResources(this.pb_PLCDataExch, "pb_PLCDataExch");
            this.pb_PLCDataExch.Image = global::INFO.Properties.Resources.Network_Folder;
            this.pb_PLCDataExch.Name = "pb_PLCDataExch";
            this.pb_PLCDataExch.TabStop = false;
            // 
            // pb_Rotellina
            // 
            this.pb_Rotellina.BackgroundImage = global::INFO.Properties.Resources.Rotelline;
            resources.ApplyResources(this.pb_Rotellina, "pb_Rotellina");
            this.pb_Rotellina.Name = "pb_Rotellina";
            this.pb_Rotellina.TabStop = false;
            // 
            // pb_fileLoaded
            // 
            this.pb_fileLoaded.BackgroundImage = global::INFO.Properties.Resources.FileName;
            resources.ApplyResources(this.pb_fileLoaded, "pb_fileLoaded");
            this.pb_fileLoaded.Name = "pb_fileLoaded";
            this.pb_fileLoaded.TabStop = false;
            // 
            // pb_numBlocchi
            // 
            this.pb_numBlocchi.BackgroundImage = global::INFO.Properties.Resources.NumBlocchi;
            resources.ApplyResources(this.pb_numBlocchi, "pb_numBlocchi");
            this.pb_numBlocchi.Name = "pb_numBlocchi";
            this.pb_numBlocchi.TabStop = false;
            // 
            // pb_numTagli
            // 
            this.pb_numTagli.BackgroundImage = global::INFO.Properties.Resources.IndiceTagli;
            resources.ApplyResources(this.pb_numTagli, "pb_numTagli");
            this.pb_numTagli.Name = "pb_numTagli";
            this.pb_numTagli.TabStop = false;
            // 
            // pb_WorkMode
            // 
            this.pb_WorkMode.BackgroundImage = global::INFO.Properties.Resources.WorkMode;
            resources.ApplyResources(this.pb_WorkMode, "pb_WorkMode");
            this.pb_WorkMode.Name = "pb_WorkMode";
            this.pb_WorkMode.TabStop = false;
            // 
            // pb_insertMode
            // 
            this.pb_insertMode.BackgroundImage = global::INFO.Properties.Resources.InsOK;
            resources.ApplyResources(this.pb_insertMode, "pb_insertMode");
            this.pb_insertMode.Name = "pb_insertMode";
            this.pb_insertMode.TabStop = false;
            // 
            // pb_ViewsUnits
            // 
            this.pb_ViewsUnits.BackgroundImage = global::INFO.Properties.Resources.UnitaMisura;
            resources.ApplyResources(this.pb_ViewsUnits, "pb_ViewsUnits");
            this.pb_ViewsUnits.Name = "pb_ViewsUnits";
            this.pb_ViewsUnits.TabStop = false;
            // 
            // p_UsedFree
            // 
            this.p_UsedFree.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.p_UsedFree, "p_UsedFree");
            this.p_UsedFree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_UsedFree.Controls.Add(this.pb_DimLastra);
            this.p_UsedFree.Controls.Add(this.label8);
            this.p_UsedFree.Controls.Add(this.label7);
            this.p_UsedFree.Controls.Add(this.label6);
            this.p_UsedFree.Controls.Add(this.label5);
            this.p_UsedFree.Controls.Add(this.label4);
            this.p_UsedFree.Controls.Add(this.label3);
            this.p_UsedFree.Controls.Add(this.label2);
            this.p_UsedFree.Controls.Add(this.label1);
            this.p_UsedFree.Controls.Add(this.textBox13);
            this.p_UsedFree.Controls.Add(this.txt_Rrim);
            this.p_UsedFree.Controls.Add(this.txt_Yrim);
            this.p_UsedFree.Controls.Add(this.txt_Zrim);
            this.p_UsedFree.Controls.Add(this.txt_Wrim);
            this.p_UsedFree.Controls.Add(this.txt_Qrim);
            this.p_UsedFree.Controls.Add(this.txt_Xrim);
            this.p_UsedFree.Controls.Add(this.txt_Rus);
            this.p_UsedFree.Controls.Add(this.txt_Yus);
            this.p_UsedFree.Controls.Add(this.txt_Zus);
            this.p_UsedFree.Controls.Add(this.txt_Wus);
            this.p_UsedFree.Controls.Add(this.txt_Qus);
            this.p_UsedFree.Controls.Add(this.txt_Xus);
            this.p_UsedFree.ForeColor = System.Drawing.Color.Black;
            this.p_UsedFree.Name = "p_UsedFree";
            // 
            // pb_DimLastra
            // 
            this.pb_DimLastra.BackgroundImage = global::INFO.Properties.Resources.dimLastra;
            resources.ApplyResources(this.pb_DimLastra, "pb_DimLastra");
            this.pb_DimLastra.Name = "pb_DimLastra";
            this.pb_DimLastra.TabStop = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // textBox13
            // 
            this.textBox13.BackColor = System.Drawing.Color.White;
            this.textBox13.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.textBox13, "textBox13");
            this.textBox13.ForeColor = System.Drawing.Color.Black;
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.textBox13.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.textBox13.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Rrim
            // 
            this.txt_Rrim.BackColor = System.Drawing.Color.White;
            this.txt_Rrim.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Rrim, "txt_Rrim");
            this.txt_Rrim.ForeColor = System.Drawing.Color.Black;
            this.txt_Rrim.Name = "txt_Rrim";
            this.txt_Rrim.ReadOnly = true;
            this.txt_Rrim.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Rrim.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Rrim.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Yrim
            // 
            this.txt_Yrim.BackColor = System.Drawing.Color.White;
            this.txt_Yrim.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Yrim, "txt_Yrim");
            this.txt_Yrim.ForeColor = System.Drawing.Color.Black;
            this.txt_Yrim.Name = "txt_Yrim";
            this.txt_Yrim.ReadOnly = true;
            this.txt_Yrim.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Yrim.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Yrim.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Zrim
            // 
            this.txt_Zrim.BackColor = System.Drawing.Color.White;
            this.txt_Zrim.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Zrim, "txt_Zrim");
            this.txt_Zrim.ForeColor = System.Drawing.Color.Black;
            this.txt_Zrim.Name = "txt_Zrim";
            this.txt_Zrim.ReadOnly = true;
            this.txt_Zrim.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Zrim.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Zrim.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Wrim
            // 
            this.txt_Wrim.BackColor = System.Drawing.Color.White;
            this.txt_Wrim.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Wrim, "txt_Wrim");
            this.txt_Wrim.ForeColor = System.Drawing.Color.Black;
            this.txt_Wrim.Name = "txt_Wrim";
            this.txt_Wrim.ReadOnly = true;
            this.txt_Wrim.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Wrim.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Wrim.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Qrim
            // 
            this.txt_Qrim.BackColor = System.Drawing.Color.White;
            this.txt_Qrim.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Qrim, "txt_Qrim");
            this.txt_Qrim.ForeColor = System.Drawing.Color.Black;
            this.txt_Qrim.Name = "txt_Qrim";
            this.txt_Qrim.ReadOnly = true;
            this.txt_Qrim.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Qrim.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Qrim.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Xrim
            // 
            this.txt_Xrim.BackColor = System.Drawing.Color.White;
            this.txt_Xrim.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Xrim, "txt_Xrim");
            this.txt_Xrim.ForeColor = System.Drawing.Color.Black;
            this.txt_Xrim.Name = "txt_Xrim";
            this.txt_Xrim.ReadOnly = true;
            this.txt_Xrim.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Xrim.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Xrim.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Rus
            // 
            this.txt_Rus.BackColor = System.Drawing.Color.White;
            this.txt_Rus.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Rus, "txt_Rus");
            this.txt_Rus.ForeColor = System.Drawing.Color.Black;
            this.txt_Rus.Name = "txt_Rus";
            this.txt_Rus.ReadOnly = true;
            this.txt_Rus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Rus.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Rus.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Yus
            // 
            this.txt_Yus.BackColor = System.Drawing.Color.White;
            this.txt_Yus.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Yus, "txt_Yus");
            this.txt_Yus.ForeColor = System.Drawing.Color.Black;
            this.txt_Yus.Name = "txt_Yus";
            this.txt_Yus.ReadOnly = true;
            this.txt_Yus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Yus.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Yus.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Zus
            // 
            this.txt_Zus.BackColor = System.Drawing.Color.White;
            this.txt_Zus.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Zus, "txt_Zus");
            this.txt_Zus.ForeColor = System.Drawing.Color.Black;
            this.txt_Zus.Name = "txt_Zus";
            this.txt_Zus.ReadOnly = true;
            this.txt_Zus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Zus.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Zus.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Wus
            // 
            this.txt_Wus.BackColor = System.Drawing.Color.White;
            this.txt_Wus.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Wus, "txt_Wus");
            this.txt_Wus.ForeColor = System.Drawing.Color.Black;
            this.txt_Wus.Name = "txt_Wus";
            this.txt_Wus.ReadOnly = true;
            this.txt_Wus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Wus.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Wus.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Qus
            // 
            this.txt_Qus.BackColor = System.Drawing.Color.White;
            this.txt_Qus.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Qus, "txt_Qus");
            this.txt_Qus.ForeColor = System.Drawing.Color.Black;
            this.txt_Qus.Name = "txt_Qus";
            this.txt_Qus.ReadOnly = true;
            this.txt_Qus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Qus.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Qus.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // txt_Xus
            // 
            this.txt_Xus.BackColor = System.Drawing.Color.White;
            this.txt_Xus.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.txt_Xus, "txt_Xus");
            this.txt_Xus.ForeColor = System.Drawing.Color.Black;
            this.txt_Xus.Name = "txt_Xus";
            this.txt_Xus.ReadOnly = true;
            this.txt_Xus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox13_MouseMove);
            this.txt_Xus.MouseEnter += new System.EventHandler(this.txt_Xus_MouseEnter);
            this.txt_Xus.MouseHover += new System.EventHandler(this.txt_Xus_MouseHover);
            // 
            // p_BordoDX
            // 
            this.p_BordoDX.BackColor = System.Drawing.Color.White;
            this.p_BordoDX.BackgroundImage = global::INFO.Properties.Resources.Bordo;
            resources.ApplyResources(this.p_BordoDX, "p_BordoDX");
            this.p_BordoDX.Name = "p_BordoDX";
            this.tableLayoutPanel1.SetRowSpan(this.p_BordoDX, 4);
            // 
            // INFO
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Cursor = System.Windows.Forms.Cursors.No;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "INFO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.INFO_FormClosing);
            this.Load += new System.EventHandler(this.Info_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.p_Firma.ResumeLayout(false);
            this.p_Firma.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_NoPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Lang)).EndInit();
            this.p_ModLavoro.ResumeLayout(false);
            this.p_ModLavoro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_CutViewer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DualLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_taglio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mola)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Tronc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_PLCDataExch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Rotellina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_fileLoaded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_numBlocchi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_numTagli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_WorkMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_insertMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_ViewsUnits)).EndInit();
            this.p_UsedFree.ResumeLayout(false);
            this.p_UsedFree.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_DimLastra)).EndInit();
            this.ResumeLayout(false);

        }

        public INFO(Global _Glob, System.Resources.ResourceManager resManPellatra)
        {
            // Controls are created first, so a power event raised right after subscribing already
            // finds pb_NoPower.
            InitializeComponent();
            _Global = _Glob;
            // Global keeps this delegate, and thus this form, until INFO_FormClosing removes it.
            _Global.OnMainPowerStatusReqEvent += new MainPowerStatusEventHandler(_Global_OnMainPowerStatusReqEvent);
            // This manager reads this assembly's own images, such as the grind, line and server
            // icons. Flag images come from resManagerPellatra, which the caller passes in.
            resManager = new System.Resources.ResourceManager("INFO.Properties.Resources",
                                                              this.GetType().Assembly);
            // Flag images for SettaIconaLingua come from this caller-supplied manager rather than
            // from this assembly.
            resManagerPellatra = resManPellatra;
            // Starts empty until updateInfoLabel sets a name.
            fileOpened = "";
        }

        /// <summary>
        /// Global may raise this on another thread. In that case the method re-invokes itself
        /// through Invoke, which blocks the raising thread until the UI thread runs it. On that
        /// second pass InvokeRequired is false, so the else branch updates the icon.
        /// </summary>
        void _Global_OnMainPowerStatusReqEvent(bool NoPower)
        {
            if(this.InvokeRequired)
            {
                MainPowerStatusEventHandler dele = new MainPowerStatusEventHandler(_Global_OnMainPowerStatusReqEvent);
                this.Invoke(dele, new object[] { NoPower });
            }
            else VisualizzaNoPower(NoPower);
        }

        /// <summary>
        /// Leaves _Global and both resource managers null, and the other methods read them.
        /// </summary>
        public INFO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the height changes; the width and inner layout come from the resource-applied
        /// settings.
        /// </summary>
        public void Resizeinfo(int heightDisp)
        {
            this.Height = heightDisp;
        }

        public void refreshTagliUR()
        {
            // paintDll fills Global.quoteT by ref for the cut selected in infoDGV, so the previous
            // quoteT contents are replaced before the boxes are rebuilt.
            _Global.paintDll.GetDimTagli(_Global.infoDGV.indexCut, ref _Global.quoteT);

            // All boxes are blanked first, so a value skipped below shows empty instead of keeping
            // the previous cut's number.
            txt_Xus.Text = txt_Xrim.Text = txt_Yus.Text = txt_Yrim.Text = txt_Zus.Text = txt_Zrim.Text = txt_Qus.Text =
            txt_Qrim.Text = txt_Wus.Text = txt_Wrim.Text = txt_Rus.Text = txt_Rrim.Text = "";

            //USATE E RIMANENTI
            if (_Global.quoteT.d_Usate[0] != -1) txt_Xus.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Usate[0], 2));
            // -1 marks a missing value and leaves the box blank. Other values are rounded to two
            // decimals in millimetres and then converted by ConvDaMM into the TIPO_VIS unit, which
            // is parsed again as Int16 on every line.
            if (_Global.quoteT.d_Usate[1] != -1) txt_Yus.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Usate[1], 2));
            if (_Global.quoteT.d_Usate[2] != -1) txt_Zus.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Usate[2], 2));
            if (_Global.quoteT.d_Usate[3] != -1) txt_Wus.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Usate[3], 2));
            if (_Global.quoteT.d_Usate[4] != -1) txt_Qus.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Usate[4], 2));
            if (_Global.quoteT.d_Usate[5] != -1) txt_Rus.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Usate[5], 2));

            // Any negative remaining value is shown as "0". This includes -1, so a missing
            // remaining value shows "0" rather than blank. For example, -3.456 is first written
            // converted and then replaced by "0".
            if (_Global.quoteT.d_Rimanenti[0] != -1) txt_Xrim.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Rimanenti[0], 2));
            if (_Global.quoteT.d_Rimanenti[0] < 0) txt_Xrim.Text = "0";

            if (_Global.quoteT.d_Rimanenti[1] != -1) txt_Yrim.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Rimanenti[1], 2));
            if (_Global.quoteT.d_Rimanenti[1] < 0) txt_Yrim.Text = "0";

            if (_Global.quoteT.d_Rimanenti[2] != -1) txt_Zrim.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Rimanenti[2], 2));
            if (_Global.quoteT.d_Rimanenti[2] < 0) txt_Zrim.Text = "0";

            if (_Global.quoteT.d_Rimanenti[3] != -1) txt_Wrim.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Rimanenti[3], 2));
            if (_Global.quoteT.d_Rimanenti[3] < 0) txt_Wrim.Text = "0";

            if (_Global.quoteT.d_Rimanenti[4] != -1) txt_Qrim.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Rimanenti[4], 2));
            if (_Global.quoteT.d_Rimanenti[4] < 0) txt_Qrim.Text = "0";

            if (_Global.quoteT.d_Rimanenti[5] != -1) txt_Rrim.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Math.Round(_Global.quoteT.d_Rimanenti[5], 2));
            if (_Global.quoteT.d_Rimanenti[5] < 0) txt_Rrim.Text = "0";
        }

        /// <summary>
        /// Rebuilds every label and icon of the working-mode panel, the cut format, the block
        /// counter and the status image. It also writes back into Global: fileOpened,
        /// lastBlockToCut and the two CoCPShowIco latches. When the form is not standalone it posts
        /// an update request.
        /// </summary>
        public void updateInfoLabel()
        {
            double x1, y1;
            String sx, sy;

            {
                // An empty nameOpt is shown as "_edit".
                if (UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters) != "")
                lbl_fileLoaded.Text = UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                else
                lbl_fileLoaded.Text = "_edit";
                // Copied before the 15-character truncation at the end of this method, so the
                // QUEUE query gets the full name.
                fileOpened = lbl_fileLoaded.Text;
            }
            // Shown 1-based: indexCut 0 displays "1".
            lbl_numTagli.Text = (_Global.infoDGV.indexCut + 1).ToString();

            // FORMATO TAGLIO
            x1 = _Global.paintDll.getPrimitivo(_Global.infoDGV.indexCut, 0);
            // Elements 0 and 1 of getPrimitivo are the two sides. For example, 3000 and 2000 give
            // the two ConvDaMM strings joined by " * ".
            y1 = _Global.paintDll.getPrimitivo(_Global.infoDGV.indexCut, 1);
            if (x1 > 0 && y1 > 0)
            {
                sx = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), x1);
                sy = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), y1);
                textBox13.Text = sx + " * " + sy;
            }
            else
            {
                textBox13.Text = "";
            }


            // BLOCCHI
            {
                // A currBlock of 0 is shown as 1, giving "1/5" when n_NumeroBlocchi is 5. In queue
                // mode this text is replaced below.
                lbl_numBlocchi.Text = ((_Global.currBlock == 0 ? 1 : _Global.currBlock) + "/" + _Global.datiT.n_NumeroBlocchi);
                // Queue mode only: when LavoroModoMachine is "2", the counter comes from the QUEUE
                // row of the loaded file.
                if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "2")
                {
                    DataTableReader tableReader;
                    // Apostrophes in the file name are doubled so the name stays inside the quoted
                    // SQL literal.
                    tableReader = _Global.myDBManager.GetQueryResult("SELECT QUEUEFIRSTTIME, QUEUELASTTIME, QUEUELASTPLATE, QUEUEBLANKS FROM QUEUE WHERE QUEUEOPT='" + fileOpened.Replace("'", "''") + "'").CreateDataReader();
                    if (tableReader.Read())
                    {
                        // Stored in Global so other code sees the last block of the queue.
                        _Global.lastBlockToCut = Convert.ToInt32(tableReader["QUEUELASTPLATE"]);

                        if (_Global.SingleBlockIter == false)
                        {
                            int lastCurrTime;

                            // Blocks left, counting the current one. In the continuous case the
                            // bracket is (LASTTIME−FIRSTTIME)×(LASTPLATE−BLANKS+1)+this. With
                            // FIRSTTIME 1, LASTTIME 3, LASTPLATE 4, BLANKS 1 and currBlock 2, that
                            // is 2×4+3, so the text reads "2/4 (11)".
                            lastCurrTime = (_Global.lastBlockToCut - _Global.currBlock + 1);

                            lbl_numBlocchi.Text = _Global.currBlock + "/" + _Global.lastBlockToCut;
                            lbl_numBlocchi.Text += " (" + ((Convert.ToInt32(tableReader["QUEUELASTTIME"]) - Convert.ToInt32(tableReader["QUEUEFIRSTTIME"])) *
                                    (Convert.ToInt32(tableReader["QUEUELASTPLATE"]) - Convert.ToInt32(tableReader["QUEUEBLANKS"]) + 1) + lastCurrTime) + ")";
                        }
                        else
                        {
                            int lastCurrTime;
                            // Blocks left after the current one. The bracket is
                            // (LASTTIME−FIRSTTIME+1)+LASTTIME×this. With FIRSTTIME 1, LASTTIME 3,
                            // LASTPLATE 4 and currBlock 2, that is 3+3×2, so the text reads "2/4
                            // (9)".
                            lastCurrTime = (_Global.lastBlockToCut - _Global.currBlock);

                            lbl_numBlocchi.Text = _Global.currBlock + "/" + _Global.lastBlockToCut;
                            lbl_numBlocchi.Text += " (" + ((Convert.ToInt32(tableReader["QUEUELASTTIME"]) - Convert.ToInt32(tableReader["QUEUEFIRSTTIME"]) + 1) +
                                                                (Convert.ToInt32(tableReader["QUEUELASTTIME"]) * lastCurrTime)) + ")";
                        }
                        // Close runs only when a row was read; Dispose below runs in both cases.
                        tableReader.Close();
                    }
                    tableReader.Dispose();
                }
            }

            //STATO MACCHINA
            {
                // Same status image that updateMachStatusIco sets.
                p_InfoStatus.BackgroundImage = _Global.StatoMacchina;
            }

            // TIPO_VIS codes 0 to 3 set the unit caption. Any other value leaves the previous
            // text.
            switch(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters))
            {
                case "0":
                    {
                        lbl_ViewsUnits.Text = "mm";
                        break;
                    }
                case "1":
                    {
                        lbl_ViewsUnits.Text = "inches";
                        break;
                    }
                case "2":
                    {
                        lbl_ViewsUnits.Text = "fract.inches";
                        break;
                    }
                case "3":
                    {
                        lbl_ViewsUnits.Text = "Taiwan inches";
                        break;
                    }

            }

            // The key for EstraiMsgDaDB is chosen from LavoroModoMachine values 1, 2 or 4; any
            // other value keeps "0". The returned text is shown in lower case.
            string tempString = "0";

            switch (UTILITY.GetValueFromHashParameter("LavoroModoMachine",_Global.CFGParameters))
                {
                case "1":
                    {
                        tempString = "1042";
                        break;
                    }
                case "2":
                    {
                        tempString = "1043";
                        break;
                    }
                case "4":
                    {
                        tempString = "1044";
                        break;
                    }

                }
            lbl_WorkMode.Text = _Global.EstraiMsgDaDB(tempString, _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToLower();

            // An empty lastThickName shows "ERRORE".
            if (UTILITY.GetValueFromHashParameter("lastThickName", _Global.CFGParameters) != "")
            lbl_Rotellina.Text = UTILITY.GetValueFromHashParameter("lastThickName", _Global.CFGParameters);
            else
                lbl_Rotellina.Text = "ERRORE";
            // Runs after every label above is set. Any control whose type is exactly Label and
            // whose text exceeds 15 characters is cut to 15 plus "...", so a 20-character name
            // shows as 18 characters.
            foreach (Control ctrl in p_ModLavoro.Controls)
            {
                if (ctrl.GetType().Name == "Label")
                    if (ctrl.Text.Length > 15)
                        ctrl.Text = ctrl.Text.Substring(0, 15) + "...";
            }

            // int.Parse throws on an empty or non-numeric WorkModeMachine. Bit value 1 controls
            // the cut icon.
            int WorkMode = int.Parse(UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters));

            if ((WorkMode & 1) != 0)
                pb_taglio.Visible = true;
            else
                pb_taglio.Visible = false;

            int access = int.Parse(UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));

            // The grind icon needs bit 1 of Accessori and bit 2 of WorkMode; WorkMode 3 with
            // Accessori 1 shows both the cut and grind icons. A grindToolType of "2" swaps in the
            // EasyDeletion image.
            if (((access & 1) != 0) && ((WorkMode & 2) != 0))
            {
                pb_mola.Visible = true;
                if (UTILITY.GetValueFromHashParameter("grindToolType", _Global.CFGParameters) == "2")
                    pb_mola.Image = (Image)resManager.GetObject("EasyDeletion");
                else
                    pb_mola.Image = (Image)resManager.GetObject("Mola");
            }
            else pb_mola.Visible = false;

            if (_Global.DualLine == true)
            {
                pb_DualLine.Visible = true;
                // On a dual line, DualLineSpecialCycle "1" selects the Network_Folder image
                // instead of DualLine.
                if (_Global.DualLineSpecialCycle == "1")
                    pb_DualLine.Image = (Image)resManager.GetObject("Network_Folder");
                else
                    pb_DualLine.Image = (Image)resManager.GetObject("DualLine");

                // The Tronc icon is shown only when OutModoLinea is "1".
                if (UTILITY.GetValueFromHashParameter("OutModoLinea", _Global.CFGParameters) == "1")
                {
                    pb_Tronc.Visible = true;
                    pb_Tronc.Image = (Image)resManager.GetObject("Tronc");
                }
                else
                {
                    pb_Tronc.Visible = false;
                }
            }
            else
            {
                pb_DualLine.Visible = false;
                // Off a dual line, the Tronc icon follows TroncAutomPLC and keeps whatever image
                // it already has.
                if (_Global.TroncAutomPLC == true)
                {
                    pb_Tronc.Visible = true;
                }
                else pb_Tronc.Visible = false;
            }

            // An empty CutViewerMode leaves the icon as it was. A numeric value above 1 shows it,
            // and int.Parse throws on non-numeric text.
            if (UTILITY.GetValueFromHashParameter("CutViewerMode", _Global.CFGParameters) != "")
            {
                if (int.Parse(UTILITY.GetValueFromHashParameter("CutViewerMode", _Global.CFGParameters)) > 1)
                {
                    pb_CutViewer.Visible = true;
                }
                else pb_CutViewer.Visible = false;
            }

            SettaIconaLingua();

            // Outside standalone mode, posts a request to the GUI message list.
            if (!_Global.standAlone)
                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.REQ_UPDATE_ING);

            // The first pass over visibility: OPCScambioDati shows the exchange icon, and
            // otherwise mode "0" hides it. The TipoCaricoDaCoCP block below decides again and can
            // override this.
            if (_Global.OPCScambioDati == true)
            {
                pb_PLCDataExch.Visible = true;
            }
            else if ((_Global.DualLine == true) && (UTILITY.GetValueFromHashParameter("OutModoLinea", _Global.CFGParameters) == "1"))
            {
                pb_Tronc.Visible = true;
            }
            else
            {
                if(_Global.TipoCaricoDaCoCP=="0")
                {
                    pb_PLCDataExch.Visible = false;
                }
            }

            // The two CoCPShowIco flags work as latches. The image is loaded only when the enabled
            // state changes, and the opposite flag is cleared so a later switch reloads. Two calls
            // in a row with loading enabled load CaricoDaCoCP once.
            if (_Global.TipoCaricoDaCoCP == "1") //caso "CARICO AUTOMATICO"
            {
                if (_Global.CaricoDaCoCPAbilitato == true)
                {
                    _Global.CoCPShowIcoColleg2 = false;
                    if (_Global.CoCPShowIcoCaricoDa == false)
                    {
                        pb_PLCDataExch.Image = (Image)resManager.GetObject("CaricoDaCoCP");
                        _Global.CoCPShowIcoCaricoDa = true;
                    }
                }
                else
                {
                    _Global.CoCPShowIcoCaricoDa = false;
                    if (_Global.CoCPShowIcoColleg2 == false)
                    {
                        pb_PLCDataExch.Image = (Image)resManager.GetObject("CoCPColleg2");
                        _Global.CoCPShowIcoColleg2 = true;
                    }
                }
                pb_PLCDataExch.Visible = true;
            }
            else if (_Global.TipoCaricoDaCoCP == "2") //caso "SERVER MACHINE"
            {
                pb_PLCDataExch.Visible = true;
            }
            else //_Global.TipoCaricoDaCoCP == "0" (caso "CARICO MANUALE/DA MRJ")
            {
                if (_Global.OPCScambioDati == false)
                    pb_PLCDataExch.Visible = false;
            }
        }

        /// <summary>
        /// Lighter refresh: only the status image, plus a server-machine update request when
        /// TipoCaricoDaCoCP is "2".
        /// </summary>
        public void updateMachStatusIco()
        {
            p_InfoStatus.BackgroundImage = _Global.StatoMacchina;

            if (_Global.TipoCaricoDaCoCP == "2")
                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.REQ_UPDATE_SERVER_MACHINE);
        }

        private void Info_Load(object sender, EventArgs e)
        {
            string labelText1 = "";
            string labelText2 = "";
            string labelText3 = "";
            string labelText4 = "";
            string labelText5 = "";
            string labelText6 = "";
            string labelText7 = "";
            string labelText8 = "";
            string labelText9 = "";
            string labelText10 = "";
            string labelText11 = "";

            // Only "IT" and "EN" have texts. Any other CurrentLanguage leaves all eleven strings
            // empty, so the tooltips show nothing.
            switch (_Global.CurrentLanguage)
            {
                case "IT":
                    {
                        labelText1 = "Errore lettura schede";
                        labelText2 = "Dimesione lastra";
                        labelText3 = "File caricato";
                        labelText4 = "Modalità di inserimento";
                        labelText5 = "Mola attivata";
                        labelText6 = "Numero blocchi";
                        labelText7 = "Indice di taglio";
                        labelText8 = "Rotellina utilizzata";
                        labelText9 = "Taglio attivato";
                        labelText10 = "Unità di misura";
                        labelText11 = "Modalità di lavoro";
                        break;
                    }
                case "EN":
                    {
                        labelText1 = "Error while reading cards";
                        labelText2 = "Sheet dimension";
                        labelText3 = "File loaded";
                        labelText4 = "Insert mode";
                        labelText5 = "Grind activated";
                        labelText6 = "Blocks number";
                        labelText7 = "Index cut";
                        labelText8 = "Cutting head used";
                        labelText9 = "Cut mode activated";
                        labelText10 = "Unit of measure";
                        labelText11 = "Work mode";
                        break;
                    }
            }

            toolTip.SetToolTip(pb_PLCDataExch, labelText1);
            toolTip.SetToolTip(pb_DimLastra, labelText2);
            toolTip.SetToolTip(pb_fileLoaded, labelText3);
            toolTip.SetToolTip(pb_insertMode, labelText4);
            toolTip.SetToolTip(pb_mola, labelText5);
            toolTip.SetToolTip(pb_numBlocchi, labelText6);
            toolTip.SetToolTip(pb_numTagli, labelText7);
            toolTip.SetToolTip(pb_Rotellina, labelText8);
            toolTip.SetToolTip(pb_taglio, labelText9);
            toolTip.SetToolTip(pb_ViewsUnits, labelText10);
            toolTip.SetToolTip(pb_WorkMode, labelText11);

            // Labels start blank until updateInfoLabel or setInsertMode fills them.
            lbl_fileLoaded.Text = "";
            lbl_insertMode.Text = "";
            lbl_numBlocchi.Text = "";
            lbl_numTagli.Text = "";
            lbl_Rotellina.Text = "";
            lbl_ViewsUnits.Text = "";
            lbl_WorkMode.Text = "";

            //Tipo Macchina
            string query = "SELECT CONFIGURAZIONITABLE FROM CONFIGURAZIONI WHERE CONFIGURAZIONIID = " + Convert.ToInt16(_Global.ConfigurazioneScelta);
            string value = _Global.myDBManager.GetValue(query, "CONFIGURAZIONITABLE");

            if (!string.IsNullOrEmpty(value))
            {
                lbl_TipoMacchina.Text = value;
            }

            SettaIconaLingua();

            // In server-machine mode the icon is shown from the start with its connected image.
            if (_Global.TipoCaricoDaCoCP == "2") //caso "SERVER MACHINE"
            {
                pb_PLCDataExch.Image = (Image)resManager.GetObject("ServerMachine");
                pb_PLCDataExch.Visible = true;
            }


        }

        /// <summary>
        /// Acts only in server-machine mode ("2"): the connected or the _KO image is shown. Other
        /// modes are left untouched.
        /// </summary>
        public void SettaIcoPLCDataExch(bool ConnOK)
        {
            if (ConnOK)
            {
                if (_Global.TipoCaricoDaCoCP == "2") //caso "SERVER MACHINE"
                {
                    pb_PLCDataExch.Image = (Image)resManager.GetObject("ServerMachine");
                    pb_PLCDataExch.Visible = true;
                }
            }
            else
            {
                if (_Global.TipoCaricoDaCoCP == "2") //caso "SERVER MACHINE"
                {
                    pb_PLCDataExch.Image = (Image)resManager.GetObject("ServerMachine_KO");
                    pb_PLCDataExch.Visible = true;
                }
            }
        }

        private void SettaIconaLingua()
        {
            // Maps CurrentLanguage, and SubLanguage for en and pt, to a flag key in
            // resManagerPellatra. Comparisons are exact and case-sensitive, so "it-IT" and "it"
            // both match, but Chinese must be "zh-CN". Any unmatched code shows the
            // Search_Computer image.
            if ((_Global.CurrentLanguage == "it-IT") || (_Global.CurrentLanguage == "it")) pb_Lang.Image = (Image)resManagerPellatra.GetObject("Italia");
            else if (_Global.CurrentLanguage == "en")
            {
                if (_Global.SubLanguage == "us") pb_Lang.Image = (Image)resManagerPellatra.GetObject("UNST0001");
                else if (_Global.SubLanguage == "ca") pb_Lang.Image = (Image)resManagerPellatra.GetObject("CANA0001");
                else pb_Lang.Image = (Image)resManagerPellatra.GetObject("Inglese");
            }

            else if (_Global.CurrentLanguage == "de") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Germania");
            else if (_Global.CurrentLanguage == "fr") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Francia");
            else if (_Global.CurrentLanguage == "es") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Spagna");
            else if (_Global.CurrentLanguage == "pt")
            {
                if (_Global.SubLanguage == "br") pb_Lang.Image = (Image)resManagerPellatra.GetObject("BRAZ0001");
                else pb_Lang.Image = (Image)resManagerPellatra.GetObject("Portogallo");
            }

            else if (_Global.CurrentLanguage == "nl") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Olanda");
            else if (_Global.CurrentLanguage == "fi") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Finlandia");
            else if (_Global.CurrentLanguage == "sv") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Svezia");
            else if (_Global.CurrentLanguage == "no") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Norvegia");
            else if (_Global.CurrentLanguage == "da") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Danimarca");
            else if (_Global.CurrentLanguage == "tr") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Turchia");
            else if (_Global.CurrentLanguage == "pl") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Polonia");
            else if (_Global.CurrentLanguage == "el") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Grecia");
            else if (_Global.CurrentLanguage == "sl") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Slovenia");
            else if (_Global.CurrentLanguage == "zh-CN") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Cina");
            else if (_Global.CurrentLanguage == "ru") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Russia");
            else if (_Global.CurrentLanguage == "hr") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Croazia");
            else if (_Global.CurrentLanguage == "cs") pb_Lang.Image = (Image)resManagerPellatra.GetObject("RepCeca");
            else if (_Global.CurrentLanguage == "ja") pb_Lang.Image = (Image)resManagerPellatra.GetObject("Giappone");
            else if (_Global.CurrentLanguage == "bg") pb_Lang.Image = (Image)resManagerPellatra.GetObject("BULG0001");
            else if (_Global.CurrentLanguage == "ro") pb_Lang.Image = (Image)resManagerPellatra.GetObject("RMNA0001");
            else if (_Global.CurrentLanguage == "th") pb_Lang.Image = (Image)resManagerPellatra.GetObject("THAL0001");
            else pb_Lang.Image = (Image)resManagerPellatra.GetObject("Search_Computer");
        }

        /// <summary>
        /// Only INSERISCI shows "INS"; every other mode blanks the label. The mode is also stored
        /// in Global for the rest of the program.
        /// </summary>
        public void setInsertMode(ENUM_GLOBAL.INSERT_MODE mode)
        {
            string insertMode = "";

            if (mode == ENUM_GLOBAL.INSERT_MODE.INSERISCI) insertMode = "INS";
            lbl_insertMode.Text = insertMode;

            _Global.insertMode = mode;
        }

        public void Clearfields()
        {

            // Clears the same twelve boxes as the first step of refreshTagliUR.
            txt_Xus.Text = txt_Xrim.Text = txt_Yus.Text = txt_Yrim.Text = txt_Zus.Text = txt_Zrim.Text = txt_Qus.Text =
            txt_Qrim.Text = txt_Wus.Text = txt_Wrim.Text = txt_Rus.Text = txt_Rrim.Text = "";
        }


        private void txt_Xus_MouseHover(object sender, EventArgs e)
        {
            // Keeps the "No" cursor over the read-only measure boxes; the same is done on enter
            // and on move.
            System.Windows.Forms.Cursor.Current = Cursors.No;
        }

        private void txt_Xus_MouseEnter(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.No;
        }

        private void p_UsedFree_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.No;
        }

        private void textBox13_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.No;
        }

        public void VisualizzaNoPower(bool noPower)
        {
            // Must run on the UI thread; events from Global reach it through
            // _Global_OnMainPowerStatusReqEvent.
            pb_NoPower.Visible = noPower;
        }

        private void INFO_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // one added in the constructor.
            _Global.OnMainPowerStatusReqEvent -= new MainPowerStatusEventHandler(_Global_OnMainPowerStatusReqEvent);
        }

        public void Anniversario(bool A150)
        {
            // Switches the signature panel background between the two logo images stored in this
            // assembly's resources.
            if (A150) this.p_Firma.BackgroundImage = (Image)resManager.GetObject("Logo_Beldevan150Anni");
            else this.p_Firma.BackgroundImage = (Image)resManager.GetObject("Logo_Beldevan2");
        }
    }
}
