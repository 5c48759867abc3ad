using System;
using System.IO;
using System.Windows.Forms;
using DLL_DBManager;
using DLL_GLOBAL;
using DLL_GLOBAL.ENUMERAZIONI;

namespace parametri_azionamento
{
    static class Program
    {
        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Come Diagnostica → AxesTuning del programma principale: database della cartella
            // corrente, porta da CFG DriveSerialPort, scelta drive secondo il tipo di macchina.
            DBManager myDBManager = new DBManager(DBManager.TIPO_DB.SQLITE, Directory.GetCurrentDirectory(), " To be defined ");
            if (!myDBManager.checkDBConnection())
                return;
            Global _Global = new Global(0, myDBManager, ENUM_GLOBAL.PROGRAM.BRATATRA, false);
            int numPort = Convert.ToInt32(_Global.DriveSerialPort);
            if (_Global.IsClassicMach(_Global.ConfigurazioneScelta))
                Application.Run(new SceltaDriveClassic(_Global, numPort));
            else
                Application.Run(new SceltaDriveZalrevia(_Global, numPort));
        }
    }
}
