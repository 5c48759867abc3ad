using System;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;
using DLL_MessageDialog;
using DLL_UTILITY;

namespace PELLATRA
{
    /// <summary>
    /// PLC special functions of the St.Gobain PLC configuration (Parameters3 hides its own PLC buttons
    /// for that configuration and opens this dialog instead): force the data to the PLC, restart
    /// the reading, view the PLC DB read buffer (password).
    /// </summary>
    public class PLCFunzioniSpeciali : Form
    {
        DLL_GLOBAL.Global _Global;
        private Button btn_ForceWrite, btn_ResetConsVal, btn_view, btn_close;
        private ListBox lb_DBRead;

        public PLCFunzioniSpeciali(DLL_GLOBAL.Global global)
        {
            _Global = global;
            Name = "PLCFunzioniSpeciali";
            Text = "PLC special functions";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(420, 300);
            btn_ForceWrite = NewButton("Force Tx to PLC", 10, btn_ForceWrite_Click);
            btn_ResetConsVal = NewButton("Restart reading", 60, btn_ResetConsVal_Click);
            btn_view = NewButton("View DB read", 110, btn_view_Click);
            btn_close = NewButton("Close", 250, (s, e) => Close());
            lb_DBRead = new ListBox { Name = "lb_DBRead", Location = new System.Drawing.Point(180, 10), Size = new System.Drawing.Size(230, 280), Visible = false };
            Controls.Add(lb_DBRead);
        }

        private Button NewButton(string text, int y, EventHandler click)
        {
            Button b = new Button { Text = text, Location = new System.Drawing.Point(10, y), Size = new System.Drawing.Size(160, 40) };
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        private bool Confirm()
        {
            int indMess = (int)Enumerazioni.MESSAGGI_SISTEMA.EXE_USER_OR_NOT;
            return MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(indMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                    MessageBoxZALREVIA.MESSAGEBOX_STATE.OK_CANCEL_STATE, _Global.CurrentLanguage) == DialogResult.Yes;
        }

        private void btn_ForceWrite_Click(object sender, EventArgs e)
        {
            if (!Confirm()) return;
            if (_Global.OPCFunzLocale && !_Global.OPCUsaTimerLettura)
                _Global.OPCFunzLocale = false;
            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.SEND_DATA_TO_PLC);
            _Global.LogUnif = "Button < Force Tx to Plc > pressed ";
            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.LOG_UNIFICATO_IN);
        }

        private void btn_ResetConsVal_Click(object sender, EventArgs e)
        {
            if (!Confirm()) return;
            _Global.ConsDiTestaPrec--;
            if (!(_Global.ConsDiTestaPrec > 0))
                _Global.ConsDiTestaPrec += 3;
            if (!_Global.OPCUsaTimerLettura)
                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.READ_DATA_FROM_PLC);
            _Global.LogUnif = "Button < Restart Reading > pressed ";
            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.LOG_UNIFICATO_IN);
        }

        private void btn_view_Click(object sender, EventArgs e)
        {
            if (!_Global.RichiediPassword()) return;
            lb_DBRead.Visible = true;
            lb_DBRead.Items.Clear();
            foreach (int v in _Global.OPCDatiDBRead)
                lb_DBRead.Items.Add(v);
        }
    }
}
