/*
 * Shows the blocks as previews in a 3x3 grid of panels, split into pages of nine, and lets the
 * user pick one by mouse, keyboard or the Ok button. Each panel's block number comes from the row
 * and column digits in its name plus the current page, so numPagina and currentPanel are the
 * shared state that painting, highlighting and selection all read. Previews are drawn by
 * _Global.paintDll. The orange highlight is painted straight onto the table's surface around the
 * chosen panel. Picking a block stores it in _Global.currBlock, posts a FREE_SWITCH message and
 * closes the form. Load clears the paint library's current cut and FormClosing restores it.
 */
using DLL_UTILITY;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DLL_GLOBAL;
using MESSAGGI = DLL_GLOBAL.MESSAGGI;
using System.Globalization;
using System.Threading;


namespace PELLATRA
{
    /// <summary>
    /// Form che si apre quando si preme CopyBlock, permette la scelta del blocco da copiare
    /// </summary>
    public class SelectBlock : Form
    {
        private System.Windows.Forms.Button button37;
        private System.Windows.Forms.Button button38;
        private System.Windows.Forms.Button button39;
        private TableLayoutPanel t_Anteprime;
        private Panel p_22;
        private Panel p_21;
        private Panel p_20;
        private Panel p_12;
        private Panel p_11;
        private Panel p_10;
        private Panel p_02;
        private Panel p_01;
        private Panel p_00;
        private GroupBox gb_Navigazione;
        private Button btn_NextPage;
        private Button btn_PrevPage;
        private Label label1;
        private Label lbl_numBlock;
        private Label lbl_numPagina;
        private Label label3;
        private Button btn_Ok;
        private Button btn_Cancel;
        private Label lbl_Name;
        private Global _Global;
        private Panel currentPanel;
        /// <summary>
        /// Releases the designer's component container before the base Form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Vars

        /// <summary>
        /// Designer container, disposed in Dispose; it stays null unless the designer adds
        /// components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string[] Panels = {"p_00", "p_01", "p_02", "p_10", "p_11", "p_12", "p_20", "p_21", "p_22"};
        /// <summary>
        /// Current page, starting at 1; getNumBlocco adds nine blocks for each page after the
        /// first.
        /// </summary>
        private int numPagina = 1;
        #endregion

        #region Private methods

        /// <summary>
        /// Builds the controls and applies localized resources from the culture set in the
        /// constructor. It wires all nine panels to the same click, hover, key and paint handlers,
        /// so each handler works out which block it is on from the sending panel's name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectBlock));
            this.button37 = new System.Windows.Forms.Button();
            this.button38 = new System.Windows.Forms.Button();
            this.button39 = new System.Windows.Forms.Button();
            this.t_Anteprime = new System.Windows.Forms.TableLayoutPanel();
            this.p_22 = new System.Windows.Forms.Panel();
            this.p_21 = new System.Windows.Forms.Panel();
            this.p_20 = new System.Windows.Forms.Panel();
            this.p_12 = new System.Windows.Forms.Panel();
            this.p_11 = new System.Windows.Forms.Panel();
            this.p_10 = new System.Windows.Forms.Panel();
            this.p_02 = new System.Windows.Forms.Panel();
            this.p_01 = new System.Windows.Forms.Panel();
            this.p_00 = new System.Windows.Forms.Panel();
            this.gb_Navigazione = new System.Windows.Forms.GroupBox();
            this.lbl_numPagina = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_numBlock = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_NextPage = new System.Windows.Forms.Button();
            this.btn_PrevPage = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.t_Anteprime.SuspendLayout();
            this.gb_Navigazione.SuspendLayout();
            this.SuspendLayout();
            // 
            // button37
            // 
            this.button37.AccessibleDescription = null;
            this.button37.AccessibleName = null;
            resources.ApplyResources(this.button37, "button37");
            this.button37.BackColor = System.Drawing.SystemColors.Control;
            this.button37.BackgroundImage = null;
            this.button37.Font = null;
            this.button37.Name = "button37";
            this.button37.UseVisualStyleBackColor = false;
            // 
            // button38
            // 
            this.button38.AccessibleDescription = null;
            this.button38.AccessibleName = null;
            resources.ApplyResources(this.button38, "button38");
            this.button38.BackgroundImage = null;
            this.button38.Font = null;
            this.button38.Name = "button38";
            this.button38.UseVisualStyleBackColor = true;
            // 
            // button39
            // 
            this.button39.AccessibleDescription = null;
            this.button39.AccessibleName = null;
            resources.ApplyResources(this.button39, "button39");
            this.button39.BackgroundImage = null;
            this.button39.Font = null;
            this.button39.Name = "button39";
            this.button39.UseVisualStyleBackColor = true;
            // 
            // t_Anteprime
            // 
            this.t_Anteprime.AccessibleDescription = null;
            this.t_Anteprime.AccessibleName = null;
            resources.ApplyResources(this.t_Anteprime, "t_Anteprime");
            this.t_Anteprime.BackgroundImage = null;
            this.t_Anteprime.Controls.Add(this.p_22, 2, 2);
            this.t_Anteprime.Controls.Add(this.p_21, 1, 2);
            this.t_Anteprime.Controls.Add(this.p_20, 0, 2);
            this.t_Anteprime.Controls.Add(this.p_12, 2, 1);
            this.t_Anteprime.Controls.Add(this.p_11, 1, 1);
            this.t_Anteprime.Controls.Add(this.p_10, 0, 1);
            this.t_Anteprime.Controls.Add(this.p_02, 2, 0);
            this.t_Anteprime.Controls.Add(this.p_01, 1, 0);
            this.t_Anteprime.Controls.Add(this.p_00, 0, 0);
            this.t_Anteprime.Font = null;
            this.t_Anteprime.Name = "t_Anteprime";
            // 
            // p_22
            // 
            this.p_22.AccessibleDescription = null;
            this.p_22.AccessibleName = null;
            resources.ApplyResources(this.p_22, "p_22");
            this.p_22.BackgroundImage = null;
            this.p_22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_22.Font = null;
            this.p_22.Name = "p_22";
            this.p_22.TabStop = true;
            this.p_22.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.p_PreviewKeyDown);
            this.p_22.Click += new System.EventHandler(this.p_Click);
            this.p_22.MouseEnter += new System.EventHandler(this.p_Enter);
            this.p_22.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Paint);
            // 
            // p_21
            // 
            this.p_21.AccessibleDescription = null;
            this.p_21.AccessibleName = null;
            resources.ApplyResources(this.p_21, "p_21");
            this.p_21.BackgroundImage = null;
            this.p_21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_21.Font = null;
            this.p_21.Name = "p_21";
            this.p_21.TabStop = true;
            this.p_21.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.p_PreviewKeyDown);
            this.p_21.Click += new System.EventHandler(this.p_Click);
            this.p_21.MouseEnter += new System.EventHandler(this.p_Enter);
            this.p_21.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Paint);
            // 
            // p_20
            // 
            this.p_20.AccessibleDescription = null;
            this.p_20.AccessibleName = null;
            resources.ApplyResources(this.p_20, "p_20");
            this.p_20.BackgroundImage = null;
            this.p_20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_20.Font = null;
            this.p_20.Name = "p_20";
            this.p_20.TabStop = true;
            this.p_20.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.p_PreviewKeyDown);
            this.p_20.Click += new System.EventHandler(this.p_Click);
            this.p_20.MouseEnter += new System.EventHandler(this.p_Enter);
            this.p_20.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Paint);
            // 
            // p_12
            // 
            this.p_12.AccessibleDescription = null;
            this.p_12.AccessibleName = null;
            resources.ApplyResources(this.p_12, "p_12");
            this.p_12.BackgroundImage = null;
            this.p_12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_12.Font = null;
            this.p_12.Name = "p_12";
            this.p_12.TabStop = true;
            this.p_12.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.p_PreviewKeyDown);
            this.p_12.Click += new System.EventHandler(this.p_Click);
            this.p_12.MouseEnter += new System.EventHandler(this.p_Enter);
            this.p_12.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Paint);
            // 
            // p_11
            // 
            this.p_11.AccessibleDescription = null;
            this.p_11.AccessibleName = null;
            resources.ApplyResources(this.p_11, "p_11");
            this.p_11.BackgroundImage = null;
            this.p_11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_11.Font = null;
            this.p_11.Name = "p_11";
            this.p_11.TabStop = true;
            this.p_11.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.p_PreviewKeyDown);
            this.p_11.Click += new System.EventHandler(this.p_Click);
            this.p_11.MouseEnter += new System.EventHandler(this.p_Enter);
            this.p_11.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Paint);
            // 
            // p_10
            // 
            this.p_10.AccessibleDescription = null;
            this.p_10.AccessibleName = null;
            resources.ApplyResources(this.p_10, "p_10");
            this.p_10.BackgroundImage = null;
            this.p_10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_10.Font = null;
            this.p_10.Name = "p_10";
            this.p_10.TabStop = true;
            this.p_10.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.p_PreviewKeyDown);
            this.p_10.Click += new System.EventHandler(this.p_Click);
            this.p_10.MouseEnter += new System.EventHandler(this.p_Enter);
            this.p_10.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Paint);
            // 
            // p_02
            // 
            this.p_02.AccessibleDescription = null;
            this.p_02.AccessibleName = null;
            resources.ApplyResources(this.p_02, "p_02");
            this.p_02.BackgroundImage = null;
            this.p_02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_02.Font = null;
            this.p_02.Name = "p_02";
            this.p_02.TabStop = true;
            this.p_02.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.p_PreviewKeyDown);
            this.p_02.Click += new System.EventHandler(this.p_Click);
            this.p_02.MouseEnter += new System.EventHandler(this.p_Enter);
            this.p_02.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Paint);
            // 
            // p_01
            // 
            this.p_01.AccessibleDescription = null;
            this.p_01.AccessibleName = null;
            resources.ApplyResources(this.p_01, "p_01");
            this.p_01.BackgroundImage = null;
            this.p_01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_01.Font = null;
            this.p_01.Name = "p_01";
            this.p_01.TabStop = true;
            this.p_01.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.p_PreviewKeyDown);
            this.p_01.Click += new System.EventHandler(this.p_Click);
            this.p_01.MouseEnter += new System.EventHandler(this.p_Enter);
            this.p_01.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Paint);
            // 
            // p_00
            // 
            this.p_00.AccessibleDescription = null;
            this.p_00.AccessibleName = null;
            resources.ApplyResources(this.p_00, "p_00");
            this.p_00.BackgroundImage = null;
            this.p_00.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_00.Font = null;
            this.p_00.Name = "p_00";
            this.p_00.TabStop = true;
            this.p_00.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.p_PreviewKeyDown);
            this.p_00.Click += new System.EventHandler(this.p_Click);
            this.p_00.MouseEnter += new System.EventHandler(this.p_Enter);
            this.p_00.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Paint);
            // 
            // gb_Navigazione
            // 
            this.gb_Navigazione.AccessibleDescription = null;
            this.gb_Navigazione.AccessibleName = null;
            resources.ApplyResources(this.gb_Navigazione, "gb_Navigazione");
            this.gb_Navigazione.BackgroundImage = null;
            this.gb_Navigazione.Controls.Add(this.lbl_numPagina);
            this.gb_Navigazione.Controls.Add(this.label3);
            this.gb_Navigazione.Controls.Add(this.lbl_numBlock);
            this.gb_Navigazione.Controls.Add(this.label1);
            this.gb_Navigazione.Controls.Add(this.btn_NextPage);
            this.gb_Navigazione.Controls.Add(this.btn_PrevPage);
            this.gb_Navigazione.Font = null;
            this.gb_Navigazione.Name = "gb_Navigazione";
            this.gb_Navigazione.TabStop = false;
            // 
            // lbl_numPagina
            // 
            this.lbl_numPagina.AccessibleDescription = null;
            this.lbl_numPagina.AccessibleName = null;
            resources.ApplyResources(this.lbl_numPagina, "lbl_numPagina");
            this.lbl_numPagina.ForeColor = System.Drawing.Color.DarkOrange;
            this.lbl_numPagina.Name = "lbl_numPagina";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lbl_numBlock
            // 
            this.lbl_numBlock.AccessibleDescription = null;
            this.lbl_numBlock.AccessibleName = null;
            resources.ApplyResources(this.lbl_numBlock, "lbl_numBlock");
            this.lbl_numBlock.ForeColor = System.Drawing.Color.DarkOrange;
            this.lbl_numBlock.Name = "lbl_numBlock";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_NextPage
            // 
            this.btn_NextPage.AccessibleDescription = null;
            this.btn_NextPage.AccessibleName = null;
            resources.ApplyResources(this.btn_NextPage, "btn_NextPage");
            this.btn_NextPage.BackgroundImage = global::PELLATRA.Properties.Resources.MoveLast;
            this.btn_NextPage.Font = null;
            this.btn_NextPage.Name = "btn_NextPage";
            this.btn_NextPage.UseVisualStyleBackColor = true;
            this.btn_NextPage.Click += new System.EventHandler(this.Movement_Click);
            // 
            // btn_PrevPage
            // 
            this.btn_PrevPage.AccessibleDescription = null;
            this.btn_PrevPage.AccessibleName = null;
            resources.ApplyResources(this.btn_PrevPage, "btn_PrevPage");
            this.btn_PrevPage.BackgroundImage = global::PELLATRA.Properties.Resources.MoveFirst;
            this.btn_PrevPage.Font = null;
            this.btn_PrevPage.Name = "btn_PrevPage";
            this.btn_PrevPage.UseVisualStyleBackColor = true;
            this.btn_PrevPage.Click += new System.EventHandler(this.Movement_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.AccessibleDescription = null;
            this.btn_Ok.AccessibleName = null;
            resources.ApplyResources(this.btn_Ok, "btn_Ok");
            this.btn_Ok.BackgroundImage = null;
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Ok.Font = null;
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.AccessibleDescription = null;
            this.btn_Cancel.AccessibleName = null;
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.BackgroundImage = null;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Font = null;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // lbl_Name
            // 
            this.lbl_Name.AccessibleDescription = null;
            this.lbl_Name.AccessibleName = null;
            resources.ApplyResources(this.lbl_Name, "lbl_Name");
            this.lbl_Name.ForeColor = System.Drawing.Color.DarkOrange;
            this.lbl_Name.Name = "lbl_Name";
            // 
            // SelectBlock
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.CancelButton = this.btn_Cancel;
            this.Controls.Add(this.lbl_Name);
            this.Controls.Add(this.gb_Navigazione);
            this.Controls.Add(this.t_Anteprime);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectBlock";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectBlock_FormClosing);
            this.Load += new System.EventHandler(this.SelectBlock_Load);
            this.t_Anteprime.ResumeLayout(false);
            this.gb_Navigazione.ResumeLayout(false);
            this.gb_Navigazione.PerformLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Costruttore
        /// </summary>
        public SelectBlock(Global _Glob)
        {
            // The UI culture is set before InitializeComponent because ApplyResources reads the
            // current UI culture when it loads the localized texts and layout.
            _Global = _Glob;
           System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
   
            InitializeComponent();
            // The top-left panel starts highlighted, so Ok with no other input selects the first
            // block of page 1.
            currentPanel = p_00;
        }
        /// <summary>
        /// Disegna la sagoma all'interno di un pannello
        /// </summary>
        /// <param name="p">Pannello su cui effettuare la Paint della sagoma</param>
        private void fillPanel(Panel p)
        {
             
            // Folder and file name of the optimization come from the configuration table and are
            // joined with a backslash.
            string pathOpt = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
            
            // Resets sheet coordinates and turns off the black background before drawing, so every
            // preview uses the same drawing settings.
            _Global.paintDll.SetSheetCoords(0, 0, 0, 0);
            _Global.paintDll.SetBlackBackground(false);
            lbl_Name.Text = UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
            // Draws directly on the panel's surface, outside the Paint event's own Graphics, with
            // the block number computed for this panel and page.
            Graphics WorkingArea = p.CreateGraphics();
            if (pathOpt != "")
                _Global.paintDll.Anteprima((Int16)getNumBlocco(p), pathOpt, WorkingArea);
        }
        /// <summary>
        /// Svuota di colore il pannello
        /// </summary>
        /// <param name="p">Pannello da svuotare</param>
        private void flushPanel(Panel p)
        {
            Graphics WorkingArea = p.CreateGraphics();
            Rectangle a = p.Bounds;
            // Paints the area over in the default control colour, so a panel with no block shows
            // no stale preview from an earlier page.
            WorkingArea.FillRectangle(SystemBrushes.Control, a);

        }
        /// <summary>
        /// Evento riferito al passaggio del mouse la sopra del pannello, richiama la funzione per evidenziare il pannello
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void p_Enter(object sender, EventArgs e)
        {
            // Only panels that hold an existing block take the highlight on hover; empty cells on
            // the last page are ignored.
            if (getNumBlocco((Panel)sender) <= _Global.datiT.n_NumeroBlocchi)
            {

                unselectPanel(currentPanel);
                currentPanel = (Panel)sender;
                selectPanel(currentPanel);
            }
        }
        /// <summary>
        /// Colora di arancio il pannello e aggiorna l'indicatore del numero del blocco selezionato
        /// </summary>
        /// <param name="p">Pannello da colorare</param>
        private void selectPanel(Panel p)
        {            
            // The block number label follows the highlight, so it shows the number that Ok would
            // select.
            lbl_numBlock.Text = getNumBlocco(p).ToString();
            // Draws on the parent table, not the panel, because Bounds are in the table's
            // coordinates; the rectangle is grown by 6 and moved by 3 so a 3-pixel orange frame
            // shows around the panel.
            Graphics WorkingArea = t_Anteprime.CreateGraphics();
            Rectangle a = p.Bounds;
            a.Width = p.Bounds.Width + 6;
            a.Height = p.Bounds.Height + 6;
            a.X -= 3;
            a.Y -= 3;
            WorkingArea.FillRectangle(Brushes.DarkOrange, a);
        }
        /// <summary>
        /// Calcola il numero del blocco in funzione del pannello passato
        /// </summary>
        /// <param name="p">Pannello da cui ricavare il numero di blocco</param>
        /// <returns>Numero di blocco</returns>
        private int getNumBlocco(Panel p)
        {
            // Name format is "p_" + row + column, so character 2 is the row and character 3 the
            // column. Example: p_12 gives 1 + 2 + 1*3 = 6, and on page 2 it becomes 6 + 9 = 15.
            int numblock = 1 + int.Parse(p.Name.Substring(3, 1)) + (int.Parse(p.Name.Substring(2, 1))*3);
            return numblock + 9*(numPagina-1);
        }
        /// <summary>
        /// Cancella il colore evidenziato sul pannello passato come parametro
        /// </summary>
        /// <param name="p">Pannello da deselezionare</param>
        private void unselectPanel(Panel p)
        {
            // Uses the same enlarged rectangle as selectPanel, in the control colour, to erase the
            // frame it drew.
            Graphics WorkingArea = t_Anteprime.CreateGraphics();
            Rectangle a = p.Bounds;
            a.Width = p.Bounds.Width + 6;
            a.Height = p.Bounds.Height + 6;
            a.X -= 3;
            a.Y -= 3;
            WorkingArea.FillRectangle(SystemBrushes.Control, a);
        }
        /// <summary>
        /// Setta come evidenziato il primo pannello 
        /// Fa richiamare la funzione per colorare il panello
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectBlock_Load(object sender, EventArgs e)
        {
            lbl_numPagina.Text = numPagina.ToString();
            p_00.Select();

            // A cut index of -1 is passed to the paint library while this form is open;
            // FormClosing sets the cut back.
            _Global.paintDll.SetTaglioCorrente(-1);

            // The next-page button is enabled only when there are more blocks than fit on one
            // page.
            if (_Global.datiT.n_NumeroBlocchi > 9) btn_NextPage.Enabled = true;
            // In this machine mode the preview grid is disabled, so only Ok and Cancel are usable
            // and Ok selects the first block.
            if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "2")
                t_Anteprime.Enabled = false;
                

        }
        /// <summary>
        /// Evento riguardante la pressione dei tasti direzionali sulla tastiera, evidenzia in base a quale tasto viene premuto il pannello corrispondente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void p_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Row and column are read from the highlighted panel's name, using the same format as
            // getNumBlocco.
            int col = int.Parse(currentPanel.Name.Substring(3, 1));
            int row = int.Parse(currentPanel.Name.Substring(2, 1));
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // Arrow keys wrap around: Up on row 0 goes to row 2, Right on column 2 goes to
                    // column 0.
                    if (row == 0) row = 2;
                    else row--;
                    break;
                case Keys.Down:
                    if (row == 2) row = 0;
                    else row++;
                    break;
                case Keys.Left:
                    if (col == 0) col = 2;
                    else col--;
                    break;
                case Keys.Right:
                    if (col == 2) col = 0;
                    else col++;
                    break;
                case Keys.PageUp:
                    // The direction strings must match the case labels in changePage exactly. The
                    // highlight then goes back to the top-left panel of the new page.
                    changePage("Backard");
                    col = 0;
                    row = 0;
                    break;
                case Keys.PageDown:
                    changePage("Forward");
                    col = 0;
                    row = 0;
                    break;
                case Keys.Enter:
                    // Selects the highlighted block and closes the form. The lines after the
                    // switch still run afterwards and move the highlight back onto the same panel.
                    selectionBlock((Panel)t_Anteprime.Controls["p_" + row.ToString() + col.ToString()]);
                    break;
                case Keys.End:
                    break;
                case Keys.Home:
                    break;
            }
            // Runs for every key; keys not handled above leave row and column as they are, so the
            // same panel is highlighted again.
            unselectPanel(currentPanel);
            currentPanel = (Panel)t_Anteprime.Controls["p_" + row.ToString() + col.ToString()];
            selectPanel(currentPanel);
        }
        /// <summary>
        /// Funzione che si attiva quando viene effettuata la paint del pannello
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void p_Paint(object sender, PaintEventArgs e)
        {
            // Each repaint redraws the preview and then the highlight, so the frame around the
            // current panel stays visible after the grid is repainted.
            refreshAnteprime((Panel)sender);
            selectPanel(currentPanel);
        }
        /// <summary>
        /// Flush o disegno della sagoma all'interno del pannello, in base al numero di blocchi totale del taglio
        /// </summary>
        /// <param name="p">Pannello su cui effettuare i disegni</param>
        private void refreshAnteprime(Panel p)
        {
            // Blocks past the total for the current cut are shown as empty panels.
            if (getNumBlocco(p) <= _Global.datiT.n_NumeroBlocchi)
                fillPanel(p);
            else
                flushPanel(p);
        }

        #endregion
        /// <summary>
        /// Pressione dei tasti relativi alle paggine, richiama la funzione per cambiare paggina
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Movement_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            // Defaults to going forward when the sender is neither navigation button.
            string direction = "Forward";
            switch (b.Name)
            {
                case "btn_NextPage":
                    direction = "Forward";
                    break;
                case "btn_PrevPage":
                    direction = "Backard";
                    break;
            }
            changePage(direction);
        }
        /// <summary>
        /// Cambia pagina in base alla direzione passata come parametro
        /// </summary>
        /// <param name="direction">Stringa indicante se andare avanti o indietro</param>
        private void changePage(string direction)
        {
            switch (direction)
            {
                case "Forward":
                    numPagina++;
                    // Pages count from 1 to n/9 + 1 and wrap at both ends. With 20 blocks there
                    // are 3 pages, so Forward from page 3 goes to 1 and Backward from page 1 goes
                    // to 3.
                    if (numPagina > (_Global.datiT.n_NumeroBlocchi / 9) + 1) numPagina = 1;
                    break;
                case "Backard":
                    numPagina--;
                    if (numPagina == 0) numPagina = (_Global.datiT.n_NumeroBlocchi / 9) + 1;
                    break;
            }
            lbl_numPagina.Text = numPagina.ToString();
            unselectPanel(currentPanel);
            // Any page change moves the highlight back to the top-left panel and gives it focus
            // for the arrow keys.
            currentPanel = p_00;
            currentPanel.Select();
            // Invalidating every panel fires p_Paint for each one, which redraws the previews for
            // the new page number.
            foreach (Control c in t_Anteprime.Controls)
                c.Invalidate();
        }

        /// <summary>
        /// Alla chiusura reimposta il taglio corrente per il disegno
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectBlock_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Restores the current cut from the grid's selected index however the form is closed,
            // whether by Ok, Cancel or a block selection.
            _Global.paintDll.SetTaglioCorrente(_Global.infoDGV.indexCut);
        }
        /// <summary>
        /// Evento produca da esecuzione di un click su un pannello
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void p_Click(object sender, EventArgs e)
        {
            selectionBlock((Panel)sender);
        }
        /// <summary>
        /// Pressione del tasto Ok, seleziona il blocco evidenziato
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            selectionBlock(currentPanel);
        }
        /// <summary>
        /// Invia il numero del blocco del pannello al global e dopo esegue la chiusura del form corrente
        /// </summary>
        /// <param name="p">Pannello corrente</param>
        private void selectionBlock(Panel p)
        {
            // The block number is capped at the total number of blocks. Example: Enter on p_22 of
            // page 1 with 5 blocks gives 9, which is stored as 5.
            _Global.currBlock = getNumBlocco(p);
            if (_Global.currBlock > _Global.datiT.n_NumeroBlocchi) _Global.currBlock = _Global.datiT.n_NumeroBlocchi;
            // Posts a message for the GUI before closing; the caller reads the chosen block from
            // _Global.currBlock.
            _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.FREE_SWITCH);
            Close();

        }

    }
}
