/*
 * Shows the files of one folder in a one-column grid and returns the names the user picks. On
 * Load, refresh_dgv lists the folder and keeps the files that pass the rule for fileType and the
 * configuration values in _Global. OK, Enter and most double-clicks all end in Salva, which copies
 * the selected rows into fileSelected and closes with Yes. A double-click on a .DAT name instead
 * opens a preview dialog, which can select the matching row without closing. Other keys move the
 * current cell to the first name that starts with the pressed key.
 */
namespace PELLATRA
{
    using DLL_GLOBAL;
    using DLL_MessageDialog;
    using DLL_UTILITY;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog listing files of one folder filtered by FileType; the chosen names are returned in
    /// fileSelected with DialogResult.Yes.
    /// </summary>
    public class SelectFiles : Form
    {
        private Button btn_cancel;
        private Button btn_ok;
        private IContainer components = null;
        private DataGridViewTextBoxColumn FILES;
        /// <summary>
        /// Stays null until Salva runs and gets a new list on each call, so callers should read it
        /// only after a Yes result.
        /// </summary>
        public ArrayList fileSelected;
        private FileType fileType;
        /// <summary>
        /// Used as the folder to list, as the prefix for opening files in refresh_dgv, and as the
        /// folder handed to the preview.
        /// </summary>
        private string Path;
        private DataGridView dgvSelectFiles;
        private Global _Global;

        public SelectFiles(string language, string SelectedPath, FileType fType, Global _Glob)
        {
            this._Global = _Glob;
            this.Path = SelectedPath;
            this.fileType = fType;
            // The culture is set before InitializeComponent so that ApplyResources loads the texts
            // for that language; the change stays on the calling thread after the dialog closes.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            this.InitializeComponent();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Cancel returns No, so callers test for Yes to know a choice was made.
            base.DialogResult = DialogResult.No;
            base.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.Salva();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            string str = "";
            if (e.KeyCode == Keys.Return)
            {
                // Every key is marked handled, so the grid's own arrow and letter navigation is
                // replaced by the jump below.
                e.Handled = true;
                this.Salva();
            }
            else
            {
                e.Handled = true;
                // Keys.ToString gives names such as "D5" for digits; dropping the first character
                // keeps "5". Letter keys keep their single letter.
                str += e.KeyCode.ToString();
                // Only the key name is used, so on a typical layout Shift or punctuation keys give
                // names that match no file and leave the current cell where it is.
                if (str.Length > 1)
                {
                    str = str.Substring(1);
                }
                foreach (DataGridViewRow row in (IEnumerable) this.dgvSelectFiles.Rows)
                {
                    // Jumps to the first file whose upper-cased name starts with the typed key;
                    // only the current key is used, so typing does not build a longer prefix.
                    if (row.Cells[0].Value.ToString().ToUpper().StartsWith(str.ToString()))
                    {
                        this.dgvSelectFiles.CurrentCell = this.dgvSelectFiles[0, row.Index];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// When a name contains .DAT this handler returns at once, so the preview in the mouse
        /// handler runs instead of an immediate selection; other names are selected here.
        /// </summary>
        private void dgvSelectFiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((this.dgvSelectFiles.CurrentCell != null) && this.dgvSelectFiles.CurrentCell.Value.ToString().ToUpper().Contains(".DAT"))
            {
                return;
            }
            this.Salva();
        }

        private void dgvSelectFiles_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string str;
            PreviewDat dat;
            Exception exception;
            // Double-click on a .DAT shape opens the preview; on a .DXF it selects the file at
            // once. Other extensions are ignored here.
            if (this.dgvSelectFiles.CurrentCell.Value.ToString().ToUpper().Contains(".DAT"))
            {
                // These numbers are keys passed to EstraiMsgDaDB to fetch texts in the current
                // configuration and language for the preview.
                int iIdMsgDaVis = 0x425;
                int iIdMsgDaVis2 = 0x452;
                // The double-clicked cell is deselected first, and a selection is only set again
                // below when the preview returns Yes.
                this.dgvSelectFiles.CurrentCell.Selected = false;
                dat = new PreviewDat(this.Path, 
					this._Global.paintDll.getPrimitivo(0, 0), 
					this._Global.paintDll.getPrimitivo(0, 1),
                    (ShapePreview.Enums.MEASURE_UNIT_ENUM)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)),
					this._Global.EstraiMsgDaDB(iIdMsgDaVis.ToString(), this._Global.ConfigurazioneScelta, this._Global.CurrentLanguage), 
					false, 
					this._Global.VersioneDemo,
					this._Global.EstraiMsgDaDB(iIdMsgDaVis2.ToString(), 
					this._Global.ConfigurazioneScelta, this._Global.CurrentLanguage), 
					this._Global.Unif0LastraOpp, 
					this._Global.CurrentLanguage);
                iIdMsgDaVis = 0x481;
                dat.InfoVideata = this._Global.EstraiMsgDaDB(iIdMsgDaVis.ToString(), this._Global.ConfigurazioneScelta, this._Global.CurrentLanguage);
                iIdMsgDaVis = 0x48D;
                dat.PulsImp = this._Global.EstraiMsgDaDB(iIdMsgDaVis.ToString(), this._Global.ConfigurazioneScelta, this._Global.CurrentLanguage);
                dat.GestImp = true;
                dat.ShapesInOpt = new ArrayList();
                iIdMsgDaVis = 1088;
                dat.MsgSagNONCanc = this._Global.EstraiMsgDaDB(iIdMsgDaVis.ToString(), this._Global.ConfigurazioneScelta, this._Global.CurrentLanguage);
                try
                {
                    // When the preview returns Yes, the grid row matching the shape name plus
                    // ".DAT" is selected, case-insensitively.
                    if (dat.ShowDialog() == DialogResult.Yes)
                    {
                        foreach (DataGridViewRow row in (IEnumerable) this.dgvSelectFiles.Rows)
                        {
                            // The shape name is rebuilt as a file name and compared in upper case,
                            // so a shape named "abc" matches the row "ABC.DAT".
                            str = dat.shapeName + ".DAT";
                            if (str.ToUpper() == row.Cells[0].Value.ToString().ToUpper())
                            {
                                // Marking the row does not close the dialog; the user still
                                // confirms with OK, Enter or another double-click.
                                row.Cells[0].Selected = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception exception1)
                {
                    exception = exception1;
                    str = exception.Message;
                    iIdMsgDaVis = 0x3f7;
                    // Any failure in the preview is reported with a message from the database; the
                    // exception text itself is not shown.
                    MessageBoxZALREVIA.Show(this._Global.EstraiMsgDaDB(iIdMsgDaVis.ToString(), this._Global.ConfigurazioneScelta, this._Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.CRIT, this._Global.CurrentLanguage);
                }
            }
            else if (this.dgvSelectFiles.CurrentCell.Value.ToString().ToUpper().Contains(".DXF"))
            {
                this.Salva();
            }
        }

        /// <summary>
        /// OK is the AcceptButton and Cancel the CancelButton, so Enter and Esc reach them when the
        /// grid does not handle the key itself. The grid's three handlers and the form's Load
        /// handler are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SelectFiles));
            this.dgvSelectFiles = new DataGridView();
            this.FILES = new DataGridViewTextBoxColumn();
            this.btn_cancel = new Button();
            this.btn_ok = new Button();
            ((ISupportInitialize) this.dgvSelectFiles).BeginInit();
            base.SuspendLayout();
            this.dgvSelectFiles.AllowUserToAddRows = false;
            this.dgvSelectFiles.AllowUserToDeleteRows = false;
            this.dgvSelectFiles.AllowUserToResizeRows = false;
            this.dgvSelectFiles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSelectFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelectFiles.Columns.AddRange(new DataGridViewColumn[] { this.FILES });
            manager.ApplyResources(this.dgvSelectFiles, "dgvSelectFiles");
            this.dgvSelectFiles.Name = "dgvSelectFiles";
            this.dgvSelectFiles.RowHeadersVisible = false;
            this.dgvSelectFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSelectFiles.KeyDown += new KeyEventHandler(this.dgv_KeyDown);
            this.dgvSelectFiles.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvSelectFiles_CellDoubleClick);
            this.dgvSelectFiles.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvSelectFiles_CellMouseDoubleClick);
            this.FILES.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            manager.ApplyResources(this.FILES, "FILES");
            this.FILES.Name = "FILES";
            this.FILES.ReadOnly = true;
            this.FILES.Resizable = DataGridViewTriState.False;
            this.FILES.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            manager.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.ForeColor = Color.Black;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            this.btn_ok.DialogResult = DialogResult.OK;
            manager.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.ForeColor = Color.Black;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            base.AcceptButton = this.btn_ok;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btn_cancel;
            base.Controls.Add(this.btn_cancel);
            base.Controls.Add(this.btn_ok);
            base.Controls.Add(this.dgvSelectFiles);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SelectFiles";
            base.Load += new EventHandler(this.SelectFiles_Load);
            ((ISupportInitialize) this.dgvSelectFiles).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the list from scratch on each load; rows are added one at a time as files pass
        /// the filter.
        /// </summary>
        private void refresh_dgv()
        {
            this.dgvSelectFiles.Rows.Clear();
            // Path must name an existing folder, since GetFiles has no handler here and an error
            // would leave Load.
            DirectoryInfo info = new DirectoryInfo(this.Path);
            int rowIndex = 0;
            // Files appear in the order GetFiles returns them, and the grid column cannot be
            // sorted.
            foreach (FileInfo info2 in info.GetFiles())
            {
                switch (this.fileType)
                {
                    case FileType.OPTIMIZATIONS:
                        // With PATH_MODE not "1", every file in the folder is listed with no
                        // filter.
                        if (UTILITY.GetValueFromHashParameter("PATH_MODE", this._Global.CFGParameters) != "1")
                        {
                            // The grid has no bound source, so each accepted file grows RowCount
                            // by one and fills the next free row. Because the rows were cleared
                            // above, rowIndex always equals RowCount at this point.
                            if (rowIndex >= this.dgvSelectFiles.RowCount)
                            {
                                this.dgvSelectFiles.RowCount++;
                            }
                            this.dgvSelectFiles["FILES", rowIndex++].Value = info2.Name;
                            break;
                        }
                        // With ext_opt "*", a file qualifies when its first character is '[' and
                        // it is not a .bak file. An empty file leaves the buffer at '\0' and is
                        // skipped.
                        if (UTILITY.GetValueFromHashParameter("ext_opt", this._Global.CFGParameters) == "*")
                        {
                            StreamReader reader;
                            // Adds the separator only when the folder path does not already end
                            // with one.
                            if (this.Path.LastIndexOf(@"\") == (this.Path.Length - 1))
                            {
                                // With Path "C:\opt\" the file opened is "C:\opt\" plus the name;
                                // without the trailing separator one is inserted.
                                reader = new StreamReader(this.Path + info2.Name);
                            }
                            else
                            {
                                reader = new StreamReader(this.Path + @"\" + info2.Name);
                            }
                            char[] buffer = new char[1];
                            reader.Read(buffer, 0, 1);
                            reader.Close();
                            // The .bak check is case-insensitive, so "X.BAK" is also skipped even
                            // when it starts with '['.
                            if ((buffer[0] == '[') && (info2.Extension.ToLower() != ".bak"))
                            {
                                if (rowIndex >= this.dgvSelectFiles.RowCount)
                                {
                                    this.dgvSelectFiles.RowCount++;
                                }
                                this.dgvSelectFiles["FILES", rowIndex++].Value = info2.Name;
                            }
                            break;
                        }
                        // An empty ext_opt lists only files with no extension; otherwise the
                        // extension must equal "." plus ext_opt, compared in lower case, so
                        // ext_opt must be given in lower case.
                        if (string.Compare(UTILITY.GetValueFromHashParameter("ext_opt", this._Global.CFGParameters), "", true) == 0 && string.Compare(info2.Extension, "", true) == 0)
                        {
                            if (rowIndex >= this.dgvSelectFiles.RowCount)
                            {
                                this.dgvSelectFiles.RowCount++;
                            }
                            this.dgvSelectFiles["FILES", rowIndex++].Value = info2.Name;
                        }
                        else if (info2.Extension.ToLower() == "." + UTILITY.GetValueFromHashParameter("ext_opt", this._Global.CFGParameters))
                        {
                            if (rowIndex >= this.dgvSelectFiles.RowCount)
                            {
                                this.dgvSelectFiles.RowCount++;
                            }
                            this.dgvSelectFiles["FILES", rowIndex++].Value = info2.Name;
                        }
                        break;

                    case FileType.SHAPES:
                        // These are the two extensions that the mouse double-click handler treats
                        // differently: .dat opens the preview and .dxf is selected at once.
                        if ((info2.Extension.ToLower() == ".dat") || (info2.Extension.ToLower() == ".dxf"))
                        {
                            if (rowIndex >= this.dgvSelectFiles.RowCount)
                            {
                                this.dgvSelectFiles.RowCount++;
                            }
                            this.dgvSelectFiles["FILES", rowIndex++].Value = info2.Name;
                        }
                        break;

                    case FileType.PRG:
                        if (info2.Extension.ToLower() == ".prg")
                        {
                            if (rowIndex >= this.dgvSelectFiles.RowCount)
                            {
                                this.dgvSelectFiles.RowCount++;
                            }
                            this.dgvSelectFiles["FILES", rowIndex++].Value = info2.Name;
                        }
                        break;

                    // The enum has three members and each has its own case, so no file reaches
                    // this branch.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Called from the OK button, the Enter key and double-clicks, so every way of choosing
        /// returns the same Yes result.
        /// </summary>
        private void Salva()
        {
            this.fileSelected = new ArrayList(0);
            // With FullRowSelect, each selected row adds its file name; with no selection the list
            // is empty but the result is still Yes.
            foreach (DataGridViewRow row in (IEnumerable) this.dgvSelectFiles.SelectedRows)
            {
                // Only the file name from the cell is stored, without the folder; the caller must
                // combine it with the folder it passed in.
                this.fileSelected.Add(row.Cells[0].Value);
            }
            base.DialogResult = DialogResult.Yes;
            base.Close();
        }

        private void SelectFiles_Load(object sender, EventArgs e)
        {
            this.refresh_dgv();
            // Focus goes to the grid so that the first key press reaches dgv_KeyDown without a
            // click.
            this.dgvSelectFiles.Select();
        }

        /// <summary>
        /// Chooses the filter rule in refresh_dgv: OPTIMIZATIONS depends on PATH_MODE and ext_opt,
        /// SHAPES keeps .dat and .dxf files, and PRG keeps .prg files.
        /// </summary>
        public enum FileType
        {
            OPTIMIZATIONS,
            SHAPES,
            PRG
        }
    }
}
