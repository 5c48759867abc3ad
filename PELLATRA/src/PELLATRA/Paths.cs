/*
 * Edits the program's folder settings and optimisation-file extension. Paths_Load copies values
 * from _Global.CFGParameters into the text boxes, and the operator edits them by typing or through
 * a folder browser. OK and Apply both run ControllaPercorsi, call saveData only when it passes,
 * and saveData writes each value back with refreshHTandDBValue under "Interfaccia". saveData
 * reports a missing optimisation file through the shared saveFailed flag, which only OK reads
 * before closing. Any edit enables Apply, and Paths_Shown disables it again once loading is done.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace PELLATRA
{
	/// <summary>
	/// A fixed dialog with no minimise or maximise box and no taskbar entry. Escape clicks
	/// btn_cancel because it is the form's CancelButton.
	/// </summary>
	public class Paths : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btn_Shape;
		private System.Windows.Forms.TextBox txt_Shape;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btn_Job;
		private System.Windows.Forms.TextBox txt_Job;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btn_Optimization;
		private System.Windows.Forms.TextBox txt_Optimization;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btn_NetworkDat;
		private System.Windows.Forms.TextBox txt_NetworkDat;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btn_NetworkLog;
		private System.Windows.Forms.TextBox txt_NetworkLog;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btn_NetworkOpt;
		private System.Windows.Forms.TextBox txt_NetworkOpt;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btn_ImportExport;
		private System.Windows.Forms.TextBox txt_ImportExport;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// The only text box without a browse button, so buttons_Click never reaches it. Paths_Load
		/// and the check box handler enable it only while ck_OptimFilter is checked.
		/// </summary>
		private System.Windows.Forms.TextBox txt_ExtensionOpt;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btn_DXF;
		private System.Windows.Forms.TextBox txt_DXF;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btn_apply;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.CheckBox ck_OptimFilter;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Replaced by a new browser on each selectPath call.
		/// </summary>
		private FolderBrowserDialog fbd;

		/// <summary>
		/// Shared program object that supplies the language, program folder, configuration table,
		/// message lookup and outgoing message list.
		/// </summary>
		private DLL_GLOBAL.Global _Global;
		/// <summary>
		/// Set only in Paths_Load, so a later successful Apply does not move it, and a failed check
		/// restores the load-time value rather than the last applied one.
		/// </summary>
		private string oldPathOpt;
		/// <summary>
		/// saveData sets this to true only when no .opt file is found. btn_ok_Click clears it
		/// before each save and keeps the dialog open while it is true.
		/// </summary>
		private bool saveFailed;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Paths));
            this.txt_Shape = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Job = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Optimization = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_NetworkDat = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_NetworkLog = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_NetworkOpt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_ImportExport = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_ExtensionOpt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_DXF = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ck_OptimFilter = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_DXF = new System.Windows.Forms.Button();
            this.btn_NetworkDat = new System.Windows.Forms.Button();
            this.btn_NetworkLog = new System.Windows.Forms.Button();
            this.btn_NetworkOpt = new System.Windows.Forms.Button();
            this.btn_ImportExport = new System.Windows.Forms.Button();
            this.btn_Job = new System.Windows.Forms.Button();
            this.btn_Optimization = new System.Windows.Forms.Button();
            this.btn_Shape = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_Shape
            // 
            this.txt_Shape.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Shape, "txt_Shape");
            this.txt_Shape.Name = "txt_Shape";
            this.txt_Shape.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_Shape.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txt_Job
            // 
            this.txt_Job.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Job, "txt_Job");
            this.txt_Job.Name = "txt_Job";
            this.txt_Job.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_Job.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // txt_Optimization
            // 
            this.txt_Optimization.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_Optimization, "txt_Optimization");
            this.txt_Optimization.Name = "txt_Optimization";
            this.txt_Optimization.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_Optimization.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // txt_NetworkDat
            // 
            this.txt_NetworkDat.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_NetworkDat, "txt_NetworkDat");
            this.txt_NetworkDat.Name = "txt_NetworkDat";
            this.txt_NetworkDat.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_NetworkDat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // txt_NetworkLog
            // 
            this.txt_NetworkLog.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_NetworkLog, "txt_NetworkLog");
            this.txt_NetworkLog.Name = "txt_NetworkLog";
            this.txt_NetworkLog.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_NetworkLog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // txt_NetworkOpt
            // 
            this.txt_NetworkOpt.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_NetworkOpt, "txt_NetworkOpt");
            this.txt_NetworkOpt.Name = "txt_NetworkOpt";
            this.txt_NetworkOpt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_NetworkOpt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // txt_ImportExport
            // 
            this.txt_ImportExport.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_ImportExport, "txt_ImportExport");
            this.txt_ImportExport.Name = "txt_ImportExport";
            this.txt_ImportExport.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_ImportExport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // txt_ExtensionOpt
            // 
            resources.ApplyResources(this.txt_ExtensionOpt, "txt_ExtensionOpt");
            this.txt_ExtensionOpt.Name = "txt_ExtensionOpt";
            this.txt_ExtensionOpt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_ExtensionOpt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // txt_DXF
            // 
            this.txt_DXF.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txt_DXF, "txt_DXF");
            this.txt_DXF.Name = "txt_DXF";
            this.txt_DXF.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_DXF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // ck_OptimFilter
            // 
            resources.ApplyResources(this.ck_OptimFilter, "ck_OptimFilter");
            this.ck_OptimFilter.BackColor = System.Drawing.Color.Transparent;
            this.ck_OptimFilter.ForeColor = System.Drawing.Color.Black;
            this.ck_OptimFilter.Name = "ck_OptimFilter";
            this.ck_OptimFilter.UseVisualStyleBackColor = false;
            this.ck_OptimFilter.CheckedChanged += new System.EventHandler(this.ck_OptimFilter_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.BackColor = System.Drawing.SystemColors.Window;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_apply
            // 
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.BackColor = System.Drawing.SystemColors.Window;
            this.btn_apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_apply.ForeColor = System.Drawing.Color.White;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.BackColor = System.Drawing.SystemColors.Window;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ok.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_DXF
            // 
            resources.ApplyResources(this.btn_DXF, "btn_DXF");
            this.btn_DXF.BackColor = System.Drawing.SystemColors.Window;
            this.btn_DXF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_DXF.Name = "btn_DXF";
            this.btn_DXF.UseVisualStyleBackColor = false;
            this.btn_DXF.Click += new System.EventHandler(this.buttons_Click);
            // 
            // btn_NetworkDat
            // 
            resources.ApplyResources(this.btn_NetworkDat, "btn_NetworkDat");
            this.btn_NetworkDat.BackColor = System.Drawing.SystemColors.Window;
            this.btn_NetworkDat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_NetworkDat.Name = "btn_NetworkDat";
            this.btn_NetworkDat.UseVisualStyleBackColor = false;
            this.btn_NetworkDat.Click += new System.EventHandler(this.buttons_Click);
            // 
            // btn_NetworkLog
            // 
            resources.ApplyResources(this.btn_NetworkLog, "btn_NetworkLog");
            this.btn_NetworkLog.BackColor = System.Drawing.SystemColors.Window;
            this.btn_NetworkLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_NetworkLog.Name = "btn_NetworkLog";
            this.btn_NetworkLog.UseVisualStyleBackColor = false;
            this.btn_NetworkLog.Click += new System.EventHandler(this.buttons_Click);
            // 
            // btn_NetworkOpt
            // 
            resources.ApplyResources(this.btn_NetworkOpt, "btn_NetworkOpt");
            this.btn_NetworkOpt.BackColor = System.Drawing.SystemColors.Window;
            this.btn_NetworkOpt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_NetworkOpt.Name = "btn_NetworkOpt";
            this.btn_NetworkOpt.UseVisualStyleBackColor = false;
            this.btn_NetworkOpt.Click += new System.EventHandler(this.buttons_Click);
            // 
            // btn_ImportExport
            // 
            resources.ApplyResources(this.btn_ImportExport, "btn_ImportExport");
            this.btn_ImportExport.BackColor = System.Drawing.SystemColors.Window;
            this.btn_ImportExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ImportExport.Name = "btn_ImportExport";
            this.btn_ImportExport.UseVisualStyleBackColor = false;
            this.btn_ImportExport.Click += new System.EventHandler(this.buttons_Click);
            // 
            // btn_Job
            // 
            resources.ApplyResources(this.btn_Job, "btn_Job");
            this.btn_Job.BackColor = System.Drawing.SystemColors.Window;
            this.btn_Job.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Job.Name = "btn_Job";
            this.btn_Job.UseVisualStyleBackColor = false;
            this.btn_Job.Click += new System.EventHandler(this.buttons_Click);
            // 
            // btn_Optimization
            // 
            resources.ApplyResources(this.btn_Optimization, "btn_Optimization");
            this.btn_Optimization.BackColor = System.Drawing.SystemColors.Window;
            this.btn_Optimization.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Optimization.Name = "btn_Optimization";
            this.btn_Optimization.UseVisualStyleBackColor = false;
            this.btn_Optimization.Click += new System.EventHandler(this.buttons_Click);
            // 
            // btn_Shape
            // 
            resources.ApplyResources(this.btn_Shape, "btn_Shape");
            this.btn_Shape.BackColor = System.Drawing.SystemColors.Window;
            this.btn_Shape.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Shape.Name = "btn_Shape";
            this.btn_Shape.UseVisualStyleBackColor = false;
            this.btn_Shape.Click += new System.EventHandler(this.buttons_Click);
            // 
            // Paths
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ck_OptimFilter);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.txt_ExtensionOpt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btn_DXF);
            this.Controls.Add(this.txt_DXF);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btn_NetworkDat);
            this.Controls.Add(this.txt_NetworkDat);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_NetworkLog);
            this.Controls.Add(this.txt_NetworkLog);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btn_NetworkOpt);
            this.Controls.Add(this.txt_NetworkOpt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btn_ImportExport);
            this.Controls.Add(this.txt_ImportExport);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btn_Job);
            this.Controls.Add(this.txt_Job);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_Optimization);
            this.Controls.Add(this.txt_Optimization);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_Shape);
            this.Controls.Add(this.txt_Shape);
            this.Controls.Add(this.label2);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Paths";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.Paths_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Paths_KeyDown);
            this.Load += new System.EventHandler(this.Paths_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// _Glob must be ready before this runs. CurrentLanguage has to name a culture that
		/// CultureInfo accepts, or the constructor throws before any control exists.
		/// </summary>
		public Paths(DLL_GLOBAL.Global _Glob)
		{		
			_Global = _Glob;
			// The UI culture is set before InitializeComponent so that ApplyResources loads the
			// texts and layout for the current language.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
			InitializeComponent();				
		}

		/// <summary>
		/// Shared Click handler for all seven browse buttons.
		/// </summary>
		private void buttons_Click(object sender, System.EventArgs e)
		{	
			Button B = (Button) sender;
			// The button name minus its four-character "btn_" prefix must equal the matching text
			// box name minus "txt_", for example btn_Job and txt_Job. The lookup through
			// this.Controls only finds boxes added directly to the form.
			selectPath(B.Name.Substring(4));
		}

		/// <summary>
		/// txt is a suffix such as "Job". If no control is named "txt_" plus that suffix, the
		/// indexer returns null and the Text access throws.
		/// </summary>
		private void selectPath(string txt)
		{
			// A new browser is created on every click, so no earlier selection carries over.
			fbd = new FolderBrowserDialog();
			// An empty text box opens the browser at the program folder instead.
			if(!string.IsNullOrEmpty(this.Controls["txt_" + txt].Text))
				fbd.SelectedPath = this.Controls["txt_" + txt].Text;
			else
				fbd.SelectedPath = _Global.programPath;
			// Only OK in the browser replaces the text, and that assignment fires txt_TextChanged,
			// which enables Apply. Cancel leaves the box as it was.
			if(fbd.ShowDialog() == DialogResult.OK)
				this.Controls["txt_" + txt].Text = fbd.SelectedPath;
		}

		/// <summary>
		/// The configuration keys differ from the box names (txt_Shape holds pathDat, txt_Job holds
		/// path_job) and must stay in step with the keys saveData writes.
		/// </summary>
		private void Paths_Load(object sender, System.EventArgs e)
		{
			txt_DXF.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathDxf", _Global.CFGParameters);	
			txt_ImportExport.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathInpExp", _Global.CFGParameters);	
			txt_Job.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("path_job", _Global.CFGParameters);
			txt_NetworkDat.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathDatNet", _Global.CFGParameters);
			txt_NetworkLog.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathLogNet", _Global.CFGParameters);	
			txt_NetworkOpt.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOptNet", _Global.CFGParameters);									
			txt_Optimization.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters);									
			// This keeps the optimisation folder as it was loaded, so saveData and
			// ControllaPercorsi can write it back to the configuration when a check fails.
			oldPathOpt = txt_Optimization.Text;
			txt_ExtensionOpt.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("ext_opt", _Global.CFGParameters);			
			txt_Shape.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathDat", _Global.CFGParameters);			
			// Only the exact string "1" counts as enabled. Any other value, or a missing one,
			// disables the extension box.
			if(DLL_UTILITY.UTILITY.GetValueFromHashParameter("PATH_MODE", _Global.CFGParameters) == "1")
			{
				txt_ExtensionOpt.Enabled = true;
				// Setting Checked fires ck_OptimFilter_CheckedChanged only when the state actually
				// changes, and that handler also toggles label9.
				ck_OptimFilter.Checked = true;
			}
			else
			{
				txt_ExtensionOpt.Enabled = false;
				ck_OptimFilter.Checked = false;
			}
		}

		/// <summary>
		/// Nothing is saved and the dialog stays open when ControllaPercorsi returns false.
		/// </summary>
		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			// Also reached through Ctrl+Return in Paths_KeyDown and txt_KeyDown.
			if(ControllaPercorsi())			
			{
				// Cleared first because saveData only ever sets the flag and never resets it.
				saveFailed = false;
				saveData();
				if(!saveFailed)
					Close();
			}
		}

		/// <summary>
		/// Writes nine path and extension keys, then picks nameOpt and PATH_MODE. nameOpt prefers
		/// EDIT.OPT in the optimisation folder. Otherwise it takes the first name
		/// Directory.GetFiles returns for *.opt, so a folder holding only a.opt stores "a.opt".
		/// </summary>
		private void saveData()
		{			
			_Global.refreshHTandDBValue("Interfaccia", "pathDxf", txt_DXF.Text);															
			_Global.refreshHTandDBValue("Interfaccia", "pathInpExp", txt_ImportExport.Text);										
			_Global.refreshHTandDBValue("Interfaccia", "path_job", txt_Job.Text);		
			_Global.refreshHTandDBValue("Interfaccia", "pathDatNet", txt_NetworkDat.Text);		
			_Global.refreshHTandDBValue("Interfaccia", "pathLogNet", txt_NetworkLog.Text);
			_Global.refreshHTandDBValue("Interfaccia", "pathOptNet", txt_NetworkOpt.Text);
			_Global.refreshHTandDBValue("Interfaccia", "pathOpt", txt_Optimization.Text);
			// The extension is stored trimmed and in lower case, so "  OPT " is saved as "opt".
			_Global.refreshHTandDBValue("Interfaccia", "ext_opt", txt_ExtensionOpt.Text.Trim().ToLower());
			_Global.refreshHTandDBValue("Interfaccia", "pathDat", txt_Shape.Text);
			
			//Salvataggio del nome del file di ottimizzazione se esiste.
			if(File.Exists(Path.Combine(txt_Optimization.Text, "EDIT.OPT")))
				_Global.refreshHTandDBValue("Interfaccia", "nameOpt", "EDIT.OPT");
			else
			{
				DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE ws = DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING;
				// Only file names with the .opt extension count here. The stored nameOpt is the
				// file name without its folder.
				string[] files = Directory.Exists(txt_Optimization.Text) ? Directory.GetFiles(txt_Optimization.Text, "*.opt") : new string[0];
				if(files.Length > 0)
					_Global.refreshHTandDBValue("Interfaccia", "nameOpt", 
						Path.GetFileName(files[0]));
				else
				{
					// The text for code 1040 is fetched for the selected configuration and
					// language, and " *.opt" is appended to it.
					int CodMsg = 1040;
					DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(CodMsg.ToString(),
						_Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " *.opt", ws, _Global.CurrentLanguage);
					// Every other path, including pathOpt, was already written above. Only pathOpt
					// is put back to its loaded value, and the text box keeps the rejected folder
					// for the operator to correct.
					_Global.refreshHTandDBValue("Interfaccia", "pathOpt", oldPathOpt);
					txt_Optimization.SelectAll();
					txt_Optimization.Focus();
					saveFailed = true;
				}
			}
			// PATH_MODE is written even when the .opt check above failed. "1" enables the
			// extension filter when the dialog loads.
			if(ck_OptimFilter.Checked)
				_Global.refreshHTandDBValue("Interfaccia", "PATH_MODE", "1");
			else
				_Global.refreshHTandDBValue("Interfaccia", "PATH_MODE", "0");

			// These messages are queued after all values are written, so the listeners read the
			// new configuration.
			_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.REFRESH_EXPORTERS_PATHS);			
			_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.DATASHEETMANAGER_LOAD);						
		}

		/// <summary>
		/// Returns false and focuses the first rejected box, or true when both network fields pass.
		/// @"\\host\dir" and @".\data" fail. @"C:\data" and @"..\data" pass because they begin with
		/// neither \\ nor .\.
		/// </summary>
		private bool ControllaPercorsi()
		{
			bool ret = true;			
			// Both rejections show message code 1122 as an error.
			int CodMsg;
            // Folders starting with \\ or .\ are rejected for the network data and network
            // optimisation fields only. Only the first failing field is reported and focused. The
            // network log folder is not checked.
            if (txt_NetworkDat.Text.StartsWith(@"\\") || txt_NetworkDat.Text.StartsWith(@".\"))
			{				
				CodMsg = 1122;				
				DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(CodMsg.ToString(),
					_Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, 
					_Global.CurrentLanguage);
				_Global.refreshHTandDBValue("Interfaccia", "pathOpt", oldPathOpt);
				txt_NetworkDat.SelectAll();
				txt_NetworkDat.Focus();
				ret = false;
			}
            else if (txt_NetworkOpt.Text.StartsWith(@"\\") || txt_NetworkOpt.Text.StartsWith(@".\"))
			{				
				CodMsg = 1122;				
				DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(CodMsg.ToString(),
					_Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, 
					_Global.CurrentLanguage);
				_Global.refreshHTandDBValue("Interfaccia", "pathOpt", oldPathOpt);
				txt_NetworkOpt.SelectAll();
				txt_NetworkOpt.Focus();
				ret = false;
			}
			return ret;
		}
		
		/// <summary>
		/// Unlike OK, Apply does not read saveFailed, so Apply is disabled and the dialog stays
		/// open whether or not the .opt lookup succeeded.
		/// </summary>
		private void btn_apply_Click(object sender, System.EventArgs e)
		{
			if(ControllaPercorsi())
			{	
				saveData();	
				// Apply stays disabled until a text box or the filter check box changes again.
				btn_apply.Enabled = false;
			}
		}

		/// <summary>
		/// Values already written by Apply stay saved, because Cancel only closes the form.
		/// </summary>
		private void btn_cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{						
			TextBox txt = (TextBox) sender;
			switch(e.Modifiers)
			{
				// Any modifier, including Shift, skips this branch, so Shift+Down does nothing
				// here.
				case Keys.None:
					// Return and Down move forward through the fields. The extension box is
					// skipped while it is disabled.
					if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
					{
						// Forward order is Optimization, Shape, then ExtensionOpt when it is
						// enabled, then OK. With the extension box disabled, Shape leads on to
						// Job, ImportExport, NetworkOpt, NetworkLog, NetworkDat and DXF. DXF has
						// no case, so Down stops there.
						switch(txt.Name)
						{
							case "txt_Optimization": txt_Shape.Focus(); txt_Shape.SelectAll(); break;
							case "txt_Shape": if(txt_ExtensionOpt.Enabled) {txt_ExtensionOpt.Focus(); txt_ExtensionOpt.SelectAll(); }
								else {txt_Job.Focus(); txt_Job.SelectAll();} break;						
							// txt_Job gets focus only for a moment, and the final focus lands on
							// the OK button.
							case "txt_ExtensionOpt": txt_Job.Focus(); txt_Job.SelectAll(); btn_ok.Focus();  break;
							case "txt_Job": txt_ImportExport.Focus(); txt_ImportExport.SelectAll(); break;
							case "txt_ImportExport": txt_NetworkOpt.Focus(); txt_NetworkOpt.SelectAll(); break;
							case "txt_NetworkOpt": txt_NetworkLog.Focus(); txt_NetworkLog.SelectAll(); break;
							case "txt_NetworkLog": txt_NetworkDat.Focus(); txt_NetworkDat.SelectAll(); break;
							case "txt_NetworkDat": txt_DXF.Focus(); txt_DXF.SelectAll(); break;
						}
					}
					else if(e.KeyCode == Keys.Up)
					{
						// Up walks the chain back from DXF to Optimization. Optimization has no
						// case, so it is the top of the chain.
						switch(txt.Name)
						{						
							case "txt_Shape": txt_Optimization.Focus(); txt_Optimization.SelectAll();  break;
							case "txt_ExtensionOpt": txt_Shape.Focus(); txt_Shape.SelectAll();  break;
							// This mirrors the forward order, so Up also skips the extension box
							// while it is disabled.
							case "txt_Job": if(txt_ExtensionOpt.Enabled){ txt_ExtensionOpt.Focus(); txt_ExtensionOpt.SelectAll(); }
								else {txt_Shape.Focus(); txt_Shape.SelectAll(); } break;
							case "txt_ImportExport": txt_Job.Focus(); txt_Job.SelectAll(); break;
							case "txt_NetworkOpt": txt_ImportExport.Focus(); txt_ImportExport.SelectAll(); break; 
							case "txt_NetworkLog": txt_NetworkOpt.Focus(); txt_NetworkOpt.SelectAll(); break;
							case "txt_NetworkDat": txt_NetworkLog.Focus(); txt_NetworkLog.SelectAll(); break;
							case "txt_DXF": txt_NetworkDat.Focus(); txt_NetworkDat.SelectAll(); break;
						}
					}
					break;
				// Only Return is acted on while Control is held, and other Ctrl keys fall through.
				case Keys.Control:
					switch(e.KeyCode)
					{
						case Keys.Return:
							btn_ok_Click(sender, e);
							break;
					}
					break;		
			}
		}

		/// <summary>
		/// Filling the boxes in Paths_Load fires TextChanged and enables Apply. Disabling it here,
		/// after the form is shown, makes Apply start out disabled.
		/// </summary>
		private void Paths_Shown(object sender, System.EventArgs e)
		{
			// Focus starts on the first box of the Return/Down chain.
			txt_Optimization.Focus();
			txt_Optimization.SelectAll();
			btn_apply.Enabled = false;
		}

		/// <summary>
		/// KeyPreview is on, so Ctrl+Return reaches this handler from any control on the form.
		/// </summary>
		private void Paths_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.Modifiers)
			{				
				case Keys.Control:
					switch(e.KeyCode)
					{
						case Keys.Return:
							btn_ok_Click(sender, e);
							break;
					}
					break;
			}			
		}

		/// <summary>
		/// Shared by all eight text boxes. Any change enables both buttons, including the
		/// programmatic ones in Paths_Load and selectPath.
		/// </summary>
		private void txt_TextChanged(object sender, System.EventArgs e)
		{
			btn_apply.Enabled = true;
			btn_ok.Enabled = true;
		}

		/// <summary>
		/// Toggling the filter counts as an unsaved change. The label is enabled and disabled
		/// together with the extension box.
		/// </summary>
		private void ck_OptimFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			btn_apply.Enabled = true;
			btn_ok.Enabled = true;
			if(ck_OptimFilter.Checked)
			{
				txt_ExtensionOpt.Enabled = true;
				label9.Enabled = true;
			}
			else
			{
				txt_ExtensionOpt.Enabled = false;
				label9.Enabled = false;				
			}
		}
	}
}
