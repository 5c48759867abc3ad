using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BackEnd.Tests
{
    [Collection("Forms")]
    public class ShapePreviewTests
    {
        [Fact]
        public void Preview_ReadsTheShape_AndTellsWhetherItFits()
        {
            string dir = DrawSheetTests.NewFolder(), dat = Path.Combine(dir, "R.dat");
            File.WriteAllText(dat, DrawSheetTests.Rect200x100);
            var preview = new ShapePreview.ShapePreview { UnitaMisura = ShapePreview.Enums.MEASURE_UNIT_ENUM.VIS_MM, ViewInsertable = true, Dock = DockStyle.Fill };
            ShapePreview.ShapePreview.CheckedDim seen = default(ShapePreview.ShapePreview.CheckedDim);
            preview.CheckDimension += (s, e) => seen = e;
            using (var form = new Form { Width = 300, Height = 300 })
            {
                form.Controls.Add(preview);
                form.Show();
                string[] labels = new string[3];
                double[][] sheets = { new double[] { 1000, 1000 }, new double[] { 150, 300 }, new double[] { 150, 150 } };
                for (int i = 0; i < 3; i++)
                {
                    preview.DimXPrimitivo = sheets[i][0];
                    preview.DimYPrimitivo = sheets[i][1];
                    preview.FileName = dat;
                    form.Refresh();
                    Application.DoEvents();
                    labels[i] = preview.Controls.Find("lbl_Insertable", true)[0].Text;
                }
                Assert.Equal(new[] { "INSERTABLE", "ROTATED INSERTABLE", "NOT INSERTABLE" }, labels);
                Assert.Equal("200.0 X 100.0", preview.Controls.Find("lbl_DimPrimitivo", true)[0].Text);
                Assert.Equal(200, seen.dimX);
                Assert.False(seen.insertable);
                // A zero-length side is dropped and the last side, on the file's last line, is read.
                File.WriteAllText(dat, DrawSheetTests.Rect200x100.Replace("1 4 0", "1 5 0").Replace("0 100 0 200 200\r\n", "0 100 0 200 200\r\n0 0 0 0 0\r\n")
                    .Replace("999999 999999 999999 999999 999999\r\n", ""));
                preview.FileName = dat;
                form.Refresh();
                Application.DoEvents();
                Assert.Equal("NOT INSERTABLE", preview.Controls.Find("lbl_Insertable", true)[0].Text);
                Assert.Equal(100, preview.sag1.p_Ente[3].retta.r_y1);
                Assert.Equal(4, preview.sag1.n_NumEnti);
            }
        }
    }
}
