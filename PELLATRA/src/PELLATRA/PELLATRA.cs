/*
 * Main borderless, maximized MDI window of the program. The constructor works out the licence
 * mask; Container_Load then builds everything else from it. A feature ID read from the registry
 * picks the HASP feature. When the caller passes a mask of zero, the mask is read from the
 * hardware key's read-write file or, failing that, from an encrypted registry value.
 * Container_Load runs in a fixed order: database and configuration checks, global state, the
 * realtime process, layout and windows, the background worker and RTX message thread, and then the
 * optional OPC/PLC, dual-line and label components.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using DLL_GLOBAL.MESSAGGI;
using System.Diagnostics;
using DLL_GLOBAL.ENUMERAZIONI;
using DLL_MessageDialog;
using System.IO;
using DLL_RTXManager;
using Ionic.Zip;
using Aladdin.HASP;
using CFGManager;
using Microsoft.Win32;

namespace PELLATRA
{
	public partial class PELLATRA : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.ComponentModel.BackgroundWorker bkWrk ;
		System.Windows.Forms.Timer timerUsbKey;
		private System.Windows.Forms.Timer timerDualLine;
		private System.Windows.Forms.Label lbl_WaitPlease;
		private System.Windows.Forms.Label lbl_ReadingPLC;
		private System.Windows.Forms.Timer timerOPCRead;
		System.Windows.Forms.Timer timerRodagTemp;
		System.Windows.Forms.Timer timerOPCWaitReadCompl;
		System.Windows.Forms.Timer timerJMWaitOpt;
		FrmOPCDataExchange frmOPCDataExchange;
		PLCDirectAccess frmPLCDirectAccess;
		FormExpander expander;
		DLL_GLOBAL.Global _Global;
		private OpenFileDialog ofd;
	    private SaveFileDialog sfd;
		private System.Resources.ResourceManager resManager;
		DLL_RTXManager.RtxManager RtxManager;
	    DLL_DBManager.DBManager myDBManager;
		Thread tRTX;
		DLL_MessageDialog.InputDialogZALREVIA inputDlg;
		Thread tVerifWriteOPC;

		// Declare PELLATRA Menu Classes
		private ManualComands _ComandiManuali;
		private ShapeScanner _ShapeScanner;
		private Diagnostica _Diagnostica;
		private DimLastra _DimLastra;
		private Vista _Vista;
		private ParametriSagoma _ParametriSagoma;
		private Lingua _Lingua;
		private ParamShapeScan _ParamShapeSacan;
		private Sensore _Sensore;
		private LetturaSpex _LetturaSpex;
		private DiamMola _DiamMola;
		private Archivio _Archivio;
		private SpecMachineCicle _SpecMachineCicle;
		private TaraturaDiagonali  _TaraturaDiagonali;
		private Paths _Paths;
		private CopiaFiles _CopiaFiles;
		private ProgramInfo _ProgramInfo;
		private SelectBlock _SelectBlock;
		private Programma _Programma;
		private Parameters1 _Parameters1;
		private Parameters2 _Parameters2;
		private Parameters3 _Parameters3;
		private Lavorazione _Lavorazione;
		private PRITENO_SAGOME.GWShapes _GWShapes;
		private VALLEREL.OWOptim _OWOptim;
		private Statistic _Statistic;
		private CFGManager.CFGManager _CFGManager;
		private Oscilloscopio _Oscilloscopio;
		private SimulaTempi _Simulazione;
		private FillScraps _FillScraps;
		private EDITOR.InsMolatura _InsMolatura;
		private CutDiagramManipulation _CutDiagramManipulation;
		private Laminated _Laminated;
		private WorksMode _WorksMode;
		private WaitDiag _WaitDialog;
		private AlarmLog _AlarmLog;
		private ConfigurazioneMacchina _ConfigurazioneMacchina;



		// Declare BOTTOM,TOP,SHEET,EDITOR,INFO BARs
		private BOTTOM_BAR.BOTTOM_BAR _BOTTOM_BAR = null;
		private TOP_BAR.TOP_BAR _TOP_BAR = null;
		private SHEET.SHEET _SHEET = null;
		private EDITOR.EDITOR _EDITOR = null;
		private INFO.INFO _INFO = null;
		private LOG.LOG _LOG = null;


		/// <summary>
		/// True unless bit 1 of the mask is set. Container_Load can force it back to true when the
		/// realtime process cannot be configured or started, and then it starts neither that
		/// process nor its message thread.
		/// </summary>
		private bool standAlone;
		/// <summary>
		/// Licence bitmask. Bit 1 enables realtime mode and bit 4 the shape scanner. Bit 16 or bit
		/// 8 enables shape cutting and scan-CAD, depending on whether a software key is present.
		/// </summary>
		private int maskSmartCheck;
		private bool closeProgram;
		/// <summary>
		/// Invisible MDI child that is handed to FormExpander so it can measure the client area.
		/// </summary>
		Form getDimesion = new Form();
		string primaInstallazione = "";
		bool RtxEnded = false;
		private double FillScrapsDim1;
		private double FillScrapsDim2;
		private Print _Print = null;
		System.Collections.ArrayList mSC;
		bool UsbPresente;
		string programPathIniz;
		string tipomolaIniz;
		string tipomolaFinale;
		string tipoBusIniz;
		string tipoBusFinale;
		string tipoTavoloIniz;
		string tipoTavoloFinale;
		bool Riavvio;
		DualLineUtility DualLine;
		System.Diagnostics.PerformanceCounter FreeMemoryCounter = new System.Diagnostics.PerformanceCounter();

		Creafile _PrintLabel;

		MachineInterface.IMachineServer ims;
		Stopwatch stopWatch;
		/// <summary>
		/// Holds a HASP error text, the text read from the key file, or the decoded registry
		/// result. When the text is numeric it becomes the new mask.
		/// </summary>
		string HASPInfo;
		/// <summary>
		/// Read from the registry in the constructor; any failure, or a missing key, gives 6.
		/// </summary>
		int HASPFeatureID;
		bool HASPkeyPresente;

		/// <summary>
		/// Limits the HASP login in LoginHASPKey to the licence manager on the local host.
		/// </summary>
		public const string localScope =
			  "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>"
			+ " <haspscope>"
			+ "    <license_manager hostname =\"localhost\" /> "
			+ " </haspscope>";

		// for WM_DeviceChange
		private const int WM_DEVICECHANGE = 0x0219; // 537

		/// <summary>
		/// smartCheck is a mask set by the caller. Only a value of 0 makes the constructor look for
		/// a HASP key or for the registry fallback.
		/// </summary>
		public PELLATRA(int smartCheck)
		{
			InitializeComponent();

			maskSmartCheck = smartCheck;
			standAlone = true;
			UsbPresente = true;
			Riavvio = false;

			// ricava HASPFeatureID
			try
			{
				string HASPInfoPath = "SOFTWARE\\Program\\hasp";
				string HASPInfoSubPath = "Feature";
				RegistryKey LM = Registry.LocalMachine;
				// Opened writable so that the default can be stored when the key is missing.
				RegistryKey subkeyHASP = LM.OpenSubKey(HASPInfoPath, true);
				if (subkeyHASP == null)
				{
					// On first run this creates the key and stores Feature = 6, so later starts
					// read the same ID.
					LM.CreateSubKey(HASPInfoPath);
					subkeyHASP = LM.OpenSubKey(HASPInfoPath, true);
					subkeyHASP.SetValue(HASPInfoSubPath, 6);
					subkeyHASP.Close();
					HASPFeatureID = 6;
				}
				else
				{
					// The cast to int throws if the value is missing or is not a DWORD. The catch
					// below then falls back to 6.
					HASPFeatureID = (int)subkeyHASP.GetValue(HASPInfoSubPath);
				}
			}
			catch (Exception e)
			{
				string err = e.Message;
				HASPFeatureID = 6;
			}

			if (maskSmartCheck == 0)
			{
				// A successful dongle check has already replaced maskSmartCheck inside
				// ReadHASPKey.
				if (SentinelHASPFunctions())
					HASPkeyPresente = true;
				else
				{
					string CFGHASPInfoPath = "SOFTWARE\\Program\\bkp";
					string CFGHASPInfoSubPath = "doom";
					try
					{
						RegistryKey LM = Registry.LocalMachine;
						RegistryKey subkeyCFGHASP = LM.OpenSubKey(CFGHASPInfoPath, true);
						if (subkeyCFGHASP != null)
						{
							// A missing value makes ToString throw here. The catch then marks both
							// the USB key and the HASP key as absent.
							string EncryptedValue = subkeyCFGHASP.GetValue(CFGHASPInfoSubPath).ToString();
							string EncryptKey = Criptatura.GeneraChiaveCrypt();
							string Valore = Criptatura.TripleDESDecryptString(EncryptedValue, EncryptKey);
							this.HASPInfo = Criptatura.CodFunzAbil(Criptatura.GenInfoDecodif(Valore));
							// The decode chain reports failure with the literal "NON OK". Any
							// other result must be numeric, or Convert throws and the catch treats
							// it as no key.
							if (HASPInfo != "NON OK")
							{
								maskSmartCheck = Convert.ToInt32(HASPInfo);
								HASPkeyPresente = true;
							}
							else
							{
								UsbPresente = false;
								HASPkeyPresente = false;
							}
							subkeyCFGHASP.Close();
						}
						else
						{
							UsbPresente = false;
							HASPkeyPresente = false;
						}
					}
					catch (Exception e)
					{
						string err = e.Message;
						UsbPresente = false;
						HASPkeyPresente = false;
					}
				}
			}
			else
				HASPkeyPresente = false;

			// Example: a mask of 21 (binary 10101) has bit 1 set, so the program starts in
			// realtime mode.
			if ((maskSmartCheck & 1) != 0)
				standAlone = false;
			FillScrapsDim1 = 100;
			FillScrapsDim2 = 100;
		}

		/// <summary>
		/// Releases the designer's component container, which owns all the timers. The labels
		/// belong to Controls and are freed by the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the timers, labels and form settings and wires the handlers. timerUsbKey ticks
		/// every 6000 ms, timerDualLine every 50 ms, the OPC timers every 1000 ms (Load may change
		/// the read interval), and timerJMWaitOpt every 2000 ms.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PELLATRA));
			this.bkWrk = new System.ComponentModel.BackgroundWorker();
			this.timerUsbKey = new System.Windows.Forms.Timer(this.components);
			this.timerDualLine = new System.Windows.Forms.Timer(this.components);
			this.lbl_WaitPlease = new System.Windows.Forms.Label();
			this.lbl_ReadingPLC = new System.Windows.Forms.Label();
			this.timerOPCRead = new System.Windows.Forms.Timer(this.components);
			this.timerRodagTemp = new System.Windows.Forms.Timer(this.components);
			this.timerOPCWaitReadCompl = new System.Windows.Forms.Timer(this.components);
			this.timerJMWaitOpt = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// bkWrk
			// 
			this.bkWrk.WorkerReportsProgress = true;
			this.bkWrk.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkWrk_DoWork);
			this.bkWrk.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bkWrk_ProgressChanged);
			// 
			// timerUsbKey
			// 
			this.timerUsbKey.Interval = 6000;
			this.timerUsbKey.Tick += new System.EventHandler(this.timerUsbKey_Tick);
			// 
			// timerDualLine
			// 
			this.timerDualLine.Interval = 50;
			this.timerDualLine.Tick += new System.EventHandler(this.timerDualLine_Tick);
			// 
			// lbl_WaitPlease
			// 
			this.lbl_WaitPlease.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl_WaitPlease.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold);
			this.lbl_WaitPlease.ForeColor = System.Drawing.Color.Red;
			this.lbl_WaitPlease.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_WaitPlease.Location = new System.Drawing.Point(276, 157);
			this.lbl_WaitPlease.Name = "lbl_WaitPlease";
			this.lbl_WaitPlease.Size = new System.Drawing.Size(420, 124);
			this.lbl_WaitPlease.TabIndex = 63;
			this.lbl_WaitPlease.Text = "PLEASE WAIT";
			this.lbl_WaitPlease.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_WaitPlease.Visible = false;
			// 
			// lbl_ReadingPLC
			// 
			this.lbl_ReadingPLC.BackColor = System.Drawing.Color.Red;
			this.lbl_ReadingPLC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl_ReadingPLC.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_ReadingPLC.ForeColor = System.Drawing.Color.Black;
			this.lbl_ReadingPLC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_ReadingPLC.Location = new System.Drawing.Point(264, 389);
			this.lbl_ReadingPLC.Name = "lbl_ReadingPLC";
			this.lbl_ReadingPLC.Size = new System.Drawing.Size(645, 83);
			this.lbl_ReadingPLC.TabIndex = 65;
			this.lbl_ReadingPLC.Text = "Timed test Info";
			this.lbl_ReadingPLC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_ReadingPLC.Visible = false;
			// 
			// timerOPCRead
			// 
			this.timerOPCRead.Interval = 1000;
			this.timerOPCRead.Tick += new System.EventHandler(this.timerOPCRead_Tick);
			// 
			// timerRodagTemp
			// 
			this.timerRodagTemp.Tick += new System.EventHandler(this.timerRodagTemp_Tick);
			// 
			// timerOPCWaitReadCompl
			// 
			this.timerOPCWaitReadCompl.Interval = 1000;
			this.timerOPCWaitReadCompl.Tick += new System.EventHandler(this.timerOPCWaitReadCompl_Tick);
			// 
			// timerJMWaitOpt
			// 
			this.timerJMWaitOpt.Interval = 2000;
			this.timerJMWaitOpt.Tick += new System.EventHandler(this.timerJMWaitOpt_Tick);
			// 
			// PELLATRA
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(969, 768);
			this.Controls.Add(this.lbl_ReadingPLC);
			this.Controls.Add(this.lbl_WaitPlease);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(958, 768);
			this.Name = "PELLATRA";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Tag = "BRATATRA";
			this.Text = "BRATATRA";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.Container_Resize);
			this.Shown += new System.EventHandler(this.PELLATRA_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Container_FormClosing);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PELLATRA_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Container_KeyDown);
			this.Load += new System.EventHandler(this.Container_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Logs into the configured feature and queries the key info. A failed session query leaves
		/// a readable reason in HASPInfo and returns false. On success the key file is read into
		/// the mask. The session is closed in both cases; a failed login simply returns false.
		/// </summary>
		private bool SentinelHASPFunctions()
		{

			bool res = true;
			string InfoHASP = null;
			Aladdin.HASP.Hasp myhasp;
			// The vendor code comes from HASPVendorCode.txt next to the executable. A missing file
			// gives an empty code, so the login does not succeed.
			myhasp = LoginHASPKey(new HaspFeature(HASPFeatureID));
			if (myhasp != null)
			{
				res = true;
				HaspStatus stat = myhasp.GetSessionInfo(Aladdin.HASP.Hasp.KeyInfo, ref InfoHASP);
				if (stat != HaspStatus.StatusOk)
				{
					res = false;
					switch (stat)
					{
						case HaspStatus.FeatureNotFound:
							HASPInfo = "HASP feature not found";
							break;
						case HaspStatus.InvalidHandle:
							HASPInfo = "Invalid HASP handle";
							break;
						case HaspStatus.InvalidFormat:
							HASPInfo = "Invalid HASP format";
							break;
						default:
							HASPInfo = "Invalid HASP Key";
							break;
					}
				}
				else
					ReadHASPKey(myhasp, HaspFileId.ReadWrite);
				LogoutHASPKey(ref myhasp);
			}
			else
				res = false;
			return res;
		}

		private Aladdin.HASP.Hasp LoginHASPKey(Aladdin.HASP.HaspFeature feature)
		{
			Aladdin.HASP.Hasp hasp = new Hasp(feature);

			HaspStatus stat = hasp.Login(CaricaCodiceDaFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "HASPVendorCode.txt")), localScope);
			// Returns null when the login did not take, so callers test for null rather than for
			// the status.
			return (hasp.IsLoggedIn() ? hasp : null);
		}

		/// <summary>
		/// Taken by ref so the caller's variable is set to null after the handle is disposed. A
		/// handle that is not logged in is left as it is.
		/// </summary>
		private void LogoutHASPKey(ref Aladdin.HASP.Hasp hasp)
		{
			// verifico passaggio di parametro
			if (null == hasp || !hasp.IsLoggedIn())
				return;
			// effettuo Logout
			HaspStatus stat = hasp.Logout();
			hasp.Dispose();
			hasp = null;
		}

		/// <summary>
		/// Each early return leaves maskSmartCheck unchanged. The file size is queried first so the
		/// buffer matches the file exactly.
		/// </summary>
		private bool ReadHASPKey(Aladdin.HASP.Hasp hasp, HaspFileId fileId)
		{
			// verifico passaggio di parametro
			if (null == hasp || !hasp.IsLoggedIn())
				return false;
			// apro file (
			HaspFile file = hasp.GetFile(fileId);
			// verifico apertura file
			if (!file.IsLoggedIn())
			{
				return false;
			}
			// verifico dimensione file
			int fileSize = 0;

			HaspStatus stat = file.FileSize(ref fileSize);
			if (HaspStatus.StatusOk != stat)
				return false;
			// leggo file
			byte[] buffer = new byte[fileSize];
			stat = file.Read(buffer, 0, buffer.Length);
			if (HaspStatus.StatusOk != stat)
				return false;

			// Fills HASPInfo from the first bytes of the buffer. A non-empty result is parsed as a
			// decimal number, so for example "21" sets the mask to 21.
			DumpBytes(buffer);

			if (this.HASPInfo != "")
				maskSmartCheck = Convert.ToInt32(this.HASPInfo);

			return true;
		}

		/// <summary>
		/// Scans exactly ten bytes and skips zero bytes instead of stopping at them. Each byte is
		/// taken as one character.
		/// </summary>
		private void DumpBytes(byte[] bytes)
		{
			HASPInfo = "";
			char tempChar;
			for (int i = 0; i < 10; i++)
			{
				if (bytes[i] != 0)
				{
					tempChar = (char)(bytes[i]);
					HASPInfo += tempChar;
				}
			}
		}

		/// <summary>
		/// Returns every line of the file joined with no separator, or an empty string when the
		/// file does not exist. PrimaEchiave stays 0, so the loop ends only at end of stream.
		/// </summary>
		private string CaricaCodiceDaFile(string FileName)
		{
			int PrimaEchiave = 0;
			string hw = "";

			if (System.IO.File.Exists(FileName))
			{
				//Get a StreamReader class that can be used to read the file
				System.IO.StreamReader objStreamReader = new System.IO.StreamReader(FileName);
				while (objStreamReader.EndOfStream == false && PrimaEchiave == 0)
				{
					hw += objStreamReader.ReadLine();
				}
				objStreamReader.Close();
			}
			else
			{
				hw = "";
			}

			return hw;
		}

		private void Container_Load(object sender, EventArgs e)
		{
			Splash.ShowSplashScreen();
			closeProgram = false;

			// If the database or the stored configuration fails, closeProgram is set and loading
			// stops before any window or thread exists.
			if (!initDB())
			{
				closeProgram = true;
				return;
			}

			Splash.SetStatus("Checking configuration...");
			primaInstallazione = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='CURRENT_CONF'", "INFOVALUE");
			// CURRENT_CONF must be non-empty and must pass checkIDConf.
			if (primaInstallazione == "" || !myDBManager.checkIDConf(primaInstallazione))
			{
				closeProgram = true;
				return;
			}

			Splash.SetStatus("Instantiating global variables...");
			_Global = new DLL_GLOBAL.Global(maskSmartCheck, myDBManager, ENUM_GLOBAL.PROGRAM.BRATATRA, HASPkeyPresente);
			myDBManager.msgExp = _Global.EstraiMsgDaDB("1098", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

			Splash.SetStatus("Instantiating RTX class manager...");
			// Realtime mode needs both a bus type and a program name. Without either one, a
			// warning is shown and the program runs stand-alone.
			if (!standAlone && _Global.RtssBusType == "")
			{
				MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB("1017", _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
				_Global.standAlone = standAlone = true;
			}
			if (!standAlone && _Global.RtssProgramName == "")
			{
				MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB("1017", _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
				standAlone = true;
			}

			if (!standAlone)
			{
				RtxManager = new DLL_RTXManager.RtxManager(_Global.myDBManager, _Global.ConfigurazioneScelta, _Global.programPath);
				if (string.Compare(_Global.RtssBusType, "ECAT", true) == 0)
				{
					string ecatXmlFileName = "";
					try
					{
						// The cast throws if the entry is absent or not a string. The helper
						// lookup is then used instead.
						ecatXmlFileName = (string)_Global.CFGParameters["EcatXmlFileName"];
					}
					catch (Exception)
					{
						ecatXmlFileName = DLL_UTILITY.UTILITY.GetValueFromHashParameter("EcatXmlFileName", _Global.CFGParameters);
					}
					RtxManager.CreateEcatXml(ecatXmlFileName);
				}
				// A failed RTX start switches to stand-alone, so the message thread below is not
				// started.
				if (!RtxManager.StartRtx(_Global.RtssProgramName, _Global.RtssBusType, _Global.CFGParameters))
					standAlone = true;
			}

			Splash.SetStatus("Instantiating Resource class manager...");
			resManager = new System.Resources.ResourceManager("PELLATRA.Properties.Resources", this.GetType().Assembly);

			Splash.SetStatus("Expanding PELLATRA Form...");
			// Mono lays out the MDI client area only on demand: done here, so the expander measures it.
			PerformLayout();
			// The child must be parented before FormExpander is built on it.
			getDimesion.MdiParent = this;
			expander = new FormExpander(getDimesion);

			// With the example mask 21, bits 4 and 16 are set, so the shape scanner is on. Shape
			// cutting and scan-CAD are on only without a software key, because bit 8 is clear.
			_Global.ShapescannerOK = (maskSmartCheck & 4) != 0;
			if (!_Global.SoftwareKeyPresente)
			{
				_Global.TaglioSagomeOK = (maskSmartCheck & 16) != 0;
				_Global.ScanCadOK = (maskSmartCheck & 16) != 0;
			}
			else
			{
				bool sagomeAbilitate = (maskSmartCheck & 8) != 0;
				_Global.ScanCadOK = sagomeAbilitate;
				_Global.TaglioSagomeOK = sagomeAbilitate;
			}

			Splash.SetStatus("Initializing forms...");
			initWnd(true);
			if (_Global.TipoCaricoDaCoCP == "2")
				Init_Server();

			// Finding the file means the previous run closed normally. It is deleted now, so if it
			// is absent at a later start this is logged as an abnormal termination.
			string exitOkFile = Path.Combine(_Global.programPath, "BratatraExitOK.txt");
			if (File.Exists(exitOkFile))
				File.Delete(exitOkFile);
			else
				_LOG.addLogExtra("WARNING : Previous abnormal program termination. Restart PC please (Recommended).");

			// Started only after initWnd, because the worker's handlers may use the windows
			// created there.
			bkWrk.RunWorkerAsync();

			Splash.SetStatus("Resizing PELLATRA Form...");
			ResizeContainer();
			Splash.SetStatus("Starting GUI Thread...");
			Splash.SetStatus("Starting RTX<-->WIN Thread...");
			if (!standAlone)
			{
				// This thread handles the RTX message exchange. It exists only outside stand-alone
				// mode and runs at the highest priority.
				tRTX = new Thread(new ThreadStart(GestioneMessaggiRTX));
				tRTX.Priority = ThreadPriority.Highest;
				tRTX.Start();
			}

			_TOP_BAR.SelectBlock(_Global.datiT.n_NumeroBlocchi > 1);

			if (!standAlone)
				_Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.RICHIESTA_VERSIONE);

			_Global.InterfaceVers = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			FileInfo exeInfo = new FileInfo(Path.Combine(_Global.programPath, "PELLATRA.exe"));
			// Adds the first ten characters of the default string form of the executable's
			// last-write date, then records the result in the database together with the realtime
			// version.
			_Global.InterfaceVers += "   (" + exeInfo.LastWriteTime.Date.ToString().Substring(0, 10) + ")";
			myDBManager.RegistraVersioni(_Global.InterfaceVers, _Global.RealtimeVersion.Versione, _Global.GGMacchina);

			programPathIniz = _Global.programPath;
			tipomolaIniz = "";
			tipomolaFinale = "";
			tipoBusIniz = "";
			tipoBusFinale = "";
			tipoTavoloIniz = "";
			tipoTavoloFinale = "";

			int idConfigurazione;
			int.TryParse(_Global.ConfigurazioneScelta, out idConfigurazione);
			// TryParse leaves 0 in idConfigurazione when the configuration is not numeric.
			if (string.IsNullOrEmpty(myDBManager.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSFILE='Interfaccia' AND BCMSPARAM='TipoTestina' AND BCMSCONFIG = " + idConfigurazione, "BCMSVALUE")))
			{
				string tipoTestina;
				// Default head type when no row exists: "0" for classic machines, "2" for
				// configurations 4 and 17, and "3" for all others. The range stored with it is "0
				// % 3".
				if (_Global.IsClassicMach(_Global.ConfigurazioneScelta))
					tipoTestina = "0";
				else if (_Global.ConfigurazioneScelta == "4" || _Global.ConfigurazioneScelta == "17")
					tipoTestina = "2";
				else
					tipoTestina = "3";
				myDBManager.executeQuery("INSERT INTO PELLATRA (BCMSFILE, BCMSLABEL, BCMSPARAM, BCMSVALUE, BCMSCONFIG, BCMSRANGE, BCMSCOMMENTI) VALUES ('Interfaccia', ' ', 'TipoTestina', '" + tipoTestina + "', " + Convert.ToInt32(_Global.ConfigurazioneScelta) + ", '0 % 3', ' ')");
			}

			if (_Global.VersionePRITENO)
				_BOTTOM_BAR.ChangeImagePriteno();
			else
				_BOTTOM_BAR.ChangeImageDemo(_Global.VersioneDemo);

			// Quadrant 2 is stored when Unif0LastraOpp is set; otherwise quadrant 1.
			_Global.refreshHTandDBValue("Interfaccia", "QuadranteVis", _Global.Unif0LastraOpp ? "2" : "1");

			if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("modiLavoro", _Global.CFGParameters) != "0")
				_LOG.addLog(_Global.EstraiMsgDaDB("1115", _Global.ConfigurazioneScelta, _Global.CurrentLanguage), false);

			if (_Global.DualLine)
			{
				DualLine = new DualLineUtility(_Global);
				// If no exchange path could be mapped, the mapping error is logged and the local
				// exchange folder is created.
				if (!DualLine.PathFound)
				{
					_LOG.addLog("DUAL LINE --> " + DualLine.ErroreMappatura, false);
					if (!Directory.Exists("c:\\bratatra\\scambio"))
						Directory.CreateDirectory("c:\\bratatra\\scambio");
				}
			}

			stopWatch = new Stopwatch();

			if (_Global.OPCScambioDati)
			{
				// Direct PLC access marks the OPC connection as up at once. The OPC form path
				// instead starts a background thread that verifies the writes, with VerifWriteOPC
				// cleared first.
				if (_Global.PLCDirectAccess)
				{
					frmPLCDirectAccess = new PLCDirectAccess(_Global, _LOG);
					timerOPCRead.Interval = Convert.ToInt32(_Global.OPCReadInterval);
					_Global.OPCSrvConnecStatus = true;
				}
				else
				{
					frmOPCDataExchange = new FrmOPCDataExchange(_Global);
					timerOPCRead.Interval = Convert.ToInt32(_Global.OPCReadInterval);
					tVerifWriteOPC = new Thread(new ThreadStart(ThScritturaSuPLCOK));
					tVerifWriteOPC.Priority = ThreadPriority.Normal;
					_Global.VerifWriteOPC = false;
					tVerifWriteOPC.Start();
				}
			}

			if (_Global.OptyWayClients)
				_PrintLabel = new Creafile(_Global);

			// Written only after every step above has finished.
			_LOG.addLogExtra("BRATATRA started ! (Vers.: " + _Global.InterfaceVers + " )");
		}

		private void Container_Resize(object sender, EventArgs e)
		{
			// Resize events that fire before Container_Load has built the expander are ignored.
			if (expander != null)
				ResizeContainer();
		}
	}
}
