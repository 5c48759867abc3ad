/*
 * Wraps one OW_Interface instance in a designer component. Most properties read and write straight
 * through to it; WorkingDirectory and MsgHandler are also kept locally and are forwarded only at
 * run time. Setting Active passes WorkingDirectory to SetPath, registers or unregisters with the
 * PritenoMSG handler, then switches the instance, so those two should be set first. Execute
 * switches Active on when needed and passes the instance two callbacks that raise ShowResults and
 * ShowProgress. The callbacks share ProgrApp and StrApp to pace progress, and Dispose switches
 * Active off.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Priteno.Interop;
using Priteno.Interop.OW;
using Priteno.Interop.EW;
using System.Threading;

namespace Priteno.Interop.OW
{
    public class PritenoOW : System.ComponentModel.Component
    {

        #region OW Interface - instance and delegate declaration

        /// <summary>
        /// Filled from the StringBuilders passed to the callbacks; during a stepped progress replay
        /// one instance is reused and only Val changes between events.
        /// </summary>
        public class OWProgressEventArgs : EventArgs
        {
            public string Id ;
            public string Val ;
        }

        public delegate void OWProgressEventHandler(object sender, OWProgressEventArgs e);
        public event OWProgressEventHandler ShowResults;
        public event OWProgressEventHandler ShowProgress;
        /// <summary>
        /// Created in both constructors before InitializeComponent; nearly every property and
        /// method dereferences it directly.
        /// </summary>
        protected OW_Interface OWInstance;
        protected OW_Interface.DelegateProgress FShowResults;
        protected OW_Interface.DelegateProgress FShowProgress;
        #endregion

        #region Declare Class internal members
        private string FWorkingDirectory = "";
        private PritenoMSG FMsgHandler = null;
        /// <summary>
        /// Read only by OnShowProgress, when a report repeats the last relayed value; it starts at
        /// 0 and the component never changes it itself.
        /// </summary>
        private int FResProgMax = 0;
        /// <summary>
        /// Reset to false at the start of every Active set and copied from FActive only when the
        /// instance confirms the new state.
        /// </summary>
        private bool FInternalActive = false;
        private bool FActive = false;
        /// <summary>
        /// Last progress value set by a stepped replay; Execute and a new result extension
        /// containing .t reset it to 0, so the next large report is stepped up from 0.
        /// </summary>
        private int ProgrApp = 0;
        private string StrApp = "";
        private Priteno.Interop.EW.PritenoEW FPritenoEW;
        #endregion

        private System.ComponentModel.IContainer components = null;

        public PritenoOW()
        {
            OWInstance = new OW_Interface();
            InitializeComponent();
        }

        public PritenoOW(System.ComponentModel.IContainer container)
        {
            OWInstance = new OW_Interface();

            // The container takes ownership, so disposing the container disposes this component
            // and reaches Dispose, which switches Active off.
            container.Add(this);
            InitializeComponent();
        }

        public string WorkingDirectory
        {
            get
            {
                return FWorkingDirectory;
            }

            set
            {
                // In design mode the value is only stored here; the Active setter later passes it
                // to OWInstance.SetPath, and SaveSolution uses it as the current directory.
                if ((OWInstance != null) && (!DesignMode))
                    OWInstance.WorkingDirectory = value;

                FWorkingDirectory = value;
            }
        }

        public PritenoMSG MsgHandler
        {
            get
            {
                return FMsgHandler;
            }

            set
            {
                // The handler set here is the one the Active setter registers with and unregisters
                // from, so it should be in place before Active changes.
                if ((OWInstance != null) && (!DesignMode))
                    OWInstance.MsgHandler = value;

                FMsgHandler = value;
            }
        }

        public int ResProgMax
        {
            get
            {
                return FResProgMax;
            }
            set
            {
                FResProgMax = value;
            }
        }


        public bool Active
        {
            get
            {
                return FActive;
            }

            // FActive follows the request only when OWInstance.Active matches it afterwards, so a
            // failed activation leaves Active false and a failed deactivation leaves it true.
            set
            {
                // Exceptions from SetPath, registration or activation are caught below and kept
                // only as text here, so they do not reach the caller; the instance state checked
                // afterwards decides the outcome.
                string ex_Active_1 = "";
                string ex_Active_2 = "";

                // Cleared on every set, even when the request equals the current state and nothing
                // else happens.
                FInternalActive = false;
                if (FActive != value)
                {
                    if (!DesignMode)
                    {
                        try
                        {
                            // SetPath runs first, and an exception from it jumps to the outer
                            // catch, so a failure here skips both registration and activation.
                            OWInstance.SetPath(WorkingDirectory);

                            // Registration moves the shared PritenoMSG active count; the first
                            // registration switches the message handler on and the last
                            // unregistration switches it off.
                            if (MsgHandler != null)
                            {
                                if (value)
                                    MsgHandler.RegisterComponent(this);
                                else 
                                    MsgHandler.UnRegisterComponent(this);
                            }
                            
                            try
                            {
                                OWInstance.Active = value;
                            }
                            catch (Exception ex_Active)
                            {
                                ex_Active_1 = ex_Active.ToString();
                            }
                        }
                        catch (Exception ex_Path)
                        {
                            ex_Active_2 = ex_Path.ToString();
                        }
                    }
                    // In design mode nothing above runs, so FActive changes only if
                    // OWInstance.Active already equals the request.
                    if (OWInstance.Active == value)
                    {
                        FActive = value;
                        FInternalActive = FActive;
                    }
                }
            }
        }

        public IntPtr GraphicsHandle
        {
            get
            {
                return OWInstance.GraphicsHandle;
            }

            // Unlike WorkingDirectory and MsgHandler, this property and the file, description and
            // mode properties below forward to OWInstance even in design mode.
            set
            {
                OWInstance.GraphicsHandle = value;
            }
        }

        public string SheetsFileTrasfXTR
        {
            get
            {
                return OWInstance.SheetsFileTrasfXTR;
            }
            set
            {
                OWInstance.SheetsFileTrasfXTR = value;
            }
        }

        public string SheetsFileInputXML
        {
            get
            {
                return OWInstance.SheetsFileInputXML;
            }
            set
            {
                OWInstance.SheetsFileInputXML = value;
            }
        }

        public string PiecesFileTrasfXTR
        {
            get
            {
                return OWInstance.PiecesFileTrasfXTR;
            }
            set
            {
                OWInstance.PiecesFileTrasfXTR = value;
            }
        }

        public string PiecesFileInputXML
        {
            get
            {
                return OWInstance.PiecesFileInputXML;
            }
            set
            {
                OWInstance.PiecesFileInputXML = value;
            }
        }

        public string ParamsFileTrasfXTR
        {
            get
            {
                return OWInstance.ParamsFileTrasfXTR;
            }
            set
            {
                OWInstance.ParamsFileTrasfXTR = value;
            }
        }

        public string ParamsFileInputXML
        {
            get
            {
                return OWInstance.ParamsFileInputXML;
            }
            set
            {
                OWInstance.ParamsFileInputXML = value;
            }
        }

        public string ResultsXML
        {
            get
            {
                return OWInstance.ResultsXML;
            }
            set
            {
                OWInstance.ResultsXML = value;
            }
        }

        public string DescrParco
        {
            get
            {
                return OWInstance.DescrParco;
            }
            set
            {
                OWInstance.DescrParco = value;
            }
        }

        public int ModeEdgeDeletion
        {
            get
            {
                return OWInstance.ModeEdgeDeletion;
            }
            set
            {
                OWInstance.ModeEdgeDeletion = value;
            }
        }

        public string Name
        {
            get
            {
                return OWInstance.Name;
            }

            // The argument is split: for C:\jobs\a.xtr the directory part goes through
            // PritenoUtils.SlashedPath to become CncFolder, and only a.xtr is passed to
            // OWInstance.Name.
            set
            {
                string LWorkingPath = PritenoUtils.SlashedPath(Path.GetDirectoryName(value));

                // When the slashed directory is empty, CncFolder keeps its previous value.
                if (LWorkingPath.Length > 0)
                {
                    CncFolder = LWorkingPath;
                    OWInstance.CncFolder = LWorkingPath;
                }

                OWInstance.Name = Path.GetFileName(value);

            }
        }

        public OW_Interface.TIOModesOW InputMode
        {
            get
            {
                return OWInstance.InputMode;
            }

            set
            {
                OWInstance.InputMode = value;
            }
        }

    public OW_Interface.TAlgsOW Alg {
      get {
        return OWInstance.Alg;
      }
      set {
        OWInstance.Alg = value;
      }
    }

        public Priteno.Interop.EW.PritenoEW PritenoEW
        {
            get
            {
                return FPritenoEW;
            }
            set
            {
                FPritenoEW = value;
            }
        }

        // ------------------------ OW Interface Methods ------------------------ //

        public bool Execute()
        {
            return Execute(InputMode);
        }

        /// <summary>
        /// The InputMode parameter hides the property of the same name inside this method.
        /// </summary>
        public bool Execute(OW_Interface.TIOModesOW InputMode)
        {
            // A null or empty Name returns false without touching Active or the instance.
            if(Name != null && Name != null && Name!="")
            {
                // Activation can fail without throwing, so Active is read again before running; if
                // it stayed false, the method falls through to return false.
                if (!this.Active)
                    this.Active = true;
                ProgrApp = 0;
                if (this.Active == true)
                    return OWInstance.Execute(InputMode, new OW_Interface.DelegateProgress(OnShowResults), new OW_Interface.DelegateProgress(OnShowProgress));
            }
            return false;
        }

        private void OnShowResults(StringBuilder Id, StringBuilder Val)
        {
            OWProgressEventArgs E = new OWProgressEventArgs();

            // Path.GetExtension keeps the leading dot, so .tmp or .tr1 both match; a change
            // between two such extensions, for example .tr1 to .tr2, resets ProgrApp so the next
            // progress report is stepped up from 0.
            if (Path.GetExtension(Val.ToString()).Contains(".t"))
            {
                if (StrApp.CompareTo(Path.GetExtension(Val.ToString())) != 0)
                {
                    ProgrApp = 0;
                    StrApp = Path.GetExtension(Val.ToString());
                }
            }

            E.Id = Id.ToString();
            E.Val = Val.ToString();

            // Invoke ShowResults Event
            if (ShowResults != null)
                ShowResults(this, E);
        }

        /// <summary>
        /// Val is parsed with Convert.ToInt32, which throws on non-numeric text; nothing is parsed
        /// or raised when ShowProgress has no subscribers.
        /// </summary>
        private void OnShowProgress(StringBuilder Id, StringBuilder Val)
        {
            OWProgressEventArgs E = new OWProgressEventArgs();

            E.Id = Id.ToString();
            E.Val = Val.ToString();

            // Invoke OnShowProgress Event
            if (ShowProgress != null)
            {
                // A report that differs from ProgrApp is sent as it is when it is at most 10 above
                // ProgrApp, drops included; otherwise it is replayed in steps of 10.
                if (Convert.ToInt32(E.Val) != ProgrApp)
                {
                    int ProgrDiff = 0;
                    ProgrDiff = Convert.ToInt32(E.Val) - ProgrApp;
                    // Only the replay branch updates ProgrApp, so a report sent directly, such as
                    // 40 after 35, leaves ProgrApp at 35.
                    if (ProgrDiff > 10)
                    {
                        // For example, ProgrApp 0 and a report of 35 send 0, 10, 20 and 30, each
                        // followed by a 200 ms sleep on the calling thread, and leave ProgrApp at
                        // 35; 35 itself is not sent.
                        int ev_pos = ProgrApp;
                        ProgrApp = Convert.ToInt32(E.Val);
                        while (ev_pos <= ProgrApp)
                        {
                            E.Val = ev_pos.ToString();
                            ShowProgress(this, E);
                            ev_pos += 10;
                            System.Threading.Thread.Sleep(200);
                        }
                    }
                    else
                        ShowProgress(this, E);
                }
                else if (Convert.ToInt32(E.Val) != ResProgMax)
                {
                    // Reached when the report equals ProgrApp but not ResProgMax; a report at most
                    // 10 below ResProgMax, or above it, is sent unchanged.
                    int ProgrDiff = 0;
                    ProgrDiff = ResProgMax - Convert.ToInt32(E.Val);
                    if (ProgrDiff > 10)
                    {
                        int ev_pos = ResProgMax;
                        ProgrApp = Convert.ToInt32(E.Val);
                        while (ev_pos <= ProgrApp)
                        {
                            E.Val = ev_pos.ToString();
                            ShowProgress(this, E);
                            ev_pos += 10;
                            System.Threading.Thread.Sleep(200);
                        }
                    }
                    else
                        ShowProgress(this, E);
                }
                else
                    ShowProgress(this, E);
            }
        }

        public bool IsOptimized()
        {
            return OWInstance.IsOptimized();
        }

        public int SolutionIndex
        {
            get
            {
                return OWInstance.SolutionIndex;
            }
            set
            {
                OWInstance.SolutionIndex = value;
            }
        }

        public bool SaveSolution()
        {
            return SaveSolution(SolutionIndex);
        }

        /// <summary>
        /// Runs only when IsOptimized reports true and returns false otherwise; the index is passed
        /// as its decimal text, so 2 becomes "2".
        /// </summary>
        public bool SaveSolution(int SolutionIndex)
        {
            if (IsOptimized())
            {
                // The process-wide current directory is switched to WorkingDirectory for the save
                // and restored afterwards; an empty or missing WorkingDirectory makes
                // SetCurrentDirectory throw before anything is saved.
                string savePath = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(this.WorkingDirectory);
                bool RetVal = OWInstance.SaveSolution(SolutionIndex.ToString());
                Directory.SetCurrentDirectory(savePath);
                return RetVal;
            }
            else
                return false;
        }

        public string CncFolder
        {
            get
            {
                return OWInstance.CncFolder;
            }

            set
            {
                OWInstance.CncFolder = value;
            }
        }


        public bool Abort()
        {
            return OWInstance.Abort();
        }

        public bool Executing
        {
            get
            {
                return OWInstance.Executing;
            }
        }


        /// <summary>
        /// When the component is active, switching Active off first unregisters from MsgHandler and
        /// deactivates the instance; this also runs when disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unload Instance
            Active = false;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
