/*
 * Shows live data for one axis at a time in read-only text boxes. On load the form posts
 * GETDATI_ASSE to _Global.MessageRTX and starts a 50 ms timer. Each tick copies the fields of
 * _Global.RtxWinAxisData.SingleAxeData[currAsse] into the boxes. The navigation buttons, PageUp
 * and PageDown move currAsse through nNumAssi with wraparound, and the next tick shows the newly
 * chosen axis. On closing, the form posts STOPDATI_ASSE and stops the timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;


namespace PELLATRA
{
    public class DatiAsse : Form
    {
        #region Variabili Interne

        /// <summary>
        /// Shared object passed in by the caller. It carries the outgoing message list, the axis
        /// data the timer reads and the screen-capture helper.
        /// </summary>
        private Global _Global;
        /// <summary>
        /// Index into SingleAxeData for the axis on display. btn_Click keeps it between 0 and
        /// nNumAssi - 1 by wrapping at both ends.
        /// </summary>
        private int currAsse;

        #endregion

        #region Controlli

        private System.Windows.Forms.GroupBox gb_Navigazione;
        private System.Windows.Forms.Button btn_NextAxe;
        private System.Windows.Forms.Button btn_PrevAxe;
        private System.Windows.Forms.GroupBox gb_ValoriAsse;
        private System.Windows.Forms.TextBox txt_VelMax;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_RisEnc;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_Kv;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_Kp;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_Reverse;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_ErrServoStop;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_ErrServoWarn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Dac;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Enc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_Cfg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_NomeAsse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_PosMax;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txt_PosMin;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txt_VelMan;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt_AzzFaseJerk;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txt_AzzFase;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txt_IoPosVal;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txt_IoPosEnc;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txt_PosTeoRel;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txt_PosTeo;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txt_AzzDelPosTot;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txt_AzzDeltaPos;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_Rif;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_ErrServoMax;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_ErrServoMin;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_ErrServo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txt_CampAtt;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txt_CampTot;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txt_Flags;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txt_Stato;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txt_AccMax;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Ticks every 50 ms. It runs only between Load and FormClosing.
        /// </summary>
        private System.Windows.Forms.Timer TRefreshDatiAsse;
        private System.Windows.Forms.Button btn_close;
        /// <summary>
        /// Holds the timer, so disposing this container in Dispose also releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Funzioni Interne

        /// <summary>
        /// Keeps the Global reference before building the controls. The first axis is shown only
        /// once the timer has started in the Load handler.
        /// </summary>
        public DatiAsse(Global _glob)
        {
            this._Global = _glob;
            
            InitializeComponent();            
            

            currAsse = 0;
        }


        #endregion

        #region Eventi del Form

        private void DatiAsse_Load(object sender, EventArgs e)
        {
            // Asks for axis data first, then starts polling. Ticks that run before SingleAxeData
            // exists do nothing because of the null check in the tick handler.
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.GETDATI_ASSE);
            TRefreshDatiAsse.Start();
            // Puts focus in the navigation group so PageUp/PageDown and Ctrl+Shift+F2 reach the
            // PreviewKeyDown handler from the start.
            gb_Navigazione.Select();
         }

        private void DatiAsse_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mirrors the request sent on Load. Every close path, including Escape through
            // CancelButton and btn_close, passes through here.
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.STOPDATI_ASSE);
            TRefreshDatiAsse.Stop();
        }

        #endregion

        #region Timer

        private void TRefreshDatiAsse_Tick(object sender, EventArgs e)
        {
            // Only the array itself is tested. While it is null the boxes keep whatever text they
            // held before.
            if (_Global.RtxWinAxisData.SingleAxeData != null)
            {
                // All 31 boxes are rewritten on every tick, whether or not a value changed.
                // Switching currAsse therefore shows within one tick, about 50 ms.
                txt_NomeAsse.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].NomeAsse;
                txt_AccMax.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].accMax.ToString();
                txt_AzzDelPosTot.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].azzDeltaPosTot.ToString();
                txt_AzzDeltaPos.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].azzDeltaPos.ToString();
                txt_AzzFase.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].azzFase.ToString();
                txt_AzzFaseJerk.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].azzFaseJerk.ToString();
                txt_CampAtt.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].campAtt.ToString();
                txt_CampTot.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].campTot.ToString();
                txt_Cfg.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].cfg.ToString();
                txt_Dac.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].dac.ToString();
                txt_Enc.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].enc.ToString();
                txt_ErrServo.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].errServo.ToString();
                txt_ErrServoMin.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].errServoMin.ToString();
                txt_ErrServoMax.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].errServoMax.ToString();
                txt_ErrServoStop.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].errServoStop.ToString();
                txt_ErrServoWarn.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].errServoWarn.ToString();
                txt_Flags.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].flags.ToString();    
                txt_IoPosEnc.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].IoPosEnc.ToString();
                txt_IoPosVal.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].IoPosVal.ToString();
                txt_Kp.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].kp.ToString();
                txt_Kv.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].kv.ToString();
                txt_PosMax.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].posMax.ToString();
                txt_PosMin.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].posMin.ToString();
                txt_PosTeo.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].posTeo.ToString();
                txt_PosTeoRel.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].posTeoRel.ToString();
                txt_Reverse.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].reverse.ToString();
                txt_Rif.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].rif.ToString();
                txt_RisEnc.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].risEnc.ToString();
                txt_Stato.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].stato.ToString();
                txt_VelMan.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].velMan.ToString();
                txt_VelMax.Text = _Global.RtxWinAxisData.SingleAxeData[currAsse].velMax.ToString();
            }
        }

        #endregion

        #region Eventi Pulsanti

        /// <summary>
        /// Shared Click handler for both navigation buttons. It picks the action by the control's
        /// Name string, so the names set in InitializeComponent must stay "btn_NextAxe" and
        /// "btn_PrevAxe". This handler only changes currAsse and leaves redrawing to the timer.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;

            switch (b.Name)
            {
                // prossimo asse
                case "btn_NextAxe":
                    // Example with nNumAssi = 3: from 0 the next button gives 1, then 2, then back
                    // to 0.
                    if (currAsse < _Global.RtxWinAxisData.nNumAssi - 1)
                        currAsse++;
                    else
                        currAsse = 0;
                    break;

                // asse precedente
                case "btn_PrevAxe":
                    // Example with nNumAssi = 3: from 0 the previous button jumps to 2, then gives
                    // 1, then 0.
                    if (currAsse > 0)
                        currAsse--;
                    else
                        currAsse = _Global.RtxWinAxisData.nNumAssi - 1;
                    break;
            }
        }

     
        /// <summary>
        /// Closing raises FormClosing, which sends the stop message and halts the timer.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

      

        /// <summary>
        /// Attached to the form and to almost every control, so these keys work wherever focus is.
        /// Ctrl+Shift+F2 is tested first and hands the whole form to CatturaSalvaVideata. Other
        /// keys besides PageUp and PageDown are ignored.
        /// </summary>
        private void gb_Navigazione_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
            }
            else
                switch (e.KeyCode)
                {
                    // Calls btn_Click directly with the matching button as sender, so the Name
                    // switch picks the right branch. PageUp moves forward and PageDown moves back.
                    case Keys.PageUp: btn_Click(btn_NextAxe, new System.EventArgs()); break;
                    case Keys.PageDown: btn_Click(btn_PrevAxe, new System.EventArgs()); break;
                }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the components container, and with it the timer, when disposing is true. It
        /// then lets the base Form dispose its controls.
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
        /// Builds the controls and applies their text, positions and sizes from the form's
        /// resources. It wires up the Click, PreviewKeyDown, Tick, Load and FormClosing handlers.
        /// The value boxes are set read-only, so they only display what the tick writes.
        /// SuspendLayout/ResumeLayout keep layout from running until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatiAsse));
            this.gb_Navigazione = new System.Windows.Forms.GroupBox();
            this.btn_NextAxe = new System.Windows.Forms.Button();
            this.btn_PrevAxe = new System.Windows.Forms.Button();
            this.gb_ValoriAsse = new System.Windows.Forms.GroupBox();
            this.txt_PosMax = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txt_PosMin = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_VelMan = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_AzzFaseJerk = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txt_AzzFase = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_IoPosVal = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txt_IoPosEnc = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txt_PosTeoRel = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txt_PosTeo = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txt_AzzDelPosTot = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txt_AzzDeltaPos = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_Rif = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_ErrServoMax = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_ErrServoMin = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_ErrServo = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_CampAtt = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_CampTot = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_Flags = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_Stato = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_AccMax = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_VelMax = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_RisEnc = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_Kv = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_Kp = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_Reverse = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_ErrServoStop = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_ErrServoWarn = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Dac = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Enc = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Cfg = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_NomeAsse = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TRefreshDatiAsse = new System.Windows.Forms.Timer(this.components);
            this.btn_close = new System.Windows.Forms.Button();
            this.gb_Navigazione.SuspendLayout();
            this.gb_ValoriAsse.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Navigazione
            // 
            this.gb_Navigazione.Controls.Add(this.btn_NextAxe);
            this.gb_Navigazione.Controls.Add(this.btn_PrevAxe);
            resources.ApplyResources(this.gb_Navigazione, "gb_Navigazione");
            this.gb_Navigazione.Name = "gb_Navigazione";
            this.gb_Navigazione.TabStop = false;
            this.gb_Navigazione.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // btn_NextAxe
            // 
            this.btn_NextAxe.BackgroundImage = global::PELLATRA.Properties.Resources.MoveLast;
            resources.ApplyResources(this.btn_NextAxe, "btn_NextAxe");
            this.btn_NextAxe.Name = "btn_NextAxe";
            this.btn_NextAxe.UseVisualStyleBackColor = true;
            this.btn_NextAxe.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            this.btn_NextAxe.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_PrevAxe
            // 
            this.btn_PrevAxe.BackgroundImage = global::PELLATRA.Properties.Resources.MoveFirst;
            resources.ApplyResources(this.btn_PrevAxe, "btn_PrevAxe");
            this.btn_PrevAxe.Name = "btn_PrevAxe";
            this.btn_PrevAxe.UseVisualStyleBackColor = true;
            this.btn_PrevAxe.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            this.btn_PrevAxe.Click += new System.EventHandler(this.btn_Click);
            // 
            // gb_ValoriAsse
            // 
            this.gb_ValoriAsse.Controls.Add(this.txt_PosMax);
            this.gb_ValoriAsse.Controls.Add(this.label22);
            this.gb_ValoriAsse.Controls.Add(this.txt_PosMin);
            this.gb_ValoriAsse.Controls.Add(this.label23);
            this.gb_ValoriAsse.Controls.Add(this.txt_VelMan);
            this.gb_ValoriAsse.Controls.Add(this.label24);
            this.gb_ValoriAsse.Controls.Add(this.txt_AzzFaseJerk);
            this.gb_ValoriAsse.Controls.Add(this.label25);
            this.gb_ValoriAsse.Controls.Add(this.txt_AzzFase);
            this.gb_ValoriAsse.Controls.Add(this.label26);
            this.gb_ValoriAsse.Controls.Add(this.txt_IoPosVal);
            this.gb_ValoriAsse.Controls.Add(this.label27);
            this.gb_ValoriAsse.Controls.Add(this.txt_IoPosEnc);
            this.gb_ValoriAsse.Controls.Add(this.label28);
            this.gb_ValoriAsse.Controls.Add(this.txt_PosTeoRel);
            this.gb_ValoriAsse.Controls.Add(this.label29);
            this.gb_ValoriAsse.Controls.Add(this.txt_PosTeo);
            this.gb_ValoriAsse.Controls.Add(this.label30);
            this.gb_ValoriAsse.Controls.Add(this.txt_AzzDelPosTot);
            this.gb_ValoriAsse.Controls.Add(this.label31);
            this.gb_ValoriAsse.Controls.Add(this.txt_AzzDeltaPos);
            this.gb_ValoriAsse.Controls.Add(this.label12);
            this.gb_ValoriAsse.Controls.Add(this.txt_Rif);
            this.gb_ValoriAsse.Controls.Add(this.label13);
            this.gb_ValoriAsse.Controls.Add(this.txt_ErrServoMax);
            this.gb_ValoriAsse.Controls.Add(this.label14);
            this.gb_ValoriAsse.Controls.Add(this.txt_ErrServoMin);
            this.gb_ValoriAsse.Controls.Add(this.label15);
            this.gb_ValoriAsse.Controls.Add(this.txt_ErrServo);
            this.gb_ValoriAsse.Controls.Add(this.label16);
            this.gb_ValoriAsse.Controls.Add(this.txt_CampAtt);
            this.gb_ValoriAsse.Controls.Add(this.label17);
            this.gb_ValoriAsse.Controls.Add(this.txt_CampTot);
            this.gb_ValoriAsse.Controls.Add(this.label18);
            this.gb_ValoriAsse.Controls.Add(this.txt_Flags);
            this.gb_ValoriAsse.Controls.Add(this.label19);
            this.gb_ValoriAsse.Controls.Add(this.txt_Stato);
            this.gb_ValoriAsse.Controls.Add(this.label20);
            this.gb_ValoriAsse.Controls.Add(this.txt_AccMax);
            this.gb_ValoriAsse.Controls.Add(this.label21);
            this.gb_ValoriAsse.Controls.Add(this.txt_VelMax);
            this.gb_ValoriAsse.Controls.Add(this.label11);
            this.gb_ValoriAsse.Controls.Add(this.txt_RisEnc);
            this.gb_ValoriAsse.Controls.Add(this.label10);
            this.gb_ValoriAsse.Controls.Add(this.txt_Kv);
            this.gb_ValoriAsse.Controls.Add(this.label9);
            this.gb_ValoriAsse.Controls.Add(this.txt_Kp);
            this.gb_ValoriAsse.Controls.Add(this.label8);
            this.gb_ValoriAsse.Controls.Add(this.txt_Reverse);
            this.gb_ValoriAsse.Controls.Add(this.label7);
            this.gb_ValoriAsse.Controls.Add(this.txt_ErrServoStop);
            this.gb_ValoriAsse.Controls.Add(this.label6);
            this.gb_ValoriAsse.Controls.Add(this.txt_ErrServoWarn);
            this.gb_ValoriAsse.Controls.Add(this.label5);
            this.gb_ValoriAsse.Controls.Add(this.txt_Dac);
            this.gb_ValoriAsse.Controls.Add(this.label4);
            this.gb_ValoriAsse.Controls.Add(this.txt_Enc);
            this.gb_ValoriAsse.Controls.Add(this.label3);
            this.gb_ValoriAsse.Controls.Add(this.txt_Cfg);
            this.gb_ValoriAsse.Controls.Add(this.label2);
            this.gb_ValoriAsse.Controls.Add(this.txt_NomeAsse);
            this.gb_ValoriAsse.Controls.Add(this.label1);
            resources.ApplyResources(this.gb_ValoriAsse, "gb_ValoriAsse");
            this.gb_ValoriAsse.Name = "gb_ValoriAsse";
            this.gb_ValoriAsse.TabStop = false;
            this.gb_ValoriAsse.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // txt_PosMax
            // 
            this.txt_PosMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_PosMax, "txt_PosMax");
            this.txt_PosMax.Name = "txt_PosMax";
            this.txt_PosMax.ReadOnly = true;
            this.txt_PosMax.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // txt_PosMin
            // 
            this.txt_PosMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_PosMin, "txt_PosMin");
            this.txt_PosMin.Name = "txt_PosMin";
            this.txt_PosMin.ReadOnly = true;
            this.txt_PosMin.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // txt_VelMan
            // 
            this.txt_VelMan.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_VelMan, "txt_VelMan");
            this.txt_VelMan.Name = "txt_VelMan";
            this.txt_VelMan.ReadOnly = true;
            this.txt_VelMan.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // txt_AzzFaseJerk
            // 
            this.txt_AzzFaseJerk.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_AzzFaseJerk, "txt_AzzFaseJerk");
            this.txt_AzzFaseJerk.Name = "txt_AzzFaseJerk";
            this.txt_AzzFaseJerk.ReadOnly = true;
            this.txt_AzzFaseJerk.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // txt_AzzFase
            // 
            this.txt_AzzFase.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_AzzFase, "txt_AzzFase");
            this.txt_AzzFase.Name = "txt_AzzFase";
            this.txt_AzzFase.ReadOnly = true;
            this.txt_AzzFase.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // txt_IoPosVal
            // 
            this.txt_IoPosVal.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_IoPosVal, "txt_IoPosVal");
            this.txt_IoPosVal.Name = "txt_IoPosVal";
            this.txt_IoPosVal.ReadOnly = true;
            this.txt_IoPosVal.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // txt_IoPosEnc
            // 
            this.txt_IoPosEnc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_IoPosEnc, "txt_IoPosEnc");
            this.txt_IoPosEnc.Name = "txt_IoPosEnc";
            this.txt_IoPosEnc.ReadOnly = true;
            this.txt_IoPosEnc.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // txt_PosTeoRel
            // 
            this.txt_PosTeoRel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_PosTeoRel, "txt_PosTeoRel");
            this.txt_PosTeoRel.Name = "txt_PosTeoRel";
            this.txt_PosTeoRel.ReadOnly = true;
            this.txt_PosTeoRel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // txt_PosTeo
            // 
            this.txt_PosTeo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_PosTeo, "txt_PosTeo");
            this.txt_PosTeo.Name = "txt_PosTeo";
            this.txt_PosTeo.ReadOnly = true;
            this.txt_PosTeo.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // txt_AzzDelPosTot
            // 
            this.txt_AzzDelPosTot.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_AzzDelPosTot, "txt_AzzDelPosTot");
            this.txt_AzzDelPosTot.Name = "txt_AzzDelPosTot";
            this.txt_AzzDelPosTot.ReadOnly = true;
            this.txt_AzzDelPosTot.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // txt_AzzDeltaPos
            // 
            this.txt_AzzDeltaPos.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_AzzDeltaPos, "txt_AzzDeltaPos");
            this.txt_AzzDeltaPos.Name = "txt_AzzDeltaPos";
            this.txt_AzzDeltaPos.ReadOnly = true;
            this.txt_AzzDeltaPos.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txt_Rif
            // 
            this.txt_Rif.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Rif, "txt_Rif");
            this.txt_Rif.Name = "txt_Rif";
            this.txt_Rif.ReadOnly = true;
            this.txt_Rif.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txt_ErrServoMax
            // 
            this.txt_ErrServoMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_ErrServoMax, "txt_ErrServoMax");
            this.txt_ErrServoMax.Name = "txt_ErrServoMax";
            this.txt_ErrServoMax.ReadOnly = true;
            this.txt_ErrServoMax.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txt_ErrServoMin
            // 
            this.txt_ErrServoMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_ErrServoMin, "txt_ErrServoMin");
            this.txt_ErrServoMin.Name = "txt_ErrServoMin";
            this.txt_ErrServoMin.ReadOnly = true;
            this.txt_ErrServoMin.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // txt_ErrServo
            // 
            this.txt_ErrServo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_ErrServo, "txt_ErrServo");
            this.txt_ErrServo.Name = "txt_ErrServo";
            this.txt_ErrServo.ReadOnly = true;
            this.txt_ErrServo.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // txt_CampAtt
            // 
            this.txt_CampAtt.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_CampAtt, "txt_CampAtt");
            this.txt_CampAtt.Name = "txt_CampAtt";
            this.txt_CampAtt.ReadOnly = true;
            this.txt_CampAtt.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // txt_CampTot
            // 
            this.txt_CampTot.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_CampTot, "txt_CampTot");
            this.txt_CampTot.Name = "txt_CampTot";
            this.txt_CampTot.ReadOnly = true;
            this.txt_CampTot.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // txt_Flags
            // 
            this.txt_Flags.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Flags, "txt_Flags");
            this.txt_Flags.Name = "txt_Flags";
            this.txt_Flags.ReadOnly = true;
            this.txt_Flags.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // txt_Stato
            // 
            this.txt_Stato.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Stato, "txt_Stato");
            this.txt_Stato.Name = "txt_Stato";
            this.txt_Stato.ReadOnly = true;
            this.txt_Stato.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // txt_AccMax
            // 
            this.txt_AccMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_AccMax, "txt_AccMax");
            this.txt_AccMax.Name = "txt_AccMax";
            this.txt_AccMax.ReadOnly = true;
            this.txt_AccMax.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // txt_VelMax
            // 
            this.txt_VelMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_VelMax, "txt_VelMax");
            this.txt_VelMax.Name = "txt_VelMax";
            this.txt_VelMax.ReadOnly = true;
            this.txt_VelMax.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txt_RisEnc
            // 
            this.txt_RisEnc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_RisEnc, "txt_RisEnc");
            this.txt_RisEnc.Name = "txt_RisEnc";
            this.txt_RisEnc.ReadOnly = true;
            this.txt_RisEnc.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txt_Kv
            // 
            this.txt_Kv.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Kv, "txt_Kv");
            this.txt_Kv.Name = "txt_Kv";
            this.txt_Kv.ReadOnly = true;
            this.txt_Kv.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txt_Kp
            // 
            this.txt_Kp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Kp, "txt_Kp");
            this.txt_Kp.Name = "txt_Kp";
            this.txt_Kp.ReadOnly = true;
            this.txt_Kp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txt_Reverse
            // 
            this.txt_Reverse.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Reverse, "txt_Reverse");
            this.txt_Reverse.Name = "txt_Reverse";
            this.txt_Reverse.ReadOnly = true;
            this.txt_Reverse.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txt_ErrServoStop
            // 
            this.txt_ErrServoStop.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_ErrServoStop, "txt_ErrServoStop");
            this.txt_ErrServoStop.Name = "txt_ErrServoStop";
            this.txt_ErrServoStop.ReadOnly = true;
            this.txt_ErrServoStop.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txt_ErrServoWarn
            // 
            this.txt_ErrServoWarn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_ErrServoWarn, "txt_ErrServoWarn");
            this.txt_ErrServoWarn.Name = "txt_ErrServoWarn";
            this.txt_ErrServoWarn.ReadOnly = true;
            this.txt_ErrServoWarn.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txt_Dac
            // 
            this.txt_Dac.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Dac, "txt_Dac");
            this.txt_Dac.Name = "txt_Dac";
            this.txt_Dac.ReadOnly = true;
            this.txt_Dac.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_Enc
            // 
            this.txt_Enc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Enc, "txt_Enc");
            this.txt_Enc.Name = "txt_Enc";
            this.txt_Enc.ReadOnly = true;
            this.txt_Enc.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_Cfg
            // 
            this.txt_Cfg.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Cfg, "txt_Cfg");
            this.txt_Cfg.Name = "txt_Cfg";
            this.txt_Cfg.ReadOnly = true;
            this.txt_Cfg.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txt_NomeAsse
            // 
            this.txt_NomeAsse.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_NomeAsse, "txt_NomeAsse");
            this.txt_NomeAsse.Name = "txt_NomeAsse";
            this.txt_NomeAsse.ReadOnly = true;
            this.txt_NomeAsse.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            // 
            // TRefreshDatiAsse
            // 
            this.TRefreshDatiAsse.Interval = 50;
            this.TRefreshDatiAsse.Tick += new System.EventHandler(this.TRefreshDatiAsse_Tick);
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_close, "btn_close");
            this.btn_close.Name = "btn_close";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // DatiAsse
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gb_ValoriAsse);
            this.Controls.Add(this.gb_Navigazione);
            this.Name = "DatiAsse";
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gb_Navigazione_PreviewKeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatiAsse_FormClosing);
            this.Load += new System.EventHandler(this.DatiAsse_Load);
            this.gb_Navigazione.ResumeLayout(false);
            this.gb_ValoriAsse.ResumeLayout(false);
            this.gb_ValoriAsse.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
