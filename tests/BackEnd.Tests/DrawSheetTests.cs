using System;
using System.Collections;
using System.Drawing;
using System.IO;
using DLL_DrawSheet;
using DLL_DrawSheet.Strutture;
using Xunit;

namespace BackEnd.Tests
{
    // Plans and shapes are written by the tests into a temp folder; paths are joined with '\\' as the program does
    // (MONO_IOMAP=all maps them).
    public class DrawSheetTests
    {
        // Block 1: 1000 x 1000 sheet, 3 mm thick, X500 then Y200. Block 2: 1000 x 500, X200 Y100.
        internal const string Plan = "[P1H1R2710R2710t3X1388Y7D0]\r\n[P2H2R2710R1388X7D0Y3E8]\r\n";
        // A 200 x 100 rectangle, one closed profile of four lines ("y1 y2 0 x1 x2").
        internal const string Rect200x100 = "200.0 100.0\r\n1\r\n1 4 0\r\n" + Pad29 +
            "0 0 0 0 200\r\n0 100 0 200 200\r\n100 100 0 200 0\r\n100 0 0 0 0\r\n999999 999999 999999 999999 999999\r\n";
        const string Pad29 = "0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n" +
            "0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n" +
            "0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n0 0 0\r\n";

        internal static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ds" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static ArrayList V(string v) { return new ArrayList { v }; }

        // The configuration hashtable as Global builds it from the database: one ArrayList of strings per key.
        internal static Hashtable Cfg(string dir)
        {
            return new Hashtable { { "pathDat", V(dir + "\\") }, { "TIPO_VIS", V("0") }, { "optNFmt", V("") }, { "MaxNumIdent", V("-1") },
                { "MaxNumPrimitivi", V("-1") }, { "QuotaMassima", V("6000") }, { "QuotaMinima", V("5") }, { "ViewOption", V("5") },
                { "QuadranteVis", V("1") }, { "modiLavoro", V("0") }, { "saveFileThick", V("1") } };
        }

        [Fact]
        public void LoadPlan_ReadsEachBlock()
        {
            string dir = NewFolder(), opt = dir + "\\A.opt";
            File.WriteAllText(opt, Plan);
            var main = new Main(Cfg(dir));
            Assert.True(main.checkOPT(opt));
            DatiTaglioT d = main.GetDatiTaglio(opt);
            Assert.Equal(new double[] { 1000, 1000, 3, 2, 2 }, new double[] { d.d_XPrim, d.d_YPrim, d.d_Thick, d.n_NumTagli, d.n_NumeroBlocchi });
            Assert.Equal(500, main.GetDatiTaglioBlocco(opt, 2).d_YPrim);
            Assert.True(main.CaricaDatiTaglio(2, opt));
            Assert.Equal("X200 Y100", main.GetTaglioStr(0) + " " + main.GetTaglioStr(1));
            Assert.False(main.CaricaDatiTaglio(1, dir + "\\missing.opt"));
        }

        [Fact]
        public void Draw_PreviewAndPrintTheCutLines()
        {
            string dir = NewFolder(), opt = dir + "\\A.opt";
            File.WriteAllText(opt, Plan);
            var main = new Main(Cfg(dir));
            using (var bmp = new Bitmap(300, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Assert.Equal(0, main.Anteprima(1, opt, g));
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(150, 20).ToArgb()); // the X500 cut, in the XY cut colour
            }
            var print = new Main(new dataForDrawT { PathDat = dir + "\\", TipoVis = MEASURE_UNIT.MM, quotaMax = 6000, QuadranteVis = 1, FormatoNOpt = "" });
            using (var bmp = new Bitmap(300, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Assert.Equal(0, print.Stampa(1, opt, g, new Rectangle(0, 0, 300, 300)));
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(150, 20).ToArgb());
            }
        }

        [Fact]
        public void EditCuts_ThenSave()
        {
            string dir = NewFolder(), opt = dir + "\\A.opt";
            File.WriteAllText(opt, Plan);
            var main = new Main(Cfg(dir));
            main.CaricaDatiTaglio(1, opt);
            Assert.Equal(0, main.InsertTaglio("y100", 2, true));
            Assert.Equal(0, main.ModifyTaglio("X400", 0, true));
            Assert.Equal(0, main.RemoveTagli(1, 1, true));
            Assert.Equal(2, main.GetNumTagli());
            Assert.Equal("X400 Y100", main.GetTaglioStr(0) + " " + main.GetTaglioStr(1));
            Assert.True(main.isModified());
            Assert.Equal(0, main.SaveSchema(dir + "\\B.opt"));
            Assert.StartsWith("[P1H1R2710R2710t3XFA0G0Y3E8G0]\r\n[P2H2R2710R1388X7D0Y3E8]", File.ReadAllText(dir + "\\B.opt"));
        }
    }
}
