namespace VALLEREL
{
	public partial class OWOptim
	{
		/// <summary>
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
		
		#region Codice generato da Progettazione Windows Form
	 
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		void InitializeComponent()
		{
			var __resources = new System.ComponentModel.ComponentResourceManager(typeof(OWOptim));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.ts_right = new System.Windows.Forms.ToolStrip();
			this.tsb_NewNode = new System.Windows.Forms.ToolStripButton();
			this.tsb_NewSubNode = new System.Windows.Forms.ToolStripButton();
			this.tsb_Delete = new System.Windows.Forms.ToolStripButton();
			this.tsb_Confirm = new System.Windows.Forms.ToolStripButton();
			this.tsb_Optimize = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsb_NewOpt = new System.Windows.Forms.ToolStripButton();
			this.tsb_SaveOpt = new System.Windows.Forms.ToolStripButton();
			this.tsb_Exit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsb_Preview = new System.Windows.Forms.ToolStripButton();
			this.tW_Prev = new System.Windows.Forms.TreeView();
			this.ts_Left = new System.Windows.Forms.ToolStrip();
			this.tsb_Stock = new System.Windows.Forms.ToolStripButton();
			this.tsb_CuttingOrders = new System.Windows.Forms.ToolStripButton();
			this.p_Centro = new System.Windows.Forms.Panel();
			this.lbl_NoSheet = new System.Windows.Forms.Label();
			this.p_DetailSheets = new System.Windows.Forms.Panel();
			this.txt_Qty_Sheet = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_DimY_Sheet = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txt_DimX_Sheet = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.p_DetailPieces = new System.Windows.Forms.Panel();
			this.btn_Ok2 = new System.Windows.Forms.Button();
			this.txt_Order_Piece = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.txt_Customer_Piece = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.txt_Descr_Piece = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.txt_ShapeName_Piece = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.txt_Quantity_Piece = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.txt_YDim_Piece = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.txt_XDim_Piece = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.dgv_SelectSheets = new System.Windows.Forms.DataGridView();
			this.p_Alto = new System.Windows.Forms.Panel();
			this.p_DetailMateriale = new System.Windows.Forms.Panel();
			this.cb_VetroVenato = new System.Windows.Forms.CheckBox();
			this.btn_Ok1 = new System.Windows.Forms.Button();
			this.txt_MinDistance = new System.Windows.Forms.TextBox();
			this.lbl_DistanzaMin = new System.Windows.Forms.Label();
			this.txt_RifilY2 = new System.Windows.Forms.TextBox();
			this.lbl_RifilY2 = new System.Windows.Forms.Label();
			this.txt_RifilX2 = new System.Windows.Forms.TextBox();
			this.lbl_RifilX2 = new System.Windows.Forms.Label();
			this.txt_RifilY1 = new System.Windows.Forms.TextBox();
			this.lbl_RifilY1 = new System.Windows.Forms.Label();
			this.txt_RifilX1 = new System.Windows.Forms.TextBox();
			this.lbl_RifilX1 = new System.Windows.Forms.Label();
			this.cb_MaterialType = new System.Windows.Forms.ComboBox();
			this.lbl_MaterialType = new System.Windows.Forms.Label();
			this.txt_MaxTravY = new System.Windows.Forms.TextBox();
			this.lbl_MaxTravY = new System.Windows.Forms.Label();
			this.txt_MaxTravX = new System.Windows.Forms.TextBox();
			this.lbl_MaxTravX = new System.Windows.Forms.Label();
			this.txt_NumCavalletto = new System.Windows.Forms.TextBox();
			this.txt_MaterialName = new System.Windows.Forms.TextBox();
			this.lbl_NumCavalletto = new System.Windows.Forms.Label();
			this.lbl_MaterialName = new System.Windows.Forms.Label();
			this.p_Optim_Detail = new System.Windows.Forms.Panel();
			this.lbl_WaitPlease = new System.Windows.Forms.Label();
			this.lbl_MatType = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.cb_CutLevel = new System.Windows.Forms.ComboBox();
			this.btn_Browse = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.txt_OptName = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txt_OptPath = new System.Windows.Forms.TextBox();
			this.MsgOptPlanL = new System.Windows.Forms.Label();
			this.btn_Abort = new System.Windows.Forms.Button();
			this.ResultProgress = new System.Windows.Forms.ProgressBar();
			this.btn_Optimize = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cb_OptMode = new System.Windows.Forms.ComboBox();
			this.p_DetailOrder = new System.Windows.Forms.Panel();
			this.gb_Order = new System.Windows.Forms.GroupBox();
			this.lbl_PieceQty_Order = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lbl_Status_Order = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lbl_Date_Order = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cb_MaterialType_Order = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txt_Descr_Order = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.p_Basso = new System.Windows.Forms.Panel();
			this.gb_OptygenResult = new System.Windows.Forms.GroupBox();
			this.lbl_PezziTotOptygen = new System.Windows.Forms.Label();
			this.txt_PezziTotOptygen = new System.Windows.Forms.TextBox();
			this.lbl_NumLastreOptygen = new System.Windows.Forms.Label();
			this.txt_NumLastreOptygen = new System.Windows.Forms.TextBox();
			this.dgv_Details = new System.Windows.Forms.DataGridView();
			this.pritenoOW1 = new Priteno.Interop.OW.PritenoOW(this.components);
			this.pritenoMSG1 = new Priteno.Interop.PritenoMSG(this.components);
			this.t_OptygenProgrBar = new System.Windows.Forms.Timer(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			this.ts_right.SuspendLayout();
			this.ts_Left.SuspendLayout();
			this.p_Centro.SuspendLayout();
			this.p_DetailSheets.SuspendLayout();
			this.p_DetailPieces.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_SelectSheets)).BeginInit();
			this.p_Alto.SuspendLayout();
			this.p_DetailMateriale.SuspendLayout();
			this.p_Optim_Detail.SuspendLayout();
			this.p_DetailOrder.SuspendLayout();
			this.gb_Order.SuspendLayout();
			this.p_Basso.SuspendLayout();
			this.gb_OptygenResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_Details)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			__resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.ts_right, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.tW_Prev, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.ts_Left, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.p_Centro, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.p_Alto, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.p_Basso, 1, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// ts_right
			// 
			__resources.ApplyResources(this.ts_right, "ts_right");
			this.ts_right.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
	            this.tsb_NewNode,
	            this.tsb_NewSubNode,
	            this.tsb_Delete,
	            this.tsb_Confirm,
	            this.tsb_Optimize,
	            this.toolStripSeparator1,
	            this.tsb_NewOpt,
	            this.tsb_SaveOpt,
	            this.tsb_Exit,
	            this.toolStripSeparator2,
	            this.tsb_Preview});
			this.ts_right.Name = "ts_right";
			this.ts_right.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			// 
			// tsb_NewNode
			// 
			this.tsb_NewNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			__resources.ApplyResources(this.tsb_NewNode, "tsb_NewNode");
			this.tsb_NewNode.Image = global::VALLEREL.Properties.Resources.NewNode2_32x32;
			this.tsb_NewNode.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsb_NewNode.Name = "tsb_NewNode";
			this.tsb_NewNode.Click += new System.EventHandler(this.tsb_NewNode_Click);
			// 
			// tsb_NewSubNode
			// 
			this.tsb_NewSubNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			__resources.ApplyResources(this.tsb_NewSubNode, "tsb_NewSubNode");
			this.tsb_NewSubNode.Image = global::VALLEREL.Properties.Resources.NewSubNode2_32x32;
			this.tsb_NewSubNode.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsb_NewSubNode.Name = "tsb_NewSubNode";
			this.tsb_NewSubNode.Click += new System.EventHandler(this.tsb_NewSubNode_Click);
			// 
			// tsb_Delete
			// 
			this.tsb_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			__resources.ApplyResources(this.tsb_Delete, "tsb_Delete");
			this.tsb_Delete.Image = global::VALLEREL.Properties.Resources.Delete2_32x32;
			this.tsb_Delete.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsb_Delete.Name = "tsb_Delete";
			this.tsb_Delete.Click += new System.EventHandler(this.tsb_Delete_Click);
			// 
			// tsb_Confirm
			// 
			this.tsb_Confirm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			__resources.ApplyResources(this.tsb_Confirm, "tsb_Confirm");
			this.tsb_Confirm.Image = global::VALLEREL.Properties.Resources.Confirm2_32x32;
			this.tsb_Confirm.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsb_Confirm.Name = "tsb_Confirm";
			this.tsb_Confirm.Click += new System.EventHandler(this.tsb_Confirm_Click);
			// 
			// tsb_Optimize
			// 
			this.tsb_Optimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			__resources.ApplyResources(this.tsb_Optimize, "tsb_Optimize");
			this.tsb_Optimize.Image = global::VALLEREL.Properties.Resources.Optimize2_32x32;
			this.tsb_Optimize.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsb_Optimize.Name = "tsb_Optimize";
			this.tsb_Optimize.Click += new System.EventHandler(this.tsb_Optimize_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			__resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsb_NewOpt
			// 
			this.tsb_NewOpt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			__resources.ApplyResources(this.tsb_NewOpt, "tsb_NewOpt");
			this.tsb_NewOpt.Image = global::VALLEREL.Properties.Resources.NewOptim2_32x32;
			this.tsb_NewOpt.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsb_NewOpt.Name = "tsb_NewOpt";
			this.tsb_NewOpt.Click += new System.EventHandler(this.tsb_NewOpt_Click);
			// 
			// tsb_SaveOpt
			// 
			this.tsb_SaveOpt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			__resources.ApplyResources(this.tsb_SaveOpt, "tsb_SaveOpt");
			this.tsb_SaveOpt.Image = global::VALLEREL.Properties.Resources.Save2;
			this.tsb_SaveOpt.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsb_SaveOpt.Name = "tsb_SaveOpt";
			this.tsb_SaveOpt.Click += new System.EventHandler(this.tsb_SaveOpt_Click);
			// 
			// tsb_Exit
			// 
			this.tsb_Exit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsb_Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_Exit.Image = global::VALLEREL.Properties.Resources.Exit_32x32;
			__resources.ApplyResources(this.tsb_Exit, "tsb_Exit");
			this.tsb_Exit.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsb_Exit.Name = "tsb_Exit";
			this.tsb_Exit.Click += new System.EventHandler(this.tsb_Exit_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			__resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsb_Preview
			// 
			this.tsb_Preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			__resources.ApplyResources(this.tsb_Preview, "tsb_Preview");
			this.tsb_Preview.Image = global::VALLEREL.Properties.Resources.preview;
			this.tsb_Preview.Name = "tsb_Preview";
			this.tsb_Preview.Click += new System.EventHandler(this.tsb_Preview_Click);
			// 
			// tW_Prev
			// 
			this.tW_Prev.CheckBoxes = true;
			this.tW_Prev.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tW_Prev.ForeColor = System.Drawing.Color.Black;
			this.tW_Prev.HotTracking = true;
			__resources.ApplyResources(this.tW_Prev, "tW_Prev");
			this.tW_Prev.Name = "tW_Prev";
			this.tableLayoutPanel1.SetRowSpan(this.tW_Prev, 3);
			this.tW_Prev.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tW_Prev_AfterCheck);
			this.tW_Prev.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tW_Prev_NodeMouseClick);
			// 
			// ts_Left
			// 
			__resources.ApplyResources(this.ts_Left, "ts_Left");
			this.ts_Left.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.ts_Left.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
	            this.tsb_Stock,
	            this.tsb_CuttingOrders});
			this.ts_Left.Name = "ts_Left";
			this.ts_Left.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			// 
			// tsb_Stock
			// 
			this.tsb_Stock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			__resources.ApplyResources(this.tsb_Stock, "tsb_Stock");
			this.tsb_Stock.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsb_Stock.Name = "tsb_Stock";
			this.tsb_Stock.Click += new System.EventHandler(this.tsb_Stock_Click);
			// 
			// tsb_CuttingOrders
			// 
			this.tsb_CuttingOrders.BackColor = System.Drawing.SystemColors.Control;
			this.tsb_CuttingOrders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_CuttingOrders.Image = global::VALLEREL.Properties.Resources.CuttingOrders_32x32;
			__resources.ApplyResources(this.tsb_CuttingOrders, "tsb_CuttingOrders");
			this.tsb_CuttingOrders.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.tsb_CuttingOrders.Name = "tsb_CuttingOrders";
			this.tsb_CuttingOrders.Click += new System.EventHandler(this.tsb_CuttingOrders_Click);
			// 
			// p_Centro
			// 
			this.p_Centro.Controls.Add(this.lbl_NoSheet);
			this.p_Centro.Controls.Add(this.p_DetailSheets);
			this.p_Centro.Controls.Add(this.p_DetailPieces);
			this.p_Centro.Controls.Add(this.dgv_SelectSheets);
			__resources.ApplyResources(this.p_Centro, "p_Centro");
			this.p_Centro.Name = "p_Centro";
			// 
			// lbl_NoSheet
			// 
			__resources.ApplyResources(this.lbl_NoSheet, "lbl_NoSheet");
			this.lbl_NoSheet.ForeColor = System.Drawing.Color.Red;
			this.lbl_NoSheet.Name = "lbl_NoSheet";
			// 
			// p_DetailSheets
			// 
			this.p_DetailSheets.BackColor = System.Drawing.SystemColors.Control;
			this.p_DetailSheets.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p_DetailSheets.Controls.Add(this.txt_Qty_Sheet);
			this.p_DetailSheets.Controls.Add(this.label3);
			this.p_DetailSheets.Controls.Add(this.txt_DimY_Sheet);
			this.p_DetailSheets.Controls.Add(this.label4);
			this.p_DetailSheets.Controls.Add(this.txt_DimX_Sheet);
			this.p_DetailSheets.Controls.Add(this.label5);
			__resources.ApplyResources(this.p_DetailSheets, "p_DetailSheets");
			this.p_DetailSheets.Name = "p_DetailSheets";
			this.p_DetailSheets.Tag = "LASTRE";
			// 
			// txt_Qty_Sheet
			// 
			__resources.ApplyResources(this.txt_Qty_Sheet, "txt_Qty_Sheet");
			this.txt_Qty_Sheet.Name = "txt_Qty_Sheet";
			this.txt_Qty_Sheet.Leave += new System.EventHandler(this.txt_Qty_Leave);
			this.txt_Qty_Sheet.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_Qty_Sheet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label3
			// 
			__resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// txt_DimY_Sheet
			// 
			__resources.ApplyResources(this.txt_DimY_Sheet, "txt_DimY_Sheet");
			this.txt_DimY_Sheet.Name = "txt_DimY_Sheet";
			this.txt_DimY_Sheet.Leave += new System.EventHandler(this.txt_DimY_Sheet_Leave);
			this.txt_DimY_Sheet.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_DimY_Sheet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label4
			// 
			__resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// txt_DimX_Sheet
			// 
			__resources.ApplyResources(this.txt_DimX_Sheet, "txt_DimX_Sheet");
			this.txt_DimX_Sheet.Name = "txt_DimX_Sheet";
			this.txt_DimX_Sheet.Leave += new System.EventHandler(this.txt_DimX_Sheet_Leave);
			this.txt_DimX_Sheet.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_DimX_Sheet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label5
			// 
			__resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// p_DetailPieces
			// 
			this.p_DetailPieces.BackColor = System.Drawing.SystemColors.Control;
			this.p_DetailPieces.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p_DetailPieces.Controls.Add(this.btn_Ok2);
			this.p_DetailPieces.Controls.Add(this.txt_Order_Piece);
			this.p_DetailPieces.Controls.Add(this.label26);
			this.p_DetailPieces.Controls.Add(this.txt_Customer_Piece);
			this.p_DetailPieces.Controls.Add(this.label25);
			this.p_DetailPieces.Controls.Add(this.txt_Descr_Piece);
			this.p_DetailPieces.Controls.Add(this.label24);
			this.p_DetailPieces.Controls.Add(this.txt_ShapeName_Piece);
			this.p_DetailPieces.Controls.Add(this.label23);
			this.p_DetailPieces.Controls.Add(this.txt_Quantity_Piece);
			this.p_DetailPieces.Controls.Add(this.label20);
			this.p_DetailPieces.Controls.Add(this.txt_YDim_Piece);
			this.p_DetailPieces.Controls.Add(this.label21);
			this.p_DetailPieces.Controls.Add(this.txt_XDim_Piece);
			this.p_DetailPieces.Controls.Add(this.label22);
			__resources.ApplyResources(this.p_DetailPieces, "p_DetailPieces");
			this.p_DetailPieces.Name = "p_DetailPieces";
			this.p_DetailPieces.Tag = "PEZZI";
			// 
			// btn_Ok2
			// 
			__resources.ApplyResources(this.btn_Ok2, "btn_Ok2");
			this.btn_Ok2.Name = "btn_Ok2";
			this.btn_Ok2.UseVisualStyleBackColor = true;
			this.btn_Ok2.Click += new System.EventHandler(this.tsb_Confirm_Click);
			// 
			// txt_Order_Piece
			// 
			__resources.ApplyResources(this.txt_Order_Piece, "txt_Order_Piece");
			this.txt_Order_Piece.Name = "txt_Order_Piece";
			this.txt_Order_Piece.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_Order_Piece.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label26
			// 
			__resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			// 
			// txt_Customer_Piece
			// 
			__resources.ApplyResources(this.txt_Customer_Piece, "txt_Customer_Piece");
			this.txt_Customer_Piece.Name = "txt_Customer_Piece";
			this.txt_Customer_Piece.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_Customer_Piece.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label25
			// 
			__resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// txt_Descr_Piece
			// 
			__resources.ApplyResources(this.txt_Descr_Piece, "txt_Descr_Piece");
			this.txt_Descr_Piece.Name = "txt_Descr_Piece";
			this.txt_Descr_Piece.Leave += new System.EventHandler(this.txt_Descr_Piece_Leave);
			this.txt_Descr_Piece.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_Descr_Piece.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label24
			// 
			__resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// txt_ShapeName_Piece
			// 
			__resources.ApplyResources(this.txt_ShapeName_Piece, "txt_ShapeName_Piece");
			this.txt_ShapeName_Piece.Name = "txt_ShapeName_Piece";
			this.txt_ShapeName_Piece.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_ShapeName_Piece.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label23
			// 
			__resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			// 
			// txt_Quantity_Piece
			// 
			__resources.ApplyResources(this.txt_Quantity_Piece, "txt_Quantity_Piece");
			this.txt_Quantity_Piece.Name = "txt_Quantity_Piece";
			this.txt_Quantity_Piece.Leave += new System.EventHandler(this.txt_Qty_Leave);
			this.txt_Quantity_Piece.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_Quantity_Piece.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label20
			// 
			__resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// txt_YDim_Piece
			// 
			__resources.ApplyResources(this.txt_YDim_Piece, "txt_YDim_Piece");
			this.txt_YDim_Piece.Name = "txt_YDim_Piece";
			this.txt_YDim_Piece.Leave += new System.EventHandler(this.txt_YDim_Piece_Leave);
			this.txt_YDim_Piece.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_YDim_Piece.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label21
			// 
			__resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// txt_XDim_Piece
			// 
			__resources.ApplyResources(this.txt_XDim_Piece, "txt_XDim_Piece");
			this.txt_XDim_Piece.Name = "txt_XDim_Piece";
			this.txt_XDim_Piece.Enter += new System.EventHandler(this.txt_DimX_Sheet_Leave);
			this.txt_XDim_Piece.Leave += new System.EventHandler(this.txt_XDim_Piece_Leave);
			this.txt_XDim_Piece.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_XDim_Piece.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label22
			// 
			__resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// dgv_SelectSheets
			// 
			this.dgv_SelectSheets.AllowUserToAddRows = false;
			this.dgv_SelectSheets.AllowUserToDeleteRows = false;
			this.dgv_SelectSheets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			__resources.ApplyResources(this.dgv_SelectSheets, "dgv_SelectSheets");
			this.dgv_SelectSheets.MultiSelect = false;
			this.dgv_SelectSheets.Name = "dgv_SelectSheets";
			this.dgv_SelectSheets.RowTemplate.Height = 24;
			this.dgv_SelectSheets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv_SelectSheets.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv_SelectSheets_CurrentCellDirtyStateChanged);
			this.dgv_SelectSheets.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_SelectSheets_CellValueChanged);
			// 
			// p_Alto
			// 
			this.p_Alto.Controls.Add(this.p_DetailMateriale);
			this.p_Alto.Controls.Add(this.p_Optim_Detail);
			this.p_Alto.Controls.Add(this.p_DetailOrder);
			__resources.ApplyResources(this.p_Alto, "p_Alto");
			this.p_Alto.Name = "p_Alto";
			// 
			// p_DetailMateriale
			// 
			this.p_DetailMateriale.BackColor = System.Drawing.SystemColors.Control;
			this.p_DetailMateriale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p_DetailMateriale.Controls.Add(this.cb_VetroVenato);
			this.p_DetailMateriale.Controls.Add(this.btn_Ok1);
			this.p_DetailMateriale.Controls.Add(this.txt_MinDistance);
			this.p_DetailMateriale.Controls.Add(this.lbl_DistanzaMin);
			this.p_DetailMateriale.Controls.Add(this.txt_RifilY2);
			this.p_DetailMateriale.Controls.Add(this.lbl_RifilY2);
			this.p_DetailMateriale.Controls.Add(this.txt_RifilX2);
			this.p_DetailMateriale.Controls.Add(this.lbl_RifilX2);
			this.p_DetailMateriale.Controls.Add(this.txt_RifilY1);
			this.p_DetailMateriale.Controls.Add(this.lbl_RifilY1);
			this.p_DetailMateriale.Controls.Add(this.txt_RifilX1);
			this.p_DetailMateriale.Controls.Add(this.lbl_RifilX1);
			this.p_DetailMateriale.Controls.Add(this.cb_MaterialType);
			this.p_DetailMateriale.Controls.Add(this.lbl_MaterialType);
			this.p_DetailMateriale.Controls.Add(this.txt_MaxTravY);
			this.p_DetailMateriale.Controls.Add(this.lbl_MaxTravY);
			this.p_DetailMateriale.Controls.Add(this.txt_MaxTravX);
			this.p_DetailMateriale.Controls.Add(this.lbl_MaxTravX);
			this.p_DetailMateriale.Controls.Add(this.txt_NumCavalletto);
			this.p_DetailMateriale.Controls.Add(this.txt_MaterialName);
			this.p_DetailMateriale.Controls.Add(this.lbl_NumCavalletto);
			this.p_DetailMateriale.Controls.Add(this.lbl_MaterialName);
			__resources.ApplyResources(this.p_DetailMateriale, "p_DetailMateriale");
			this.p_DetailMateriale.Name = "p_DetailMateriale";
			this.p_DetailMateriale.Tag = "MATERIALE";
			// 
			// cb_VetroVenato
			// 
			__resources.ApplyResources(this.cb_VetroVenato, "cb_VetroVenato");
			this.cb_VetroVenato.Name = "cb_VetroVenato";
			this.cb_VetroVenato.UseVisualStyleBackColor = true;
			// 
			// btn_Ok1
			// 
			__resources.ApplyResources(this.btn_Ok1, "btn_Ok1");
			this.btn_Ok1.Name = "btn_Ok1";
			this.btn_Ok1.UseVisualStyleBackColor = true;
			this.btn_Ok1.Click += new System.EventHandler(this.tsb_Confirm_Click);
			// 
			// txt_MinDistance
			// 
			__resources.ApplyResources(this.txt_MinDistance, "txt_MinDistance");
			this.txt_MinDistance.Name = "txt_MinDistance";
			this.txt_MinDistance.Leave += new System.EventHandler(this.txt_Leave);
			this.txt_MinDistance.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_MinDistance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// lbl_DistanzaMin
			// 
			__resources.ApplyResources(this.lbl_DistanzaMin, "lbl_DistanzaMin");
			this.lbl_DistanzaMin.Name = "lbl_DistanzaMin";
			// 
			// txt_RifilY2
			// 
			__resources.ApplyResources(this.txt_RifilY2, "txt_RifilY2");
			this.txt_RifilY2.Name = "txt_RifilY2";
			this.txt_RifilY2.Leave += new System.EventHandler(this.txt_Leave);
			this.txt_RifilY2.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_RifilY2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// lbl_RifilY2
			// 
			__resources.ApplyResources(this.lbl_RifilY2, "lbl_RifilY2");
			this.lbl_RifilY2.Name = "lbl_RifilY2";
			// 
			// txt_RifilX2
			// 
			__resources.ApplyResources(this.txt_RifilX2, "txt_RifilX2");
			this.txt_RifilX2.Name = "txt_RifilX2";
			this.txt_RifilX2.Leave += new System.EventHandler(this.txt_Leave);
			this.txt_RifilX2.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_RifilX2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// lbl_RifilX2
			// 
			__resources.ApplyResources(this.lbl_RifilX2, "lbl_RifilX2");
			this.lbl_RifilX2.Name = "lbl_RifilX2";
			// 
			// txt_RifilY1
			// 
			__resources.ApplyResources(this.txt_RifilY1, "txt_RifilY1");
			this.txt_RifilY1.Name = "txt_RifilY1";
			this.txt_RifilY1.Leave += new System.EventHandler(this.txt_Leave);
			this.txt_RifilY1.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_RifilY1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// lbl_RifilY1
			// 
			__resources.ApplyResources(this.lbl_RifilY1, "lbl_RifilY1");
			this.lbl_RifilY1.Name = "lbl_RifilY1";
			// 
			// txt_RifilX1
			// 
			__resources.ApplyResources(this.txt_RifilX1, "txt_RifilX1");
			this.txt_RifilX1.Name = "txt_RifilX1";
			this.txt_RifilX1.Leave += new System.EventHandler(this.txt_Leave);
			this.txt_RifilX1.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_RifilX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// lbl_RifilX1
			// 
			__resources.ApplyResources(this.lbl_RifilX1, "lbl_RifilX1");
			this.lbl_RifilX1.Name = "lbl_RifilX1";
			// 
			// cb_MaterialType
			// 
			this.cb_MaterialType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_MaterialType.FormattingEnabled = true;
			this.cb_MaterialType.Items.AddRange(new object[] {
	            __resources.GetString("cb_MaterialType.Items"),
	            __resources.GetString("cb_MaterialType.Items1")});
			__resources.ApplyResources(this.cb_MaterialType, "cb_MaterialType");
			this.cb_MaterialType.Name = "cb_MaterialType";
			this.cb_MaterialType.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.cb_MaterialType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// lbl_MaterialType
			// 
			__resources.ApplyResources(this.lbl_MaterialType, "lbl_MaterialType");
			this.lbl_MaterialType.Name = "lbl_MaterialType";
			// 
			// txt_MaxTravY
			// 
			__resources.ApplyResources(this.txt_MaxTravY, "txt_MaxTravY");
			this.txt_MaxTravY.Name = "txt_MaxTravY";
			this.txt_MaxTravY.Leave += new System.EventHandler(this.txt_Leave);
			this.txt_MaxTravY.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_MaxTravY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// lbl_MaxTravY
			// 
			__resources.ApplyResources(this.lbl_MaxTravY, "lbl_MaxTravY");
			this.lbl_MaxTravY.Name = "lbl_MaxTravY";
			// 
			// txt_MaxTravX
			// 
			__resources.ApplyResources(this.txt_MaxTravX, "txt_MaxTravX");
			this.txt_MaxTravX.Name = "txt_MaxTravX";
			this.txt_MaxTravX.Leave += new System.EventHandler(this.txt_Leave);
			this.txt_MaxTravX.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_MaxTravX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// lbl_MaxTravX
			// 
			__resources.ApplyResources(this.lbl_MaxTravX, "lbl_MaxTravX");
			this.lbl_MaxTravX.Name = "lbl_MaxTravX";
			// 
			// txt_NumCavalletto
			// 
			__resources.ApplyResources(this.txt_NumCavalletto, "txt_NumCavalletto");
			this.txt_NumCavalletto.Name = "txt_NumCavalletto";
			this.txt_NumCavalletto.Leave += new System.EventHandler(this.txt_NumCavalletto_Leave);
			this.txt_NumCavalletto.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_NumCavalletto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// txt_MaterialName
			// 
			__resources.ApplyResources(this.txt_MaterialName, "txt_MaterialName");
			this.txt_MaterialName.Name = "txt_MaterialName";
			this.txt_MaterialName.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_MaterialName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// lbl_NumCavalletto
			// 
			__resources.ApplyResources(this.lbl_NumCavalletto, "lbl_NumCavalletto");
			this.lbl_NumCavalletto.Name = "lbl_NumCavalletto";
			// 
			// lbl_MaterialName
			// 
			__resources.ApplyResources(this.lbl_MaterialName, "lbl_MaterialName");
			this.lbl_MaterialName.Name = "lbl_MaterialName";
			// 
			// p_Optim_Detail
			// 
			this.p_Optim_Detail.Controls.Add(this.lbl_WaitPlease);
			this.p_Optim_Detail.Controls.Add(this.lbl_MatType);
			this.p_Optim_Detail.Controls.Add(this.label8);
			this.p_Optim_Detail.Controls.Add(this.cb_CutLevel);
			this.p_Optim_Detail.Controls.Add(this.btn_Browse);
			this.p_Optim_Detail.Controls.Add(this.label7);
			this.p_Optim_Detail.Controls.Add(this.txt_OptName);
			this.p_Optim_Detail.Controls.Add(this.label6);
			this.p_Optim_Detail.Controls.Add(this.txt_OptPath);
			this.p_Optim_Detail.Controls.Add(this.MsgOptPlanL);
			this.p_Optim_Detail.Controls.Add(this.btn_Abort);
			this.p_Optim_Detail.Controls.Add(this.ResultProgress);
			this.p_Optim_Detail.Controls.Add(this.btn_Optimize);
			this.p_Optim_Detail.Controls.Add(this.label1);
			this.p_Optim_Detail.Controls.Add(this.cb_OptMode);
			__resources.ApplyResources(this.p_Optim_Detail, "p_Optim_Detail");
			this.p_Optim_Detail.Name = "p_Optim_Detail";
			this.p_Optim_Detail.Tag = "OTTIMIZZATORE";
			// 
			// lbl_WaitPlease
			// 
			this.lbl_WaitPlease.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			__resources.ApplyResources(this.lbl_WaitPlease, "lbl_WaitPlease");
			this.lbl_WaitPlease.ForeColor = System.Drawing.Color.Red;
			this.lbl_WaitPlease.Name = "lbl_WaitPlease";
			// 
			// lbl_MatType
			// 
			__resources.ApplyResources(this.lbl_MatType, "lbl_MatType");
			this.lbl_MatType.ForeColor = System.Drawing.Color.Blue;
			this.lbl_MatType.Name = "lbl_MatType";
			// 
			// label8
			// 
			__resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// cb_CutLevel
			// 
			this.cb_CutLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_CutLevel.FormattingEnabled = true;
			this.cb_CutLevel.Items.AddRange(new object[] {
	            __resources.GetString("cb_CutLevel.Items"),
	            __resources.GetString("cb_CutLevel.Items1"),
	            __resources.GetString("cb_CutLevel.Items2"),
	            __resources.GetString("cb_CutLevel.Items3"),
	            __resources.GetString("cb_CutLevel.Items4"),
	            __resources.GetString("cb_CutLevel.Items5")});
			__resources.ApplyResources(this.cb_CutLevel, "cb_CutLevel");
			this.cb_CutLevel.Name = "cb_CutLevel";
			// 
			// btn_Browse
			// 
			__resources.ApplyResources(this.btn_Browse, "btn_Browse");
			this.btn_Browse.Name = "btn_Browse";
			this.btn_Browse.UseVisualStyleBackColor = true;
			this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
			// 
			// label7
			// 
			__resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// txt_OptName
			// 
			__resources.ApplyResources(this.txt_OptName, "txt_OptName");
			this.txt_OptName.Name = "txt_OptName";
			this.txt_OptName.Leave += new System.EventHandler(this.txt_OptName_Leave);
			// 
			// label6
			// 
			__resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// txt_OptPath
			// 
			__resources.ApplyResources(this.txt_OptPath, "txt_OptPath");
			this.txt_OptPath.Name = "txt_OptPath";
			this.txt_OptPath.ReadOnly = true;
			// 
			// MsgOptPlanL
			// 
			__resources.ApplyResources(this.MsgOptPlanL, "MsgOptPlanL");
			this.MsgOptPlanL.Name = "MsgOptPlanL";
			// 
			// btn_Abort
			// 
			this.btn_Abort.BackgroundImage = global::VALLEREL.Properties.Resources.Abort2;
			__resources.ApplyResources(this.btn_Abort, "btn_Abort");
			this.btn_Abort.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_Abort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Abort.Name = "btn_Abort";
			this.btn_Abort.UseVisualStyleBackColor = true;
			this.btn_Abort.Click += new System.EventHandler(this.btn_Abort_Click);
			// 
			// ResultProgress
			// 
			__resources.ApplyResources(this.ResultProgress, "ResultProgress");
			this.ResultProgress.Minimum = 1;
			this.ResultProgress.Name = "ResultProgress";
			this.ResultProgress.Value = 1;
			// 
			// btn_Optimize
			// 
			__resources.ApplyResources(this.btn_Optimize, "btn_Optimize");
			this.btn_Optimize.Name = "btn_Optimize";
			this.btn_Optimize.UseVisualStyleBackColor = true;
			this.btn_Optimize.Click += new System.EventHandler(this.btn_Optimize_Click);
			// 
			// label1
			// 
			__resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cb_OptMode
			// 
			this.cb_OptMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_OptMode.FormattingEnabled = true;
			__resources.ApplyResources(this.cb_OptMode, "cb_OptMode");
			this.cb_OptMode.Name = "cb_OptMode";
			this.cb_OptMode.SelectedIndexChanged += new System.EventHandler(this.cb_OptMode_SelectedIndexChanged);
			// 
			// p_DetailOrder
			// 
			this.p_DetailOrder.BackColor = System.Drawing.SystemColors.Control;
			this.p_DetailOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p_DetailOrder.Controls.Add(this.gb_Order);
			this.p_DetailOrder.Controls.Add(this.cb_MaterialType_Order);
			this.p_DetailOrder.Controls.Add(this.label14);
			this.p_DetailOrder.Controls.Add(this.txt_Descr_Order);
			this.p_DetailOrder.Controls.Add(this.label17);
			__resources.ApplyResources(this.p_DetailOrder, "p_DetailOrder");
			this.p_DetailOrder.Name = "p_DetailOrder";
			this.p_DetailOrder.Tag = "COMMESSE";
			// 
			// gb_Order
			// 
			this.gb_Order.Controls.Add(this.lbl_PieceQty_Order);
			this.gb_Order.Controls.Add(this.label12);
			this.gb_Order.Controls.Add(this.lbl_Status_Order);
			this.gb_Order.Controls.Add(this.label11);
			this.gb_Order.Controls.Add(this.lbl_Date_Order);
			this.gb_Order.Controls.Add(this.label2);
			__resources.ApplyResources(this.gb_Order, "gb_Order");
			this.gb_Order.Name = "gb_Order";
			this.gb_Order.TabStop = false;
			// 
			// lbl_PieceQty_Order
			// 
			__resources.ApplyResources(this.lbl_PieceQty_Order, "lbl_PieceQty_Order");
			this.lbl_PieceQty_Order.Name = "lbl_PieceQty_Order";
			// 
			// label12
			// 
			__resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// lbl_Status_Order
			// 
			__resources.ApplyResources(this.lbl_Status_Order, "lbl_Status_Order");
			this.lbl_Status_Order.Name = "lbl_Status_Order";
			// 
			// label11
			// 
			__resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// lbl_Date_Order
			// 
			__resources.ApplyResources(this.lbl_Date_Order, "lbl_Date_Order");
			this.lbl_Date_Order.Name = "lbl_Date_Order";
			// 
			// label2
			// 
			__resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cb_MaterialType_Order
			// 
			this.cb_MaterialType_Order.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_MaterialType_Order.FormattingEnabled = true;
			__resources.ApplyResources(this.cb_MaterialType_Order, "cb_MaterialType_Order");
			this.cb_MaterialType_Order.Name = "cb_MaterialType_Order";
			this.cb_MaterialType_Order.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.cb_MaterialType_Order.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label14
			// 
			__resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// txt_Descr_Order
			// 
			__resources.ApplyResources(this.txt_Descr_Order, "txt_Descr_Order");
			this.txt_Descr_Order.Name = "txt_Descr_Order";
			this.txt_Descr_Order.Leave += new System.EventHandler(this.txt_Descr_Order_Leave);
			this.txt_Descr_Order.TextChanged += new System.EventHandler(this.Details_TextChanged);
			this.txt_Descr_Order.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Details_KeyDown);
			// 
			// label17
			// 
			__resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// p_Basso
			// 
			this.p_Basso.Controls.Add(this.gb_OptygenResult);
			this.p_Basso.Controls.Add(this.dgv_Details);
			__resources.ApplyResources(this.p_Basso, "p_Basso");
			this.p_Basso.Name = "p_Basso";
			// 
			// gb_OptygenResult
			// 
			this.gb_OptygenResult.Controls.Add(this.lbl_PezziTotOptygen);
			this.gb_OptygenResult.Controls.Add(this.txt_PezziTotOptygen);
			this.gb_OptygenResult.Controls.Add(this.lbl_NumLastreOptygen);
			this.gb_OptygenResult.Controls.Add(this.txt_NumLastreOptygen);
			__resources.ApplyResources(this.gb_OptygenResult, "gb_OptygenResult");
			this.gb_OptygenResult.Name = "gb_OptygenResult";
			this.gb_OptygenResult.TabStop = false;
			// 
			// lbl_PezziTotOptygen
			// 
			__resources.ApplyResources(this.lbl_PezziTotOptygen, "lbl_PezziTotOptygen");
			this.lbl_PezziTotOptygen.Name = "lbl_PezziTotOptygen";
			// 
			// txt_PezziTotOptygen
			// 
			__resources.ApplyResources(this.txt_PezziTotOptygen, "txt_PezziTotOptygen");
			this.txt_PezziTotOptygen.Name = "txt_PezziTotOptygen";
			this.txt_PezziTotOptygen.ReadOnly = true;
			// 
			// lbl_NumLastreOptygen
			// 
			__resources.ApplyResources(this.lbl_NumLastreOptygen, "lbl_NumLastreOptygen");
			this.lbl_NumLastreOptygen.Name = "lbl_NumLastreOptygen";
			// 
			// txt_NumLastreOptygen
			// 
			__resources.ApplyResources(this.txt_NumLastreOptygen, "txt_NumLastreOptygen");
			this.txt_NumLastreOptygen.Name = "txt_NumLastreOptygen";
			this.txt_NumLastreOptygen.ReadOnly = true;
			// 
			// dgv_Details
			// 
			this.dgv_Details.AllowUserToAddRows = false;
			this.dgv_Details.AllowUserToDeleteRows = false;
			this.dgv_Details.AllowUserToResizeRows = false;
			this.dgv_Details.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			__resources.ApplyResources(this.dgv_Details, "dgv_Details");
			this.dgv_Details.MultiSelect = false;
			this.dgv_Details.Name = "dgv_Details";
			this.dgv_Details.ReadOnly = true;
			this.dgv_Details.RowTemplate.Height = 24;
			this.dgv_Details.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv_Details.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Details_CellClick);
			// 
			// pritenoOW1
			// 
			this.pritenoOW1.Active = false;
			this.pritenoOW1.Alg = default(Priteno.Interop.OW.OW_Interface.TAlgsOW);
			this.pritenoOW1.CncFolder = "";
			this.pritenoOW1.DescrParco = null;
			this.pritenoOW1.InputMode = default(Priteno.Interop.OW.OW_Interface.TIOModesOW);
			this.pritenoOW1.ModeEdgeDeletion = -99;
			this.pritenoOW1.MsgHandler = this.pritenoMSG1;
			this.pritenoOW1.Name = null;
			this.pritenoOW1.PritenoEW = null;
			this.pritenoOW1.ParamsFileInputXML = "";
			this.pritenoOW1.ParamsFileTrasfXTR = "";
			this.pritenoOW1.PiecesFileInputXML = "";
			this.pritenoOW1.PiecesFileTrasfXTR = "";
			this.pritenoOW1.ResProgMax = 0;
			this.pritenoOW1.ResultsXML = null;
			this.pritenoOW1.SheetsFileInputXML = "";
			this.pritenoOW1.SheetsFileTrasfXTR = "";
			this.pritenoOW1.SolutionIndex = 0;
			this.pritenoOW1.WorkingDirectory = "";
			this.pritenoOW1.ShowProgress += new Priteno.Interop.OW.PritenoOW.OWProgressEventHandler(this.pritenoOW1_ShowProgress);
			this.pritenoOW1.ShowResults += new Priteno.Interop.OW.PritenoOW.OWProgressEventHandler(this.pritenoOW1_ShowResults);
			// 
			// pritenoMSG1
			// 
			this.pritenoMSG1.Active = false;
			this.pritenoMSG1.PritenoDllsNotLoaded = false;
			Priteno.Interop.MSG_Interface.MSGTranslateArgs pritenoMSG1_TransArgs = new Priteno.Interop.MSG_Interface.MSGTranslateArgs();
			pritenoMSG1_TransArgs.Id = 0;
			pritenoMSG1_TransArgs.Mes = null;
			pritenoMSG1_TransArgs.Section = null;
			pritenoMSG1_TransArgs.Tag = null;
			this.pritenoMSG1.TransArgs = pritenoMSG1_TransArgs;
			this.pritenoMSG1.OnTranslate += new Priteno.Interop.PritenoMSG.MSGTranlateEventHandler(this.pritenoMSG1_OnTranslate);
			// 
			// t_OptygenProgrBar
			// 
			this.t_OptygenProgrBar.Interval = 25;
			this.t_OptygenProgrBar.Tick += new System.EventHandler(this.t_OptygenProgrBar_Tick);
			// 
			// OWOptim
			// 
			__resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OWOptim";
			this.Shown += new System.EventHandler(this.OWOptim_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OWOptim_KeyDown);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ts_right.ResumeLayout(false);
			this.ts_right.PerformLayout();
			this.ts_Left.ResumeLayout(false);
			this.ts_Left.PerformLayout();
			this.p_Centro.ResumeLayout(false);
			this.p_Centro.PerformLayout();
			this.p_DetailSheets.ResumeLayout(false);
			this.p_DetailSheets.PerformLayout();
			this.p_DetailPieces.ResumeLayout(false);
			this.p_DetailPieces.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_SelectSheets)).EndInit();
			this.p_Alto.ResumeLayout(false);
			this.p_DetailMateriale.ResumeLayout(false);
			this.p_DetailMateriale.PerformLayout();
			this.p_Optim_Detail.ResumeLayout(false);
			this.p_Optim_Detail.PerformLayout();
			this.p_DetailOrder.ResumeLayout(false);
			this.p_DetailOrder.PerformLayout();
			this.gb_Order.ResumeLayout(false);
			this.gb_Order.PerformLayout();
			this.p_Basso.ResumeLayout(false);
			this.gb_OptygenResult.ResumeLayout(false);
			this.gb_OptygenResult.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_Details)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
