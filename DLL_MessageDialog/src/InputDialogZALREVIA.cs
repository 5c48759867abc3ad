using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace DLL_MessageDialog
{
    /// <summary>
    /// Text or password input box. The caption is Text, the prompt SetTitle, the starting value SetText; after OK the
    /// entered text is in fileName (and in the child TextBox "txt_Name").
    /// </summary>
    public class InputDialogZALREVIA : Form
    {
        private Label lbl_Title;
        private TextBox txt_Name;
        private Label lbl_Warning;
        private Button btn_OK;
        private Button btn_Cancel;

        public InputDialogZALREVIA(string language)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);

            lbl_Title = new Label { Name = "lbl_Title", Location = new Point(12, 9), Size = new Size(360, 20) };
            txt_Name = new TextBox { Name = "txt_Name", Location = new Point(12, 32), Size = new Size(360, 20) };
            lbl_Warning = new Label { Name = "lbl_Warning", Location = new Point(12, 58), Size = new Size(360, 20), ForeColor = Color.Red, Visible = false };
            btn_OK = new Button { Name = "btn_OK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 84), Size = new Size(75, 25) };
            btn_Cancel = new Button { Name = "btn_Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(297, 84), Size = new Size(75, 25) };
            Controls.AddRange(new Control[] { lbl_Title, txt_Name, lbl_Warning, btn_OK, btn_Cancel });

            ClientSize = new Size(384, 118);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            Text = "Input";
        }

        public string fileName
        {
            get { return txt_Name.Text; }
            set { txt_Name.Text = value; }
        }

        public void SetText(string text)
        {
            txt_Name.Text = text;
            txt_Name.SelectAll();
        }

        public void SetTitle(string title)
        {
            lbl_Title.Text = title;
        }

        public void SetLungInput(int maxLen)
        {
            txt_Name.MaxLength = maxLen;
        }

        public void SetWarning(string warning, bool visible)
        {
            lbl_Warning.Text = warning;
            lbl_Warning.Visible = visible;
        }

        public void SetPasswordMode(bool password)
        {
            txt_Name.UseSystemPasswordChar = password;
        }
    }
}
