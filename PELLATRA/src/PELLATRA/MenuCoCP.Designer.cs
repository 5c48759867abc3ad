namespace PELLATRA
{
    partial class MenuCoCP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuCoCP));
            this.gb_Lc = new System.Windows.Forms.GroupBox();
            this.dgw_LoaderCycles = new System.Windows.Forms.DataGridView();
            this.gb_Rd = new System.Windows.Forms.GroupBox();
            this.dgw_RackData = new System.Windows.Forms.DataGridView();
            this.RackNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LengthM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WidthM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThicknessM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Close = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_LineID = new System.Windows.Forms.TextBox();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.Line = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DegCycle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToBeLoaded = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Loaded = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WidthL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Thickness = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sheets = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb_Lc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgw_LoaderCycles)).BeginInit();
            this.gb_Rd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgw_RackData)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_Lc
            // 
            this.gb_Lc.Controls.Add(this.dgw_LoaderCycles);
            resources.ApplyResources(this.gb_Lc, "gb_Lc");
            this.gb_Lc.Name = "gb_Lc";
            this.gb_Lc.TabStop = false;
            // 
            // dgw_LoaderCycles
            // 
            this.dgw_LoaderCycles.AllowUserToAddRows = false;
            this.dgw_LoaderCycles.AllowUserToDeleteRows = false;
            this.dgw_LoaderCycles.AllowUserToResizeColumns = false;
            this.dgw_LoaderCycles.AllowUserToResizeRows = false;
            this.dgw_LoaderCycles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw_LoaderCycles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Line,
            this.LineData,
            this.DegCycle,
            this.Rack,
            this.ToBeLoaded,
            this.Loaded,
            this.Seq,
            this.Length,
            this.WidthL,
            this.Thickness,
            this.Sheets});
            resources.ApplyResources(this.dgw_LoaderCycles, "dgw_LoaderCycles");
            this.dgw_LoaderCycles.Name = "dgw_LoaderCycles";
            this.dgw_LoaderCycles.RowHeadersVisible = false;
            this.dgw_LoaderCycles.ShowEditingIcon = false;
            this.dgw_LoaderCycles.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_LoaderCycles_CellEndEdit);
            this.dgw_LoaderCycles.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_LoaderCycles_CellEnter);
            // 
            // gb_Rd
            // 
            this.gb_Rd.Controls.Add(this.dgw_RackData);
            resources.ApplyResources(this.gb_Rd, "gb_Rd");
            this.gb_Rd.Name = "gb_Rd";
            this.gb_Rd.TabStop = false;
            // 
            // dgw_RackData
            // 
            this.dgw_RackData.AllowUserToAddRows = false;
            this.dgw_RackData.AllowUserToDeleteRows = false;
            this.dgw_RackData.AllowUserToResizeColumns = false;
            this.dgw_RackData.AllowUserToResizeRows = false;
            this.dgw_RackData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw_RackData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RackNum,
            this.LengthM,
            this.WidthM,
            this.ThicknessM,
            this.Description,
            this.Num});
            resources.ApplyResources(this.dgw_RackData, "dgw_RackData");
            this.dgw_RackData.Name = "dgw_RackData";
            this.dgw_RackData.RowHeadersVisible = false;
            this.dgw_RackData.ShowEditingIcon = false;
            // 
            // RackNum
            // 
            resources.ApplyResources(this.RackNum, "RackNum");
            this.RackNum.Name = "RackNum";
            this.RackNum.ReadOnly = true;
            // 
            // LengthM
            // 
            resources.ApplyResources(this.LengthM, "LengthM");
            this.LengthM.Name = "LengthM";
            // 
            // WidthM
            // 
            resources.ApplyResources(this.WidthM, "WidthM");
            this.WidthM.Name = "WidthM";
            this.WidthM.ReadOnly = true;
            // 
            // ThicknessM
            // 
            resources.ApplyResources(this.ThicknessM, "ThicknessM");
            this.ThicknessM.Name = "ThicknessM";
            this.ThicknessM.ReadOnly = true;
            // 
            // Description
            // 
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // Num
            // 
            resources.ApplyResources(this.Num, "Num");
            this.Num.Name = "Num";
            this.Num.ReadOnly = true;
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // txt_LineID
            // 
            resources.ApplyResources(this.txt_LineID, "txt_LineID");
            this.txt_LineID.ForeColor = System.Drawing.Color.Black;
            this.txt_LineID.Name = "txt_LineID";
            // 
            // btn_apply
            // 
            this.btn_apply.BackColor = System.Drawing.SystemColors.Control;
            this.btn_apply.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.SystemColors.Control;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // Line
            // 
            resources.ApplyResources(this.Line, "Line");
            this.Line.Name = "Line";
            this.Line.ReadOnly = true;
            // 
            // LineData
            // 
            resources.ApplyResources(this.LineData, "LineData");
            this.LineData.Name = "LineData";
            // 
            // DegCycle
            // 
            resources.ApplyResources(this.DegCycle, "DegCycle");
            this.DegCycle.Name = "DegCycle";
            this.DegCycle.ReadOnly = true;
            // 
            // Rack
            // 
            resources.ApplyResources(this.Rack, "Rack");
            this.Rack.Name = "Rack";
            this.Rack.ReadOnly = true;
            // 
            // ToBeLoaded
            // 
            resources.ApplyResources(this.ToBeLoaded, "ToBeLoaded");
            this.ToBeLoaded.Name = "ToBeLoaded";
            this.ToBeLoaded.ReadOnly = true;
            // 
            // Loaded
            // 
            resources.ApplyResources(this.Loaded, "Loaded");
            this.Loaded.Name = "Loaded";
            this.Loaded.ReadOnly = true;
            // 
            // Seq
            // 
            resources.ApplyResources(this.Seq, "Seq");
            this.Seq.Name = "Seq";
            this.Seq.ReadOnly = true;
            // 
            // Length
            // 
            resources.ApplyResources(this.Length, "Length");
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            // 
            // WidthL
            // 
            resources.ApplyResources(this.WidthL, "WidthL");
            this.WidthL.Name = "WidthL";
            this.WidthL.ReadOnly = true;
            // 
            // Thickness
            // 
            resources.ApplyResources(this.Thickness, "Thickness");
            this.Thickness.Name = "Thickness";
            // 
            // Sheets
            // 
            resources.ApplyResources(this.Sheets, "Sheets");
            this.Sheets.Name = "Sheets";
            this.Sheets.ReadOnly = true;
            // 
            // MenuCoCP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_LineID);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.gb_Lc);
            this.Controls.Add(this.gb_Rd);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuCoCP";
            this.Shown += new System.EventHandler(this.MenuCoCP_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MenuCoCP_KeyDown);
            this.gb_Lc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgw_LoaderCycles)).EndInit();
            this.gb_Rd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgw_RackData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gb_Lc;
        private System.Windows.Forms.DataGridView dgw_LoaderCycles;
        private System.Windows.Forms.GroupBox gb_Rd;
        private System.Windows.Forms.DataGridView dgw_RackData;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.DataGridViewTextBoxColumn RackNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn LengthM;
        private System.Windows.Forms.DataGridViewTextBoxColumn WidthM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThicknessM;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Num;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_LineID;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.DataGridViewTextBoxColumn Line;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineData;
        private System.Windows.Forms.DataGridViewTextBoxColumn DegCycle;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rack;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToBeLoaded;
        private System.Windows.Forms.DataGridViewTextBoxColumn Loaded;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn Length;
        private System.Windows.Forms.DataGridViewTextBoxColumn WidthL;
        private System.Windows.Forms.DataGridViewTextBoxColumn Thickness;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sheets;
    }
}
