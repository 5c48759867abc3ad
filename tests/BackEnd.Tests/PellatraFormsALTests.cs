using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;
using Xunit;
using RTX = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX;

namespace BackEnd.Tests
{
    // 022 forms A-L, each opened as its opener in the main program opens it, on a Global of the shipped database.
    [Collection("Forms")]
    public class PellatraFormsALTests : IClassFixture<GlobalSession>
    {
        readonly GlobalSession s;
        readonly Global G;

        public PellatraFormsALTests(GlobalSession session)
        {
            s = session; G = session.G;
            G.Message.Clear(); G.MessageRTX.Clear();
            G.UsedPassword = "2009"; // the service password was given once (RichiediPassword asks no more)
        }

        static T Find<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        static T Open<T>(T f) where T : Form { f.Show(); Application.DoEvents(); return f; }

        static void Click(Control f, string button) { Find<Button>(f, button).PerformClick(); Application.DoEvents(); }

        // Runs azione while a timer answers each new modal window: answer(form) may fill it and close it.
        static List<string> Dialogs(Action<Form> answer, Action azione)
        {
            var seen = new HashSet<Form>(); var texts = new List<string>();
            var open = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (!open.Contains(f) && f.Visible && f.Modal && seen.Add(f))
                    {
                        Form d = f;
                        texts.Add(d is MessageBoxZALREVIA ? string.Join(" ", d.Controls.Cast<Control>().SelectMany(Tutti).Select(c => c.Text)) : d.Name);
                        d.BeginInvoke((Action)(() => answer(d)));
                    }
            };
            timer.Start();
            try { azione(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        static IEnumerable<Control> Tutti(Control c) { return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Tutti)); }

        // Yes to a question, OK to anything else.
        static void Yes(Form f) { f.DialogResult = f is MessageBoxZALREVIA ? DialogResult.Yes : DialogResult.OK; }

        static void Key(Form f, Keys k)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new KeyEventArgs(k) });
            Application.DoEvents();
        }

        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o); }

        void SetDb(string param, string value) { s.Db.executeQuery("UPDATE PELLATRA SET PELLATRAVALUE='" + value + "' WHERE PELLATRAPARAM='" + param + "' AND PELLATRACONFIG=1"); }

        // The configuration form on a unifier table (type 8), whose unifier group holds the IO and options buttons.
        void OnUnifier(Action<PELLATRA.ConfigurazioneMacchina> azione)
        {
            SetDb("TipoTavolo", "8");
            var f = Open(new PELLATRA.ConfigurazioneMacchina(G));
            try { azione(f); }
            finally { f.Dispose(); SetDb("TipoTavolo", "0"); }
        }

        string Db(string param) { return s.Db.GetValue("SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAPARAM='" + param + "' AND PELLATRACONFIG=1", "PELLATRAVALUE"); }

        // ---- machine configuration (TOP_BAR Configuration_12) ----

        [Fact]
        public void MachineConfiguration_SavesTheEditedTable_AndFlagsTheRestart()
        {
            var f = Open(new PELLATRA.ConfigurazioneMacchina(G));
            try
            {
                Find<TextBox>(f, "txt_XDimension").Text = "3500";
                Assert.True(Find<Button>(f, "btn_apply").Enabled);
                Dialogs(Yes, () => Click(f, "btn_apply"));
                Assert.Equal("3500", Db("DimXTavolo"));
                Assert.Equal("1", s.Db.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='CURRENT_CONF'", "INFOVALUE"));
                Assert.True(f.Modificato);
            }
            finally { f.Dispose(); }
        }
            [Fact]
        public void RebuildIO_FillsIodefFromIodefSql_ThenIOFromTheStandardAndSelectedBlocks()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IODEF.SQL"), Path.Combine(G.programPath, "IODEF.SQL"), true);
            SetDb("Optional2009", "2"); // belts
            try
            {
                OnUnifier(f =>
                {
                    var texts = Dialogs(Yes, () => Click(f, "btn_IOSet"));
                    Assert.Equal(2, texts.Count); // Continue? / rows rebuilt (1010)
                    Assert.True(f.Modificato);
                });
            }
            finally { SetDb("Optional2009", "0"); }
            Assert.Equal("18", s.Db.GetValue("SELECT COUNT(*) AS N FROM IODEF", "N"));
            var io = s.Db.GetHashParam("SELECT IOPARAM, IOLABEL FROM IO WHERE IOCONFIG = 1", "IOPARAM", "IOLABEL");
            Assert.Equal(new[] { "BELTS_ON", "EMERGENCY", "HEAD_DOWN", "POST_LUGS_LOW" }, io.Keys.Cast<string>().OrderBy(k => k).ToArray());
        }

        [Fact]
        public void UnifierOptions_WriteTheOptional2009Bits_TheFormShowsThem()
        {
            OnUnifier(f =>
            {
                Dialogs(d =>
                {
                    var list = Find<CheckedListBox>(d, "checkedListBox");
                    list.SetItemChecked(list.Items.IndexOf("Belts"), true);
                    list.SetItemChecked(list.Items.IndexOf("Grinding wheel"), true);
                    Find<Button>(d, "btn_ok").PerformClick();
                }, () => Click(f, "btn_ParamSet"));
                Assert.True(Find<CheckBox>(f, "ck_Belts").Checked);
                Assert.False(Find<CheckBox>(f, "ck_GrindAccessories").Checked); // grind needs bit 64 as well
                Assert.Contains(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.ZALREVIA2000LOGG, G.Message.Cast<DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI>());
                Dialogs(Yes, () => Click(f, "btn_apply"));
            });
            Assert.Equal("514", Db("Optional2009"));
            SetDb("Optional2009", "0");
        }

        [Fact]
        public void Backup_RunsTheBatchFile_WhichMonoCannotExecute()
        {
            var f = Open(new PELLATRA.ConfigurazioneMacchina(G));
            try
            {
                Exception ex = null;
                Dialogs(Yes, () => { try { Click(f, "btn_backup"); } catch (Exception e) { ex = e; } });
                Assert.IsType<System.ComponentModel.Win32Exception>(ex);
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void SpecialEnables_CtrlAltS_WritesTheCheckedFlags()
        {
            var f = Open(new PELLATRA.ConfigurazioneMacchina(G));
            try
            {
                Dialogs(d =>
                {
                    var list = Find<CheckedListBox>(d, "checkedListBox");
                    Assert.Equal(G.EnableList.Count, list.Items.Count);
                    list.SetItemChecked(list.Items.IndexOf("DisableLateralSquare"), true);
                    Find<Button>(d, "btn_ok").PerformClick();
                }, () => Key(f, Keys.Control | Keys.Alt | Keys.S));
            }
            finally { f.Dispose(); }
            Assert.Equal("1", Db("DisableLateralSquare"));
            Assert.Equal("0", Db("EnableShapesCorrection"));
        }
    }
}
