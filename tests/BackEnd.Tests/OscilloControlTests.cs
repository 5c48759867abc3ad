using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace BackEnd.Tests
{
    public class OscilloControlTests
    {
        static string Capture(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "osc" + Guid.NewGuid().ToString("N") + ".smp");
            File.WriteAllText(path, text);
            return path;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void LoadSampleFile_PlotsEachSeriesInItsColour_OnOneOrSeveralYAxes()
        {
            string path = Capture("# capture\nTIME;POS0:4;IN0:2\n0;10.5;258\n2;10.75;1\n");
            var osc = new OscilloControl.OscilloControl();
            osc.CurveColor = new[] { Color.Red, Color.Green };
            osc.FillColors = new[] { Color.FromArgb(20, 255, 0, 0) };
            osc.UseMultipleYAxis = true;
            osc.SetDefaultValues();
            osc.LoadSampleFile(path);

            GraphPane pane = Find<ZedGraphControl>(osc, "zg_Grafico").GraphPane;
            Assert.Equal(path, osc.GetCurrentSampleFileName());
            Assert.Equal(2, pane.CurveList.Count);
            Assert.Equal("IN0", pane.CurveList[1].Label.Text);
            Assert.Equal(Color.Green, pane.CurveList[1].Color);
            Assert.Equal(Color.FromArgb(20, 255, 0, 0), ((LineItem)pane.CurveList[1]).Line.Fill.Color);
            Assert.Equal(10.75, pane.CurveList[0].Points[1].Y);
            Assert.Equal(2, pane.CurveList[1].Points[1].X);
            Assert.Equal(2, pane.YAxisList.Count);
            Assert.Equal(1, pane.CurveList[1].YAxisIndex);

            osc.UseMultipleYAxis = false;
            Assert.Equal(1, pane.YAxisList.Count);
            Assert.Equal(0, pane.CurveList[1].YAxisIndex);
        }

        [Fact]
        public void LoadSampleFile_RejectsALineWithMissingValues_AndKeepsThePreviousCapture()
        {
            var osc = new OscilloControl.OscilloControl();
            string good = Capture("TIME;POS0:4\n0;1\n");
            osc.LoadSampleFile(good);
            Assert.Throws<FormatException>(() => osc.LoadSampleFile(Capture("TIME;POS0:4;POS1:4\n0;1\n")));
            Assert.Equal(good, osc.GetCurrentSampleFileName());
        }

        [Fact]
        public void GroupBytes_SplitsASeriesIntoNamedScaledByteRanges()
        {
            var host = new Form();
            var osc = new OscilloControl.OscilloControl { Dock = DockStyle.Fill };
            host.Controls.Add(osc);
            host.Show();
            osc.LoadSampleFile(Capture("TIME;POS0:4;IN0:2\n0;10.5;258\n2;10.75;1\n"));

            var timer = new Timer { Interval = 100 };
            bool filled = false;
            timer.Tick += (s, e) =>
            {
                Form dlg = null;
                foreach (Form f in Application.OpenForms) if (f is OscilloControl.SceltaBytes) dlg = f;
                if (dlg == null || !dlg.Visible) return;
                if (filled) { dlg.Close(); return; } // OK did not close it: end the test instead of hanging
                filled = true;
                Find<ListBox>(dlg, "lst_Id").SelectedIndex = 1;
                Find<RadioButton>(dlg, "btn_SeparatedBytes").Checked = true;
                Find<CheckBox>(dlg, "btn_Check1").Checked = true;
                Find<TextBox>(dlg, "txt_Nome1").Text = "low";
                Find<TextBox>(dlg, "txt_StartByte1").Text = "0";
                Find<TextBox>(dlg, "txt_EndByte1").Text = "0";
                Find<TextBox>(dlg, "txt_Ratio1").Text = "0.5";
                Find<CheckBox>(dlg, "btn_Check2").Checked = true;
                Find<TextBox>(dlg, "txt_Nome2").Text = "high";
                Find<TextBox>(dlg, "txt_StartByte2").Text = "1";
                Find<TextBox>(dlg, "txt_EndByte2").Text = "1";
                Find<Button>(dlg, "btn_Ok").PerformClick();
            };
            timer.Start();
            Find<Button>(osc, "btn_Bytes").PerformClick();
            timer.Dispose();

            GraphPane pane = Find<ZedGraphControl>(osc, "zg_Grafico").GraphPane;
            host.Close();
            Assert.Equal(3, pane.CurveList.Count);
            Assert.Equal("POS0", pane.CurveList[0].Label.Text);
            Assert.Equal("low", pane.CurveList[1].Label.Text);
            Assert.Equal(1.0, pane.CurveList[1].Points[0].Y);
            Assert.Equal("high", pane.CurveList[2].Label.Text);
            Assert.Equal(1.0, pane.CurveList[2].Points[0].Y);
            Assert.Equal(0.0, pane.CurveList[2].Points[1].Y);
        }

        [Fact]
        public void SceltaBytes_Ok_RefusesARangePastTheSeriesBytes_AndReversedRanges()
        {
            var dlg = new OscilloControl.SceltaBytes();
            dlg.in_sontSeries[0].NumID = "IN0";
            dlg.in_sontSeries[0].totBytes = 2;
            dlg.Show();
            Find<RadioButton>(dlg, "btn_SeparatedBytes").Checked = true;
            Find<CheckBox>(dlg, "btn_Check1").Checked = true;
            TextBox start = Find<TextBox>(dlg, "txt_StartByte1"), end = Find<TextBox>(dlg, "txt_EndByte1");
            Button ok = Find<Button>(dlg, "btn_Ok");

            start.Text = "0"; end.Text = "3";
            ok.PerformClick();
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            start.Text = "1"; end.Text = "0";
            ok.PerformClick();
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            start.Text = "0.5"; end.Text = "1";   // not a whole byte index: refused like any bad range
            ok.PerformClick();
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            start.Text = "0"; end.Text = "1";
            ok.PerformClick();
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.True(dlg.exitOk);
            Assert.True(dlg.out_itemDetails[0].SubBytes);
            Assert.Equal("IN0", dlg.out_itemDetails[0].Title);
            Assert.Equal("1", dlg.out_itemDetails[0].EndByte1);
            dlg.Dispose();
        }
    }
}
