using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DLL_UTILITY;
using Xunit;
using MU = DLL_UTILITY.Enumerazioni.MEASURE_UNIT;

namespace BackEnd.Tests
{
    public class UtilityTests
    {
        static Hashtable Tabella(string tipoVis)
        {
            Hashtable t = new Hashtable();
            t["TIPO_VIS"] = new ArrayList { tipoVis, "0", "0 % 3" };
            t["DimXTavolo"] = new ArrayList { "3700", "1", "100 % 6000" };
            t["TempoLenta"] = new ArrayList { "5", "2", "0 % 99" };
            return t;
        }

        [Fact]
        public void ParameterTable_ReadsWritesRangesAndUnits()
        {
            Hashtable t = Tabella("1");
            Assert.Equal("3700", UTILITY.GetValueFromHashParameter("DimXTavolo", t));
            Assert.Equal("-1", UTILITY.GetValueFromHashParameter("Missing", t));
            Assert.Equal(MU.POLL, UTILITY.TipoUM());
            UTILITY.SetValueToHashParameters("DimXTavolo", "3000", ref t);
            UTILITY.SetValueToHashParameters("Nuovo", "7", ref t);
            Assert.Equal(new ArrayList { "3000", "1", "100 % 6000" }, (ArrayList)t["DimXTavolo"]);
            Assert.Equal("7", UTILITY.GetValueFromHashParameter("Nuovo", t));
            Assert.Equal("100 % 6000", UTILITY.GetRangeFromHashParameter("DimXTavolo", t));
            Assert.Equal("", UTILITY.GetRangeFromHashParameter("Missing", t));
            Assert.Equal("inch", UTILITY.GetUnitFromHashParameter("DimXTavolo", t));
            Assert.Equal("sec", UTILITY.GetUnitFromHashParameter("TempoLenta", t));
            Assert.Throws<NullReferenceException>(() => UTILITY.GetValueFromHashParameter("DimXTavolo", new Hashtable()));
        }

        [Fact]
        public void Units_ConvertBetweenMillimetresAndTheInchFormats()
        {
            Assert.Equal("12.35", UTILITY.ConvDaMM(MU.MM, 12.346));
            Assert.Equal("2", UTILITY.ConvDaMM(MU.INCH, 50.8));
            Assert.Equal("1\"3/8", UTILITY.ConvDaMM(MU.FRACT_INCH, 34.925));
            Assert.Equal("10", UTILITY.ConvDaMM(MU.TAIWAN, 303.0303));
            Assert.Equal("50.8", UTILITY.ConvInMM(MU.POLLICE, "2"));
            Assert.Equal("25.4", UTILITY.ConvInMM(MU.POLL, "1\"x"));
            Assert.Equal(34.925, double.Parse(UTILITY.ConvInMM(MU.POLLICE_FRAZIONE, "1\"3/8")), 3);
            Assert.Equal(50.8, double.Parse(UTILITY.ConvInMM(MU.POLLICE_FRAZIONE, "2")), 3);
            Assert.Equal("303.03", UTILITY.ConvInMM(MU.TAIW_INCH, "10"));
            Assert.Equal("inch", UTILITY.VisUM(MU.INCH));
        }

        [Fact]
        public void Parsing_FallsBackToZero()
        {
            Assert.True(UTILITY.IsNumeric("1,5"));
            Assert.False(UTILITY.IsNumeric("1,5,6"));
            Assert.False(UTILITY.IsNumeric("x"));
            Assert.Equal(2.5, UTILITY.ConvertiInDouble("2.5"));
            Assert.Equal(0, UTILITY.ConvertiInDouble("abc"));
            Assert.Equal(42, UTILITY.ConvertiInInt32("42"));
            Assert.Equal(0, UTILITY.ConvertiInInt32("4x"));
        }

        [Fact]
        public void Greyscale_WeighsTheChannels()
        {
            Bitmap b = new Bitmap(2, 1);
            b.SetPixel(0, 0, Color.FromArgb(255, 0, 0));
            b.SetPixel(1, 0, Color.White);
            Bitmap g = UTILITY.ConvertiScalediGrigio(b);
            Assert.Equal(Color.FromArgb(127, 76, 76, 76), g.GetPixel(0, 0));
            Assert.Equal(Color.FromArgb(127, 255, 255, 255), g.GetPixel(1, 0));
        }

        [Fact]
        public void ScreenAndMillimetres_MapBothWays()
        {
            Rectangle area = new Rectangle(0, 0, 400, 300);
            PointF mm = UTILITY.mm_From_pixel(0.5, new PointF(50, 100), area, 1);
            Assert.Equal(new PointF(100, 400), mm);
            Assert.Equal(new PointF(50, 100), UTILITY.pixel_From_mm(0.5, mm, area));
            Assert.Equal(new PointF(700, 400), UTILITY.mm_From_pixel(0.5, new PointF(50, 100), area, 2));
            Assert.Equal(new PointF(700, 200), UTILITY.mm_From_pixel(0.5, new PointF(50, 100), area, 3));   // Y from the top
            Assert.Equal(new PointF(100, 200), UTILITY.mm_From_pixel(0.5, new PointF(50, 100), area, 4));
        }

        [Fact]
        public void SerialDump_WithTheDrive_ReadsTheParameters_AndWritesThemSaved()
        {
            using (new ParametriAzionamentoTests.Drive(9))
            {
                Assert.True(UTILITY.Init_Porta_SER("COM9"));
                try
                {
                    ArrayList nomi = new ArrayList(), valori = new ArrayList(), righe = new ArrayList();
                    UTILITY.Carica_parametri("3", ref nomi, ref valori, ref righe);
                    Assert.Equal(new[] { "ADDR", "DIR", "OPMODE", "VLIM" }, nomi.Cast<string>());
                    Assert.Equal(new[] { "3", "0", "1", "3000" }, valori.Cast<string>());
                    // The cold start asked at the end restarts on the saved table.
                    MessageDialogTests.Answer(f => f.DialogResult = DialogResult.Yes, f => f.Close());
                    UTILITY.Scrivi_parametri("3", new ArrayList { "VLIM", "DIR" }, new ArrayList { "2500", "1" });
                    UTILITY.Carica_parametri("3", ref nomi, ref valori, ref righe);
                    Assert.Equal(new[] { "3", "1", "1", "2500" }, valori.Cast<string>());
                }
                finally { UTILITY.Close_Porta_SER(); }
            }
        }

        [Fact]
        public void SerialDump_RunsToThePortAndReportsIt()
        {
            MessageDialogTests.Answer(f => f.Close());
            Assert.False(UTILITY.Init_Porta_SER("/dev/ttyNONE9"));
            Assert.Throws<InvalidOperationException>(() => UTILITY.Scrivi_parametri("1", new ArrayList { "KP" }, new ArrayList { "5" }));
        }
    }
}
