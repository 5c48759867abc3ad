using System;
using System.Drawing;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;

namespace PELLATRA
{
    /// <summary>
    /// Diagnostics view of the Ethernet field-bus cards (Global.DatiBusEtn: name, address and
    /// status of each card). The controller's bus data is switched on when the form is shown and
    /// off when it closes; each reply reaches AggiornaDatiGriglia through
    /// Diagnostica.AggiornaDatiBus. Reset sends the reset of the bus test.
    /// </summary>
    public class EtnBus : Form
    {
        private Global _Global;
        private DataGridView dgw_EtnCards;
        private Button btn_Reset;
        private Button btn_Close;

        public EtnBus(Global _glob)
        {
            _Global = _glob;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            dgw_EtnCards = new DataGridView();
            btn_Reset = new Button();
            btn_Close = new Button();
            SuspendLayout();
            dgw_EtnCards.Name = "dgw_EtnCards";
            dgw_EtnCards.SetBounds(12, 12, 460, 300);
            dgw_EtnCards.AllowUserToAddRows = false;
            dgw_EtnCards.AllowUserToDeleteRows = false;
            dgw_EtnCards.ReadOnly = true;
            dgw_EtnCards.RowHeadersVisible = false;
            dgw_EtnCards.Columns.Add("name", "Card");
            dgw_EtnCards.Columns.Add("address", "Address");
            dgw_EtnCards.Columns.Add("status", "Status");
            dgw_EtnCards.Columns[0].Width = 220;
            btn_Reset.SetBounds(12, 322, 90, 30); btn_Reset.Text = "Reset"; btn_Reset.Name = "btn_Reset";
            btn_Reset.Click += new EventHandler(btn_Reset_Click);
            btn_Close.SetBounds(382, 322, 90, 30); btn_Close.Text = "Close"; btn_Close.Name = "btn_Close";
            btn_Close.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(484, 364);
            Controls.AddRange(new Control[] { dgw_EtnCards, btn_Reset, btn_Close });
            CancelButton = btn_Close;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "EtnBus";
            Text = "Field bus";
            Shown += new EventHandler(EtnBus_Shown);
            FormClosing += new FormClosingEventHandler(EtnBus_FormClosing);
            ResumeLayout(false);
        }

        private void EtnBus_Shown(object sender, EventArgs e)
        {
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.ToggleEtherCatData_ON);
            AggiornaDatiGriglia();
        }

        private void EtnBus_FormClosing(object sender, FormClosingEventArgs e)
        {
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.ToggleEtherCatData_OFF);
        }

        /// <summary>
        /// One row per card reported; status 0 reads OK, any other value is shown as its code.
        /// </summary>
        public void AggiornaDatiGriglia()
        {
            int n = _Global.DatiBusEtn.SingleEtnCardStatus == null ? 0 : Math.Min(_Global.DatiBusEtn.nCards, _Global.DatiBusEtn.SingleEtnCardStatus.Length);
            if (n < 0) n = 0;
            if (dgw_EtnCards.RowCount != n) dgw_EtnCards.RowCount = n;
            for (int i = 0; i < n; i++)
            {
                dgw_EtnCards[0, i].Value = _Global.DatiBusEtn.SingleEtnCardStatus[i].name;
                dgw_EtnCards[1, i].Value = _Global.DatiBusEtn.SingleEtnCardStatus[i].address;
                dgw_EtnCards[2, i].Value = _Global.DatiBusEtn.SingleEtnCardStatus[i].status == 0 ? "OK" : _Global.DatiBusEtn.SingleEtnCardStatus[i].status.ToString();
                dgw_EtnCards.Rows[i].DefaultCellStyle.BackColor = _Global.DatiBusEtn.SingleEtnCardStatus[i].status == 0 ? Color.White : Color.Salmon;
            }
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.ResetTestEtn);
        }
    }
}
