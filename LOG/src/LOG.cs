/*
 * Writes timestamped lines to two text files, Alarm.log and Pellatra.log, in a Log folder under
 * the program path, and shows single lines in an on-screen list box. addLog and addLogStr write to
 * Alarm.log. They can swap a numeric code for text looked up through the shared Global object.
 * After writing, they push the finished line into Global.MessaggiPerLog and queue a new-log
 * message for the interface. addLogExtra writes only to Pellatra.log, unless debug cycle mode is
 * on. A file that is newly created or rotated gets an interface-version header line. Each file is
 * rotated once it passes 1 MiB, and write failures are shown in a critical dialog instead of being
 * thrown to the caller.
 */
using DLL_MessageDialog;
using System;
using System.Linq;
using System.Windows.Forms;
using DLL_GLOBAL;
using System.IO;
using MESSAGGI = DLL_GLOBAL.MESSAGGI;

namespace LOG
{
    public partial class LOG : Form
    {
        /// <summary>
        /// Shared application state: it supplies the program path, interface version, language and
        /// debug flag, and it receives finished log lines and interface messages.
        /// </summary>
        private Global _Global;
        /// <summary>
        /// Base folder for the Log directory, taken from the program path with "\Bin" removed.
        /// </summary>
        private string LogPath;

        public LOG(Global _Glob, Boolean BordoDX)
        {
            InitializeComponent();
            _Global = _Glob;
            // Replace removes every case-sensitive "\Bin", so "C:\App\Bin" becomes "C:\App" and
            // the logs go to "C:\App\Log". CreateDirectory does nothing if the folder already
            // exists.
            LogPath = _Global.programPath.Replace("\\Bin", "");
            Directory.CreateDirectory(Path.Combine(LogPath, "Log"));
            // The flag passed in as BordoDX decides whether the left border column is shown.
            showBordoSX(BordoDX);
        }

        #region utilities
        //======================================================
        //
        // Metodi di utilita
        //
        //
        //======================================================

        public void ResizeLog(int width)
        {
            this.Width = width;
        }
        /// <summary>
        /// Sets both dimensions, unlike the width-only overload above.
        /// </summary>
        public void ResizeLog(int widthDisp, int height)
        {
            this.Width = widthDisp;
            this.Height = height;
        }

        //======================================================
        /// <summary>
        /// Add message to log
        /// </summary>
        /// <param name="message">message to add</param>
        public void addLog(string message, bool decode)
        {
            // Creato marks a file that does not exist yet, so that the version header is written
            // before the first message.
            Boolean Creato = false;
            StreamWriter swOut = null;
            try
            {
                // Rotation runs before the existence check. A rotated file already holds its
                // header, so Creato stays false and the header is not written twice.
                CheckDimLog();

                string strOut = null;
                String messageFix;

                if (!File.Exists(LogPath + "\\Log\\Alarm.log"))
                    Creato = true;

                // Scrive Log allarmi
                swOut = new StreamWriter(LogPath + @"\Log\Alarm.log", true);

                if (Creato)
                {
                    // Concatenating null with a string gives just the string. The format is a
                    // two-digit day, month and year, then 24-hour time, two spaces and the text.
                    strOut = strOut + string.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, " BRATATRA Interface Version : " + _Global.InterfaceVers);
                    swOut.WriteLine(strOut);
                    strOut = null;
                }

                messageFix = String.Empty;

                // With decode, the message is treated as a code. For example, "12" is looked up as
                // "0012" and written as "[12] " followed by the text found.
                if (decode)
                {
                    messageFix = decodeMsg(message);
                    messageFix = "[" + message + "] " + messageFix;
                }
                else
                    messageFix = message;

                strOut = strOut + string.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, messageFix);
                swOut.WriteLine(strOut);
                // The file is closed and complete before the shared list and the interface are
                // updated.
                swOut.Close();

                // The line is added before MSG_NEW_LOG is queued, so whoever handles that message
                // finds the line already in the list. Failed writes reach neither list.
                _Global.MessaggiPerLog.Add(strOut);
                _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MSG_NEW_LOG);
            }
            catch (Exception ex)
            {
                // Disposing releases the file handle when the failure came after the writer was
                // opened.
                if (swOut != null)
                    swOut.Dispose();
                MessageBoxZALREVIA.Show("" + ex.ToString(), MessageBoxZALREVIA.MESSAGEBOX_STATE.CRITICAL_DIALOG, _Global.CurrentLanguage);
            }
        }
        //======================================================
        /// <summary>
        /// Add message to log
        /// </summary>
        /// <param name="message">message to add</param>
        public void addLog(string message)
        {
            // Writes to Alarm.log without looking up a code.
            addLog(message, false);
        }
        //======================================================

        /// <summary>
        /// Add extra message to log
        /// </summary>
        /// <param name="message">message to add</param>
        public void addLogExtra(string message)
        {
            string strOut = null;
            StreamWriter swOut;
            Boolean Creato = false;
            FileInfo myNewFile;
            FileStream fs;
            String messageFix;

            // In debug cycle mode the same text is also written to Alarm.log and reported to the
            // interface, before and apart from the Pellatra.log write.
            if (_Global.DebugCiclo)
                addLog(message);

            try
            {
                // Pellatra.log has its own size check here; the same steps are used for Alarm.log
                // in CheckDimLog.
                myNewFile = new FileInfo(LogPath + @"\Log\Pellatra.log");
                if (myNewFile.Exists && myNewFile.Length > 1048576)
                {
                    // The archive copy is made before the delete. If the copy throws, the current
                    // file stays and the dialog is shown.
                    EseguiCopiaLog(LogPath + "\\Log\\", LogPath + "\\Log\\Pellatra.log");

                    File.Delete(LogPath + "\\Log\\Pellatra.log");
                    fs = File.Create(LogPath + "\\Log\\Pellatra.log");
                    fs.Close();
                    swOut = new StreamWriter(LogPath + "\\Log\\Pellatra.log", true);
                    strOut = strOut + string.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, " BRATATRA Interface Version : " + _Global.InterfaceVers);
                    swOut.WriteLine(strOut);
                    swOut.Close();
                }

                // After a rotation the file exists again, so Creato stays false and no second
                // header is written.
                strOut = null;
                if (!File.Exists(LogPath + "\\Log\\Pellatra.log"))
                    Creato = true;

                // The second argument true opens in append mode, creating the file if it is
                // missing.
                swOut = new StreamWriter(LogPath + "\\Log\\Pellatra.log", true);

                if (Creato)
                {
                    strOut = strOut + string.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, " BRATATRA Interface Version : " + _Global.InterfaceVers);
                    swOut.WriteLine(strOut);
                    strOut = null;
                }

                messageFix = String.Empty;
                messageFix = message;

                strOut = strOut + string.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, messageFix);
                swOut.WriteLine(strOut);
                swOut.Close();
            }
            catch (Exception ex)
            {
                MessageBoxZALREVIA.Show("" + ex.ToString(), MessageBoxZALREVIA.MESSAGEBOX_STATE.CRITICAL_DIALOG, _Global.CurrentLanguage);
            }
        }
        //======================================================
        /// <summary>
        /// Add message to log
        /// </summary>
        /// <param name="vetMsg">message to add and its extra text</param>
        public void addLogStr(string[] vetMsg, bool decode)
        {
            Boolean Creato = false;
            string strOut = null;
            StreamWriter swOut = null;
            String messageFix;
            try
            {

                // Alarm.log is rotated before writing, the same as in addLog.
                CheckDimLog();


                if (!File.Exists(LogPath + "\\Log\\Alarm.log"))
                    Creato = true;
                
                // Scrive Log allarmi
                swOut = new StreamWriter(LogPath + @"\Log\Alarm.log", true);

                if (Creato)
                {
                    strOut = strOut + string.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, " BRATATRA Interface Version : " + _Global.InterfaceVers);
                    swOut.WriteLine(strOut);
                    strOut = null;
                }

                messageFix = String.Empty;

                // Only vetMsg[0] is decoded. vetMsg[1] is added after a space, so the array needs
                // at least two items, or the index error lands in the catch.
                if (decode)
                {
                    // ricavo il messaggio del Device
                    messageFix = decodeMsg(vetMsg[0]);
                    messageFix = "[" + vetMsg[0] + "] " + messageFix;
                }
                else
                    messageFix = vetMsg[0];

                // Formatto il messaggio orario dell'evento Device
                strOut = strOut + string.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, (messageFix + " " + vetMsg[1]));
                swOut.WriteLine(strOut);
                swOut.Close();

                _Global.MessaggiPerLog.Add(strOut);
                _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MSG_NEW_LOG);
            }
            catch (Exception ex)
            {
                if (swOut != null)
                    swOut.Dispose();
                MessageBoxZALREVIA.Show("" + ex.ToString(), MessageBoxZALREVIA.MESSAGEBOX_STATE.CRITICAL_DIALOG, _Global.CurrentLanguage);
            }
        }


        //======================================================
        /// <summary>
        /// Add message to log quickly at real time
        /// </summary>
        /// <param name="strOut">message to add</param>
        public void InserisciInLog(string strOut)
        {
            // Index 0 puts the newest line at the top. Nothing is written to file here, and the
            // list is not trimmed.
            lb_log.Items.Insert(0, strOut);
        }

        //======================================================
        //
        //======================================================
        void CheckDimLog()
        {

            // The file is rotated only when it is larger than 1048576 bytes. A file of exactly 1
            // MiB is kept.
            FileInfo myNewFile;
            FileStream fs;

            // Controllo limite dimensioni Log File ------------------------------
            myNewFile = new FileInfo(LogPath + @"\Log\Alarm.log");
            // This uses the same 1 MiB threshold as Pellatra.log in addLogExtra. Both files rotate
            // independently.
            if (myNewFile.Exists && myNewFile.Length > 1048576)
            {
                EseguiCopiaLog(LogPath + "\\Log\\", LogPath + "\\Log\\Alarm.log");

                File.Delete(LogPath + "\\Log\\Alarm.log");
                fs = File.Create(LogPath + "\\Log\\Alarm.log");
                fs.Close();
                string strOut = null;
                StreamWriter swOut = new StreamWriter(LogPath + "\\Log\\Alarm.log", true);
                strOut = strOut + string.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, " BRATATRA Interface Version : " + _Global.InterfaceVers);
                swOut.WriteLine(strOut);
                swOut.Close();
            }
            // -------------------------------------------------------------------
        }

        /// <summary>
        /// Copies a log to path + "Alarm" or "Pellatra" + DateTime.Now.Ticks + ".lbk". It then
        /// deletes every .lbk file in that folder whose last write is more than 200 whole days old.
        /// </summary>
        private void EseguiCopiaLog(string path, string NomefileLog)
        {
            //Metto il nome dell'allarme nel nome del file

            string NuovonomefileLog;
            // The archive prefix comes from the file name, compared case-insensitively. Anything
            // not containing "ALARM." is archived as Pellatra.
            if (NomefileLog.ToUpper().Contains("ALARM."))
                NuovonomefileLog = path + "Alarm" + DateTime.Now.Ticks.ToString() + ".lbk";
            else
                NuovonomefileLog = path + "Pellatra" + DateTime.Now.Ticks.ToString() + ".lbk";

            // File.Copy without overwrite throws if the target exists, so any file with the same
            // tick-stamped name is removed first.
            if (File.Exists(NuovonomefileLog))
                File.Delete(NuovonomefileLog);



            File.Copy(NomefileLog, NuovonomefileLog);


            // The cleanup covers every .lbk in the folder, both Alarm and Pellatra archives, and it
            // runs only when a rotation happens.
            string[] fileEntries = Directory.GetFiles(path, "*.lbk");
            foreach (string fileName in fileEntries)
            {
                // Age is measured from the file's last write time, not its creation time.
                TimeSpan DiffTS1 = DateTime.Now.Subtract(File.GetLastWriteTime(fileName));

                // Days counts whole days only, so a file 200 days and 23 hours old is kept and one
                // 201 days old is deleted.
                if (DiffTS1.Days > 200)
                    File.Delete(fileName);

            }
        }

        #endregion

        private string decodeMsg(string msg)
        {
            // PadLeft pads only shorter codes: "7" becomes "0007", and "12345" stays as it is. The
            // configuration and language set which text is returned.
            return _Global.EstraiMsgDaDB(msg.PadLeft(4, '0'), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
        }

        /// <summary>
        /// When mode is false, the left border is hidden and its column shrinks to 0 width, so the
        /// list box starts at the edge. When true, the column gets back the 11 units set in the
        /// designer.
        /// </summary>
        private void showBordoSX(Boolean mode)
        {
            if (mode==false)
            {
                p_BordoSX.Visible = false;
                tableLayoutPanel1.ColumnStyles[0].SizeType = SizeType.Absolute;
                tableLayoutPanel1.ColumnStyles[0].Width = 0;
            }
            else
            {
                p_BordoSX.Visible = true;
                tableLayoutPanel1.ColumnStyles[0].SizeType = SizeType.Absolute;
                tableLayoutPanel1.ColumnStyles[0].Width = 11;
            }
        }
    }
}
