/*
 * Runs and times a run-in cycle whose state lives in the shared Global object rather than in the
 * form. Start raises TestCiclo and RodaggioTempSelez and records the start time, Stop lowers them,
 * and a timer refreshes the elapsed display. Closing only stops the timer, so a run keeps going
 * with the form shut, and Shown rebuilds the buttons and elapsed time from Global when the form
 * reopens. The duration box is validated when focus leaves it and saved through Global.
 */
using System;
using System.Windows.Forms;

using DLL_DBManager;
using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;

namespace PELLATRA
{
  public partial class RodaggioTemp : Form
  {
    #region dichiarazioni
    private Global _Global;
    /// <summary>
    /// Read once at construction; Leave swaps '.' for it so that "2.6" still parses where the
    /// decimal separator is a comma.
    /// </summary>
    private String currSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
    #endregion

    #region costruttore
    public RodaggioTemp(Global _Glob)
    {
      _Global = _Glob;
      InitializeComponent();
    }

    #endregion

    #region gestione GUI

    private void RodaggioTemp_Shown(object sender, EventArgs e)
    {
      if (_Global.RodaggioTempSelez)
      {
        txt_Durata.Enabled = false;
        btn_start.Enabled = false;
        btn_stop.Enabled = true;
        // Elapsed time is measured from the stored start, so reopening the form mid-run shows the
        // true running time.
        TimeSpan TempoTrascorso = DateTime.Now.Subtract(_Global.RodaggioTempInizio);
        // The hours count whole days too, so 25 h 3 min displays as "25:03:00".
        txt_TempoTrascorso.Text = String.Format("{0:00}:{1:00}:{2:00}",
                                  (int)TempoTrascorso.TotalHours, TempoTrascorso.Minutes, TempoTrascorso.Seconds);
        txt_Durata.Text = _Global.RodaggioTempOre.ToString();
        timerRodagTemp.Start();

      }
      else
      {
        txt_Durata.Enabled = true;
        btn_start.Enabled = true;
        btn_stop.Enabled = false;
        txt_Durata.Text = _Global.RodaggioTempOre.ToString();
        txt_TempoTrascorso.Text = "00:00:00";

      }
    }

    private void txt_Durata_Leave(object sender, EventArgs e)
    {
      int Msg;
      TextBox myTextBox = (TextBox)sender;

      // Empty or non-numeric text only warns and refocuses; the text stays as typed and nothing is
      // saved.
      if (!UTILITY.IsNumeric(myTextBox.Text) || 
          String.IsNullOrEmpty(myTextBox.Text))
      {
        Msg = 1002;
        MessageBoxZALREVIA.Show(
                _Global.EstraiMsgDaDB(Msg.ToString(),
                                      _Global.ConfigurazioneScelta,
                                      _Global.CurrentLanguage),
                MessageBoxZALREVIA.MESSAGEBOX_STATE.Attenzione, _Global.CurrentLanguage);
        myTextBox.SelectAll();
        myTextBox.Focus();
      }
      else
      {
        double Tempo = Convert.ToDouble(txt_Durata.Text.Replace(".", currSeparator));
        // Rounded to whole hours, e.g. "2.6" becomes 3, which is the value saved and shown.
        Tempo = Math.Round(Tempo, 0);
        if (Convert.ToInt32(Tempo.ToString()) < 0)
        {
          Msg = 1002;
          MessageBoxZALREVIA.Show(
                  _Global.EstraiMsgDaDB(Msg.ToString(),
                                        _Global.ConfigurazioneScelta,
                                        _Global.CurrentLanguage),
                  MessageBoxZALREVIA.MESSAGEBOX_STATE.Attenzione, _Global.CurrentLanguage);
          // A negative value is replaced by the stored duration.
          myTextBox.Text = _Global.RodaggioTempOre.ToString();
          myTextBox.SelectAll();
          myTextBox.Focus();
        }
        else
        {
          // The rounded value is passed to refreshHTandDBValue under Interfaccia/RodaggioTempOre,
          // kept in RodaggioTempOre and written back into the box.
          _Global.refreshHTandDBValue("Interfaccia", "RodaggioTempOre", Tempo.ToString());
          _Global.RodaggioTempOre = Convert.ToInt32(Tempo.ToString());
          txt_Durata.Text = Tempo.ToString();
        }
      }
    }

    private void btn_start_Click(object sender, EventArgs e)
    {
      _Global.TestCiclo = true;
      _Global.RodaggioTempSelez = true;

      btn_stop.Enabled = true;
      btn_start.Enabled = false;
      txt_Durata.Enabled = false;
      // The start time is stored before the timer starts so the first tick counts from this
      // moment.
      _Global.RodaggioTempInizio = DateTime.Now;
      timerRodagTemp.Start();

    }

    private void btn_stop_Click(object sender, EventArgs e)
    {
      _Global.TestCiclo = false;
      _Global.RodaggioTempSelez = false;

      btn_stop.Enabled = false;
      btn_start.Enabled = true;
      txt_Durata.Enabled = true;
      // Stop keeps RodaggioTempInizio and the last elapsed text; only Start resets the start time.
      timerRodagTemp.Stop();
    }

    private void timerRodagTemp_Tick(object sender, EventArgs e)
    {
      // No Interval is set, so the timer uses the default 100 ms and the display refreshes about
      // ten times a second.
      TimeSpan TempoTrascorso = DateTime.Now.Subtract(_Global.RodaggioTempInizio);
      txt_TempoTrascorso.Text = String.Format("{0:00}:{1:00}:{2:00}",
                                (int)TempoTrascorso.TotalHours, TempoTrascorso.Minutes, TempoTrascorso.Seconds);
    }

    private void RodaggioTemp_FormClosing(object sender, FormClosingEventArgs e)
    {
      timerRodagTemp.Stop();
    }
    #endregion
  }
}
