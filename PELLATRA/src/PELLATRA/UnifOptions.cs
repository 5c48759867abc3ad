using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace PELLATRA
{
	/// <summary>
	/// Options of the unifier table (table type 8): one check box per bit of "Optional2009",
	/// the bits that ConfigurazioneMacchina.UpdateIODefault reads for the IODEF option blocks.
	/// OK writes the mask into the configuration table in place (SetValueToHashParameters), so
	/// the caller reads it back from the table it passed in.
	/// </summary>
	public class UnifOptions : System.Windows.Forms.Form
	{
		private static readonly int[] Bits = { 1, 2, 4, 8, 16, 64, 512, 1024, 2048, 4096, 8192, 16384, 32768, 65536, 131072, 262144, 524288 };
		private static readonly string[] Names = { "Bascule", "Belts", "Safety barriers", "Zero on the opposite side", "Side lugs",
			"Grinding wheel cycle", "Grinding wheel", "Free table", "Transport pallets", "Sheet pusher", "Plastic film cut",
			"Fans", "LMT lubricant / double oil", "Front lugs", "Rear lugs", "UPS", "Key management" };

		private Hashtable HashConfig;
		private CheckedListBox checkedListBox;
		private Button btn_ok;
		private Button btn_cancel;

		/// <summary>
		/// With the software key present, the plastic film cut bit follows the key and is not
		/// edited here (as on the configuration form).
		/// </summary>
		public bool SoftwareKeyPresente;

		public UnifOptions(Hashtable hashT, string culture)
		{
			HashConfig = hashT;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			checkedListBox = new CheckedListBox();
			btn_ok = new Button();
			btn_cancel = new Button();
			SuspendLayout();
			checkedListBox.SetBounds(12, 12, 300, 340);
			checkedListBox.CheckOnClick = true;
			checkedListBox.Name = "checkedListBox";
			checkedListBox.ItemCheck += new ItemCheckEventHandler(checkedListBox_ItemCheck);
			btn_ok.SetBounds(156, 362, 75, 30);
			btn_ok.Name = "btn_ok";
			btn_ok.Text = "OK";
			btn_ok.Click += new EventHandler(btn_ok_Click);
			btn_cancel.SetBounds(237, 362, 75, 30);
			btn_cancel.Name = "btn_cancel";
			btn_cancel.Text = "Cancel";
			btn_cancel.DialogResult = DialogResult.Cancel;
			ClientSize = new Size(324, 404);
			Controls.Add(checkedListBox);
			Controls.Add(btn_ok);
			Controls.Add(btn_cancel);
			AcceptButton = btn_ok;
			CancelButton = btn_cancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "UnifOptions";
			Text = "Unifier options";
			Load += new EventHandler(UnifOptions_Load);
			ResumeLayout(false);
		}

		private void UnifOptions_Load(object sender, EventArgs e)
		{
			int optional2009 = 0;
			int.TryParse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Optional2009", HashConfig), out optional2009);
			checkedListBox.Items.Clear();
			for (int n = 0; n < Bits.Length; n++)
				checkedListBox.Items.Add(Names[n], (optional2009 & Bits[n]) != 0);
		}

		private void checkedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (SoftwareKeyPresente && Bits[e.Index] == 8192)
				e.NewValue = e.CurrentValue;
		}

		/// <summary>
		/// Bits this form does not list are kept as they were.
		/// </summary>
		private void btn_ok_Click(object sender, EventArgs e)
		{
			int optional2009 = 0;
			int.TryParse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Optional2009", HashConfig), out optional2009);
			for (int n = 0; n < Bits.Length; n++)
			{
				if (checkedListBox.GetItemChecked(n)) optional2009 |= Bits[n];
				else optional2009 &= ~Bits[n];
			}
			DLL_UTILITY.UTILITY.SetValueToHashParameters("Optional2009", optional2009.ToString(), ref HashConfig);
			DialogResult = DialogResult.OK;
		}
	}
}
