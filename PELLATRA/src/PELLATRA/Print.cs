/*
 * A settings dialog that writes chosen groups of machine parameters to plain text files and opens
 * a print preview of an optimization. Clicking any checkbox enables the two action buttons. The
 * file button runs stampaFile, which counts the checked groups and then calls the matching writer
 * for each one in a fixed order, after which Resetta clears the selection. Every writer stores the
 * path it is writing in the shared field pathNomeFile, which stampaFile reads right after the call
 * to build its confirmation message. The two preview buttons each build a new StampaOpt from
 * configuration values and show it modally.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace PELLATRA
{
    /// <summary>
    /// Settings dialog: writes the checked parameter groups to text files in the savecfg folder,
    /// and opens the print preview of an optimization through StampaOpt.
    /// </summary>
    public class Print : System.Windows.Forms.Form
    {
        /// <summary>
        /// Closes the dialog through its DialogResult, and it is also the form's CancelButton, so
        /// Esc has the same effect.
        /// </summary>
        private System.Windows.Forms.Button btn_cancel;
        /// <summary>
        /// Runs stampaFile and then Resetta. It is enabled by cb_Click and disabled by Resetta.
        /// </summary>
        private System.Windows.Forms.Button btn_PrintOnfile;
        /// <summary>
        /// The seven group checkboxes below all share the cb_Click handler. stampaFile reads their
        /// Checked state to decide which files to write.
        /// </summary>
        private System.Windows.Forms.CheckBox cb_ConfigurazioneMacchina;
        private System.Windows.Forms.CheckBox cb_ParametriTipoMola;
        private System.Windows.Forms.CheckBox cb_ParametriMola;
        private System.Windows.Forms.CheckBox cb_ParametriVelocita;
        private System.Windows.Forms.CheckBox cb_Parametri3;
        private System.Windows.Forms.CheckBox cb_Parametri2;
        private System.Windows.Forms.CheckBox cb_Parametri1;
        /// <summary>
        /// Holds the seven checkboxes and both parameter buttons, so they are laid out as one
        /// group.
        /// </summary>
        private System.Windows.Forms.GroupBox gb_Parametri;
        private System.Windows.Forms.Button btn_Print;
        /// <summary>
        /// Holds the two optimization-preview buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_StampaSelez;
        private System.Windows.Forms.Button btn_StampaAttuale;
        /// <summary>
        /// The shared application context, assigned once in the constructor. Every method reads
        /// configuration from it: CFGParameters, the database manager, the chosen configuration,
        /// the language and the program path.
        /// </summary>
        private DLL_GLOBAL.Global _Global;
        /// <summary>
        /// Replaced by a new instance on each preview click, so it only refers to the last preview
        /// opened.
        /// </summary>
        private StampaOpt _StampaOpt;
        #region Codice generato da Progettazione Windows Form
        /// <summary>
        /// Component designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Distruggere le risorse in uso
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the designer has registered components that need
            // disposing. The check is skipped on the finalizer path, where disposing is false.
            if (disposing && (components != null))
            {
                // Releases the components registered in the designer container.
                components.Dispose();
            }
            // The base form disposes the child controls that were added to Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Print));
            this.cb_ConfigurazioneMacchina = new System.Windows.Forms.CheckBox();
            this.cb_ParametriTipoMola = new System.Windows.Forms.CheckBox();
            this.cb_ParametriMola = new System.Windows.Forms.CheckBox();
            this.cb_ParametriVelocita = new System.Windows.Forms.CheckBox();
            this.cb_Parametri3 = new System.Windows.Forms.CheckBox();
            this.cb_Parametri2 = new System.Windows.Forms.CheckBox();
            this.cb_Parametri1 = new System.Windows.Forms.CheckBox();
            this.gb_Parametri = new System.Windows.Forms.GroupBox();
            this.btn_Print = new System.Windows.Forms.Button();
            this.btn_PrintOnfile = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_StampaSelez = new System.Windows.Forms.Button();
            this.btn_StampaAttuale = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.gb_Parametri.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_ConfigurazioneMacchina
            // 
            resources.ApplyResources(this.cb_ConfigurazioneMacchina, "cb_ConfigurazioneMacchina");
            this.cb_ConfigurazioneMacchina.Name = "cb_ConfigurazioneMacchina";
            this.cb_ConfigurazioneMacchina.UseVisualStyleBackColor = true;
            this.cb_ConfigurazioneMacchina.Click += new System.EventHandler(this.cb_Click);
            // 
            // cb_ParametriTipoMola
            // 
            resources.ApplyResources(this.cb_ParametriTipoMola, "cb_ParametriTipoMola");
            this.cb_ParametriTipoMola.Name = "cb_ParametriTipoMola";
            this.cb_ParametriTipoMola.UseVisualStyleBackColor = true;
            this.cb_ParametriTipoMola.Click += new System.EventHandler(this.cb_Click);
            // 
            // cb_ParametriMola
            // 
            resources.ApplyResources(this.cb_ParametriMola, "cb_ParametriMola");
            this.cb_ParametriMola.Name = "cb_ParametriMola";
            this.cb_ParametriMola.UseVisualStyleBackColor = true;
            this.cb_ParametriMola.Click += new System.EventHandler(this.cb_Click);
            // 
            // cb_ParametriVelocita
            // 
            resources.ApplyResources(this.cb_ParametriVelocita, "cb_ParametriVelocita");
            this.cb_ParametriVelocita.Name = "cb_ParametriVelocita";
            this.cb_ParametriVelocita.UseVisualStyleBackColor = true;
            this.cb_ParametriVelocita.Click += new System.EventHandler(this.cb_Click);
            // 
            // cb_Parametri3
            // 
            resources.ApplyResources(this.cb_Parametri3, "cb_Parametri3");
            this.cb_Parametri3.Name = "cb_Parametri3";
            this.cb_Parametri3.UseVisualStyleBackColor = true;
            this.cb_Parametri3.Click += new System.EventHandler(this.cb_Click);
            // 
            // cb_Parametri2
            // 
            resources.ApplyResources(this.cb_Parametri2, "cb_Parametri2");
            this.cb_Parametri2.Name = "cb_Parametri2";
            this.cb_Parametri2.UseVisualStyleBackColor = true;
            this.cb_Parametri2.Click += new System.EventHandler(this.cb_Click);
            // 
            // cb_Parametri1
            // 
            resources.ApplyResources(this.cb_Parametri1, "cb_Parametri1");
            this.cb_Parametri1.Name = "cb_Parametri1";
            this.cb_Parametri1.UseVisualStyleBackColor = true;
            this.cb_Parametri1.Click += new System.EventHandler(this.cb_Click);
            // 
            // gb_Parametri
            // 
            this.gb_Parametri.Controls.Add(this.btn_Print);
            this.gb_Parametri.Controls.Add(this.cb_Parametri1);
            this.gb_Parametri.Controls.Add(this.btn_PrintOnfile);
            this.gb_Parametri.Controls.Add(this.cb_Parametri2);
            this.gb_Parametri.Controls.Add(this.cb_ParametriTipoMola);
            this.gb_Parametri.Controls.Add(this.cb_ParametriMola);
            this.gb_Parametri.Controls.Add(this.cb_Parametri3);
            this.gb_Parametri.Controls.Add(this.cb_ConfigurazioneMacchina);
            this.gb_Parametri.Controls.Add(this.cb_ParametriVelocita);
            resources.ApplyResources(this.gb_Parametri, "gb_Parametri");
            this.gb_Parametri.Name = "gb_Parametri";
            this.gb_Parametri.TabStop = false;
            // 
            // btn_Print
            // 
            resources.ApplyResources(this.btn_Print, "btn_Print");
            this.btn_Print.BackColor = System.Drawing.SystemColors.Window;
            this.btn_Print.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Print.ForeColor = System.Drawing.Color.White;
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Tag = "OK";
            this.btn_Print.UseVisualStyleBackColor = false;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // btn_PrintOnfile
            // 
            resources.ApplyResources(this.btn_PrintOnfile, "btn_PrintOnfile");
            this.btn_PrintOnfile.BackColor = System.Drawing.SystemColors.Window;
            this.btn_PrintOnfile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PrintOnfile.ForeColor = System.Drawing.Color.White;
            this.btn_PrintOnfile.Name = "btn_PrintOnfile";
            this.btn_PrintOnfile.Tag = "OK";
            this.btn_PrintOnfile.UseVisualStyleBackColor = false;
            this.btn_PrintOnfile.Click += new System.EventHandler(this.btn_PrintOnfile_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_StampaSelez);
            this.groupBox1.Controls.Add(this.btn_StampaAttuale);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btn_StampaSelez
            // 
            resources.ApplyResources(this.btn_StampaSelez, "btn_StampaSelez");
            this.btn_StampaSelez.BackColor = System.Drawing.SystemColors.Window;
            this.btn_StampaSelez.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_StampaSelez.ForeColor = System.Drawing.Color.White;
            this.btn_StampaSelez.Name = "btn_StampaSelez";
            this.btn_StampaSelez.Tag = "OK";
            this.btn_StampaSelez.UseVisualStyleBackColor = false;
            this.btn_StampaSelez.Click += new System.EventHandler(this.btn_StampaSelez_Click);
            // 
            // btn_StampaAttuale
            // 
            resources.ApplyResources(this.btn_StampaAttuale, "btn_StampaAttuale");
            this.btn_StampaAttuale.BackColor = System.Drawing.SystemColors.Window;
            this.btn_StampaAttuale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_StampaAttuale.ForeColor = System.Drawing.Color.White;
            this.btn_StampaAttuale.Name = "btn_StampaAttuale";
            this.btn_StampaAttuale.Tag = "OK";
            this.btn_StampaAttuale.UseVisualStyleBackColor = false;
            this.btn_StampaAttuale.Click += new System.EventHandler(this.btn_StampaAttuale_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.BackColor = System.Drawing.SystemColors.Window;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Tag = "ANNULLA";
            this.btn_cancel.UseVisualStyleBackColor = false;
            // 
            // Print
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gb_Parametri);
            this.Controls.Add(this.btn_cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Print";
            this.Load += new System.EventHandler(this.Print_Load);
            this.gb_Parametri.ResumeLayout(false);
            this.gb_Parametri.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Shared between the writers and stampaFile. Each writer sets it before opening its file,
        /// and stampaFile reads it after the call returns. It is null until the first writer runs.
        /// When several groups are written, it ends up holding the path of the last writer in
        /// stampaFile's order.
        /// </summary>
        string pathNomeFile = null;

        /// <summary>
        /// _Glob has to be usable at once, because its CurrentLanguage is read on the next lines to
        /// build a CultureInfo. An unknown culture name makes the CultureInfo constructor throw,
        /// and then the form is not built.
        /// </summary>
        public Print(DLL_GLOBAL.Global _Glob)
        {
            // Assigned first, because the culture line reads _Global.CurrentLanguage.
            _Global = _Glob;
            // The UI culture has to be set before InitializeComponent, because ApplyResources
            // reads the localized texts and layouts for the current UI culture. Setting it
            // afterwards would leave the controls in the default language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads, after the constructor has built the controls. Accessori
        /// is read as a bit mask: 129 keeps both wheel groups enabled, while 128 disables them. The
        /// other five groups stay enabled whatever the value is.
        /// </summary>
        private void Print_Load(object sender, EventArgs e)
        {
            // int.Parse throws if "Accessori" is not a plain integer. The value is read as a bit
            // mask.
            int accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));

            // With bit 1 (value 1) of Accessori clear, both grinding-wheel groups cannot be
            // selected.
            if ((accessori & 1)==0)
            { cb_ParametriMola.Enabled = false; cb_ParametriTipoMola.Enabled = false; } 

        }

        /// <summary>
        /// Shared Click handler of every checkbox. Any click enables both buttons, even one that
        /// leaves every box unchecked. Resetta is what disables them again.
        /// </summary>
        private void cb_Click(object sender, EventArgs e)
        {
            // Click fires for both checking and unchecking, so both buttons come back on even if
            // the box was just cleared.
            btn_PrintOnfile.Enabled = true;
            // btn_Print is enabled together with the file button, using the same rule.
            btn_Print.Enabled = true;
        }

        /// <summary>
        /// Writes one file for each checked group, in a fixed order. With one group checked, the
        /// message shows the full file path. With several, a single message shows only the folder.
        /// With none, no file is written and no message is shown.
        /// </summary>
        private void stampaFile()
        {
            // Holds the message id passed to EstraiMsgDaDB. Every branch assigns the same id
            // before it uses it.
            int a;
            // All the choices are counted before any file is written, so each branch knows whether
            // it is the only one. It then shows the per-file message only in that case, and the
            // summary below appears only once.
            int nScelte = 0;

            // Each checked box adds one, so nScelte ranges from 0 to 7.
            if (cb_Parametri1.Checked) nScelte++;
            if (cb_Parametri2.Checked) nScelte++;
            if (cb_Parametri3.Checked) nScelte++;
            if (cb_ParametriVelocita.Checked) nScelte++;
            if (cb_ParametriMola.Checked) nScelte++;
            if (cb_ParametriTipoMola.Checked) nScelte++;
            if (cb_ConfigurazioneMacchina.Checked) nScelte++;

            // Groups are written in this fixed order: Parametri1, 2, 3, Velocita, Mola, TipoMola,
            // then ConfigurazioneMacchina. For example, with Parametri3 and Velocita checked,
            // pathNomeFile ends on ParametriVelocità.txt. If a writer throws, the groups after it
            // are not written and no message appears.
            if (cb_Parametri1.Checked )
            {
                // Sets pathNomeFile to Parametri1.txt before writing, so the message right below
                // can show that full path.
                caricaParametri1();
                if (nScelte == 1) 
                {
                    // The same message id is used for the single-file and the several-file
                    // messages. Only the text appended after it differs.
                    a = 1076;
                    // The text is looked up for the chosen configuration and the current language.
                    // The path is appended after one space and shown in an information box.
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(a.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + pathNomeFile, DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                }
            }
            // Runs independently of the previous group, so any combination of the seven groups can
            // be written in one pass.
            if (cb_Parametri2.Checked)
            {
                // Overwrites pathNomeFile with the path of Parametri2.txt.
                caricaParametri2();
                if (nScelte == 1)
                {
                    a = 1076;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(a.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + pathNomeFile, DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                }
            } 
            // Same pattern as above. The message only appears when this is the sole group checked.
            if (cb_Parametri3.Checked)
            {
                caricaParametri3();
                if (nScelte == 1)
                {
                    a = 1076;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(a.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + pathNomeFile, DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                }
            }
            // The velocity writer's file name contains an accented letter, and that name is what
            // the single-group message shows.
            if (cb_ParametriVelocita.Checked)
            {
                ParametriVelocita();
                if (nScelte == 1)
                {
                    a = 1076;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(a.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + pathNomeFile, DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                }
            }
            // Only reachable when accessory bit 1 was set at load, because Print_Load disables
            // this box otherwise.
            if (cb_ParametriMola.Checked)
            {
                ParametriMola();
                if (nScelte == 1)
                {
                    a = 1076;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(a.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + pathNomeFile, DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                }
            }
            // Also disabled by Print_Load when accessory bit 1 is clear.
            if (cb_ParametriTipoMola.Checked)
            {
                ParametriTipoMola();
                if (nScelte == 1)
                {
                    a = 1076;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(a.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + pathNomeFile, DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                }
            }
            // Checked last, so whenever it is among several choices, its path is the one the
            // summary message cuts down to a folder.
            if (cb_ConfigurazioneMacchina.Checked)
            {
                ParametriConfigurazioneMacchina();
                if (nScelte == 1)
                {
                    a = 1076;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(a.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + pathNomeFile, DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                }
            }
            // pathNomeFile holds the path of the last file written. Every group writes into the
            // same savecfg folder, so cutting at the last backslash gives that shared folder. For
            // example, "...\savecfg\Parametri3.txt" becomes "...\savecfg".
            if (nScelte > 1)
            {
                a = 1076;
                // pathNomeFile always comes from Path.Combine(directory, name), so it contains a
                // separator and LastIndexOf finds one. The folder is wrapped in " ( " and " )"
                // after the message text.
                DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(a.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " ( " + pathNomeFile.Substring(0, pathNomeFile.LastIndexOf(System.IO.Path.DirectorySeparatorChar)) + " )", DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
            }
        }

        /// <summary>
        /// Writes Parametri1.txt: pressure, speed-reduction, lubrication and increment values taken
        /// as stored strings from CFGParameters, plus the plastic-cutting values when that
        /// accessory is present.
        /// </summary>
        private void caricaParametri1()
        {
            // Only bit 128 is used here, for the plastic-cutting lines.
            int accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
            // The whole file text is built in memory and written with one WriteLine at the end.
            string stampaTxt = null;
            string directory;

            DataTableReader dr = _Global.myDBManager.GetQueryResult("SELECT * FROM THICK ORDER BY THICKNOME").CreateDataReader();

            // Replace removes every "\Bin", and it is case-sensitive. So "C:\App\Bin" gives
            // "C:\App\savecfg", while a path ending in "\bin" is kept and gets "\savecfg"
            // appended.
            directory = System.IO.Path.Combine(_Global.programPath.Replace(System.IO.Path.DirectorySeparatorChar + "Bin", ""), "savecfg");
            // Stored in the shared field so that stampaFile can report this path after the call
            // returns.
            pathNomeFile = System.IO.Path.Combine(directory, "Parametri1.txt");

            // The existing file is deleted first, so the appending writer below starts from an
            // empty file. Each run therefore leaves only the latest values. File.Exists returns
            // false when the folder is missing, so checking before creating the folder is
            // harmless.
            if (File.Exists(pathNomeFile)) File.Delete(pathNomeFile); 
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

            // With append set to true and the file already deleted, this creates a new file. The
            // content is written in UTF-8 without a byte-order mark, which keeps the accented
            // Italian text readable.
            StreamWriter file = new StreamWriter(pathNomeFile, true);

            // The header line is the date as dd/MM/yy, then the time, two spaces and the group
            // title. Later lines are joined with "\n" only. WriteLine adds the platform line break
            // only after the last one.
            stampaTxt = String.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, "Parametri 1");
            // Each value is written exactly as stored in CFGParameters, with no parsing or unit
            // conversion.
            stampaTxt = stampaTxt + "\n presMaxRett = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("presMaxRett", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n presMaxSag = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("presMaxSag", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n presMinRett = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("presMinRett", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n presMinSag = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("presMinSag", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n velocSogliaPress = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("velocSogliaPress", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n tDiscTest = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("tDiscTest", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n ridVel = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("ridVel", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n ridVelSag = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("ridVelSag", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n incrPresTaglio = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("incrPresTaglio", _Global.CFGParameters);
            // Read once and compared as a string, so only the exact text "0" selects presAppr.
            string tipoDiscesa = DLL_UTILITY.UTILITY.GetValueFromHashParameter("TipoDiscesaTestina", _Global.CFGParameters);
            // Only one of the two approach pressures is written. "0" selects presAppr. Any other
            // value, including a missing one, selects presInizDisc.
            if (tipoDiscesa == "0") stampaTxt = stampaTxt + "\n presAppr = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("presAppr", _Global.CFGParameters);
            else stampaTxt = stampaTxt + "\n presInizDisc = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("presInizDisc", _Global.CFGParameters);
            // Lubrication delay, advance and enable flag follow, in that order.
            stampaTxt = stampaTxt + "\n rit_lub = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("rit_lub", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n ant_lub = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("ant_lub", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n LubrAbilitata = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("LubrAbilitata", _Global.CFGParameters);
            // The X and Y increments are the last unconditional lines of this file.
            stampaTxt = stampaTxt + "\n incremento_x = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("incremento_x", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n incremento_y = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("incremento_y", _Global.CFGParameters);
            // Bit 128 of Accessori is the plastic-cutting accessory (it is listed as "Taglio
            // plastico" in the configuration file). MaterialAct "2" is reported as plastic on, and
            // any other value as off.
            if ((accessori & 128) != 0)
            {
                // Compared as text, so "02" or " 2" counts as off, unlike the numeric tests in the
                // wheel writers.
                if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("MaterialAct", _Global.CFGParameters) == "2")
                    stampaTxt += "\n Plastic ON";
                else
                    stampaTxt += "\n Plastic OFF";
                // The internal and external plastic increments are written only when the accessory
                // bit is set, whatever MaterialAct is.
                stampaTxt = stampaTxt + "\n incrIntPlast = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("incrIntPlast", _Global.CFGParameters);
                stampaTxt = stampaTxt + "\n incrExtPlast = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("incrExtPlast", _Global.CFGParameters);
            }
            // Writes the joined text followed by one platform line break.
            file.WriteLine(stampaTxt);
    
            // Close flushes the buffered text. Until it runs, the file on disk can still be empty.
            file.Close();
        }



        /// <summary>
        /// Writes Parametri2.txt: the cut-sequence and shape modes, the glass-safety modes, retry
        /// and trimming values, the sheet offsets and the Z offset read from the CNC table.
        /// </summary>
        private void caricaParametri2()
        {
            int accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
            string stampaTxt = null;
            string directory;
            // risolutore and offset are doubles, so the Z offset division below is done in
            // floating point.
            double risolutore, offset;
            int offs;

            DataTableReader dr = _Global.myDBManager.GetQueryResult("SELECT * FROM THICK ORDER BY THICKNOME").CreateDataReader();

            directory = System.IO.Path.Combine(_Global.programPath.Replace(System.IO.Path.DirectorySeparatorChar + "Bin", ""), "savecfg");
            pathNomeFile = System.IO.Path.Combine(directory, "Parametri2.txt");

            if (File.Exists(pathNomeFile)) File.Delete(pathNomeFile);
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

            StreamWriter file = new StreamWriter(pathNomeFile, true);

            // The header has the same layout as the other writers', with "Parametri 2" as the
            // title.
            stampaTxt = String.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, "Parametri 2");
            // int.Parse throws on a missing or non-integer value, and the file then stays open and
            // incomplete.
            int val = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TipoOttimizzazione", _Global.CFGParameters));
            // The tests form an else-if chain, so only the first matching bit is reported. For
            // example, 6 prints "non ottimizzato" and 0 prints nothing. The same holds for
            // TipoOttimizzSag below.
            if ((val & 1) != 0) stampaTxt += "\n Sequenza tagli: più vicino";
            else if ((val & 2) != 0) stampaTxt += "\n Sequenza tagli: non ottimizzato";
            else if ((val & 4) != 0) stampaTxt += "\n Sequenza tagli: per direzione";
            else if ((val & 8) != 0) stampaTxt += "\n Sequenza: in sequenza";
            // Same first-match rule as the cut sequence. For example, 3 prints "ottimizzato" only.
            val = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TipoOttimizzSag", _Global.CFGParameters));
            if ((val & 1) != 0) stampaTxt += "\n Sagome: ottimizzato";
            else if ((val & 2) != 0) stampaTxt += "\n Sagome: ultime";
            else if ((val & 4) != 0) stampaTxt += "\n Sagome: prime"; 
            // Parsed with int.Parse like the other bit masks in this method.
            val = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("sicVetro", _Global.CFGParameters));
            // These two bits are tested separately, so both lines appear when the value is 3.
            if ((val & 1) != 0) stampaTxt += "\n Sicurezza vetro: in approccio"; 
            if ((val & 2) != 0) stampaTxt += "\n Sicurezza vetro: in ciclo"; 
            // Retry count, retry step and minimum trimming are copied as stored strings.
            stampaTxt = stampaTxt + "\n tentativi = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("tentativi", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n delta_tentativi = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("delta_tentativi", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n minTroncaggio = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("minTroncaggio", _Global.CFGParameters);
            // The mechanical sheet offsets in X and Y follow.
            stampaTxt = stampaTxt + "\n offLastraXMecc = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("offLastraXMecc", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n offLastraYMecc = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("offLastraYMecc", _Global.CFGParameters);

            // Subquery for the CNCLABEL of the axis whose axeLabel is Z in the chosen
            // configuration. The two queries below read that axis's azzOffset and risEnc.
            string cercaZEnc = "SELECT CNCLABEL FROM CNC WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta +
                                " AND CNCPARAM='axeLabel' AND CNCVALUE='Z'";
            // Both lookups use the same subquery, so they read the azzOffset and risEnc of a
            // single axis.
            string cerca = "SELECT CNCVALUE FROM CNC WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta + " AND CNCPARAM='azzOffset' AND CNCLABEL=("
                           + cercaZEnc + ")";
            // The Z axis offset is read as an integer through the utility converter.
            offs = DLL_UTILITY.UTILITY.ConvertiInInt32(_Global.myDBManager.GetValue(cerca, "CNCVALUE"));
            cerca = "SELECT CNCVALUE FROM CNC WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta + " AND CNCPARAM='risEnc' AND CNCLABEL=("
                    + cercaZEnc + ")";
            // The encoder resolution of the same axis is read as a double.
            risolutore = DLL_UTILITY.UTILITY.ConvertiInDouble(_Global.myDBManager.GetValue(cerca, "CNCVALUE"));

            // offs is divided by risolutore and multiplied by 180/π, then rounded to 2 decimals.
            // For example, 1000 / 2000 = 0.5, and 0.5 × 57.2958 gives 28.65. The division is done
            // in double, so a zero risolutore gives Infinity, or NaN when offs is also 0, and no
            // exception.
            offset = Math.Round(offs / risolutore * (180.0 / Math.PI), 2);
            // ToString uses the thread's current culture, which the constructor does not change
            // (it only sets the UI culture). So the decimal separator follows the system's
            // regional settings, for example 28.65 or 28,65.
            stampaTxt = stampaTxt + "\n offset Z = " + offset.ToString();  
            
            // One write of the whole text, followed by the platform line break.
            file.WriteLine(stampaTxt);
            
    
            file.Close();
        }

        /// <summary>
        /// Writes Parametri3.txt: the end-of-cut mode, belt and squaring times, sheet measuring,
        /// fans and thickness reading.
        /// </summary>
        private void caricaParametri3()
        {
            // Bits 32 and 256 are tested below. The 256 test reads Accessori again instead of
            // using this value.
            int accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
            string stampaTxt = null;
            string directory;

            DataTableReader dr = _Global.myDBManager.GetQueryResult("SELECT * FROM THICK ORDER BY THICKNOME").CreateDataReader();

            directory = System.IO.Path.Combine(_Global.programPath.Replace(System.IO.Path.DirectorySeparatorChar + "Bin", ""), "savecfg");
            pathNomeFile = System.IO.Path.Combine(directory, "Parametri3.txt");

            if (File.Exists(pathNomeFile)) File.Delete(pathNomeFile);
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

            StreamWriter file = new StreamWriter(pathNomeFile, true);


            // The header title is "Parametri 3".
            stampaTxt = String.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, "Parametri 3");
            int val;
            // Kept as a string, so the switch below compares exact text.
            string fineTaglio = DLL_UTILITY.UTILITY.GetValueFromHashParameter("FlagFineTaglio", _Global.CFGParameters);
            // A value other than 1, 2 or 4 adds no end-of-cut line. The same applies to the
            // ReadThickMode and TranspFans switches below.
            switch (fineTaglio)
            {
                case "1":
                    stampaTxt += "\n Fine taglio: Zero"; 
                    break;
                case "2": 
                    stampaTxt += "\n Fine taglio: Posizione X";
                    // The end-of-cut X position is only meaningful in mode 2, so it is written
                    // only there.
                    stampaTxt = stampaTxt + "\n PosFineTaglio = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("PosFineTaglio", _Global.CFGParameters);
                    break;
                case "4": 
                    stampaTxt += "\n Fine taglio: Stop"; 
                    break;
            }
            // Bit 32 of Accessori adds the belt and squaring timing values.
            if ((accessori & 32) != 0)
            {
                stampaTxt = stampaTxt + "\n TempoLentaCinghie = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("TempoLentaCinghie", _Global.CFGParameters);
                stampaTxt = stampaTxt + "\n tempoSquadr = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("tempoSquadr", _Global.CFGParameters);
                stampaTxt = stampaTxt + "\n delta_t = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("delta_t", _Global.CFGParameters);
            }
             // Each MeasureDim bit is reported on its own line, so several modes can appear
             // together.
             val = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("MeasureDim", _Global.CFGParameters));
            if ((val & 1) != 0) stampaTxt += "\n Misura lastra: Se vuota";
            if ((val & 2) != 0) stampaTxt += "\n Misura lastra: Verifica";
            if ((val & 4) != 0) stampaTxt += "\n Misura lastra: Angoli"; 
            // The minimum and maximum heights are written whatever MeasureDim is.
            stampaTxt = stampaTxt + "\n QuotaMinima = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("QuotaMinima", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n QuotaMassima = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("QuotaMassima", _Global.CFGParameters);
            // int.Parse throws on non-integer text. Only 1 is reported as ON.
            if (int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("BascAutoFans", _Global.CFGParameters)) == 1)
                stampaTxt += "\n Ventilatori a fine ciclo: ON";
            else
                stampaTxt += "\n Ventilatori a fine ciclo: OFF";
            // Bit 256 of Accessori is the thickness-reading accessory.
            if  ((Convert.ToInt32(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters)) & 256) != 0)
                stampaTxt += "\n Lettura spessore: ON";
            else
                stampaTxt += "\n Lettura spessore: OFF";
            // Convert.ToInt32 throws on non-numeric text, but it turns a null string into 0, which
            // matches no case here.
            switch (Convert.ToInt32(DLL_UTILITY.UTILITY.GetValueFromHashParameter("ReadThickMode", _Global.CFGParameters)))
            {
                case 1:
                    stampaTxt += "\n Lettura automatica spessore: No";
                    break;
                case 2:
                    stampaTxt += "\n Lettura automatica spessore: Si, stop";
                    break;
                case 4:
                    stampaTxt += "\n Lettura automatica spessore: Si, auto";
                    break;
            }
            // Same mapping pattern as ReadThickMode: 1, 2 and 4 each add a line, and any other
            // value adds nothing.
            switch (Convert.ToInt32(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TranspFans", _Global.CFGParameters)))
            {
                case 1:
                    stampaTxt += "\n Trasporto con ventilatori. No";
                    break;
                case 2:
                    stampaTxt += "\n Trasporto con ventilatori. Si";
                    break;
                case 4:
                    stampaTxt += "\n Trasporto con ventilatori. Si, auto";
                    break;
            } 
    

            // Single write of the accumulated text.
            file.WriteLine(stampaTxt);
    
            file.Close();
        }


        /// <summary>
        /// Writes ParametriVelocità.txt: the X/Y speeds and accelerations, with and without load
        /// and for the wheel, plus jerkMode, all as stored strings.
        /// </summary>
        private void ParametriVelocita()
        {
            // Parsed like in the other writers. No value in this group depends on it.
            int accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
            string stampaTxt = null;
            string directory;

            DataTableReader dr = _Global.myDBManager.GetQueryResult("SELECT * FROM THICK ORDER BY THICKNOME").CreateDataReader();

            directory = System.IO.Path.Combine(_Global.programPath.Replace(System.IO.Path.DirectorySeparatorChar + "Bin", ""), "savecfg");
            // The accented file name is the path that the single-group message shows.
            pathNomeFile = System.IO.Path.Combine(directory, "ParametriVelocità.txt");

            if (File.Exists(pathNomeFile)) File.Delete(pathNomeFile); 
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

            StreamWriter file = new StreamWriter(pathNomeFile, true);


            // The title in the header uses the same accented spelling as the file name.
            stampaTxt = String.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, "Parametri Velocità");
            // Loaded speeds and accelerations come first, then the unloaded ones (Vuoto), then the
            // wheel ones (Mola).
            stampaTxt = stampaTxt + "\n velX = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("velX", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n velY = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("velY", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n accX = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("accX", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n accY = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("accY", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n velVuotoX = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("velVuotoX", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n velVuotoY = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("velVuotoY", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n accVuotoX = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("accVuotoX", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n accVuotoY = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("accVuotoY", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n accelMolaX = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("accelMolaX", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n accelMolaY = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("accelMolaY", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n velYMaxMola = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("velYMaxMola", _Global.CFGParameters);
            // jerkMode is written raw, without mapping it to a label.
            stampaTxt = stampaTxt + "\n jerkMode = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("jerkMode", _Global.CFGParameters);
            // Single write of the accumulated text.
            file.WriteLine(stampaTxt);
    
            file.Close();
        }


        
        /// <summary>
        /// Writes ParametriMola.txt. grindToolType 2 writes only the type line. Any other value is
        /// reported as LMT and adds its timing, cleaning, dressing, valve and dressing-direction
        /// values. The test-distance lines are always written.
        /// </summary>
        private void ParametriMola() 
        {
            // Parsed for consistency with the other writers. This group does not test any bit.
            int accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
            string stampaTxt = null;
            string directory;

            DataTableReader dr = _Global.myDBManager.GetQueryResult("SELECT * FROM THICK ORDER BY THICKNOME").CreateDataReader();

            directory = System.IO.Path.Combine(_Global.programPath.Replace(System.IO.Path.DirectorySeparatorChar + "Bin", ""), "savecfg");
            // Only reachable after Print_Load left this group enabled, that is, with accessory bit
            // 1 set.
            pathNomeFile = System.IO.Path.Combine(directory, "ParametriMola.txt");

            if (File.Exists(pathNomeFile)) File.Delete(pathNomeFile);
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

            StreamWriter file = new StreamWriter(pathNomeFile, true);

            stampaTxt = String.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, "Parametri Mola");

            if (Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("grindToolType", _Global.CFGParameters)) == 2)
            {
            stampaTxt += "\n Tipo mola: EasyDeletion";
               
            }
            else
            {
                // Any grindToolType other than 2, including 0 or 1, is reported as LMT.
                stampaTxt += "\n Tipo mola: LMT";

                // Stop, start and zero-reference timings of the wheel come first.
                stampaTxt = stampaTxt + "\n TimeRitStop = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("TimeRitStop", _Global.CFGParameters);
                stampaTxt = stampaTxt + "\n TimeRitStart = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("TimeRitStart", _Global.CFGParameters);
                stampaTxt = stampaTxt + "\n TimeRif0 = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("TimeRif0", _Global.CFGParameters);
                // The cleaning time and cleaning position follow.
                stampaTxt = stampaTxt + "\n tPulizia = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("tPulizia", _Global.CFGParameters);
                stampaTxt = stampaTxt + "\n XPulizia = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("XPulizia", _Global.CFGParameters);
                stampaTxt = stampaTxt + "\n YOffPulizia = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("YOffPulizia", _Global.CFGParameters);
                // The dressing positions follow, plain and with measurement.
                stampaTxt = stampaTxt + "\n xRettifMola = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("xRettifMola", _Global.CFGParameters);
                stampaTxt = stampaTxt + "\n yRettifMola = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("yRettifMola", _Global.CFGParameters);
                stampaTxt = stampaTxt + "\n xRettifMisMola = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("xRettifMisMola", _Global.CFGParameters);
                stampaTxt = stampaTxt + "\n yRettifMisMola = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("yRettifMisMola", _Global.CFGParameters);
                // guardType 2 means bistable, and any other numeric value means monostable.
                if (Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("guardType", _Global.CFGParameters)) == 2)
                    stampaTxt += "\n Valvola bistabile";
                else
                    stampaTxt += "\n Valvola monostabile";
                // rettifOrient 2 reports dressing with the bridge, and any other value reports
                // dressing with the carriage.
                if (Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("rettifOrient", _Global.CFGParameters)) == 2)
                    stampaTxt += "\n Rettfica con ponte";
                else
                    stampaTxt += "\n Rettfica con carrello";
            }
            // Outside the if/else, so both wheel types get the test distances.
            stampaTxt = stampaTxt + "\n distXTestMola = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("distXTestMola", _Global.CFGParameters);
            stampaTxt = stampaTxt + "\n distYTestMola = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("distYTestMola", _Global.CFGParameters);
            // Single write of the accumulated text.
            file.WriteLine(stampaTxt);
    
            file.Close();
        }

         /// <summary>
         /// Writes ParametriTipoMola.txt: the pressures of the type selected by grindToolType, then
         /// common wheel values. Edge-wheel size and pressure are added only when MolaBordo is 2.
         /// </summary>
         private void ParametriTipoMola() 
         {
            // Parsed as in the other writers. This group does not test any bit.
            int accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
            string stampaTxt = null;
            string directory;

            DataTableReader dr = _Global.myDBManager.GetQueryResult("SELECT * FROM THICK ORDER BY THICKNOME").CreateDataReader();

            directory = System.IO.Path.Combine(_Global.programPath.Replace(System.IO.Path.DirectorySeparatorChar + "Bin", ""), "savecfg");
            // Like ParametriMola, this box is disabled at load when accessory bit 1 is clear.
            pathNomeFile = System.IO.Path.Combine(directory, "ParametriTipoMola.txt");

            if (File.Exists(pathNomeFile)) File.Delete(pathNomeFile); 
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

            StreamWriter file = new StreamWriter(pathNomeFile, true);

                // The header title is "Parametri Tipo Mola".
                stampaTxt = String.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, "Parametri Tipo Mola");
                // Same numeric test as in ParametriMola, so the two files always report the same
                // wheel type.
                if (Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("grindToolType", _Global.CFGParameters)) == 2)
                {
                    stampaTxt += "\n Tipo mola: EasyDeletion";                  
                    // The EasyDeletion branch lists its own cleaning, approach, descent and
                    // min/max grinding pressures.
                    stampaTxt = stampaTxt + "\n pressPulMolVert = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("pressPulMolVert", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n presApprMV = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("presApprMV", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n tDiscTestMV = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("tDiscTestMV", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n presMaxRettMV = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("presMaxRettMV", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n presMinRettMV = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("presMinRettMV", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n presMinRettMV = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("presMinRettMV", _Global.CFGParameters);
                }
                else
                {
                    // The LMT branch lists its timing, usable width, zero offset, peripheral speed
                    // and contact pressures.
                    stampaTxt += "\n Tipo mola: LMT";                  
                    stampaTxt = stampaTxt + "\n TimeRitStop = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("TimeRitStop", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n LarghezzaUtile = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("LarghezzaUtile", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n offsetZeroMola = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("offsetZeroMola", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n VelocitaPeriferica = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("VelocitaPeriferica", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n controPress = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("controPress", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n pressRettif = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("pressRettif", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n controPress = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("controPress", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n controPressSag = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("controPressSag", _Global.CFGParameters);
                    // The total wheel descent time is the last LMT-only line.
                    stampaTxt = stampaTxt + "\n tDiscesaMolaTot = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("tDiscesaMolaTot", _Global.CFGParameters);
             }
             // The raw MolaBordo, MolaQualiPass and autoCleaningMode values are written here.
             // Later lines add their interpreted labels, so each of them appears twice in
             // different forms.
             stampaTxt = stampaTxt + "\n MolaBordo = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("MolaBordo", _Global.CFGParameters);
             stampaTxt = stampaTxt + "\n MolaQualiPass = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("MolaQualiPass", _Global.CFGParameters);
             stampaTxt = stampaTxt + "\n autoCleaningMode = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("autoCleaningMode", _Global.CFGParameters);
             // grindToolType is also written raw here, after the type label chosen above.
             stampaTxt = stampaTxt + "\n grindToolType = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("grindToolType", _Global.CFGParameters);
             stampaTxt = stampaTxt + "\n velocMola = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("velocMola", _Global.CFGParameters);
             stampaTxt = stampaTxt + "\n ridVelSag = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("ridVelSag", _Global.CFGParameters);
             stampaTxt = stampaTxt + "\n ridVelSagMola = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("ridVelSagMola", _Global.CFGParameters);
             // The increment and overlapping passes are common to both wheel types.
             stampaTxt = stampaTxt + "\n incrementoMola = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("incrementoMola", _Global.CFGParameters);
             stampaTxt = stampaTxt + "\n PassateSovrapposte = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("PassateSovrapposte", _Global.CFGParameters);
             // Numeric test. Only 2 adds the edge-wheel size and pressure increment.
             if (Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("MolaBordo", _Global.CFGParameters)) == 2)
             {
                 stampaTxt = stampaTxt + "\n DimBordMol = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimBordMol", _Global.CFGParameters);
                 stampaTxt = stampaTxt + "\n incrPresBorderVertGrind = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("incrPresBorderVertGrind", _Global.CFGParameters);
             }

             // Only MolaQualiPass 1 is reported as internal. Every other value is reported as
             // complete. autoCleaningMode below follows the same rule with 1.
             if (Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("MolaQualiPass", _Global.CFGParameters)) == 1)
                 stampaTxt += "\n Molatura larga: interna";
             else
                 stampaTxt += "\n Molatura larga: completa";
             if (Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("autoCleaningMode", _Global.CFGParameters)) == 1)
                 stampaTxt += "\n Pulizia mola: Durante ciclo";
             else
                 stampaTxt += "\n Pulizia mola: Inizio ciclo";
             // The dressing cycle count and cleaning distance close the file.
             stampaTxt = stampaTxt + "\n cicliTraRavviva = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("cicliTraRavviva", _Global.CFGParameters);
             stampaTxt = stampaTxt + "\n metersBetweenCleaning = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("metersBetweenCleaning", _Global.CFGParameters);
             // Single write of the accumulated text.
             file.WriteLine(stampaTxt);
    
            file.Close();
        }

         /// <summary>
         /// Writes ParametriConfigurazioneMacchina.txt: machine and table type, table size,
         /// quadrant, valve, load/unload manager, port, belt and tilting transport, the accessory
         /// list and squaring.
         /// </summary>
         private void ParametriConfigurazioneMacchina() 
        {
            // Parsed here, but the accessory list below parses Accessori a second time into acc.
            int accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
            string stampaTxt = null;
            string directory;

            DataTableReader dr = _Global.myDBManager.GetQueryResult("SELECT * FROM THICK ORDER BY THICKNOME").CreateDataReader();

            directory = System.IO.Path.Combine(_Global.programPath.Replace(System.IO.Path.DirectorySeparatorChar + "Bin", ""), "savecfg");
            // This is the last writer in stampaFile's order, so its path is the one used for the
            // summary when it is among several choices.
            pathNomeFile = System.IO.Path.Combine(directory, "ParametriConfigurazioneMacchina.txt");

            if (File.Exists(pathNomeFile)) File.Delete(pathNomeFile); 
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

            StreamWriter file = new StreamWriter(pathNomeFile, true);


            // The header title is "Parametri Configurazione Macchina".
            stampaTxt = String.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, "Parametri Configurazione Macchina");

             // The configuration id is concatenated straight into the SQL text.
             string cerca = "SELECT CONFIGURAZIONITABLE FROM CONFIGURAZIONI WHERE CONFIGURAZIONIID =" 
                 + _Global.ConfigurazioneScelta;
             // No space follows the colon. The returned value is appended directly, as given by
             // GetValue.
             stampaTxt = stampaTxt + "\n Tipo macchina:" + _Global.myDBManager.GetValue(cerca, "CONFIGURAZIONITABLE");
                    
                    // A TipoTav outside 0–8 adds no table-type line.
                    switch (_Global.TipoTav)
                    {
                        // TipoTav is matched as text, so "0" matches but "00" does not.
                        case "0":
                            stampaTxt += "\n Tipo tavolo: Mod90 Belts";
                            break;
                        case "1":
                            stampaTxt += "\n Tipo tavolo: Mod90 Tilting";
                            break;
                        case "2":
                            stampaTxt += "\n Tipo tavolo: 578";
                            break;
                        case "3":
                            stampaTxt += "\n Tipo tavolo: 805";
                            break;
                        case "4":
                            stampaTxt += "\n Tipo tavolo: BKM";
                            break;
                        case "5":
                            stampaTxt += "\n Tipo tavolo: DESME";
                            break;
                        case "6":
                            stampaTxt += "\n Tipo tavolo: 332BKM";
                            break;
                        case "7":
                            stampaTxt += "\n Tipo tavolo: ZALREVIA Serie 1";
                            break;
                        case "8":
                            stampaTxt += "\n Tipo tavolo: ZALREVIA Serie 2";
                            break;
                    }

                    // The table dimensions are copied raw.
                    stampaTxt = stampaTxt + "\n DimXTavolo = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n DimYTavolo = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters);

                    // Numeric test. Only 1 gives the first quadrant, and any other number gives
                    // the second.
                    if (Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Quadrante", _Global.CFGParameters)) == 1)
                        stampaTxt += "\n Primo quadrante";
                    else
                        stampaTxt += "\n Secondo quadrante";  

                    // Any value other than "1" or "2", including a missing one, is reported as the
                    // HONEYW valve.
                    switch (DLL_UTILITY.UTILITY.GetValueFromHashParameter("TipoProp", _Global.CFGParameters))
                    {
                        // The valve model and its signal range are written as one label.
                        case "1":
                            stampaTxt += "\n Tipo elettrovalvola: SMCITV2050 (0 - 10)";
                            break;
                        case "2":
                            stampaTxt += "\n Tipo elettrovalvola: SMCVY1200 (1 - 5)";
                            break;
                        default:
                            stampaTxt += "\n Tipo elettrovalvola: HONEYW (0 - 10)";   
                            break;
                    }

                    // Compared as text, like the other configuration switches that follow.
                    switch (DLL_UTILITY.UTILITY.GetValueFromHashParameter("GestCarScar", _Global.CFGParameters))
                    {
                        // "1" and any unlisted value share the PELLATRA manager line. The switches
                        // below use the same pattern with their own default.
                        case "1":
                        default:
                            // Shared by case "1" and the default. For example, "3" or an empty
                            // value both print this manager line.
                            stampaTxt += "\n Gestione carico/scarico: PELLATRA manager";
                            break;
                        case "2":
                            stampaTxt += "\n Gestione carico/scarico: PLC manager";
                            break;
                        case "4":
                            stampaTxt += "\n Gestione carico/scarico: VSX manager"; 
                            break;
                    }
                    // The load and unload timeouts are copied raw.
                    stampaTxt = stampaTxt + "\n tLoadTout = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("tLoadTout", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n tUnloadTout = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("tUnloadTout", _Global.CFGParameters);
                    // "-1" and any unlisted value report no port. For example, "3" is not a single
                    // listed value and gives "Nessuna".
                    switch (DLL_UTILITY.UTILITY.GetValueFromHashParameter("hostCom", _Global.CFGParameters))
                    {
                        // Stacked with default, so the explicit "-1" case produces the same output
                        // as any unknown value.
                        case "-1":
                        default:
                            stampaTxt += "\n Porta: Nessuna";
                            break;
                        case "1":
                            stampaTxt += "\n Porta: Com1";
                            break;
                        case "2":
                            stampaTxt += "\n Porta: Com2";
                            break;
                        case "4":
                            stampaTxt += "\n Porta: Host1";
                            break;
                        case "8":
                            stampaTxt += "\n Porta: Host2";
                            break;
                    }

                    // "1" and unlisted values both give "No" for reverse belt rotation.
                    switch (DLL_UTILITY.UTILITY.GetValueFromHashParameter("BeltBack", _Global.CFGParameters))
                    {
                        case "1":
                        default:
                            stampaTxt += "\n Rotazione cinghie indietro: No";
                            break;
                        case "2":
                            stampaTxt += "\n Rotazione cinghie indietro: Da troncaggio su tavolo";
                            break;
                        case "4":
                            stampaTxt += "\n Rotazione cinghie indietro: Da tavolo su caricatrice";
                            break;
                    }
                      // "1" and unlisted values both give "No" for transport on the tilting table.
                      switch (DLL_UTILITY.UTILITY.GetValueFromHashParameter("EvaquaBasc", _Global.CFGParameters))
                    {
                        case "1":
                        default:
                            stampaTxt += "\n Trasporto su basculante: No";
                            break;
                        case "2":
                            stampaTxt += "\n Trasporto su basculante: Avanti";
                            break;
                        case "4":
                            stampaTxt += "\n Trasporto su basculante: Indietro";
                            break;
                    }
                  
                    // Each set bit of Accessori adds its own line, so several accessories can be
                    // listed. Unlisted bits add nothing.
                    int acc = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
                    // The header line is added even when no listed bit is set. For example, acc =
                    // 129 gives "Mola" and "Taglio plastico", and acc = 4 gives only the header.
                    stampaTxt += "\n Accessori:";
                    if ((acc & 1) != 0) stampaTxt += "\n Mola";
                    if ((acc & 2) != 0) stampaTxt += "\n Menù laminati";
                    if ((acc & 64) != 0) stampaTxt += "\n Schape scanner";
                    if ((acc & 128) != 0) stampaTxt += "\n Taglio plastico";
                    if ((acc & 256) != 0) stampaTxt += "\n Misura spessore";
                    if ((acc & 1024) != 0) stampaTxt += "\n Programma remoto";
                    // This one bit adds two lines, one for the belts and one for belts with an
                    // inverter.
                    if ((acc & 4096) != 0)
                    {
                        stampaTxt += "\n Cinghie";
                        stampaTxt += "\n Cinghie con inverter";
                    }
                    if ((acc & 8192) != 0) stampaTxt += "\n Doppio olio";
                    if ((acc & 8192) != 0) stampaTxt += "\n Doppio olio";
                    // The two print-head bits are independent, so both can be listed.
                    if ((acc & 16384) != 0) stampaTxt += "\n Testina N01";
                    if ((acc & 32768) != 0) stampaTxt += "\n Testina H-series";
                    // Compared as text, like the other switches here.
                    switch (DLL_UTILITY.UTILITY.GetValueFromHashParameter("SquarTypeMachine", _Global.CFGParameters))
                    {
                        // "1" is mechanical squaring and "2" is front electronic squaring.
                        case "1":
                            stampaTxt += "\n Tipo squadratura: meccanica";
                            break;
                        case "2":
                            stampaTxt += "\n Tipo squadratura: elettronica frontale";
                            break;
                        // "4" and any unlisted value share the both-side squaring line.
                        case "4":
                        // Shared by "4" and the default, so unlisted values print the both-side
                        // line.
                        default:
                            stampaTxt += "\n Tipo squadratura: elettronica both-side";
                            break;
                        case "8":
                            stampaTxt += "\n Tipo squadratura: elettronica 4 punti";
                            break;
                        case "16":
                            stampaTxt += "\n Tipo squadratura: meccanica laterale + elettronica both-side";
                            break;
                        case "32":
                            stampaTxt += "\n Tipo squadratura: elettronica 8 punti";
                            break;

                    }
                    
                    // The squaring front and side positions and the glass check point are copied
                    // raw.
                    stampaTxt = stampaTxt + "\n xSqFront = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("xSqFront", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n ySqFront = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("ySqFront", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n xSqFront = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("xSqFront", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n ySqLat = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("ySqLat", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n xPointCheckGlass = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("xPointCheckGlass", _Global.CFGParameters);
                    stampaTxt = stampaTxt + "\n yPointCheckGlass = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("yPointCheckGlass", _Global.CFGParameters);
                    
            // Single write of the accumulated text.
            file.WriteLine(stampaTxt);
    
            file.Close();
        }

        /// <summary>
        /// Only shows message 1106 with yes/no buttons. The answer is not read, and nothing is
        /// printed or reset.
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            int a = 1106;
            // The text is looked up for the chosen configuration and language, as in stampaFile,
            // and shown with yes/no buttons.
            DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(a.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO_ONLY, _Global.CurrentLanguage);
        }

        /// <summary>
        /// Opens the preview of the current optimization. The file path is pathOpt joined with
        /// nameOpt. The dat folder under programPath and the number format optNFmt are also passed.
        /// </summary>
        private void btn_StampaAttuale_Click(object sender, EventArgs e)
        {
            // pathOpt is read twice: once joined to nameOpt with a backslash as the file argument,
            // and once alone as the folder. The dat folder is programPath plus "\dat".
            _StampaOpt = new StampaOpt(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters),
                       DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) , _Global.programPath + "\\dat",
                       _Global.CurrentLanguage, DLL_UTILITY.UTILITY.GetValueFromHashParameter("optNFmt", _Global.CFGParameters));
            // TIPO_VIS is stored as an ArrayList, and its first element is the unit of measure.
            // The cast throws if the entry has another type, and Convert.ToInt32 throws if the
            // element is not numeric.
            _StampaOpt.UnitaMis = Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]);
            // Modal, so this dialog waits until the preview is closed.
            _StampaOpt.ShowDialog();
        }

        /// <summary>
        /// Same as the current-optimization preview, but the fixed name "Selezione" is passed where
        /// that preview passes the file path.
        /// </summary>
        private void btn_StampaSelez_Click(object sender, EventArgs e)
        {
            // The folder, dat path, language and number format are the same as for the
            // current-optimization preview.
            _StampaOpt = new StampaOpt("Selezione",
                               DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters), _Global.programPath + "\\dat",
                               _Global.CurrentLanguage, DLL_UTILITY.UTILITY.GetValueFromHashParameter("optNFmt", _Global.CFGParameters));
            // Same unit-of-measure source and cast as in the current-optimization preview.
            _StampaOpt.UnitaMis = Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]);
            // Modal, like the other preview.
            _StampaOpt.ShowDialog();
        }

        private void btn_PrintOnfile_Click(object sender, EventArgs e)
        {
            // The files are written before Resetta clears the checkboxes, because stampaFile reads
            // their Checked state.
            stampaFile();
            // Only reached if stampaFile returns normally. If a writer throws, the checkboxes and
            // buttons keep their state.
            Resetta();
        }
        /// <summary>
        /// Unchecks every group and disables both buttons until a checkbox is clicked again.
        /// </summary>
        private void Resetta() {
            // Setting Checked in code does not raise Click, so cb_Click does not re-enable the
            // buttons here.
            cb_Parametri1.Checked = false; cb_Parametri2.Checked = false;  cb_Parametri3.Checked = false; 
            cb_ParametriMola.Checked = false; cb_ParametriTipoMola.Checked = false; cb_ParametriVelocita.Checked = false; cb_ConfigurazioneMacchina.Checked = false;
            // Both buttons stay disabled until the user clicks a checkbox again.
            btn_PrintOnfile.Enabled = false; btn_Print.Enabled = false;
        }
    }
}
