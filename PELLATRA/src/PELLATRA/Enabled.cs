/*
 * A settings dialog turns two stored integers into checkboxes and turns the checkboxes back into
 * those integers. On Load it reads both values from _Global.CFGParameters and checks one box per
 * set bit. On OK or Apply, btn_OkApp_Click rebuilds both masks and writes them through
 * _Global.refreshHTandDBValue. The caller must set bTaglio before the form loads, because both the
 * read and the write use it to pick which pair of configuration keys to use. Apply is enabled by
 * any change and disabled again after loading or saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DLL_DrawSheet;


namespace PELLATRA
    {
    /// <summary>
    /// Summary description for Enabled.
    /// </summary>
    public class Enabled : System.Windows.Forms.Form
        {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ck_R;
        private System.Windows.Forms.CheckBox ck_lastY;
        private System.Windows.Forms.CheckBox ck_Z;
        private System.Windows.Forms.CheckBox ck_Diag;
        private System.Windows.Forms.CheckBox ck_Q;
        private System.Windows.Forms.CheckBox ck_lastX;
        private System.Windows.Forms.CheckBox ck_Shape;
        private System.Windows.Forms.CheckBox ck_Y;
        private System.Windows.Forms.CheckBox ck_trim;
        private System.Windows.Forms.CheckBox ck_W;
        private System.Windows.Forms.CheckBox ck_X;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;
        private Button btn_SelDeselAll;
        /// <summary>
        /// Chooses the key pair. True uses "abilitaOrtogMachine"/"abilitaAltriMachine"; false uses
        /// the "Mola" variants. Load reads it, so set it before showing the form.
        /// </summary>
        public bool bTaglio;
        
        /// <summary>
        /// Mask of six boxes, from 0x01 (ck_X) up to 0x20 (ck_R). It is only filled in by
        /// btn_OkApp_Click.
        /// </summary>
        public int abilitatiOrtog;
        /// <summary>
        /// Mask of five boxes, from 0x01 (ck_trim) up to 0x10 (ck_Diag). It is only filled in by
        /// btn_OkApp_Click.
        /// </summary>
        public int abilitatiAltri;
        
        
        private DLL_GLOBAL.Global _Global;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
            {
            if( disposing )
                {
                if(components != null)
                    {
                    components.Dispose();
                    }
                }
            base.Dispose(disposing);
            }
        
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Enabled));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_SelDeselAll = new Button();
            this.ck_R = new System.Windows.Forms.CheckBox();
            this.ck_lastY = new System.Windows.Forms.CheckBox();
            this.ck_Z = new System.Windows.Forms.CheckBox();
            this.ck_Diag = new System.Windows.Forms.CheckBox();
            this.ck_Q = new System.Windows.Forms.CheckBox();
            this.ck_lastX = new System.Windows.Forms.CheckBox();
            this.ck_Shape = new System.Windows.Forms.CheckBox();
            this.ck_Y = new System.Windows.Forms.CheckBox();
            this.ck_trim = new System.Windows.Forms.CheckBox();
            this.ck_W = new System.Windows.Forms.CheckBox();
            this.ck_X = new System.Windows.Forms.CheckBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.ck_R);
            this.groupBox1.Controls.Add(this.ck_lastY);
            this.groupBox1.Controls.Add(this.ck_Z);
            this.groupBox1.Controls.Add(this.ck_Diag);
            this.groupBox1.Controls.Add(this.ck_Q);
            this.groupBox1.Controls.Add(this.ck_lastX);
            this.groupBox1.Controls.Add(this.ck_Shape);
            this.groupBox1.Controls.Add(this.ck_Y);
            this.groupBox1.Controls.Add(this.ck_trim);
            this.groupBox1.Controls.Add(this.ck_W);
            this.groupBox1.Controls.Add(this.ck_X);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btn_SelDeselAll
            // 
            resources.ApplyResources(this.btn_SelDeselAll, "btn_SelDeselAll");
            this.btn_SelDeselAll.Name = "btn_SelDeselAll";
            this.btn_SelDeselAll.UseVisualStyleBackColor = true;
            this.btn_SelDeselAll.Click += new System.EventHandler(this.btn_SelDeselAll_Click);
            // 
            // ck_R
            // 
            resources.ApplyResources(this.ck_R, "ck_R");
            this.ck_R.ForeColor = System.Drawing.Color.Black;
            this.ck_R.Name = "ck_R";
            this.ck_R.UseVisualStyleBackColor = true;
            this.ck_R.Click += new System.EventHandler(this.ck_Click);
            this.ck_R.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enabled_KeyDown);
            // 
            // ck_lastY
            // 
            resources.ApplyResources(this.ck_lastY, "ck_lastY");
            this.ck_lastY.ForeColor = System.Drawing.Color.Black;
            this.ck_lastY.Name = "ck_lastY";
            this.ck_lastY.UseVisualStyleBackColor = true;
            this.ck_lastY.Click += new System.EventHandler(this.ck_Click);
            this.ck_lastY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enabled_KeyDown);
            // 
            // ck_Z
            // 
            resources.ApplyResources(this.ck_Z, "ck_Z");
            this.ck_Z.ForeColor = System.Drawing.Color.Black;
            this.ck_Z.Name = "ck_Z";
            this.ck_Z.UseVisualStyleBackColor = true;
            this.ck_Z.Click += new System.EventHandler(this.ck_Click);
            this.ck_Z.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enabled_KeyDown);
            // 
            // ck_Diag
            // 
            resources.ApplyResources(this.ck_Diag, "ck_Diag");
            this.ck_Diag.ForeColor = System.Drawing.Color.Black;
            this.ck_Diag.Name = "ck_Diag";
            this.ck_Diag.UseVisualStyleBackColor = true;
            this.ck_Diag.Click += new System.EventHandler(this.ck_Click);
            this.ck_Diag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enabled_KeyDown);
            // 
            // ck_Q
            // 
            resources.ApplyResources(this.ck_Q, "ck_Q");
            this.ck_Q.ForeColor = System.Drawing.Color.Black;
            this.ck_Q.Name = "ck_Q";
            this.ck_Q.UseVisualStyleBackColor = true;
            this.ck_Q.Click += new System.EventHandler(this.ck_Click);
            this.ck_Q.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enabled_KeyDown);
            // 
            // ck_lastX
            // 
            resources.ApplyResources(this.ck_lastX, "ck_lastX");
            this.ck_lastX.ForeColor = System.Drawing.Color.Black;
            this.ck_lastX.Name = "ck_lastX";
            this.ck_lastX.UseVisualStyleBackColor = true;
            this.ck_lastX.Click += new System.EventHandler(this.ck_Click);
            this.ck_lastX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enabled_KeyDown);
            // 
            // ck_Shape
            // 
            resources.ApplyResources(this.ck_Shape, "ck_Shape");
            this.ck_Shape.ForeColor = System.Drawing.Color.Black;
            this.ck_Shape.Name = "ck_Shape";
            this.ck_Shape.UseVisualStyleBackColor = true;
            this.ck_Shape.Click += new System.EventHandler(this.ck_Click);
            this.ck_Shape.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enabled_KeyDown);
            // 
            // ck_Y
            // 
            resources.ApplyResources(this.ck_Y, "ck_Y");
            this.ck_Y.ForeColor = System.Drawing.Color.Black;
            this.ck_Y.Name = "ck_Y";
            this.ck_Y.UseVisualStyleBackColor = true;
            this.ck_Y.Click += new System.EventHandler(this.ck_Click);
            this.ck_Y.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enabled_KeyDown);
            // 
            // ck_trim
            // 
            resources.ApplyResources(this.ck_trim, "ck_trim");
            this.ck_trim.ForeColor = System.Drawing.Color.Black;
            this.ck_trim.Name = "ck_trim";
            this.ck_trim.UseVisualStyleBackColor = true;
            this.ck_trim.Click += new System.EventHandler(this.ck_Click);
            this.ck_trim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enabled_KeyDown);
            // 
            // ck_W
            // 
            resources.ApplyResources(this.ck_W, "ck_W");
            this.ck_W.ForeColor = System.Drawing.Color.Black;
            this.ck_W.Name = "ck_W";
            this.ck_W.UseVisualStyleBackColor = true;
            this.ck_W.Click += new System.EventHandler(this.ck_Click);
            this.ck_W.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enabled_KeyDown);
            // 
            // ck_X
            // 
            resources.ApplyResources(this.ck_X, "ck_X");
            this.ck_X.ForeColor = System.Drawing.Color.Black;
            this.ck_X.Name = "ck_X";
            this.ck_X.UseVisualStyleBackColor = true;
            this.ck_X.Click += new System.EventHandler(this.ck_Click);
            this.ck_X.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enabled_KeyDown);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_apply
            // 
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_OkApp_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_OkApp_Click);
            // 
            // Enabled
            // 
            this.AcceptButton = this.btn_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_SelDeselAll);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Enabled";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.Enabled_Shown);
            this.Load += new System.EventHandler(this.Enabled_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

            }
        #endregion

        public Enabled(DLL_GLOBAL.Global _glob)
            {
            // Stored before InitializeComponent so that later handlers can reach the
            // configuration.
            _Global = _glob;

            // Required for Windows Form Designer support
            InitializeComponent();
            }

        private void btn_OkApp_Click(object sender, System.EventArgs e)
            {
            // Both masks restart at zero so that unchecked boxes clear their bits. For example,
            // with ck_X, ck_Z and ck_R checked, abilitatiOrtog becomes 0x01|0x04|0x20 = 0x25,
            // which is saved as "37".
            abilitatiOrtog = 0;
            abilitatiAltri = 0;

            //ORTOG
            if (ck_X.Checked)
                abilitatiOrtog |= 0x01;
            if (ck_Y.Checked)
                abilitatiOrtog |= 0x02;
            if (ck_Z.Checked)
                abilitatiOrtog |= 0x04;
            if (ck_W.Checked)
                abilitatiOrtog |= 0x08;
            if (ck_Q.Checked)
                abilitatiOrtog |= 0x10;
            if (ck_R.Checked)
                abilitatiOrtog |= 0x20;

            if (ck_trim.Checked)
                abilitatiAltri |= 0x01;
            if (ck_lastX.Checked)
                abilitatiAltri |= 0x02;
            if (ck_lastY.Checked)
                abilitatiAltri |= 0x04;
            if (ck_Shape.Checked)
                abilitatiAltri |= 0x08;
            if (ck_Diag.Checked)
                abilitatiAltri |= 0x010;
            // Saves to the same key pair that Enabled_Load read from.
            if (this.bTaglio)
                {
                _Global.refreshHTandDBValue("TheBigOneCfg", "abilitaOrtogMachine", abilitatiOrtog.ToString());
                _Global.refreshHTandDBValue("TheBigOneCfg", "abilitaAltriMachine", abilitatiAltri.ToString());
                }
            else
                {
                _Global.refreshHTandDBValue("TheBigOneCfg", "abilitaOrtogMolaMachine", abilitatiOrtog.ToString());
                _Global.refreshHTandDBValue("TheBigOneCfg", "abilitaAltriMolaMachine", abilitatiAltri.ToString());
                }
            
            // Apply stays off until another change. btn_ok also carries DialogResult.OK, so the
            // dialog closes after this handler runs.
            btn_apply.Enabled = false;
            }

        private void Enabled_Load(object sender, System.EventArgs e)
            {
            int i;

            // Int32.Parse throws if the stored value is not an integer, and the form then does not
            // finish loading.
            if (this.bTaglio)
                {
                i = Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("abilitaOrtogMachine", _Global.CFGParameters));
                }
            else
                {
                i = Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("abilitaOrtogMolaMachine", _Global.CFGParameters));
                }

            //ortog
            if ((i & 0x01) != 0)
                ck_X.Checked = true;
            if ((i & 0x02) != 0)
                ck_Y.Checked = true;
            if ((i & 0x04) != 0)
                ck_Z.Checked = true;
            if ((i & 0x08) != 0)
                ck_W.Checked = true;
            if ((i & 0x10) != 0)
                ck_Q.Checked = true;
            if ((i & 0x20) != 0)
                ck_R.Checked = true;

            if (this.bTaglio)
                {
                i = Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("abilitaAltriMachine", _Global.CFGParameters));
                }
            else
                {
                i = Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("abilitaAltriMolaMachine", _Global.CFGParameters));
                }

            //altri
            if ((i & 0x01) != 0)
                ck_trim.Checked = true;
            if ((i & 0x02) != 0)
                ck_lastX.Checked = true;
            if ((i & 0x04) != 0)
                ck_lastY.Checked = true;
            if ((i & 0x08) != 0)
                ck_Shape.Checked = true;
            if ((i & 0x010) != 0)
                ck_Diag.Checked = true;

            // Setting Checked from code does not raise Click, so Apply starts disabled once
            // loading is done.
            btn_apply.Enabled = false;

            // When function 1 is off, ck_Shape cannot be changed, but its loaded bit is still
            // written back on save.
            if (!_Global.FunzAbilitata(1))
                {
                ck_Shape.Enabled = false;
                }
            }

        private void ck_Click(object sender, System.EventArgs e)
            {
            btn_apply.Enabled = true;
            }

        private void Enabled_KeyDown(object sender, KeyEventArgs e)
            {
            // Ctrl+Shift+F2 passes this form to CatturaSalvaVideata, whatever control has focus.
            if (e.Control && (e.Shift) && e.KeyCode == System.Windows.Forms.Keys.F2)
                _Global.CatturaSalvaVideata(this);
            else
                {
                // The modifiers must be exactly Control, so a combination such as Ctrl+Shift+T
                // matches nothing here.
                switch (e.Modifiers)
                    {
                    case Keys.Control:
                        {
                        switch (e.KeyCode)
                            {
                            case System.Windows.Forms.Keys.T: //seleziona tutti gli ingressi
                                {
                                foreach (Control ctrl in groupBox1.Controls)
                                    {
                                    // The cast works because groupBox1 holds only the eleven
                                    // checkboxes. Adding any other control to the group would
                                    // throw InvalidCastException here and in the other loops.
                                    CheckBox chk = (CheckBox)ctrl;

                                    chk.Checked = true;
                                    }
                                btn_apply.Enabled = true;
                                break;
                                }
                            // Ctrl+N and Ctrl+U both clear every box.
                            case System.Windows.Forms.Keys.N: //deseleziona tutti gli ingressi
                            case System.Windows.Forms.Keys.U:
                                {
                                foreach (Control ctrl in groupBox1.Controls)
                                    {
                                    CheckBox chk = (CheckBox)ctrl;

                                    chk.Checked = false;
                                    }
                                btn_apply.Enabled = true;
                                break;
                                }
                            // Ctrl+Enter saves only when there are unsaved changes, and then
                            // closes the form.
                            case System.Windows.Forms.Keys.Enter:
                                {
                                if (btn_apply.Enabled == true)
                                    btn_OkApp_Click(sender, e);
                                Close();
                                break;
                                }
                            }
                        break;
                        }
                    }
                }
            }

        private void Enabled_Shown(object sender, System.EventArgs e)
            {
            // Putting focus on a checkbox lets its KeyDown handler receive the shortcuts right
            // away.
            ck_X.Focus();
            }

        private void btn_SelDeselAll_Click(object sender, System.EventArgs e)
            {
            // Whether to check or clear is decided by ck_X alone. If ck_X is checked, every box is
            // cleared; otherwise every box is checked, even if some others were already checked.
            bool bState = true;

            if (this.ck_X.Checked)
                bState = false;

            foreach (Control ctrl in groupBox1.Controls)
                {
                CheckBox chk = (CheckBox)ctrl;

                chk.Checked = bState;
                }
            btn_apply.Enabled = true;
            // Focus returns to ck_X, so the next click toggles based on the state that was just
            // set.
            this.ck_X.Focus();
            }
        }
    }
