namespace OscilloControl
{
    partial class SceltaBytes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lst_Id = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_Ratio8 = new System.Windows.Forms.TextBox();
            this.txt_Ratio7 = new System.Windows.Forms.TextBox();
            this.txt_Ratio6 = new System.Windows.Forms.TextBox();
            this.txt_Ratio5 = new System.Windows.Forms.TextBox();
            this.txt_Ratio4 = new System.Windows.Forms.TextBox();
            this.txt_Ratio3 = new System.Windows.Forms.TextBox();
            this.txt_Ratio2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Ratio1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Nome = new System.Windows.Forms.TextBox();
            this.txt_Nome8 = new System.Windows.Forms.TextBox();
            this.txt_Nome7 = new System.Windows.Forms.TextBox();
            this.txt_Nome6 = new System.Windows.Forms.TextBox();
            this.txt_Nome5 = new System.Windows.Forms.TextBox();
            this.txt_Nome4 = new System.Windows.Forms.TextBox();
            this.txt_Nome3 = new System.Windows.Forms.TextBox();
            this.txt_Nome2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Nome1 = new System.Windows.Forms.TextBox();
            this.btn_Check8 = new System.Windows.Forms.CheckBox();
            this.txt_StartByte8 = new System.Windows.Forms.TextBox();
            this.txt_EndByte8 = new System.Windows.Forms.TextBox();
            this.btn_Check7 = new System.Windows.Forms.CheckBox();
            this.txt_StartByte7 = new System.Windows.Forms.TextBox();
            this.txt_EndByte7 = new System.Windows.Forms.TextBox();
            this.btn_Check6 = new System.Windows.Forms.CheckBox();
            this.txt_StartByte6 = new System.Windows.Forms.TextBox();
            this.txt_EndByte6 = new System.Windows.Forms.TextBox();
            this.btn_Check5 = new System.Windows.Forms.CheckBox();
            this.txt_StartByte5 = new System.Windows.Forms.TextBox();
            this.txt_EndByte5 = new System.Windows.Forms.TextBox();
            this.btn_Check4 = new System.Windows.Forms.CheckBox();
            this.txt_StartByte4 = new System.Windows.Forms.TextBox();
            this.txt_EndByte4 = new System.Windows.Forms.TextBox();
            this.btn_Check3 = new System.Windows.Forms.CheckBox();
            this.txt_StartByte3 = new System.Windows.Forms.TextBox();
            this.txt_EndByte3 = new System.Windows.Forms.TextBox();
            this.btn_Check2 = new System.Windows.Forms.CheckBox();
            this.txt_StartByte2 = new System.Windows.Forms.TextBox();
            this.txt_EndByte2 = new System.Windows.Forms.TextBox();
            this.btn_Check1 = new System.Windows.Forms.CheckBox();
            this.txt_StartByte1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_EndByte1 = new System.Windows.Forms.TextBox();
            this.btn_SeparatedBytes = new System.Windows.Forms.RadioButton();
            this.btn_AllBytes = new System.Windows.Forms.RadioButton();
            this.lbl_NBytes = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(12, 347);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "&Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(508, 347);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "&Annulla";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // lst_Id
            // 
            this.lst_Id.FormattingEnabled = true;
            this.lst_Id.Location = new System.Drawing.Point(12, 12);
            this.lst_Id.Name = "lst_Id";
            this.lst_Id.Size = new System.Drawing.Size(241, 329);
            this.lst_Id.TabIndex = 0;
            this.lst_Id.SelectedIndexChanged += new System.EventHandler(this.lst_Id_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_Ratio8);
            this.groupBox1.Controls.Add(this.txt_Ratio7);
            this.groupBox1.Controls.Add(this.txt_Ratio6);
            this.groupBox1.Controls.Add(this.txt_Ratio5);
            this.groupBox1.Controls.Add(this.txt_Ratio4);
            this.groupBox1.Controls.Add(this.txt_Ratio3);
            this.groupBox1.Controls.Add(this.txt_Ratio2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_Ratio1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_Nome);
            this.groupBox1.Controls.Add(this.txt_Nome8);
            this.groupBox1.Controls.Add(this.txt_Nome7);
            this.groupBox1.Controls.Add(this.txt_Nome6);
            this.groupBox1.Controls.Add(this.txt_Nome5);
            this.groupBox1.Controls.Add(this.txt_Nome4);
            this.groupBox1.Controls.Add(this.txt_Nome3);
            this.groupBox1.Controls.Add(this.txt_Nome2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_Nome1);
            this.groupBox1.Controls.Add(this.btn_Check8);
            this.groupBox1.Controls.Add(this.txt_StartByte8);
            this.groupBox1.Controls.Add(this.txt_EndByte8);
            this.groupBox1.Controls.Add(this.btn_Check7);
            this.groupBox1.Controls.Add(this.txt_StartByte7);
            this.groupBox1.Controls.Add(this.txt_EndByte7);
            this.groupBox1.Controls.Add(this.btn_Check6);
            this.groupBox1.Controls.Add(this.txt_StartByte6);
            this.groupBox1.Controls.Add(this.txt_EndByte6);
            this.groupBox1.Controls.Add(this.btn_Check5);
            this.groupBox1.Controls.Add(this.txt_StartByte5);
            this.groupBox1.Controls.Add(this.txt_EndByte5);
            this.groupBox1.Controls.Add(this.btn_Check4);
            this.groupBox1.Controls.Add(this.txt_StartByte4);
            this.groupBox1.Controls.Add(this.txt_EndByte4);
            this.groupBox1.Controls.Add(this.btn_Check3);
            this.groupBox1.Controls.Add(this.txt_StartByte3);
            this.groupBox1.Controls.Add(this.txt_EndByte3);
            this.groupBox1.Controls.Add(this.btn_Check2);
            this.groupBox1.Controls.Add(this.txt_StartByte2);
            this.groupBox1.Controls.Add(this.txt_EndByte2);
            this.groupBox1.Controls.Add(this.btn_Check1);
            this.groupBox1.Controls.Add(this.txt_StartByte1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_EndByte1);
            this.groupBox1.Controls.Add(this.btn_SeparatedBytes);
            this.groupBox1.Controls.Add(this.btn_AllBytes);
            this.groupBox1.Controls.Add(this.lbl_NBytes);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(259, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 329);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Raggruppamento:";
            // 
            // txt_Ratio8
            // 
            this.txt_Ratio8.Location = new System.Drawing.Point(245, 303);
            this.txt_Ratio8.Name = "txt_Ratio8";
            this.txt_Ratio8.Size = new System.Drawing.Size(73, 20);
            this.txt_Ratio8.TabIndex = 49;
            // 
            // txt_Ratio7
            // 
            this.txt_Ratio7.Location = new System.Drawing.Point(245, 277);
            this.txt_Ratio7.Name = "txt_Ratio7";
            this.txt_Ratio7.Size = new System.Drawing.Size(73, 20);
            this.txt_Ratio7.TabIndex = 44;
            // 
            // txt_Ratio6
            // 
            this.txt_Ratio6.Location = new System.Drawing.Point(245, 251);
            this.txt_Ratio6.Name = "txt_Ratio6";
            this.txt_Ratio6.Size = new System.Drawing.Size(73, 20);
            this.txt_Ratio6.TabIndex = 39;
            // 
            // txt_Ratio5
            // 
            this.txt_Ratio5.Location = new System.Drawing.Point(245, 225);
            this.txt_Ratio5.Name = "txt_Ratio5";
            this.txt_Ratio5.Size = new System.Drawing.Size(73, 20);
            this.txt_Ratio5.TabIndex = 34;
            // 
            // txt_Ratio4
            // 
            this.txt_Ratio4.Location = new System.Drawing.Point(245, 199);
            this.txt_Ratio4.Name = "txt_Ratio4";
            this.txt_Ratio4.Size = new System.Drawing.Size(73, 20);
            this.txt_Ratio4.TabIndex = 29;
            // 
            // txt_Ratio3
            // 
            this.txt_Ratio3.Location = new System.Drawing.Point(245, 173);
            this.txt_Ratio3.Name = "txt_Ratio3";
            this.txt_Ratio3.Size = new System.Drawing.Size(73, 20);
            this.txt_Ratio3.TabIndex = 24;
            // 
            // txt_Ratio2
            // 
            this.txt_Ratio2.Location = new System.Drawing.Point(245, 147);
            this.txt_Ratio2.Name = "txt_Ratio2";
            this.txt_Ratio2.Size = new System.Drawing.Size(73, 20);
            this.txt_Ratio2.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(242, 105);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 15);
            this.label6.TabIndex = 9;
            this.label6.Text = "Ratio";
            // 
            // txt_Ratio1
            // 
            this.txt_Ratio1.Location = new System.Drawing.Point(245, 121);
            this.txt_Ratio1.Name = "txt_Ratio1";
            this.txt_Ratio1.Size = new System.Drawing.Size(73, 20);
            this.txt_Ratio1.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(130, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 15);
            this.label5.TabIndex = 3;
            this.label5.Text = "Nome";
            // 
            // txt_Nome
            // 
            this.txt_Nome.Location = new System.Drawing.Point(174, 54);
            this.txt_Nome.Name = "txt_Nome";
            this.txt_Nome.Size = new System.Drawing.Size(57, 20);
            this.txt_Nome.TabIndex = 4;
            // 
            // txt_Nome8
            // 
            this.txt_Nome8.Location = new System.Drawing.Point(174, 303);
            this.txt_Nome8.Name = "txt_Nome8";
            this.txt_Nome8.Size = new System.Drawing.Size(63, 20);
            this.txt_Nome8.TabIndex = 48;
            // 
            // txt_Nome7
            // 
            this.txt_Nome7.Location = new System.Drawing.Point(174, 277);
            this.txt_Nome7.Name = "txt_Nome7";
            this.txt_Nome7.Size = new System.Drawing.Size(63, 20);
            this.txt_Nome7.TabIndex = 43;
            // 
            // txt_Nome6
            // 
            this.txt_Nome6.Location = new System.Drawing.Point(174, 251);
            this.txt_Nome6.Name = "txt_Nome6";
            this.txt_Nome6.Size = new System.Drawing.Size(63, 20);
            this.txt_Nome6.TabIndex = 38;
            // 
            // txt_Nome5
            // 
            this.txt_Nome5.Location = new System.Drawing.Point(174, 225);
            this.txt_Nome5.Name = "txt_Nome5";
            this.txt_Nome5.Size = new System.Drawing.Size(63, 20);
            this.txt_Nome5.TabIndex = 33;
            // 
            // txt_Nome4
            // 
            this.txt_Nome4.Location = new System.Drawing.Point(174, 199);
            this.txt_Nome4.Name = "txt_Nome4";
            this.txt_Nome4.Size = new System.Drawing.Size(63, 20);
            this.txt_Nome4.TabIndex = 28;
            // 
            // txt_Nome3
            // 
            this.txt_Nome3.Location = new System.Drawing.Point(174, 173);
            this.txt_Nome3.Name = "txt_Nome3";
            this.txt_Nome3.Size = new System.Drawing.Size(63, 20);
            this.txt_Nome3.TabIndex = 23;
            // 
            // txt_Nome2
            // 
            this.txt_Nome2.Location = new System.Drawing.Point(174, 147);
            this.txt_Nome2.Name = "txt_Nome2";
            this.txt_Nome2.Size = new System.Drawing.Size(63, 20);
            this.txt_Nome2.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(171, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 15);
            this.label4.TabIndex = 8;
            this.label4.Text = "Nome";
            // 
            // txt_Nome1
            // 
            this.txt_Nome1.Location = new System.Drawing.Point(174, 121);
            this.txt_Nome1.Name = "txt_Nome1";
            this.txt_Nome1.Size = new System.Drawing.Size(63, 20);
            this.txt_Nome1.TabIndex = 13;
            // 
            // btn_Check8
            // 
            this.btn_Check8.AutoSize = true;
            this.btn_Check8.Location = new System.Drawing.Point(24, 306);
            this.btn_Check8.Name = "btn_Check8";
            this.btn_Check8.Size = new System.Drawing.Size(15, 14);
            this.btn_Check8.TabIndex = 45;
            this.btn_Check8.UseVisualStyleBackColor = true;
            this.btn_Check8.CheckedChanged += new System.EventHandler(this.btn_Check8_CheckedChanged);
            // 
            // txt_StartByte8
            // 
            this.txt_StartByte8.Location = new System.Drawing.Point(45, 303);
            this.txt_StartByte8.Name = "txt_StartByte8";
            this.txt_StartByte8.Size = new System.Drawing.Size(57, 20);
            this.txt_StartByte8.TabIndex = 46;
            // 
            // txt_EndByte8
            // 
            this.txt_EndByte8.Location = new System.Drawing.Point(108, 303);
            this.txt_EndByte8.Name = "txt_EndByte8";
            this.txt_EndByte8.Size = new System.Drawing.Size(57, 20);
            this.txt_EndByte8.TabIndex = 47;
            // 
            // btn_Check7
            // 
            this.btn_Check7.AutoSize = true;
            this.btn_Check7.Location = new System.Drawing.Point(24, 280);
            this.btn_Check7.Name = "btn_Check7";
            this.btn_Check7.Size = new System.Drawing.Size(15, 14);
            this.btn_Check7.TabIndex = 40;
            this.btn_Check7.UseVisualStyleBackColor = true;
            this.btn_Check7.CheckedChanged += new System.EventHandler(this.btn_Check7_CheckedChanged);
            // 
            // txt_StartByte7
            // 
            this.txt_StartByte7.Location = new System.Drawing.Point(45, 277);
            this.txt_StartByte7.Name = "txt_StartByte7";
            this.txt_StartByte7.Size = new System.Drawing.Size(57, 20);
            this.txt_StartByte7.TabIndex = 41;
            // 
            // txt_EndByte7
            // 
            this.txt_EndByte7.Location = new System.Drawing.Point(108, 277);
            this.txt_EndByte7.Name = "txt_EndByte7";
            this.txt_EndByte7.Size = new System.Drawing.Size(57, 20);
            this.txt_EndByte7.TabIndex = 42;
            // 
            // btn_Check6
            // 
            this.btn_Check6.AutoSize = true;
            this.btn_Check6.Location = new System.Drawing.Point(24, 254);
            this.btn_Check6.Name = "btn_Check6";
            this.btn_Check6.Size = new System.Drawing.Size(15, 14);
            this.btn_Check6.TabIndex = 35;
            this.btn_Check6.UseVisualStyleBackColor = true;
            this.btn_Check6.CheckedChanged += new System.EventHandler(this.btn_Check6_CheckedChanged);
            // 
            // txt_StartByte6
            // 
            this.txt_StartByte6.Location = new System.Drawing.Point(45, 251);
            this.txt_StartByte6.Name = "txt_StartByte6";
            this.txt_StartByte6.Size = new System.Drawing.Size(57, 20);
            this.txt_StartByte6.TabIndex = 36;
            // 
            // txt_EndByte6
            // 
            this.txt_EndByte6.Location = new System.Drawing.Point(108, 251);
            this.txt_EndByte6.Name = "txt_EndByte6";
            this.txt_EndByte6.Size = new System.Drawing.Size(57, 20);
            this.txt_EndByte6.TabIndex = 37;
            // 
            // btn_Check5
            // 
            this.btn_Check5.AutoSize = true;
            this.btn_Check5.Location = new System.Drawing.Point(24, 228);
            this.btn_Check5.Name = "btn_Check5";
            this.btn_Check5.Size = new System.Drawing.Size(15, 14);
            this.btn_Check5.TabIndex = 30;
            this.btn_Check5.UseVisualStyleBackColor = true;
            this.btn_Check5.CheckedChanged += new System.EventHandler(this.btn_Check5_CheckedChanged);
            // 
            // txt_StartByte5
            // 
            this.txt_StartByte5.Location = new System.Drawing.Point(45, 225);
            this.txt_StartByte5.Name = "txt_StartByte5";
            this.txt_StartByte5.Size = new System.Drawing.Size(57, 20);
            this.txt_StartByte5.TabIndex = 31;
            // 
            // txt_EndByte5
            // 
            this.txt_EndByte5.Location = new System.Drawing.Point(108, 225);
            this.txt_EndByte5.Name = "txt_EndByte5";
            this.txt_EndByte5.Size = new System.Drawing.Size(57, 20);
            this.txt_EndByte5.TabIndex = 32;
            // 
            // btn_Check4
            // 
            this.btn_Check4.AutoSize = true;
            this.btn_Check4.Location = new System.Drawing.Point(24, 202);
            this.btn_Check4.Name = "btn_Check4";
            this.btn_Check4.Size = new System.Drawing.Size(15, 14);
            this.btn_Check4.TabIndex = 25;
            this.btn_Check4.UseVisualStyleBackColor = true;
            this.btn_Check4.CheckedChanged += new System.EventHandler(this.btn_Check4_CheckedChanged);
            // 
            // txt_StartByte4
            // 
            this.txt_StartByte4.Location = new System.Drawing.Point(45, 199);
            this.txt_StartByte4.Name = "txt_StartByte4";
            this.txt_StartByte4.Size = new System.Drawing.Size(57, 20);
            this.txt_StartByte4.TabIndex = 26;
            // 
            // txt_EndByte4
            // 
            this.txt_EndByte4.Location = new System.Drawing.Point(108, 199);
            this.txt_EndByte4.Name = "txt_EndByte4";
            this.txt_EndByte4.Size = new System.Drawing.Size(57, 20);
            this.txt_EndByte4.TabIndex = 27;
            // 
            // btn_Check3
            // 
            this.btn_Check3.AutoSize = true;
            this.btn_Check3.Location = new System.Drawing.Point(24, 176);
            this.btn_Check3.Name = "btn_Check3";
            this.btn_Check3.Size = new System.Drawing.Size(15, 14);
            this.btn_Check3.TabIndex = 20;
            this.btn_Check3.UseVisualStyleBackColor = true;
            this.btn_Check3.CheckedChanged += new System.EventHandler(this.btn_Check3_CheckedChanged);
            // 
            // txt_StartByte3
            // 
            this.txt_StartByte3.Location = new System.Drawing.Point(45, 173);
            this.txt_StartByte3.Name = "txt_StartByte3";
            this.txt_StartByte3.Size = new System.Drawing.Size(57, 20);
            this.txt_StartByte3.TabIndex = 21;
            // 
            // txt_EndByte3
            // 
            this.txt_EndByte3.Location = new System.Drawing.Point(108, 173);
            this.txt_EndByte3.Name = "txt_EndByte3";
            this.txt_EndByte3.Size = new System.Drawing.Size(57, 20);
            this.txt_EndByte3.TabIndex = 22;
            // 
            // btn_Check2
            // 
            this.btn_Check2.AutoSize = true;
            this.btn_Check2.Location = new System.Drawing.Point(24, 150);
            this.btn_Check2.Name = "btn_Check2";
            this.btn_Check2.Size = new System.Drawing.Size(15, 14);
            this.btn_Check2.TabIndex = 15;
            this.btn_Check2.UseVisualStyleBackColor = true;
            this.btn_Check2.CheckedChanged += new System.EventHandler(this.btn_Check2_CheckedChanged);
            // 
            // txt_StartByte2
            // 
            this.txt_StartByte2.Location = new System.Drawing.Point(45, 147);
            this.txt_StartByte2.Name = "txt_StartByte2";
            this.txt_StartByte2.Size = new System.Drawing.Size(57, 20);
            this.txt_StartByte2.TabIndex = 16;
            // 
            // txt_EndByte2
            // 
            this.txt_EndByte2.Location = new System.Drawing.Point(108, 147);
            this.txt_EndByte2.Name = "txt_EndByte2";
            this.txt_EndByte2.Size = new System.Drawing.Size(57, 20);
            this.txt_EndByte2.TabIndex = 17;
            // 
            // btn_Check1
            // 
            this.btn_Check1.AutoSize = true;
            this.btn_Check1.Location = new System.Drawing.Point(24, 124);
            this.btn_Check1.Name = "btn_Check1";
            this.btn_Check1.Size = new System.Drawing.Size(15, 14);
            this.btn_Check1.TabIndex = 10;
            this.btn_Check1.UseVisualStyleBackColor = true;
            this.btn_Check1.CheckedChanged += new System.EventHandler(this.btn_Check1_CheckedChanged);
            // 
            // txt_StartByte1
            // 
            this.txt_StartByte1.AutoCompleteCustomSource.AddRange(new string[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.txt_StartByte1.Location = new System.Drawing.Point(45, 121);
            this.txt_StartByte1.Name = "txt_StartByte1";
            this.txt_StartByte1.Size = new System.Drawing.Size(57, 20);
            this.txt_StartByte1.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(105, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Ultimo Byte";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Primo Byte";
            // 
            // txt_EndByte1
            // 
            this.txt_EndByte1.Location = new System.Drawing.Point(108, 121);
            this.txt_EndByte1.Name = "txt_EndByte1";
            this.txt_EndByte1.Size = new System.Drawing.Size(57, 20);
            this.txt_EndByte1.TabIndex = 12;
            // 
            // btn_SeparatedBytes
            // 
            this.btn_SeparatedBytes.AutoSize = true;
            this.btn_SeparatedBytes.Location = new System.Drawing.Point(9, 80);
            this.btn_SeparatedBytes.Name = "btn_SeparatedBytes";
            this.btn_SeparatedBytes.Size = new System.Drawing.Size(151, 19);
            this.btn_SeparatedBytes.TabIndex = 5;
            this.btn_SeparatedBytes.TabStop = true;
            this.btn_SeparatedBytes.Text = "&Bytes Separati (base 0)";
            this.btn_SeparatedBytes.UseVisualStyleBackColor = true;
            // 
            // btn_AllBytes
            // 
            this.btn_AllBytes.AutoSize = true;
            this.btn_AllBytes.Location = new System.Drawing.Point(9, 32);
            this.btn_AllBytes.Name = "btn_AllBytes";
            this.btn_AllBytes.Size = new System.Drawing.Size(133, 19);
            this.btn_AllBytes.TabIndex = 2;
            this.btn_AllBytes.TabStop = true;
            this.btn_AllBytes.Text = "&Tutti I Bytes Insieme";
            this.btn_AllBytes.UseVisualStyleBackColor = true;
            this.btn_AllBytes.CheckedChanged += new System.EventHandler(this.btn_AllBytes_CheckedChanged);
            // 
            // lbl_NBytes
            // 
            this.lbl_NBytes.AutoSize = false;
            this.lbl_NBytes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NBytes.Location = new System.Drawing.Point(192, 16);
            this.lbl_NBytes.Name = "lbl_NBytes";
            this.lbl_NBytes.Size = new System.Drawing.Size(45, 17);
            this.lbl_NBytes.TabIndex = 1;
            this.lbl_NBytes.Text = "nBytes";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Numero Di Bytes Totali:";
            // 
            // SceltaBytes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 378);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lst_Id);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Name = "SceltaBytes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SceltaBytes";
            this.Load += new System.EventHandler(this.SceltaBytes_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SceltaBytes_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ListBox lst_Id;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_StartByte1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_EndByte1;
        private System.Windows.Forms.RadioButton btn_SeparatedBytes;
        private System.Windows.Forms.RadioButton btn_AllBytes;
        private System.Windows.Forms.Label lbl_NBytes;
        private System.Windows.Forms.CheckBox btn_Check1;
        private System.Windows.Forms.CheckBox btn_Check8;
        private System.Windows.Forms.TextBox txt_StartByte8;
        private System.Windows.Forms.TextBox txt_EndByte8;
        private System.Windows.Forms.CheckBox btn_Check7;
        private System.Windows.Forms.TextBox txt_StartByte7;
        private System.Windows.Forms.TextBox txt_EndByte7;
        private System.Windows.Forms.CheckBox btn_Check6;
        private System.Windows.Forms.TextBox txt_StartByte6;
        private System.Windows.Forms.TextBox txt_EndByte6;
        private System.Windows.Forms.CheckBox btn_Check5;
        private System.Windows.Forms.TextBox txt_StartByte5;
        private System.Windows.Forms.TextBox txt_EndByte5;
        private System.Windows.Forms.CheckBox btn_Check4;
        private System.Windows.Forms.TextBox txt_StartByte4;
        private System.Windows.Forms.TextBox txt_EndByte4;
        private System.Windows.Forms.CheckBox btn_Check3;
        private System.Windows.Forms.TextBox txt_StartByte3;
        private System.Windows.Forms.TextBox txt_EndByte3;
        private System.Windows.Forms.CheckBox btn_Check2;
        private System.Windows.Forms.TextBox txt_StartByte2;
        private System.Windows.Forms.TextBox txt_EndByte2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Nome;
        private System.Windows.Forms.TextBox txt_Nome8;
        private System.Windows.Forms.TextBox txt_Nome7;
        private System.Windows.Forms.TextBox txt_Nome6;
        private System.Windows.Forms.TextBox txt_Nome5;
        private System.Windows.Forms.TextBox txt_Nome4;
        private System.Windows.Forms.TextBox txt_Nome3;
        private System.Windows.Forms.TextBox txt_Nome2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Nome1;
        private System.Windows.Forms.TextBox txt_Ratio8;
        private System.Windows.Forms.TextBox txt_Ratio7;
        private System.Windows.Forms.TextBox txt_Ratio6;
        private System.Windows.Forms.TextBox txt_Ratio5;
        private System.Windows.Forms.TextBox txt_Ratio4;
        private System.Windows.Forms.TextBox txt_Ratio3;
        private System.Windows.Forms.TextBox txt_Ratio2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Ratio1;
    }
}
