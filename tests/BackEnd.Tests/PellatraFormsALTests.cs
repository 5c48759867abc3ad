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
    }
}
