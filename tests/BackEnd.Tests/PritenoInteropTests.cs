using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Priteno.Interop;
using Priteno.Interop.EW;
using Priteno.Interop.GW;
using Priteno.Interop.OW;
using Xunit;

namespace BackEnd.Tests
{
    public class PritenoInteropTests
    {
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "prit" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A PritenoMSG whose OnTranslate records "Section/Tag" of every text asked for.
        static PritenoMSG Recorder(List<string> asked)
        {
            var msg = new PritenoMSG();
            msg.OnTranslate += (s, e) => { asked.Add(e.Section + "/" + e.Tag); return true; };
            return msg;
        }

        [Fact]
        public void PritenoGW_Active_StopsAtTheKeyGate()
        {
            string old = Directory.GetCurrentDirectory();
            var asked = new List<string>();
            try
            {
                var gw = new PritenoGW();
                gw.WorkingDirectory = TempDir();
                gw.MsgHandler = Recorder(asked);
                gw.Active = true;
                Assert.False(gw.Active);
                Assert.Equal(-1, gw.ShowShapes());
            }
            finally { Directory.SetCurrentDirectory(old); }
            Assert.Equal(new[] { "ERROR/ERROR INIT_GW!!!", "ERROR/PRITENO KEY SUPERVISOR!!!" }, asked);
        }

        [Fact]
        public void PritenoMSG_WithoutMylibdw_StaysInactiveAndTranslatesThroughOnTranslate()
        {
            var asked = new List<string>();
            var msg = Recorder(asked);
            Assert.Equal(-9999, msg.RegisterComponent(new System.ComponentModel.Component()));
            Assert.True(msg.PritenoDllsNotLoaded);
            string text = "";
            Assert.False(msg.Translate("Messaggi", "TRIM IMPOSSIBILE!", ref text));
            Assert.Equal(new[] { "Messaggi/TRIM IMPOSSIBILE!" }, asked);
        }

        [Fact]
        public void PritenoOW_Execute_RunsToTheKeyGate_NothingToAbortOrSave()
        {
            string old = Directory.GetCurrentDirectory();
            var asked = new List<string>();
            var ow = new PritenoOW();
            try
            {
                ow.WorkingDirectory = TempDir();
                ow.MsgHandler = Recorder(asked);
                ow.Name = "MATR01";
                Assert.True(ow.Execute(OW_Interface.TIOModesOW.XTR));
                Assert.False(ow.IsOptimized());
                Assert.Equal(-1, ow.SolutionIndex);
                Assert.False(ow.Abort());
                Assert.False(ow.SaveSolution());
                ow.Active = false;
                Assert.False(ow.Active);
            }
            finally { Directory.SetCurrentDirectory(old); }
            Assert.Contains("ERROR/PRITENO KEY SUPERVISOR!!!", asked);
        }

        [Fact]
        public void PritenoPreview_Draw_AsksTheLibrary()
        {
            var preview = new PritenoPreview();
            preview.Active = true;
            preview.DrawPreview(null);
        }

        [Fact]
        public void EW_Interface_ShowEditor_ReportsTheClosedEditor()
        {
            string old = Directory.GetCurrentDirectory();
            int shown = 0;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(ToForms(Application.OpenForms))) { shown++; f.Close(); }
            };
            try
            {
                var ew = new EW_Interface();
                ew.SetPath(new StringBuilder(TempDir()));
                int flag = 0;
                timer.Start();
                Assert.Equal(0, ew.ShowEditor(IntPtr.Zero, new StringBuilder("PIANO.EWD"), new StringBuilder(""), ref flag, 0));
            }
            finally { timer.Stop(); Directory.SetCurrentDirectory(old); }
            Assert.Equal(1, shown);
        }

        static IEnumerable<Form> ToForms(FormCollection forms) { foreach (Form f in forms) yield return f; }

        [Fact]
        public void SetPath_EmptyPath_GoesToTheConfiguredWorkingFolder()
        {
            string dir = Path.Combine(TempDir(), "DATA");
            Directory.CreateDirectory(dir);
            string config = Path.Combine(Path.GetDirectoryName(dir), "host.config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"WorkingFolder\" value=\"" + dir + "\" /></appSettings></configuration>");
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
            AppDomain domain = AppDomain.CreateDomain("SetPath", null, setup);
            try
            {
                domain.DoCallBack(SetPathWithEmptyPaths);
                Assert.Equal(dir, domain.GetData("GW"));
                Assert.Equal(dir, domain.GetData("OW"));
            }
            finally { AppDomain.Unload(domain); }
        }

        static void SetPathWithEmptyPaths()
        {
            string old = Directory.GetCurrentDirectory();
            try
            {
                new GW_Interface().SetPath(new StringBuilder(""));
                AppDomain.CurrentDomain.SetData("GW", Directory.GetCurrentDirectory());
                Directory.SetCurrentDirectory(old);
                new OW_Interface().SetPath("");
                AppDomain.CurrentDomain.SetData("OW", Directory.GetCurrentDirectory());
            }
            finally { Directory.SetCurrentDirectory(old); }
        }
    }
}
