/*
 * Drives a native optimisation library through text commands. Setting Active to true sets the
 * working directory and calls InitOW, which switches the library on and initialises it; setting it
 * false goes through CloseOW. While active, each operation is a series of command strings sent by
 * ExecuteActionOPT, with replies read back from two 256-character buffers. Execute sends the file
 * paths and parameters held in the properties, starts the optimisation, saves results and reads
 * the best algorithm index into SolutionIndex; SaveSolution and Abort act on that run.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using System.IO;

namespace Priteno.Interop.OW
{
  /// <summary>
  /// Summary description for OW_Interface.
  /// </summary>
  public class OW_Interface
  {
    /// <summary>
    /// Gets or sets result XML file name.
    /// </summary>
    private string FResultsXML;
    /// <summary>
    /// Gets or sets machine description (machine profile description = "PAR_O_CncXXX.d_mpar")
    /// </summary>
    private string FDescrParco;
    /// <summary>
    /// /// Gets or sets batch file name (for optywin result file).
    /// </summary>
    private string FName;
    /// <summary>
    /// Gets or sets cnc files folder.
    /// </summary>
    private string FCncFolder;
    /// <summary>
    /// Gets or sets input mode.
    /// </summary>
    private TIOModesOW FInputMode = TIOModesOW.XTR;
    /// <summary>
    /// Gets the index of best solution.
    /// </summary>
    private int FSolutionIndex;


    #region cleanup

    ~OW_Interface()
    {
    }

    #endregion

    #region Properties
    /// <summary>
    /// Gets or sets parent window.
    /// </summary>
    private IntPtr FParentWindow = IntPtr.Zero;
    public IntPtr ParentWindow
    {
      get { return FParentWindow; }
      set { FParentWindow = value; }
    }

    /// <summary>
    /// An empty string makes SetPath fall back to the WorkingFolder app setting.
    /// </summary>
    string FWorkingDirectory = "";
    /// <summary>
    /// Gets or sets optywin working path: empty for the configured working folder, otherwise the path defined by user.
    /// </summary>
    public string WorkingDirectory
    {
      get { return FWorkingDirectory; }
      set { FWorkingDirectory = value; }
    }

    #endregion

    #region presentation
    PritenoMSG FMsgHandler = null;

    public PritenoMSG MsgHandler
    {
      get { return FMsgHandler; }
      set { FMsgHandler = value; }
    }
    #endregion
    bool FActive = false;

    /// <summary>
    /// Gets or sets flag of dll initial status.
    /// </summary>
    public bool Active
    {
      get { return FActive; }
      set
      {
        // Assigning the current value again does nothing, so InitOW or CloseOW is not repeated.
        if (FActive == value)
          return;
        try
        {
          if (value)
          {
            // SetPath runs first so that OptyWinPath and the process current directory are set
            // before the library is initialised.
            this.SetPath(WorkingDirectory);
            // FActive is still false here, so InitOW does the initialisation and sets FActive
            // itself on success; this setter never assigns FActive directly.
            int RetVal = InitOW(IntPtr.Zero);
            String s = "";
            // -9999 is what InitOW returns when SetOptyLibDelphi throws, so it is reported apart
            // from other negative codes; the translated text is left in s.
            if (RetVal < 0)
              if (RetVal == -9999)
              {
                MsgHandler.Translate("ERROR", "PRITENO KEY SUPERVISOR!!!", ref s);
              }
              else
              {
                MsgHandler.Translate("ERROR", "ERRORE INIT_OW!!!", ref s);
              }
          }
          else
          {
            CloseOW(GraphicsHandle);
          }
        }
        catch (Exception e)
        {
          String s = e.ToString();
        }
      }
    }

    /// <summary>
    /// Sets optywin working path.
    /// </summary>
    /// <param name="Path">New working path</param>
    public void SetPath(String Path)
    {
      // Only an empty string selects the WorkingFolder app setting; any other value is used as
      // given. Directory.SetCurrentDirectory changes the current directory of the whole process
      // and throws for a null or missing folder.
      if (Path == "")
        OptyWinPath = System.Configuration.ConfigurationSettings.AppSettings["WorkingFolder"];
      else OptyWinPath = Path;

      Directory.SetCurrentDirectory(OptyWinPath);
    }

    /// <summary>
    /// Gets optywin working path.
    /// </summary>
    public string OptyWinPath;

    /// <summary>
    /// Gets optywin working path.
    /// </summary>
    /// <returns>Current working path</returns>
    public string GetPath()
    {
      return OptyWinPath;
    }
    public void ResetPath()
    {
      String s = Directory.GetCurrentDirectory();
      Directory.SetCurrentDirectory(s);
    }

    /// <summary>
    /// Initializes dll resources.
    /// </summary>
    /// <param name="hwnd">Main application window.</param>
    /// <returns>Error code.</returns>
    public int InitOW(IntPtr hwnd)
    {
      // -9999 is returned unchanged when the wrapper is already active or when SetOptyLibDelphi
      // throws, for example when EditWay.dll cannot be loaded.
      int RetVal = -9999;
      String MessagesClass;
      if (!Active)
      {
        try
        {
          OW_Interface.OW_Interop.SetOptyLibDelphi(1);
        }
        catch (Exception)
        {
          return RetVal;
        }

        RetVal = OW_Interface.OW_Interop.EWInitDll(hwnd, new StringBuilder(WorkingDirectory));

        // Any nonzero result from EWInitDll, negative values included, marks the wrapper active;
        // only 0 is treated as failure.
        if (RetVal != 0)
        {
          FActive = true;
        }
        else
        {
          MessagesClass = "";
          MsgHandler.Translate("Error",
              "Error InitEWDll", ref MessagesClass);
        }
      }
      // Reached on every path except the early return after SetOptyLibDelphi throws.
      ResetPath();
      return RetVal;
    }

    /// <summary>
    /// Always throws, with p appended to the message, so no caller continues past it.
    /// </summary>
    private void EMessageBox(string p)
    {
      throw new Exception("The method or operation is not implemented. (" + p + ")");
    }

    /// <summary>
    /// Saves optimized sheet.
    /// </summary>
    /// <param name="BestAlgTx">Algorithm index of best solution.</param>
    /// <returns>True if successfull, false otherwise.</returns>
    public bool SaveSolution(string BestAlgTx)
    {
      StringBuilder StrOut;
      StringBuilder StrType;
      string Action, strAction, strOutput;
      if (Active)
      {
        StrOut = new StringBuilder(256);
        StrType = new StringBuilder(256);
        Action = "";
        strAction = "";
        // The three commands below pick the best algorithm, set the output folder and end the
        // optimisation, in that order.
        if (IsOptimized())
        {
          Action = "EWOptimizeDM.BestAlg=" + BestAlgTx;
          ExecuteActionOPT(Action, StrOut, StrType);
          // CncFolder is either empty or already ends with a backslash, as its setter ensures.
          strAction = "EWOptimizeDM.PathIsoOutput=" + CncFolder;
          ExecuteActionOPT(strAction, StrOut, StrType);
          ExecuteActionOPT("EWOptimizeDM.EWOptimizeActionList.EndOptimizationAct",
              StrOut, StrType);
          return true;
        }
        else
        {
          strOutput = "";
          MsgHandler.Translate("ERROR",
              "Non ancora ottimizzato!", ref strOutput);
          // The translated text becomes the message of the exception EMessageBox throws, so an
          // active but unoptimised wrapper throws; false is returned only when inactive.
          EMessageBox(strOutput);
        }
      }
      return false;
    }


    /// <summary>
    /// Closes optywin dll resources.
    /// </summary>
    /// <param name="hwnd">Main application window</param>
    public void CloseOW(IntPtr hwnd)
    {
      // When the wrapper is inactive nothing is released. FActive is cleared after the stop.
      if (Active)
      {
        // Reverses the SetOptyLibDelphi(1) made in InitOW, before EWStopDll runs.
        OW_Interop.SetOptyLibDelphi(0);
        OW_Interop.EWStopDll(hwnd);
        FActive = false;
      }
    }


    /// <summary>
    /// Executes main function of the dll.
    /// </summary>
    /// <param name="ActionName">Function name.</param>
    /// <param name="StrOut">Output buffer.</param>
    /// <param name="StrType">Output message.</param>
    public void ExecuteActionOPT(string ActionName, StringBuilder StrOut, StringBuilder StrType)
    {
      // The native signature takes a StringBuilder, so the name is copied into one. StrOut and
      // StrType must have room for what the library writes; every caller here gives 256
      // characters. When inactive nothing is sent and the buffers keep their contents.
      StringBuilder StrVal = new StringBuilder(ActionName);
      if (Active)
      {
        OW_Interface.OW_Interop.GlobalExecuteAction(StrVal, StrOut, StrType);
      }
    }

    /// <summary>
    /// Primo step dell'esecuzione optywin
    /// </summary>
    public void InizializzazioneDati()
    {

      StringBuilder StrOut, StrType;

      StrOut = new StringBuilder(256);
      StrType = new StringBuilder(256);
      //Risoluzione conflitto tra algoritmo automatico e impillatore
      ExecuteActionOPT("EWOptimizeDM.CreaIso=2", StrOut, StrType);

      // Execute calls this method after registering its callbacks and before sending TipoInput and
      // the file paths, so these settings always come first.
      ExecuteActionOPT("EWOptimizeDM.CaricaFromFile=true", StrOut, StrType);
      ExecuteActionOPT("EWOptimizeDM.MatMatricolaSource=true", StrOut, StrType);
      ExecuteActionOPT("EWOptimizeDM.EWOptimizeActionList.ClearResultFile",
          StrOut, StrType);
      ExecuteActionOPT("EWOptimizeDM.EWOptimizeActionList.SettingBeforeOptimizationAct",
          StrOut, StrType);
    }


    /// <summary>
    /// Gets or sets graphic handle (in prior application use only).
    /// </summary>
    private IntPtr FGraphicsHandle = IntPtr.Zero;
    public IntPtr GraphicsHandle
    {
      get { return FGraphicsHandle; }
      set { FGraphicsHandle = value; }
    }
    /// <summary>
    /// Gets or sets sheets file path (optywin input mode: .XTR).
    /// </summary>
    private string FSheetsFileTrasfXTR = "";
    public string SheetsFileTrasfXTR
    {
      get { return FSheetsFileTrasfXTR; }
      set { FSheetsFileTrasfXTR = value; }
    }

    /// <summary>
    /// Gets or sets sheets file path (optywin input mode: .XML).
    /// </summary>
    private string FSheetsFileInputXML = "";
    public string SheetsFileInputXML
    {
      get { return FSheetsFileInputXML; }
      set { FSheetsFileInputXML = value; }
    }
    /// <summary>
    /// Gets or sets pieces file path (optywin input mode: .XTR).
    /// </summary>
    private string FPiecesFileTrasfXTR = "";
    public string PiecesFileTrasfXTR
    {
      get { return FPiecesFileTrasfXTR; }
      set { FPiecesFileTrasfXTR = value; }
    }

    /// <summary>
    /// Gets or sets pieces file path (optywin input mode: .XML).
    /// </summary>

    private string FPiecesFileInputXML = "";
    public string PiecesFileInputXML
    {
      get { return FPiecesFileInputXML; }
      set { FPiecesFileInputXML = value; }
    }

    /// <summary>
    /// Gets or sets parameters file path (optywin input mode: .XTR).
    /// </summary>
    private string FParamsFileTrasfXTR = "";
    public string ParamsFileTrasfXTR
    {
      get { return FParamsFileTrasfXTR; }
      set { FParamsFileTrasfXTR = value; }
    }

    /// <summary>
    /// Gets or sets parameters file path (optywin input mode: .XML).
    /// </summary>
    private string FParamsFileInputXML = "";
    public string ParamsFileInputXML
    {
      get { return FParamsFileInputXML; }
      set { FParamsFileInputXML = value; }
    }
    public string ResultsXML
    {
      get { return FResultsXML; }
      set { FResultsXML = value; }
    }
    public string DescrParco
    {
      get { return FDescrParco; }
      set { FDescrParco = value; }
    }
    /// <summary>
    /// Execute sends -99 as MachineParValue unless ModeEdgeDeletion has been set.
    /// </summary>
    private int FModeEdgeDeletion = -99;
    public int ModeEdgeDeletion
    {
      get { return FModeEdgeDeletion; }
      set { FModeEdgeDeletion = value; }
    }
    public string Name
    {
      get { return FName; }
      set { FName = value; }
    }
    public string CncFolder
    {
      get { return FCncFolder; }
      set
      {
        FCncFolder = value;
        // Keeps only the directory of value plus a trailing backslash: C:\cnc\prog.iso gives
        // C:\cnc\ and C:\cnc\ gives C:\cnc\. A null value passes this check, Path.GetDirectoryName
        // returns null and SlashedPath turns it into "".
        if (FCncFolder != "")
          FCncFolder = PritenoUtils.SlashedPath(Path.GetDirectoryName(value));
      }
    }
    public TIOModesOW InputMode
    {
      get { return FInputMode; }
      set { FInputMode = value; }
    }
    private TAlgsOW FAlg = TAlgsOW.AUTO;
    public TAlgsOW Alg
    {
      get { return FAlg; }
      set { FAlg = value; }
    }

    public bool IsOptimized()
    {
      StringBuilder StrOut, StrType;
      if (Active)
      {
        StrOut = new StringBuilder(256);
        StrType = new StringBuilder(256);

        ExecuteActionOPT("EWOptimizeDM.IsOptimized?", StrOut, StrType);

        // Both replies must match exactly, StrType "BOOL" and StrOut "TRUE"; any other reply, or
        // an inactive wrapper, gives false.
        if (StrType.ToString().CompareTo("BOOL") == 0 &&
            StrOut.ToString().CompareTo("TRUE") == 0)
          return true;
      }
      return false;
    }

    public int SolutionIndex
    {
      get { return FSolutionIndex; }
      set { FSolutionIndex = value; }
    }
    #region Methods
    private bool FExecuting = false;

    /// <summary>
    /// The InputMode parameter hides the property of the same name, so the property value is not
    /// consulted here.
    /// </summary>
    public bool Execute(TIOModesOW InputMode, DelegateProgress OnShowResults, DelegateProgress OnShowProgress)
    {
      bool BResult = false;

      // FExecuting is true only for the duration of this call, which is what lets Abort send its
      // command.
      FExecuting = true;

      // -1 stands for no solution until the BestAlg? reply is read.
      SolutionIndex = -1;

      switch (InputMode)
      {
        case TIOModesOW.XTR:
          StringBuilder StrOut, StrType;
          StrOut = new StringBuilder(256);
          StrType = new StringBuilder(256);
          SetPath(this.WorkingDirectory);

          OW_Interface.OW_Interop.SetFuncSingleResult(OnShowResults);
          OW_Interface.OW_Interop.SetFuncProgress(OnShowProgress);

          InizializzazioneDati();
          ExecuteActionOPT("EWOptimizeDM.TipoInput=3", StrOut, StrType);

          ExecuteActionOPT("EWOptimizeDM.TransformationXTRfileSheets=" + SheetsFileTrasfXTR,
              StrOut, StrType);
          ExecuteActionOPT("EWOptimizeDM.XmlFileInputSheets=" + SheetsFileInputXML,
              StrOut, StrType);

          ExecuteActionOPT("EWOptimizeDM.TransformationXTRfilePieces=" + PiecesFileTrasfXTR,
              StrOut, StrType);
          ExecuteActionOPT("EWOptimizeDM.XmlFileInputPieces=" + PiecesFileInputXML,
              StrOut, StrType);

          ExecuteActionOPT("EWOptimizeDM.TransformationXTRfileOptimizationData=" + ParamsFileTrasfXTR,
              StrOut, StrType);
          ExecuteActionOPT("EWOptimizeDM.XmlFileInputOptimizationData=" + ParamsFileInputXML,
              StrOut, StrType);


          // The algorithm is sent as its enum number; Alg = GENETICO sends
          // "EWOptimizeDM.TipoOpt=7".
          ExecuteActionOPT("EWOptimizeDM.TipoOpt=" + Convert.ToString((int)Alg),
              StrOut, StrType);
          ExecuteActionOPT("EWOptimizeDM.FileMatricola=" + Name,
              StrOut, StrType);
          ExecuteActionOPT("EWOptimizeDM.ResultFile=" + ResultsXML,
              StrOut, StrType);
          ExecuteActionOPT("EWOptimizeDM.DescrParco=" + DescrParco,
              StrOut, StrType);
          // Names one machine parameter; the next command gives its value and SetParMachineAct is
          // sent after both, so the three must stay in this order.
          ExecuteActionOPT("EWOptimizeDM.MachineParName="
              + "[PARCO_PARAMS_CNC].PAR_O_CNCBBELDEVAN.Level_0.PAR_ftInteger_EdgeModeDeletion",
              StrOut, StrType);
          ExecuteActionOPT("EWOptimizeDM.MachineParValue="
              + Convert.ToString(ModeEdgeDeletion),
              StrOut, StrType);
          ExecuteActionOPT("EWOptimizeDM.EWOptimizeActionList.SetParMachineAct",
              StrOut, StrType);
          ExecuteActionOPT("EWOptimizeDM.WindowName=OPTY-WAY",
              StrOut, StrType);
          ExecuteActionOPT("EWOptimizeDM.EWOptimizeActionList.StartOptimizationAct",
              StrOut, StrType);
          // The result file is saved only if the library reports the run as optimised.
          if (IsOptimized())
          {
            ExecuteActionOPT("EWOptimizeDM.EWOptimizeActionList.SaveResultFile",
                StrOut, StrType);

          }
          // The reply lands in StrOut: empty gives -1, "3" gives 3, and Convert.ToInt32 throws on
          // any non-numeric text.
          ExecuteActionOPT("EWOptimizeDM.BestAlg?",
              StrOut, StrType);

          if (StrOut.ToString() == "")
            SolutionIndex = -1;
          else
            SolutionIndex = Convert.ToInt32(StrOut.ToString());
          ResetPath();
          BResult = true;
          break;
        // XSL and MEM send nothing and return false, though FExecuting is still set and cleared.
        default:
          break;
      }
      FExecuting = false;
      return BResult;
    }

    public bool Abort()
    {
      // FExecuting is true only inside Execute, so Abort has an effect only when called while
      // Execute is still running; otherwise it returns false without sending anything.
      if (Executing)
      {
        StringBuilder StrOut, StrType;
        StrOut = new StringBuilder(256);
        StrType = new StringBuilder(256);

        ExecuteActionOPT("EWOptimizeDM.EWOptimizeActionList.AbortOptimizationAct",
             StrOut, StrType);
        return true;
      }
      return false;
    }
    /// <summary>
    /// Gets execution running flag.
    /// </summary>
    public bool Executing
    {
      get
      {
        return FExecuting;
      }
    }
    public enum TIOModesOW
    {
      XTR = 0,
      XSL = 1,
      MEM = 2
    }

    public enum TAlgsOW
    {
      AUTO = 0,
      FULL = 1,
      ALG1 = 2,
      ALG2 = 3,
      ALG3 = 4,
      ALG4 = 5,
      OPTISTRATO = 6,
      GENETICO = 7
    }

    public enum TProgMsg
    {
      IDPF_OPTYWAY = 1168,
      IDPF_VER = 1368,
      IDPF_SN = 1568,
      IDPF_MEM = 1768,

      IDPF_STATO_D = 5833,
      IDPF_MSG_D = 5803,
      IDPF_TIME_D = 2303,
      IDPF_SCARTO_D = 1036,
      IDPF_RIF_D = 1236,
      IDPF_STOT_D = 1436,
      IDPF_SREAL_D = 1636,

      IDPF_SULTIMA_D = 1836,
      IDPF_M2_D = 3036,
      IDPF_VOL_D = 3236,

      IDPF_MISURE_D = 3436,
      IDPF_LASTRE_D = 3936,
      IDPF_STIMA_D = 4136,
      IDPF_MINIMO_D = 4336,

      IDPF_RX1_D = 3003,
      IDPF_RY1_D = 3203,
      IDPF_RX2_D = 3403,
      IDPF_RY2_D = 3603,
      IDPF_DM_D = 3903,
      IDPF_SAX_D = 4103,
      IDPF_SAY_D = 4303,
      IDPF_TRX_D = 4503,
      IDPF_TRY_D = 4703,
      IDPF_SUT_D = 4903,
      IDPF_TRV_D = 5103,
      IDPF_LIV_D = 5303,

      IDPF_PIANI = 4736,
      IDPF_CICLO = 2536,
      IDPF_SHARE = 4744,
      IDPF_MATRICOLA = 4936,
      IDPF_RX1 = 3007,
      IDPF_RY1 = 3207,
      IDPF_RX2 = 3407,
      IDPF_RY2 = 3607,
      IDPF_DM_ = 3907,
      IDPF_SAX = 4107,
      IDPF_SAY = 4307,
      IDPF_TRX = 4507,
      IDPF_TRY = 4707,
      IDPF_SUT = 4907,
      IDPF_TRV = 5107,
      IDPF_LIV = 5307,
      IDPF_SURF = 3044,

      IDPF_VOL = 3244,
      IDPF_VOLPOS = 3446,
      IDPF_FORMATI = 3251,
      IDPF_FORMATIPOS = 3453,
      IDPF_MINIMO = 4344,
      IDPF_STATO = 5840,
      IDPF_SNETTO = 1044,
      IDPF_PNETTO = 1052,
      IDPF_SRIFILO = 1244,
      IDPF_NRIFILO = 1252,
      IDPF_STOTALE = 1444,
      IDPF_PTOTALE = 1452,
      IDPF_SREALE = 1644,
      IDPF_PREALE = 1652,
      IDPF_M2 = 1844,
      IDPF_PERC = 1852,
      IDPF_NR_LASTRE = 3944,
      IDPF_TIME = 3955,
      IDPF_STIMA = 4144,
      IDPF_STIMA_LASTRE = 4150,
      IDPF_STIMA_TIME = 4155,
      IDPF_ELABORATI = 3950,
      IDPF_TIME1 = 2503,
      IDPF_M2CICLO = 2513,
      IDPF_M2OTT = 2519

    }
    #endregion


    /// <summary>
    /// Signature of the two callbacks Execute passes to SetFuncSingleResult and SetFuncProgress;
    /// each call supplies an identifier and a value as text buffers.
    /// </summary>
    public delegate void DelegateProgress(StringBuilder Id, StringBuilder Val);

    /// <summary>
    /// Entry points of EditWay.dll with default marshalling; each StringBuilder is passed as a
    /// writable character buffer whose capacity limits what the library can write back.
    /// </summary>
    public class OW_Interop
    {
      [DllImport("EditWay.dll", EntryPoint = "SetOptyLibDelphi")]
      public static extern int SetOptyLibDelphi(int op);
      [DllImport("EditWay.dll", EntryPoint = "EWInitDll")]
      public static extern int EWInitDll(IntPtr hwnd, StringBuilder WorkingFolder);
      [DllImport("EditWay.dll", EntryPoint = "EWStopDll")]
      public static extern void EWStopDll(IntPtr hwnd);
      [DllImport("EditWay.dll", EntryPoint = "GlobalExecuteAction")]
      public static extern void GlobalExecuteAction(StringBuilder ActName,//ActionName string
          StringBuilder StrOut,//Output buffer
          StringBuilder StrType);//Output message


      [DllImport("EditWay.dll", EntryPoint = "SetFuncSingleResult")]
      public static extern void SetFuncSingleResult(OW_Interface.DelegateProgress x
          );
      [DllImport("EditWay.dll", EntryPoint = "SetFuncProgress")]
      public static extern void SetFuncProgress(OW_Interface.DelegateProgress x);

    }
  }

}
