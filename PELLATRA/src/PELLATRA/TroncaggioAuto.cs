/*
 * Shows a small dialog that acts only by adding commands to the shared _Global.Message list. The
 * Tronc flag chooses the mode: breakout mode sends TRONCAGGIO commands and keeps the output-set
 * button, while cut-viewer mode hides that button and its label and sends the board connect
 * command. F5 and F6 repeat the two buttons.
 */
using System;
using System.Windows.Forms;
using DLL_GLOBAL;
using System.Threading;
using System.Globalization;
using DLL_MessageDialog;
using MESSAGGI = DLL_GLOBAL.MESSAGGI;


namespace PELLATRA
{
    public partial class TroncaggioAuto : Form
    {
        Global _Global;
        bool Troncaggio;

        public TroncaggioAuto(Global _Glob, bool Tronc)
        {
            _Global = _Glob;
            // The UI culture is set before InitializeComponent so that ApplyResources loads texts
            // in the chosen language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(this._Global.CurrentLanguage);
            InitializeComponent();
            Troncaggio = Tronc;

            if (Troncaggio)
            {
                // Only the exact code "it" gets the Italian suffix; any other language gets the
                // English one.
                if (_Global.CurrentLanguage == "it")
                    this.Text += " - Troncaggio";
                else
                    this.Text += " - BreakOut";
            }
            else
            {
                this.Text += " - CutViewer";
                btn_OutputSet.Visible = false;
                label1.Visible = false;
            }
        }

        private void btn_DataTx_Click(object sender, EventArgs e)
        {
            if (Troncaggio)
                _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.TRONCAGGIO_CONNECT_TO_DXF);
            else
                _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.BOARD_CONNECT_TO_DXF);
        }


        private void btn_OutputSet_Click(object sender, EventArgs e)
        {
            _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.TRONCAGGIO_OUT_SET);
        }

        private void TroncaggioAuto_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys pressed with Ctrl, Alt or Shift are ignored; KeyPreview lets the form see keys
            // before the focused button.
            if (e.Modifiers == Keys.None)
            {
                switch (e.KeyCode)
                {
                    case Keys.F5:
                        if (Troncaggio)
                            _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.TRONCAGGIO_CONNECT_TO_DXF);
                        else
                            _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.BOARD_CONNECT_TO_DXF);

                        break;

                    case Keys.F6:

                        // In cut-viewer mode F6 does nothing, matching the hidden output-set
                        // button.
                        if (Troncaggio)
                            _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.TRONCAGGIO_OUT_SET);

                        break;
                }
            }
        }
    }
}
