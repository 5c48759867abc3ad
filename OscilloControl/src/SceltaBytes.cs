/*
 * Lets the user edit, for up to 100 series, how each series' bytes are grouped: either all bytes
 * together under one name, or up to eight groups, each with its own checkbox, first byte, last
 * byte, name and ratio. in_sontSeries must be filled before the form loads, and out_itemDetails
 * holds the edited results. One shared set of controls shows the selected series. Its values are
 * copied in by ChangeSerie and written back to the array when the selection changes or Ok is
 * clicked. Ok validates every grouped series before setting DialogResult.OK, and FormClosing reads
 * exitOk to decide whether a close goes ahead.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using OscilloControl;
namespace OscilloControl
{
    public partial class SceltaBytes : Form
    {
        /// <summary>
        /// Gate read by FormClosing: while false, the next close attempt is cancelled. btn_Ok_Click
        /// sets it from the validation result, and FormClosing resets it to true after each
        /// attempt.
        /// </summary>
        public bool exitOk;
        /// <summary>
        /// Index of the series whose values are currently shown in the controls. It names the slot
        /// that is written back before another series is loaded, so it may only move after that
        /// save.
        /// </summary>
        int lastSel;
        /// <summary>
        /// Edited settings, one slot per list row. Every field is kept as the raw text or check
        /// state of its control, and no numbers are parsed here.
        /// </summary>
        public Strutture.ItemsDetailsT[] out_itemDetails;
        /// <summary>
        /// Input series: NumID gives the list text and the default Title, and totBytes is the upper
        /// limit used by validation. The constructor creates 100 empty entries, so they must be
        /// filled before the form loads.
        /// </summary>
        public Strutture.SontSeriesFindT[] in_sontSeries;
        public SceltaBytes()
        {
            // The capacity of 100 matches the loops in SceltaBytes_Load, which scan exactly 100
            // entries of in_sontSeries.
            out_itemDetails = new Strutture.ItemsDetailsT[100];
            for (int i = 0; i < 100; i++)
            {
                // AllBytes starts true, so the all-bytes radio button is checked for each series
                // until the user changes it. SubBytes is not set here, and checkDati reads only
                // SubBytes.
                out_itemDetails[i].AllBytes = true;
            }
            in_sontSeries = new Strutture.SontSeriesFindT[100];
            InitializeComponent();
        }

        private void SceltaBytes_Load(object sender, EventArgs e)
        {
            // Single selection means only one slot is edited at a time. Turning sorting off keeps
            // list rows in array order, which ChangeSerie and checkDati rely on because they use
            // the row number as the array index.
            lst_Id.SelectionMode = SelectionMode.One;
            lst_Id.Sorted = false;
            lst_Id.Items.Clear();
            for (int i = 0; i < 100; i++)
            {
                // Entries with a null or empty NumID are skipped. Since row numbers double as
                // array indices, the named entries must fill the first slots without gaps. For
                // example, if slot 0 were empty and slot 1 named, row 0 would show slot 1's name
                // but edit slot 0.
                if (in_sontSeries[i].NumID != "" && in_sontSeries[i].NumID != null)
                {
                    {
                        // Title is overwritten with NumID on every load, replacing any Title
                        // already in that slot.
                        out_itemDetails[i].Title = in_sontSeries[i].NumID;
                    }
                    lst_Id.Items.Add(in_sontSeries[i].NumID);
                }
            }
            // lastSel is set before selecting so that the SelectedIndexChanged raised by the next
            // line sees no change and saves nothing. Selecting index 0 needs at least one named
            // series, otherwise the ListBox throws.
            lastSel = 0;
            lst_Id.SelectedIndex = 0;
            // After Items.Clear the selection was -1, so the event above has already loaded series
            // 0. This call loads the same values again.
            ChangeSerie(lst_Id.SelectedIndex);
        }
        /// <summary>
        /// Copies slot nSerie into the controls. Setting the Checked properties raises the
        /// CheckedChanged handlers partway through, while other fields still hold the previous
        /// series' text. The final CheckedChanged call sets the enabled states once every control
        /// is loaded.
        /// </summary>
        void ChangeSerie(int nSerie)
        {
            btn_AllBytes.Checked = out_itemDetails[nSerie].AllBytes;
            txt_Nome.Text = out_itemDetails[nSerie].Title;
            txt_Nome1.Text = out_itemDetails[nSerie].Title1;
            txt_Nome2.Text = out_itemDetails[nSerie].Title2;
            txt_Nome3.Text = out_itemDetails[nSerie].Title3;
            txt_Nome4.Text = out_itemDetails[nSerie].Title4;
            txt_Nome5.Text = out_itemDetails[nSerie].Title5;
            txt_Nome6.Text = out_itemDetails[nSerie].Title6;
            txt_Nome7.Text = out_itemDetails[nSerie].Title7;
            txt_Nome8.Text = out_itemDetails[nSerie].Title8;
            // The separated radio button is driven by AllBytes, not SubBytes, so the two modes
            // always show as opposites when a series is loaded.
            btn_SeparatedBytes.Checked = !out_itemDetails[nSerie].AllBytes;
            btn_Check1.Checked = out_itemDetails[nSerie].EnableBytes1;
            btn_Check2.Checked = out_itemDetails[nSerie].EnableBytes2;
            btn_Check3.Checked = out_itemDetails[nSerie].EnableBytes3;
            btn_Check4.Checked = out_itemDetails[nSerie].EnableBytes4;
            btn_Check5.Checked = out_itemDetails[nSerie].EnableBytes5;
            btn_Check6.Checked = out_itemDetails[nSerie].EnableBytes6;
            btn_Check7.Checked = out_itemDetails[nSerie].EnableBytes7;
            btn_Check8.Checked = out_itemDetails[nSerie].EnableBytes8;

            // Shows the series' total byte count, the same value checkDati uses as the inclusive
            // upper limit.
            lbl_NBytes.Text = in_sontSeries[nSerie].totBytes.ToString();
            txt_StartByte1.Text = out_itemDetails[nSerie].StartByte1;
            txt_EndByte1.Text = out_itemDetails[nSerie].EndByte1;
            txt_StartByte2.Text = out_itemDetails[nSerie].StartByte2;
            txt_EndByte2.Text = out_itemDetails[nSerie].EndByte2;
            txt_StartByte3.Text = out_itemDetails[nSerie].StartByte3;
            txt_EndByte3.Text = out_itemDetails[nSerie].EndByte3;
            txt_StartByte4.Text = out_itemDetails[nSerie].StartByte4;
            txt_EndByte4.Text = out_itemDetails[nSerie].EndByte4;
            txt_StartByte5.Text = out_itemDetails[nSerie].StartByte5;
            txt_EndByte5.Text = out_itemDetails[nSerie].EndByte5;
            txt_StartByte6.Text = out_itemDetails[nSerie].StartByte6;
            txt_EndByte6.Text = out_itemDetails[nSerie].EndByte6;
            txt_StartByte7.Text = out_itemDetails[nSerie].StartByte7;
            txt_EndByte7.Text = out_itemDetails[nSerie].EndByte7;
            txt_StartByte8.Text = out_itemDetails[nSerie].StartByte8;
            txt_EndByte8.Text = out_itemDetails[nSerie].EndByte8;
            txt_Ratio1.Text = out_itemDetails[nSerie].Ratio1;
            txt_Ratio2.Text = out_itemDetails[nSerie].Ratio2;
            txt_Ratio3.Text = out_itemDetails[nSerie].Ratio3;
            txt_Ratio4.Text = out_itemDetails[nSerie].Ratio4;
            txt_Ratio5.Text = out_itemDetails[nSerie].Ratio5;
            txt_Ratio6.Text = out_itemDetails[nSerie].Ratio6;
            txt_Ratio7.Text = out_itemDetails[nSerie].Ratio7;
            txt_Ratio8.Text = out_itemDetails[nSerie].Ratio8;
            CheckedChanged();
        }
        /// <summary>
        /// Saves the displayed series into its slot with the same copy the selection handler does,
        /// because the controls are written back only in these two places. It then validates every
        /// listed series, not just the current one.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {

            // Re-reading the selection keeps lastSel and the saved slot in step with the row on
            // screen.
            lastSel = lst_Id.SelectedIndex;

            out_itemDetails[lastSel].AllBytes = btn_AllBytes.Checked;
            out_itemDetails[lastSel].Title = txt_Nome.Text;
            out_itemDetails[lastSel].Title1 = txt_Nome1.Text;
            out_itemDetails[lastSel].Title2 = txt_Nome2.Text;
            out_itemDetails[lastSel].Title3 = txt_Nome3.Text;
            out_itemDetails[lastSel].Title4 = txt_Nome4.Text;
            out_itemDetails[lastSel].Title5 = txt_Nome5.Text;
            out_itemDetails[lastSel].Title6 = txt_Nome6.Text;
            out_itemDetails[lastSel].Title7 = txt_Nome7.Text;
            out_itemDetails[lastSel].Title8 = txt_Nome8.Text;
            out_itemDetails[lastSel].SubBytes = btn_SeparatedBytes.Checked;
            out_itemDetails[lastSel].EnableBytes1 = btn_Check1.Checked;
            out_itemDetails[lastSel].EnableBytes2 = btn_Check2.Checked;
            out_itemDetails[lastSel].EnableBytes3 = btn_Check3.Checked;
            out_itemDetails[lastSel].EnableBytes4 = btn_Check4.Checked;
            out_itemDetails[lastSel].EnableBytes5 = btn_Check5.Checked;
            out_itemDetails[lastSel].EnableBytes6 = btn_Check6.Checked;
            out_itemDetails[lastSel].EnableBytes7 = btn_Check7.Checked;
            out_itemDetails[lastSel].EnableBytes8 = btn_Check8.Checked;
            out_itemDetails[lastSel].StartByte1 = txt_StartByte1.Text;
            out_itemDetails[lastSel].StartByte2 = txt_StartByte2.Text;
            out_itemDetails[lastSel].StartByte3 = txt_StartByte3.Text;
            out_itemDetails[lastSel].StartByte4 = txt_StartByte4.Text;
            out_itemDetails[lastSel].StartByte5 = txt_StartByte5.Text;
            out_itemDetails[lastSel].StartByte6 = txt_StartByte6.Text;
            out_itemDetails[lastSel].StartByte7 = txt_StartByte7.Text;
            out_itemDetails[lastSel].StartByte8 = txt_StartByte8.Text;
            out_itemDetails[lastSel].EndByte1 = txt_EndByte1.Text;
            out_itemDetails[lastSel].EndByte2 = txt_EndByte2.Text;
            out_itemDetails[lastSel].EndByte3 = txt_EndByte3.Text;
            out_itemDetails[lastSel].EndByte4 = txt_EndByte4.Text;
            out_itemDetails[lastSel].EndByte5 = txt_EndByte5.Text;
            out_itemDetails[lastSel].EndByte6 = txt_EndByte6.Text;
            out_itemDetails[lastSel].EndByte7 = txt_EndByte7.Text;
            out_itemDetails[lastSel].EndByte8 = txt_EndByte8.Text;
            out_itemDetails[lastSel].Ratio1 = txt_Ratio1.Text;
            out_itemDetails[lastSel].Ratio2 = txt_Ratio2.Text;
            out_itemDetails[lastSel].Ratio3 = txt_Ratio3.Text;
            out_itemDetails[lastSel].Ratio4 = txt_Ratio4.Text;
            out_itemDetails[lastSel].Ratio5 = txt_Ratio5.Text;
            out_itemDetails[lastSel].Ratio6 = txt_Ratio6.Text;
            out_itemDetails[lastSel].Ratio7 = txt_Ratio7.Text;
            out_itemDetails[lastSel].Ratio8 = txt_Ratio8.Text;
            exitOk = checkDati();
            // The dialog returns OK only here, after the check: Mono raises FormClosing as soon as
            // DialogResult is set, before Click would run.
            if (exitOk) DialogResult = DialogResult.OK;
            else exitOk = true;
        }

        /// <summary>
        /// Save-then-load: while lastSel still names the series on screen, its controls are copied
        /// into that slot, and only then does lastSel move and the new series load. Reversing the
        /// order would overwrite the new slot with the old series' values.
        /// </summary>
        private void lst_Id_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (lastSel != lst_Id.SelectedIndex)
            {
                out_itemDetails[lastSel].AllBytes = btn_AllBytes.Checked;
                out_itemDetails[lastSel].Title = txt_Nome.Text;
                out_itemDetails[lastSel].Title1 = txt_Nome1.Text;
                out_itemDetails[lastSel].Title2 = txt_Nome2.Text;
                out_itemDetails[lastSel].Title3 = txt_Nome3.Text;
                out_itemDetails[lastSel].Title4 = txt_Nome4.Text;
                out_itemDetails[lastSel].Title5 = txt_Nome5.Text;
                out_itemDetails[lastSel].Title6 = txt_Nome6.Text;
                out_itemDetails[lastSel].Title7 = txt_Nome7.Text;
                out_itemDetails[lastSel].Title8 = txt_Nome8.Text;
                // SubBytes is stored only here and in btn_Ok_Click, so a series is checked by
                // checkDati only after it has been displayed and saved at least once.
                out_itemDetails[lastSel].SubBytes = btn_SeparatedBytes.Checked;
                out_itemDetails[lastSel].EnableBytes1 = btn_Check1.Checked;
                out_itemDetails[lastSel].EnableBytes2 = btn_Check2.Checked;
                out_itemDetails[lastSel].EnableBytes3 = btn_Check3.Checked;
                out_itemDetails[lastSel].EnableBytes4 = btn_Check4.Checked;
                out_itemDetails[lastSel].EnableBytes5 = btn_Check5.Checked;
                out_itemDetails[lastSel].EnableBytes6 = btn_Check6.Checked;
                out_itemDetails[lastSel].EnableBytes7 = btn_Check7.Checked;
                out_itemDetails[lastSel].EnableBytes8 = btn_Check8.Checked;
                out_itemDetails[lastSel].StartByte1 = txt_StartByte1.Text;
                out_itemDetails[lastSel].StartByte2 = txt_StartByte2.Text;
                out_itemDetails[lastSel].StartByte3 = txt_StartByte3.Text;
                out_itemDetails[lastSel].StartByte4 = txt_StartByte4.Text;
                out_itemDetails[lastSel].StartByte5 = txt_StartByte5.Text;
                out_itemDetails[lastSel].StartByte6 = txt_StartByte6.Text;
                out_itemDetails[lastSel].StartByte7 = txt_StartByte7.Text;
                out_itemDetails[lastSel].StartByte8 = txt_StartByte8.Text;
                out_itemDetails[lastSel].EndByte1 = txt_EndByte1.Text;
                out_itemDetails[lastSel].EndByte2 = txt_EndByte2.Text;
                out_itemDetails[lastSel].EndByte3 = txt_EndByte3.Text;
                out_itemDetails[lastSel].EndByte4 = txt_EndByte4.Text;
                out_itemDetails[lastSel].EndByte5 = txt_EndByte5.Text;
                out_itemDetails[lastSel].EndByte6 = txt_EndByte6.Text;
                out_itemDetails[lastSel].EndByte7 = txt_EndByte7.Text;
                out_itemDetails[lastSel].EndByte8 = txt_EndByte8.Text;
                out_itemDetails[lastSel].Ratio1 = txt_Ratio1.Text;
                out_itemDetails[lastSel].Ratio2 = txt_Ratio2.Text;
                out_itemDetails[lastSel].Ratio3 = txt_Ratio3.Text;
                out_itemDetails[lastSel].Ratio4 = txt_Ratio4.Text;
                out_itemDetails[lastSel].Ratio5 = txt_Ratio5.Text;
                out_itemDetails[lastSel].Ratio6 = txt_Ratio6.Text;
                out_itemDetails[lastSel].Ratio7 = txt_Ratio7.Text;
                out_itemDetails[lastSel].Ratio8 = txt_Ratio8.Text;
                // lastSel moves only after the save, so the next change writes back to the row now
                // being shown.
                lastSel = lst_Id.SelectedIndex;
            }
            // Runs even when the index did not change, reloading the controls from the stored
            // slot.
            ChangeSerie(lst_Id.SelectedIndex);
        }

        /// <summary>
        /// Only the all-bytes radio button is wired to an event. Both radio buttons sit in
        /// groupBox1 and uncheck each other, and CheckedChanged fires on both checking and
        /// unchecking, so this one event covers a switch either way.
        /// </summary>
        private void btn_AllBytes_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged();
        }
        /// <summary>
        /// Sets which controls are enabled for the current mode. In all-bytes mode only txt_Nome is
        /// enabled. In separated mode each row's first byte, last byte, name and ratio are enabled
        /// exactly when that row's checkbox is ticked. The eight checkboxes stay enabled in both
        /// modes, so they can change while their fields are greyed.
        /// </summary>
        void CheckedChanged()
        {
            if (btn_AllBytes.Checked)
            {
                txt_Nome.Enabled = true;
                txt_Nome1.Enabled = false;
                txt_Nome2.Enabled = false;
                txt_Nome3.Enabled = false;
                txt_Nome4.Enabled = false;
                txt_Nome5.Enabled = false;
                txt_Nome6.Enabled = false;
                txt_Nome7.Enabled = false;
                txt_Nome8.Enabled = false;

                txt_StartByte1.Enabled = false;
                txt_EndByte1.Enabled = false;
                txt_StartByte2.Enabled = false;
                txt_EndByte2.Enabled = false;
                txt_StartByte3.Enabled = false;
                txt_EndByte3.Enabled = false;
                txt_StartByte4.Enabled = false;
                txt_EndByte4.Enabled = false;
                txt_StartByte5.Enabled = false;
                txt_EndByte5.Enabled = false;
                txt_StartByte6.Enabled = false;
                txt_EndByte6.Enabled = false;
                txt_StartByte7.Enabled = false;
                txt_EndByte7.Enabled = false;
                txt_StartByte8.Enabled = false;
                txt_EndByte8.Enabled = false;
                txt_Ratio1.Enabled = false;
                txt_Ratio2.Enabled = false;
                txt_Ratio3.Enabled = false;
                txt_Ratio4.Enabled = false;
                txt_Ratio5.Enabled = false;
                txt_Ratio6.Enabled = false;
                txt_Ratio7.Enabled = false;
                txt_Ratio8.Enabled = false;
            }
            else
            {
                // In separated mode txt_Nome is greyed out but keeps its text, and that text is
                // still saved as Title.
                txt_Nome.Enabled = false;

                if (btn_Check1.Checked)
                {
                    txt_StartByte1.Enabled = true;
                    txt_EndByte1.Enabled = true;
                    txt_Nome1.Enabled = true;
                    txt_Ratio1.Enabled = true;
                }
                else
                {
                    txt_StartByte1.Enabled = false;
                    txt_EndByte1.Enabled = false;
                    txt_Nome1.Enabled = false;
                    txt_Ratio1.Enabled = false;
                }
                if (btn_Check2.Checked)
                {
                    txt_StartByte2.Enabled = true;
                    txt_EndByte2.Enabled = true;
                    txt_Nome2.Enabled = true;
                    txt_Ratio2.Enabled = true;
                }
                else
                {
                    txt_StartByte2.Enabled = false;
                    txt_EndByte2.Enabled = false;
                    txt_Nome2.Enabled = false;
                    txt_Ratio2.Enabled = false;
                }
                if (btn_Check3.Checked)
                {
                    txt_StartByte3.Enabled = true;
                    txt_EndByte3.Enabled = true;
                    txt_Nome3.Enabled = true;
                    txt_Ratio3.Enabled = true;
                }
                else
                {
                    txt_StartByte3.Enabled = false;
                    txt_EndByte3.Enabled = false;
                    txt_Nome3.Enabled = false;
                    txt_Ratio3.Enabled = false;
                }
                if (btn_Check4.Checked)
                {
                    txt_StartByte4.Enabled = true;
                    txt_EndByte4.Enabled = true;
                    txt_Nome4.Enabled = true;
                    txt_Ratio4.Enabled = true;
                }
                else
                {
                    txt_StartByte4.Enabled = false;
                    txt_EndByte4.Enabled = false;
                    txt_Nome4.Enabled = false;
                    txt_Ratio4.Enabled = false;
                }
                if (btn_Check5.Checked)
                {
                    txt_StartByte5.Enabled = true;
                    txt_EndByte5.Enabled = true;
                    txt_Nome5.Enabled = true;
                    txt_Ratio5.Enabled = true;
                }
                else
                {
                    txt_StartByte5.Enabled = false;
                    txt_EndByte5.Enabled = false;
                    txt_Nome5.Enabled = false;
                    txt_Ratio5.Enabled = false;
                }
                if (btn_Check6.Checked)
                {
                    txt_StartByte6.Enabled = true;
                    txt_EndByte6.Enabled = true;
                    txt_Nome6.Enabled = true;
                    txt_Ratio6.Enabled = true;
                }
                else
                {
                    txt_StartByte6.Enabled = false;
                    txt_EndByte6.Enabled = false;
                    txt_Nome6.Enabled = false;
                    txt_Ratio6.Enabled = false;
                }
                if (btn_Check7.Checked)
                {
                    txt_StartByte7.Enabled = true;
                    txt_EndByte7.Enabled = true;
                    txt_Nome7.Enabled = true;
                    txt_Ratio7.Enabled = true;
                }
                else
                {
                    txt_StartByte7.Enabled = false;
                    txt_EndByte7.Enabled = false;
                    txt_Nome7.Enabled = false;
                    txt_Ratio7.Enabled = false;
                }
                if (btn_Check8.Checked)
                {
                    txt_StartByte8.Enabled = true;
                    txt_EndByte8.Enabled = true;
                    txt_Nome8.Enabled = true;
                    txt_Ratio8.Enabled = true;
                }
                else
                {
                    txt_StartByte8.Enabled = false;
                    txt_EndByte8.Enabled = false;
                    txt_Nome8.Enabled = false;
                    txt_Ratio8.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Each of the eight row checkboxes reruns the same enable logic, so a row unlocks as soon
        /// as it is ticked, provided separated mode is active.
        /// </summary>
        private void btn_Check1_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged();
        }

        private void btn_Check2_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged();
        }

        private void btn_Check3_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged();
        }

        private void btn_Check4_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged();
        }

        private void btn_Check5_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged();
        }

        private void btn_Check6_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged();
        }

        private void btn_Check7_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged();
        }

        private void btn_Check8_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged();
        }

        private void SceltaBytes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btn_Ok_Click sets DialogResult.OK only after a passed check and sets exitOk back to
            // true after a failed one, so OK closes only on valid data while Cancel and the
            // window's X always close.
            e.Cancel = !exitOk;
            // Resetting after every attempt stops a cancelled close from blocking the next one.
            exitOk = true;
        }
        /// <summary>
        /// Reads the saved slots, not the controls, which is why btn_Ok_Click saves the current
        /// series first. For each listed series with SubBytes set, each enabled group must pass
        /// CheckValidLimits with the range 0 to totBytes. All-bytes series and unticked groups are
        /// not checked.
        /// </summary>
        bool checkDati()
        {
            bool exitOk1 = true;
            for (int i = 0; i < lst_Id.Items.Count; i++)
            {
                if (out_itemDetails[i].SubBytes)
                {
                    if(out_itemDetails[i].EnableBytes1)
                        if (!CheckValidLimits(out_itemDetails[i].StartByte1, out_itemDetails[i].EndByte1, 0, in_sontSeries[i].totBytes))
                        {
                            exitOk1 = false;
                            // break leaves the whole for loop, so the first invalid group ends the
                            // scan and the result is false.
                            break;
                        }
                    if (out_itemDetails[i].EnableBytes2)
                        if (!CheckValidLimits(out_itemDetails[i].StartByte2, out_itemDetails[i].EndByte2, 0, in_sontSeries[i].totBytes))
                        {
                            exitOk1 = false;
                            break;
                        }
                    if (out_itemDetails[i].EnableBytes3)
                        if (!CheckValidLimits(out_itemDetails[i].StartByte3, out_itemDetails[i].EndByte3, 0, in_sontSeries[i].totBytes))
                        {
                            exitOk1 = false;
                            break;
                        }
                    if (out_itemDetails[i].EnableBytes4)
                        if (!CheckValidLimits(out_itemDetails[i].StartByte4, out_itemDetails[i].EndByte4, 0, in_sontSeries[i].totBytes))
                        {
                            exitOk1 = false;
                            break;
                        }
                    if (out_itemDetails[i].EnableBytes5)
                    if (!CheckValidLimits(out_itemDetails[i].StartByte5, out_itemDetails[i].EndByte5, 0, in_sontSeries[i].totBytes))
                    {
                        exitOk1 = false;
                        break;
                    }
                // Groups 6 and 7 are still inside the SubBytes block, because its closing brace
                // comes after group 8. Only their indentation differs.
                if (out_itemDetails[i].EnableBytes6)
                    if (!CheckValidLimits(out_itemDetails[i].StartByte6, out_itemDetails[i].EndByte6, 0, in_sontSeries[i].totBytes))
                    {
                        exitOk1 = false;
                        break;
                    }
                if (out_itemDetails[i].EnableBytes7)
                    if (!CheckValidLimits(out_itemDetails[i].StartByte7, out_itemDetails[i].EndByte7, 0, in_sontSeries[i].totBytes))
                    {
                        exitOk1 = false;
                        break;
                    }
                if (out_itemDetails[i].EnableBytes8)
                        if (!CheckValidLimits(out_itemDetails[i].StartByte8, out_itemDetails[i].EndByte8, 0, in_sontSeries[i].totBytes))
                        {
                            exitOk1 = false;
                            break;
                        }
                }
            }
            return exitOk1;
        }
        /// <summary>
        /// Returns true only when both texts are integers with minOk &lt;= low &lt;= high &lt;=
        /// maxOk. With totBytes 8: "2" and "5" pass. "5" and "2" fail because low exceeds high.
        /// "-1" fails the minimum. An empty text fails the numeric check.
        /// </summary>
        bool CheckValidLimits(string low, string high, int minOk, int maxOk)
        {
            bool exitOk1 = true;

            // IsNumeric accepts any double with NumberStyles.Any, so text such as "1.5" or "1e3"
            // passes here; the integer parse below then rejects it as an invalid range.
            if (IsNumeric(low) && IsNumeric(high))
            {
                int intLow = 0;
                int intHigh = 0;
                // int.TryParse uses the default integer style, so surrounding spaces and a leading
                // sign are accepted. Both bounds are inclusive, so high may equal maxOk and low
                // may equal minOk.
                if (!int.TryParse(low, out intLow) || !int.TryParse(high, out intHigh)
                    || (intLow > intHigh) || (intLow < minOk) || (intHigh > maxOk))
                {
                    exitOk1 = false; ;
                }
            }
            else
            {
                exitOk1 = false;
            }
            return exitOk1;
        }
        /// <summary>
        /// Reports only whether the value's text parses as a double using NumberStyles.Any and the
        /// invariant culture. That style also accepts thousands separators, currency symbols,
        /// parentheses and exponents. The parsed number is discarded. Convert.ToString turns null
        /// into an empty string, which does not parse.
        /// </summary>
        public bool IsNumeric(Object Expression)
        {
            double retNum;
            bool isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            return isNum;
        }

        }
    }
