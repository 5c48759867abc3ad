/*
 * A dialog that runs an external converter on one source file and saves the chosen source folder
 * and machine-type flag. The constructor copies paths and the flag from _Global into fields. The
 * text boxes, pickers and radio buttons change only those fields. Convert writes a batch file in
 * the program folder that changes to that folder and calls glavconv with the source file, two
 * destination paths and the flag, then starts it without waiting. OK writes the source folder and
 * the flag back to _Global and closes; Convert saves nothing.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

using System.Diagnostics;

using PELLATRA.Properties;

using DLL_MessageDialog;
using DLL_UTILITY;

using DLL_GLOBAL;


namespace PELLATRA
{
    public partial class LannedexConv : System.Windows.Forms.Form
    {

        /// <summary>
        /// These are working copies. Only btn_ok_Click copies GlavSourcePath and GlavConvForOldMach
        /// back to _Global.
        /// </summary>
        private string GlavSourcePath, GlavConvForOldMach, GlavConvPath, GlavConvBat, SourceFile, OptDestinationPath,
                       ShapesDestinationPath;
        FolderBrowserDialog fbd;
        OpenFileDialog _OpenFileDialog;

        private Global _Global;

        public LannedexConv(Global _Glob)
        {
            _Global = _Glob;

            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);

            InitializeComponent();

            // SourceFile starts empty, so Convert refuses to run until a file is picked or typed
            // and accepted.
            SourceFile = "";

            GlavConvPath = _Global.programPath;

            GlavConvBat = _Global.GlavConvBat;

            GlavSourcePath = _Global.GlavSourcePath;
            GlavConvForOldMach = _Global.GlavConvForOldMach;

            // The opt and shapes destinations come from the "pathOpt" and "pathDat" configuration
            // entries and become the second and third converter arguments.
            OptDestinationPath = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters);
            ShapesDestinationPath = UTILITY.GetValueFromHashParameter("pathDat", _Global.CFGParameters);

            txt_SourcePath.Text = "";
            txt_SourceFile.Text = "";
        }

        /// <summary>
        /// Doubles each '%' and puts a caret before each of ^ &amp; | &lt; &gt; ( ). For example,
        /// a&amp;b% becomes a^&amp;b^%%. A null or empty value is returned unchanged.
        /// </summary>
        private static string EscapeBatch(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                if (ch == '%')
                    sb.Append("%%");
                else
                {
                    if ("^&|<>()".IndexOf(ch) >= 0)
                        sb.Append('^');
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Puts a value holding a space in double quotes for cmd, doubling '%' and any trailing
        /// backslashes. Any other value is escaped by EscapeBatch and left unquoted.
        /// </summary>
        private static string QuoteBatch(string value)
        {
            if (value == null || value.IndexOf(' ') < 0)
                return EscapeBatch(value);
            // This counts the backslashes at the end of the value so they can be doubled before
            // the closing quote. For example, C:\My Dir\ has trailing = 1 and becomes "C:\My
            // Dir\\" with its quotes.
            int trailing = value.Length - value.TrimEnd('\\').Length;
            return "\"" + value.Replace("%", "%%") + new string('\\', trailing) + "\"";
        }

        private void btn_Convert_Click(object sender, EventArgs e)
        {
            // A source folder and a file name are both needed. Otherwise the box for the first one
            // missing gets focus.
            if (!String.IsNullOrEmpty(GlavSourcePath) && !String.IsNullOrEmpty(SourceFile))
            {
                // Builds the converter arguments in this order: source folder and file joined by a
                // backslash, then the opt path, the shapes path and the "0"/"1" machine type flag.
                // Each argument holding a space is quoted, any other one escaped.
                string _Message = " " + QuoteBatch(GlavSourcePath + "\\" + SourceFile) + " " + QuoteBatch(OptDestinationPath) + " " + QuoteBatch(ShapesDestinationPath) + " " + QuoteBatch(GlavConvForOldMach);
                try
                {
                    // Any old batch file is deleted first because the writer opens in append mode.
                    // Without this, the new commands would follow the old ones.
                    string fileName = GlavConvPath + "\\" + GlavConvBat;
                    if (File.Exists(fileName))
                        File.Delete(fileName);
                    StreamWriter sw = new StreamWriter(fileName, true);
                    // Switches to drive C: first; the cd /d on the next line then changes to the
                    // program folder on its own drive.
                    sw.Write("c: \n");
                    sw.Write(" cd /d " + EscapeBatch(GlavConvPath) + " \n");                    
                    sw.Write(" glavconv " + _Message + " \n");
                    // The pause holds the console window open after glavconv ends, so its output
                    // can be read.
                    sw.Write(" pause " + " \n");
                    sw.Flush();
                    sw.Close();

                    // The batch file is started and not waited on. The dialog stays usable and the
                    // file is rewritten on the next Convert.
                    Process p = new Process();
                    //provide the app name and work dir

                    p.StartInfo.FileName = fileName;
                    p.StartInfo.WorkingDirectory = GlavConvPath;

                    //start the process instance
                    p.Start();
                }
                catch (Exception exp)
                {
                    // The full exception text is shown for any failure while writing the batch
                    // file or starting it.
                    MessageBox.Show(exp.ToString(),
                    "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (String.IsNullOrEmpty(GlavSourcePath))
                {
                    txt_SourcePath.SelectAll();
                    txt_SourcePath.Focus();
                }
                else
                {
                    txt_SourceFile.SelectAll();
                    txt_SourceFile.Focus();
                }
                
            }

         }
          
        private void buttons_Click(object sender, EventArgs e)
        {
            Button _button = (Button)sender;
            // This drops the first four characters of the button name, so btn_SourcePath picks the
            // control txt_SourcePath. The lookup uses this.Controls, so the text box must be a
            // direct child of the form.
            selectPath(_button.Name.Substring(4));
        }        

        private void selectPath(string txt)
        {
            fbd = new FolderBrowserDialog();
            // The folder browser opens at the current source folder.
            fbd.SelectedPath = GlavSourcePath;
            if (fbd.ShowDialog() == DialogResult.OK)
                this.Controls["txt_" + txt].Text = fbd.SelectedPath;
        }
               

        private void LannedexConv_Shown(object sender, EventArgs e)
        {
            txt_SourcePath.Text = GlavSourcePath;
            txt_SourceFile.Text = SourceFile;
            // "1" checks the new-type radio and any other value checks the old-type one. Checking
            // a radio raises CheckedChanged, which sets the same flag again.
            if (GlavConvForOldMach == "1")
                rb_NewType.Checked = true;
            else
                rb_OldType.Checked = true;
            // btn_ok is disabled last. Setting the text boxes and checking a radio above fires
            // handlers that enable it, and a fresh dialog should start with OK disabled.
            btn_ok.Enabled = false;
        }

        private void btn_SourceFile_Click(object sender, EventArgs e)
        {
            _OpenFileDialog = new OpenFileDialog();
            _OpenFileDialog.InitialDirectory = txt_SourcePath.Text;
            _OpenFileDialog.FileName = null;                  

            if (_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Keeps the part after the last backslash as the file name, and takes the
                // folder part as GlavSourcePath.
                txt_SourcePath.Text = Path.GetDirectoryName(_OpenFileDialog.FileName);
                // GlavSourcePath and SourceFile are set here directly, because changing the text
                // in code does not raise the boxes' Leave handlers. For example, C:\Data\a.txt
                // gives C:\Data and a.txt.
                GlavSourcePath = txt_SourcePath.Text;
                txt_SourceFile.Text = _OpenFileDialog.FileName.Substring(_OpenFileDialog.FileName.LastIndexOf('\\') + 1);
                SourceFile = txt_SourceFile.Text;
            }
        }        

        private void txt_SourcePath_Leave(object sender, EventArgs e)
        {
            // Empty text is ignored. A folder that does not exist shows an error and keeps the
            // previous GlavSourcePath, but OK is still enabled.
            if (!String.IsNullOrEmpty(txt_SourcePath.Text))
            {
                if (!Directory.Exists(txt_SourcePath.Text))
                    MessageBox.Show("The source path selected does not exist : " + txt_SourcePath.Text,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    GlavSourcePath = txt_SourcePath.Text;
                }
                btn_ok.Enabled = true;
            }
        }

        private void txt_SourceFile_Leave(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txt_SourceFile.Text))
            {
                // The file is looked up in GlavSourcePath, not in the folder text box. A folder
                // typed in but rejected means the check uses the earlier folder.
                if (!File.Exists(GlavSourcePath + "\\" + txt_SourceFile.Text))
                    MessageBox.Show("The source file selected does not exist : " + txt_SourceFile.Text,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    SourceFile = txt_SourceFile.Text;
                }
            }
        }

        private void rb_NewType_CheckedChanged(object sender, EventArgs e)
        {
            // When the choice switches, both radios raise CheckedChanged. Only the one now checked
            // sets the flag, and both enable OK.
            if (rb_NewType.Checked)
                GlavConvForOldMach = "1";
            btn_ok.Enabled = true;
        }

        private void rb_OldType_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_OldType.Checked)
                GlavConvForOldMach = "0";
            btn_ok.Enabled = true;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // An empty source folder is not saved, but the machine-type flag is always saved.
            if (!String.IsNullOrEmpty(GlavSourcePath))
            {
                // The value goes through refreshHTandDBValue under "Interfaccia" and is also set
                // on _Global, which the constructor reads the next time this dialog opens.
                _Global.refreshHTandDBValue("Interfaccia", "GlavSourcePath", GlavSourcePath);
                _Global.GlavSourcePath = GlavSourcePath;
            }
            
            _Global.refreshHTandDBValue("Interfaccia", "GlavConvForOldMach", GlavConvForOldMach);
            _Global.GlavConvForOldMach = GlavConvForOldMach;

            this.Close();
        }

        private void txt_SourcePath_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the folder text, including one made by the folder browser, enables OK.
            btn_ok.Enabled = true;
        }
    }
}
