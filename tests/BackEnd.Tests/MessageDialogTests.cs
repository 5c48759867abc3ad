using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DLL_MessageDialog;
using Xunit;
using MB = DLL_MessageDialog.MessageBoxZALREVIA;

namespace BackEnd.Tests
{
    [Collection("Forms")]
    public class MessageDialogTests
    {
        // Answers the modal dialogs as they open: each step gets the next newly shown form.
        internal static void Answer(params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (queue.Count == 0) { timer.Stop(); return; }
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => !x.InvokeRequired && x.Visible && !seen.Contains(x));
                if (f == null) return;
                seen.Add(f);
                f.BeginInvoke(queue.Dequeue(), f); // run outside the tick, so a step may open a modal box that a later tick answers
            };
            timer.Start();
        }

        internal static void Click(Form f, string button) { ((Button)f.Controls.Find(button, true)[0]).PerformClick(); }

        internal static Control Find(Form f, string name) { return f.Controls.Find(name, true)[0]; }

        internal static void Key(Form f, Keys k)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new KeyEventArgs(k) });
        }

        static string Buttons(Form f) { return string.Join(" ", new[] { "btnOk", "btnYes", "btnNo", "btnCancel" }.Where(b => Find(f, b).Visible)); }

        [Fact]
        public void MessageBox_ShowsTheButtonsOfItsKind_AllTheText_AndReturnsThePressedButton()
        {
            string text = "First line of the message\r\nsecond line\r\nthird line";
            var seen = new List<string>();
            var results = new List<DialogResult>();
            foreach (var kind in new[] { MB.MESSAGEBOX_STATE.WARNING, MB.MESSAGEBOX_STATE.DELETE, MB.MESSAGEBOX_STATE.SELECTION, MB.MESSAGEBOX_STATE.YES_NO })
            {
                Answer(f =>
                {
                    seen.Add(Buttons(f));
                    Assert.True(f.Height >= 3 * Find(f, "textBoxZALREVIA1").Font.Height + 55, "all three lines fit: " + f.Height);
                    Click(f, seen.Last().Split(' ').Last());
                });
                results.Add(MB.Show(text, kind, ""));
            }
            Assert.Equal(new[] { "btnOk", "btnYes btnNo btnCancel", "btnYes btnNo", "btnYes btnNo btnCancel" }, seen);
            Assert.Equal(new[] { DialogResult.OK, DialogResult.Cancel, DialogResult.No, DialogResult.Cancel }, results.ToArray());
        }

        [Fact]
        public void InputDialog_ReturnsTheEnteredText()
        {
            var dlg = new InputDialogZALREVIA("");
            dlg.SetText("Screenshot100");
            dlg.SetLungInput(5);
            dlg.SetPasswordMode(true);
            Answer(f => { f.Controls["txt_Name"].Text = "37892"; Click(f, "btn_OK"); });
            Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            Assert.Equal("37892", dlg.fileName);
            Assert.Equal(5, ((TextBox)dlg.Controls["txt_Name"]).MaxLength);
        }
        static OpenOPTDialog NewOpenOpt(string dir, string loaded)
        {
            File.WriteAllText(dir + "\\A.opt", DrawSheetTests.Plan);
            File.WriteAllText(dir + "\\B.r01", DrawSheetTests.Plan);
            File.WriteAllText(dir + "\\notes.txt", "not a plan");
            Hashtable cfg = DrawSheetTests.Cfg(dir);
            cfg["nameOpt"] = new ArrayList { loaded };
            var dlg = new OpenOPTDialog(dir, cfg, "Delete the plan?", ShapePreview.Enums.MEASURE_UNIT_ENUM.VIS_MM, "0", "xxx", "", "Open");
            dlg.MsgOptNONCanc = "The loaded plan can't be deleted";
            return dlg;
        }

        static string[] Rows(Form f, string grid)
        {
            return ((DataGridView)Find(f, grid)).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
        }

        [Fact]
        public void OpenOptDialog_ListsThePlans_StepsToABlock_AndOpensIt()
        {
            string dir = DrawSheetTests.NewFolder();
            OpenOPTDialog dlg = NewOpenOpt(dir, "");
            string[] rows = null;
            string plates = null, width = null;
            Answer(f =>
            {
                rows = Rows(f, "dgv_OPTlist");
                Key(f, Keys.Right);
                plates = Find(f, "lbl_Plates").Text;
                width = Find(f, "lbl_Width").Text;
                Click(f, "btn_Open");
            });
            Assert.Equal(DialogResult.Yes, dlg.ShowDialog());
            Assert.Equal(new[] { "A.opt", "B.r01" }, rows.OrderBy(r => r).ToArray());
            Assert.Equal("2 / 2", plates);
            Assert.Equal("Width: 500", width);
            Assert.Equal(2, dlg.bloccoNum);
            Assert.True(dlg.OptimOK);
            Assert.EndsWith("\\" + rows[0], dlg.fileName);
            // Enter opens the block shown, as the Open button does.
            OpenOPTDialog byKey = NewOpenOpt(dir, "");
            Answer(f => { Key(f, Keys.Right); Key(f, Keys.Enter); });
            Assert.Equal(DialogResult.Yes, byKey.ShowDialog());
            Assert.Equal(2, byKey.bloccoNum);
        }

        [Fact]
        public void OpenOptDialog_DeletesAPlan_ButNotTheLoadedOne()
        {
            string dir = DrawSheetTests.NewFolder();
            OpenOPTDialog dlg = NewOpenOpt(dir, "A.opt");
            var answers = new List<string>();
            Answer(f =>
            {
                var grid = (DataGridView)Find(f, "dgv_OPTlist");
                foreach (string name in new[] { "A.opt", "B.r01" })
                {
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Cells[0];
                    Key(f, Keys.Delete);
                }
                Click(f, "btn_cancel");
            },
            f => { answers.Add(Find(f, "textBoxZALREVIA1").Text); Click(f, "btnYes"); },
            f => { answers.Add(Find(f, "textBoxZALREVIA1").Text); Click(f, "btnOk"); },
            f => { answers.Add(Find(f, "textBoxZALREVIA1").Text); Click(f, "btnYes"); });
            dlg.ShowDialog();
            Assert.Equal(new[] { "Delete the plan?", "The loaded plan can't be deleted", "Delete the plan?" }, answers);
            Assert.True(File.Exists(Path.Combine(dir, "A.opt")));
            Assert.False(File.Exists(Path.Combine(dir, "B.r01")));
        }

        static PreviewDat NewPreviewDat(string dir, double x, double y, bool force)
        {
            File.WriteAllText(Path.Combine(dir, "R.DAT"), DrawSheetTests.Rect200x100);
            File.WriteAllText(Path.Combine(dir, "WIDE.dat"), DrawSheetTests.Rect200x100.Replace("200.0 100.0", "2000.0 100.0"));
            var dlg = new PreviewDat(dir, x, y, ShapePreview.Enums.MEASURE_UNIT_ENUM.VIS_MM, "Delete the shape?", force, false, "", false, "");
            dlg.ShapesInOpt = new ArrayList { "R" };
            dlg.MsgSagNONCanc = "The plan uses this shape";
            return dlg;
        }

        static string Fit(Form f)
        {
            Application.DoEvents();
            return string.Join(" ", new[] { "lbl_Insertable", "lbl_RotatInsert", "lbl_NotInsertable" }.Where(l => Find(f, l).Visible));
        }

        [Fact]
        public void PreviewDat_PreviewsEachShape_TellsWhetherItFits_AndForcesTheInsert()
        {
            string dir = DrawSheetTests.NewFolder();
            PreviewDat dlg = NewPreviewDat(dir, 1000, 1000, true);
            var fits = new List<string>();
            bool insertEnabled = true;
            Answer(f =>
            {
                var grid = (DataGridView)Find(f, "dgv_DATlist");
                foreach (string name in new[] { "R", "WIDE" })
                {
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Cells[0];
                    fits.Add(Fit(f));
                }
                insertEnabled = Find(f, "btn_Insert").Enabled;
                Click(f, "btn_ForcedInsert");
            });
            Assert.Equal(DialogResult.Yes, dlg.ShowDialog());
            Assert.Equal(new[] { "lbl_Insertable", "lbl_NotInsertable" }, fits);
            Assert.False(insertEnabled);
            Assert.True(dlg.FORZATURA);
            Assert.Equal("WIDE", dlg.shapeName);
            Assert.Equal(2000, dlg.GetDimX());
        }

        [Fact]
        public void PreviewDat_WithoutASheet_PicksTheShapeForScanCad_AndKeepsTheShapesThePlanUses()
        {
            string dir = DrawSheetTests.NewFolder();
            PreviewDat dlg = NewPreviewDat(dir, 0, 0, false);
            string help = null;
            var answers = new List<string>();
            Answer(f =>
            {
                help = Find(f, "lbl_HelpScancad").Visible + " " + Find(f, "btn_Insert").Visible;
                var grid = (DataGridView)Find(f, "dgv_DATlist");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "R").Cells[0];
                Key(f, Keys.Delete);
                Key(f, Keys.Enter);
            },
            f => { Click(f, "btnYes"); },
            f => { answers.Add(Find(f, "textBoxZALREVIA1").Text); Click(f, "btnOk"); });
            dlg.ShowDialog();
            Assert.Equal("True False", help);
            Assert.Equal(new[] { "The plan uses this shape" }, answers);
            Assert.True(File.Exists(Path.Combine(dir, "R.DAT")));
            Assert.Equal("R", dlg.SagScancad);
        }

        [Fact]
        public void CtrlShiftF2_SavesAScreenshotUnderTheNameGiven()
        {
            string dir = DrawSheetTests.NewFolder(), old = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(dir);
            try
            {
                OpenOPTDialog dlg = NewOpenOpt(dir, "");
                Answer(f => { Key(f, Keys.Control | Keys.Shift | Keys.F2); Click(f, "btn_cancel"); },
                       f => { f.Controls["txt_Name"].Text = "shot1"; Click(f, "btn_OK"); });
                dlg.ShowDialog();
                string shot = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "savecfg", "shot1.jpg");   // under the program root, not the current folder
                using (var image = System.Drawing.Image.FromFile(shot))
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
                File.Delete(shot);
            }
            finally { Directory.SetCurrentDirectory(old); }
        }
    }
}
