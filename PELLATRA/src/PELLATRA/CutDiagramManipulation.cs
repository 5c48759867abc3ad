/*
 * Edits a six-bit mask through six check boxes and passes the result to subscribers. The caller
 * sets MaskCDM before showing the dialog, and on Shown each box is checked from its own bit (X bit
 * 0, Y 1, Z 2, W 3, Q 4, R 5). Apply and OK rebuild the mask from the boxes, store it in MaskCDM
 * and raise ApplyCutDiagramManipulation. OK then closes the form and queues a global message,
 * while Cancel closes without applying.
 */
using System;
using System.Windows.Forms;

namespace PELLATRA
{
    public partial class CutDiagramManipulation : Form
    {
        private DLL_GLOBAL.Global _Global;
        public int MaskCDM;

        public CutDiagramManipulation(DLL_GLOBAL.Global _Glob)
        {
            _Global = _Glob;
            // The UI culture is set before InitializeComponent so that the resource manager loads
            // the texts and layout for the current language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
        }

        #region Private Method

        private void btn_apply_Click(object sender, EventArgs e)
        {
            Apply();
            // Apply stays disabled until a check box changes again.
            btn_apply.Enabled = false;
        }

        private void Apply()
        {
            CutDiagramManipulationEventArgs c = new CutDiagramManipulationEventArgs
                (ck_X_CuttingDiagramManipulation.Checked, ck_Y_CuttingDiagramManipulation.Checked, 
                ck_Z_CuttingDiagramManipulation.Checked, ck_W_CuttingDiagramManipulation.Checked, 
                ck_Q_CuttingDiagramManipulation.Checked, ck_R_CuttingDiagramManipulation.Checked);
            // Each checked box ORs in its own bit; for example, X and Z checked give 1 | 4 = 5.
            int iTemp = 0;
            if (ck_X_CuttingDiagramManipulation.Checked)
                iTemp |= (1 << 0);
            if (ck_Y_CuttingDiagramManipulation.Checked)
                iTemp |= (1 << 1);
            if (ck_Z_CuttingDiagramManipulation.Checked)
                iTemp |= (1 << 2);
            if (ck_W_CuttingDiagramManipulation.Checked)
                iTemp |= (1 << 3);
            if (ck_Q_CuttingDiagramManipulation.Checked)
                iTemp |= (1 << 4);
            if (ck_R_CuttingDiagramManipulation.Checked)
                iTemp |= (1 << 5);
            // MaskCDM is stored before the event is raised, so handlers that read MaskCDM see the
            // new value.
            MaskCDM = iTemp;
            OnApplyCutDiagramManipulation(c);
        }
        #endregion

        #region Event

        public event CutDiagramManipulationEventHandler ApplyCutDiagramManipulation;
        public delegate void CutDiagramManipulationEventHandler(object sender, CutDiagramManipulationEventArgs e);
        protected virtual void OnApplyCutDiagramManipulation(CutDiagramManipulationEventArgs e)
        {
            // With no subscribers no event is raised, but MaskCDM has still been updated.
            if (ApplyCutDiagramManipulation != null)
            {
                ApplyCutDiagramManipulation(this, e);
            }
        }
        #endregion

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Apply();
            this.Close();
            _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.WAIT_AUTO_UPDATE_ON);
        }

        private void CutDiagramManipulation_Shown(object sender, EventArgs e)
        {
            // Assigning Checked raises CheckedChanged only when the value differs, and that
            // handler then re-enables Apply and OK.
            ck_X_CuttingDiagramManipulation.Checked = ((MaskCDM & (1 << 0)) != 0);
            ck_Y_CuttingDiagramManipulation.Checked = ((MaskCDM & (1 << 1)) != 0);
            ck_Z_CuttingDiagramManipulation.Checked = ((MaskCDM & (1 << 2)) != 0);
            ck_W_CuttingDiagramManipulation.Checked = ((MaskCDM & (1 << 3)) != 0);
            ck_Q_CuttingDiagramManipulation.Checked = ((MaskCDM & (1 << 4)) != 0);
            ck_R_CuttingDiagramManipulation.Checked = ((MaskCDM & (1 << 5)) != 0);
        }

        private void ck_CheckedChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
            btn_ok.Enabled = true;
        }
    }
}
