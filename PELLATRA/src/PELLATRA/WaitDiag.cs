/*
 * A topmost fixed dialog that shows one of four wait labels, whose text and layout come from the
 * form's resources. Callers pick the visible message with AbilitaMessaggi and can restore the
 * title-bar close box, hidden at startup, with AbilitaChiusura. Ctrl+Alt+F1 or Alt+X closes the
 * form through WaitDiag_KeyDown.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PELLATRA
{
	/// <summary>
	/// Summary description for WaitDiag.
	/// </summary>
	public class WaitDiag : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbl_WaitCards11;
		private System.Windows.Forms.Label lbl_WaitInizial10;
		private System.Windows.Forms.Label lbl_Wait;
		private System.Windows.Forms.Label lbl_WaitSinc13;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public WaitDiag()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is freed only on an explicit Dispose, not from the finalizer path.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitDiag));
            this.lbl_WaitCards11 = new System.Windows.Forms.Label();
            this.lbl_WaitInizial10 = new System.Windows.Forms.Label();
            this.lbl_Wait = new System.Windows.Forms.Label();
            this.lbl_WaitSinc13 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_WaitCards11
            // 
            resources.ApplyResources(this.lbl_WaitCards11, "lbl_WaitCards11");
            this.lbl_WaitCards11.ForeColor = System.Drawing.Color.Black;
            this.lbl_WaitCards11.Name = "lbl_WaitCards11";
            // 
            // lbl_WaitInizial10
            // 
            resources.ApplyResources(this.lbl_WaitInizial10, "lbl_WaitInizial10");
            this.lbl_WaitInizial10.ForeColor = System.Drawing.Color.Black;
            this.lbl_WaitInizial10.Name = "lbl_WaitInizial10";
            // 
            // lbl_Wait
            // 
            resources.ApplyResources(this.lbl_Wait, "lbl_Wait");
            this.lbl_Wait.ForeColor = System.Drawing.Color.Black;
            this.lbl_Wait.Name = "lbl_Wait";
            // 
            // lbl_WaitSinc13
            // 
            resources.ApplyResources(this.lbl_WaitSinc13, "lbl_WaitSinc13");
            this.lbl_WaitSinc13.ForeColor = System.Drawing.Color.Black;
            this.lbl_WaitSinc13.Name = "lbl_WaitSinc13";
            // 
            // WaitDiag
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lbl_WaitSinc13);
            this.Controls.Add(this.lbl_Wait);
            this.Controls.Add(this.lbl_WaitInizial10);
            this.Controls.Add(this.lbl_WaitCards11);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitDiag";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WaitDiag_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		private void WaitDiag_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Either shortcut closes the dialog even while the control box is hidden.
			if ((e.Control) && (e.Alt) && (e.KeyCode == Keys.F1))
			{
				Close();
			}
			else if ((e.Alt) && (e.KeyCode == Keys.X))
			{
				Close();
			}
		}

		/// <summary>
		/// Exactly one label ends up visible. Types 11, 10 and 13 each show a preset label, and
		/// testo is ignored. Type 100 shows lbl_Wait in red with testo. Any other value shows
		/// lbl_Wait with fixed text.
		/// </summary>
		public void AbilitaMessaggi(int TipoMessaggio, string testo)
		{
			if (TipoMessaggio == 11)
			{
				lbl_WaitCards11.Visible = true;
				lbl_WaitInizial10.Visible = false;
				lbl_WaitSinc13.Visible = false;
				lbl_Wait.Visible = false;
			}
			else if (TipoMessaggio == 10)
			{
				lbl_WaitCards11.Visible = false;
				lbl_WaitInizial10.Visible = true;
				lbl_WaitSinc13.Visible = false;
				lbl_Wait.Visible = false;
			}
			else if (TipoMessaggio == 13)
			{
				lbl_WaitCards11.Visible = false;
				lbl_WaitInizial10.Visible = false;
				lbl_WaitSinc13.Visible = true;
				lbl_Wait.Visible = false;
			}
			else if (TipoMessaggio == 100)
			{
				lbl_WaitCards11.Visible = false;
				lbl_WaitInizial10.Visible = false;
				lbl_WaitSinc13.Visible = false;
				lbl_Wait.ForeColor = Color.Red;
				lbl_Wait.Text = testo;
				lbl_Wait.Visible = true;
			}
			else
			{
				// ForeColor is not reset here, so after a type 100 call this text stays red.
				lbl_WaitCards11.Visible = false;
				lbl_WaitInizial10.Visible = false;
				lbl_WaitSinc13.Visible = false;
				lbl_Wait.Text = "Please Wait .";
				lbl_Wait.Visible = true;
			}
		}

		public void AbilitaChiusura(bool abilita)
		{
			// The control box can be turned back off by passing false.
			ControlBox = abilita;
		}

	}
}
