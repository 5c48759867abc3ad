using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_UTILITY;
using PRITENO_SAGOME;
using Xunit;
using GUI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI;
using MD = BackEnd.Tests.MessageDialogTests;

namespace BackEnd.Tests
{
    // The cut-list editor (004), opened as the main form opens it (PELLATRA.StartupAndCommands.cs Init_dgvEditor): an MDI child on a Global session.
    [Collection("Forms")]
    public class EditorTests : IClassFixture<GlobalSession>, IDisposable
    {
        readonly GlobalSession s;
        readonly Global G;
        readonly Form host;
        readonly string opt, dat;

        public EditorTests(GlobalSession session)
        {
            s = session; G = session.G;
            opt = Path.Combine(s.Dir, "opt" + Guid.NewGuid().ToString("N")); dat = opt;   // paintDll reads the shapes of a plan outside the program's folder beside the plan
            Directory.CreateDirectory(opt);
            Param("pathOpt", opt); Param("pathDat", dat); Param("TIPO_VIS", "0");
            G.pathOPT = opt; G.pathDAT = dat; G.currBlock = 1; G.TEST_MODE = false; G.AbilitaFunzPriteno = false;
            G.Message.Clear();
            host = new Form { Name = "PELLATRA", IsMdiContainer = true, Size = new Size(1024, 768) };
            host.Show();
        }

        public void Dispose() { host.Dispose(); }

        void Param(string name, string value) { ((ArrayList)G.CFGParameters[name])[0] = value; }

        // The plan is the editor's own edit.opt, the one plan it saves as it goes (Global.saveSchema).
        EDITOR.EDITOR Open(string plan, string name = "edit.opt")
        {
            if (name == "edit.opt") File.WriteAllText(Path.Combine(opt, name), plan);
            Param("nameOpt", name);
            string cwd = Directory.GetCurrentDirectory();
            var gw = new GWShapes(G);
            Directory.SetCurrentDirectory(cwd);
            var e = new EDITOR.EDITOR(G, gw);
            e.MdiParent = host;
            e.Location = new Point(0, 0);
            e.Show();
            e.Activate();
            e.SetCellFont(0, 0);
            Application.DoEvents();
            return e;
        }

        static DataGridView Grid(Form e) { return (DataGridView)e.Controls.Find("dgv_edit", true)[0]; }

        static string[] Cells(Form e)
        {
            return Grid(e).Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => (string)c.Value).Where(v => !string.IsNullOrEmpty(v)).ToArray();
        }

        // Types text into a cell as the operator does: the grid's own edit begins and ends on it.
        internal static void Type(Form e, int col, int row, string text)
        {
            DataGridView g = Grid(e);
            g.CurrentCell = g[col, row];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            g.EndEdit();
            Application.DoEvents();
        }

        static void Key(Form e, Keys k)
        {
            DataGridView g = Grid(e);
            typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new PreviewKeyDownEventArgs(k) });
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new KeyEventArgs(k) });
            Application.DoEvents();
        }

        string Saved() { return File.ReadAllText(Path.Combine(opt, "edit.opt")); }

        string Msg(int id) { return G.EstraiMsgDaDB(id.ToString(), G.ConfigurazioneScelta, G.CurrentLanguage); }

        // A 1000 x 1000 sheet, thickness 3: X500, Y200.
        const string Plan = "[P1H1R2710R2710t3X1388Y7D0]\r\n";

        [Fact]
        public void Load_ShowsTheCutsOfThePlan_InTheDisplayUnit()
        {
            var e = Open(Plan);
            Assert.Equal(new[] { "X500", "Y200" }, Cells(e));
            Param("TIPO_VIS", "1");
            e.refreshEditor();
            Assert.Equal(new[] { "X" + UTILITY.ConvDaMM(Enumerazioni.MEASURE_UNIT.POLL, 500), "Y" + UTILITY.ConvDaMM(Enumerazioni.MEASURE_UNIT.POLL, 200) }, Cells(e));
        }

        [Fact]
        public void Load_MissingPlan_FallsBackToEditOpt_ThenToTheDefaultEditOpt()
        {
            File.WriteAllText(Path.Combine(opt, "EDIT.OPT"), "[P1H1RC350R3A98t4X1388]\r\n");   // 5000 wide: larger than the table
            var texts = new List<string>();
            Action<Form> read = b => { texts.Add(MD.Find(b, "textBoxZALREVIA1").Text); b.Close(); };
            MD.Answer(read, read);
            var e = Open(Plan, "missing.opt");
            Assert.Equal(new[] { Msg(3060) + "    ( missing.opt )", Msg(3060) + "    ( EDIT.OPT )" }, texts);
            Assert.Equal("EDIT.OPT", UTILITY.GetValueFromHashParameter("nameOpt", G.CFGParameters));
            Assert.Contains(Directory.GetFiles(Path.Combine(s.Dir, "EXPORT_XML")), f => File.ReadAllText(f).Contains("RC350"));
            Assert.Equal("[P1H1R2710R2710X2328Y2328Z1B58W1B58Q1388R1388]", File.ReadAllText(Path.Combine(opt, "EDIT.OPT")));
            Assert.Equal(Enumerable.Range(0, G.paintDll.GetNumTagli()).Select(i => G.paintDll.GetTaglioStr(i)).ToArray(), Cells(e));
            Assert.Equal("X900", Cells(e)[0]);
        }

        [Fact]
        public void RefreshApi_OfTheMainForm()
        {
            var e = Open(Plan);
            // a move to a cell asks the main form for its three refreshes, on the codes its handler switches on
            Assert.Equal(new object[] { GUI.GUI_REFRESH_GUI, GUI.GUI_REFRESH_OFFCUT_LIST, GUI.GUI_UPDATE_INFO_LABEL }, G.Message.Cast<object>().Take(3).ToArray());
            e.set_dgvEdit();
            Assert.Empty(Cells(e));
            Assert.True(e.getTagli(1, opt + "\\edit.opt", true));
            Assert.Equal(new[] { "X500", "Y200" }, Cells(e));
            e.dgvPos = 999;
            Assert.Equal(new Point(1, 0), Grid(e).CurrentCellAddress);
            G.Message.Clear();
            e.checkOptim();
            e.checkOptim(true);
            Assert.Equal(new object[] { GUI.GUI_FORCE_REFRESH, GUI.GUI_REFRESH_GUI, GUI.GUI_REFRESH_EDITOR, GUI.GUI_REFRESH_GUI }, G.Message.Cast<object>().ToArray());
            e.refreshEditor();
            e.selectCurrentCell();
            Assert.Equal(new[] { "X500", "Y200" }, Cells(e));
        }

        [Fact]
        public void TypingACut_ConvertsInchAndFractionInch_AndSavesThePlan()
        {
            var e = Open(Plan);
            Type(e, 2, 0, "x250");
            Assert.Contains("X9C4", Saved());   // 250 mm in tenths, hex
            Param("TIPO_VIS", "1");
            Type(e, 3, 0, "y2");
            Assert.Equal("Y50.8", G.paintDll.GetTaglioStr(3));
            Param("TIPO_VIS", "2");
            Type(e, 4, 0, "x1 1/2");
            Assert.Equal("X1\"1/2", Grid(e)[4, 0].Value);
            Assert.Equal("X38.1", G.paintDll.GetTaglioStr(4));
            // past QuotaMassima: DrawSheet's error 10, told as it means it
            var texts = new List<string>();
            MD.Answer(b => { texts.Add(MD.Find(b, "textBoxZALREVIA1").Text); b.Close(); });
            Param("TIPO_VIS", "0");
            G.TEST_MODE = true;   // as Global starts it
            Type(e, 5, 0, "x9000");
            Assert.Equal(new[] { "Cut error 10: dimension too big." }, texts);
        }

        [Fact]
        public void TypingAGrindingEntry_OrADecimalCut_SendsTheValueTyped()
        {
            var e = Open(Plan);
            var boxes = new List<string>();
            var guard = new Timer { Interval = 300 };   // a box no step expects is noted and closed, so the test fails instead of hanging
            guard.Tick += (o, a) => { foreach (Form b in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal).ToList()) { boxes.Add(b.Text); b.Close(); } };
            guard.Start();
            Type(e, 2, 0, "/20");
            Type(e, 3, 0, "x12.5");   // also where the decimal separator is a point, as here
            guard.Stop();
            Assert.Empty(boxes);
            Assert.Equal(new[] { "X500", "Y200", "/20", "X12.5" }, Enumerable.Range(0, G.paintDll.GetNumTagli()).Select(i => G.paintDll.GetTaglioStr(i)).ToArray());
        }

        [Fact]
        public void S_PicksAStoredShape()
        {
            File.WriteAllText(Path.Combine(dat, "R.DAT"), DrawSheetTests.Rect200x100.Replace("200", "20").Replace("100", "10"));
            G.TEST_MODE = true;   // paintDll takes a shape in test mode only
            var e = Open("[P1H1R2710R2710t3X1388Y7D0Z1388]\r\n");
            string picker = null;
            MD.Answer(d =>
            {
                picker = d.GetType().Name;
                var list = (DataGridView)MD.Find(d, "dgv_DATlist");
                list.CurrentCell = list[0, 0];
                MD.Key(d, Keys.Enter);
            });
            Type(e, 3, 0, "s");
            Assert.Equal("PreviewDat", picker);
            Assert.Equal("*R", G.paintDll.GetTaglioStr(3));
            Assert.Contains("S<n=R>", Saved());
        }

        [Fact]
        public void P_ParametricShape_StopsAtTheKeyGate()
        {
            Directory.CreateDirectory(Path.Combine(s.Dir, "OptyData", "DATA"));
            G.AbilitaFunzPriteno = true;
            var e = Open(Plan);
            var texts = new List<string>();
            MD.Answer(b => { texts.Add(MD.Find(b, "textBoxZALREVIA1").Text); b.Close(); });
            Type(e, 2, 0, "p");
            Type(e, 2, 0, "P12");
            Assert.Equal(new[] { Msg(3066) }, texts);
            Assert.Equal(new[] { "X500", "Y200" }, Cells(e));
            Assert.Equal(Plan.Trim(), Saved().Trim());
        }

        [Fact]
        public void Slash_OpensTheGrindingDialog_InsertReplaceDeleteSelected_DeleteAll()
        {
            var e = Open(Plan);
            var files = new List<string>();
            MD.Answer(d =>
            {
                Action<string, string, string> press = (ins, rep, button) =>
                {
                    MD.Find(d, "txt_InsertValue").Text = ins; MD.Find(d, "txt_ReplaceValue").Text = rep;
                    MD.Click(d, button);
                    files.Add(Saved().Substring(Saved().IndexOf("Y7D0G0") + 6));
                };
                press("20", "", "btn_Insert");
                press("30", "20", "btn_Replace");
                press("20", "", "btn_SelDel");
                press("30", "", "btn_SelDel");
                press("20", "", "btn_Insert");
                press("", "", "btn_DelAll");
                press("20.4", "", "btn_Insert");   // where the decimal separator is a point, as here, too
                MD.Click(d, "btn_cancel");
            });
            Type(e, 2, 0, "/");
            // 20 mm after each cut, then 30 in its place; deleting 20 leaves the 30, deleting 30 removes it
            Assert.Equal(new[] { "/00140014]", "/001E0014]", "/001E0014]", "]", "/00140014]", "]", "/00140014]" }, files.Select(f => f.Trim()).ToArray());
        }

        [Fact]
        public void GrindingDialog_RefusesAValueOutOf1To199()
        {
            var e = Open(Plan);
            string text = null;
            bool insertEnabled = true;
            MD.Answer(d =>
            {
                MD.Find(d, "txt_InsertValue").Text = "250";
                MD.Answer(b => { text = MD.Find(b, "textBoxZALREVIA1").Text; b.Close(); });
                MD.Click(d, "btn_Insert");
                insertEnabled = MD.Find(d, "btn_Insert").Enabled;
                MD.Click(d, "btn_cancel");
            });
            Type(e, 2, 0, "/");
            Assert.Equal(Msg(1003), text);
            Assert.False(insertEnabled);
            Assert.DoesNotContain("/", Saved());
        }

        [Fact]
        public void Delete_RemovesTheCut_UnlessTheWorkModeForbidsIt()
        {
            var e = Open(Plan);
            G.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "2");
            string text = null;
            MD.Answer(b => { text = MD.Find(b, "textBoxZALREVIA1").Text; b.Close(); });
            Grid(e).CurrentCell = Grid(e)[1, 0];
            Key(e, Keys.Delete);
            G.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "0");
            Assert.Equal(Msg(3069), text);
            Assert.Equal(2, G.paintDll.GetNumTagli());
            Grid(e).CurrentCell = Grid(e)[1, 0];
            Key(e, Keys.Delete);
            Assert.Equal(new[] { "X500" }, Cells(e));
        }

        [Fact]
        public void Delete_OfAShiftLeftSelection_RemovesTheSelectedCuts()
        {
            var e = Open("[P1H1R2710R2710t3X1388Y7D0Y64Y32Y14]\r\n");
            Grid(e).CurrentCell = Grid(e)[3, 0];
            Key(e, Keys.Shift | Keys.Left);   // selects Y5, then Y10 before it
            Key(e, Keys.Delete);
            Assert.Equal(new[] { "X500", "Y200", "Y2" }, Cells(e));
        }

        [Fact]
        public void CopyPaste_OfAShiftSelection()
        {
            var e = Open("[P1H1R2710R2710t3X1388Y7D0Y64]\r\n");
            Grid(e).CurrentCell = Grid(e)[1, 0];
            Key(e, Keys.Shift | Keys.Right);
            Key(e, Keys.Control | Keys.C);
            G.Message.Clear();
            Key(e, Keys.Control | Keys.V);
            Assert.Equal(new[] { "X500", "Y200", "Y10", "Y200", "Y10" }, Enumerable.Range(0, G.paintDll.GetNumTagli()).Select(i => G.paintDll.GetTaglioStr(i)).ToArray());
            Assert.Equal(GUI.GUI_REFRESH_GUI, G.Message.Cast<object>().Last());
        }
    }
}
