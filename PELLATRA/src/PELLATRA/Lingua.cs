/*
 * Lets the user choose the interface language from radio buttons in panel1, each paired with a
 * flag button that selects it by name. The constructor sets the thread's UI culture from _Global
 * before building the controls, and Lingua_Load checks the radio button that matches the stored
 * language and variant. Any change of selection enables Apply. getLanguage turns the checked
 * button into a language tag and a variant, writes both through _Global, and then adds a
 * language-change message for the GUI. Apply's Enabled state marks an unsaved choice, so OK saves
 * only when Apply has not already done so.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace PELLATRA
{
    /// <summary>
    /// This dialog picks the interface language and an optional regional variant, then saves both
    /// and asks the GUI to reload.
    /// </summary>
    public class Lingua : System.Windows.Forms.Form
    {
        #region ---   COMPONENTS   ---
        /// <summary>
        /// Each rb_ suffix is paired with a btn_ control of the same suffix, and btn_Click depends
        /// on that pairing. getLanguage and Lingua_Load each hold their own mapping from these
        /// radio buttons to language tags.
        /// </summary>
        private RadioButton rb_IT;
        private RadioButton rb_EN;
        private RadioButton rb_FR;
        private RadioButton rb_DE;
        private RadioButton rb_SM;
        private RadioButton rb_ND;
        private RadioButton rb_PT;
        private RadioButton rb_ES;
        private RadioButton rb_NR;
        private RadioButton rb_SL;
        private RadioButton rb_JP;
        private RadioButton rb_CZ;
        private RadioButton rb_CR;
        private RadioButton rb_RU;
        private RadioButton rb_CH;
        private RadioButton rb_SV;
        private RadioButton rb_GR;
        private RadioButton rb_PO;
        private RadioButton rb_TK;
        private RadioButton rb_DA;
        /// <summary>
        /// Apply's Enabled state marks an unsaved selection: the radio handlers set it,
        /// btn_apply_Click clears it, and btn_ok_Click reads it.
        /// </summary>
        private Button btn_apply;
        private Button btn_cancel;
        private Button btn_ok;
        private Panel panel1;
        private Button btn_ES;
        private Button btn_FR;
        private Button btn_DE;
        private Button btn_EN;
        private Button btn_IT;
        private Button btn_NR;
        private Button btn_SL;
        private Button btn_SM;
        private Button btn_ND;
        private Button btn_PT;
        private Button btn_JP;
        private Button btn_SV;
        private Button btn_CZ;
        private Button btn_GR;
        private Button btn_CR;
        private Button btn_PO;
        private Button btn_RU;
        private Button btn_TK;
        private Button btn_CH;
        private Button btn_DA;
        private Button btn_BG;
        private Button btn_BR;
        private Button btn_CA;
        private Button btn_US;
        private RadioButton rb_US;
        private RadioButton rb_CA;
        private RadioButton rb_BR;
        private RadioButton rb_BG;
        private Button btn_RO;
        private RadioButton rb_RO;
        /// <summary>
        /// Its Value text is set in InitializeComponent and always overwritten in Lingua_Load.
        /// </summary>
        private StatusBar.StatusBar statusBar1;
        private Button btn_TH;
        private RadioButton rb_TH;
        #endregion
        /// <summary>
        /// Settings object supplied by the caller. This dialog reads the current language, the
        /// variant and the debug details from it, and getLanguage writes the new choice back to it.
        /// </summary>
        private DLL_GLOBAL.Global _Global;
        #region ---   RESOURCE MANAGER || DISPOSE || INITIALIZE COMPONENT   ---
        protected override void Dispose(bool disposing)
        {
            // components starts null and InitializeComponent does not assign it, so in this class
            // only base.Dispose does any cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lingua));
            this.rb_IT = new System.Windows.Forms.RadioButton();
            this.rb_EN = new System.Windows.Forms.RadioButton();
            this.rb_FR = new System.Windows.Forms.RadioButton();
            this.rb_DE = new System.Windows.Forms.RadioButton();
            this.rb_SM = new System.Windows.Forms.RadioButton();
            this.rb_ND = new System.Windows.Forms.RadioButton();
            this.rb_PT = new System.Windows.Forms.RadioButton();
            this.rb_ES = new System.Windows.Forms.RadioButton();
            this.rb_NR = new System.Windows.Forms.RadioButton();
            this.rb_SL = new System.Windows.Forms.RadioButton();
            this.rb_JP = new System.Windows.Forms.RadioButton();
            this.rb_CZ = new System.Windows.Forms.RadioButton();
            this.rb_CR = new System.Windows.Forms.RadioButton();
            this.rb_RU = new System.Windows.Forms.RadioButton();
            this.rb_CH = new System.Windows.Forms.RadioButton();
            this.rb_SV = new System.Windows.Forms.RadioButton();
            this.rb_GR = new System.Windows.Forms.RadioButton();
            this.rb_PO = new System.Windows.Forms.RadioButton();
            this.rb_TK = new System.Windows.Forms.RadioButton();
            this.rb_DA = new System.Windows.Forms.RadioButton();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_TH = new System.Windows.Forms.Button();
            this.rb_TH = new System.Windows.Forms.RadioButton();
            this.btn_RO = new System.Windows.Forms.Button();
            this.rb_RO = new System.Windows.Forms.RadioButton();
            this.btn_BG = new System.Windows.Forms.Button();
            this.btn_BR = new System.Windows.Forms.Button();
            this.btn_CA = new System.Windows.Forms.Button();
            this.btn_US = new System.Windows.Forms.Button();
            this.rb_US = new System.Windows.Forms.RadioButton();
            this.rb_CA = new System.Windows.Forms.RadioButton();
            this.rb_BR = new System.Windows.Forms.RadioButton();
            this.rb_BG = new System.Windows.Forms.RadioButton();
            this.btn_JP = new System.Windows.Forms.Button();
            this.btn_SV = new System.Windows.Forms.Button();
            this.btn_NR = new System.Windows.Forms.Button();
            this.btn_ES = new System.Windows.Forms.Button();
            this.btn_CZ = new System.Windows.Forms.Button();
            this.btn_GR = new System.Windows.Forms.Button();
            this.btn_SL = new System.Windows.Forms.Button();
            this.btn_FR = new System.Windows.Forms.Button();
            this.btn_CR = new System.Windows.Forms.Button();
            this.btn_PO = new System.Windows.Forms.Button();
            this.btn_SM = new System.Windows.Forms.Button();
            this.btn_DE = new System.Windows.Forms.Button();
            this.btn_RU = new System.Windows.Forms.Button();
            this.btn_TK = new System.Windows.Forms.Button();
            this.btn_ND = new System.Windows.Forms.Button();
            this.btn_EN = new System.Windows.Forms.Button();
            this.btn_CH = new System.Windows.Forms.Button();
            this.btn_DA = new System.Windows.Forms.Button();
            this.btn_PT = new System.Windows.Forms.Button();
            this.btn_IT = new System.Windows.Forms.Button();
            this.statusBar1 = new StatusBar.StatusBar();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_IT
            // 
            resources.ApplyResources(this.rb_IT, "rb_IT");
            this.rb_IT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_IT.ForeColor = System.Drawing.Color.Black;
            this.rb_IT.Name = "rb_IT";
            this.rb_IT.UseVisualStyleBackColor = true;
            // 
            // rb_EN
            // 
            resources.ApplyResources(this.rb_EN, "rb_EN");
            this.rb_EN.Checked = true;
            this.rb_EN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_EN.ForeColor = System.Drawing.Color.Black;
            this.rb_EN.Name = "rb_EN";
            this.rb_EN.TabStop = true;
            this.rb_EN.UseVisualStyleBackColor = true;
            // 
            // rb_FR
            // 
            resources.ApplyResources(this.rb_FR, "rb_FR");
            this.rb_FR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_FR.ForeColor = System.Drawing.Color.Black;
            this.rb_FR.Name = "rb_FR";
            this.rb_FR.UseVisualStyleBackColor = true;
            // 
            // rb_DE
            // 
            resources.ApplyResources(this.rb_DE, "rb_DE");
            this.rb_DE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_DE.ForeColor = System.Drawing.Color.Black;
            this.rb_DE.Name = "rb_DE";
            this.rb_DE.UseVisualStyleBackColor = true;
            // 
            // rb_SM
            // 
            resources.ApplyResources(this.rb_SM, "rb_SM");
            this.rb_SM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_SM.ForeColor = System.Drawing.Color.Black;
            this.rb_SM.Name = "rb_SM";
            this.rb_SM.UseVisualStyleBackColor = true;
            // 
            // rb_ND
            // 
            resources.ApplyResources(this.rb_ND, "rb_ND");
            this.rb_ND.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_ND.ForeColor = System.Drawing.Color.Black;
            this.rb_ND.Name = "rb_ND";
            this.rb_ND.UseVisualStyleBackColor = true;
            // 
            // rb_PT
            // 
            resources.ApplyResources(this.rb_PT, "rb_PT");
            this.rb_PT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_PT.ForeColor = System.Drawing.Color.Black;
            this.rb_PT.Name = "rb_PT";
            this.rb_PT.UseVisualStyleBackColor = true;
            // 
            // rb_ES
            // 
            resources.ApplyResources(this.rb_ES, "rb_ES");
            this.rb_ES.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_ES.ForeColor = System.Drawing.Color.Black;
            this.rb_ES.Name = "rb_ES";
            this.rb_ES.UseVisualStyleBackColor = true;
            // 
            // rb_NR
            // 
            resources.ApplyResources(this.rb_NR, "rb_NR");
            this.rb_NR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_NR.ForeColor = System.Drawing.Color.Black;
            this.rb_NR.Name = "rb_NR";
            this.rb_NR.UseVisualStyleBackColor = true;
            // 
            // rb_SL
            // 
            resources.ApplyResources(this.rb_SL, "rb_SL");
            this.rb_SL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_SL.ForeColor = System.Drawing.Color.Black;
            this.rb_SL.Name = "rb_SL";
            this.rb_SL.UseVisualStyleBackColor = true;
            // 
            // rb_JP
            // 
            resources.ApplyResources(this.rb_JP, "rb_JP");
            this.rb_JP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_JP.ForeColor = System.Drawing.Color.Black;
            this.rb_JP.Name = "rb_JP";
            this.rb_JP.UseVisualStyleBackColor = true;
            // 
            // rb_CZ
            // 
            resources.ApplyResources(this.rb_CZ, "rb_CZ");
            this.rb_CZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_CZ.ForeColor = System.Drawing.Color.Black;
            this.rb_CZ.Name = "rb_CZ";
            this.rb_CZ.UseVisualStyleBackColor = true;
            // 
            // rb_CR
            // 
            resources.ApplyResources(this.rb_CR, "rb_CR");
            this.rb_CR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_CR.ForeColor = System.Drawing.Color.Black;
            this.rb_CR.Name = "rb_CR";
            this.rb_CR.UseVisualStyleBackColor = true;
            // 
            // rb_RU
            // 
            resources.ApplyResources(this.rb_RU, "rb_RU");
            this.rb_RU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_RU.ForeColor = System.Drawing.Color.Black;
            this.rb_RU.Name = "rb_RU";
            this.rb_RU.UseVisualStyleBackColor = true;
            // 
            // rb_CH
            // 
            resources.ApplyResources(this.rb_CH, "rb_CH");
            this.rb_CH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_CH.ForeColor = System.Drawing.Color.Black;
            this.rb_CH.Name = "rb_CH";
            this.rb_CH.UseVisualStyleBackColor = true;
            // 
            // rb_SV
            // 
            resources.ApplyResources(this.rb_SV, "rb_SV");
            this.rb_SV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_SV.ForeColor = System.Drawing.Color.Black;
            this.rb_SV.Name = "rb_SV";
            this.rb_SV.UseVisualStyleBackColor = true;
            // 
            // rb_GR
            // 
            resources.ApplyResources(this.rb_GR, "rb_GR");
            this.rb_GR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_GR.ForeColor = System.Drawing.Color.Black;
            this.rb_GR.Name = "rb_GR";
            this.rb_GR.UseVisualStyleBackColor = true;
            // 
            // rb_PO
            // 
            resources.ApplyResources(this.rb_PO, "rb_PO");
            this.rb_PO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_PO.ForeColor = System.Drawing.Color.Black;
            this.rb_PO.Name = "rb_PO";
            this.rb_PO.UseVisualStyleBackColor = true;
            // 
            // rb_TK
            // 
            resources.ApplyResources(this.rb_TK, "rb_TK");
            this.rb_TK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_TK.ForeColor = System.Drawing.Color.Black;
            this.rb_TK.Name = "rb_TK";
            this.rb_TK.UseVisualStyleBackColor = true;
            // 
            // rb_DA
            // 
            resources.ApplyResources(this.rb_DA, "rb_DA");
            this.rb_DA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_DA.ForeColor = System.Drawing.Color.Black;
            this.rb_DA.Name = "rb_DA";
            this.rb_DA.UseVisualStyleBackColor = true;
            // 
            // btn_apply
            // 
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_apply.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ok.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btn_TH);
            this.panel1.Controls.Add(this.rb_TH);
            this.panel1.Controls.Add(this.btn_RO);
            this.panel1.Controls.Add(this.rb_RO);
            this.panel1.Controls.Add(this.btn_BG);
            this.panel1.Controls.Add(this.btn_BR);
            this.panel1.Controls.Add(this.btn_CA);
            this.panel1.Controls.Add(this.btn_US);
            this.panel1.Controls.Add(this.rb_US);
            this.panel1.Controls.Add(this.rb_CA);
            this.panel1.Controls.Add(this.rb_BR);
            this.panel1.Controls.Add(this.rb_BG);
            this.panel1.Controls.Add(this.btn_JP);
            this.panel1.Controls.Add(this.btn_SV);
            this.panel1.Controls.Add(this.btn_NR);
            this.panel1.Controls.Add(this.btn_ES);
            this.panel1.Controls.Add(this.btn_CZ);
            this.panel1.Controls.Add(this.btn_GR);
            this.panel1.Controls.Add(this.btn_SL);
            this.panel1.Controls.Add(this.btn_FR);
            this.panel1.Controls.Add(this.btn_CR);
            this.panel1.Controls.Add(this.btn_PO);
            this.panel1.Controls.Add(this.btn_SM);
            this.panel1.Controls.Add(this.btn_DE);
            this.panel1.Controls.Add(this.btn_RU);
            this.panel1.Controls.Add(this.btn_TK);
            this.panel1.Controls.Add(this.btn_ND);
            this.panel1.Controls.Add(this.btn_EN);
            this.panel1.Controls.Add(this.btn_CH);
            this.panel1.Controls.Add(this.btn_DA);
            this.panel1.Controls.Add(this.btn_PT);
            this.panel1.Controls.Add(this.btn_IT);
            this.panel1.Controls.Add(this.rb_ND);
            this.panel1.Controls.Add(this.rb_SM);
            this.panel1.Controls.Add(this.rb_SL);
            this.panel1.Controls.Add(this.rb_NR);
            this.panel1.Controls.Add(this.rb_PT);
            this.panel1.Controls.Add(this.rb_IT);
            this.panel1.Controls.Add(this.rb_EN);
            this.panel1.Controls.Add(this.rb_DE);
            this.panel1.Controls.Add(this.rb_ES);
            this.panel1.Controls.Add(this.rb_FR);
            this.panel1.Controls.Add(this.rb_JP);
            this.panel1.Controls.Add(this.rb_GR);
            this.panel1.Controls.Add(this.rb_SV);
            this.panel1.Controls.Add(this.rb_CZ);
            this.panel1.Controls.Add(this.rb_PO);
            this.panel1.Controls.Add(this.rb_CH);
            this.panel1.Controls.Add(this.rb_CR);
            this.panel1.Controls.Add(this.rb_DA);
            this.panel1.Controls.Add(this.rb_TK);
            this.panel1.Controls.Add(this.rb_RU);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Name = "panel1";
            // 
            // btn_TH
            // 
            this.btn_TH.BackgroundImage = global::PELLATRA.Properties.Resources.THAL0001;
            resources.ApplyResources(this.btn_TH, "btn_TH");
            this.btn_TH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_TH.Name = "btn_TH";
            this.btn_TH.UseVisualStyleBackColor = true;
            this.btn_TH.Click += new System.EventHandler(this.btn_Click);
            // 
            // rb_TH
            // 
            resources.ApplyResources(this.rb_TH, "rb_TH");
            this.rb_TH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_TH.ForeColor = System.Drawing.Color.Black;
            this.rb_TH.Name = "rb_TH";
            this.rb_TH.UseVisualStyleBackColor = true;
            // 
            // btn_RO
            // 
            this.btn_RO.BackgroundImage = global::PELLATRA.Properties.Resources.RMNA0001;
            resources.ApplyResources(this.btn_RO, "btn_RO");
            this.btn_RO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RO.Name = "btn_RO";
            this.btn_RO.UseVisualStyleBackColor = true;
            this.btn_RO.Click += new System.EventHandler(this.btn_Click);
            // 
            // rb_RO
            // 
            resources.ApplyResources(this.rb_RO, "rb_RO");
            this.rb_RO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_RO.ForeColor = System.Drawing.Color.Black;
            this.rb_RO.Name = "rb_RO";
            this.rb_RO.UseVisualStyleBackColor = true;
            // 
            // btn_BG
            // 
            this.btn_BG.BackgroundImage = global::PELLATRA.Properties.Resources.BULG0001;
            resources.ApplyResources(this.btn_BG, "btn_BG");
            this.btn_BG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_BG.Name = "btn_BG";
            this.btn_BG.UseVisualStyleBackColor = true;
            this.btn_BG.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_BR
            // 
            this.btn_BR.BackgroundImage = global::PELLATRA.Properties.Resources.BRAZ0001;
            resources.ApplyResources(this.btn_BR, "btn_BR");
            this.btn_BR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_BR.Name = "btn_BR";
            this.btn_BR.UseVisualStyleBackColor = true;
            this.btn_BR.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_CA
            // 
            this.btn_CA.BackgroundImage = global::PELLATRA.Properties.Resources.CANA0001;
            resources.ApplyResources(this.btn_CA, "btn_CA");
            this.btn_CA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CA.Name = "btn_CA";
            this.btn_CA.UseVisualStyleBackColor = true;
            this.btn_CA.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_US
            // 
            this.btn_US.BackgroundImage = global::PELLATRA.Properties.Resources.UNST0001;
            resources.ApplyResources(this.btn_US, "btn_US");
            this.btn_US.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_US.Name = "btn_US";
            this.btn_US.UseVisualStyleBackColor = true;
            this.btn_US.Click += new System.EventHandler(this.btn_Click);
            // 
            // rb_US
            // 
            resources.ApplyResources(this.rb_US, "rb_US");
            this.rb_US.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_US.ForeColor = System.Drawing.Color.Black;
            this.rb_US.Name = "rb_US";
            this.rb_US.UseVisualStyleBackColor = true;
            // 
            // rb_CA
            // 
            resources.ApplyResources(this.rb_CA, "rb_CA");
            this.rb_CA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_CA.ForeColor = System.Drawing.Color.Black;
            this.rb_CA.Name = "rb_CA";
            this.rb_CA.UseVisualStyleBackColor = true;
            // 
            // rb_BR
            // 
            resources.ApplyResources(this.rb_BR, "rb_BR");
            this.rb_BR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_BR.ForeColor = System.Drawing.Color.Black;
            this.rb_BR.Name = "rb_BR";
            this.rb_BR.UseVisualStyleBackColor = true;
            // 
            // rb_BG
            // 
            resources.ApplyResources(this.rb_BG, "rb_BG");
            this.rb_BG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rb_BG.ForeColor = System.Drawing.Color.Black;
            this.rb_BG.Name = "rb_BG";
            this.rb_BG.UseVisualStyleBackColor = true;
            // 
            // btn_JP
            // 
            this.btn_JP.BackgroundImage = global::PELLATRA.Properties.Resources.Giappone;
            resources.ApplyResources(this.btn_JP, "btn_JP");
            this.btn_JP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_JP.Name = "btn_JP";
            this.btn_JP.UseVisualStyleBackColor = true;
            this.btn_JP.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_SV
            // 
            this.btn_SV.BackgroundImage = global::PELLATRA.Properties.Resources.Slovenia;
            resources.ApplyResources(this.btn_SV, "btn_SV");
            this.btn_SV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SV.Name = "btn_SV";
            this.btn_SV.UseVisualStyleBackColor = true;
            this.btn_SV.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_NR
            // 
            this.btn_NR.BackgroundImage = global::PELLATRA.Properties.Resources.Norvegia;
            resources.ApplyResources(this.btn_NR, "btn_NR");
            this.btn_NR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_NR.Name = "btn_NR";
            this.btn_NR.UseVisualStyleBackColor = true;
            this.btn_NR.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_ES
            // 
            this.btn_ES.BackgroundImage = global::PELLATRA.Properties.Resources.Spagna;
            resources.ApplyResources(this.btn_ES, "btn_ES");
            this.btn_ES.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ES.Name = "btn_ES";
            this.btn_ES.UseVisualStyleBackColor = true;
            this.btn_ES.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_CZ
            // 
            this.btn_CZ.BackgroundImage = global::PELLATRA.Properties.Resources.RepCeca;
            resources.ApplyResources(this.btn_CZ, "btn_CZ");
            this.btn_CZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CZ.Name = "btn_CZ";
            this.btn_CZ.UseVisualStyleBackColor = true;
            this.btn_CZ.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_GR
            // 
            this.btn_GR.BackgroundImage = global::PELLATRA.Properties.Resources.Grecia;
            resources.ApplyResources(this.btn_GR, "btn_GR");
            this.btn_GR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GR.Name = "btn_GR";
            this.btn_GR.UseVisualStyleBackColor = true;
            this.btn_GR.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_SL
            // 
            this.btn_SL.BackgroundImage = global::PELLATRA.Properties.Resources.Svezia;
            resources.ApplyResources(this.btn_SL, "btn_SL");
            this.btn_SL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SL.Name = "btn_SL";
            this.btn_SL.UseVisualStyleBackColor = true;
            this.btn_SL.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_FR
            // 
            this.btn_FR.BackgroundImage = global::PELLATRA.Properties.Resources.Francia;
            resources.ApplyResources(this.btn_FR, "btn_FR");
            this.btn_FR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_FR.Name = "btn_FR";
            this.btn_FR.UseVisualStyleBackColor = true;
            this.btn_FR.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_CR
            // 
            this.btn_CR.BackgroundImage = global::PELLATRA.Properties.Resources.Croazia;
            resources.ApplyResources(this.btn_CR, "btn_CR");
            this.btn_CR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CR.Name = "btn_CR";
            this.btn_CR.UseVisualStyleBackColor = true;
            this.btn_CR.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_PO
            // 
            this.btn_PO.BackgroundImage = global::PELLATRA.Properties.Resources.Polonia;
            resources.ApplyResources(this.btn_PO, "btn_PO");
            this.btn_PO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PO.Name = "btn_PO";
            this.btn_PO.UseVisualStyleBackColor = true;
            this.btn_PO.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_SM
            // 
            this.btn_SM.BackgroundImage = global::PELLATRA.Properties.Resources.Finlandia;
            resources.ApplyResources(this.btn_SM, "btn_SM");
            this.btn_SM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SM.Name = "btn_SM";
            this.btn_SM.UseVisualStyleBackColor = true;
            this.btn_SM.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_DE
            // 
            this.btn_DE.BackgroundImage = global::PELLATRA.Properties.Resources.Germania;
            resources.ApplyResources(this.btn_DE, "btn_DE");
            this.btn_DE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_DE.Name = "btn_DE";
            this.btn_DE.UseVisualStyleBackColor = true;
            this.btn_DE.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_RU
            // 
            this.btn_RU.BackgroundImage = global::PELLATRA.Properties.Resources.Russia;
            resources.ApplyResources(this.btn_RU, "btn_RU");
            this.btn_RU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RU.Name = "btn_RU";
            this.btn_RU.UseVisualStyleBackColor = true;
            this.btn_RU.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_TK
            // 
            this.btn_TK.BackgroundImage = global::PELLATRA.Properties.Resources.Turchia;
            resources.ApplyResources(this.btn_TK, "btn_TK");
            this.btn_TK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_TK.Name = "btn_TK";
            this.btn_TK.UseVisualStyleBackColor = true;
            this.btn_TK.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_ND
            // 
            this.btn_ND.BackgroundImage = global::PELLATRA.Properties.Resources.Olanda;
            resources.ApplyResources(this.btn_ND, "btn_ND");
            this.btn_ND.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ND.Name = "btn_ND";
            this.btn_ND.UseVisualStyleBackColor = true;
            this.btn_ND.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_EN
            // 
            this.btn_EN.BackgroundImage = global::PELLATRA.Properties.Resources.Inglese;
            resources.ApplyResources(this.btn_EN, "btn_EN");
            this.btn_EN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_EN.Name = "btn_EN";
            this.btn_EN.UseVisualStyleBackColor = true;
            this.btn_EN.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_CH
            // 
            this.btn_CH.BackgroundImage = global::PELLATRA.Properties.Resources.Cina;
            resources.ApplyResources(this.btn_CH, "btn_CH");
            this.btn_CH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CH.Name = "btn_CH";
            this.btn_CH.UseVisualStyleBackColor = true;
            this.btn_CH.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_DA
            // 
            this.btn_DA.BackgroundImage = global::PELLATRA.Properties.Resources.Danimarca;
            resources.ApplyResources(this.btn_DA, "btn_DA");
            this.btn_DA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_DA.Name = "btn_DA";
            this.btn_DA.UseVisualStyleBackColor = true;
            this.btn_DA.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_PT
            // 
            this.btn_PT.BackgroundImage = global::PELLATRA.Properties.Resources.Portogallo;
            resources.ApplyResources(this.btn_PT, "btn_PT");
            this.btn_PT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PT.Name = "btn_PT";
            this.btn_PT.UseVisualStyleBackColor = true;
            this.btn_PT.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_IT
            // 
            this.btn_IT.BackgroundImage = global::PELLATRA.Properties.Resources.Italia;
            resources.ApplyResources(this.btn_IT, "btn_IT");
            this.btn_IT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_IT.Name = "btn_IT";
            this.btn_IT.UseVisualStyleBackColor = true;
            this.btn_IT.Click += new System.EventHandler(this.btn_Click);
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.ForeColor = System.Drawing.Color.Black;
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Value = "123456";
            // 
            // Lingua
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Lingua";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Lingua_KeyDown);
            this.Load += new System.EventHandler(this.Lingua_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Private members

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region ---   CONSTRUCTOR   ---
        /// <summary>
        /// The Global instance is held for the life of the dialog. It must already contain a
        /// language that CultureInfo accepts.
        /// </summary>
        public Lingua(DLL_GLOBAL.Global _Glob)
        {
            _Global = _Glob;
            // The UI culture is set before InitializeComponent so that ApplyResources loads
            // captions and layout for the current language. Setting it afterwards would leave the
            // dialog in the previous culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
            // Any change of selection enables Apply again, so OK saves the new choice.
            foreach (Control c in panel1.Controls)
                if (c is RadioButton) ((RadioButton)c).CheckedChanged += delegate { this.btn_apply.Enabled = true; };
        }
        #endregion

        #region ---   FUNCTIONS   ---
        /// <summary>
        /// Takes the first checked radio button in the order tested, turns it into a language tag
        /// and a variant, and stores them. btn_apply_Click calls it, and so does btn_ok_Click while
        /// Apply is still enabled.
        /// </summary>
        private void getLanguage()
        {
            // The pairings are not alphabetical by suffix: rb_SL gives "sv", rb_SV gives "sl",
            // rb_ND gives "nl" and rb_SM gives "fi". Lingua_Load maps the same codes back, so a
            // change here must also be made there.
            String lang = "";
            // "xx" is stored when there is no regional variant. Only US, CA and BR overwrite it,
            // so choosing plain English or Portuguese clears an earlier variant.
            String sublang = "xx";
            // The codes are language tags used to build a CultureInfo the next time this dialog
            // opens. "zh-CN" is the only one that includes a region. If no radio button is
            // checked, the language is saved as an empty string.
            if (rb_IT.Checked == true) lang = "it";
            else if (rb_EN.Checked == true) lang = "en";
            else if (rb_DE.Checked == true) lang = "de";
            else if (rb_FR.Checked == true) lang = "fr";
            else if (rb_ES.Checked == true) lang = "es";
            else if (rb_PT.Checked == true) lang = "pt";
            else if (rb_ND.Checked == true) lang = "nl";
            else if (rb_SM.Checked == true) lang = "fi";
            else if (rb_SL.Checked == true) lang = "sv";
            else if (rb_NR.Checked == true) lang = "no";
            else if (rb_DA.Checked == true) lang = "da";
            else if (rb_TK.Checked == true) lang = "tr";
            else if (rb_PO.Checked == true) lang = "pl";
            else if (rb_GR.Checked == true) lang = "el";
            else if (rb_SV.Checked == true) lang = "sl";
            else if (rb_CH.Checked == true) lang = "zh-CN";
            else if (rb_RU.Checked == true) lang = "ru";
            else if (rb_CR.Checked == true) lang = "hr";
            else if (rb_CZ.Checked == true) lang = "cs";
            else if (rb_JP.Checked == true) lang = "ja";
            else if (rb_US.Checked == true)
            {
                // Example: with rb_US checked, lang becomes "en" and sublang "us". On the next
                // Load, CurrentLanguage "en" with SubLanguage "us" checks rb_US again rather than
                // rb_EN.
                lang = "en";
                sublang = "us";
            }
            else if (rb_CA.Checked == true)
            {
                lang = "en";
                sublang = "ca";
            }
            else if (rb_BR.Checked == true)
            {
                // With rb_BR checked, the stored pair is "pt" and "br", which Lingua_Load reads
                // back as rb_BR. Plain rb_PT stores "pt" with "xx".
                lang = "pt";
                sublang = "br";
            }
            else if (rb_BG.Checked == true) lang = "bg";
            else if (rb_RO.Checked == true) lang = "ro";
            else if (rb_TH.Checked == true) lang = "th";
            // The variant and the language are each written to the global state and to the
            // "Interfaccia" section of the store. Both are in place before the GUI is told to
            // reload.
            _Global.SubLanguage = sublang;
            _Global.refreshHTandDBValue("Interfaccia", "LinguaDerivata", sublang);
            // The constructor uses CurrentLanguage to build the CultureInfo, so this dialog's own
            // captions change only the next time it is created.
            _Global.CurrentLanguage = lang;
            _Global.refreshHTandDBValue("Interfaccia", "Lingua", lang);
            // The interface reloads only after this message is read, so the language values above
            // must be stored first.
            _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.VARIAZIONE_LINGUA);
        }

        #endregion

        #region ---   EVENTI   ---
        /// <summary>
        /// Example: choose French and press OK while Apply is enabled, and getLanguage saves "fr"
        /// before the form closes. Choose French, press Apply, then press OK, and only the Apply
        /// click saves.
        /// </summary>
        private void btn_ok_Click(object sender, System.EventArgs e)
        {
            // The selection is saved only while Apply is enabled. Once Apply has saved it, OK just
            // closes.
            if (btn_apply.Enabled) getLanguage();
            this.Close();
        }

        /// <summary>
        /// The dialog stays open after saving. A later change of selection enables Apply again
        /// through the handlers added in the constructor.
        /// </summary>
        private void btn_apply_Click(object sender, System.EventArgs e)
        {
            getLanguage();
            // Apply is disabled after saving, which tells OK not to save again.
            this.btn_apply.Enabled = false;
        }

        /// <summary>
        /// Cancel saves nothing, but a choice already saved by Apply stays in _Global. The button
        /// is also the form's CancelButton, so Esc triggers it.
        /// </summary>
        private void btn_cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checking a radio button other than the one already checked raises CheckedChanged, so the
        /// constructor's handler can enable Apply during Load. The tests here must mirror the codes
        /// written by getLanguage.
        /// </summary>
        private void Lingua_Load(object sender, System.EventArgs e)
        {
            // "it-IT" is also accepted here, but Italian is always saved as "it".
            if (_Global.CurrentLanguage == "it-IT" || _Global.CurrentLanguage == "it")
            {
                this.rb_IT.Checked = true;
            }
            else if (_Global.CurrentLanguage == "en")
            {
                // The variant decides between the English radio buttons. A value other than "us"
                // or "ca", such as "xx", selects plain English.
                if (_Global.SubLanguage=="us") this.rb_US.Checked = true;
                else
                    if (_Global.SubLanguage == "ca") this.rb_CA.Checked = true;
                    else
                    this.rb_EN.Checked = true;
            }
            else if (_Global.CurrentLanguage == "de")
            {
                this.rb_DE.Checked = true;
            }
            else if (_Global.CurrentLanguage == "fr")
            {
                this.rb_FR.Checked = true;
            }
            else if (_Global.CurrentLanguage == "es")
            {
                this.rb_ES.Checked = true;
            }
            else if (_Global.CurrentLanguage == "pt")
            {
                // Only "br" selects Brazil. Any other variant selects Portugal.
                if (_Global.SubLanguage == "br") this.rb_BR.Checked = true;
                else
                this.rb_PT.Checked = true;
            }
            else if (_Global.CurrentLanguage == "nl")
            {
                this.rb_ND.Checked = true;
            }
            else if (_Global.CurrentLanguage == "fi")
            {
                this.rb_SM.Checked = true;
            }
            else if (_Global.CurrentLanguage == "sv")
            {
                this.rb_SL.Checked = true;
            }
            else if (_Global.CurrentLanguage == "no")
            {
                this.rb_NR.Checked = true;
            }
            else if (_Global.CurrentLanguage == "da")
            {
                this.rb_DA.Checked = true;
            }
            else if (_Global.CurrentLanguage == "tr")
            {
                this.rb_TK.Checked = true;
            }
            else if (_Global.CurrentLanguage == "pl")
            {
                this.rb_PO.Checked = true;
            }
            else if (_Global.CurrentLanguage == "el")
            {
                this.rb_GR.Checked = true;
            }
            else if (_Global.CurrentLanguage == "sl")
            {
                this.rb_SV.Checked = true;
            }
            else if (_Global.CurrentLanguage == "zh-CN")
            {
                // The stored tag is compared as a whole string, so it must be exactly "zh-CN",
                // including case, for rb_CH to be chosen.
                this.rb_CH.Checked = true;
            }
            else if (_Global.CurrentLanguage == "ru")
            {
                this.rb_RU.Checked = true;
            }
            else if (_Global.CurrentLanguage == "hr")
            {
                this.rb_CR.Checked = true;
            }
            else if (_Global.CurrentLanguage == "cs")
            {
                this.rb_CZ.Checked = true;
            }
            else if (_Global.CurrentLanguage == "ja")
            {
                this.rb_JP.Checked = true;
            }
            else if (_Global.CurrentLanguage == "bg")
            {
                this.rb_BG.Checked = true;
            }
            else if (_Global.CurrentLanguage == "ro")
            {
                this.rb_RO.Checked = true;
            }
            else if (_Global.CurrentLanguage == "th")
            {
                // An unlisted language code changes nothing here, so the button left checked at
                // design time stays selected.
                this.rb_TH.Checked = true;
            }

            // Translation dates are shown only in debug mode. Otherwise a single space replaces
            // the design-time placeholder.
            if (_Global.DebugCiclo)
            {
                // The three parts are appended in order into a single status line. The values come
                // from _Global unchanged, with no formatting here.
                statusBar1.Value = "Last Full Transl.:  " + _Global.DataUltimaTraduzCompleta;
                statusBar1.Value += "    ----     Last Lang. Ins.:  " + _Global.UltimaLinguaAgg;
                statusBar1.Value += "  ( date: " + _Global.DataUltimaLinguaAgg + " )";
            }
            else statusBar1.Value = " ";
        }

        /// <summary>
        /// InitializeComponent wires every flag button's Click to this handler. The sender is cast
        /// to Button, so only buttons can share it.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            // Replace removes every "btn" in the name, so a suffix that itself contained "btn"
            // would produce a different radio button name.
            Button btn = (Button)sender;
            // The radio button is found by name, so each flag button must be named like its radio
            // button: "btn_IT" loses "btn" to give "_IT", and "rb" + "_IT" gives "rb_IT". A flag
            // button without a matching radio button in panel1 makes the lookup return null. A
            // disabled radio button ignores the click.
            if (panel1.Controls["rb" + btn.Name.Replace("btn", "")].Enabled == true) panel1.Controls["rb" + btn.Name.Replace("btn", "")].Select();
        }

        /// <summary>
        /// Enter or Down moves focus to the next of the first six language buttons, and Up moves to
        /// the previous one. Esc closes the dialog, and Ctrl+Enter acts like OK.
        /// </summary>
        private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The sender is cast to RadioButton, so this handler suits only radio buttons. Focus
            // moves in the order rb_IT, rb_EN, rb_DE, rb_FR, rb_ES, rb_PT.
            RadioButton Lab = (RadioButton)sender;
            switch (e.Modifiers)
            {
                case Keys.None:
                    if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                    {
                        // rb_PT has no Down case and rb_IT no Up case, so focus stops at both ends
                        // instead of wrapping. Any other radio button is ignored.
                        switch (Lab.Name)
                        {
                            case "rb_IT":
                                rb_EN.Focus();
                                break;
                            case "rb_EN":
                                rb_DE.Focus();
                                break;
                            case "rb_DE":
                                rb_FR.Focus();
                                break;
                            case "rb_FR":
                                rb_ES.Focus();
                                break;
                            case "rb_ES":
                                rb_PT.Focus();
                                break;
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        switch (Lab.Name)
                        {
                            case "rb_EN":
                                rb_IT.Focus();
                                break;
                            case "rb_DE":
                                rb_EN.Focus();
                                break;
                            case "rb_FR":
                                rb_DE.Focus();
                                break;
                            case "rb_ES":
                                rb_FR.Focus();
                                break;
                            case "rb_PT":
                                rb_ES.Focus();
                                break;
                        }
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        // Esc closes without calling getLanguage, so only a choice already applied
                        // stays saved.
                        this.Close();
                    }
                    break;
                // Modifiers must be exactly Control. Ctrl+Shift+Enter also carries Shift, so it
                // falls through to default.
                case Keys.Control:
                    switch (e.KeyCode)
                    {
                        case Keys.Return:
                            // btn_ok_Click saves only if Apply is enabled, and then closes the
                            // form.
                            this.btn_ok_Click(sender, e);
                            this.Close();
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Ctrl+Enter acts like
        /// OK from anywhere in the dialog.
        /// </summary>
        private void Lingua_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.Modifiers)
            {
                // As in txt_KeyDown, the match requires Control alone. Whether anything is saved
                // depends on Apply's Enabled state when btn_ok_Click runs.
                case Keys.Control:
                    switch (e.KeyCode)
                    {
                        case Keys.Return:
                            this.btn_ok_Click(sender, e);
                            this.Close();
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
