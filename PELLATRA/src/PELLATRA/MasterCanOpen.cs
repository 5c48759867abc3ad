/*
 * Displays CANopen master channel data from _Global.DatiBusCanOpen.DatiMaster in a read-only grid.
 * Shown resets the grid to a single empty row. AggiornaDatiGriglia, called from outside the form,
 * refills the totals and one row per used channel. Ctrl+Shift+F2 passes the form to
 * _Global.CatturaSalvaVideata.
 */
using System;
using System.Windows.Forms;

namespace PELLATRA
{
    public partial class MasterCanOpen : Form
    {
        private DLL_GLOBAL.Global _Global;

        #region Private Method

        public MasterCanOpen(DLL_GLOBAL.Global _glob)
        {
            _Global = _glob;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
        }
        #endregion

        #region Event Handler
        private void MasterCanOpen_Shown(object sender, EventArgs e)
        {
            dgw_MasterCardInfo.Rows.Clear();
            // One row is kept so that the cell [0, 0] selected next exists.
            dgw_MasterCardInfo.RowCount = 1;
            dgw_MasterCardInfo.CurrentCell = dgw_MasterCardInfo[0, 0];
        }

        public void AggiornaDatiGriglia()
        {
            string sTemp = "";
            // With no used channels, the grid and text boxes keep their previous contents.
            if (_Global.DatiBusCanOpen.DatiMaster.UsedChannel > 0)
            {
                txt_MaxNumChannel.Text = _Global.DatiBusCanOpen.DatiMaster.MaxNumChannel.ToString();
                txt_UsedChannel.Text = _Global.DatiBusCanOpen.DatiMaster.UsedChannel.ToString();
                // The grid is resized before filling, so row indices 0 to UsedChannel - 1 exist.
                // Column indices 0 to 6 follow the designer's column order, from ChannelBaudRate
                // to PercUsedChannel.
                dgw_MasterCardInfo.RowCount = _Global.DatiBusCanOpen.DatiMaster.UsedChannel;
                for (int iCiclo = 0; iCiclo < _Global.DatiBusCanOpen.DatiMaster.UsedChannel; iCiclo++) 
                {
                    dgw_MasterCardInfo[0, iCiclo].Value = _Global.DatiBusCanOpen.DatiMaster.Channel[iCiclo].ChannelBaudRate;
                    sTemp = "";
                    // Status 1 shows INITED, 0 shows OFF, and any other value leaves the cell
                    // empty.
                    switch (_Global.DatiBusCanOpen.DatiMaster.Channel[iCiclo].ChannelStatus)
                    {
                        case 1:
                            sTemp = "INITED";
                            break;
                        case 0:
                            sTemp = "OFF";
                            break;
                    }
                    dgw_MasterCardInfo[1, iCiclo].Value = sTemp;
                    dgw_MasterCardInfo[2, iCiclo].Value = _Global.DatiBusCanOpen.DatiMaster.Channel[iCiclo].TeoricBits1STx;
                    dgw_MasterCardInfo[3, iCiclo].Value = _Global.DatiBusCanOpen.DatiMaster.Channel[iCiclo].RealBits1STx;
                    dgw_MasterCardInfo[4, iCiclo].Value = _Global.DatiBusCanOpen.DatiMaster.Channel[iCiclo].TeoricBits1SRx;
                    dgw_MasterCardInfo[5, iCiclo].Value = _Global.DatiBusCanOpen.DatiMaster.Channel[iCiclo].RealBits1SRx;
                    // Rounded to two decimals, so 37.128 shows as 37.13.
                    dgw_MasterCardInfo[6, iCiclo].Value = Math.Round(_Global.DatiBusCanOpen.DatiMaster.Channel[iCiclo].PercUsedChannel,2);
                }
            }
        }
        #endregion

        private void MasterCanOpen_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so this handler sees the keys even when the grid
            // has focus.
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
                _Global.CatturaSalvaVideata(this);
        }

    }
}
