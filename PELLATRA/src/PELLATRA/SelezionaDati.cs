using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DLL_GLOBAL;

namespace PELLATRA
{
    /// <summary>
    /// The oscilloscope's channel choice: one row per axis of the chosen configuration (CNC axeLabel;
    /// CNCLABEL is the axis number, row i is mask bit i), a check box for each kind of sample
    /// (POS, DAC, ADC, ERR, CUR). The caller reads the grid after OK. "I/O" opens SelezionaIODig,
    /// which tags the digital channels in WinRtxOscilloItems.TagIO.
    /// </summary>
    public class SelezionaDati : Form
    {
        private Global _Global;
        public DataGridView dgv;
        private Button btn_Ok, btn_Cancel, btn_IO;

        public SelezionaDati(Global _Glob)
        {
            _Global = _Glob;
            Text = "Data selection";
            ClientSize = new System.Drawing.Size(420, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            dgv = new DataGridView();
            dgv.Name = "dgv";
            dgv.SetBounds(10, 10, 400, 240);
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersWidth = 80;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string nome in new string[] { "POS", "DAC", "ADC", "ERR", "CUR" })
            {
                DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
                col.Name = nome;
                col.HeaderText = nome;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(col);
            }

            btn_IO = new Button();
            btn_IO.Name = "btn_IO";
            btn_IO.Text = "I/O...";
            btn_IO.SetBounds(10, 260, 90, 30);
            btn_IO.Click += delegate { new SelezionaIODig(_Global).ShowDialog(this); };
            btn_Ok = new Button();
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Text = "OK";
            btn_Ok.DialogResult = DialogResult.OK;
            btn_Ok.SetBounds(220, 260, 90, 30);
            btn_Cancel = new Button();
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Text = "Cancel";
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.SetBounds(320, 260, 90, 30);
            Controls.AddRange(new Control[] { dgv, btn_IO, btn_Ok, btn_Cancel });
            AcceptButton = btn_Ok;
            CancelButton = btn_Cancel;

            Load += SelezionaDati_Load;
        }

        /// <summary>
        /// Lists the axes up to the highest axis number, each checked as the current masks say.
        /// </summary>
        private void SelezionaDati_Load(object sender, EventArgs e)
        {
            SortedDictionary<int, string> assi = new SortedDictionary<int, string>();
            DataSet ds = _Global.myDBManager.GetQueryResult("SELECT CNCLABEL, CNCVALUE, CNCCONFIG FROM CNC WHERE CNCPARAM='axeLabel'");
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                int asse;
                if (Convert.ToString(r["CNCCONFIG"]).Trim() == Convert.ToString(_Global.ConfigurazioneScelta).Trim()
                    && int.TryParse(Convert.ToString(r["CNCLABEL"]).Trim(), out asse) && asse >= 0 && asse < 31)
                    assi[asse] = Convert.ToString(r["CNCVALUE"]).Trim();
            }

            dgv.Rows.Clear();
            int n = 0;
            foreach (int asse in assi.Keys) n = asse + 1;
            for (int i = 0; i < n; i++)
            {
                int bit = 1 << i;
                dgv.Rows.Add((_Global.WinRtxOscilloItems.posMask & bit) != 0, (_Global.WinRtxOscilloItems.dacMask & bit) != 0,
                             (_Global.WinRtxOscilloItems.adcMask & bit) != 0, (_Global.WinRtxOscilloItems.errMask & bit) != 0,
                             (_Global.WinRtxOscilloItems.currentMask & bit) != 0);
                dgv.Rows[i].HeaderCell.Value = assi.ContainsKey(i) ? assi[i] : i.ToString();
            }
        }
    }
}
