/*
 * Shows an information dialog with interface, realtime, machine and table details, and lets a
 * technician edit two stored serial numbers through hidden key sequences. The constructor sets the
 * UI culture and the demo/PRITENO banner. ProgramInfo_Shown then fills the labels from fields of
 * the shared Global object and from two SELECT queries. ProgramInfo_KeyDown counts presses of G
 * and O and opens an input dialog whose result is written both to Global and to the INFO table.
 * btn_ResetPwd_Click posts a reset request on Global.Message and clears the stored password.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Threading;
using DLL_GLOBAL.MESSAGGI;
using DLL_MessageDialog;

namespace PELLATRA
{
    public class ProgramInfo : Form
    {
        /// <summary>
        /// Shared application state. It supplies the language, the configuration id, the DB manager
        /// and the displayed values, and it receives the edited serial numbers.
        /// </summary>
        private DLL_GLOBAL.Global _Global;
        /// <summary>
        /// Counts unmodified G presses. Reaching 2 opens the machine serial dialog and sets the
        /// count back to 0. Any key other than G or O resets it, but an O press leaves it as is, so
        /// the sequence G, O, G still opens the dialog.
        /// </summary>
        int ContaTastoG;
        /// <summary>
        /// Same counter for O, which opens the SNPriteno dialog. A G press does not reset it.
        /// </summary>
        int ContaTastoO;
        /// <summary>
        /// Reused for both edits; a new instance is created each time a dialog is opened.
        /// </summary>
        private InputDialogZALREVIA inputDlg;
        private GroupBox groupBox1;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label lbl_IntVers;
        private Label label1;
        private Label label8;
        private Label label7;
        private Button btn_ok;
        private Label label9;
        private Label label10;
        private Label lbl_RtxVers;
        private Label label2;
        private Label lbl_MachineSerNumb;
        private Label label11;
        private Label lbl_PritenoSerNumb;
        private Label label12;
        private Label lbl_MachineType;
        private Button btn_ResetPwd;
        private Label lbl_demo;
        private Label label13;
        private Label lbl_TableType;
        private Label lbl_CodiceSoftware;
        private Label lbl_ProtectType;
        private IContainer components = null;

        public ProgramInfo(DLL_GLOBAL.Global _Glob)
        {
            _Global = _Glob;
            // Set before InitializeComponent so that every ApplyResources call loads the texts for
            // _Global.CurrentLanguage. It changes the culture of the calling thread, not only of
            // this form.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);

            ContaTastoG = 0;
            ContaTastoO = 0;
            InitializeComponent();

            // The reset button is shown only when a password has been used. btn_ResetPwd_Click
            // empties UsedPassword again, so later instances leave the button hidden.
            if (!String.IsNullOrEmpty(_Global.UsedPassword)) btn_ResetPwd.Visible = true;

            // Demo takes precedence over the PRITENO flag. In demo mode the label keeps its
            // resource text.
            if (_Global.VersioneDemo)
            {
                lbl_demo.Visible = true;
            }
            else if (_Global.VersionePRITENO)
            {
                lbl_demo.Text = "VERSIONE per PRITENO";
                lbl_demo.Visible = true;
            }
            else
            {
                lbl_demo.Visible = false;
            }
        }

        /// <summary>
        /// btn_ok is both AcceptButton and CancelButton, so Enter, Esc and a click all reach this
        /// handler.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs when the form is first displayed, after the constructor, so the database is read
        /// only once the dialog becomes visible. A label whose query returns an empty value keeps
        /// its resource text.
        /// </summary>
        private void ProgramInfo_Shown(object sender, EventArgs e)
        {
            string Query;
            string sTmp;

            lbl_IntVers.Text = _Global.InterfaceVers;

            // ConfigurazioneScelta goes through Convert.ToInt16, so the id is placed in the SQL
            // text as a plain number.
            Query = "SELECT CONFIGURAZIONITABLE FROM CONFIGURAZIONI WHERE CONFIGURAZIONIID = " + Convert.ToInt16(_Global.ConfigurazioneScelta);
            sTmp = _Global.myDBManager.GetValue(Query, "CONFIGURAZIONITABLE");
            if (!String.IsNullOrEmpty(sTmp))
            {
                lbl_MachineType.Text = sTmp;
            }

            Query = "SELECT BCMSVALUE FROM PELLATRA WHERE BCMSPARAM ='TipoTavolo' AND BCMSCONFIG = " + Convert.ToInt16(_Global.ConfigurazioneScelta);
            sTmp = _Global.myDBManager.GetValue(Query, "BCMSVALUE");
            if (!String.IsNullOrEmpty(sTmp))
            {
                // Maps the stored code to a model name. For example, a stored "7" gives "ZALREVIA
                // Serie 1", and any code outside 0 to 8 gives a string of spaces.
                switch (Convert.ToInt16(sTmp))
                {
                    case 0:
                        lbl_TableType.Text = "Mod90 Belts";
                        break;
                    case 1:
                        lbl_TableType.Text = "Mod90 Tilting";
                        break;
                    case 2:
                        lbl_TableType.Text = "578";
                        break;
                    case 3:
                        lbl_TableType.Text = "805";
                        break;
                    case 4:
                        lbl_TableType.Text = "BKM";
                        break;
                    case 5:
                        lbl_TableType.Text = "DESME";
                        break;
                    case 6:
                        lbl_TableType.Text = "332BKM";
                        break;
                    case 7:
                        lbl_TableType.Text = "ZALREVIA Serie 1";
                        break;
                    case 8:
                        lbl_TableType.Text = "ZALREVIA Serie 2";
                        break;
                    default:
                        lbl_TableType.Text = "   ";
                        break;
                }
            }

            // In stand-alone mode the realtime version, the machine serial number and their
            // captions (label10, label2) are hidden and left unfilled. Otherwise they come from
            // RealtimeVersion.Versione and GGMacchina.
            if (_Global.standAlone)
            {
                lbl_RtxVers.Visible = false;
                label10.Visible = false;
                lbl_MachineSerNumb.Visible = false;
                label2.Visible = false;
            }
            else
            {
                lbl_RtxVers.Visible = true;
                label10.Visible = true;
                lbl_RtxVers.Text = _Global.RealtimeVersion.Versione;

                lbl_MachineSerNumb.Visible = true;
                label2.Visible = true;
                lbl_MachineSerNumb.Text = _Global.GGMacchina;

            }

            // The SNPriteno value and its caption are shown in both modes.
            lbl_PritenoSerNumb.Visible = true;
            label11.Visible = true;
            lbl_PritenoSerNumb.Text = _Global.SNPriteno;

            if (_Global.SoftwareKeyPresente)
                lbl_ProtectType.Text = "Software key protection.";
            else
                lbl_ProtectType.Text = "Hardware key protection.";
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this handler receives keys even while a
        /// child control such as btn_ok has focus.
        /// </summary>
        private void ProgramInfo_KeyDown(object sender, KeyEventArgs e)
        {
            string Query;
            Keys HoldKeys = e.Modifiers;
            int iMsgCode;

            // A key pressed with Ctrl, Alt or Shift returns before any counter changes, so it
            // neither counts nor breaks a sequence.
            if (HoldKeys != Keys.None) return;
            switch (e.KeyCode)
            {
                case Keys.G:
                    ContaTastoG++;
                    //visualizza la finestra di dialogo per GG Macchina.
                    if (ContaTastoG == 2)
                    {
                        ContaTastoG = 0;
                        inputDlg = new InputDialogZALREVIA(_Global.CurrentLanguage);
                        // The machine serial number input is limited to 60 characters. The Priteno
                        // input below sets no limit.
                        inputDlg.SetLungInput(60);
                        iMsgCode = 1093;
                        // The dialog title is the text stored under this message code for the
                        // current configuration and language.
                        inputDlg.SetTitle(_Global.EstraiMsgDaDB(iMsgCode.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                        if (inputDlg.ShowDialog() == DialogResult.OK)
                        {
                            // Global is updated as soon as the dialog returns OK, before the
                            // database write and whether or not that write succeeds.
                            _Global.GGMacchina = inputDlg.fileName;
                            // Single quotes are stripped here because the value is concatenated
                            // into the SQL text. The Priteno branch doubles them instead.
                            if (!String.IsNullOrEmpty(_Global.GGMacchina))  // Levo gli apici singoli se ci sono
                                _Global.GGMacchina = _Global.GGMacchina.Replace("'", "");


                            // An empty or missing INFOVALUE is treated as "no row" and leads to
                            // the insert path.
                            Query = "SELECT INFOVALUE FROM INFO WHERE INFOPARAM = 'GG_MACCHINA'";
                            string sTmp = _Global.myDBManager.GetValue(Query, "INFOVALUE");

                            if (!String.IsNullOrEmpty(sTmp))//se c'è lo aggiorno
                            {
                                Query = "UPDATE INFO SET INFOVALUE='" + _Global.GGMacchina + "' WHERE INFOPARAM= 'GG_MACCHINA'";
                                _Global.myDBManager.executeQuery(Query);
                                lbl_MachineSerNumb.Text = _Global.GGMacchina;
                            }
                            else //altrimenti lo creo
                            {
                                // The row is first created with a placeholder value, which the
                                // following UPDATE then overwrites. A return of 0 from
                                // executeQuery is treated as success here. On any other result,
                                // the warning for code 1092 is shown and the label keeps its old
                                // text.
                                Query = "INSERT INTO INFO (INFOPARAM, INFOVALUE) VALUES ('GG_MACCHINA', 'GG-XX-YYYY')";
                                if (_Global.myDBManager.executeQuery(Query) == 0)
                                {
                                    Query = "UPDATE INFO SET INFOVALUE='" + _Global.GGMacchina + "' WHERE INFOPARAM= 'GG_MACCHINA'";
                                    _Global.myDBManager.executeQuery(Query);
                                    lbl_MachineSerNumb.Text = _Global.GGMacchina;
                                }
                                else
                                {
                                    iMsgCode = 1092;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(iMsgCode.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.AVVISO, _Global.CurrentLanguage);
                                }
                            }
                        }
                    }
                    break;
                case Keys.O:
                    ContaTastoO++;
                    //visualizza la finestra di dialogo per N.S. Priteno.
                    if (ContaTastoO == 2)
                    {
                        ContaTastoO = 0;
                        inputDlg = new InputDialogZALREVIA(_Global.CurrentLanguage);
                        iMsgCode = 1094;
                        inputDlg.SetTitle(_Global.EstraiMsgDaDB(iMsgCode.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                        if (inputDlg.ShowDialog() == DialogResult.OK)
                        {
                            // Global and the label keep the text exactly as entered. Only
                            // sEscaped, with each single quote doubled, goes into the SQL: for
                            // example, O'K is written as 'O''K' and stored as O'K.
                            _Global.SNPriteno = inputDlg.fileName;
                            string sEscaped = (_Global.SNPriteno ?? "").Replace("'", "''");

                            Query = "SELECT INFOVALUE FROM INFO WHERE INFOPARAM = 'SN_PRITENO'";
                            string sTmp = _Global.myDBManager.GetValue(Query, "INFOVALUE");
                            if (!String.IsNullOrEmpty(sTmp))//se c'è lo aggiorno
                            {
                                Query = "UPDATE INFO SET INFOVALUE='" + sEscaped + "' WHERE INFOPARAM= 'SN_PRITENO'";
                                _Global.myDBManager.executeQuery(Query);
                                lbl_PritenoSerNumb.Text = _Global.SNPriteno;
                            }
                            else //altrimenti lo creo
                            {
                                // Same insert-then-update sequence as for GG_MACCHINA, with its
                                // own placeholder value.
                                Query = "INSERT INTO INFO (INFOPARAM, INFOVALUE) VALUES ('SN_PRITENO', 'SNYYYY')";
                                if (_Global.myDBManager.executeQuery(Query) == 0)
                                {
                                    Query = "UPDATE INFO SET INFOVALUE='" + sEscaped + "' WHERE INFOPARAM= 'SN_PRITENO'";
                                    _Global.myDBManager.executeQuery(Query);
                                    lbl_PritenoSerNumb.Text = _Global.SNPriteno;
                                }
                                else
                                {
                                    iMsgCode = 1092;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(iMsgCode.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.AVVISO, _Global.CurrentLanguage);
                                }
                            }
                        }
                    }
                    break;
                // Any other unmodified key breaks both sequences.
                default:
                    ContaTastoG = 0;
                    ContaTastoO = 0;
                    break;
            }
        }

        /// <summary>
        /// Queues REQUEST_RESETPASSWORDTECHNODE for whoever processes Global.Message; this form
        /// does nothing else toward the reset. It then hides the button and clears the password so
        /// the request cannot be sent twice from here.
        /// </summary>
        private void btn_ResetPwd_Click(object sender, EventArgs e)
        {
            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.REQUEST_RESETPASSWORDTECHNODE);
            btn_ResetPwd.Visible = false;
            _Global.UsedPassword = "";
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so in practice only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Each ApplyResources call loads localized text and layout for
        /// the culture set in the constructor. This method also wires the Shown and KeyDown
        /// handlers and sets KeyPreview, which ProgramInfo_KeyDown depends on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgramInfo));
            this.groupBox1 = new GroupBox();
            this.lbl_CodiceSoftware = new Label();
            this.label13 = new Label();
            this.lbl_TableType = new Label();
            this.lbl_demo = new Label();
            this.btn_ResetPwd = new Button();
            this.label12 = new Label();
            this.lbl_MachineType = new Label();
            this.label11 = new Label();
            this.lbl_PritenoSerNumb = new Label();
            this.label2 = new Label();
            this.lbl_MachineSerNumb = new Label();
            this.label10 = new Label();
            this.lbl_RtxVers = new Label();
            this.label9 = new Label();
            this.btn_ok = new Button();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.lbl_IntVers = new Label();
            this.label1 = new Label();
            this.lbl_ProtectType = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.lbl_ProtectType);
            this.groupBox1.Controls.Add(this.lbl_CodiceSoftware);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.lbl_TableType);
            this.groupBox1.Controls.Add(this.lbl_demo);
            this.groupBox1.Controls.Add(this.btn_ResetPwd);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.lbl_MachineType);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.lbl_PritenoSerNumb);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lbl_MachineSerNumb);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lbl_RtxVers);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.btn_ok);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lbl_IntVers);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lbl_CodiceSoftware
            // 
            resources.ApplyResources(this.lbl_CodiceSoftware, "lbl_CodiceSoftware");
            this.lbl_CodiceSoftware.ForeColor = Color.Black;
            this.lbl_CodiceSoftware.Name = "lbl_CodiceSoftware";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = Color.Green;
            this.label13.Name = "label13";
            // 
            // lbl_TableType
            // 
            resources.ApplyResources(this.lbl_TableType, "lbl_TableType");
            this.lbl_TableType.ForeColor = Color.Green;
            this.lbl_TableType.Name = "lbl_TableType";
            // 
            // lbl_demo
            // 
            resources.ApplyResources(this.lbl_demo, "lbl_demo");
            this.lbl_demo.ForeColor = Color.Crimson;
            this.lbl_demo.Name = "lbl_demo";
            // 
            // btn_ResetPwd
            // 
            this.btn_ResetPwd.BackColor = Color.Red;
            resources.ApplyResources(this.btn_ResetPwd, "btn_ResetPwd");
            this.btn_ResetPwd.Name = "btn_ResetPwd";
            this.btn_ResetPwd.UseVisualStyleBackColor = false;
            this.btn_ResetPwd.Click += new EventHandler(this.btn_ResetPwd_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = Color.Green;
            this.label12.Name = "label12";
            // 
            // lbl_MachineType
            // 
            resources.ApplyResources(this.lbl_MachineType, "lbl_MachineType");
            this.lbl_MachineType.ForeColor = Color.Green;
            this.lbl_MachineType.Name = "lbl_MachineType";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = Color.Green;
            this.label11.Name = "label11";
            // 
            // lbl_PritenoSerNumb
            // 
            resources.ApplyResources(this.lbl_PritenoSerNumb, "lbl_PritenoSerNumb");
            this.lbl_PritenoSerNumb.ForeColor = Color.Green;
            this.lbl_PritenoSerNumb.Name = "lbl_PritenoSerNumb";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = Color.Green;
            this.label2.Name = "label2";
            // 
            // lbl_MachineSerNumb
            // 
            resources.ApplyResources(this.lbl_MachineSerNumb, "lbl_MachineSerNumb");
            this.lbl_MachineSerNumb.ForeColor = Color.Green;
            this.lbl_MachineSerNumb.Name = "lbl_MachineSerNumb";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = Color.Green;
            this.label10.Name = "label10";
            // 
            // lbl_RtxVers
            // 
            resources.ApplyResources(this.lbl_RtxVers, "lbl_RtxVers");
            this.lbl_RtxVers.ForeColor = Color.Green;
            this.lbl_RtxVers.Name = "lbl_RtxVers";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = Color.Green;
            this.label9.Name = "label9";
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = SystemColors.ButtonFace;
            this.btn_ok.Cursor = Cursors.Hand;
            this.btn_ok.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.ForeColor = Color.White;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = Color.DarkBlue;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = Color.DarkBlue;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = Color.DarkBlue;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = Color.DarkBlue;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = Color.DarkBlue;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = Color.DarkBlue;
            this.label3.Name = "label3";
            // 
            // lbl_IntVers
            // 
            resources.ApplyResources(this.lbl_IntVers, "lbl_IntVers");
            this.lbl_IntVers.ForeColor = Color.Green;
            this.lbl_IntVers.Name = "lbl_IntVers";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.Black;
            this.label1.Name = "label1";
            // 
            // lbl_ProtectType
            // 
            resources.ApplyResources(this.lbl_ProtectType, "lbl_ProtectType");
            this.lbl_ProtectType.ForeColor = Color.Green;
            this.lbl_ProtectType.Name = "lbl_ProtectType";
            // 
            // ProgramInfo
            // 
            this.AcceptButton = this.btn_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.btn_ok;
            this.Controls.Add(this.groupBox1);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramInfo";
            this.ShowInTaskbar = false;
            this.Shown += new EventHandler(this.ProgramInfo_Shown);
            this.KeyDown += new KeyEventHandler(this.ProgramInfo_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
