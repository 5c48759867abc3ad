/*
 * Builds a backup archive from the program's log files and database. The three logs and the
 * database are first copied into the backup folder, then a Zip dialog packs that folder's contents
 * into a file named from the current day and month. A completion message is shown, the archive is
 * copied to the first USB volume if one is flagged as present, and the staged copies are deleted.
 * State passes through _Global: FullBackupInCorso is cleared and NomeFile_ZIP is set for later
 * use.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

namespace PELLATRA
{
	public partial class PELLATRA : System.Windows.Forms.Form
	{
		#region Funzioni private usate dall'utente x il backup

		/// <summary>
		/// The steps must run in this order: the staged copies have to exist before zipping and are
		/// removed only after the archive has been built and copied.
		/// </summary>
		private void GeneraZipFileBackup()
		{
			_Global.FullBackupInCorso = false;
			
			// Definisco la dir dove mettere il file
			string DirFileBackup = _Global.programPath.Replace(@"\Bin", "") + _Global.FullBackupDir;

			// Any path containing PELLATRA.NET is redirected to the fixed c:\bratatra folder.
			if (DirFileBackup.ToUpper().Contains("PELLATRA.NET"))
				DirFileBackup = @"c:\bratatra" + _Global.FullBackupDir;


			// Genero il nome del file di backup
			_Global.NomeFile_ZIP = "dump" + DateTime.Now.Date.ToString().Substring(0, 5).Replace ("/", "") + ".zip";

			// Copio i file di log nella cartella di backup
			if (System.IO.File.Exists(Path.Combine(_Global.programPath.Replace(@"\Bin", ""), "Log", "Alarm.log")))
			{
				// File.Copy without an overwrite flag throws if the target exists, so each staged
				// copy is deleted first.
				if (System.IO.File.Exists(Path.Combine(DirFileBackup, "Alarm.log")))
					System.IO.File.Delete	  (Path.Combine(DirFileBackup, "Alarm.log"));
				
				System.IO.File.Copy (Path.Combine(_Global.programPath.Replace(@"\Bin", ""), "Log", "Alarm.log"), Path.Combine(DirFileBackup, "Alarm.log"));
			}

			if (System.IO.File.Exists(Path.Combine(_Global.programPath.Replace(@"\Bin", ""), "Log", "Pellatra.log")))
			{
				if (System.IO.File.Exists(Path.Combine(DirFileBackup, "Pellatra.log")))
					System.IO.File.Delete	  (Path.Combine(DirFileBackup, "Pellatra.log"));

				// Same delete-then-copy step as for Alarm.log; a missing source log is simply left
				// out of the archive.
				System.IO.File.Copy (Path.Combine(_Global.programPath.Replace(@"\Bin", ""), "Log", "Pellatra.log"), Path.Combine(DirFileBackup, "Pellatra.log"));
			}

			if (System.IO.File.Exists(Path.Combine(_Global.programPath.Replace(@"\Bin", ""), "Log", "BCMSRTX.log")))
			{
				if (System.IO.File.Exists(Path.Combine(DirFileBackup, "BCMSRTX.log")))
					System.IO.File.Delete	  (Path.Combine(DirFileBackup, "BCMSRTX.log"));

				System.IO.File.Copy (Path.Combine(_Global.programPath.Replace(@"\Bin", ""), "Log", "BCMSRTX.log"), Path.Combine(DirFileBackup, "BCMSRTX.log"));
			}

			// Copio il database
			if (System.IO.File.Exists(myDBManager.GetPathDB()))
			{
				// The database is staged under the fixed name CFG.DBB, whatever its file name
				// under GetPathDB.
				if (System.IO.File.Exists(Path.Combine(DirFileBackup, "CFG.DBB")))
					System.IO.File.Delete	  (Path.Combine(DirFileBackup, "CFG.DBB"));

				System.IO.File.Copy (myDBManager.GetPathDB(), Path.Combine(DirFileBackup, "CFG.DBB"));
			}

			// Cancello l'eventuale zip gia' salvato
			if (System.IO.File.Exists(Path.Combine(DirFileBackup, _Global.NomeFile_ZIP)))
				System.IO.File.Delete(Path.Combine(DirFileBackup, _Global.NomeFile_ZIP));


			// Finestra della creazione del file Zip
			this.Cursor = Cursors.WaitCursor;
			// The pattern covers every file in the backup folder, so anything else left there is
			// archived too; a same-named archive was deleted just before this.
			Zip ZipFileMaker = new Zip(Path.Combine(DirFileBackup, _Global.NomeFile_ZIP), Path.Combine(DirFileBackup, "*.*"));
			// Recursive makes subfolders of the backup folder part of the archive as well.
			ZipFileMaker.Recursive = true;
			// ShowDialog blocks, so the cursor is reset and the messages below appear only after
			// the dialog closes.
			ZipFileMaker.ShowDialog();
			this.Cursor = Cursors.Default;


			// Messaggio di avviso completato il Backup
			int i = 1016;
			// Message 1016 is read from the database for the chosen configuration and current
			// language.
			DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(i.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.Elab_form_Alarm_Save_Backup, _Global.CurrentLanguage);
			

			// Copio il file Zip sulla chiavetta
			string USB_Path = "";
			if (_Global.USBPresente)
			{
				// The first USB volume of the list the top bar shows is used (Mono's DriveInfo reports
				// a mounted USB stick as a fixed drive).
				foreach (UsbEject.Library.Volume drive in new UsbEject.Library.VolumeDeviceClass().Devices)
					if (drive.IsUsb)
					{
						// If no volume reports IsUsb, USB_Path stays empty and Path.Combine below
						// yields just the bare file name.
						USB_Path = drive.LogicalDrive;
						break;
					}
			
				// The overwrite flag replaces an archive of the same name already on the stick.
				System.IO.File.Copy(Path.Combine(DirFileBackup, _Global.NomeFile_ZIP), Path.Combine(USB_Path, _Global.NomeFile_ZIP), true );
				
				
				i = 1076;
				string cStr1 = _Global.EstraiMsgDaDB(i.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
				i = 1177;
				string cStr2 = _Global.EstraiMsgDaDB(i.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
				// The message is text 1076, then the local archive path, then text 1177.
				string CStr = cStr1 + " " + Path.Combine(DirFileBackup, _Global.NomeFile_ZIP) + " " + cStr2;
				DLL_MessageDialog.MessageBoxZALREVIA.Show(CStr, DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.OK_Button, _Global.CurrentLanguage);
			}
			else
			{
				i = 1076;
				// Without a USB stick, only text 1076 and the local archive path are shown.
				DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(i.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + Path.Combine(DirFileBackup, _Global.NomeFile_ZIP), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.OK_Button, _Global.CurrentLanguage);
			}
			
			
			// Cancello i file copiati nella cartella di backup
			if (System.IO.File.Exists(Path.Combine(DirFileBackup, "CFG.DBB")))
				System.IO.File.Delete(Path.Combine(DirFileBackup, "CFG.DBB"));

			// Only the staged copies are removed; the zip file itself stays in the backup folder.
			if (System.IO.File.Exists(Path.Combine(DirFileBackup, "Alarm.log")))
				System.IO.File.Delete(Path.Combine(DirFileBackup, "Alarm.log"));

			if (System.IO.File.Exists(Path.Combine(DirFileBackup, "Pellatra.log")))
				System.IO.File.Delete(Path.Combine(DirFileBackup, "Pellatra.log"));

			if (System.IO.File.Exists(Path.Combine(DirFileBackup, "BCMSRTX.log")))
				System.IO.File.Delete(Path.Combine(DirFileBackup, "BCMSRTX.log"));
			
			
		}
		#endregion
	}
}
