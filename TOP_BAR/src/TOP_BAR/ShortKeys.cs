using System;
using System.Windows.Forms;
using DLL_GLOBAL;

namespace TOP_BAR
{
    //Finestra che elenca i tasti rapidi della finestra principale
    public class ShortKeys : Form
    {
        Global _Global;

        private static readonly string[,] Tasti = {
            { "F1", "About" }, { "F2", "Save plan" }, { "F4", "Open plan" }, { "F5", "Laminated" },
            { "F6", "Sheet size" }, { "F7", "Test mode" }, { "F8", "Zoom" }, { "F9", "Diagnostics" },
            { "F10", "Manual commands" }, { "F11", "Work mode" }, { "F12", "Cut / simulation cycle" },
            { "Alt+F / M / S / L / C", "Open the File / Modify / View / Work / Configuration menu" },
            { "Alt+1 / 2 / 3", "Work_02 / Work_03 / Work_04" }, { "Alt+X", "Exit" },
            { "Ctrl+Return", "Modify_06" }, { "Ctrl+F", "Configuration_11" }, { "Ctrl+Alt+F12", "Oscilloscope" } };

        public ShortKeys(Global _Glob)
        {
            _Global = _Glob;
            ListView lista = new ListView();
            lista.Dock = DockStyle.Fill;
            lista.View = View.Details;
            lista.FullRowSelect = true;
            lista.Columns.Add("Key", 160);
            lista.Columns.Add("Command", 360);
            for (int i = 0; i < Tasti.GetLength(0); i++)
                lista.Items.Add(new ListViewItem(new string[] { Tasti[i, 0], Tasti[i, 1] }));
            Controls.Add(lista);
            Text = "Short keys";
            ClientSize = new System.Drawing.Size(540, 400);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
