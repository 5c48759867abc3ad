using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DLL_DBManager;
using DLL_GLOBAL;
using DLL_GLOBAL.ENUMERAZIONI;
using DLL_MessageDialog;
using PRITENO_SAGOME;
using Xunit;

namespace BackEnd.Tests
{
    // GWShapes (008) on PritenoGW (020) and the shapelib stand-in: the Priteno key is absent, so every job runs to the
    // point where the library answers "nothing done".
    public class PritenoSagomeTests
    {
        // The session the main program builds: the configuration database made by 006's creadb.sh, Global on it, and
        // the program's root (programPath) in a temp folder holding OptyData/DATA, the library's working folder.
        static Global Sessione()
        {
            string root = Path.Combine(Path.GetTempPath(), "sag" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "OptyData", "DATA"));
            var p = Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "creadb.sh") + "\" \"" + root + "\"") { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
            var g = new Global(0, new DBManager(DBManager.TIPO_DB.SQLITE, root, ""), ENUM_GLOBAL.PROGRAM.PELLATRA, false);
            g.programPath = root;
            return g;
        }

        static string Msg(Global g, int id) { return g.EstraiMsgDaDB(id.ToString(), g.ConfigurazioneScelta, g.CurrentLanguage); }

        // Answers the modal dialogs as an operator would: each input dialog gets the next text and OK, each message box
        // is noted and answered with `risposta`.
        sealed class Operatore : IDisposable
        {
            public readonly List<string> Messaggi = new List<string>();
            readonly Queue<string> testi;
            readonly DialogResult risposta;
            readonly Timer timer = new Timer { Interval = 100 };

            public Operatore(DialogResult risposta, params string[] testi)
            {
                this.risposta = risposta;
                this.testi = new Queue<string>(testi);
                timer.Tick += (s, e) =>
                {
                    var aperte = new List<Form>();
                    foreach (Form f in Application.OpenForms) aperte.Add(f);
                    foreach (Form f in aperte)
                    {
                        if (!f.Visible) continue;
                        if (f is MessageBoxZALREVIA && f.DialogResult == DialogResult.None)
                        {
                            Messaggi.Add(f.Controls.Find("textBoxZALREVIA1", true)[0].Text);
                            f.DialogResult = risposta;
                        }
                        else if (f is InputDialogZALREVIA && this.testi.Count > 0)
                        {
                            f.Controls["txt_Name"].Text = this.testi.Dequeue();
                            f.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose() { timer.Stop(); timer.Dispose(); }
        }

        static T Ctl<T>(Form f, string name) where T : class { return f.Controls.Find(name, true)[0] as T; }

        static ToolStripItem Tasto(Form f, string name) { return Ctl<ToolStrip>(f, "tS_ShapesProperties").Items[name]; }

        // Runs a job, then restores the current folder (the library's SetPath moves it) and disposes the forms the job
        // left open (the editor and its dialogs), so that no later test meets them.
        static void Lavoro(Action<Global> job)
        {
            string old = Directory.GetCurrentDirectory();
            var prima = new List<Form>();
            foreach (Form f in Application.OpenForms) prima.Add(f);
            try { job(Sessione()); }
            finally
            {
                Directory.SetCurrentDirectory(old);
                var dopo = new List<Form>();
                foreach (Form f in Application.OpenForms) if (!prima.Contains(f)) dopo.Add(f);
                foreach (Form f in dopo) f.Dispose();
            }
        }

        [Fact]
        public void Construct_WorkingFolderIsOptyDataUnderTheProgramRoot()
        {
            Lavoro(g =>
            {
                string root = g.programPath;
                g.programPath = root + "\\Bin";
                var f = new GWShapes(g);
                Assert.Equal(root + "\\OptyData\\DATA\\", f.pritenoGW1.WorkingDirectory);
                Assert.Equal("DAT", f.pritenoGW1.ShapeFolder);
            });
        }

        [Fact]
        public void CheckKey_KeyAbsent_ReportsTheKeySupervisorAndAnswersFalse()
        {
            Lavoro(g =>
            {
                var f = new GWShapes(g);
                var chiesti = new List<string>();
                f.pritenoGW1.MsgHandler.OnTranslate += (s, e) => { chiesti.Add(e.Section + "/" + e.Tag); return false; };
                Assert.False(f.checkKey());
                Assert.Contains("ERROR/PRITENO KEY SUPERVISOR!!!", chiesti);
            });
        }

        [Fact]
        public void ModifyMode_BoxIsBoundedByTheTable_AndTheEmptyLibraryClosesTheEditor()
        {
            Lavoro(g =>
            {
                var f = new GWShapes(g);
                using (var op = new Operatore(DialogResult.OK, "5000", "1200"))
                {
                    f.SetModifyMode();
                    Assert.Equal(3700, f.pritenoGW1.xDimBox);
                    Assert.Equal(1200, f.pritenoGW1.yDimBox);
                    Assert.NotEqual(DialogResult.Yes, f.ShowDialog());
                    Assert.Equal(new[] { Msg(g, 1003), Msg(g, 1032) }, op.Messaggi);
                }
            });
        }

        [Fact]
        public void InsertMode_NoShapeFromTheEmptyLibrary()
        {
            Lavoro(g =>
            {
                var f = new GWShapes(g);
                using (var op = new Operatore(DialogResult.OK))
                {
                    f.SetInsertMode("OPT", 800, 600, "12");
                    Assert.Equal("12", f.pritenoGW1.NameParametrica);
                    Assert.NotEqual(DialogResult.Yes, f.ShowDialog());
                    Assert.Null(f.nomeSagomaIns);
                    Assert.Equal("", f.pritenoGW1.NameParametrica);
                    Assert.Equal(new[] { Msg(g, 1032) }, op.Messaggi);
                }
            });
        }

        [Fact]
        public void SelectShape_NoShapeReachesTheParameterGrid()
        {
            Lavoro(g =>
            {
                var f = new GWShapes(g);
                int eventi = 0;
                f.pritenoGW1.ShapeSelected += (s, e) => eventi++;
                f.pritenoGW1.ShapeModify += (s, e) => eventi++;
                using (new Operatore(DialogResult.OK))
                {
                    f.SetInsertMode("OPT", 800, 600, "12");
                    f.ShowDialog();
                }
                Assert.Equal(0, eventi);
                Assert.Equal(0, Ctl<DataGridView>(f, "dgv_ShapeParam").Rows.Count);
            });
        }

        // pathDat set to a folder of the test; the form is the editor in modify mode.
        static string CartellaDat(Global g)
        {
            string dat = Path.Combine(g.programPath, "DAT");
            Directory.CreateDirectory(dat);
            ((System.Collections.ArrayList)g.CFGParameters["pathDat"])[0] = dat;
            return dat;
        }

        [Fact]
        public void SaveDat_AsksBeforeOverwriting_TheLibrarySavesNothing()
        {
            Lavoro(g =>
            {
                string dat = CartellaDat(g);
                File.WriteAllText(Path.Combine(dat, "S1.DAT"), "x");
                var f = new GWShapes(g);
                using (var op = new Operatore(DialogResult.No, "S1"))
                {
                    Tasto(f, "tSb_SaveDat").PerformClick();
                    Assert.Equal(new[] { Msg(g, 1036) }, op.Messaggi);
                    Assert.Equal("", f.pritenoGW1.ShapeName);
                }
                using (var op = new Operatore(DialogResult.Yes, "S2"))
                {
                    Tasto(f, "tSb_SaveDat").PerformClick();
                    Assert.Empty(op.Messaggi);
                }
                Assert.Equal(dat + "\\", f.pritenoGW1.ShapeFolder);
                Assert.Equal("S2.DAT", f.pritenoGW1.ShapeName);
                Assert.Equal(new[] { "S1.DAT" }, Array.ConvertAll(Directory.GetFiles(dat), Path.GetFileName));
            });
        }

        [Fact]
        public void SavePrototype_NameGoesToTheLibrary()
        {
            Lavoro(g =>
            {
                var f = new GWShapes(g);
                using (var op = new Operatore(DialogResult.OK, "P1"))
                {
                    Tasto(f, "tSb_SavePrototype").PerformClick();
                    Assert.Empty(op.Messaggi);
                }
                Assert.Equal("P1", f.pritenoGW1.ShapeName);
            });
        }

        [Fact]
        public void InsertShape_ClosesWithYesAndTheName()
        {
            Lavoro(g =>
            {
                string dat = CartellaDat(g);
                var f = new GWShapes(g);
                f.SetInsertMode("OPT", 800, 600);
                using (new Operatore(DialogResult.OK, "S3"))
                    Tasto(f, "tSb_InsertShape").PerformClick();
                Assert.Equal(DialogResult.Yes, f.DialogResult);
                Assert.Equal("S3", f.nomeSagomaIns);
                Assert.Empty(Directory.GetFiles(dat));
            });
        }

        [Fact]
        public void DeletePrototype_NoPrototype_GoesBackToTheLibrary()
        {
            Lavoro(g =>
            {
                var f = new GWShapes(g);
                using (var op = new Operatore(DialogResult.Yes))
                {
                    Tasto(f, "tSb_DeletePrototype").PerformClick();
                    Assert.Empty(op.Messaggi);
                }
                Assert.False(Tasto(f, "tSb_BackShapes").Enabled);
                Assert.False(Tasto(f, "tSb_SaveDat").Enabled);
                Assert.False(Ctl<DataGridView>(f, "dgv_ShapeParam").Enabled);
            });
        }

        [Fact]
        public void BackUndoRotateCentre()
        {
            Lavoro(g =>
            {
                var f = new GWShapes(g);
                f.SetInsertMode("OPT", 800, 600, "12");
                using (var op = new Operatore(DialogResult.OK))
                {
                    Tasto(f, "tSb_BackShapes").PerformClick();
                    Tasto(f, "tSb_Undo").PerformClick();
                    Ctl<Button>(f, "btn_Centering").PerformClick();
                    Tasto(f, "tSb_Ruota").PerformClick();
                    Assert.Equal(1, f.pritenoGW1.Rotateshape);
                    Assert.Equal(System.Drawing.Color.Red, Ctl<Label>(f, "lbl_DimXY").ForeColor);
                    Tasto(f, "tSb_Ruota").PerformClick();
                    Assert.Equal(0, f.pritenoGW1.Rotateshape);
                    Assert.Equal(new[] { Msg(g, 1106) }, op.Messaggi);
                }
            });
        }

        [Fact]
        public void ShapeOptions_GoToTheComponent()
        {
            Lavoro(g =>
            {
                var f = new GWShapes(g);
                Ctl<CheckBox>(f, "cb_PrimDimLock").Checked = true;
                Ctl<RadioButton>(f, "rb_NormOutTrim").Checked = true;
                Ctl<RadioButton>(f, "rb_NormalCut").PerformClick();
                Ctl<CheckBox>(f, "cb_TrimSag").Checked = true;
                Assert.Equal(0, f.pritenoGW1.BloccaParametri);
                Assert.Equal(3, f.pritenoGW1.ModeViewShape);
                Assert.False(f.pritenoGW1.TaglioAperto);
                Assert.Equal(1, f.pritenoGW1.AbilitaTrimSagoma);
                Assert.True(Ctl<TextBox>(f, "txt_ShapeTrimValue").Enabled);
            });
        }

        [Fact]
        public void PreviewFlags_FollowTheCheckBoxes()
        {
            Lavoro(g =>
            {
                var f = new GWShapes(g);
                Ctl<CheckBox>(f, "DrawQuoteValueChk").Checked = true;
                Ctl<CheckBox>(f, "DrawFillChk").Checked = true;
                Ctl<CheckBox>(f, "DrawFillChk").Checked = false;
                Assert.Equal(1, f.pritenoGW1.PreviewHandler.DrawQuoteValue);
                Assert.Equal(0, f.pritenoGW1.PreviewHandler.DrawFill);
            });
        }

        [Fact]
        public void Translate_KeyAbsent_TheLibraryTextIsLeftAsItIs()
        {
            Lavoro(g =>
            {
                var f = new GWShapes(g);
                g.KEY_PRITENO = f.checkKey();
                string msg = "";
                f.pritenoGW1.MsgHandler.Translate("Messaggi", g.MSG_PRITENO[1], ref msg);
                Assert.Equal("", msg);
            });
        }
    }
}
