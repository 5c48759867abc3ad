using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DLL_GLOBAL;
using VALLEREL;
using Xunit;
using MD = BackEnd.Tests.MessageDialogTests;

namespace BackEnd.Tests
{
    // OWOptim on a Global session (GlobalSession of GlobalTests), its program folder a temp dir holding the shipped OptyData.
    [Collection("Forms")]
    public class OWOptimTests : IClassFixture<GlobalSession>
    {
        readonly Global G;
        readonly string dir, opt, dat;

        public OWOptimTests(GlobalSession session)
        {
            G = session.G;
            dir = Path.Combine(Path.GetTempPath(), "owo" + Guid.NewGuid().ToString("N"));
            CopyDir(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OptyData"), Path.Combine(dir, "OptyData"));
            opt = Path.Combine(dir, "opt"); dat = Path.Combine(dir, "dat");
            Directory.CreateDirectory(opt); Directory.CreateDirectory(dat);
            ((ArrayList)G.CFGParameters["pathOpt"])[0] = opt;
            ((ArrayList)G.CFGParameters["pathDat"])[0] = dat;
            G.AbilitaFunzPriteno = false;
            G.AbilitaGestMag = false;
        }

        static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
        }

        string Data(string name) { return Path.Combine(dir, "OptyData", "DATA", name); }
        XmlDocument Saved(string name) { var d = new XmlDocument(); d.Load(Data(name)); return d; }

        OWOptim Open()
        {
            var f = new OWOptim(dir, opt, G);
            f.Show();
            Application.DoEvents();
            return f;
        }

        static T Ctl<T>(OWOptim f, string name)
        {
            return (T)typeof(OWOptim).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);
        }
        static void Set(OWOptim f, string name, string text) { Ctl<Control>(f, name).Text = text; }
        static object Call(OWOptim f, string method, params object[] args)
        {
            return typeof(OWOptim).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }
        static void Click(OWOptim f, string name)
        {
            object c = Ctl<object>(f, name);
            if (c is ToolStripItem) Assert.True(((ToolStripItem)c).Enabled, name + " enabled"); else Assert.True(((Control)c).Enabled, name + " enabled");
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((Button)c).PerformClick();
            Application.DoEvents();
        }
        static void ClickNode(OWOptim f, TreeNode n)
        {
            Call(f, "tW_Prev_NodeMouseClick", f, new TreeNodeMouseClickEventArgs(n, MouseButtons.Left, 1, 0, 0));
        }
        static TreeView Tree(OWOptim f) { return Ctl<TreeView>(f, "tW_Prev"); }
        static void Enter(OWOptim f, string textBox) { Call(f, "Details_KeyDown", Ctl<TextBox>(f, textBox), new KeyEventArgs(Keys.Return)); }

        void AddMaterial(OWOptim f, string name, bool veined = false)
        {
            Click(f, "tsb_Stock");
            Click(f, "tsb_NewNode");
            Set(f, "txt_NumCavalletto", "1");
            Ctl<ComboBox>(f, "cb_MaterialType").SelectedIndex = 0;
            foreach (var t in new[] { "txt_RifilX1", "txt_RifilX2", "txt_RifilY1", "txt_RifilY2" }) Set(f, t, "15");
            Set(f, "txt_MaxTravX", "3000"); Set(f, "txt_MaxTravY", "2000"); Set(f, "txt_MinDistance", "20");
            Ctl<CheckBox>(f, "cb_VetroVenato").Checked = veined;
            Set(f, "txt_MaterialName", name);
            Click(f, "btn_Ok1");
        }

        void AddSheet(OWOptim f, int material, string x, string y, string qty)
        {
            Click(f, "tsb_Stock");
            ClickNode(f, Tree(f).Nodes[material]);
            Click(f, "tsb_NewSubNode");
            Set(f, "txt_DimX_Sheet", x); Set(f, "txt_DimY_Sheet", y); Set(f, "txt_Qty_Sheet", qty);
            Click(f, "tsb_Confirm");
        }

        void AddOrder(OWOptim f, string descr)
        {
            Click(f, "tsb_CuttingOrders");
            Click(f, "tsb_NewNode");
            Set(f, "txt_Descr_Order", descr);
            Click(f, "tsb_Confirm");
        }

        void AddPiece(OWOptim f, int order, string x, string y, string qty, string shape)
        {
            ClickNode(f, Tree(f).Nodes[order]);
            Click(f, "tsb_NewSubNode");
            Set(f, "txt_XDim_Piece", x); Set(f, "txt_YDim_Piece", y); Set(f, "txt_Quantity_Piece", qty);
            Set(f, "txt_ShapeName_Piece", shape); Set(f, "txt_Descr_Piece", "door"); Set(f, "txt_Customer_Piece", "R7");
            Click(f, "btn_Ok2");
        }

        // A material with one 3210 x 2250 sheet (5 in stock) and an order of two 1000 x 500 pieces.
        OWOptim OpenWithOrder()
        {
            var f = Open();
            AddMaterial(f, "FLOAT4");
            AddSheet(f, 0, "3210", "2250", "5");
            AddOrder(f, "ORD1");
            AddPiece(f, 0, "1000", "500", "2", "");
            return f;
        }

        [Fact]
        public void Open_StartsOnEmptyStockAndOrders_InTheStockView()
        {
            using (var f = Open())
            {
                Assert.Equal("RootStock", Ctl<XmlDocument>(f, "XMLStock").DocumentElement.Name);
                Assert.Equal("RootOrders", Ctl<XmlDocument>(f, "XMLOrders").DocumentElement.Name);
                // no material yet: the cutting-orders view falls back to the stock view
                Assert.Equal(0, Ctl<int>(f, "typeView"));
                Assert.True(Ctl<Panel>(f, "p_DetailMateriale").Visible);
                Assert.Equal(6, Ctl<ComboBox>(f, "cb_CutLevel").Items.Count);
            }
        }

        [Fact]
        public void Open_FitsTheScreen_WithTheWholeToolbarAndTheResultPanelOnIt()
        {
            using (var f = Open())
            {
                Size screen = Screen.PrimaryScreen.Bounds.Size; // no window manager: the user cannot resize it
                Assert.True(f.Width <= screen.Width && f.Height <= screen.Height, f.Size.ToString());
                var bar = Ctl<ToolStrip>(f, "ts_right");
                foreach (ToolStripItem it in bar.Items) Assert.True(it.Placement == ToolStripItemPlacement.Main && it.Bounds.Right <= bar.Width, it.Name);
                var result = Ctl<Panel>(f, "p_Basso");
                Assert.True(f.ClientRectangle.Contains(f.RectangleToClient(result.RectangleToScreen(result.ClientRectangle))));
            }
        }

        [Fact]
        public void StockView_NewMaterial_IsSavedInTenthsOfMm_AndShownInTheTree()
        {
            using (var f = Open())
            {
                AddMaterial(f, "FLOAT4");
                XmlNode m = Saved("STOCK.XML").SelectSingleNode("//Material[1]");
                Assert.Equal("FLOAT4", m["MaterialName"].InnerText);
                Assert.Equal("150", m["RifilX1"].InnerText);
                Assert.Equal("30000", m["MaxTravX"].InnerText);
                Assert.Equal("2", m["VetroVenato"].InnerText);
                Assert.Equal("FLOAT4", Tree(f).Nodes[0].Text);
            }
        }

        [Fact]
        public void AmpersandInAMaterialName_AndInAPieceDescription_IsSavedAsText()
        {
            using (var f = Open())
            {
                AddMaterial(f, "R&D");
                Assert.Equal("R&D", Saved("STOCK.XML").SelectSingleNode("//Material[1]/MaterialName").InnerText);
                ClickNode(f, Tree(f).Nodes[0]);
                Assert.Equal("R&D", Ctl<TextBox>(f, "txt_MaterialName").Text);
                AddOrder(f, "ORD1");
                ClickNode(f, Tree(f).Nodes[0]);
                Click(f, "tsb_NewSubNode");
                Set(f, "txt_XDim_Piece", "1000"); Set(f, "txt_YDim_Piece", "500"); Set(f, "txt_Quantity_Piece", "1");
                Set(f, "txt_Descr_Piece", "door & frame");
                Click(f, "btn_Ok2");
                Assert.Equal("door & frame", Saved("ORDERS.XML").SelectSingleNode("//Piece[1]/Descr").InnerText);
            }
        }

        [Fact]
        public void EditMaterial_RewritesTheTrims_KeepsTheName()
        {
            using (var f = Open())
            {
                AddMaterial(f, "FLOAT4");
                ClickNode(f, Tree(f).Nodes[0]);
                Assert.Equal("15", Ctl<TextBox>(f, "txt_RifilX1").Text);
                Set(f, "txt_RifilX1", "22");
                Click(f, "btn_Ok1");
                XmlDocument d = Saved("STOCK.XML");
                Assert.Single(d.SelectNodes("//Material").Cast<XmlNode>());
                Assert.Equal("220", d.SelectSingleNode("//Material[1]/RifilX1").InnerText);
                Assert.Equal("FLOAT4", d.SelectSingleNode("//Material[1]/MaterialName").InnerText);
            }
        }

        [Fact]
        public void NewAndEditSheet_UnderTheMaterial()
        {
            using (var f = Open())
            {
                AddMaterial(f, "FLOAT4");
                AddSheet(f, 0, "3210", "2250", "5");
                AddSheet(f, 0, "2000", "1000", "2");
                XmlNode s2 = Saved("STOCK.XML").SelectSingleNode("//Material[1]/Sheets/Sheet[2]");
                Assert.Equal("2", s2["Id"].InnerText);
                Assert.Equal("20000", s2["DimX"].InnerText);

                ClickNode(f, Tree(f).Nodes[0].Nodes[0]);
                Set(f, "txt_Qty_Sheet", "4");
                Click(f, "tsb_Confirm");
                XmlDocument d = Saved("STOCK.XML");
                Assert.Equal(2, d.SelectNodes("//Sheet").Count);
                Assert.Equal("4", d.SelectSingleNode("//Sheet[1]/Qty").InnerText);
                Assert.Equal("32100", d.SelectSingleNode("//Sheet[1]/DimX").InnerText);
            }
        }

        [Fact]
        public void OrdersView_ListsTheStockMaterials()
        {
            using (var f = Open())
            {
                AddMaterial(f, "FLOAT4");
                AddMaterial(f, "LAMI33");
                Click(f, "tsb_CuttingOrders");
                Assert.Equal(1, Ctl<int>(f, "typeView"));
                Assert.Equal(new[] { "FLOAT4", "LAMI33" }, Ctl<ComboBox>(f, "cb_MaterialType_Order").Items.Cast<string>());
                Assert.True(Ctl<Panel>(f, "p_DetailOrder").Visible);
            }
        }

        [Fact]
        public void NewAndEditOrder_KeepsItsPieces()
        {
            using (var f = OpenWithOrder())
            {
                XmlNode o = Saved("ORDERS.XML").SelectSingleNode("//Order[1]");
                Assert.Equal("ORD1", o["Description"].InnerText);
                Assert.Equal("0", o["Material"].InnerText);
                Assert.Equal("To be worked", o["Status"].InnerText);

                ClickNode(f, Tree(f).Nodes[0]);
                Set(f, "txt_Descr_Order", "ORD2");
                Click(f, "tsb_Confirm");
                XmlDocument d = Saved("ORDERS.XML");
                Assert.Single(d.SelectNodes("//Orders/Order").Cast<XmlNode>());
                Assert.Equal("ORD2", d.SelectSingleNode("//Order[1]/Description").InnerText);
                Assert.Single(d.SelectNodes("//Order[1]/Pieces/Piece").Cast<XmlNode>());
            }
        }

        [Fact]
        public void EditOrder_ToAMaterialOfOtherVeining_IsRefused()
        {
            using (var f = Open())
            {
                AddMaterial(f, "VEINED", true);
                AddMaterial(f, "FLOAT4");
                AddOrder(f, "ORD1");
                AddPiece(f, 0, "1000", "500", "1", "");
                Assert.Equal("0", Saved("ORDERS.XML").SelectSingleNode("//Piece[1]/Rotation").InnerText);   // veined: no rotation

                ClickNode(f, Tree(f).Nodes[0]);
                Set(f, "txt_Descr_Order", "ORD2");
                Ctl<ComboBox>(f, "cb_MaterialType_Order").SelectedIndex = 1;
                string box = null;
                MD.Answer(b => { box = b.GetType().Name; b.Close(); });
                Click(f, "tsb_Confirm");
                Assert.Equal("MessageBoxZALREVIA", box);
                Assert.Equal(0, Ctl<ComboBox>(f, "cb_MaterialType_Order").SelectedIndex);
                Assert.Equal("ORD1", Saved("ORDERS.XML").SelectSingleNode("//Orders/Order[1]/Description").InnerText);
            }
        }

        [Fact]
        public void NewAndEditPiece_DescrIsAlsoCustomer_CustomerBoxIsRack()
        {
            File.WriteAllText(Path.Combine(dat, "7.dat"), "");
            G.AbilitaFunzPriteno = true;   // the shape also goes through the shape library's .dat -> .SAG conversion
            using (var f = OpenWithOrder())
            {
                AddPiece(f, 0, "800", "600", "3", "7");
                XmlNode p = Saved("ORDERS.XML").SelectSingleNode("//Order[1]/Pieces/Piece[2]");
                Assert.Equal(new[] { "4", "2", "8000", "6000", "3", "7", "door", "door", "R7" },
                    new[] { "NODETYPE", "Id", "DimX", "DimY", "Qty", "ShapeName", "Descr", "Customer", "Rack" }.Select(n => p[n].InnerText));

                ClickNode(f, Tree(f).Nodes[0].Nodes[1]);
                Set(f, "txt_Quantity_Piece", "9");
                Click(f, "btn_Ok2");
                XmlDocument d = Saved("ORDERS.XML");
                Assert.Equal(2, d.SelectNodes("//Piece").Count);
                Assert.Equal("9", d.SelectSingleNode("//Piece[2]/Qty").InnerText);
            }
        }

        [Fact]
        public void Piece_WithAMissingShape_IsRefusedAtConfirm()
        {
            using (var f = OpenWithOrder())
            {
                ClickNode(f, Tree(f).Nodes[0]);
                Click(f, "tsb_NewSubNode");
                Set(f, "txt_XDim_Piece", "800"); Set(f, "txt_YDim_Piece", "600"); Set(f, "txt_Quantity_Piece", "1");
                Set(f, "txt_ShapeName_Piece", "99");
                string box = null;
                MD.Answer(b => { box = b.GetType().Name; b.Close(); });
                Click(f, "btn_Ok2");
                Assert.Equal("MessageBoxZALREVIA", box);
                Assert.Single(Saved("ORDERS.XML").SelectNodes("//Piece").Cast<XmlNode>());
            }
        }

        [Fact]
        public void ShapeShortcuts_StarName_s_AndP()
        {
            File.WriteAllText(Path.Combine(dat, "abc.dat"), "");
            using (var f = OpenWithOrder())
            {
                ClickNode(f, Tree(f).Nodes[0]);
                Click(f, "tsb_NewSubNode");
                Set(f, "txt_XDim_Piece", "800"); Set(f, "txt_YDim_Piece", "600"); Set(f, "txt_Quantity_Piece", "1");

                // "s": the shape picker of pathDat opens; closing it leaves no name
                Set(f, "txt_ShapeName_Piece", "s");
                string picker = null;
                MD.Answer(d => { picker = d.GetType().Name; d.Close(); });
                Enter(f, "txt_ShapeName_Piece");
                Assert.Equal("PreviewDat", picker);
                Assert.Equal("", Ctl<TextBox>(f, "txt_ShapeName_Piece").Text);

                // "p"/"P<n>" without Priteno: the parametric popup of Global (BeldevanUtil) saves nothing here
                Set(f, "txt_ShapeName_Piece", "P12");
                Enter(f, "txt_ShapeName_Piece");
                Assert.Equal("P12", Ctl<TextBox>(f, "txt_ShapeName_Piece").Text);

                // "*name": taken as typed (lower case) and the piece confirmed at once
                Set(f, "txt_ShapeName_Piece", "*ABC");
                Enter(f, "txt_ShapeName_Piece");
                Assert.Equal("abc", Saved("ORDERS.XML").SelectSingleNode("//Piece[2]/ShapeName").InnerText);
            }
        }

        [Fact]
        public void DeleteCheckedNodes_AfterYes()
        {
            using (var f = OpenWithOrder())
            {
                AddPiece(f, 0, "700", "400", "1", "");
                Tree(f).Nodes[0].Nodes[0].Checked = true;
                MD.Answer(b => MD.Click(b, "btnYes"));
                Click(f, "tsb_Delete");
                XmlDocument d = Saved("ORDERS.XML");
                Assert.Single(d.SelectNodes("//Piece").Cast<XmlNode>());
                Assert.Equal("7000", d.SelectSingleNode("//Piece[1]/DimX").InnerText);
            }
        }

        void Setup(OWOptim f)
        {
            Tree(f).Nodes[0].Checked = true;   // the order and its pieces
            ClickNode(f, Tree(f).Nodes[0]);
            Click(f, "tsb_Optimize");
        }

        [Fact]
        public void OptimizeSetup_ListsTheMaterialSheets_AndNamesTheOutput()
        {
            using (var f = OpenWithOrder())
            {
                Setup(f);
                DataGridView g = Ctl<DataGridView>(f, "dgv_SelectSheets");
                Assert.True(g.Visible);
                Assert.Equal(1, g.RowCount);
                Assert.Equal("3210", g.Rows[0].Cells["DimX"].Value.ToString());
                Assert.EndsWith("ORD1.opt", Ctl<TextBox>(f, "txt_OptName").Text);
                Assert.Equal(5, Ctl<ComboBox>(f, "cb_CutLevel").SelectedIndex);
            }
        }

        [Fact]
        public void OptimizeSetup_Priteno_OffersTheAlgorithms_RefusesFull()
        {
            G.AbilitaFunzPriteno = true;
            using (var f = OpenWithOrder())
            {
                Setup(f);
                ComboBox mode = Ctl<ComboBox>(f, "cb_OptMode");
                Assert.Equal("ALG2", mode.Items[3]);
                var ow = Ctl<Priteno.Interop.OW.PritenoOW>(f, "pritenoOW1");
                mode.SelectedIndex = 3;
                Assert.Equal(Priteno.Interop.OW.OW_Interface.TAlgsOW.ALG2, ow.Alg);
                MD.Answer(b => b.Close());
                mode.SelectedIndex = 1;   // FULL
                Assert.Equal(0, mode.SelectedIndex);
                Assert.Equal(Priteno.Interop.OW.OW_Interface.TAlgsOW.AUTO, ow.Alg);
                Assert.EndsWith("ORD1.R01", Ctl<TextBox>(f, "txt_OptName").Text);
            }
        }

        [Fact]
        public void Run_Priteno_WritesTheOptimizerInput_AndStopsAtTheKeyGate()
        {
            G.AbilitaFunzPriteno = true;
            using (var f = OpenWithOrder())
            {
                Setup(f);   // every sheet comes ticked
                Click(f, "btn_Optimize");
                // EditWay opens without the key (EWInitDll -9999): nothing is optimized, no result rows
                Assert.Null(Ctl<DataGridView>(f, "dgv_Result").DataSource);
                Assert.False(Ctl<Priteno.Interop.OW.PritenoOW>(f, "pritenoOW1").IsOptimized());
                XmlDocument pieces = Saved("STRUCTPieceOpt.XML");
                Assert.Equal("RootPieces", pieces.DocumentElement.Name);
                Assert.Equal("10000", pieces.SelectSingleNode("//Pieces/Piece[1]/DimX").InnerText);
                Assert.Equal("32100", Saved("STRUCTSheetOpt.XML").SelectSingleNode("//Sheets/Sheet/DimX").InnerText);
                Assert.Contains("<MaterialName>FLOAT4</MaterialName>", File.ReadAllText(Data("STRUCTOpt.XML")));
            }
        }

        // The plan as 023 reads it: its first block, and that block's pieces as "dx x dy: qty".
        string[] Plan(string file, out DLL_DrawSheet.Strutture.DatiTaglioT d)
        {
            var pieces = new DLL_DrawSheet.Strutture.BlankListT();
            d = G.paintDll.GetDatiTaglio(file);
            G.paintDll.ElencaPezzi(1, file, ref pieces, ref d);
            return pieces.Pezzi.Take(pieces.typesCnt).Select(p => p.dx + " x " + p.dy + ": " + p.qty).ToArray();
        }

        [Fact]
        public void Run_Genetic_TwoOrders_PlansTheirPieces_InTheTrims_TraverseAndShapes_PreviewDrawsIt_SaveWritesIt()
        {
            G.AbilitaGestMag = true;
            File.WriteAllText(Path.Combine(dat, "R.dat"), DrawSheetTests.Rect200x100);
            using (var f = OpenWithOrder())
            {
                Click(f, "tsb_Stock");
                ClickNode(f, Tree(f).Nodes[0]);   // trims X1 10, X2 20, Y1 15, Y2 0; X strips at most 900 wide
                Set(f, "txt_RifilX1", "10"); Set(f, "txt_RifilX2", "20"); Set(f, "txt_RifilY2", "0"); Set(f, "txt_MaxTravX", "900");
                Click(f, "btn_Ok1");
                AddOrder(f, "ORD2");
                AddPiece(f, 1, "800", "2235", "1", "R");   // as tall as its strip: its Y cut still comes before its shape
                Tree(f).Nodes[1].Checked = true;
                RunGenetic(f, false);
                Assert.Equal("3", Ctl<TextBox>(f, "txt_PezziTotOptygen").Text);
                Assert.Equal("1", Ctl<TextBox>(f, "txt_NumLastreOptygen").Text);
                string plan = opt + "\\temp\\ORD1.opt";
                DLL_DrawSheet.Strutture.DatiTaglioT d;
                Assert.Equal(new[] { "800 x 2235: 1", "500 x 1000: 2" }, Plan(plan, out d));   // 1000 wide is over the traverse: turned
                Assert.Equal(new double[] { 1, 3210, 2250, 10, 15 }, new double[] { d.n_NumeroBlocchi, d.d_XPrim, d.d_YPrim, d.d_SbordX, d.d_SbordY });
                Assert.Equal(new object[] { "R" }, G.paintDll.ElencaSagome(plan).ToArray());

                string plates = null;
                bool drawn = false;
                MD.Answer(b => { plates = MD.Find(b, "lbl_Plates").Text; MD.Find(b, "p_Preview").Refresh(); drawn = ((DLL_MessageDialog.OpenOPTDialog)b).OptimOK; b.Close(); });
                Click(f, "tsb_Preview");
                Assert.Equal("1 / 1", plates);
                Assert.True(drawn);

                Ctl<DataGridView>(f, "dgv_SelectSheets").Rows[0].Selected = true;
                MD.Answer(b => b.Close());
                Click(f, "tsb_SaveOpt");
                Assert.Equal(File.ReadAllText(plan), File.ReadAllText(Path.Combine(opt, "ORD1.opt")));
                Assert.Equal("4", Saved("STOCK.XML").SelectSingleNode("//Sheet[1]/Qty").InnerText);   // one sheet taken from stock
            }
        }

        [Fact]
        public void Run_Genetic_APieceLargerThanTheSheet_StaysRemaining()
        {
            using (var f = OpenWithOrder())
            {
                AddPiece(f, 0, "3500", "500", "1", "");
                RunGenetic(f, false);
                Assert.Equal("3", Ctl<TextBox>(f, "txt_PezziTotOptygen").Text);
                Assert.Equal("1", Ctl<TextBox>(f, "txt_NumLastreOptygen").Text);
                DLL_DrawSheet.Strutture.DatiTaglioT d;
                Assert.Equal(new[] { "1000 x 500: 2" }, Plan(opt + "\\temp\\ORD1.opt", out d));
                Assert.False(Ctl<ToolStripButton>(f, "tsb_SaveOpt").Enabled);   // not every piece placed: no solution
                Assert.False(Ctl<ToolStripButton>(f, "tsb_Preview").Enabled);
            }
        }

        [Fact]
        public void Run_Genetic_Again_KeepsTheMaterialOfTheSelectedOrder()
        {
            using (var f = OpenWithOrder())
            {
                AddMaterial(f, "LAMI33");
                ClickNode(f, Tree(f).Nodes[1]);
                Set(f, "txt_RifilX1", "40");
                Click(f, "btn_Ok1");
                Click(f, "tsb_CuttingOrders");
                Click(f, "tsb_NewNode");
                Set(f, "txt_Descr_Order", "ORD2");
                Ctl<ComboBox>(f, "cb_MaterialType_Order").SelectedIndex = 1;
                Click(f, "tsb_Confirm");
                RunGenetic(f, false);   // ORD1 on FLOAT4, trim X1 15
                Click(f, "tsb_NewOpt");
                Click(f, "btn_Optimize");
                for (int i = 0; i < 200 && Ctl<Button>(f, "btn_Abort").Enabled; i++) { System.Threading.Thread.Sleep(25); Application.DoEvents(); }
                DLL_DrawSheet.Strutture.DatiTaglioT d;
                Assert.Equal(new[] { "1000 x 500: 2" }, Plan(opt + "\\temp\\ORD1.opt", out d));
                Assert.Equal(15, d.d_SbordX);
            }
        }

        [Fact]
        public void Run_Genetic_WithNoSheetToTick_SaysSo_AndOkClosesIt()
        {
            using (var f = Open())
            {
                AddMaterial(f, "FLOAT4");
                AddOrder(f, "ORD1");
                AddPiece(f, 0, "1000", "500", "1", "");
                string text = null;
                MD.Answer(b => { text = MD.Find(b, "textBoxZALREVIA1").Text; MD.Click(b, "btnOk"); });
                RunGenetic(f, false);
                Assert.Equal(G.EstraiMsgDaDB("1165", G.ConfigurazioneScelta, G.CurrentLanguage), text);
                Assert.True(Ctl<Button>(f, "btn_Optimize").Enabled);   // ready for another try
            }
        }

        void RunGenetic(OWOptim f, bool abort)
        {
            Setup(f);   // the first sheet comes ticked
            Click(f, "btn_Optimize");
            if (abort) Click(f, "btn_Abort");   // Global.FermaGenetico: the stand-in stops at once, no timeout box
            for (int i = 0; i < 200 && Ctl<Button>(f, "btn_Abort").Enabled; i++) { System.Threading.Thread.Sleep(25); Application.DoEvents(); }
        }

        [Fact]
        public void Abort_StopsTheGeneticRun()
        {
            using (var f = OpenWithOrder())
            {
                int forms = Application.OpenForms.Count;
                RunGenetic(f, true);
                Assert.Equal(forms, Application.OpenForms.Count);
                Assert.False(Ctl<Button>(f, "btn_Abort").Enabled);
                Assert.True(Ctl<ToolStripButton>(f, "tsb_NewOpt").Enabled);
            }
        }

        [Fact]
        public void NewOptimization_ResetsThePanel()
        {
            using (var f = OpenWithOrder())
            {
                RunGenetic(f, false);
                Assert.False(Ctl<Button>(f, "btn_Optimize").Enabled);
                Click(f, "tsb_NewOpt");
                Assert.True(Ctl<Button>(f, "btn_Optimize").Enabled);
                Assert.True(Ctl<ComboBox>(f, "cb_CutLevel").Enabled);
                Assert.Equal("...", Ctl<TextBox>(f, "txt_PezziTotOptygen").Text);
                Assert.Null(Ctl<DataGridView>(f, "dgv_Result").DataSource);
            }
        }

        [Fact]
        public void OptimizerMessages_TranslateThroughTheMessageTable()
        {
            using (var f = Open())
            {
                var msg = Ctl<Priteno.Interop.PritenoMSG>(f, "pritenoMSG1");
                string text = "";
                msg.Translate("ERROR", "ANY", ref text);
                Assert.Equal(G.EstraiMsgDaDB("1084", G.ConfigurazioneScelta, G.CurrentLanguage), text);
                msg.Translate("Messaggi", G.MSG_PRITENO[1], ref text);
                Assert.Equal(G.EstraiMsgDaDB("2001", G.ConfigurazioneScelta, G.CurrentLanguage), text);
                msg.Translate("Messaggi", "NOT_A_TAG", ref text);
                Assert.Equal("Message not in the Database: Sec. Messaggi - Tag NOT_A_TAG", text);
            }
        }
    }
}
