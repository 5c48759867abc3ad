/*
 * A modal dialog that collects two dimensions, a quantity and a shape name for a scrap, converting
 * between the display unit set by the TIPO_VIS parameter and millimetres. Load fills the dimension
 * boxes from the static Dim1Prec and Dim2Prec, not from the constructor arguments, so each opening
 * shows the sizes confirmed last time. Entering a box shows its allowed range in the status bar.
 * Leaving a dimension box normalises its text and pulls focus back while checkValue reports an
 * error. Confirming through btn_Ins_Click writes millimetre values to the public fields and to the
 * statics.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DLL_MessageDialog;
using DLL_GLOBAL;
using DLL_UTILITY;



namespace PELLATRA
{
	/// <summary>
	/// Descrizione di riepilogo per FillScraps.
	/// </summary>
	public class FillScraps : System.Windows.Forms.Form
	{
        private System.Windows.Forms.TextBox txt_Dim1;
        private System.Windows.Forms.TextBox txt_Dim2;
        private System.Windows.Forms.TextBox txt_Shape;
        private System.Windows.Forms.TextBox txt_Qty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_Ins;
        private System.Windows.Forms.Button btn_Canc;
        private StatusBar.StatusBar statusBar1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button Btn_BrowseShape;
		/// <summary> 
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read once, from the thread's culture when the form is built. Typed dots are replaced
        /// with it, so under a comma culture "12.5" becomes "12,5" before conversion.
        /// </summary>
        private string currSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
        private System.Collections.Hashtable CFGParameters;
        public double Dim1;
        public double Dim2;
        /// <summary>
        /// Static, so these values are shared by every instance and kept between openings. They
        /// hold millimetres, are written only in btn_Ins_Click, and stay 0 until the first
        /// confirmed entry.
        /// </summary>
        public static double Dim1Prec;
        public static double Dim2Prec;
        public int Qty;
        public string Shape;
        private PreviewDat shapesPrevDlg;
        private Global _Global;

        /// <summary>
        /// Dim1 and Dim2 keep DimX and DimY unless the entry is confirmed. Qty starts at 1 and
        /// Shape starts empty; Load shows both of them.
        /// </summary>
        public FillScraps(Global _Glob,double DimX,double DimY)
		{
            Dim1 = DimX;
            Dim2 = DimY;
            Qty = 1;
            Shape = "";
            _Global = _Glob;
            CFGParameters = _Global.CFGParameters;

			InitializeComponent();
		}

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();

			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary> 
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new
            System.ComponentModel.ComponentResourceManager(typeof(FillScraps));
            this.txt_Dim1 = new System.Windows.Forms.TextBox();
            this.txt_Dim2 = new System.Windows.Forms.TextBox();
            this.txt_Shape = new System.Windows.Forms.TextBox();
            this.txt_Qty = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_Ins = new System.Windows.Forms.Button();
            this.btn_Canc = new System.Windows.Forms.Button();
            this.statusBar1 = new StatusBar.StatusBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Btn_BrowseShape = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_Dim1
            // 
            resources.ApplyResources(this.txt_Dim1, "txt_Dim1");
            this.txt_Dim1.Name = "txt_Dim1";
            this.txt_Dim1.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_Dim1.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_Dim1.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_Dim1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_Dim2
            // 
            resources.ApplyResources(this.txt_Dim2, "txt_Dim2");
            this.txt_Dim2.Name = "txt_Dim2";
            this.txt_Dim2.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_Dim2.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_Dim2.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_Dim2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_Shape
            // 
            resources.ApplyResources(this.txt_Shape, "txt_Shape");
            this.txt_Shape.Name = "txt_Shape";
            this.txt_Shape.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_Qty
            // 
            resources.ApplyResources(this.txt_Qty, "txt_Qty");
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_Qty.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_Qty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btn_Ins
            // 
            this.btn_Ins.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_Ins, "btn_Ins");
            this.btn_Ins.Name = "btn_Ins";
            this.btn_Ins.UseVisualStyleBackColor = true;
            this.btn_Ins.Click += new System.EventHandler(this.btn_Ins_Click);
            // 
            // btn_Canc
            // 
            this.btn_Canc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Canc, "btn_Canc");
            this.btn_Canc.Name = "btn_Canc";
            this.btn_Canc.UseVisualStyleBackColor = true;
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Value = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Btn_BrowseShape);
            this.groupBox1.Controls.Add(this.txt_Dim1);
            this.groupBox1.Controls.Add(this.txt_Dim2);
            this.groupBox1.Controls.Add(this.txt_Shape);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_Qty);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // Btn_BrowseShape
            // 
            resources.ApplyResources(this.Btn_BrowseShape, "Btn_BrowseShape");
            this.Btn_BrowseShape.Name = "Btn_BrowseShape";
            this.Btn_BrowseShape.UseVisualStyleBackColor = true;
            this.Btn_BrowseShape.Click += new System.EventHandler(this.Btn_BrowseShape_Click);
            // 
            // FillScraps
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Canc;
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.btn_Canc);
            this.Controls.Add(this.btn_Ins);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FillScraps";
            this.Shown += new System.EventHandler(this.FillScraps_Shown);
            this.Load += new System.EventHandler(this.FillScraps_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        private void FillScraps_Load(object sender, System.EventArgs e)
        {
            // The unit code is read from TIPO_VIS on each call and cast to MEASURE_UNIT. ConvDaMM
            // then turns the stored millimetres into display text.
            this.txt_Dim1.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters)), FillScraps.Dim1Prec);
            this.txt_Dim2.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters)), FillScraps.Dim2Prec);
            this.txt_Qty.Text = this.Qty.ToString();
            // With FunzAbilitata(1) false, the shape box, its label and the browse button are all
            // disabled. The shape can then only stay as the empty string set in the constructor.
            if (_Global.FunzAbilitata(1))
            {
                this.txt_Shape.Text = this.Shape;
            }
            else
            {
                this.txt_Shape.Enabled = false;
                this.label3.Enabled = false;
                this.Btn_BrowseShape.Enabled = false;
            }
        }
        private void Btn_BrowseShape_Click(object sender, System.EventArgs e)
        {
            int Gst = 1061;
            int VersDemostr = 1106;
            // The preview dialog gets the first path in the pathDat list and the current box
            // values converted to millimetres. It also gets the display unit, texts fetched by
            // message id, and the demo flag from Global.
            this.shapesPrevDlg = new DLL_MessageDialog.PreviewDat((string)((System.Collections.ArrayList)CFGParameters["pathDat"])[0], UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters)), this.txt_Dim1.Text)), UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters)), this.txt_Dim2.Text)), (ShapePreview.Enums.MEASURE_UNIT_ENUM)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), _Global.EstraiMsgDaDB(Gst.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), true, _Global.VersioneDemo, _Global.EstraiMsgDaDB(VersDemostr.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), false, _Global.CurrentLanguage);
     
            Gst = 1152;
            shapesPrevDlg.InfoVideata = _Global.EstraiMsgDaDB(Gst.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            // The dialog starts with an empty ShapesInOpt list, and each other property set here
            // is a text fetched by message id.
            shapesPrevDlg.ShapesInOpt = new System.Collections.ArrayList();
            Gst = 1088;
            shapesPrevDlg.MsgSagNONCanc = _Global.EstraiMsgDaDB(Gst.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

            // Only a Yes result changes this form. Any other result leaves the boxes as they were.
            if (shapesPrevDlg.ShowDialog() == DialogResult.Yes)
            {
                bool nok = false;
                // When FORZATURA is set, the preview's sizes replace the box values one axis at a
                // time. A zero or non-numeric size on either axis sets nok instead.
                if (shapesPrevDlg.FORZATURA)
                {
                    if (shapesPrevDlg.dimX != 0 && UTILITY.IsNumeric(shapesPrevDlg.dimX))
                        txt_Dim1.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(
                            UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), shapesPrevDlg.GetDimX());
                    else nok = true;
                    if (shapesPrevDlg.dimY != 0 && UTILITY.IsNumeric(shapesPrevDlg.dimY))
                        txt_Dim2.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(
                            UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), shapesPrevDlg.GetDimY());
                    else nok = true; 
                }
                // On a rejected size, both boxes fall back to 100 mm, shown in the display unit.
                if(nok){
                    txt_Shape.Text = "";
                    txt_Dim1.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(
                            UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), 100);
                    txt_Dim2.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(
                            UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), 100);
                }
                // Runs for every Yes result, whether or not sizes were forced.
                txt_Shape.Text = shapesPrevDlg.shapeName;
            }
        }
 

        private void btn_Ins_Click(object sender, System.EventArgs e)
        {
            // The chained assignment stores the same millimetre value in the instance field, for
            // the caller, and in the static, for the next Load.
            this.Dim1 = FillScraps.Dim1Prec = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters)), this.txt_Dim1.Text));
            this.Dim2 = FillScraps.Dim2Prec = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters)), this.txt_Dim2.Text));

            // The quantity gets no range check here. Only the dimensions go through checkValue.
            this.Qty = UTILITY.ConvertiInInt32(this.txt_Qty.Text);
            this.Shape = this.txt_Shape.Text;
        }

        private void txt_TextChanged(object sender, System.EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Any edit in a dimension or quantity box enables the Insert button.
            this.btn_Ins.Enabled = true;
        }

        private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Enter or Down moves forward through Dim1, Dim2, Qty, Shape and then Insert, and Up
            // moves back. SelectAll makes the next keystroke replace the old value. Dim1 has no Up
            // target.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                switch (txt.Name)
                {
                    case "txt_Dim1":
                        this.txt_Dim2.Focus();
                        this.txt_Dim2.SelectAll();
                        break;
                    case "txt_Dim2":
                        this.txt_Qty.Focus();
                        this.txt_Qty.SelectAll();
                        break;
                    case "txt_Qty":
                        this.txt_Shape.Focus();
                        this.txt_Shape.SelectAll();
                        break;
                    case "txt_Shape":
                        this.btn_Ins.Focus();
                        break;
                }
            else if (e.KeyCode == Keys.Up)
                switch (txt.Name)
                {
                    case "txt_Dim2":
                        this.txt_Dim1.Focus();
                        this.txt_Dim1.SelectAll();
                        break;
                    case "txt_Qty":
                        this.txt_Dim2.Focus();
                        this.txt_Dim2.SelectAll();
                        break;
                    case "txt_Shape":
                        this.txt_Qty.Focus();
                        this.txt_Qty.SelectAll();
                        break;
                }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form directly. The Cancel button is also the form's
                // CancelButton.
                this.Close();
            }


            // Checked after the navigation switch, so Ctrl+Enter first moves focus and then
            // confirms the entry only when the leave check let focus go and both dimensions
            // pass the range check.
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.Return && !txt.Focused && checkValue(this.txt_Dim1) == 0 && checkValue(this.txt_Dim2) == 0)
                {
                    this.btn_Ins_Click(sender, new System.EventArgs());
                    // btn_Ins_Click is called directly because no button click happens here.
                    // Setting DialogResult on a modal form closes it with OK.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void FillScraps_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown rather than Load, because a control can only take focus once
            // the form is visible.
            this.txt_Dim1.Focus();
        }

        private void FillScraps_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.Modifiers)
            {
                case Keys.Control:
                    switch(e.KeyCode)
                    {
                        case Keys.Return:
                            this.btn_Ins_Click(sender, e);
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                            break;
                   
                    }

                    break;
            }
        }

        /// <summary>
        /// The status bar shows the range "1 % " plus the table size from DimXTavolo or DimYTavolo.
        /// ConvLimiti converts that range from the parameter's own unit into the display unit, and
        /// the unit label is added after it. Qty and Shape clear the bar.
        /// </summary>
        private void txt_Enter(object sender, System.EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            switch (txt.Name)
            {
                case "txt_Dim1":
                    this.statusBar1.Value =
                        UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", this.CFGParameters),
                            "1 % "+UTILITY.GetValueFromHashParameter("DimXTavolo", this.CFGParameters))
                        +
                        " " +
                        UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.CFGParameters)));
                    break;
                case "txt_Dim2":
                    this.statusBar1.Value = 
                        UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimYTavolo", this.CFGParameters),
                         "1 % "+ UTILITY.GetValueFromHashParameter("DimYTavolo", this.CFGParameters))
                        +
                        " " +
                        UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.CFGParameters)));
                    break;
                default:
                    this.statusBar1.Value = "";
                    break;
            }
        }

        /// <summary>
        /// Only the two dimension boxes are wired to this handler. When the first TIPO_VIS entry is
        /// 2, the text goes through ModStrPollFraz; otherwise dots become the culture separator. If
        /// checkValue fails, Focus pulls focus back, so the user cannot leave an out-of-range
        /// dimension.
        /// </summary>
        private void txt_Leave(object sender, System.EventArgs e)
        {
			TextBox txt = (TextBox)sender;
			if(Convert.ToInt32(((ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==2)
				txt.Text = this._Global.ModStrPollFraz(txt.Text);
			else
                txt.Text = txt.Text.Replace(".", currSeparator);
            if (checkValue(txt) != 0)
                txt.Focus();
        }

        /// <summary>
        /// Returns 0 for an empty box or a box other than the two dimensions, so Qty and Shape
        /// always pass. Otherwise it returns the ControllaValiditaDato result for the box. A result
        /// of -1 or -2 shows a stop message chosen by id and selects the text for retyping.
        /// </summary>
        private int checkValue(TextBox textBox)
        {
            string max = "";
            int res = 0;
            switch (textBox.Name)
            {
                case "txt_Dim1":
                    // The check range starts at "0 % ", while the status bar in txt_Enter shows "1
                    // % ".
                    max = "0 % "+UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters);
                    break;
                case "txt_Dim2":
                    max = "0 % "+UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters);
                    break;
            }
            if (textBox.Text != ""
                && max != "")
            {
                // Any "÷" in the range string becomes "%", so ControllaValiditaDato always
                // receives "%" as the separator.
                max = max.Replace("÷", "%");
                // The normalised text is written back into the box, so it also changes what the
                // user sees.
                textBox.Text = textBox.Text.Replace(".", this.currSeparator);
                // The typed value is converted to millimetres before it is compared against the
                // range.
                string val = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(
                                        UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),
                                        textBox.Text);
                res = _Global.ControllaValiditaDato(max, val);

                if (res == -1)
                {
                    int id_mex = 1003;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(id_mex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONA_STOP, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
                else if (res == -2)
                {
                    int id_mex = 1002;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(id_mex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONA_STOP, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
            }
            return res;
        }
	}
}
