/*
 * Edits a set of CoCP settings kept as string values in a shared Hashtable. When the form is
 * shown, nine text boxes are filled from keys in that table, and Apply or OK writes the same nine
 * keys back. Every edit runs a common validator that enables or disables OK and Apply. The line id
 * and number-of-lines boxes must hold whole numbers, and on leaving the line id box it is checked
 * against the number of lines. Browse buttons fill path boxes from a folder picker, which also
 * triggers the validator.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DLL_UTILITY;

namespace ConfigurazioneMACCHINA
{
    public partial class ParamCoCP : Form
    {
        #region DICHIARAZIONI

        //PARAMETRI PER SAUVEGARDE STATO CARICAMENTO CONFIGURAZIONE
        Hashtable HashConfig;

        FolderBrowserDialog fbd;

        #endregion

        #region PARAMETRI E COSTRUTTORE
        private DLL_GLOBAL.Global _Global;

        /// <summary>
        /// HashConfig refers to the same Hashtable object the caller passed, and both
        /// ParamCoCP_Shown and saveData work through it.
        /// </summary>
        public ParamCoCP(ref Hashtable hashT, string culture, DLL_GLOBAL.Global _Glob)
        {
            _Global = _Glob;
            HashConfig = hashT; 

            // The UI culture must be set before InitializeComponent, because the resource manager
            // there takes the localized texts and layout from the current UI culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);
            
            InitializeComponent();
        }
        #endregion


        #region FUNZIONI

        /// <summary>
        /// Looks the target box up by control name inside gb_LoaderMenu only, so the name must
        /// belong to a control in that group; cancelling the dialog leaves the text as it was.
        /// </summary>
        void selectPath(string txt)
        {
            fbd = new FolderBrowserDialog();

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises TextChanged, so a chosen folder enables OK and Apply through
                // txt_TextChanged.
                gb_LoaderMenu.Controls[txt].Text = fbd.SelectedPath;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Apply stays enabled after valid edits until Apply is pressed, so OK skips the save
            // when Apply has already stored the current values.
            if (btn_apply.Enabled == true)
            {
                saveData();
            }

            this.Close();

        }

        private void btn_apply_Click(object sender, EventArgs e)
        {
            saveData();

            btn_apply.Enabled = false;

        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each key written here must match the one read in ParamCoCP_Shown, or the saved value
        /// will not be shown the next time the form opens.
        /// </summary>
        private void saveData()
        {
            UTILITY.SetValueToHashParameters("CoCPLoaderMenuOutputPath", txt_LoaderMenuOutputPath.Text, ref HashConfig);
            UTILITY.SetValueToHashParameters("CoCPLoaderCycleFileName", txt_LoaderCycleFileName.Text, ref HashConfig);
            UTILITY.SetValueToHashParameters("CoCPLamilineOutputPath", txt_LamilineOutputPath.Text, ref HashConfig);
            UTILITY.SetValueToHashParameters("CoCPRackDataFileName", txt_RackDataFileName.Text, ref HashConfig);

            UTILITY.SetValueToHashParameters("CoCPBCSLineId", txt_LineID.Text, ref HashConfig);
            UTILITY.SetValueToHashParameters("CoCPBCSNumOfLines", txt_NumLines.Text, ref HashConfig);
            UTILITY.SetValueToHashParameters("CoCPToLoaderDataFileName", txt_ToLoaderDataFileName.Text, ref HashConfig);


            UTILITY.SetValueToHashParameters("CoCPOutPath", txt_LoaderOutputPath.Text, ref HashConfig);
            UTILITY.SetValueToHashParameters("CoCPOutFileName", txt_LoaderFileName.Text, ref HashConfig);

        }

        private void btn_Browse_LamilinePath_Click(object sender, EventArgs e)
        {
            selectPath(txt_LamilineOutputPath.Name);
        }

        private void btn_Browse_LoaderPath_Click(object sender, EventArgs e)
        {
            selectPathCar(txt_LoaderOutputPath.Name);
        }

        /// <summary>
        /// Works like selectPath but looks the name up in groupBox1, the group holding the loader
        /// output path box.
        /// </summary>
        void selectPathCar(string txt)
        {
            fbd = new FolderBrowserDialog();

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                 groupBox1.Controls[txt].Text = fbd.SelectedPath;
            }
        }

        private void btn_Browse_LoaderMenuPath_Click(object sender, EventArgs e)
        {
            selectPath(txt_LoaderMenuOutputPath.Name);
        }

        /// <summary>
        /// Each Text assignment raises txt_TextChanged, so any loaded value that is not empty or
        /// "-1" enables OK and Apply at once, and a non-integer line count or line id shows the
        /// warning on opening.
        /// </summary>
        private void ParamCoCP_Shown(object sender, EventArgs e)
        {
            txt_LoaderMenuOutputPath.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("CoCPLoaderMenuOutputPath", HashConfig);
            txt_LoaderCycleFileName.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("CoCPLoaderCycleFileName", HashConfig);
            txt_LamilineOutputPath.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("CoCPLamilineOutputPath", HashConfig);
            txt_RackDataFileName.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("CoCPRackDataFileName", HashConfig);
            txt_LineID.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("CoCPBCSLineId", HashConfig);
            txt_NumLines.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("CoCPBCSNumOfLines", HashConfig);
            txt_ToLoaderDataFileName.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("CoCPToLoaderDataFileName", HashConfig);

            txt_LoaderOutputPath.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("CoCPOutPath", HashConfig);
            txt_LoaderFileName.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("CoCPOutFileName", HashConfig);
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            TextBox txtSender = (TextBox)sender;
            int messID;
            // Empty text and "-1" are skipped, leaving OK and Apply in their current state.
            if (!string.IsNullOrEmpty(txtSender.Text) && txtSender.Text != "-1")
            {
                if (txtSender.Name == "txt_LineID" || txtSender.Name == "txt_NumLines")
                {
                    // Besides IsNumeric, decimal points and commas are rejected, so "12" passes
                    // while "1.5" or "1,5" leads to the warning.
                    if ((DLL_UTILITY.UTILITY.IsNumeric(txtSender.Text)) && (!txtSender.Text.Contains(".")) && (!txtSender.Text.Contains(",")))
                    {
                        btn_ok.Enabled = btn_apply.Enabled = true;
                    }
                    else
                    {
                        //Il parametro inserito non è valido
                        messID = 1002;
                        DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(messID.ToString(),
                            _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                            DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MBE_ICO_WARNING,
                            _Global.CurrentLanguage);
                        txtSender.SelectAll();
                        // OK is disabled as well, so OK cannot save invalid text; Cancel still
                        // closes without saving.
                        btn_ok.Enabled = btn_apply.Enabled = false;
                    }
                }
                else
                {
                    btn_ok.Enabled = btn_apply.Enabled = true;
                }
            }

        }

        private void txt_LineID_Leave(object sender, EventArgs e)
        {
            //Controllo numero linee di taglio
            int messID;
            int lineId, numLines;
            // The check runs only when both boxes parse as integers: line id 4 with 3 lines warns,
            // while line id 3 with 3 lines passes.
            if (int.TryParse(txt_LineID.Text, out lineId) && int.TryParse(txt_NumLines.Text, out numLines) && lineId > numLines)
            {
                //linea CoCP non valida
                messID = 1003;
                DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(messID.ToString(),
                    _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                    DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MBE_ICO_WARNING,
                    _Global.CurrentLanguage);
                txt_LineID.SelectAll();
                // Focus returns to the line id box with its text selected; the value is not
                // cleared and OK is not disabled here.
                txt_LineID.Focus();
            }
        }
        #endregion


    }
}
