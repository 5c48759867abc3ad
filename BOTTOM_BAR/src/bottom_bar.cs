/*
 * Runs a borderless bottom bar: a row of toolbar buttons between side panels, a help picture and a
 * machine-state picture. Configuration values read from _Global.CFGParameters are bit sets or
 * codes that decide which buttons are enabled, which icons they show and whether they start
 * checked. Check state changes go through pressioneTasto. The shared CheckedChanged handler then
 * paints each button's background, and StatusTaglio picks the icon, background and tooltip of
 * SOLOTASTI_07. Results leave through _Global: the clicked button's name, the state image, and
 * messages queued on Message and MessageRTX. The constructor loads texts and images, Load
 * refreshes icons and hides buttons by tag, and ResizeBOTTOM_BAR sizes the bar and shares its
 * width among the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;
using DLL_UTILITY;


namespace BOTTOM_BAR
{
    public partial class BOTTOM_BAR : Form
    {
        /// <summary>
        /// Set once in the constructor; every configuration read, text lookup and outgoing message
        /// goes through it.
        /// </summary>
        private Global _Global;

        /// <summary>
        /// Gives "" until refreshIconsPELLATRA finds Accessori bit 1, then "Easy" when
        /// grindToolType is "2" and "LMT" otherwise. A later refresh with the bit clear keeps the
        /// earlier value.
        /// </summary>
        public string getstatusmola()
        {
            return StatusMola;
        }
        /// <summary>
        /// Holds Cut, Sim or SimEl and is appended to "SOLOTASTI_07" to name a resource, so Cut
        /// loads SOLOTASTI_07Cut. A status without a matching resource makes GetObject return null,
        /// and stretchButton then hides the button.
        /// </summary>
        private string StatusTaglio = "Cut";
        private string StatusMola = "";
        private ResourceManager resManager = null;
        private System.Drawing.Point SS_Location = new System.Drawing.Point(0, 0);

        /// <summary>
        /// Filled only for the hidden supervisor, with 14 slots that refreshStatoMacchina indexes
        /// by state number.
        /// </summary>
        private Image[] imgStato;
        private Image imgDefault;
        private Image imgOffice;

        /// <summary>
        /// Tooltips for SOLOTASTI_07 in the SimEl, Sim and Cut states. They are read once here in
        /// the current language and are not reloaded afterwards.
        /// </summary>
        private string CicloSimulElettr;
        private string CicloSimulato;
        private string CicloTaglio;

        /// <summary>
        /// Shared by ChangeSfondoPWD and ChangeSfondoTEST, so each can restore the side panels to
        /// what the other mode still needs.
        /// </summary>
        private bool PwdSettata;
        private bool TestSettato;

        public BOTTOM_BAR(Global Glob)
        {
            int idMsg;

            InitializeComponent();
            resManager = new ResourceManager("BOTTOM_BAR.Properties.Resources", Assembly.GetExecutingAssembly());

            _Global = Glob;

            ButtonBar.Cursor = Cursors.Hand;

            // Message texts are fetched by numeric id for the chosen configuration and the current
            // language.
            idMsg = 1077;
            CicloSimulElettr = _Global.EstraiMsgDaDB(idMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            idMsg = 1078;
            CicloSimulato = _Global.EstraiMsgDaDB(idMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            idMsg = 1079;
            CicloTaglio = _Global.EstraiMsgDaDB(idMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

            PwdSettata = false;
            TestSettato = false;

            // Other programs return here, so imgStato, imgDefault and imgOffice stay null for
            // them.
            if (_Global.labelProg != DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.PROGRAM.HIDDEN_SUPERVISOR)
                return;

            imgStato = new Image[14];
            imgStato[0] = (Image)resManager.GetObject("Stato00");
            imgStato[1] = (Image)resManager.GetObject("Stato01");
            imgStato[2] = (Image)resManager.GetObject("Stato02");
            imgStato[3] = (Image)resManager.GetObject("Stato03");
            imgStato[4] = (Image)resManager.GetObject("Stato04");
            imgStato[5] = (Image)resManager.GetObject("Stato05");
            imgStato[6] = (Image)resManager.GetObject("Stato06");
            imgStato[7] = (Image)resManager.GetObject("Stato07");
            imgStato[8] = (Image)resManager.GetObject("Stato08");
            imgStato[9] = (Image)resManager.GetObject("Stato09");
            imgStato[10] = (Image)resManager.GetObject("Stato10");
            imgStato[11] = (Image)resManager.GetObject("Stato11");
            imgStato[12] = (Image)resManager.GetObject("Stato12");
            imgStato[13] = (Image)resManager.GetObject("Stato13");
            imgDefault = (Image)resManager.GetObject("Stato_Default");
            imgOffice = (Image)resManager.GetObject("Stato_Office");
        }

        public void performClick(ToolStripButton tsBtn)
        {
            pressioneTasto(tsBtn);
        }

        public void performClick(string s_tsBtn)
        {
            // int.Parse throws if WorkModeMachine is missing or not numeric. Looking up an unknown
            // button name gives null, so tsBtn.Name throws. The buttons' names are upper case; the
            // top bar's items name them in mixed case (File_02, Configuration_01).
            int WorkModeMachine = int.Parse(UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters));
            ToolStripButton tsBtn = (ToolStripButton)ButtonBar.Items[s_tsBtn.ToUpper()];

            // For the cut-cycle button, background and tooltip follow StatusTaglio before the
            // check state is set. Sim changes only the tooltip and keeps the previous background.
            if (tsBtn.Name.ToString() == "SOLOTASTI_07")
            {
                if (StatusTaglio.ToString() == "SimEl")
                {
                    tsBtn.BackgroundImage = (Image)resManager.GetObject("SfondoButtonSimEl");
                    tsBtn.ToolTipText = CicloSimulElettr;
                }
                else if (StatusTaglio.ToString() == "Cut")
                {
                    tsBtn.BackgroundImage = (Image)resManager.GetObject("SfondoButtonCut");
                    tsBtn.ToolTipText = CicloTaglio;
                }
                else
                    tsBtn.ToolTipText = CicloSimulato;

                // SOLOTASTI_06's background is also repainted here from WorkModeMachine bit value
                // 2.
                if ((WorkModeMachine & 2) != 0)
                    SOLOTASTI_06.BackgroundImage = (Image)resManager.GetObject("SfondoButtonCut");
                else
                    SOLOTASTI_06.BackgroundImage = (Image)resManager.GetObject("SfondoButtonNoMola");
            }

            pressioneTasto(tsBtn);
        }

        public void ResizeBOTTOM_BAR(int width)
        {
            // The table layout sizes p_Center from this width, and ButtonBar is then copied from
            // p_Center. ButtonBar sits one pixel down and is one pixel shorter, so the top row of
            // the centre background stays visible.
            this.Width = width;
            tableLayoutPanel1.Width = width;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);

            ButtonBar.Width = p_Center.Width;
            ButtonBar.Height = p_Center.Height - 1;
            ButtonBar.Location = new System.Drawing.Point(0, 1);

            // Runs after p_Center has its new width, because stretchButton divides that width
            // among the buttons.
            stretchButton();

            // A stand-alone run shows and publishes the office image. Otherwise only the
            // supervisor shows state 6, which also sets MacchinaSpentaERiaccesa.
            if (_Global.standAlone)
            {
                pb_Stato.Image = imgOffice;
                pb_Stato.Invalidate();
                _Global.StatoMacchina = pb_Stato.Image;
                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.INVIA_STATO_MACCHINA);
            }
            else
            {
                if (_Global.labelProg != DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.PROGRAM.HIDDEN_SUPERVISOR)
                    return;

                refreshStatoMacchina(6);
            }
        }

        public void refreshIconsPELLATRA()
        {
            int idMsg;
            int Accessori;
            int modiFun;
            int WorkModeMachine;
            string modiLavoro;

            // Accessori is a bit set: 1 enables SOLOTASTI_06 and 2 enables SOLOTASTI_05. For
            // example 3 enables both and 2 enables only SOLOTASTI_05. int.Parse throws if the
            // value is missing or not numeric.
            Accessori = int.Parse(UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));

            if ((Accessori & 1) != 0)
            {
                SOLOTASTI_06.Enabled = true;
                SOLOTASTI_06.Text = "F11";

                if (UTILITY.GetValueFromHashParameter("grindToolType", _Global.CFGParameters) == "2")
                {
                    SOLOTASTI_06.Image = (Image)resManager.GetObject("SOLOTASTI_06Easy"); StatusMola = "Easy";
                }
                else
                {
                    SOLOTASTI_06.Image = (Image)resManager.GetObject("SOLOTASTI_06LMT"); StatusMola = "LMT";
                }
                if ((int.Parse(UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters)) & 2) != 0)
                    SOLOTASTI_06.BackgroundImage = (Image)resManager.GetObject("SfondoButtonCut");
                else SOLOTASTI_06.BackgroundImage = (Image)resManager.GetObject("SfondoButtonNoMola");
            }
            else
            {
                // With its image cleared, the button is hidden by stretchButton at the end of this
                // method.
                SOLOTASTI_06.Image = null;
                SOLOTASTI_06.Enabled = false;
                SOLOTASTI_06.Text = "";
            }

            if ((Accessori & 2) != 0)
            {
                SOLOTASTI_05.Image = (Image)resManager.GetObject("SOLOTASTI_05");
                SOLOTASTI_05.Text = "F5";
                SOLOTASTI_05.Enabled = true;

                // Any modiLavoro other than "0" makes pressioneTasto force SOLOTASTI_05 checked.
                // CheckedChanged then gives it the Cut background.
                if (UTILITY.GetValueFromHashParameter("modiLavoro", _Global.CFGParameters) != "0")
                {
                    performClick(SOLOTASTI_05);

                    if (UTILITY.GetValueFromHashParameter("modiLavoro", _Global.CFGParameters) == "2")
                    {
                        idMsg = 1113;
                        modiLavoro = _Global.EstraiMsgDaDB(idMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + UTILITY.GetValueFromHashParameter("posTassSquadrFondo", _Global.CFGParameters) + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)
                            Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    }
                    else
                    {
                        idMsg = 1115;
                        modiLavoro = _Global.EstraiMsgDaDB(idMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    }
                }
            }
            else
            {
                SOLOTASTI_05.Image = null;
                SOLOTASTI_05.Text = "";
                SOLOTASTI_05.Enabled = false;
            }

            // Bits 1 and 8 of modiFun can only check buttons. A clear bit leaves the current
            // state, so a refresh never unchecks them. Each change raises CheckedChanged, which
            // paints the background.
            modiFun = int.Parse(UTILITY.GetValueFromHashParameter("modiFun", _Global.CFGParameters));

            if ((modiFun & 1) != 0)
                SOLOTASTI_03.Checked = true;

            if ((modiFun & 8) != 0)
                UTILITY_02.Checked = true;

            WorkModeMachine = int.Parse(UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters));

            // pressioneTasto sets Checked from the same bit, so this leaves SOLOTASTI_06 checked.
            if ((WorkModeMachine & 2) != 0)
                performClick(SOLOTASTI_06);

            // Code "0" or "1" sets the status and checks SOLOTASTI_07 through pressioneTasto. Code
            // "2" sets Sim and leaves the check state as it was. Any other value keeps the current
            // StatusTaglio.
            switch (UTILITY.GetValueFromHashParameter("ciclo_simulato", _Global.CFGParameters))
            {
                case "0":
                    StatusTaglio = "Cut"; performClick(SOLOTASTI_07);
                    break;
                case "1":
                    StatusTaglio = "SimEl"; performClick(SOLOTASTI_07);
                    break;
                case "2":
                    StatusTaglio = "Sim";
                    break;
            }

            // For example, ciclo_simulato "1" gives SimEl and loads the SOLOTASTI_07SimEl
            // resource.
            SOLOTASTI_07.Image = (Image)resManager.GetObject("SOLOTASTI_07" + StatusTaglio);

            // Runs last, so the image changes above decide which buttons are visible and how wide
            // they are.
            stretchButton();
        }

        public void refreshStatoMacchina(int stato)
        {
            try
            {
                // States 6, 10 and 11 raise the flag; this method never clears it.
                if (stato == 6 || stato == 10 || stato == 11)
                    _Global.MacchinaSpentaERiaccesa = true;

                // A state outside 0..13, or a null imgStato in a non-supervisor program, throws.
                // The catch swallows it, leaving pb_Stato and _Global unchanged and queuing no
                // message.
                pb_Stato.Image = imgStato[stato];
                pb_Stato.Invalidate();
                // _Global receives the same Image instance that is shown, and the GUI is then told
                // through INVIA_STATO_MACCHINA.
                _Global.StatoMacchina = pb_Stato.Image;
                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.INVIA_STATO_MACCHINA);
            }
            catch (Exception e)
            {
                String info = e.Message;
            }
        }

        public void swapStatusTaglio()
        {
            int stato = 0;

            // The cycle order is Cut, then Sim, then SimEl, then back to Cut. The stored
            // ciclo_simulato code follows the same mapping that refreshIconsPELLATRA reads back: Cut
            // is 0, SimEl is 1 and Sim is 2. An unknown status matches no case, keeps its value
            // and stores 0.
            switch (StatusTaglio)
            {
                case "Cut":
                    StatusTaglio = "Sim";
                    stato = 2;
                    break;
                case "Sim":
                    StatusTaglio = "SimEl";
                    stato = 1;
                    break;
                case "SimEl":
                    StatusTaglio = "Cut";
                    stato = 0;
                    break;
            }

            // Only the icon, the stored value and the RTX message change here. SOLOTASTI_07's
            // check state, background and tooltip stay as they were until
            // performClick("SOLOTASTI_07") reapplies them from the new status.
            SOLOTASTI_07.Image = (Image)resManager.GetObject("SOLOTASTI_07" + StatusTaglio);
            _Global.refreshHTandDBValue("TheBigOneCfg", "ciclo_simulato", stato.ToString());
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.ANSWER_CAMBIO_CICLO_SIMULATO);
        }

        public void swapTestIcon(bool mode)
        {
            if (mode)
                UTILITY_01.Image = (Image)resManager.GetObject("VIEW_01OK");
            else
                UTILITY_01.Image = (Image)resManager.GetObject("VIEW_01NO");
        }

        /// <summary>
        /// Posizione indexes ButtonBar.Items in designer order, where 0 is FILE_03 and 1 is
        /// FILE_02, and an index out of range throws. The restore branch writes the FILE_02 image
        /// and "F2" into whichever item it targets. stretchButton is not rerun, so visibility and
        /// widths are not recomputed.
        /// </summary>
        public void ChangeIcon(bool sostituisci, Int16 Posizione, Image NuovaImmagine)
        {

            if (sostituisci)
            {
                ButtonBar.Items[Posizione].Image = NuovaImmagine;
                ButtonBar.Items[Posizione].Text = "CTRL+F2";
                ButtonBar.Items[Posizione].ToolTipText = "File Import";
                ButtonBar.Items[Posizione].ImageScaling = ToolStripItemImageScaling.None;
            }
            else
            {
                ButtonBar.Items[Posizione].Image = (Image)resManager.GetObject("FILE_02");
                ButtonBar.Items[Posizione].Text = "F2";
                ButtonBar.Items[Posizione].ToolTipText = "Salva";
                ButtonBar.Items[Posizione].ImageScaling = ToolStripItemImageScaling.None;
            }
        }

        /// <summary>
        /// The centre panel and pb_Pitto background follow only the password flag. The side panels
        /// turn yellow while test is set, overriding red. With only the password set they are red,
        /// and with neither set they are plain.
        /// </summary>
        public void ChangeSfondoPWD(bool sostituisci)
        {
            if (sostituisci)
            {
                pb_Pitto.BackgroundImage = (Image)resManager.GetObject("SfondoButtonNoMola");
                p_Center.BackgroundImage = (Image)resManager.GetObject("BarBottomRed");
                if (!TestSettato)
                {
                    p_SX.BackgroundImage = (Image)resManager.GetObject("leftBarBottomRed");
                    p_DX.BackgroundImage = (Image)resManager.GetObject("rightBarBottomRed");
                }
                else
                {
                    p_SX.BackgroundImage = (Image)resManager.GetObject("leftBarBottomYellow");
                    p_DX.BackgroundImage = (Image)resManager.GetObject("rightBarBottomYellow");
                }
                PwdSettata = true;
            }
            else
            {
                pb_Pitto.BackgroundImage = null;
                p_Center.BackgroundImage = (Image)resManager.GetObject("BarBottom");
                if (!TestSettato)
                {
                    p_SX.BackgroundImage = (Image)resManager.GetObject("leftBarBottom");
                    p_DX.BackgroundImage = (Image)resManager.GetObject("rightBarBottom");
                }
                else
                {
                    p_SX.BackgroundImage = (Image)resManager.GetObject("leftBarBottomYellow");
                    p_DX.BackgroundImage = (Image)resManager.GetObject("rightBarBottomYellow");
                }
                PwdSettata = false;
            }
        }

        public void ChangeSfondoTEST(bool sostituisci)
        {
            if (sostituisci)
            {
                p_SX.BackgroundImage = (Image)resManager.GetObject("leftBarBottomYellow");
                p_DX.BackgroundImage = (Image)resManager.GetObject("rightBarBottomYellow");
                TestSettato = true;
            }
            else
            {
                // Ending test mode brings back the red sides if the password is still set.
                if (!PwdSettata)
                {
                    p_SX.BackgroundImage = (Image)resManager.GetObject("leftBarBottom");
                    p_DX.BackgroundImage = (Image)resManager.GetObject("rightBarBottom");
                }
                else
                {
                    p_SX.BackgroundImage = (Image)resManager.GetObject("leftBarBottomRed");
                    p_DX.BackgroundImage = (Image)resManager.GetObject("rightBarBottomRed");
                }
                TestSettato = false;
            }
        }

        /// <summary>
        /// This method and ChangeImageOPC both write pb_Pitto.Image, so the last call wins.
        /// Restoring either one shows help_vista even if the other mode is still on.
        /// </summary>
        public void ChangeImageDemo(bool sostituisci)
        {
            if (sostituisci)
            {
                pb_Pitto.Image = (Image)resManager.GetObject("DatabasePW");
            }
            else
            {
                pb_Pitto.Image = (Image)resManager.GetObject("help_vista");
            }
        }

        public void ChangeImageOPC(bool sostituisci)
        {
            if (sostituisci)
            {
                pb_Pitto.Image = (Image)resManager.GetObject("Network_Folder");
            }
            else
            {
                pb_Pitto.Image = (Image)resManager.GetObject("help_vista");
            }
        }
        public void RotateImageOPCTimerAttivo()
        {
            // RotateFlip turns the shown image object in place by 90 degrees, so four calls bring
            // it back upright. It throws if pb_Pitto has no image. Refresh repaints at once rather
            // than waiting for the next paint.
            pb_Pitto.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
            this.Refresh();
        }
        public void ChangeImagePriteno()
        {
            // Loaded from resources rather than imgStato, so it works in every program, not only
            // the supervisor.
            pb_Pitto.Image = (Image)resManager.GetObject("Stato05");
        }

        private void pressioneTasto(ToolStripButton tsBtn)
        {
            int WorkModeMachine;

            // Every check state change of the buttons goes through here. Each assignment that
            // actually changes Checked raises toolStripButton_CheckedChanged, which paints the
            // background.
            switch (tsBtn.Name)
            {
                case "SOLOTASTI_05":
                    // With modiLavoro "0" a click toggles the button. Any other value forces it
                    // checked, so clicking can never uncheck it.
                    if (UTILITY.GetValueFromHashParameter("modiLavoro", _Global.CFGParameters) == "0")
                    {
                        tsBtn.Checked = !tsBtn.Checked;
                        break;
                    }
                    else tsBtn.Checked = true;
                            break;
                case "SOLOTASTI_06":
                    WorkModeMachine = int.Parse(UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters));
                    // The check state mirrors WorkModeMachine bit 2, so clicking cannot change it.
                    tsBtn.Checked = ((WorkModeMachine & 2) != 0);

                    // This must follow the Checked assignment: unchecking fires CheckedChanged,
                    // which clears the background, and only then is NoMola applied.
                    if (!tsBtn.Checked)
                        SOLOTASTI_06.BackgroundImage = (Image)resManager.GetObject("SfondoButtonNoMola");
                    break;
                case "SOLOTASTI_07":
                    // An unknown status leaves the check state unchanged.
                    switch (StatusTaglio)
                    {
                        case "Cut":
                        case "SimEl":
                            tsBtn.Checked = true;
                            break;
                        case "Sim":
                            tsBtn.Checked = false;
                            break;
                    }
                    break;
                default:
                    // The buttons do not check themselves on click, so this toggle is the only
                    // thing that flips them.
                    tsBtn.Checked = !tsBtn.Checked;
                    break;
            }
        }

        private void stretchButton()
        {
            int NrItem = 0;

            // The cast assumes every item is a ToolStripButton; any other item type would throw
            // InvalidCastException.
            foreach (ToolStripButton tstBtn in ButtonBar.Items)
            {
                if (tstBtn.Image != null)
                    NrItem++;
            }

            // Each shown button without an image is hidden below, so only buttons with an image
            // share the width. One pixel per visible button is reserved first: with a 610-pixel
            // centre panel and 6 visible buttons each gets (610 - 6) / 6 = 100 pixels. If no
            // button has an image, all are hidden and no width is needed.
            int ButtonWidth = NrItem == 0 ? 0 : (p_Center.Width - NrItem) / NrItem;

            foreach (ToolStripButton tstBtn in ButtonBar.Items)
            {
                if (tstBtn.Image == null)
                    tstBtn.Visible = false;
                else
                {
                    tstBtn.Visible = true;
                    tstBtn.Width = ButtonWidth;
                }
            }
        }

        private void performSelectItem(string item)
        {
            ToolStripButton tsBtn = (ToolStripButton)ButtonBar.Items[item];

            if (tsBtn.Name.ToString() == "SOLOTASTI_07")
            {
                if (StatusTaglio.ToString() == "SimEl")
                    tsBtn.BackgroundImage = (Image)resManager.GetObject("SfondoButtonSimEl");
                else if (StatusTaglio.ToString() == "Cut")
                    tsBtn.BackgroundImage = (Image)resManager.GetObject("SfondoButtonCut");
            }
            else
                tsBtn.BackgroundImage = (Image)resManager.GetObject("SfondoButton");
        }

        private void performUnselectItem(string item)
        {
            ToolStripButton tsBtn = (ToolStripButton)ButtonBar.Items[item];

            if (tsBtn.Name != "SOLOTASTI_05" || UTILITY.GetValueFromHashParameter("modiLavoro", _Global.CFGParameters) == "0")
            {
                if (!tsBtn.Checked)
                {
                    tsBtn.CheckState = CheckState.Unchecked;
                    tsBtn.BackgroundImage = null;
                }
            }
            else
            {
                performClick(tsBtn);
            }
        }

        #region handlers BottomBar
        private void toolStripButton_MouseEnter(object sender, EventArgs e)
        {
        }

        private void toolStripButton_MouseLeave(object sender, EventArgs e)
        {
        }

        private void toolStripButton_Click(Object sender, EventArgs e)
        {
            ToolStripButton tsBtn = (ToolStripButton)sender;
            // The clicked button's name is published before its check state changes.
            _Global.MessaggiMENU = tsBtn.Name;

            performClick(tsBtn);
            // UTILITY_02 goes through the default toggle twice. It ends in its original state, but
            // CheckedChanged is raised twice.
            if (tsBtn.Name == "UTILITY_02")
                performClick(tsBtn);
        }
        #endregion

        private void p_Center_MouseEnter(object sender, EventArgs e)
        {
        }

        private void p_Center_MouseLeave(object sender, EventArgs e)
        {
        }

        private void BOTTOM_BAR_Load(object sender, EventArgs e)
        {
            // Icons are refreshed before the tag filter runs, so the filter has the final say over
            // visibility at load.
            if (_Global.labelProg == DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.PROGRAM.HIDDEN_SUPERVISOR)
                refreshIconsPELLATRA();

            String tag = "";
            foreach (ToolStripItem tsBtn in ButtonBar.Items)
            {
                // Every item needs a non-null Tag and the form needs an MdiParent, or this throws.
                // A button is hidden when its tag is set and does not contain the parent's name.
                // With the designer tag PELLATRA, a parent named PELLATRA keeps all buttons, and a
                // parent whose name is not part of that tag hides all of them.
                tag = tsBtn.Tag.ToString();

                if (!tag.Contains(MdiParent.Name) && !String.IsNullOrEmpty(tag))
                {
                    tsBtn.Visible = false;
                }
            }
        }

        private void pb_Pitto_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the left picture only queues START_FORM_BOTTONI_MATERIALI for the GUI.
            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.START_FORM_BOTTONI_MATERIALI);
        }

        private void toolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            int WorkModeMachine = int.Parse(UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters));
            ToolStripButton tsBtn = (ToolStripButton)sender;

            // Checked is also true for Indeterminate, and the later CheckState assignment turns it
            // into plain Checked.
            if (tsBtn.Checked)
            {
                if (tsBtn.Name.ToString() == "SOLOTASTI_05")
                {
                    tsBtn.BackgroundImage = (Image)resManager.GetObject("SfondoButtonCut");
                }
                else if (tsBtn.Name.ToString() == "SOLOTASTI_07")
                {
                    // In the Sim status no branch matches, so the button keeps whatever background
                    // it had.
                    if (StatusTaglio.ToString() == "SimEl")
                        tsBtn.BackgroundImage = (Image)resManager.GetObject("SfondoButtonSimEl");
                    else if (StatusTaglio.ToString() == "Cut")
                        tsBtn.BackgroundImage = (Image)resManager.GetObject("SfondoButtonCut");
                }
                else if (tsBtn.Name.ToString() == "SOLOTASTI_06")
                {
                    SOLOTASTI_06.BackgroundImage = (Image)resManager.GetObject("SfondoButtonCut");
                }
                else
                {
                    tsBtn.BackgroundImage = (Image)resManager.GetObject("SfondoButton");
                }


                tsBtn.CheckState = CheckState.Checked;
            }
            else
            {
                // Unchecking clears the background of every button alike.
                tsBtn.BackgroundImage = null;
                tsBtn.CheckState = CheckState.Unchecked;
            }
        }


    }
}
