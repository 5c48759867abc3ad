namespace PELLATRA
{
    partial class MasterCanOpen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Private Method

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterCanOpen));
            this.dgw_MasterCardInfo = new System.Windows.Forms.DataGridView();
            this.ChannelBaudRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChannelStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TeoricBits1STx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RealBits1STx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TeoricBits1SRx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RealBits1SRx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PercUsedChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Close = new System.Windows.Forms.Button();
            this.lbl_MaxNumChannel = new System.Windows.Forms.Label();
            this.lbl_UsedChannel = new System.Windows.Forms.Label();
            this.txt_MaxNumChannel = new System.Windows.Forms.TextBox();
            this.txt_UsedChannel = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgw_MasterCardInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgw_MasterCardInfo
            // 
            this.dgw_MasterCardInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw_MasterCardInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChannelBaudRate,
            this.ChannelStatus,
            this.TeoricBits1STx,
            this.RealBits1STx,
            this.TeoricBits1SRx,
            this.RealBits1SRx,
            this.PercUsedChannel});
            resources.ApplyResources(this.dgw_MasterCardInfo, "dgw_MasterCardInfo");
            this.dgw_MasterCardInfo.Name = "dgw_MasterCardInfo";
            // 
            // ChannelBaudRate
            // 
            resources.ApplyResources(this.ChannelBaudRate, "ChannelBaudRate");
            this.ChannelBaudRate.Name = "ChannelBaudRate";
            this.ChannelBaudRate.ReadOnly = true;
            // 
            // ChannelStatus
            // 
            resources.ApplyResources(this.ChannelStatus, "ChannelStatus");
            this.ChannelStatus.Name = "ChannelStatus";
            this.ChannelStatus.ReadOnly = true;
            // 
            // TeoricBits1STx
            // 
            resources.ApplyResources(this.TeoricBits1STx, "TeoricBits1STx");
            this.TeoricBits1STx.Name = "TeoricBits1STx";
            this.TeoricBits1STx.ReadOnly = true;
            // 
            // RealBits1STx
            // 
            resources.ApplyResources(this.RealBits1STx, "RealBits1STx");
            this.RealBits1STx.Name = "RealBits1STx";
            this.RealBits1STx.ReadOnly = true;
            // 
            // TeoricBits1SRx
            // 
            resources.ApplyResources(this.TeoricBits1SRx, "TeoricBits1SRx");
            this.TeoricBits1SRx.Name = "TeoricBits1SRx";
            this.TeoricBits1SRx.ReadOnly = true;
            // 
            // RealBits1SRx
            // 
            resources.ApplyResources(this.RealBits1SRx, "RealBits1SRx");
            this.RealBits1SRx.Name = "RealBits1SRx";
            this.RealBits1SRx.ReadOnly = true;
            // 
            // PercUsedChannel
            // 
            resources.ApplyResources(this.PercUsedChannel, "PercUsedChannel");
            this.PercUsedChannel.Name = "PercUsedChannel";
            this.PercUsedChannel.ReadOnly = true;
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            // 
            // lbl_MaxNumChannel
            // 
            resources.ApplyResources(this.lbl_MaxNumChannel, "lbl_MaxNumChannel");
            this.lbl_MaxNumChannel.Name = "lbl_MaxNumChannel";
            // 
            // lbl_UsedChannel
            // 
            resources.ApplyResources(this.lbl_UsedChannel, "lbl_UsedChannel");
            this.lbl_UsedChannel.Name = "lbl_UsedChannel";
            // 
            // txt_MaxNumChannel
            // 
            resources.ApplyResources(this.txt_MaxNumChannel, "txt_MaxNumChannel");
            this.txt_MaxNumChannel.Name = "txt_MaxNumChannel";
            this.txt_MaxNumChannel.ReadOnly = true;
            // 
            // txt_UsedChannel
            // 
            resources.ApplyResources(this.txt_UsedChannel, "txt_UsedChannel");
            this.txt_UsedChannel.Name = "txt_UsedChannel";
            this.txt_UsedChannel.ReadOnly = true;
            // 
            // MasterCanOpen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.Controls.Add(this.txt_UsedChannel);
            this.Controls.Add(this.txt_MaxNumChannel);
            this.Controls.Add(this.lbl_UsedChannel);
            this.Controls.Add(this.lbl_MaxNumChannel);
            this.Controls.Add(this.dgw_MasterCardInfo);
            this.Controls.Add(this.btn_Close);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MasterCanOpen";
            this.Shown += new System.EventHandler(this.MasterCanOpen_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MasterCanOpen_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgw_MasterCardInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridView dgw_MasterCardInfo;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelBaudRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn TeoricBits1STx;
        private System.Windows.Forms.DataGridViewTextBoxColumn RealBits1STx;
        private System.Windows.Forms.DataGridViewTextBoxColumn TeoricBits1SRx;
        private System.Windows.Forms.DataGridViewTextBoxColumn RealBits1SRx;
        private System.Windows.Forms.DataGridViewTextBoxColumn PercUsedChannel;
        private System.Windows.Forms.Label lbl_MaxNumChannel;
        private System.Windows.Forms.Label lbl_UsedChannel;
        private System.Windows.Forms.TextBox txt_MaxNumChannel;
        private System.Windows.Forms.TextBox txt_UsedChannel;
    }
}
