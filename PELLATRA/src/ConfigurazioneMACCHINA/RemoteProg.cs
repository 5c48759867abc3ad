/*
 * A Windows Forms dialog that edits five import settings: the program folder, the program file
 * extension, the shape folder, the maximum file count and an option bit mask. RemoteProg_Shown
 * loads them from the configuration hashtable. Any edit enables Apply, and SaveData validates the
 * count and then writes _Global and, depending on the mode flag, either the hashtable or
 * refreshHTandDBValue. In import mode, TrovaFile lists the matching program files in the chosen
 * order. ImportaOptProg then copies those files and every .DAT shape file into _Global's working
 * folders, and checks each program through DLL_DrawSheet. The caller constructs the form, calls
 * ConfigDaCtrlF8 and then shows it.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;
using System.Threading;
using PRITENO_SAGOME;
using MachineInterface;
using System.Linq;

namespace ConfigurazioneMACCHINA
{
    /// <summary>
    /// Settings dialog for remote optimization programs and shape files. ConfigDaCtrlF8 switches it
    /// between plain configuration (OK button) and import mode (file list and Import button).
    /// </summary>
    public class RemoteProg : System.Windows.Forms.Form
    {
        /// <summary>
        /// The two check boxes and the two radio buttons hold the OpzioniJM bits. Both radio
        /// buttons sit directly on the form, so checking one clears the other, and with the
        /// designer default at least one stays checked.
        /// </summary>
        private System.Windows.Forms.CheckBox cb_LoadAftCyc;
        private System.Windows.Forms.CheckBox cb_DelShapes;
        private System.Windows.Forms.RadioButton rb_OrdAlfab;
        private System.Windows.Forms.RadioButton rb_OrdOraData;
        private System.Windows.Forms.Button btn_OptPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_OptExt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_OptPath;
        private System.Windows.Forms.Button btn_ShapePath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_ShapePath;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Kept as text in _Global.MaxOptFilesJM. It is validated by CheckValue when the field
        /// loses focus and again in SaveData, and TrovaFile parses it later.
        /// </summary>
        private System.Windows.Forms.TextBox txt_MaxOptFiles;

        /// <summary>
        /// The designer gives this button DialogResult.Cancel and makes it the form's CancelButton,
        /// so both it and Esc close the dialog without saving; values already applied stay applied.
        /// </summary>
        private System.Windows.Forms.Button btn_cancel;
        /// <summary>
        /// Its Enabled state doubles as the pending-edits flag: edits turn it on, a successful save
        /// turns it off, and btn_ok_Click and btn_Importa_Click read it to decide whether to save.
        /// </summary>
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;


        /// <summary>
        /// Holds bare file names with no folder. ImportaOptProg combines each name with pathOptJM
        /// for the source and with pathOPT for the target.
        /// </summary>
        private System.Windows.Forms.ListBox lb_ImpFiles;
        private System.Windows.Forms.Button btn_Importa;
        
        /// <summary>
        /// The shared settings object. SaveData writes the five values here, and TrovaFile and
        /// ImportaOptProg read paths and options only from it, not from the text boxes.
        /// </summary>
        private DLL_GLOBAL.Global _Global;
        /// <summary>
        /// The caller's hashtable. RemoteProg_Shown reads it, SaveData writes it in plain mode, and
        /// ImportaOptProg passes it to DLL_DrawSheet.Main.
        /// </summary>
        private System.Collections.Hashtable HashConfig;

        /// <summary>
        /// selectPath creates a new dialog on every browse.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog fbd;
        /// <summary>
        /// Only the constructor (false) and ConfigDaCtrlF8(true) set this flag, and it selects both
        /// where SaveData writes and whether the file list is rebuilt.
        /// </summary>
        private bool ChiamataDaCtrlF8;
        /// <summary>
        /// Stays null until ImportaOptProg runs with a non-empty list.
        /// </summary>
        public string[] OptImp;



        /// <summary>
        /// InitializeComponent never assigns components, so it stays null here; the base Form
        /// disposal still frees the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Designer"
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Texts, positions, sizes and initial visibility come from the resource file through
        /// ApplyResources. Every text box shares txt_TextChanged, every option control shares
        /// CheckedChanged, and both browse buttons share buttons_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteProg));
            this.cb_LoadAftCyc = new System.Windows.Forms.CheckBox();
            this.cb_DelShapes = new System.Windows.Forms.CheckBox();
            this.rb_OrdAlfab = new System.Windows.Forms.RadioButton();
            this.rb_OrdOraData = new System.Windows.Forms.RadioButton();
            this.btn_OptPath = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_OptExt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_OptPath = new System.Windows.Forms.TextBox();
            this.btn_ShapePath = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ShapePath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_MaxOptFiles = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.lb_ImpFiles = new System.Windows.Forms.ListBox();
            this.btn_Importa = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cb_LoadAftCyc
            // 
            resources.ApplyResources(this.cb_LoadAftCyc, "cb_LoadAftCyc");
            this.cb_LoadAftCyc.Name = "cb_LoadAftCyc";
            this.cb_LoadAftCyc.UseVisualStyleBackColor = true;
            this.cb_LoadAftCyc.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // cb_DelShapes
            // 
            resources.ApplyResources(this.cb_DelShapes, "cb_DelShapes");
            this.cb_DelShapes.Name = "cb_DelShapes";
            this.cb_DelShapes.UseVisualStyleBackColor = true;
            this.cb_DelShapes.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rb_OrdAlfab
            // 
            resources.ApplyResources(this.rb_OrdAlfab, "rb_OrdAlfab");
            this.rb_OrdAlfab.Checked = true;
            this.rb_OrdAlfab.Name = "rb_OrdAlfab";
            this.rb_OrdAlfab.TabStop = true;
            this.rb_OrdAlfab.UseVisualStyleBackColor = true;
            this.rb_OrdAlfab.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rb_OrdOraData
            // 
            resources.ApplyResources(this.rb_OrdOraData, "rb_OrdOraData");
            this.rb_OrdOraData.Name = "rb_OrdOraData";
            this.rb_OrdOraData.UseVisualStyleBackColor = true;
            this.rb_OrdOraData.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // btn_OptPath
            // 
            resources.ApplyResources(this.btn_OptPath, "btn_OptPath");
            this.btn_OptPath.BackColor = System.Drawing.SystemColors.Window;
            this.btn_OptPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_OptPath.Name = "btn_OptPath";
            this.btn_OptPath.UseVisualStyleBackColor = false;
            this.btn_OptPath.Click += new System.EventHandler(this.buttons_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txt_OptExt
            // 
            resources.ApplyResources(this.txt_OptExt, "txt_OptExt");
            this.txt_OptExt.Name = "txt_OptExt";
            this.txt_OptExt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txt_OptPath
            // 
            resources.ApplyResources(this.txt_OptPath, "txt_OptPath");
            this.txt_OptPath.Name = "txt_OptPath";
            this.txt_OptPath.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // btn_ShapePath
            // 
            resources.ApplyResources(this.btn_ShapePath, "btn_ShapePath");
            this.btn_ShapePath.BackColor = System.Drawing.SystemColors.Window;
            this.btn_ShapePath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ShapePath.Name = "btn_ShapePath";
            this.btn_ShapePath.UseVisualStyleBackColor = false;
            this.btn_ShapePath.Click += new System.EventHandler(this.buttons_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_ShapePath
            // 
            resources.ApplyResources(this.txt_ShapePath, "txt_ShapePath");
            this.txt_ShapePath.Name = "txt_ShapePath";
            this.txt_ShapePath.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_MaxOptFiles
            // 
            resources.ApplyResources(this.txt_MaxOptFiles, "txt_MaxOptFiles");
            this.txt_MaxOptFiles.Name = "txt_MaxOptFiles";
            this.txt_MaxOptFiles.Leave += new System.EventHandler(this.txt_MaxOptFiles_Leave);
            this.txt_MaxOptFiles.TextChanged += new System.EventHandler(this.txt_TextChanged);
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
            this.btn_apply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_apply.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ok.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // lb_ImpFiles
            // 
            this.lb_ImpFiles.FormattingEnabled = true;
            resources.ApplyResources(this.lb_ImpFiles, "lb_ImpFiles");
            this.lb_ImpFiles.Name = "lb_ImpFiles";
            // 
            // btn_Importa
            // 
            resources.ApplyResources(this.btn_Importa, "btn_Importa");
            this.btn_Importa.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_Importa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Importa.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Importa.Name = "btn_Importa";
            this.btn_Importa.UseVisualStyleBackColor = false;
            this.btn_Importa.Click += new System.EventHandler(this.btn_Importa_Click);
            // 
            // RemoteProg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_Importa);
            this.Controls.Add(this.lb_ImpFiles);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_MaxOptFiles);
            this.Controls.Add(this.btn_ShapePath);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_ShapePath);
            this.Controls.Add(this.btn_OptPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_OptExt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_OptPath);
            this.Controls.Add(this.rb_OrdOraData);
            this.Controls.Add(this.rb_OrdAlfab);
            this.Controls.Add(this.cb_LoadAftCyc);
            this.Controls.Add(this.cb_DelShapes);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoteProg";
            this.Shown += new System.EventHandler(this.RemoteProg_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region "Costruttori e inizializzazioni"
        /// <summary>
        /// The UI culture is set before InitializeComponent so that ApplyResources loads texts in
        /// the current language. Swapping these two lines leaves the form in the previous culture.
        /// </summary>
        public RemoteProg(System.Collections.Hashtable hashT, DLL_GLOBAL.Global _glob)
        {
            HashConfig = hashT;
            System.Threading.Thread.CurrentThread.CurrentUICulture= new System.Globalization.CultureInfo(_glob.CurrentLanguage);
            _Global = _glob;
            ChiamataDaCtrlF8 = false;
            // Controls exist only after this call, so ConfigDaCtrlF8, TrovaFile and
            // DisabilitaTutti can be used only on a constructed form.
            InitializeComponent();
            
        }
        #endregion
        #region "Eventi"


        /// <summary>
        /// Any option change counts as a pending edit. It also enables Import, which
        /// btn_Importa_Click treats as a signal to save before importing.
        /// </summary>
        private void CheckedChanged(object sender, System.EventArgs e)
        {
            btn_apply.Enabled = true;
            btn_Importa.Enabled = true;
        }
        private void txt_TextChanged(object sender, System.EventArgs e)
        {
            btn_apply.Enabled = true;
            btn_Importa.Enabled = true;
        }
        private void buttons_Click(object sender, System.EventArgs e)
        {
            // The cast holds because only the two browse buttons are wired to this handler.
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            // Strips the "btn_" prefix, so "btn_OptPath" gives "OptPath", which selectPath turns
            // into "txt_OptPath". Each browse button's name must match a "txt_" control name.
            selectPath(button.Name.Substring(4));
        }
        /// <summary>
        /// Any key other than "OptPath" seeds the dialog from the shape path.
        /// </summary>
        private void selectPath(string txt)
        {
            fbd = new FolderBrowserDialog();
            // The dialog opens at the folder currently typed in the matching text box.
            if (txt == "OptPath")
                fbd.SelectedPath = txt_OptPath.Text;
            else
                fbd.SelectedPath = txt_ShapePath.Text;

            // If the user cancels, the text is left alone. Accepting sets Text, which fires
            // txt_TextChanged and so enables Apply.
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.Controls["txt_" + txt].Text = fbd.SelectedPath;
        }

        private void RemoteProg_Shown(object sender, System.EventArgs e)
        {
            // Option bits: 1 alphabetical order, 2 time/date order, 4 delete shapes, 8 load after
            // cycle. int.Parse throws if OpzioniJM is empty or not numeric.
            int Opzioni = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("OpzioniJM", HashConfig));
            // If both bit 1 and bit 2 are set, the later line wins and time/date order is chosen.
            // If neither is set, the designer default of alphabetical order stays. For example, 6
            // = 2|4 selects time/date order and checks delete shapes.
            if ((Opzioni & 1) != 0) rb_OrdAlfab.Checked = true;
            if ((Opzioni & 2) != 0) rb_OrdOraData.Checked = true;
            if ((Opzioni & 4) != 0) cb_DelShapes.Checked = true;
            if ((Opzioni & 8) != 0) cb_LoadAftCyc.Checked = true;
            // The stored values are shown as they are; they are not validated until Apply, OK or
            // Import.
            txt_OptPath.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOptJM", HashConfig);
            txt_ShapePath.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathDatJM", HashConfig);
            txt_MaxOptFiles.Text  = DLL_UTILITY.UTILITY.GetValueFromHashParameter("MaxOptFilesJM", HashConfig);
            txt_OptExt.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("OptExtJM", HashConfig);

            // Filling the fields above fires TextChanged and CheckedChanged, which enable Apply,
            // so it is turned off again here.
            btn_apply.Enabled = false;
            btn_Importa.Enabled = true;
        }


        private void btn_apply_Click(object sender, System.EventArgs e)
        {
            // Apply is disabled only after a successful save, so a rejected count keeps the edits
            // pending.
            if (SaveData())
            {
                btn_apply.Enabled = false;
                btn_Importa.Enabled = true;
                // The list is rebuilt because TrovaFile reads the newly saved _Global paths and
                // options.
                if (ChiamataDaCtrlF8)
                    TrovaFile();
            }
        }
        private bool SaveData()
        {
            bool OK = false;
            // CheckValue returns 0 only for a valid count. Any other result leaves _Global and the
            // hashtable unchanged and SaveData returns false.
            if (CheckValue(txt_MaxOptFiles.Text) == 0)
            {
                int Opzioni = 0;
                // The encoding must mirror the decoding in RemoteProg_Shown. For example,
                // alphabetical order plus delete shapes gives 1|4 = 5.
                if (rb_OrdAlfab.Checked) Opzioni |= 1;
                if (rb_OrdOraData.Checked) Opzioni |= 2;
                if (cb_DelShapes.Checked) Opzioni |= 4;
                if (cb_LoadAftCyc.Checked) Opzioni |= 8;
                // The strings are stored as they were typed; only the count has been validated.
                _Global.OpzioniJM = Opzioni.ToString();
                _Global.pathOptJM = txt_OptPath.Text;
                _Global.pathDatJM = txt_ShapePath.Text;
                _Global.MaxOptFilesJM=txt_MaxOptFiles.Text;
                _Global.OptExtJM = txt_OptExt.Text;

                // In Ctrl+F8 mode each value goes through refreshHTandDBValue. Otherwise only the
                // local hashtable is updated. The _Global fields are set in both cases.
                if (ChiamataDaCtrlF8)
                {
                    // Every key is written under the "Interfaccia" section.
                    _Global.refreshHTandDBValue("Interfaccia", "OpzioniJM", Opzioni.ToString());
                    _Global.refreshHTandDBValue("Interfaccia", "pathOptJM", txt_OptPath.Text);
                    _Global.refreshHTandDBValue("Interfaccia", "pathDatJM", txt_ShapePath.Text);
                    _Global.refreshHTandDBValue("Interfaccia", "MaxOptFilesJM", txt_MaxOptFiles.Text);
                    _Global.refreshHTandDBValue("Interfaccia", "OptExtJM", txt_OptExt.Text);
                }
                else
                {
                    // In plain mode the caller's hashtable receives the new values, and the same
                    // table is later handed to DLL_DrawSheet.Main.
                    DLL_UTILITY.UTILITY.SetValueToHashParameters("OpzioniJM", Opzioni.ToString(), ref HashConfig);
                    DLL_UTILITY.UTILITY.SetValueToHashParameters("pathOptJM", txt_OptPath.Text, ref HashConfig);
                    DLL_UTILITY.UTILITY.SetValueToHashParameters("pathDatJM", txt_ShapePath.Text, ref HashConfig);
                    DLL_UTILITY.UTILITY.SetValueToHashParameters("MaxOptFilesJM", txt_MaxOptFiles.Text, ref HashConfig);
                    DLL_UTILITY.UTILITY.SetValueToHashParameters("OptExtJM", txt_OptExt.Text, ref HashConfig);
                }
                OK = true;
            }
            return OK;
        }

        /// <summary>
        /// If Apply is disabled, the dialog closes with OK without saving again. In Ctrl+F8 mode
        /// this button is hidden.
        /// </summary>
        private void btn_ok_Click(object sender, System.EventArgs e)
        {
            // Saves only when there are unapplied edits.
            if (btn_apply.Enabled && !SaveData())
                return;

            // The designer gives btn_ok no DialogResult, so the result is set here.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        #endregion
        #region "Funzioni e Sub"
        /// <summary>
        /// Returns a stored value by number, 1 to 5. Any other number returns "".
        /// </summary>
        internal string refreshHTandDBValue(int p)
        {
            string ritorno = "";
            // The numbering differs from the order in which SaveData writes: 1 is the program
            // path, 2 the shape path, 3 the extension, 4 the count and 5 the options. For example,
            // refreshHTandDBValue(3) returns OptExtJM.
            switch (p)
            {
                case 1:
                    ritorno = _Global.pathOptJM;
                    break;
                case 2:
                    ritorno = _Global.pathDatJM;
                    break;
                case 3:
                    ritorno = _Global.OptExtJM;
                    break;
                case 4:
                    ritorno = _Global.MaxOptFilesJM;
                    break;
                case 5:
                    ritorno = _Global.OpzioniJM;
                    break;
            }
            return ritorno;
        }
        /// <summary>
        /// Disables every control, then re-enables only the file list, Import and Cancel.
        /// </summary>
        internal void DisabilitaTutti()
        {
            // Every control is a direct child of the form, so this loop reaches them all. The file
            // list is then only made visible, not re-enabled, so it shows names but stays
            // disabled.
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                c.Enabled = false;
            }
            lb_ImpFiles.Visible = true;
            btn_Importa.Visible = true;
            btn_Importa.Enabled = true;
            btn_cancel.Enabled = true;
        }

        /// <summary>
        /// Builds the import list from the _Global values, not the text boxes, so unapplied edits
        /// are not used. The extension is compared without the dot and ignoring case: OptExtJM
        /// "opt" matches "A.OPT".
        /// </summary>
        public void TrovaFile()
        {
            // Clearing first makes each call replace the list instead of adding to it.
            lb_ImpFiles.Items.Clear();
            DirectoryInfo dir_opt = new DirectoryInfo(_Global.pathOptJM);
            // A folder that does not exist leaves the list empty and raises no error.
            if (dir_opt.Exists)
            {
                FileInfo[] Optfiles = dir_opt.GetFiles();
                if (Optfiles.Length > 0)
                {
                    System.Collections.SortedList fileNameOrdAlfab = new System.Collections.SortedList();
                    System.Collections.SortedList fileNameOrdOraData = new System.Collections.SortedList();
                    foreach (System.IO.FileInfo file in Optfiles)
                    {
                        // The file side has its dots removed, so an OptExtJM stored with a leading
                        // dot, such as ".opt", matches nothing. A file with no extension compares
                        // as "".
                        if (file.Extension.Replace(".", "").ToUpper() == _Global.OptExtJM.ToUpper())
                        {
                            try
                            {
                                // SortedList.Add throws on a duplicate key. The time list key
                                // also holds the name, so two files with the same LastWriteTime
                                // are both kept in both lists.
                                fileNameOrdAlfab.Add(file.Name, file.Name);
                                // Tuples compare LastWriteTime first and then the name.
                                fileNameOrdOraData.Add(Tuple.Create(file.LastWriteTime, file.Name), file.Name);
                            }
                            catch (Exception)
                            { }
                        }
                    }
                    // Both lists are ascending: names by the default comparer, times oldest first.
                    // If neither bit 1 nor bit 2 is set, the list stays empty. Convert.ToInt32
                    // throws if MaxOptFilesJM is not numeric.
                    int Opzioni = int.Parse(_Global.OpzioniJM);
                    int NFileDaCaricare;
                    // When both bits are set, alphabetical order takes precedence.
                    if ((Opzioni & 1) != 0)
                    {
                        // Takes min(count, MaxOptFilesJM). With 12 matching files and a limit of
                        // 5, the first 5 are listed.
                        if (fileNameOrdAlfab.Count > Convert.ToInt32(_Global.MaxOptFilesJM))
                            NFileDaCaricare = Convert.ToInt32(_Global.MaxOptFilesJM);
                        else
                            NFileDaCaricare = fileNameOrdAlfab.Count;
                        // With a.opt written at 10:00, b.opt written at 09:00 and a limit of 1,
                        // alphabetical order lists a.opt and time order lists b.opt, the oldest
                        // file.
                        for (int i = 0; i < NFileDaCaricare; i++)
                        {
                            lb_ImpFiles.Items.Add(fileNameOrdAlfab.GetByIndex(i));
                        }
                    }
                    else if ((Opzioni & 2) != 0)
                    {
                        // A negative limit makes NFileDaCaricare negative, so the loop below adds
                        // nothing.
                        if (fileNameOrdOraData.Count > Convert.ToInt32(_Global.MaxOptFilesJM))
                            NFileDaCaricare = Convert.ToInt32(_Global.MaxOptFilesJM);
                        else
                            NFileDaCaricare = fileNameOrdOraData.Count;
                        for (int i = 0; i < NFileDaCaricare; i++)
                        {
                            lb_ImpFiles.Items.Add(fileNameOrdOraData.GetByIndex(i));
                        }
                    }

                }
            }
        }
        private void btn_Importa_Click(object sender, System.EventArgs e)
        {
            
            // Pending edits are saved first, so in Ctrl+F8 mode TrovaFile rebuilds the list from
            // the new paths before importing.
            if (btn_apply.Enabled)
            {
                // If SaveData fails, CheckValue has already shown its message, and the import
                // below still runs with the list as it stands.
                if (SaveData())
                {
                    btn_apply.Enabled = false;
                    // Import is disabled here, but this same click still goes on to
                    // ImportaOptProg.
                    btn_Importa.Enabled = false;
                    if (ChiamataDaCtrlF8)
                        TrovaFile();
                }
            }

            // If the import returns false, the dialog stays open.
            if (ImportaOptProg())
            {
                // Only after a fully successful import does the last cut program reset and the
                // dialog close with OK.
                _Global.UltimoOptTagliato = "";
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }      
        }

        /// <summary>
        /// Returns false when the list is empty or any imported program fails the cutting-data
        /// check. Files already copied stay in place.
        /// </summary>
        public bool ImportaOptProg()
        {
            bool OK = false;
            // With an empty list nothing is copied, OptImp is left as it was and false is
            // returned.
            if (lb_ImpFiles.Items.Count > 0)
            {
                // There is no try here. An IO exception from Delete or Copy leaves this method and
                // the handler, and files copied before it stay in place.
                for (int i = 0; i < lb_ImpFiles.Items.Count; i++)
                {
                    // File.Copy without overwrite throws if the target exists, so the old copy is
                    // deleted first.
                    if (File.Exists(Path.Combine(_Global.pathOPT, lb_ImpFiles.Items[i].ToString())))
                        File.Delete(Path.Combine(_Global.pathOPT, lb_ImpFiles.Items[i].ToString()));
                    File.Copy(Path.Combine(_Global.pathOptJM, lb_ImpFiles.Items[i].ToString()), Path.Combine(_Global.pathOPT, lb_ImpFiles.Items[i].ToString()));
                }

                // A missing shape folder is skipped, and the import can still succeed without any
                // shapes.
                DirectoryInfo dir_shp = new DirectoryInfo(_Global.pathDatJM);
                FileInfo[] Datfiles;
                if (dir_shp.Exists)
                {
                    Datfiles = dir_shp.GetFiles();
                    if (Datfiles.Length > 0)
                    {
                        foreach (System.IO.FileInfo file in Datfiles)
                        {
                            // Every .DAT file in the shape folder is copied, not only those used
                            // by the listed programs.
                            if (file.Extension.ToUpper() == ".DAT")
                            {
                                // Any existing shape file of the same name in pathDAT is replaced.
                                if (File.Exists(Path.Combine(_Global.pathDAT, file.Name)))
                                    File.Delete(Path.Combine(_Global.pathDAT, file.Name));
                                File.Copy(Path.Combine(_Global.pathDatJM, file.Name), Path.Combine(_Global.pathDAT, file.Name));
                            }
                        }

                    }
                }
                                           
                // Public snapshot of the imported names, kept even when the later check fails.
                OptImp = new string[lb_ImpFiles.Items.Count];
                // The array is sized to the list, so its indexes match the list's.
                for (int i = 0; i < lb_ImpFiles.Items.Count; i++)
                    OptImp[i] = lb_ImpFiles.Items[i].ToString();
                                        
                // The result starts as true after the copies, and the check loop can only turn it
                // to false.
                OK = true;
                // In plain mode this hashtable already holds the values SaveData stored.
                DLL_DrawSheet.Main DrawsheetMain = new DLL_DrawSheet.Main(HashConfig);

                for (int i = 0; i < lb_ImpFiles.Items.Count; i++)
                {
                    // The check reads the copy in pathOPT, not the source file in pathOptJM.
                    DLL_DrawSheet.Strutture.DatiTaglioT outTagli = DrawsheetMain.GetDatiTaglio(_Global.pathOPT + "\\" + OptImp[i]);
                    // An n_OptBlock of -11 or 10 rejects the program. Checking stops at the first
                    // rejected file.
                    if (outTagli.n_OptBlock == -11)
                    {
                        // The message number is looked up in the database for the current
                        // configuration and language, and the file name is appended in
                        // parentheses.
                        int msg = 1032;
                        DLL_MessageDialog.MessageBoxZALREVIA.Show(
                            _Global.EstraiMsgDaDB(msg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + "  ( " + OptImp[i] + " )",
                            DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONERROR,
                            _Global.CurrentLanguage);
                        // Files after this one are neither checked nor reported.
                        OK = false;
                        break;
                    }
                    else if (outTagli.n_OptBlock == 10)
                    {
                        // Same reporting as the branch above, with a different message number.
                        int msg = 1121;
                        DLL_MessageDialog.MessageBoxZALREVIA.Show(
                            _Global.EstraiMsgDaDB(msg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + "  ( " + OptImp[i] + " )",
                            DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONERROR,
                            _Global.CurrentLanguage);
                        OK = false;
                        break;
                    }
                }
            }
            // True only when the list was not empty and no program was rejected.
            return OK;
        }

        /// <summary>
        /// Must be called before the dialog is shown. Without it ChiamataDaCtrlF8 stays false and
        /// the Import button keeps its designer state.
        /// </summary>
        public void ConfigDaCtrlF8(bool DaCtrlF8)
        {
            // In this mode OK is hidden, so the dialog closes only through a successful Import or
            // through Cancel.
            if (DaCtrlF8)
            {
                ChiamataDaCtrlF8 = true;
                lb_ImpFiles.Visible = true;
                btn_cancel.Enabled = true;
                btn_Importa.Visible = true;
                btn_Importa.Enabled = true;
                btn_ok.Visible = false;
                btn_ok.Enabled = false;
            }
            else
            {
                // This branch does not reset ChiamataDaCtrlF8 and does not touch the file list's
                // visibility.
                btn_Importa.Visible = false;
                btn_Importa.Enabled = false;
                btn_ok.Visible = true;
                btn_ok.Enabled = true;
            }
        }

        private void txt_MaxOptFiles_Leave(object sender, EventArgs e)
        {
            // Shows the error as soon as the field loses focus. The result is ignored here because
            // SaveData checks again.
            string MaxOptFiles = txt_MaxOptFiles.Text;
            // Leaving the field shows any error message and selects the text again for correction.
            CheckValue(MaxOptFiles);
        }
        /// <summary>
        /// Returns 0 if valid, -1 or -2 on error, after showing the message and refocusing the
        /// field. A dot is first turned into the culture's separator, so both "2.5" and "2,5" count
        /// as non-integers. Empty text, decimals or spaces give -2 without calling
        /// ControllaValiditaDato.
        /// </summary>
        private int CheckValue(string valore)
        {
            //CONTROLLO SULLA VALIDITà DEL VALORE IMMESSO
            string CurDec = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            // Zero is returned only when ControllaValiditaDato accepts the value.
            int err = 0;
            valore = valore.Replace(".", CurDec);
            // For example, in a culture whose separator is ",", "7" passes to
            // ControllaValiditaDato, while "7.0" becomes "7,0" and is rejected here.
            if ((valore != "" && !valore.Contains(CurDec) && !valore.Contains(" ")))
            {
                // The rule string is passed to ControllaValiditaDato as it is.
                string formula = "1 % 1000";
                err = _Global.ControllaValiditaDato(formula, valore);
                // A result other than 0, -1 or -2 is returned without a message, and SaveData
                // still treats it as invalid.
                if (err == -1)
                {
                    int msg = 1003;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                    DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONERROR, _Global.CurrentLanguage);
                    txt_MaxOptFiles.SelectAll();
                    txt_MaxOptFiles.Focus();

                }
                else if (err == -2)
                {
                    int msg = 1002;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                    DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONWARNING, _Global.CurrentLanguage);
                    txt_MaxOptFiles.SelectAll();
                    txt_MaxOptFiles.Focus();
                }
            }
            else
            {
                int msg = 1002;
                DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONWARNING, _Global.CurrentLanguage);
                txt_MaxOptFiles.SelectAll();
                txt_MaxOptFiles.Focus();
                // This path sets -2 itself because ControllaValiditaDato was not called.
                err = -2;
            }
            return err;

        }

        #endregion

    }
}
