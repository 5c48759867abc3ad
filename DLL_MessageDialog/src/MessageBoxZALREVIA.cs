/*
 * Shows a modal, borderless, always-on-top message dialog whose icons and visible buttons follow a
 * MESSAGEBOX_STATE, with button texts and layout read from resources for a chosen language. Show
 * builds a new instance, whose constructor sets the thread's UI culture before the designer code
 * applies the localized resources. It then calls MessageBoxZALREVIASetup to size the form from the
 * text and place the buttons, and runs ShowDialog. The caller gets the DialogResult of the clicked
 * button, Cancel when Escape closes the form, or Abort when showing throws.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DLL_MessageDialog
{
    public partial class MessageBoxZALREVIA : Form
    {
        /// <summary>
        /// Many members share a value, so any alias a caller picks lands in one of the six cases of
        /// the switch in MessageBoxZALREVIASetup; DELETE has no alias.
        /// </summary>
        public enum MESSAGEBOX_STATE{INFORMATION,WARNING,ERROR,QUESTION,DELETE,SELECTION,
            // Names the callers use, each on the kind it means: a notice takes OK, a question that is answered Yes/No takes QUESTION
            // (Yes/No/Cancel) or SELECTION (Yes/No only).
            OK = INFORMATION, INFO = INFORMATION, MESSAGEBOX_INFO = INFORMATION, MSGBOX_INFO = INFORMATION, MB_OK = INFORMATION,
            MESSAGEBOX_OK = INFORMATION, BTN_OK = INFORMATION, OK_STATE = INFORMATION, OK_Button = INFORMATION, MESSAGE_OK = INFORMATION,
            MB_INFO = INFORMATION, ICONINFORMATION = INFORMATION, BUTTON_OK = INFORMATION, OK_ONLY = INFORMATION, OK_MESSAGE = INFORMATION,
            NOTIFY = INFORMATION, BASIC_MESSAGE = INFORMATION, CONFIRM = INFORMATION, NONE = INFORMATION, AVVISO = INFORMATION,
            CANCEL_ONLY = INFORMATION, CANCEL_STATE = INFORMATION, CANCEL_MESSAGE = INFORMATION, NO_BUTTON = INFORMATION, BUTTON_NO = INFORMATION,
            warning = WARNING, Warning = WARNING, MSGBOX_WARNING = WARNING, ICONWARNING = WARNING, MB_WARNING = WARNING, S_WARNING = WARNING,
            MBE_ICO_WARNING = WARNING, Attenzione = WARNING, ATTENTION = WARNING, OKWarning = WARNING, MANDATORY = WARNING, CHIUDI = WARNING,
            error = ERROR, Error = ERROR, ERRORE = ERROR, Errore = ERROR, ErrorState = ERROR, STATE_ERROR = ERROR, MESSAGEBOX_ERROR = ERROR,
            MESSAGE_ERROR = ERROR, S_ERROR = ERROR, ICONERROR = ERROR, MB_ICONERROR = ERROR, alarm = ERROR, RED = ERROR, CRIT = ERROR,
            CRITICAL_DIALOG = ERROR, STOP = ERROR, ICONA_STOP = ERROR, Elab_form_Alarm_Save_Backup = ERROR,
            YES_NO = QUESTION, YESNO = QUESTION, yesNo = QUESTION, YesNo = QUESTION, MB_YESNO = QUESTION, MSGBOX_YESNO = QUESTION,
            MESSAGE_YESNO = QUESTION, MESSAGEBOX_YESNO = QUESTION, BTN_YES_NO = QUESTION, WARNING_YESNO = QUESTION, OKCANCEL = QUESTION,
            OK_CANCEL_STATE = QUESTION, CHIUDI_ANNULLA = QUESTION, Question = QUESTION,
            onlyOkNo = SELECTION, YESNO_ONLY = SELECTION, TWOOPTION_YESNO = SELECTION};

        /// <summary>
        /// Holds the dialog built by the latest Show call; each call replaces it, and only Show
        /// uses it.
        /// </summary>
        private static MessageBoxZALREVIA newMessageBox;
        /// <summary>
        /// Upper bound in pixels on the width computed from the text; a larger MinimumSize can
        /// still widen the form past it.
        /// </summary>
        private const int maxWidth = 600;
        string lingua;

        private MessageBoxZALREVIA(string language) {
            lingua = language;

            // The culture must be set before InitializeComponent, because ApplyResources there
            // reads the texts and layout for it. It stays set on the calling thread after the
            // dialog closes, and an unknown culture name throws here, outside the try in Show.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);

            InitializeComponent();
        }

        /// <summary>
        /// Visualizza un MessageBox
        /// </summary>
        /// <param name="type">Imposta il tipo di MessageBox</param>
        /// <param name="text">Messaggio da visualizzare</param>
        private void MessageBoxZALREVIASetup(MESSAGEBOX_STATE type, string text) {
            int width, height;

            //Messaggio di testo
            this.textBoxZALREVIA1.Text = text;

            //Dimensiono sulla base dell'altezza testo
            Graphics g = this.CreateGraphics();
            // With no width limit, MeasureString returns the width of the widest line, with line
            // breaks in the text respected.
            SizeF size = g.MeasureString(text, this.Font);
            g.Dispose();
            // For example, a measured width of 300 gives 300 + 48 + 3 + 40 = 391, while 700 is
            // capped to maxWidth, 600.
            if (size.Width <= maxWidth)
                width = (int)size.Width + 48 + 3 + 40;
            else
                width = maxWidth;
            // The lines are counted at the text box's width before the resize below. For example,
            // 3 lines with a 13-pixel font give 3 * 13 + 25 + 30 = 94.
            height = this.textBoxZALREVIA1.LinesCount() * this.textBoxZALREVIA1.Font.Height + 25 + 30;
            // Mono does not hold the form to its MinimumSize, so the width is kept to it here.
            this.Size = new Size(Math.Max(width, this.MinimumSize.Width), height);

            // Buttons are placed from the width the form actually took, which MinimumSize may have
            // raised above the computed one.
            width = this.Size.Width;

            // Button slots are 80 pixels apart, with the rightmost left edge at width - 140. For a
            // width of 391, Yes sits at 91, No at 171 and Cancel or OK at 251.
            switch (type) {
                case MESSAGEBOX_STATE.INFORMATION:
                    this.btnOk.Location = new System.Drawing.Point(width - 60 - 80, 0);
                    this.btnOk.Visible = true;

                    // Selecting the first button gives it focus, so pressing Enter answers with
                    // it.
                    this.btnOk.Select();
                    this.pb_Top.Image = global::DLL_MessageDialog.Properties.Resources.INFORMATION;
                    this.pb_IcoText.Image = global::DLL_MessageDialog.Properties.Resources.INFORMATION_ICO;

                    break;
                case MESSAGEBOX_STATE.QUESTION:
                    this.btnYes.Location = new System.Drawing.Point(width - 60 - 240, 0);
                    this.btnYes.Visible = true;
                    this.btnNo.Location = new System.Drawing.Point(width - 60 - 160, 0);
                    this.btnNo.Visible = true;
                    this.btnCancel.Location = new System.Drawing.Point(width - 60 - 80, 0);
                    this.btnCancel.Visible = true;

                    this.btnYes.Select();
                    this.pb_Top.Image = global::DLL_MessageDialog.Properties.Resources.INFORMATION;
                    this.pb_IcoText.Image = global::DLL_MessageDialog.Properties.Resources.QUESTION_ICO;

                    break;
                case MESSAGEBOX_STATE.DELETE:
                    this.btnYes.Location = new System.Drawing.Point(width - 60 - 240, 0);
                    this.btnYes.Visible = true;
                    this.btnNo.Location = new System.Drawing.Point(width - 60 - 160, 0);
                    this.btnNo.Visible = true;
                    this.btnCancel.Location = new System.Drawing.Point(width - 60 - 80, 0);
                    this.btnCancel.Visible = true;

                    this.btnYes.Select();
                    this.pb_Top.Image = global::DLL_MessageDialog.Properties.Resources.INFORMATION;
                    this.pb_IcoText.Image = global::DLL_MessageDialog.Properties.Resources.DELETE_ICO;

                    break;
                case MESSAGEBOX_STATE.WARNING:
                    this.btnOk.Location = new System.Drawing.Point(width - 60 - 80, 0);
                    this.btnOk.Visible = true;

                    this.btnOk.Select();
                    this.pb_Top.Image = global::DLL_MessageDialog.Properties.Resources.WARNING;
                    this.pb_IcoText.Image = global::DLL_MessageDialog.Properties.Resources.WARNING_ICO;

                    break;
                case MESSAGEBOX_STATE.ERROR:
                    this.btnOk.Location = new System.Drawing.Point(width - 60 - 80, 0);
                    this.btnOk.Visible = true;

                    this.btnOk.Select();
                    this.pb_Top.Image = global::DLL_MessageDialog.Properties.Resources.ERROR;
                    this.pb_IcoText.Image = global::DLL_MessageDialog.Properties.Resources.ERROR_ICO;

                    break;
                case MESSAGEBOX_STATE.SELECTION:
                    this.btnYes.Location = new System.Drawing.Point(width - 60 - 240, 0);
                    this.btnYes.Visible = true;
                    // With only two buttons, No takes the rightmost slot that Cancel uses in
                    // QUESTION, and the middle slot stays empty.
                    this.btnNo.Location = new System.Drawing.Point(width - 60 - 80, 0);
                    this.btnNo.Visible = true;

                    this.btnYes.Select();
                    this.pb_Top.Image = global::DLL_MessageDialog.Properties.Resources.INFORMATION;
                    this.pb_IcoText.Image = global::DLL_MessageDialog.Properties.Resources.QUESTION_ICO;

                    break;
            }
        }

        /// <summary>
        /// Each call builds a fresh dialog, so nothing carries over from an earlier message.
        /// </summary>
        public static DialogResult Show(string txtMessage, MESSAGEBOX_STATE type, string language)
        {
            newMessageBox = new MessageBoxZALREVIA(language);

            newMessageBox.MessageBoxZALREVIASetup(type, txtMessage);

            try {
                return newMessageBox.ShowDialog();
            }
            catch (Exception e) {
                string stato = e.ToString();
            }

            // Reached only when ShowDialog throws; the exception is caught and the caller gets
            // Abort instead.
            return DialogResult.Abort;
        }

        #region Event Handler

        private void MessageBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen borderPen = new Pen(Color.FromArgb(96, 155, 173), 1);
            // The rectangle is one pixel smaller than the form, so the right and bottom edges of
            // the one-pixel border stay inside the painted area.
            Rectangle drawArea = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            LinearGradientBrush backgroundLGB = new LinearGradientBrush(drawArea, Color.FromArgb(96, 155, 173), Color.FromArgb(245, 251, 251), System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            g.FillRectangle(backgroundLGB, drawArea);

            g.DrawRectangle(borderPen, drawArea);
        }

        private void MessageBoxZALREVIA_Load(object sender, EventArgs e)
        {
        }

        private void MessageBoxZALREVIA_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the designer, lets this handler see Escape even while a button
            // has focus. Closing a modal form makes ShowDialog return Cancel, also on dialogs that
            // show only OK.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        #endregion
    }
}
