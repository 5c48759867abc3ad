/*
 * Collects one THICK record from the form's fields and inserts it through the DBManager passed to
 * the constructor. Each edit of a wired field runs cb_TextChanged, which sets one bit per required
 * field. Once all eight bits are set, Apply and OK are enabled. Apply inserts and then disables
 * itself, so OK inserts only while Apply is still enabled, then closes the form.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CFGManager
{
    public partial class InsertThick : Form
    {
        /// <summary>
        /// Bits of the required fields edited since the form opened; bits are never cleared, so 255
        /// means all eight were touched at least once.
        /// </summary>
        int maskEnable;
        DLL_DBManager.DBManager DBManager;

        public InsertThick(DLL_DBManager.DBManager DBMan)
        {
            InitializeComponent();
            maskEnable = 0;
            DBManager = DBMan;
        }

        private void cb_TextChanged(object sender, EventArgs e)
        {
            Control tmp = (Control)sender;
            // Note and cut tool also route here but have no case, so they never change the mask;
            // editing only the name gives 2.
            switch (tmp.Name)
            {
                case "cb_ThickTestina":
                    maskEnable |= 01;
                    break;
                case "txt_ThickNome":
                    maskEnable |= 02;
                    break;
                case "txt_ThickMinRett":
                    maskEnable |= 04;
                    break;
                case "txt_ThickMaxRett":
                    maskEnable |= 08;
                    break;
                case "txt_ThickMinSag":
                    maskEnable |= 16;
                    break;
                case "txt_ThickMaxSag":
                    maskEnable |= 32;
                    break;
                case "txt_ThickVelSoglia":
                    maskEnable |= 64;
                    break;
                case "txt_ThickTDiscTest":
                    maskEnable |= 128;
                    break;
            }

            // Once the mask is complete, any later edit re-enables Apply, so the same form can
            // insert again.
            if (maskEnable == 255)
            {
                btn_APPLICA.Enabled = true;
                btn_OK.Enabled = true;
            }
        }

        private void btn_ANNULLA_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (btn_APPLICA.Enabled == true)
                insert();

            this.Close();
        }

        private void btn_APPLICA_Click(object sender, EventArgs e)
        {
            insert();
            btn_APPLICA.Enabled = false;
        }

        private static String sqlText(String text)
        {
            // Doubling single quotes keeps the text inside its quoted SQL literal; null becomes an
            // empty string.
            return text == null ? "" : text.Replace("'", "''");
        }

        private static String sqlNumber(String text)
        {
            double value;
            // Invariant culture with Float style rejects group separators, so "1,5" yields NULL
            // while " 1.5 " yields "1.5".
            if (text != null && Double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return text.Trim();
            return "NULL";
        }

        private void insert()
        {
            String query = "";
            query = "INSERT INTO THICK(ThickTestina, THICKNome, THICKMinRett, THICKMaxRett, THICKMinSag, THICKMaxSag, THICKVelSoglia, ThickTDiscTest, ThickCutTool, ThickNote, THICKVelRett, ThickVelSag, ThickPresAppr, ThickIncrPresTaglio)";
            query += " VALUES ('"+cb_ThickTestina.SelectedIndex 
                    +"', '" + sqlText(txt_ThickNome.Text) + "', "
                    + sqlNumber(txt_ThickMinRett.Text) + ", " + sqlNumber(txt_ThickMaxRett.Text) + ", "
                    + sqlNumber(txt_ThickMinSag.Text) + ", " + sqlNumber(txt_ThickMaxSag.Text) + ","
                    + sqlNumber(txt_ThickVelSoglia.Text) + ", " + sqlNumber(txt_ThickTDiscTest.Text) + ", '";
            // Defaults are written back into the text boxes, so the form shows what was stored.
            if (String.IsNullOrEmpty(txt_ThickCutTool.Text))
                txt_ThickCutTool.Text = "0";
            if (String.IsNullOrEmpty(txt_ThickNote.Text))
                txt_ThickNote.Text = " ";
            query += sqlText(txt_ThickCutTool.Text) + "', '" + sqlText(txt_ThickNote.Text) + "', 0, 0, 0, 0)";
            
            DBManager.executeQuery(query);
        }
    }
}
