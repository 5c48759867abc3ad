/*
 * Asks for a single file name and stores it in the shared Global object: the trace file name when
 * the constructor's flag is true, the other file name otherwise. The constructor sets the UI
 * language. Load shows only the label and text box for the chosen mode, and Shown focuses that
 * box. Start copies a non-empty name into Global and closes the form; an empty name gets a
 * localized error and the box keeps focus.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;

namespace PELLATRA
{
  public partial class DataBackup : Form
  {
    #region dichiarazioni
    private Global _Global;
    private bool traceSel;
    /// <summary>
    /// Public result: OK after a name is accepted, Cancel after Close is clicked; until one of
    /// these runs it keeps the enum default, None.
    /// </summary>
    public DialogResult esito;
    #endregion

    #region costruttore
    /// <summary>
    /// The UI culture is set before InitializeComponent because ApplyResources picks localized
    /// texts and layout for the current UI culture.
    /// </summary>
    public DataBackup(Global _Glob, bool trace)
    {
      _Global = _Glob;
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
      traceSel = trace;
      InitializeComponent();
    }

    #endregion

    #region GUI

    private void btn_start_Click(object sender, EventArgs e)
    {
      int Msg;

      if (traceSel)
      {
        if (!String.IsNullOrEmpty(txt_traceFileName.Text))
        {
          _Global.NomeFile_TT = txt_traceFileName.Text;
          esito = DialogResult.OK;
          Close();
        }
        else
        {
          // Message 1015 is looked up for the current configuration and language and shown as an
          // error.
          Msg = 1015;
          MessageBoxZALREVIA.Show(
                _Global.EstraiMsgDaDB(Msg.ToString(),
                                      _Global.ConfigurazioneScelta,
                                      _Global.CurrentLanguage),
                MessageBoxZALREVIA.MESSAGEBOX_STATE.Errore, _Global.CurrentLanguage);
          txt_traceFileName.Focus();
        }
      }
      else
      {
        if (!String.IsNullOrEmpty(txt_movemFileName.Text))
        {
          _Global.NomeFile_TM = txt_movemFileName.Text;
          esito = DialogResult.OK;
          Close();
        }
        else
        {
          Msg = 1015;
          MessageBoxZALREVIA.Show(
                _Global.EstraiMsgDaDB(Msg.ToString(),
                                      _Global.ConfigurazioneScelta,
                                      _Global.CurrentLanguage),
                MessageBoxZALREVIA.MESSAGEBOX_STATE.Errore, _Global.CurrentLanguage);
          txt_movemFileName.Focus();
        }
      }
      // esito becomes OK only when a name was accepted and the form closes.
    }

    private void DataBackup_Load(object sender, EventArgs e)
    {
      if (traceSel)
      {
        label2.Visible = false;
        txt_movemFileName.Visible = false;
        txt_traceFileName.Visible = true;
        label1.Visible = true;
      }
      else
      {
        label2.Visible = true;
        txt_movemFileName.Visible = true;
        txt_traceFileName.Visible = false;
        label1.Visible = false;
      }
    }

    private void btn_close_Click(object sender, EventArgs e)
    {
      esito = DialogResult.Cancel;
    }

    private void DataBackup_Shown(object sender, EventArgs e)
    {
      if (traceSel)
      {
        txt_traceFileName.SelectAll(); 
        txt_traceFileName.Focus();
      }
      else
      {
        txt_movemFileName.SelectAll(); 
        txt_movemFileName.Focus();
      }
    }
    #endregion
  }
}
