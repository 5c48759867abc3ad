/*
 * A Windows Forms dialog for entering one new record into the database table named by the passed
 * CFGMan struct's currTABLE. On load, the table name decides which input panel is shown: the
 * configuration panel, the CNC/IO/cards panel or the general panel. INFO and MESSAGES reuse the
 * CNC panel with its index box hidden, and some fields are pre-filled from fieldMemorized. While
 * the user types, the text-change handlers enable OK and Apply only when the current panel's
 * required boxes are non-empty. InsertParam asks for a yes/no confirmation fetched through the
 * CFGManager, then builds name/value pairs and passes them to DBManager.INSERT.
 */
namespace CFGManager
{
  using System;
  using System.Windows.Forms;
  using System.Collections;
  using System.Drawing;

  using DLL_DBManager;
  using DLL_MessageDialog;

  ///<summary>
  ///Used to insert / edit objects on DB
  ///<br />
  /// INPUT:      
  /// <br />        myDBManager - DEBmanager pointer
  /// <br />        CFGManStr - StructCFG.CFGMan - 
  /// <br />        ConfigScelta - string - Active configuration
  /// <br />        CurrentLang - string - Current language
  /// <br />        myCFGMng - CFGManage pointer -
  /// <br />
  /// <br />      
  ///</summary>
  public class Insert : System.Windows.Forms.Form
  {
    // Private Data

    DBManager myDBManager;
    /// <summary>
    /// Struct CFGMan
    /// </summary>
    private StructCFG.CFGMan CFGManStruct;
    /// <summary>
    /// Active configuration
    /// </summary>
    private string ConfigurazioneScelta;

    /// <summary>
    /// current language
    /// </summary>
    private string CurrentLanguage;

    /// <summary>
    /// CFGmanager pointer
    /// </summary>
    private CFGManager myCFGManager;


    private Panel p_insert;
    private Panel p_InsCncIoCards;
    private Panel p_InsGeneral;
    private Panel p_InsConfig;
    private Panel p_select;


    private Button btn_cancel;
    private Button btn_apply;
    private Button btn_ok;

    private TextBox txt_ConfigurazioneMacchina;
    private Label lbl_ins1;
    private Label lbl_ins2;
    private TextBox txt_Programma;
    private TextBox txt_Tavolo;
    private Label label1;
    private ComboBox cbLanguage;

    private Label label2;
    private TextBox txt_IndexCncIoCards;
    private TextBox txt_ParamCncIoCards;
    private Label label3;
    private Label label4;
    private TextBox txt_ValueCncIoCards;
    private Label label10;
    private Label label5;
    private TextBox txt_FileGeneral;
    private TextBox txt_LabelGeneral;
    private Label label6;
    private Label label7;
    private TextBox txt_ParamGeneral;
    private Label label8;
    private TextBox txt_ValueGeneral;
    private MaskedTextBox txt_RangeGeneral;
    private Label label9;

    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Point inside p_insert where Insert_Load places whichever input panel it shows, so every
    /// table's panel starts at the same corner, 10 pixels from the top and left.
    /// </summary>
    private System.Drawing.Point p_insLocation = new System.Drawing.Point(10, 10);

    public Insert(DBManager myDB, StructCFG.CFGMan CFGManStr, string ConfigScelta, string CurrentLang, CFGManager myCFGMng)
    {
      // These references are only read later by Insert_Load and InsertParam, so they must be valid
      // before the form is shown.
      myDBManager = myDB;
      CFGManStruct = CFGManStr;
      ConfigurazioneScelta = ConfigScelta;
      CurrentLanguage = CurrentLang;
      myCFGManager = myCFGMng;


      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container only on explicit disposal; finalizer-driven calls skip
      // managed components.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the form layout
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Insert));
      btn_cancel = new Button();
      btn_apply = new Button();
      btn_ok = new Button();
      p_insert = new Panel();
      p_InsCncIoCards = new Panel();
      cbLanguage = new ComboBox();
      label10 = new Label();
      label2 = new Label();
      txt_IndexCncIoCards = new TextBox();
      txt_ParamCncIoCards = new TextBox();
      label3 = new Label();
      label4 = new Label();
      txt_ValueCncIoCards = new TextBox();
      p_InsGeneral = new Panel();
      txt_RangeGeneral = new MaskedTextBox();
      label9 = new Label();
      label8 = new Label();
      txt_ValueGeneral = new TextBox();
      label5 = new Label();
      txt_FileGeneral = new TextBox();
      txt_LabelGeneral = new TextBox();
      label6 = new Label();
      label7 = new Label();
      txt_ParamGeneral = new TextBox();
      p_InsConfig = new Panel();
      lbl_ins1 = new Label();
      txt_Programma = new TextBox();
      txt_Tavolo = new TextBox();
      lbl_ins2 = new Label();
      p_select = new Panel();
      txt_ConfigurazioneMacchina = new TextBox();
      label1 = new Label();
      p_insert.SuspendLayout();
      p_InsCncIoCards.SuspendLayout();
      p_InsGeneral.SuspendLayout();
      p_InsConfig.SuspendLayout();
      p_select.SuspendLayout();
      this.SuspendLayout();
      // 
      // btn_cancel
      // 
      btn_cancel.DialogResult = DialogResult.Cancel;
      resources.ApplyResources(btn_cancel, "btn_cancel");
      btn_cancel.Name = "btn_cancel";
      btn_cancel.UseVisualStyleBackColor = true;
      btn_cancel.Click += new EventHandler(btn_cancel_Click);
      // 
      // btn_apply
      // 
      resources.ApplyResources(btn_apply, "btn_apply");
      btn_apply.Name = "btn_apply";
      btn_apply.UseVisualStyleBackColor = true;
      btn_apply.Click += new EventHandler(btn_apply_Click);
      // 
      // btn_ok
      // 
      resources.ApplyResources(btn_ok, "btn_ok");
      btn_ok.Name = "btn_ok";
      btn_ok.UseVisualStyleBackColor = true;
      btn_ok.Click += new EventHandler(btn_ok_Click);
      // 
      // p_insert
      // 
      p_insert.BorderStyle = BorderStyle.FixedSingle;
      p_insert.Controls.Add(p_InsCncIoCards);
      p_insert.Controls.Add(p_InsGeneral);
      p_insert.Controls.Add(p_InsConfig);
      resources.ApplyResources(p_insert, "p_insert");
      p_insert.Name = "p_insert";
      // 
      // p_InsCncIoCards
      // 
      p_InsCncIoCards.Controls.Add(cbLanguage);
      p_InsCncIoCards.Controls.Add(label10);
      p_InsCncIoCards.Controls.Add(label2);
      p_InsCncIoCards.Controls.Add(txt_IndexCncIoCards);
      p_InsCncIoCards.Controls.Add(txt_ParamCncIoCards);
      p_InsCncIoCards.Controls.Add(label3);
      p_InsCncIoCards.Controls.Add(label4);
      p_InsCncIoCards.Controls.Add(txt_ValueCncIoCards);
      resources.ApplyResources(p_InsCncIoCards, "p_InsCncIoCards");
      p_InsCncIoCards.Name = "p_InsCncIoCards";
      // 
      // cbLanguage
      // 
      cbLanguage.FormattingEnabled = true;
      cbLanguage.Items.AddRange(new object[] {
        resources.GetString("cbLanguage.Items"),
        resources.GetString("cbLanguage.Items1"),
        resources.GetString("cbLanguage.Items2"),
        resources.GetString("cbLanguage.Items3"),
        resources.GetString("cbLanguage.Items4"),
        resources.GetString("cbLanguage.Items5"),
        resources.GetString("cbLanguage.Items6"),
        resources.GetString("cbLanguage.Items7"),
        resources.GetString("cbLanguage.Items8"),
        resources.GetString("cbLanguage.Items9"),
        resources.GetString("cbLanguage.Items10")});
      resources.ApplyResources(cbLanguage, "cbLanguage");
      cbLanguage.Name = "cbLanguage";
      cbLanguage.SelectedIndexChanged += new EventHandler(cb_insert_SelectedIndexChanged);
      // 
      // label10
      // 
      resources.ApplyResources(label10, "label10");
      label10.Name = "label10";
      // 
      // label2
      // 
      resources.ApplyResources(label2, "label2");
      label2.Name = "label2";
      // 
      // txt_IndexCncIoCards
      // 
      resources.ApplyResources(txt_IndexCncIoCards, "txt_IndexCncIoCards");
      txt_IndexCncIoCards.Name = "txt_IndexCncIoCards";
      txt_IndexCncIoCards.TextChanged += new EventHandler(txt_CncIoCards_TextChanged);
      // 
      // txt_ParamCncIoCards
      // 
      resources.ApplyResources(txt_ParamCncIoCards, "txt_ParamCncIoCards");
      txt_ParamCncIoCards.Name = "txt_ParamCncIoCards";
      txt_ParamCncIoCards.TextChanged += new EventHandler(txt_CncIoCards_TextChanged);
      // 
      // label3
      // 
      resources.ApplyResources(label3, "label3");
      label3.Name = "label3";
      // 
      // label4
      // 
      resources.ApplyResources(label4, "label4");
      label4.Name = "label4";
      // 
      // txt_ValueCncIoCards
      // 
      resources.ApplyResources(txt_ValueCncIoCards, "txt_ValueCncIoCards");
      txt_ValueCncIoCards.Name = "txt_ValueCncIoCards";
      txt_ValueCncIoCards.TextChanged += new EventHandler(txt_CncIoCards_TextChanged);
      // 
      // p_InsGeneral
      // 
      p_InsGeneral.Controls.Add(txt_RangeGeneral);
      p_InsGeneral.Controls.Add(label9);
      p_InsGeneral.Controls.Add(label8);
      p_InsGeneral.Controls.Add(txt_ValueGeneral);
      p_InsGeneral.Controls.Add(label5);
      p_InsGeneral.Controls.Add(txt_FileGeneral);
      p_InsGeneral.Controls.Add(txt_LabelGeneral);
      p_InsGeneral.Controls.Add(label6);
      p_InsGeneral.Controls.Add(label7);
      p_InsGeneral.Controls.Add(txt_ParamGeneral);
      resources.ApplyResources(p_InsGeneral, "p_InsGeneral");
      p_InsGeneral.Name = "p_InsGeneral";
      // 
      // txt_RangeGeneral
      // 
      resources.ApplyResources(txt_RangeGeneral, "txt_RangeGeneral");
      txt_RangeGeneral.Name = "txt_RangeGeneral";
      txt_RangeGeneral.KeyDown += new KeyEventHandler(txt_KeyDown);
      // 
      // label9
      // 
      resources.ApplyResources(label9, "label9");
      label9.Name = "label9";
      // 
      // label8
      // 
      resources.ApplyResources(label8, "label8");
      label8.Name = "label8";
      // 
      // txt_ValueGeneral
      // 
      resources.ApplyResources(txt_ValueGeneral, "txt_ValueGeneral");
      txt_ValueGeneral.Name = "txt_ValueGeneral";
      txt_ValueGeneral.TextChanged += new EventHandler(txt_General_TextChanged);
      // 
      // label5
      // 
      resources.ApplyResources(label5, "label5");
      label5.Name = "label5";
      // 
      // txt_FileGeneral
      // 
      resources.ApplyResources(txt_FileGeneral, "txt_FileGeneral");
      txt_FileGeneral.Name = "txt_FileGeneral";
      txt_FileGeneral.TextChanged += new EventHandler(txt_General_TextChanged);
      // 
      // txt_LabelGeneral
      // 
      resources.ApplyResources(txt_LabelGeneral, "txt_LabelGeneral");
      txt_LabelGeneral.Name = "txt_LabelGeneral";
      txt_LabelGeneral.TextChanged += new EventHandler(txt_General_TextChanged);
      // 
      // label6
      // 
      resources.ApplyResources(label6, "label6");
      label6.Name = "label6";
      // 
      // label7
      // 
      resources.ApplyResources(label7, "label7");
      label7.Name = "label7";
      // 
      // txt_ParamGeneral
      // 
      resources.ApplyResources(txt_ParamGeneral, "txt_ParamGeneral");
      txt_ParamGeneral.Name = "txt_ParamGeneral";
      txt_ParamGeneral.TextChanged += new EventHandler(txt_General_TextChanged);
      // 
      // p_InsConfig
      // 
      p_InsConfig.Controls.Add(lbl_ins1);
      p_InsConfig.Controls.Add(txt_Programma);
      p_InsConfig.Controls.Add(txt_Tavolo);
      p_InsConfig.Controls.Add(lbl_ins2);
      resources.ApplyResources(p_InsConfig, "p_InsConfig");
      p_InsConfig.Name = "p_InsConfig";
      // 
      // lbl_ins1
      // 
      resources.ApplyResources(lbl_ins1, "lbl_ins1");
      lbl_ins1.Name = "lbl_ins1";
      // 
      // txt_Programma
      // 
      resources.ApplyResources(txt_Programma, "txt_Programma");
      txt_Programma.Name = "txt_Programma";
      txt_Programma.TextChanged += new EventHandler(txt_Config_TextChanged);
      // 
      // txt_Tavolo
      // 
      resources.ApplyResources(txt_Tavolo, "txt_Tavolo");
      txt_Tavolo.Name = "txt_Tavolo";
      txt_Tavolo.TextChanged += new EventHandler(txt_Config_TextChanged);
      // 
      // lbl_ins2
      // 
      resources.ApplyResources(lbl_ins2, "lbl_ins2");
      lbl_ins2.Name = "lbl_ins2";
      // 
      // p_select
      // 
      p_select.BorderStyle = BorderStyle.FixedSingle;
      p_select.Controls.Add(txt_ConfigurazioneMacchina);
      p_select.Controls.Add(label1);
      resources.ApplyResources(p_select, "p_select");
      p_select.Name = "p_select";
      // 
      // txt_ConfigurazioneMacchina
      // 
      resources.ApplyResources(txt_ConfigurazioneMacchina, "txt_ConfigurazioneMacchina");
      txt_ConfigurazioneMacchina.Name = "txt_ConfigurazioneMacchina";
      // 
      // label1
      // 
      resources.ApplyResources(label1, "label1");
      label1.Name = "label1";
      // 
      // Insert
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = btn_cancel;
      this.Controls.Add(btn_cancel);
      this.Controls.Add(btn_apply);
      this.Controls.Add(btn_ok);
      this.Controls.Add(p_insert);
      this.Controls.Add(p_select);
      this.Name = "Insert";
      this.Load += new EventHandler(Insert_Load);
      p_insert.ResumeLayout(false);
      p_InsCncIoCards.ResumeLayout(false);
      p_InsCncIoCards.PerformLayout();
      p_InsGeneral.ResumeLayout(false);
      p_InsGeneral.PerformLayout();
      p_InsConfig.ResumeLayout(false);
      p_InsConfig.PerformLayout();
      p_select.ResumeLayout(false);
      p_select.PerformLayout();
      this.ResumeLayout(false);
    }

    ///<summary>
    ///Loads Form and sets componets at init
    ///</summary>
    private void Insert_Load(object sender, EventArgs e)
    {
      txt_ConfigurazioneMacchina.Text = CFGManStruct.Configurazione;
      // The language combo and its label start hidden; only the MESSAGES case shows them again.
      cbLanguage.Visible = false;
      label10.Visible = false;
      // A table name matching no case leaves every panel with its designer visibility and fills
      // nothing.
      switch (CFGManStruct.currTABLE)
      {
        case "CONFIGURAZIONI":
          p_select.Visible = false;
          p_InsConfig.Visible = true;
          p_InsCncIoCards.Visible = false;
          p_InsGeneral.Visible = false;
          // Only the first memorized field is used here; with an empty list the program box stays
          // blank.
          if (CFGManStruct.fieldMemorized.Count > 0) txt_Programma.Text = CFGManStruct.fieldMemorized[0].ToString();
          p_InsConfig.Location = p_insLocation;

          // With p_select hidden, p_insert moves up into its place and each button is set 40
          // pixels above the form's bottom edge. For example, a form height of 300 and a button
          // height of 23 give Y = 237.
          p_insert.Location = p_select.Location;
          btn_ok.Location = new Point(btn_ok.Location.X, this.Height - 40 - btn_ok.Height);
          btn_apply.Location = new Point(btn_apply.Location.X, this.Height - 40 - btn_apply.Height);
          btn_cancel.Location = new Point(btn_cancel.Location.X, this.Height - 40 - btn_cancel.Height);
          break;

        case "CNC":
        case "IO":
        case "CARDSTECH":
        case "CARDSCAN":
          p_InsConfig.Visible = false;
          p_InsCncIoCards.Visible = true;
          p_InsGeneral.Visible = false;
          // Pre-fills the index box; its TextChanged handler runs and rechecks the OK/Apply state.
          if (CFGManStruct.fieldMemorized.Count > 0) txt_IndexCncIoCards.Text = CFGManStruct.fieldMemorized[0].ToString();
          p_InsCncIoCards.Location = p_insLocation;

          break;

        case "PELLATRA":
        case "VSX":
          p_InsConfig.Visible = false;
          p_InsCncIoCards.Visible = false;
          p_InsGeneral.Visible = true;
          if (CFGManStruct.fieldMemorized.Count > 0)
          {
            txt_FileGeneral.Text = CFGManStruct.fieldMemorized[0].ToString();
            // The label is pre-filled only when a second memorized field exists.
            if (CFGManStruct.fieldMemorized.Count > 1) txt_LabelGeneral.Text = CFGManStruct.fieldMemorized[1].ToString();
          }
          p_InsGeneral.Location = p_insLocation;

          break;

        case "INFO":
          p_InsConfig.Visible = false;
          p_InsCncIoCards.Visible = true;
          p_InsGeneral.Visible = false;
          p_InsCncIoCards.Location = p_insLocation;
          txt_IndexCncIoCards.Visible = false;
          // The hidden index box gets dummy text so the three-box non-empty check in
          // txt_CncIoCards_TextChanged can pass with only the param and value boxes typed.
          // InsertParam does not send the index for INFO.
          txt_IndexCncIoCards.Text = "xxx";
          label2.Visible = false;

          break;

        case "MESSAGES":
          p_InsConfig.Visible = false;
          p_InsCncIoCards.Visible = true;
          p_InsGeneral.Visible = false;
          p_InsCncIoCards.Location = p_insLocation;

          label10.Visible = true;
          cbLanguage.Visible = true;
          // Changing SelectedIndex from its initial -1 to 0 raises SelectedIndexChanged, which
          // makes p_insert visible, and gives a default language for the LANG value.
          cbLanguage.SelectedIndex = 0;

          txt_IndexCncIoCards.Visible = false;
          txt_IndexCncIoCards.Text = "xxx";
          label2.Visible = false;
          // Only the captions change; InsertParam sends the param box as CODE and the value box as
          // TEXT.
          label3.Text = "Testo";
          label4.Text = "Codice";


          break;
      }
    }

    ///<summary>
    ///Called when user selects option from first combo-box
    ///Shows the insert panel
    /// INPUT:      
    /// <br />        nothing
    /// </summary>
    private void cb_insert_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Wired only to cbLanguage, so this runs only on language selection, including the
      // programmatic one in Insert_Load.
      p_insert.Visible = true;
    }

    ///<summary>
    ///Called when user changes text in textBoxes
    ///It make button Ok / Apply activation
    /// INPUT:      nothing
    /// </summary>
    private void txt_CncIoCards_TextChanged(object sender, EventArgs e)
    {
      // All three boxes must be non-empty to enable OK and Apply; emptying any one disables both
      // again.
      if (txt_IndexCncIoCards.Text != "" && txt_ParamCncIoCards.Text != "" && txt_ValueCncIoCards.Text != "")
      {
        btn_ok.Enabled = true;
        btn_apply.Enabled = true;
      }
      else
      {
        btn_ok.Enabled = false;
        btn_apply.Enabled = false;
      }
    }

    ///<summary>
    ///Called when user changes text in textBoxes (GENERAL Group)
    ///It make button Ok / Apply activation
    /// INPUT:      nothing
    /// </summary>
    private void txt_General_TextChanged(object sender, EventArgs e)
    {
      // Only file, value and param are required; the label and range boxes are not checked, so the
      // range can still be empty when InsertParam parses it.
      if (txt_FileGeneral.Text != "" && txt_ValueGeneral.Text != "" && txt_ParamGeneral.Text != "")
      {
        btn_ok.Enabled = true;
        btn_apply.Enabled = true;
      }
      else
      {
        btn_ok.Enabled = false;
        btn_apply.Enabled = false;
      }
    }

    ///<summary>
    ///Called when user changes text in textBoxes (Programs and Tables)
    ///It make button Ok / Apply activation
    /// INPUT:      nothing
    /// </summary>
    private void txt_Config_TextChanged(object sender, EventArgs e)
    {
      // Both the program and table boxes must be filled for this configuration panel.
      if (txt_Programma.Text != "" && txt_Tavolo.Text != "")
      {
        btn_ok.Enabled = true;
        btn_apply.Enabled = true;
      }
      else
      {
        btn_ok.Enabled = false;
        btn_apply.Enabled = false;
      }
    }

    ///<summary>
    ///Called when user push Ok button
    ///Saves both if button apply is enabled
    ///and close form
    /// INPUT:      nothing
    /// </summary>
    private void btn_ok_Click(object sender, EventArgs e)
    {
      // Saves only while Apply is enabled, so after an Apply the OK button just closes without
      // inserting the same record again. An edit that re-enables Apply makes OK insert once more.
      if (btn_apply.Enabled) InsertParam();
      //Close Window
      this.Close();
    }


    ///<summary>
    ///Called when user wants to save current parameter(s)
    ///User is invited to double confirm through MessageBox
    ///Calls myDBManager.INSERT to make the job
    /// INPUT:      nothing
    /// </summary>
    private void InsertParam()
    {
      // The number is converted to text and passed with the active configuration and language to
      // fetch the confirmation message; any answer other than Yes writes nothing.
      int i = 1107;


      if (DLL_MessageDialog.MessageBoxZALREVIA.Show(myCFGManager.EstraiMsgDaDB(i.ToString(), ConfigurazioneScelta, CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO, CurrentLanguage) == DialogResult.Yes)
      {
        // Each entry is a two-element string array: a column name followed by its value.
        ArrayList ListInsert = new ArrayList(0);
        string S1, S2;

        switch (CFGManStruct.currTABLE)
        {
          case "CONFIGURAZIONI":
            // This case uses fixed names starting with "@"; the other cases build names from the
            // table name.
            ListInsert.Add(new string[2] { "@CONFIGURAZIONI_PROG", txt_Programma.Text });
            ListInsert.Add(new string[2] { "@CONFIGURAZIONI_TABLE", txt_Tavolo.Text });
            break;

          case "CNC":
          case "IO":
          case "CARDSTECH":
          case "CARDSCAN":
            // Names are the table name plus a suffix; for example, table "IO" gives "IOLABEL",
            // "IOPARAM" and so on. CONFIG carries IDtoINSERT and COMMENTI is always empty.
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "LABEL", txt_IndexCncIoCards.Text });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "PARAM", txt_ParamCncIoCards.Text });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "VALUE", txt_ValueCncIoCards.Text });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "CONFIG", CFGManStruct.IDtoINSERT.ToString() });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "COMMENTI", "" });

            break;

          case "PELLATRA":
          case "VSX":
            // Normalizes the range by removing spaces and square brackets, then puts single spaces
            // around the first '%'. For example, "[ 0 % 100 ]" becomes "0%100" and then "0 % 100".
            // Without any '%', IndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException.
            S1 = txt_RangeGeneral.Text.Replace(" ", ""); S1 = S1.Replace("[", ""); S1 = S1.Replace("]", "");
            S2 = S1.Substring(0, S1.IndexOf("%")) + " % ";
            S2 += S1.Substring(S1.IndexOf("%") + 1, (S1.Length - (S1.IndexOf("%") + 1)));

            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "FILE", txt_FileGeneral.Text });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "LABEL", txt_LabelGeneral.Text });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "PARAM", txt_ParamGeneral.Text });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "VALUE", txt_ValueGeneral.Text });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "CONFIG", CFGManStruct.IDtoINSERT.ToString() });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "RANGE", S2 });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "COMMENTI", "" });

            break;

          case "INFO":
            // INFO sends only param and value, with no CONFIG or COMMENTI entry.
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "PARAM", txt_ParamCncIoCards.Text });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "VALUE", txt_ValueCncIoCards.Text });

            break;

          case "MESSAGES":
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "CODE", txt_ParamCncIoCards.Text });
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "TEXT", txt_ValueCncIoCards.Text });
            // LANG is the combo's displayed text, not its index.
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "LANG", cbLanguage.Text});
            // MESSAGES always sends CONFIG as "1" instead of IDtoINSERT.
            ListInsert.Add(new string[2] { CFGManStruct.currTABLE + "CONFIG", "1" });
            break;
        }

        // Save on DB
        myDBManager.INSERT(CFGManStruct.currTABLE, ListInsert);

      }
    }

    ///<summary>
    ///Called when Apply button is pushed by user
    ///Calls function for save parameters
    ///and sets apply button disable
    /// INPUT:      nothing
    /// </summary>
    private void btn_apply_Click(object sender, EventArgs e)
    {
      // Apply is disabled whether or not the user confirmed, so a following OK closes without
      // inserting until an edit re-enables Apply.
      InsertParam();
      btn_apply.Enabled = false;
    }

    ///<summary>
    ///Called when user pushes cancel button
    ///Only close Form
    /// INPUT:      nothing
    /// </summary>
    private void btn_cancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    ///<summary>
    ///Called when user presses a key
    ///Function check if key used is Return, if it is
    ///it saves current parameters and close form
    /// INPUT:      nothing
    /// </summary>
    private void txt_KeyDown(object sender, KeyEventArgs e)
    {
      // Wired only to the range box. Return inserts without checking whether Apply is enabled,
      // still asks for confirmation, and then closes the form whatever the answer.
      if (e.KeyCode == Keys.Return)
      {
        InsertParam();
        Close();
      }
    }
  }
}
