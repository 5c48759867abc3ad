/*
 * Shows a dialog listing each key from EnableList as a checkbox, checked when HashConfig holds "1"
 * for that key. OK writes "1" or "0" back into HashConfig for every key and then closes. Cancel
 * closes without writing. Hovering or moving over a row shows a tooltip whose title comes from
 * EnableListToolTip at the same index as the row.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Media;
using PRITENO_SAGOME;
using MachineInterface;

namespace PELLATRA
{
	/// <summary>
	/// Summary description for AbilitazioniSpeciali.
	/// </summary>
	public class AbilitazioniSpeciali : System.Windows.Forms.Form
	{
		/// <summary>
		/// Table of configuration values keyed by the EnableList strings; it is read at load and
		/// written by saveData.
		/// </summary>
		private System.Collections.Hashtable HashConfig;
		private System.Collections.ArrayList EnableList;
		private System.Collections.ArrayList EnableListToolTip;
    	/// <summary>
    	/// Index of the row the tooltip was last built for, or -1 when the pointer was over no row.
    	/// MouseMove compares against it so the tooltip is rebuilt only when the pointer reaches a
    	/// different row.
    	/// </summary>
    	private int tIndex=-1;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.CheckedListBox checkedListBox;
		private System.Windows.Forms.ToolTip toolTip1;

		private System.ComponentModel.IContainer components = null;

		public AbilitazioniSpeciali(ref System.Collections.Hashtable hashT,
									System.Collections.ArrayList sEnableList,
									System.Collections.ArrayList sEnableListToolTip)
		{
			HashConfig = hashT;
			EnableList = sEnableList;
			EnableListToolTip = sEnableListToolTip;
            
			InitializeComponent();
            // These handlers are attached after InitializeComponent because checkedListBox is
            // created there.
            checkedListBox.MouseHover += new EventHandler(checkedListBox_MouseHover);
            checkedListBox.MouseMove += new MouseEventHandler(checkedListBox_MouseMove);
		}

		private void AbilitazioniSpeciali_Load(object sender, System.EventArgs e)
		{
			int n = 0;

			checkedListBox.Items.Clear();
			checkedListBox.CheckOnClick = true;
            // Rows are inserted in EnableList order, so row n matches EnableList[n] here, in
            // saveData and in EnableListToolTip. Any returned value other than "1" leaves the row
            // unchecked.
            foreach (string str in EnableList)
			{
				checkedListBox.Items.Insert(n, str);
				if (DLL_UTILITY.UTILITY.GetValueFromHashParameter(str, HashConfig)=="1")
					checkedListBox.SetItemChecked(n, true);
				else
					checkedListBox.SetItemChecked(n, false);
				n++;
			}
		}


		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			saveData();
			Close();
		}

		private void saveData()
		{
			int n = 0;

			foreach (string str in EnableList)
			{
				// Relies on row n still holding EnableList[n], as set up at load.
				if (checkedListBox.GetItemCheckState(n)==CheckState.Checked)
					DLL_UTILITY.UTILITY.SetValueToHashParameters(str, "1", ref HashConfig);
				else
					DLL_UTILITY.UTILITY.SetValueToHashParameters(str, "0", ref HashConfig);
				n++;
			}
		}

		private void btn_apply_Click(object sender, System.EventArgs e)
		{
			saveData();
		}
        
		private void btn_cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void checkedListBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // IndexFromPoint returns -1 when the point is over no row.
            int index = checkedListBox.IndexFromPoint(e.Location);
            if (tIndex != index)
            {
                GetToolTip();
            }
		}
        private void checkedListBox_MouseHover(object sender, System.EventArgs e)
        {
            GetToolTip();
        }
        private void GetToolTip()
        {

            // Reads the pointer position directly instead of using event arguments, so the hover
            // handler, which has no coordinates, can call this too.
            Point MousePos = checkedListBox.PointToClient(Control.MousePosition);
            tIndex = checkedListBox.IndexFromPoint(MousePos);
            if (tIndex > -1)
            {                
                MousePos = this.PointToClient(Control.MousePosition);
                // EnableListToolTip needs an entry for every row index, or this lookup throws.
                toolTip1.ToolTipTitle = EnableListToolTip[tIndex].ToString();
                toolTip1.SetToolTip(this.checkedListBox, checkedListBox.Items[tIndex].ToString());
            }
        }
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.checkedListBox = new System.Windows.Forms.CheckedListBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btn_cancel.ForeColor = System.Drawing.Color.Black;
			this.btn_cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_cancel.Location = new System.Drawing.Point(152, 307);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 24);
			this.btn_cancel.TabIndex = 35;
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btn_ok.ForeColor = System.Drawing.Color.Black;
			this.btn_ok.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_ok.Location = new System.Drawing.Point(22, 307);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 24);
			this.btn_ok.TabIndex = 33;
			this.btn_ok.Text = "Ok";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// checkedListBox
			// 
			this.checkedListBox.FormattingEnabled = true;
			this.checkedListBox.Location = new System.Drawing.Point(22, 12);
			this.checkedListBox.Name = "checkedListBox";
			this.checkedListBox.Size = new System.Drawing.Size(205, 274);
			this.checkedListBox.TabIndex = 37;
			// 
			// AbilitazioniSpeciali
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(253, 339);
			this.Controls.Add(this.checkedListBox);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AbilitazioniSpeciali";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Abilitazioni Speciali";
			this.Load += new System.EventHandler(this.AbilitazioniSpeciali_Load);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
