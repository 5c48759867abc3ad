using System.Drawing;
using System.Windows.Forms;

namespace PELLATRA
{
    /// <summary>
    /// The start-up window: the `splash` picture with a status line, shown while the main form loads
    /// (Container_Load) and closed when the main form is shown.
    /// </summary>
    public class Splash : Form
    {
        private static Splash frmSplash;
        private Label lblStatus;

        private Splash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(480, 300);
            BackColor = Color.White;
            BackgroundImage = Properties.Resources.splash;
            BackgroundImageLayout = ImageLayout.Stretch;
            lblStatus = new Label();
            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Height = 24;
            lblStatus.BackColor = Color.Transparent;
            Controls.Add(lblStatus);
        }

        public static void ShowSplashScreen()
        {
            if (frmSplash != null)
                return;
            frmSplash = new Splash();
            frmSplash.Show();
            frmSplash.Refresh();
        }

        public static void SetStatus(string status)
        {
            if (frmSplash == null)
                return;
            frmSplash.lblStatus.Text = status;
            frmSplash.lblStatus.Refresh();
        }

        public static void CloseForm()
        {
            if (frmSplash == null)
                return;
            frmSplash.Close();
            frmSplash.Dispose();
            frmSplash = null;
        }
    }
}
