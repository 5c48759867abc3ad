using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Configuration;
using System.Windows.Forms;

namespace Priteno.Interop.EW
{
	public class EW_Interface:StartInteropClass
	{
        /// <summary>
        /// Stays null until SetPath runs, so any call before that passes a null path to the native
        /// components.
        /// </summary>
        public StringBuilder OptyWinPath;
        bool _StateEW=false;
        bool _StateMEM=false;
        bool _StateREP=false;
        bool _StateLW=false;
        
        public bool StateEW
        {
            get{return _StateEW;}
            set{_StateEW=value;}
        }
        public bool StateMEM
        {
            get{return _StateMEM;}
            set{_StateMEM=value;}
        }
        public bool StateREP
        {
            get{return _StateREP;}
            set{_StateREP=value;}
        }
        public bool StateLW
        {
            get{return _StateLW;}
            set{_StateLW=value;}
        }
        
        /// <summary>
        /// Set the Current OptyWin Directory
        /// </summary>
        public void SetPath(StringBuilder Path)
        {
            OptyWinPath = new StringBuilder(256);
			OptyWinPath.Length = 0;
			// An empty Path falls back to the "WorkingFolder" app setting; a null Path throws
			// before anything is changed.
			if(Path.ToString().CompareTo("")==0)
				OptyWinPath.Append(ConfigurationSettings.AppSettings["WorkingFolder"]);
			else	OptyWinPath.Append(Path);
            // This changes the working directory for the whole process, so relative file names
            // used afterwards, including the native DLLs' own, resolve against this folder.
            Directory.SetCurrentDirectory(Convert.ToString(OptyWinPath));
        }
        /// <summary>
        /// Get the Current OptyWin Directory
        /// </summary>
        public StringBuilder GetPath()
        {
            return OptyWinPath;
        }
        void ResetPath()
        {
            string OldPath = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(OldPath);
        }
        
        /// <summary>
        /// Define EditWin Window
        /// </summary>
		/// <param name="hwnd">		 -> Handle of the caller window  (can be IntPtr.Zero)</param>
		/// <param name="FName">	 -> File Name of EditWin file</param>
		/// <param name="Params">	 -> Parameters for execution	</param>
		/// <param name="ActionFlag"> -> 0 Open and go back , 1 Open and close , 2 Exit		</param>
		/// <param name="Splash">	 -> 1 Enable Splash Window</param>

        public int ShowEditor(IntPtr hwnd,StringBuilder FName,StringBuilder Params,ref int ActionFlag,int Splash)
        {
            int ok=-9999;
            // The native editor reports failure with 0; other calls in this class use other
            // failure codes, so each check below matches its own function.
            ok = EW_Interop.NewShowEditor(hwnd,OptyWinPath,FName,Params,ref ActionFlag,Splash);
            ResetPath();
		    // The error box is modal and blocks the calling thread until it is dismissed; the
		    // return code is passed on unchanged either way.
		    if(ok==0)MessageBox.Show("Error NewShowEditor");
            return ok;
        }
        /// <summary>
        /// Define Magazzino Window
        /// </summary>
		/// <param name="hwnd">		 -> Handle of the caller window  (can be IntPtr.Zero)</param>
        public int ShowMagazzino(IntPtr hwnd)
        {
            int ok=-9999;
            ok = EW_Interop.NewShowMagazzino(hwnd);
		    // Here any nonzero result counts as failure, so 0 is success.
		    if(ok!=0)MessageBox.Show("Error ShowMagazzino");
            ResetPath();
            return ok;
        }
        /// <summary>
        /// Show Ottimization Form See DLL Help
        /// </summary>
        /// <param name="hwnd">-> Handle of the caller window  (can be IntPtr.Zero)</param>
        /// <param name="MatrName">-> Matrix to optimize</param>
        public int Optimize(IntPtr hwnd, StringBuilder MatrName)
        {
            int ok=-9999;
            ok = EW_Interop.ShowOptimizaForm(hwnd,OptyWinPath,MatrName,1);
            ResetPath();
		    // Only a result of exactly 1 counts as failure; every other value passes without a
		    // message.
		    if(ok==1)MessageBox.Show("Error in OptimizationForm");
            return ok;
        }
        /// <summary>
        /// Init all OptyWin Components
        /// </summary>
        /// <param name="hwnd">-> Handle of the caller window  (can be IntPtr.Zero)</param>
        public int InitEW(IntPtr hwnd)
        {
            // When a component is already initialised its Init method skips the native call and
            // returns -9999, which is added into this total.
            int ok=-9999;
            // The total sums codes with different success meanings, e.g. three successes give 1 +
            // 0 + 0 = 1, so callers cannot read it as a simple success flag.
            ok = InitMEM(hwnd);
            ok+= InitOttrep(hwnd,OptyWinPath);
            ok+= InitLabel(hwnd);           
            ResetPath(); 
            return ok;
        }
        /// <summary>
        /// Close all OptyWin Components
        /// </summary>
        /// <param name="hwnd">-> Handle of the caller window  (can be IntPtr.Zero)</param>
        public int CloseEW(IntPtr hwnd)
        {
            int ok=-9999;
            // Shutdown runs in the reverse order of InitEW: labels, then report, then memory.
            ok = CloseLabel();
            ok+= CloseOttrep();
            ok+= LiberaMEM(hwnd);
            return ok;
        }
  /// <summary>
  /// Init DllMEM
  /// </summary>
  /// <param name="hwnd">-> Handle of the caller window  (can be IntPtr.Zero)</param>
        public int InitMEM(IntPtr hwnd)
        {
            int ok=-9999;
            // The flag is set only after a successful call, so a failed initialisation is tried
            // again on the next call, and a repeated call does nothing and returns -9999.
            if(!StateMEM)
            {
			    ok = EW_Interop.InizializzaDllMEM(hwnd,OptyWinPath);
                // InizializzaDllMEM reports failure with 0; any other value marks memory as
                // loaded.
                if(ok==0)MessageBox.Show("Error InitMEM");
                else StateMEM=true;
            }
            return ok;
        }
  /// <summary>
  /// Close DllMEM
  /// </summary>
  /// <param name="hwnd">-> Handle of the caller window  (can be IntPtr.Zero)</param>
        public int LiberaMEM(IntPtr hwnd)
        {
            int ok=-9999;
            // Freeing is skipped, with a result of -9999, unless InitMEM succeeded first.
            if(StateMEM)
            {
			    ok = EW_Interop.LiberaDllMEM(hwnd);
                // Only 1 means success here; on any other value StateMEM stays true so a later
                // call tries again.
                if(ok!=1)MessageBox.Show("Error LiberaDllMEM");
                else StateMEM=false;
            }
            return ok;
        }
  /// <summary>
  /// Load Matrix in Memory
  /// </summary>
  /// <param name="MatrName">-> Matrix to load</param>
        public int CaricaMatr(StringBuilder MatrName)
        {
            int ok=-9999;
			ok = EW_Interop.CaricaMatricola(MatrName,OptyWinPath);
			// Only 1 means the matrix was loaded.
			if(ok!=1)MessageBox.Show("Error CaricaMatricolaMEM");
            ResetPath();
            return ok;
        }
  /// <summary>
  ///  Unload Matrix from Memory
  /// </summary>
        public int ScaricaMatr()
        {
            int ok=-9999;
            ok = EW_Interop.ScaricaCaricaMatricolaMEM();
			if(ok!=1)MessageBox.Show("Error in ScaricaCaricaMatricolaMEM");
            return ok;
        }
        /// <summary>
        /// Create Cutting Graph
        /// </summary>
        /// <param name="hwnd">-> Handle of the caller window  (can be IntPtr.Zero)</param>
        /// <param name="Left">-> Bound for the Draw</param>
        /// <param name="Top">" "</param>
        /// <param name="Right">" "</param>
        /// <param name="Bottom">" "</param>
        public int CreaGrafica(IntPtr hwnd,int Left,int Top,int Right, int Bottom)
        {
            int ok=-9999;
            ok = EW_Interop.CreaVisualizzaPianoDiTaglio(hwnd,Left,Top,Right,Bottom);
            // The graph calls use 0 for success and any other value for failure.
            if(ok!=0)MessageBox.Show("Error CreaVisualizzaPianoDiTaglio");
            return ok;
        }
        /// <summary>
        /// Destroy Cutting Graph
        /// </summary>
        /// <param name="hwnd">-> Handle of the caller window  (can be IntPtr.Zero)</param>
        /// <param name="Left">-> Bound for the Draw</param>
        /// <param name="Top">" "</param>
        /// <param name="Right">" "</param>
        /// <param name="Bottom">" "</param>
        public int DistruggiGrafica(IntPtr hwnd,int Left, int Top, int Right, int Bottom)
        {
            int ok=-9999;
            ok = EW_Interop.DistruggiVisualizzaPianoDiTaglio(hwnd,Left,Top,Right,Bottom);
            if(ok!=0)MessageBox.Show("Error DistruggiVisualizzaPianoDiTaglio");
            return ok;
        }
        /// <summary>
        /// Go To Next Cut
        /// </summary>
        /// <param name="ElabNum">-> Number of the element</param>
        public int SettaTestaElabCorr(int ElabNum)
        {
            int ok=-9999;
            ok = EW_Interop.SettaTestaElaboratoCorrente(ElabNum);
            // -1 means there is no next element; other results are returned without a message.
            if(ok==-1)MessageBox.Show("Nessun Elaborato Succesivo!");
            return ok;
        }
        /// <summary>
        /// Go To Next Detail
        /// </summary>
        /// <param name="ElabNum">-> Number of the element</param>
        public int SettaElab(int ElabNum)
        {
            int ok=-9999;
            ok = EW_Interop.SettaElaboratoCorrente(ElabNum);
            // -1 means there is no previous element.
            if(ok==-1)MessageBox.Show("Nessun Elaborato Precedente!");
            return ok;
        }
        /// <summary>
        /// Visualize Cutting Graph
        /// </summary>
        /// <param name="hwnd">-> Handle of the caller window  (can be IntPtr.Zero)</param>
        /// <param name="Left">-> Bound for the Draw</param>
        /// <param name="Top">" "</param>
        /// <param name="Right">" "</param>
        /// <param name="Bottom">" "</param>
        public int VisualizzaPiano(IntPtr hwnd,int Left, int Top, int Right, int Bottom)
        {
            int ok=-9999;
            ok = EW_Interop.VisualizzaPianoDiTaglio(hwnd,Left,Top,Right,Bottom);
            if(ok!=0)MessageBox.Show("Error VisualizzaPianodiTaglio");
            return ok;
        }
   /// <summary>
   ///  Init Report Component
   /// </summary>
   /// <param name="hwnd">-> Handle of the caller window  (can be IntPtr.Zero)</param>
   /// <param name="OptyPath">-> OptyWin Path</param>
        public int InitOttrep(IntPtr hwnd,StringBuilder OptyPath)
        {
            int ok=-9999;
            // The report component uses 0 for success, unlike InitMEM where 0 is failure.
            if(!StateREP)
            {
			    ok = EW_Interop.InizializzaReport(hwnd,OptyPath);
                if(ok!=0)MessageBox.Show("Error in InizializzaReport");
                else StateREP=true;
            }
            return ok;
        }
   /// <summary>
   /// Close Report Component
   /// </summary>
        public int CloseOttrep()
        {
            int ok=-9999;
            if(StateREP)
            {
			    // ChiudiReport is called only while StateREP is true, so closing twice returns
			    // -9999 without calling the DLL.
			    ok = EW_Interop.ChiudiReport();
                if(ok!=0)MessageBox.Show("Error ChiudiReport");
                else StateREP=false;
            }
            return ok;
        }
        /// <summary>
        /// Launch Ottrep, Torna -1 se non ci sono matricole in memoria, 1 se è andato a buon fine
        /// </summary>
        public int StampaOttimiz(StringBuilder MatrName, StringBuilder OptyPath)
        {
            int ok=-9999;
            // The result is -1 when no matrix is in memory and 1 on success, so CaricaMatr has to
            // run first.
            ok = EW_Interop.LanciaReportOttimiz(MatrName,OptyPath);
			// Only -1 shows a message; other failure codes pass through silently.
			if(ok==-1)MessageBox.Show("Error LanciaReportOttimizzazione");
            ResetPath();
            return ok;
        }
   /// <summary>
   /// Init Ottlab component
   /// </summary>
   /// <param name="hwnd">-> Handle of the caller window  (can be IntPtr.Zero)</param>
        public int InitLabel(IntPtr hwnd)
        {
            int ok=-9999;
            if(!StateLW)
            {
			    // OptyWinPath is used here instead of a parameter, so SetPath has to run before
			    // InitLabel.
			    ok = EW_Interop.InitLabelPrint(hwnd,OptyWinPath);
                // Only -1 counts as failure; any other result, including unexpected ones, marks
                // the label component as open.
                if(ok==-1)MessageBox.Show("Error InitLabelPrint");
                else StateLW=true;
            }
            return ok;
        }
   /// <summary>
   /// Close Ottlab Component
   /// </summary>
        public int CloseLabel()
        {
            int ok=-9999;
            if(StateLW)
            {
			    ok = EW_Interop.CloseLabelPrint();
                // Closing succeeds only on 0; otherwise StateLW stays true.
                if(ok!=0)MessageBox.Show("Error CloseLabelPrint");
                else StateLW=false;
            }
            return ok;
        }
        /// <summary>
        /// Print Labels
        /// </summary>
        /// <param name="MatrName">-> Matrix containing Labels Index</param>
        public int LWExec(StringBuilder MatrName)
        {
            int ok=-9999;
            ok = EW_Interop.LanciaLabelPrint(MatrName,OptyWinPath);
			if(ok==-1)MessageBox.Show("Error LanciaLabelPrint");
            ResetPath();
            return ok;
        }
/// <summary>
/// Interop External Dlls
/// </summary>
        public class EW_Interop
        {

        /// <summary>
        /// The native functions are declared with the default DllImport settings: ANSI strings, and
        /// each StringBuilder is passed as a writable buffer that the DLL may fill.
        /// </summary>
        [DllImport("EditWay.dll")]
		public static extern int NewShowEditor(IntPtr hwnd,StringBuilder OptyPath,StringBuilder FName,StringBuilder Params,ref int ActionFlag,int Splash);

        [DllImport("EditWay.dll")]
		public static extern int NewShowMagazzino(IntPtr hwnd);

        [DllImport("EditWay.dll")]
		public static extern int ShowOptimizaForm(IntPtr hwnd,StringBuilder OptyPath,StringBuilder MatrName,int LastreMode);

        /// <summary>
        /// Each DLL is loaded by file name on its first call, through the Windows DLL search order,
        /// which can include the working directory set by SetPath.
        /// </summary>
        [DllImport("ViewMatDll.dll")]
        public static extern int InizializzaDllMEM(IntPtr hwnd,StringBuilder OptyPath);

        [DllImport("ViewMatDll.dll")]
		public static extern int LiberaDllMEM(IntPtr hwnd);

        [DllImport("ViewMatDll.dll")]
		public static extern int CaricaMatricola(StringBuilder MrName,StringBuilder OptyPath);

        [DllImport("ViewMatDll.dll")]
		public static extern int ScaricaCaricaMatricolaMEM();

        [DllImport("ViewMatDll.dll")]
		public static extern int SettaElaboratoCorrente(int ElabNum);

        [DllImport("ViewMatDll.dll")]
		public static extern int CreaVisualizzaPianoDiTaglio(IntPtr hwnd,int Left, int Top, int Right, int Bottom);

        [DllImport("ViewMatDll.dll")]
		public static extern int DistruggiVisualizzaPianoDiTaglio(IntPtr hwnd,int Left, int Top, int Right, int Bottom);

        [DllImport("ViewMatDll.dll")]
		public static extern int SettaTestaElaboratoCorrente(int ElabNum);

        [DllImport("ViewMatDll.dll")]
		public static extern int VisualizzaPianoDiTaglio(IntPtr hwnd,int Left, int Top, int Right, int Bottom);

        [DllImport("Ottrep.dll")]
        public static extern int LanciaReportOttimiz(StringBuilder MatName,StringBuilder OptyPath);

        [DllImport("Ottrep.dll")]
		public static extern int InizializzaReport(IntPtr hwnd,StringBuilder OptyPath);

        [DllImport("Ottrep.dll")]
		public static extern int ChiudiReport();

        [DllImport("LWLib.dll")]
		public static extern int InitLabelPrint(IntPtr hwnd,StringBuilder OptyPath);

        [DllImport("LWLib.dll")]
		public static extern int LanciaLabelPrint(StringBuilder MatrName,StringBuilder OptyPath);

        [DllImport("LWLib.dll")]
		public static extern int CloseLabelPrint();
        }

	}
}
