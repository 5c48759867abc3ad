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
                { "QuadranteVis", V("1") }, { "modiLavoro", V("0") }, { "saveFileThick", V("1") }, { "maxDeltaZ", V("0.1") },
                { "dxfUnitInch", V("0") }, { "dxfTipoTaglio", V("0") }, { "dxfUseBlank", V("0") }, { "dxfTrimL", V("0") },
                { "dxfTrimR", V("0") }, { "dxfTrimT", V("0") }, { "dxfTrimB", V("0") } };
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
            main.CaricaDatiTaglio(2, opt);
            main.InsertTaglio("Y50", 2, true);
            Assert.Equal(0, main.SaveSchemaDL(dir + "\\C.opt", 2));
            Assert.Equal("[P1H1R2710R1388t3X7D0G0Y3E8G0Y1F4G0]", File.ReadAllText(dir + "\\C.opt").TrimEnd());
        }
        static string Cuts(Main main)
        {
            string s = "";
            for (int i = 0; i < main.GetNumTagli(); i++) s += (i > 0 ? " " : "") + main.GetTaglioStr(i);
            return s;
        }

        [Fact]
        public void SheetGeometry_UsedAndRemainingSizes_AndACutThatLeavesTheSheet()
        {
            string dir = NewFolder(), opt = dir + "\\M.opt";
            File.WriteAllText(opt, "[P1H1R2710R2710M3X12CY3E8]"); // three 30 mm strips, each cut at Y100
            var main = new Main(Cfg(dir));
            using (var bmp = new Bitmap(300, 300))
            using (Graphics g = Graphics.FromImage(bmp))
                main.Anteprima(1, opt, g);
            var q = new QuoteT();
            main.GetDimTagli(2, ref q);
            Assert.Equal(new double[] { 90, 100 }, new[] { q.d_Usate[0], q.d_Usate[1] });
            Assert.Equal(new double[] { 910, 900 }, new[] { q.d_Rimanenti[0], q.d_Rimanenti[1] });
            Assert.Equal(30, main.getPrimitivo(2, 0));
            main.SetSheetDimension(50, 600);
            Assert.Equal((int)err_CheckDati.ERR_TAGLIO_ESCE, main.gestioneErrori());
            main.SetSheetDimension(800, 600);
            main.SetSbordature(10, 5);
            Assert.Equal(0, main.gestioneErrori());
            Assert.Equal(new double[] { 800, 600, 10, 5 }, new[] { main.GetDatiTaglio().d_XPrim, main.GetDatiTaglio().d_YPrim, main.GetDatiTaglio().d_SbordX, main.GetDatiTaglio().d_SbordY });
        }

        [Fact]
        public void ShapeLists_NameTheShapesAndCountThePieces()
        {
            string dir = NewFolder(), opt = dir + "\\S.opt";
            File.WriteAllText(dir + "\\R.dat", Rect200x100);
            File.WriteAllText(opt, "[P1H1R2710R2710X7D0Y3E8S<n=R>Y3E8S<n=R>]");
            var main = new Main(Cfg(dir));
            Assert.Equal(new object[] { "R" }, main.ElencaSagome(opt).ToArray());
            main.CaricaDatiTaglio(1, opt);
            Assert.Equal(new object[] { "R.dat" }, main.ElencaSagome(main.GetDatiTaglio()).ToArray());
            var pieces = new BlankListT();
            var d = new DatiTaglioT();
            main.ElencaPezzi(1, opt, ref pieces, ref d);
            Assert.Equal(1, pieces.typesCnt);
            Assert.Equal(new double[] { 200, 100, 2 }, new[] { pieces.Pezzi[0].dx, pieces.Pezzi[0].dy, pieces.Pezzi[0].qty });
        }

        [Fact]
        public void ScrapAndGrindingOperations_RewriteTheCuts()
        {
            string dir = NewFolder(), m = dir + "\\M.opt", u = dir + "\\U.opt";
            File.WriteAllText(m, "[P1H1R2710R2710M3X12CY3E8]");
            File.WriteAllText(u, "[P1H1R2710R2710X3E8Y1770X3E8Y1770]"); // two X100 strips with the same Y600 and 400 mm of scrap above
            var main = new Main(Cfg(dir));
            main.CaricaDatiTaglio(1, m);
            Assert.True(main.EsplodiMoltiplicatore(m, 1));
            Assert.Equal("X30 Y100 X30 Y100 X30 Y100", Cuts(main));
            main.CaricaDatiTaglio(1, m);
            Assert.Equal(5, main.FillScraps(2, 100, 100, 5, ""));
            Assert.Equal("M3 X30 Y100 X100 M5 Y100", Cuts(main));
            Assert.True(main.GestioneMolature(m, false, 1, 0, "3", 0, "0"));
            Assert.Equal("M3 X30 Y100 /3 X100 M5 Y100 /3", Cuts(main));
            Assert.Equal(0, main.ModifyTaglio("/12", 3, true)); // the grinding made 12 mm thick
            Assert.Equal("/12", main.GetTaglioStr(3));
            main.UnisciSfridi(u, false, 1);
            Assert.Equal("X200 Y600 Z100 W600 Z100 W600", Cuts(main));
            Assert.True(main.isModified());
            main.CaricaDatiTaglio(1, u);
            main.RielaboraCuttingScheme(1);
            Assert.StartsWith("X800 X100 Y600", Cuts(main));
        }

        [Fact]
        public void FillScraps_WithThousandsOfSmallPieces_StillPaintsPromptly()
        {
            string dir = NewFolder(), opt = dir + "\\F.opt";
            File.WriteAllText(opt, "[P1H1R7D64R57E4t4X2710Y1770Y1770X2710Y2EE0X1F40Y1770]"); // the run folder's plan
            var main = new Main(Cfg(dir));
            main.CaricaDatiTaglio(1, opt);
            Assert.Equal(5000, main.FillScraps(0, 10, 10, 5000, "")); // Modify > Fill scraps, 10 x 10 mm
            var t = System.Diagnostics.Stopwatch.StartNew();
            using (var bmp = new Bitmap(830, 560))
            using (Graphics g = Graphics.FromImage(bmp))
                Assert.Equal(0, main.Anteprima(g));
            // the sheet behind the result box: two fonts per size per piece held the UI thread for minutes
            Assert.True(t.ElapsedMilliseconds < 5000, t.ElapsedMilliseconds + " ms");
        }

        [Fact]
        public void PrgImport_ListsTheShapes_AndWritesThePlan()
        {
            string dir = NewFolder(), prg = dir + "\\P.prg";
            using (var w = new BinaryWriter(File.Create(Path.Combine(dir, "P.prg"))))
            {
                w.Write((short)16976); w.Write((short)256); w.Write(0f); w.Write(0); w.Write(0); w.Write(new byte[48]);
                w.Write(1000f); w.Write(500f); w.Write(0f); w.Write(0f); w.Write(0f); w.Write(0f); w.Write(0f); w.Write(4f); // sheet, trims, thickness
                w.Write((short)0); w.Write((short)0); w.Write((short)2); w.Write((short)0); w.Write((short)1); w.Write((short)0); // 2 cuts, 1 shape
                w.Write((byte)0); w.Write((byte)0); w.Write(400f);                                             // X400
                w.Write((byte)'*'); w.Write((byte)0); w.Write((short)0); w.Write((short)0);                     // shape 0
                w.Write(new byte[] { (byte)'R', 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            }
            var main = new Main(Cfg(dir));
            Assert.Equal(new object[] { "R" }, main.ElencaSagomePrg(prg).ToArray());
            Assert.Equal(0, main.ConvertiPRG(prg, dir + "\\P.opt"));
            Assert.Equal("[P1H1R2710R1388t4XFA0G0S<n=R>]", File.ReadAllText(Path.Combine(dir, "P.opt")));
            File.WriteAllBytes(Path.Combine(dir, "bad.prg"), new byte[] { 1, 2, 3, 4 });
            Assert.Equal(2, main.ConvertiPRG(dir + "\\bad.prg", dir + "\\bad.opt"));
        }

        [Fact]
        public void DatToDxf_ThenDxfToDat_GiveTheShapeBack()
        {
            string dir = NewFolder();
            File.WriteAllText(dir + "\\R.dat", Rect200x100);
            Assert.Equal(0, new DatToDxf().datDxfConv(dir + "\\R.dat", dir + "\\R.dxf", true));
            var dxf = new DxfToDat(Cfg(dir));
            Sagoma.shape_t shape = dxf.dxfDatConv(dir + "\\R.dxf");
            dxf.impostaSagoma(ref shape, 0, 0, 0, 0, 0);
            Assert.Equal(new double[] { 200, 100, 4 }, new double[] { shape.d_XPrim, shape.d_YPrim, shape.n_NumEnti });
            Directory.CreateDirectory(Path.Combine(dir, "out"));
            Assert.Equal(0, dxf.saveSagAsc(shape, dir + "\\out"));
            Assert.StartsWith("200.0 100.0", File.ReadAllText(Path.Combine(dir, "out", "R.DAT")));
            // a zero-length entity in a shape is dropped, and the shape still loads
            File.WriteAllText(dir + "\\Z.dat", Rect200x100.Replace("1 4 0", "1 5 0").Replace("0 100 0 200 200\r\n", "0 100 0 200 200\r\n100 100 0 200 200\r\n"));
            Assert.Equal(0, new DatToDxf().datDxfConv(dir + "\\Z.dat", dir + "\\Z.dxf", true));
            Assert.Equal(4, dxf.dxfDatConv(dir + "\\Z.dxf").n_NumEnti);
        }

        [Fact]
        public void FractionalInches_AWholeOrDecimalNumber_IsReadAsInches()
        {
            Assert.Equal(76.2, Utilita.ConvertiInDouble(Utilita.ConvInMM(MEASURE_UNIT.POLL_FRAZ, "3")), 3);
            Assert.Equal(38.1, Utilita.ConvertiInDouble(Utilita.ConvInMM(MEASURE_UNIT.POLL_FRAZ, "1.5")), 3);
        }

        [Fact]
        public void FindCoords_FindsThePieceUnderThePoint()
        {
            string dir = NewFolder(), opt = dir + "\\S.opt";
            File.WriteAllText(dir + "\\R.dat", Rect200x100);
            File.WriteAllText(opt, "[P1H1R2710R2710X7D0Y3E8S<n=R>Y3E8S<n=R>]");
            var main = new Main(Cfg(dir));
            main.CaricaDatiTaglio(1, opt);
            var piece = new pieceClicked { xToSearch = 100, yToSearch = 150 };
            new FindCoords(main).WhatPieceClick(ref piece);
            Assert.True(piece.Found);
            Assert.Equal(new double[] { 3, 0, 200, 100, 200 }, new double[] { piece.index, piece.xBottom, piece.xTop, piece.yLeft, piece.yRight });
        }

        [Fact]
        public void Styling_ColoursBackgroundAndCoordinates()
        {
            string dir = NewFolder(), opt = dir + "\\A.opt";
            File.WriteAllText(opt, Plan);
            var main = new Main(Cfg(dir));
            main.CaricaDatiTaglio(1, opt);
            main.SetColoreTagliXY(Color.Lime);
            main.SetBlackBackground(true);
            using (var bmp = new Bitmap(300, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Assert.Equal(0, main.Anteprima(g));
                Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(150, 20).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(75, 20).ToArgb());
            }
            PointF onForm = main.coordsConvDLL2Form(new PointF(300, 100), false);
            Assert.Equal(new PointF(300, 100), main.coordsConvForm2DLL(Point.Round(onForm)));
        }
    }
}
