/*
 * Edits the cut-viewer settings kept in a configuration hashtable passed in by the caller. Load
 * copies the mode bit field and three strings from the table into the radio buttons and text
 * boxes. Shown then enables or locks options from a Global flag and from table-type and accessory
 * bits, and last of all disables Apply and OK. Later edits re-enable those two buttons, and
 * saveData writes the values back only while Apply is enabled. Load runs before Shown, so any
 * CheckedChanged events raised while Load sets the radio buttons are overridden by Shown.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using DLL_UTILITY;
using DLL_GLOBAL;

namespace ConfigurazioneMACCHINA
{
    public partial class CutViewerParameters : Form
    {
        /// <summary>
        /// Configuration table that Load, Shown and the change handlers read, and that saveData
        /// updates by key.
        /// </summary>
        Hashtable HashConfig;

        Global _Global;

        public CutViewerParameters(Hashtable hashT, string culture, Global _Glob)
        {
            _Global = _Glob;

            HashConfig = hashT;
            // Set before InitializeComponent so the resource manager loads texts for this culture;
            // an unknown culture name throws here.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            InitializeComponent();
        }

        private void CutViewerParameters_Load(object sender, EventArgs e)
        {
            // CutViewerMode is a bit field: 1 disabled, 2 after cut, 4 after unload, 8 after
            // break. A stored value of 4 checks only the after-unload button, and 0 leaves none
            // checked. int.Parse throws if the stored text is not an integer.
            int CutViewerMode = int.Parse(UTILITY.GetValueFromHashParameter("CutViewerMode", HashConfig));
            rb_CutViewerDisabled.Checked = ((CutViewerMode & 0x00000001) != 0x00000000);
            rb_CutViewerTxAfterCut.Checked = ((CutViewerMode & 0x00000002) != 0x00000000);
            rb_CutViewerTxAfterUnload.Checked = ((CutViewerMode & 0x00000004) != 0x00000000);
            rb_CutViewerTxAfterBreak.Checked = ((CutViewerMode & 0x00000008) != 0x00000000);

            txt_OptPath.Text = UTILITY.GetValueFromHashParameter("CutViewerPathOpt", HashConfig);
            txt_DatPath.Text = UTILITY.GetValueFromHashParameter("CutViewerPathDat", HashConfig);
            txt_SyncFileName.Text = UTILITY.GetValueFromHashParameter("CutViewerSyncFileName", HashConfig);

            // The path boxes stay greyed while the viewer is disabled; On_CheckedChanged enables
            // them again when another mode is picked.
            if (rb_CutViewerDisabled.Checked == true)
            {
                txt_OptPath.Enabled = false;
                txt_DatPath.Enabled = false;
                txt_SyncFileName.Enabled = false;
            }
        }
        private void saveData()
        {
            // Nothing is written unless a change enabled Apply, so pressing OK without any edit
            // just closes the form.
            if (btn_apply.Enabled == true)
            {
                int CutViewerMode = 0;

                // Exactly one bit is stored, chosen in this order; if no button is checked, the
                // else branch records 8.
                if (rb_CutViewerDisabled.Checked == true)
                    CutViewerMode |= 0x00000001;
                else if (rb_CutViewerTxAfterCut.Checked == true)
                    CutViewerMode |= 0x00000002;
                else if (rb_CutViewerTxAfterUnload.Checked == true)
                    CutViewerMode |= 0x00000004;
                else
                    CutViewerMode |= 0x00000008;

                UTILITY.SetValueToHashParameters("CutViewerMode", CutViewerMode, ref HashConfig);

                // In disabled mode the three stored strings are left as they were.
                if (rb_CutViewerDisabled.Checked != true)
                {
                    UTILITY.SetValueToHashParameters("CutViewerPathOpt", txt_OptPath.Text, ref HashConfig);
                    UTILITY.SetValueToHashParameters("CutViewerPathDat", txt_DatPath.Text, ref HashConfig);
                    UTILITY.SetValueToHashParameters("CutViewerSyncFileName", txt_SyncFileName.Text, ref HashConfig);
                }

                // Written in every mode, with whatever the box holds, even when Shown hid the box
                // and did not load it.
                UTILITY.SetValueToHashParameters("CartellaStatoDat", txt_StatoDatPath.Text, ref HashConfig);

                // Marks the data as saved, so a second call does nothing until another edit.
                btn_apply.Enabled = false;
            }
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            saveData();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_apply_Click(object sender, EventArgs e)
        {
            saveData();
        }

        /// <summary>
        /// Closes without saving; values already applied stay in the table.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Any button other than Disabled, whether it gains or loses its check, enables the path
        /// boxes; the Disabled button disables them only when it becomes checked.
        /// </summary>
        private void On_CheckedChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
            btn_ok.Enabled = true;
            RadioButton rb = (RadioButton)sender;
            if (rb.Name != rb_CutViewerDisabled.Name)
            {
                txt_DatPath.Enabled = true;
                txt_OptPath.Enabled = true;
                txt_SyncFileName.Enabled = true;
            }
            else
            {
                if (rb.Checked == true)
                {
                    txt_DatPath.Enabled = false;
                    txt_OptPath.Enabled = false;
                    txt_SyncFileName.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Apply and OK are enabled only when the box is non-empty and differs from the stored
        /// value; clearing a box never enables them, and undoing an edit does not disable them
        /// again.
        /// </summary>
        private void txt_OptPath_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txt_OptPath.Text) == false)
            {
                if (txt_OptPath.Text != UTILITY.GetValueFromHashParameter("CutViewerPathOpt", HashConfig))
                {
                    btn_apply.Enabled = true;
                    btn_ok.Enabled = true;
                }
            }
        }

        private void txt_DatPath_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txt_DatPath.Text) == false)
            {
                if (txt_DatPath.Text != UTILITY.GetValueFromHashParameter("CutViewerPathDat", HashConfig))
                {
                    btn_apply.Enabled = true;
                    btn_ok.Enabled = true;
                }
            }
        }

        private void CutViewerParameters_Shown(object sender, EventArgs e)
        {
            // With this flag the state-folder field is shown and three mode buttons are locked,
            // leaving only the after-break button as the designer left it.
            if (_Global.AbilitaStatoDat)
            {
                lbl_StatoDatPath.Visible = true;
                txt_StatoDatPath.Text = UTILITY.GetValueFromHashParameter("CartellaStatoDat", HashConfig);
                txt_StatoDatPath.Visible = true;

                rb_CutViewerDisabled.Enabled = false;
                rb_CutViewerTxAfterCut.Enabled = false;
                rb_CutViewerTxAfterUnload.Enabled = false;
            }
            else
            {
                lbl_StatoDatPath.Visible = false;
                txt_StatoDatPath.Visible = false;

                rb_CutViewerDisabled.Enabled = true;
                rb_CutViewerTxAfterCut.Enabled = true;
                rb_CutViewerTxAfterUnload.Enabled = true;

                // For table type 8, after-unload is allowed if bit 0x2 or bit 0x800 of
                // Optional2009 is set: 0x800 enables it, 0 disables it. Other table types test bit
                // 0x1000 of Accessori.
                if (int.Parse(UTILITY.GetValueFromHashParameter("TipoTavolo", HashConfig)) == 8)
                {
                    int Optional2009 = int.Parse(UTILITY.GetValueFromHashParameter("Optional2009", HashConfig));
                    if (((Optional2009 & 0x00000002) == 0x00000000) &&
                        ((Optional2009 & 0x00000800) == 0x00000000))
                        rb_CutViewerTxAfterUnload.Enabled = false;
                    else
                        rb_CutViewerTxAfterUnload.Enabled = true;
                }
                else
                {
                    int Accessori = int.Parse(UTILITY.GetValueFromHashParameter("Accessori", HashConfig));
                    if ((Accessori & 0x00001000) == 0x00000000)
                        rb_CutViewerTxAfterUnload.Enabled = false;
                    else
                        rb_CutViewerTxAfterUnload.Enabled = true;
                }
            }

            // Cleared last, so the form opens counting as unchanged.
            btn_apply.Enabled = false;
            btn_ok.Enabled = false;
        }

        private void txt_SyncFileName_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txt_SyncFileName.Text ) == false)
            {
                if (txt_SyncFileName.Text != UTILITY.GetValueFromHashParameter("CutViewerSyncFileName", HashConfig))
                {
                    btn_apply.Enabled = true;
                    btn_ok.Enabled = true;
                }
            }
        }

        /// <summary>
        /// KeyPreview lets the form see Ctrl+Shift+F2 whichever control has focus.
        /// </summary>
        private void CutViewerParameters_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Control) && (e.Shift) && (e.KeyCode == Keys.F2))
            {
                _Global.CatturaSalvaVideata(this);
            }
        }

        /// <summary>
        /// Unlike the other boxes this uses TextChanged, so the assignment in Shown fires it too;
        /// any enabling this causes is undone by the reset at the end of Shown.
        /// </summary>
        private void txt_StatoDatPath_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txt_StatoDatPath.Text) == false)
            {
                if (txt_StatoDatPath.Text != UTILITY.GetValueFromHashParameter("CartellaStatoDat", HashConfig))
                {
                    btn_apply.Enabled = true;
                    btn_ok.Enabled = true;
                }
            }
        }      
    }
}
