using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DLL_DBManager;
using DLL_MessageDialog;
using Xunit;
using CFG = CFGManager.CFGManager;

namespace BackEnd.Tests
{
    public class CFGManagerTests : IDisposable
    {
        // The windows Apri opened are closed also when a test fails, so no later test finds them open.
        readonly List<Form> aperti = new List<Form>();
        public void Dispose() { foreach (Form f in aperti) f.Dispose(); }

        // A fresh CFG.FDB in a temp folder, built by 006's shipped sql/creadb.sh (isql-fb).
        static string NuovoDB()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cfg" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "creadb.sh");
            var p = Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" \"" + dir + "\"") { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
            return dir;
        }

        static DBManager Apri(string dir) { return new DBManager(DBManager.TIPO_DB.MicrosoftJET, dir, ""); }

        static object Campo(object o, string nome)
        {
            return o.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static object Chiama(object o, string metodo, params object[] args)
        {
            return o.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        static DataGridView Griglia(CFG f) { return (DataGridView)Campo(f, "dgv"); }

        static string Conta(DBManager db, string sql) { return db.GetValue("SELECT COUNT(*) AS N FROM " + sql, "N"); }

        // Answers every dialog the code opens while azione runs: the handler gets each open form but
        // the main one, and closes it. Modal loops pump this timer; the answer is posted, so a dialog
        // that the answer opens is answered too.
        static void ConDialoghi(Form principale, Action<Form> risposta, Action azione)
        {
            var visti = new HashSet<Form>();
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                var aperti = new List<Form>();
                foreach (Form f in Application.OpenForms) aperti.Add(f);
                foreach (Form f in aperti)
                    if (f != principale && f.Visible && visti.Add(f)) { Form d = f; d.BeginInvoke((Action)(() => risposta(d))); }
            };
            timer.Start();
            try { azione(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        // Yes to every question, OK to every message.
        static void Si(Form f)
        {
            f.DialogResult = f is MessageBoxZALREVIA ? DialogResult.Yes : DialogResult.OK;
        }

        CFG Apri(DBManager db, string config)
        {
            var f = new CFG(db, config);
            aperti.Add(f);
            f.Show();
            Application.DoEvents();
            return f;
        }

        static void Scrivi(string nome, string testo) { File.WriteAllText(Path.Combine(Directory.GetCurrentDirectory(), nome), testo); }

        [Fact]
        public void StandaloneStart_ReadsLocationTxt_AndOpensOnlyWithThePassword()
        {
            string dir = NuovoDB();
            Scrivi("location.txt", dir);
            try
            {
                foreach (string pw in new[] { "37892", "0000" })
                {
                    var f = new CFG();
                    string titolo = null;
                    ConDialoghi(f, d =>
                    {
                        titolo = d.Text;
                        d.Controls.Find("txt_Name", true)[0].Text = pw;
                        var campo = d.GetType().GetField("fileName");
                        var prop = d.GetType().GetProperty("fileName");
                        if (campo != null) campo.SetValue(d, pw); else if (prop.CanWrite) prop.SetValue(d, pw);
                        if (d.AcceptButton != null) d.AcceptButton.PerformClick();
                        if (d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.OK;
                    }, () => { f.Show(); Application.DoEvents(); });
                    Assert.Equal("INSERIRE PASSWORD", titolo);
                    if (pw == "37892")
                        Assert.Equal(1, Griglia(f).RowCount);
                    else
                        Assert.True(f.IsDisposed || !f.Visible);
                    f.Dispose();
                }
                Assert.Equal(dir, File.ReadAllText("location.txt"));
            }
            finally { File.Delete("location.txt"); }
        }

        [Fact]
        public void AutoImport_ImportsTheXml_MovesTheFileAside_AndCloses()
        {
            string dir = NuovoDB();
            DBManager db = Apri(dir);
            db.executeQuery("UPDATE CNC SET CNCVALUE='7' WHERE CNCPARAM='risEnc'");
            db.exportXML("1", Path.Combine(dir, "EXPORT_XML"));
            db.executeQuery("UPDATE CNC SET CNCVALUE='1' WHERE CNCPARAM='risEnc'");
            Scrivi("location.txt", dir);
            Scrivi("AutoImport.txt", dir + "@" + Path.Combine(dir, "EXPORT_XML", "BASE_STANDARD.XML"));
            try
            {
                var f = new CFG();
                ConDialoghi(f, Si, () => { f.Show(); Application.DoEvents(); });
                Assert.Equal("7", db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCPARAM='risEnc'", "CNCVALUE"));
                Assert.False(File.Exists("AutoImport.txt"));
                Assert.True(File.Exists("AutoImportOld.txt"));
                Assert.True(f.IsDisposed || !f.Visible);
            }
            finally { File.Delete("location.txt"); File.Delete("AutoImport.txt"); File.Delete("AutoImportOld.txt"); }
        }

        [Fact]
        public void BrowseEachTable_AndFilterByParameter()
        {
            DBManager db = Apri(NuovoDB());
            CFG f = Apri(db, "1");
            var tabelle = new List<string>();
            foreach (ToolStripItem b in ((ToolStrip)Campo(f, "tS_LEFT")).Items)
            {
                if (!(b is ToolStripButton)) continue;
                string t = b.Tag.ToString();
                tabelle.Add(t);
                b.PerformClick();
                Assert.Equal(Conta(db, t), Griglia(f).RowCount.ToString());
            }
            Assert.Equal(new[] { "INFO", "CONFIGURAZIONI", "CARDSCAN", "CARDSTECH", "CNC", "IO", "MESSAGES", "PELLATRA", "GANTRY", "THICK" }, tabelle);

            ((ToolStripButton)Campo(f, "tsb_CNC")).PerformClick();
            ((TextBox)Campo(f, "txt_Param")).Text = "risEnc";
            Assert.Equal(Conta(db, "CNC WHERE CNCPARAM='risEnc' AND CNCCONFIG=1"), Griglia(f).RowCount.ToString());
            f.Close();
        }

        [Fact]
        public void EditCell_UpdatesTheRow_ByIdOrByThickKey_AndBacksUp()
        {
            string dir = NuovoDB();
            DBManager db = Apri(dir);
            CFG f = Apri(db, "1");
            DataGridView g = Griglia(f);
            ((ToolStripButton)Campo(f, "tsb_CNC")).PerformClick();
            int riga = 0;
            while (g[2, riga].Value.ToString() != "risEnc") riga++;
            Chiama(f, "dgv_CellBeginEdit", g, new DataGridViewCellCancelEventArgs(3, riga));
            g[3, riga].Value = "2,5";
            Chiama(f, "dgv_CellEndEdit", g, new DataGridViewCellEventArgs(3, riga));
            Assert.Equal("2.5", db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCID=" + g[0, riga].Value, "CNCVALUE"));
            Assert.NotEmpty(Directory.GetFiles(dir, "*.bak"));

            ((ToolStripButton)Campo(f, "tsb_THICK")).PerformClick();
            Chiama(f, "dgv_CellBeginEdit", g, new DataGridViewCellCancelEventArgs(12, 0));
            g[12, 0].Value = "2";
            Chiama(f, "dgv_CellEndEdit", g, new DataGridViewCellEventArgs(12, 0));
            Assert.Equal("2", db.GetValue("SELECT THICKTESTINA FROM THICK WHERE THICKNOME='A4'", "THICKTESTINA"));

            // a text keeps its commas
            ((ToolStripButton)Campo(f, "toolStripButton2")).PerformClick();
            Chiama(f, "dgv_CellBeginEdit", g, new DataGridViewCellCancelEventArgs(2, 0));
            g[2, 0].Value = "Save, then close.";
            Chiama(f, "dgv_CellEndEdit", g, new DataGridViewCellEventArgs(2, 0));
            Assert.Equal("Save, then close.", db.GetValue("SELECT MESSAGESTEXT FROM MESSAGES WHERE MESSAGESID=" + g[0, 0].Value, "MESSAGESTEXT"));
            f.Close();
        }

        [Fact]
        public void InsertDialog_AddsARow_PerTable()
        {
            DBManager db = Apri(NuovoDB());
            CFG f = Apri(db, "1");
            var campi = new Dictionary<string, string[]>
            {
                { "tsb_CNC", new[] { "txt_IndexCncIoCards", "4", "txt_ParamCncIoCards", "newPar", "txt_ValueCncIoCards", "12" } },
                { "tsb_PELLATRA", new[] { "txt_FileGeneral", "Interfaccia", "txt_LabelGeneral", "0", "txt_ParamGeneral", "newPar", "txt_ValueGeneral", "3", "txt_RangeGeneral", "[0%9]" } },
                { "toolStripButton2", new[] { "txt_ParamCncIoCards", "2000", "txt_ValueCncIoCards", "Hello", "cbLanguage", "ITA" } },
            };
            foreach (var c in campi)
            {
                ((ToolStripButton)Campo(f, c.Key)).PerformClick();
                ConDialoghi(f, d =>
                {
                    if (d is MessageBoxZALREVIA) { d.DialogResult = DialogResult.Yes; return; }
                    for (int i = 0; i < c.Value.Length; i += 2) d.Controls.Find(c.Value[i], true)[0].Text = c.Value[i + 1];
                    ((Button)d.Controls.Find("btn_ok", true)[0]).PerformClick();
                }, () => ((ToolStripMenuItem)Campo(f, "menu_Insert")).PerformClick());
            }
            Assert.Equal("12", db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCPARAM='newPar' AND CNCLABEL='4' AND CNCCONFIG=1", "CNCVALUE"));
            Assert.Equal("0 % 9", db.GetValue("SELECT PELLATRARANGE FROM PELLATRA WHERE PELLATRAPARAM='newPar' AND PELLATRACONFIG=1", "PELLATRARANGE"));
            Assert.Equal("Hello", db.GetValue("SELECT MESSAGESTEXT FROM MESSAGES WHERE MESSAGESCODE='2000' AND MESSAGESLANG='ITA'", "MESSAGESTEXT"));
            f.Close();
        }

        [Fact]
        public void InsertThickDialog_AddsTheRow()
        {
            DBManager db = Apri(NuovoDB());
            CFG f = Apri(db, "1");
            ((ToolStripButton)Campo(f, "tsb_THICK")).PerformClick();
            ConDialoghi(f, d =>
            {
                ((ComboBox)d.Controls.Find("cb_ThickTestina", true)[0]).SelectedIndex = 1;
                string[] v = { "txt_ThickNome", "B8", "txt_ThickMinRett", "1.5", "txt_ThickMaxRett", "2", "txt_ThickMinSag", "1", "txt_ThickMaxSag", "3",
                               "txt_ThickVelSoglia", "80", "txt_ThickTDiscTest", "20" };
                for (int i = 0; i < v.Length; i += 2) d.Controls.Find(v[i], true)[0].Text = v[i + 1];
                ((Button)d.Controls.Find("btn_OK", true)[0]).PerformClick();
            }, () => ((ToolStripMenuItem)Campo(f, "menu_Insert")).PerformClick());
            Assert.Equal("1", db.GetValue("SELECT THICKTESTINA FROM THICK WHERE THICKNOME='B8'", "THICKTESTINA"));
            Assert.Equal(2, Griglia(f).RowCount);
            f.Close();
        }

        [Fact]
        public void DeleteSelectedRows_AfterYes()
        {
            DBManager db = Apri(NuovoDB());
            CFG f = Apri(db, "1");
            ((ToolStripButton)Campo(f, "tsb_CNC")).PerformClick();
            DataGridView g = Griglia(f);
            g.ClearSelection();
            g.Rows[0].Selected = true;
            g.Rows[1].Selected = true;
            int prima = int.Parse(Conta(db, "CNC"));
            ConDialoghi(f, Si, () => ((ToolStripMenuItem)Campo(f, "menu_Delete")).PerformClick());
            Assert.Equal((prima - 2).ToString(), Conta(db, "CNC"));
            f.Close();
        }

        [Fact]
        public void CopyFrom_CopiesTheTableFromTheChosenConfiguration()
        {
            DBManager db = Apri(NuovoDB());
            foreach (string p in new[] { "B", "C" })
                db.INSERT("CONFIGURAZIONI", new ArrayList { new[] { "@CONFIGURAZIONI_PROG", p }, new[] { "@CONFIGURAZIONI_TABLE", "T" } });
            CFG f = Apri(db, "3");
            ((ToolStripButton)Campo(f, "tsb_CNC")).PerformClick();
            Assert.Equal(0, Griglia(f).RowCount);
            Chiama(f, "ContextMenuTabella_Opening", f, new System.ComponentModel.CancelEventArgs());
            var copia = (ToolStripComboBox)Campo(f, "cb_CopiaDa");
            int da = copia.Items.IndexOf("BASE_STANDARD");
            if (da == copia.SelectedIndex)
            {
                // the list opens on its first entry: move off it without a copy, as a user's earlier pick would
                FieldInfo fine = typeof(CFG).GetField("fineFill", BindingFlags.Instance | BindingFlags.NonPublic);
                fine.SetValue(f, false);
                copia.SelectedIndex = 1 - da;
                fine.SetValue(f, true);
            }
            string base1 = Conta(db, "CNC WHERE CNCCONFIG=1");
            ConDialoghi(f, Si, () => copia.SelectedIndex = copia.Items.IndexOf("BASE_STANDARD"));
            Assert.Equal(base1, Conta(db, "CNC WHERE CNCCONFIG=3"));
            Assert.Equal(base1, Griglia(f).RowCount.ToString());
            f.Close();
        }

        [Fact]
        public void FreeSql_RunsOnCtrlEnter_AfterYes()
        {
            DBManager db = Apri(NuovoDB());
            CFG f = Apri(db, "1");
            ((TextBox)Campo(f, "txt_Query")).Text = "UPDATE IO SET IOVALUE='5'";
            ConDialoghi(f, Si, () => Chiama(f, "txt_Query_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.Return)));
            Assert.Equal("5", db.GetValue("SELECT IOVALUE FROM IO", "IOVALUE"));
            f.Close();
        }

        [Fact]
        public void Location_SwitchesTheInputs_AndSetsTheDatabasePath()
        {
            string dir = NuovoDB();
            DBManager db = Apri(dir);
            string altra = Path.Combine(NuovoDB(), "CFG.FDB");
            var l = new CFGManager.Location(db, "en", false);
            l.Show();
            var ip = (MaskedTextBox)Campo(l, "txt_IPAddress");
            ((RadioButton)Campo(l, "rb_IPAddress")).Checked = true;
            Assert.True(ip.Enabled);
            ((RadioButton)Campo(l, "rb_Locale")).Checked = true;
            Assert.False(ip.Enabled);
            Assert.Equal(Path.Combine(dir, "CFG.FDB"), ((TextBox)Campo(l, "txt_DBpath")).Text);
            ((TextBox)Campo(l, "txt_DBpath")).Text = altra;
            ((Button)Campo(l, "btn_apply")).PerformClick();
            Assert.Equal(altra, db.GetPathDB());
            ((RadioButton)Campo(l, "rb_IPAddress")).Checked = true;
            ip.Text = "127.0.0.1";
            ((Button)Campo(l, "btn_ok")).PerformClick();
            Assert.Equal("127.0.0.1", db.GetPathDB());
        }

        [Fact]
        public void ExportXml_WritesTheChosenConfiguration()
        {
            DBManager db = Apri(NuovoDB());
            CFG f = Apri(db, "1");
            string file = Path.Combine(Directory.GetCurrentDirectory(), "EXPORT_XML", "BASE_STANDARD.XML");
            File.Delete(file);
            ConDialoghi(f, d =>
            {
                if (d is CFGManager.EsportaXML) ((Button)d.Controls.Find("btn_ok", true)[0]).PerformClick();
                else Si(d);
            }, () => ((ToolStripButton)Campo(f, "tsb_Esporta")).PerformClick());
            Assert.True(File.Exists(file));
            File.Delete(file);
            f.Close();
        }

        [Fact]
        public void ImportCfg_ReplacesTheRowsOfTheChosenTable()
        {
            string dir = NuovoDB();
            DBManager db = Apri(dir);
            string cfg = Path.Combine(dir, "AXES.cfg");
            File.WriteAllLines(cfg, new[] { "[ASSEX]", "risEnc=4", "// axes", "[ASSEZ]", "axeLabel=Z // label", "cnt=2" });
            CFG f = Apri(db, "1");
            ConDialoghi(f, d =>
            {
                if (d is CFGManager.ImportCFG)
                {
                    ((ComboBox)d.Controls.Find("cb_ImportArchivi", true)[0]).SelectedItem = "CNC";
                    d.Controls.Find("txt_Import", true)[0].Text = cfg;
                    ((Button)d.Controls.Find("btn_ok", true)[0]).PerformClick();
                }
                else Si(d);
            }, () => ((ToolStripButton)Campo(f, "tsb_ImportaCFG")).PerformClick());
            Assert.Equal("2", Conta(db, "CNC WHERE CNCCONFIG=1"));
            Assert.Equal("4", db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCLABEL='0' AND CNCPARAM='risEnc'", "CNCVALUE"));
            Assert.Equal("Z", db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCLABEL='2' AND CNCPARAM='axeLabel'", "CNCVALUE"));
            f.Close();
        }

        [Fact]
        public void ImportCfg_PassesOverALineWithoutEquals_AndImportsTheRest()
        {
            string dir = NuovoDB();
            DBManager db = Apri(dir);
            string cfg = Path.Combine(dir, "AXES.cfg");
            File.WriteAllLines(cfg, new[] { "// axes", "[ASSEX]", "risEnc=4", "END", "[ASSEZ]", "axeLabel=Z" });
            CFG f = Apri(db, "1");
            ConDialoghi(f, d =>
            {
                if (!(d is CFGManager.ImportCFG)) { Si(d); return; }
                ((ComboBox)d.Controls.Find("cb_ImportArchivi", true)[0]).SelectedItem = "CNC";
                d.Controls.Find("txt_Import", true)[0].Text = cfg;
                try { ((Button)d.Controls.Find("btn_apply", true)[0]).PerformClick(); }
                finally { d.Close(); }
            }, () => ((ToolStripButton)Campo(f, "tsb_ImportaCFG")).PerformClick());
            Assert.Equal("Z", db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCLABEL='2' AND CNCPARAM='axeLabel'", "CNCVALUE"));
            f.Close();
        }

        [Fact]
        public void EseguiCopiaDB_CopiesTheDatabase_AndDropsBackupsOlderThanAWeek()
        {
            string dir = NuovoDB();
            DBManager db = Apri(dir);
            string vecchio = Path.Combine(dir, "1.bak"), recente = Path.Combine(dir, "2.bak");
            File.WriteAllText(vecchio, "");
            File.WriteAllText(recente, "");
            File.SetLastWriteTime(vecchio, DateTime.Now.AddDays(-8));
            File.SetLastWriteTime(recente, DateTime.Now.AddDays(-7));
            var f = new CFG(db, "1");
            f.EseguiCopiaDB();
            Assert.False(File.Exists(vecchio));
            Assert.True(File.Exists(recente));
            Assert.Equal(2, Directory.GetFiles(dir, "*.bak").Length);
        }

        [Fact]
        public void EstraiMsgDaDB_FallsBackToEnglish_ThenToAPlaceholder()
        {
            DBManager db = Apri(NuovoDB());
            db.executeQuery("INSERT INTO MESSAGES (MESSAGESCODE, MESSAGESTEXT, MESSAGESLANG, MESSAGESCONFIG) VALUES ('1101', 'Cancellare?', 'ITA', 1)");
            var f = new CFG(db, "1");
            Assert.Equal("Cancellare?", f.EstraiMsgDaDB("1101", "1", "it-IT"));
            Assert.Equal("Select a table first.", f.EstraiMsgDaDB("1100", "1", "it"));
            Assert.Equal("Select a table first.", f.EstraiMsgDaDB("1100", "1", ""));
            Assert.Equal("Unknown message Nr. 4 -- Language : ENG -- Config. :1", f.EstraiMsgDaDB("4", "1", "fr"));
        }
    }
}
