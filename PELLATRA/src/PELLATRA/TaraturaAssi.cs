/*
 * Edits the kv and kp values of one axis for the current configuration in the CNC table. The four
 * axis buttons map X, Y, Z and M to CNCLABEL 0 to 3 in selectLabel, and RicercaDati loads both
 * values into their boxes whenever the axis changes. Apply parses both boxes as invariant-culture
 * numbers, writes them back for the same selectLabel, then disables itself until the text changes
 * again. Oscillo only queues a request message in Global, and arrow and Return keys move between
 * the four text boxes.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

using DLL_GLOBAL;
using DLL_DBManager;

namespace PELLATRA
{
  public partial class TaraturaAssi : Form
  {
    #region fields
    private Global _Global;
    private string selectLabel;
    #endregion

    #region constructor
    public TaraturaAssi(Global _Glob)
    {
      _Global = _Glob;
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
      InitializeComponent();
    }

    #endregion

    #region gui

    /// <summary>
    /// Gestisce l'apertura della finestra
    /// </summary>
    private void TaraturaAssi_Load(object sender, EventArgs e)
    {
      // X is already checked by the designer, so this raises no CheckedChanged; the label and
      // first load are therefore done here directly.
      rb_Asse_X.Checked = true;
      selectLabel = "0";
      RicercaDati(selectLabel);
    }

    private void RicercaDati(string asse)
    {
      string strSql;

      // Each query reads CNCVALUE for one parameter, configuration and axis label; the text box
      // gets whatever GetValue returns.
      strSql = "SELECT CNCVALUE FROM CNC WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta +
               " AND CNCPARAM='kv' AND CNCLABEL=(" + asse + ")";
      txt_Kv.Text = _Global.myDBManager.GetValue(strSql, "CNCVALUE");
      strSql = "SELECT CNCVALUE FROM CNC WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta +
      " AND CNCPARAM='kp' AND CNCLABEL=(" + asse + ")";
      txt_Kp.Text = _Global.myDBManager.GetValue(strSql, "CNCVALUE");
    }

    private void rb_CheckedChanged(object sender, EventArgs e)
    {
      // The first checked button in X, Y, Z, M order sets the label; if none is checked, the
      // previous label is reused.
      if (rb_Asse_X.Checked == true) selectLabel = "0";
      else if (rb_Asse_Y.Checked == true) selectLabel = "1";
      else if (rb_Asse_Z.Checked == true) selectLabel = "2";
      else if (rb_Asse_M.Checked == true) selectLabel = "3";

      RicercaDati(selectLabel);
    }

    private void txt_TextChanged(object sender, EventArgs e)
    {
      // Loading values also sets the text, so switching axis enables Apply as well.
      btn_apply.Enabled = true;
    }

    private void btn_apply_Click(object sender, EventArgs e)
    {
      string strSql;
      double kv, kp;

      // If either box fails to parse, nothing is written and Apply stays enabled.
      if (!double.TryParse(txt_Kv.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out kv) ||
          !double.TryParse(txt_Kp.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out kp))
        return;

      // The "R" format with the invariant culture writes e.g. 1.5 as "1.5" whatever the UI
      // culture; kv is updated before kp.
      strSql = "UPDATE CNC SET CNCVALUE=(" + kv.ToString("R", CultureInfo.InvariantCulture) + ")" +
      "  WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta + 
      " AND CNCPARAM='kv' AND CNCLABEL=(" + selectLabel + ")";
      _Global.myDBManager.executeQuery(strSql);

      strSql = "UPDATE CNC SET CNCVALUE=(" + kp.ToString("R", CultureInfo.InvariantCulture) + ")" +
      "  WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta +
      " AND CNCPARAM='kp' AND CNCLABEL=(" + selectLabel + ")";
      _Global.myDBManager.executeQuery(strSql);

      btn_apply.Enabled = false;
    }

    private void btn_Oscillo_Click(object sender, EventArgs e)
    {
      _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.OSCILLO_REQ);
    }

    private void txt_KeyDown(object sender, KeyEventArgs e)
    {
      TextBox myTextBox = (TextBox)sender;

      // Only unmodified keys move focus: Return or Down goes Kv, Kp, Em, Spost, Up goes back, and
      // the ends of the chain do nothing.
      switch(e.Modifiers)
      {
        case Keys.None:
          if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down )
          {
            switch (myTextBox.Name)
            {
              case "txt_Kv":
                txt_Kp.Focus();
                txt_Kp.SelectAll();
                break;
              case "txt_Kp":
                txt_Em.Focus();
                txt_Em.SelectAll();
                break;
              case "txt_Em":
                txt_Spost.Focus();
                txt_Spost.SelectAll();
                break;
            }
          }
          else if (e.KeyCode == Keys.Up )
          {
            switch (myTextBox.Name)
            {
              case "txt_Kp":
                txt_Kv.Focus();
                txt_Kv.SelectAll();
                break;
              case "txt_Em":
                txt_Kp.Focus();
                txt_Kp.SelectAll();
                break;
              case "txt_Spost":
                txt_Em.Focus();
                txt_Em.SelectAll();
                break;
            }
          }
          break;
      }
    }

    private void TaraturaAssi_Shown(object sender, EventArgs e)
    {
      txt_Kv.Focus();
      txt_Kv.SelectAll();
    }

    #endregion
  }
}
