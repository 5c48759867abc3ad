/*
 * Wraps a native library through P/Invoke for two jobs: a blocking shape popup that returns the
 * path of the file it saved, and a background sheet-cutting optimisation that reports progress
 * through an event. Both paths first push 18 message texts into the library, taking each from the
 * caller's array or, when it is null or empty, from the defaults. EseguiGenetico stores its
 * GeneticClass in a field and starts a thread that sets the sheet parameters, resets and fills the
 * piece list, then blocks in Genetic_Start. While that call blocks, a 10 ms timer samples the
 * counters bound to its out arguments and raises RUNNING only when they change, with START and
 * FINISH around the call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Timers;

namespace DLL_GLOBAL
{
    /// <summary>
    /// Wrapper della libreria BeldevanUtil.dll
    /// </summary>
    class BeldevanUtilWrapper
    {
        #region Imports Definition

        /// <summary>
        /// Every import below uses the Cdecl convention and ANSI strings, so string arguments are
        /// marshalled as single-byte text.
        /// </summary>
        const string DllName = "BeldevanUtil.dll";

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern bool Popup_SetBlank(double primX, double primY);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern bool BeldevanUtil_SetMessage(int code, string messaggio);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern bool Popup_Start(string param, bool MirrorX, string folderOut, out string SavedFile, int unitToSave);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern bool Genetic_SetSheetParameters(double length, double height, double trimX1, double trimY1, double trimX2, double trimY2, double maxTrav, double minCut, short thickness, short quant, bool rotaz);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern short Genetic_ResetPieceList();

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern short Genetic_AddPiece(double length, double height, short quant, string descr, string shapeName, string destRack);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern void Genetic_Start(string Path, string Name, int ripet, int maxCutLevel, int unitToSave,
                out int curTrie, out int totPieces, out int remainingPieces, out int nSheetUsed, out int nReturnValue);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern bool Genetic_Stop(int timeOut);


        /// <summary>
        /// One timer per instance; RunGenetic configures and starts it, and stops it after FINISH.
        /// </summary>
        System.Timers.Timer tmrRefreshLabel = new System.Timers.Timer();

        /// <summary>
        /// _prgCl holds the latest sampled counters and _prgClOld the ones last reported; both
        /// start at zero, so a tick whose values are all still zero raises nothing.
        /// </summary>
        ProgressClass _prgCl = new ProgressClass();
        ProgressClass _prgClOld = new ProgressClass();
        /// <summary>
        /// Set by EseguiGenetico on the caller's thread and read by RunGenetic and OnTimerRefresh
        /// on other threads.
        /// </summary>
        GeneticClass _genCl = null;

        Thread GeneticThread = null;

        /// <summary>
        /// These counters are written by Genetic_Start through its out arguments. Only tentativo
        /// and lastre are zeroed at the start of each run, so the START event carries nTotPezzi and
        /// nRemPezzi as left by an earlier run, or 0 the first time.
        /// </summary>
        int tentativo = 0;
        int lastre = 0;
        int nTotPezzi = 0;
        int nRemPezzi = 0;

        /// <summary>
        /// Final result code of Genetic_Start, passed unchanged in the FINISH event.
        /// </summary>
        int GeneticReturnValue = 0;

        #endregion

        #region Inizializzazione
        /// <summary>
        /// Costruttore (imposta le necessarie inizializzazioni)
        /// </summary>
        public BeldevanUtilWrapper()
        {
            // There are exactly 18 message slots, indexed 0..17, and the same index is passed as
            // the code to BeldevanUtil_SetMessage. PopupClass and GeneticClass allocate arrays of
            // the same length, and both loops read indices 0..17.
            _messaggiDefault = new string[18];

            _messaggiDefault[0] = "Select shape model - step 1";
            _messaggiDefault[1] = "Select shape model - step 2";
            _messaggiDefault[2] = "Insert shape parameters";
            _messaggiDefault[3] = "&Ok";
            _messaggiDefault[4] = "&Cancel";
            _messaggiDefault[5] = "Width";
            _messaggiDefault[6] = "Height";
            _messaggiDefault[7] = "Cut type";
            _messaggiDefault[8] = "Normal";
            _messaggiDefault[9] = "Open";
            _messaggiDefault[10] = "Cannot use null name";
            _messaggiDefault[11] = "Insert name";
            _messaggiDefault[12] = "Insert filename";
            _messaggiDefault[13] = "Filename:";
            _messaggiDefault[14] = "The file %s already exists. Overwrite it?";
            _messaggiDefault[15] = "Shape %s not exist";
            _messaggiDefault[16] = "Shape %s generation: Error %d [%s]";
            _messaggiDefault[17] = "Pieces too big";
        }
        #endregion

        string[] _messaggiDefault;
        /// <summary>
        /// The loops in EseguiPopup and RunGenetic read indices 0..17 of this array whenever a
        /// caller leaves a slot null or empty, so a replacement needs at least 18 entries.
        /// </summary>
        public string[] MessaggiDefault { get { return _messaggiDefault; } set { _messaggiDefault = value; } }

        #region POPUP

        /// <summary>
        /// Funzione che esegue il Popup
        /// </summary>
        /// <returns>Nome completo del file prodotto</returns>
        public string EseguiPopup(PopupClass data, string args)
        {
            // Runs on the caller's thread and blocks until Popup_Start returns. Returns null if
            // Popup_SetBlank or any message call reports false, and no popup is started in that
            // case.
            string savedFile = "";

            if(!Popup_SetBlank(data.PrimX, data.PrimY))
                return null;

            for (int i = 0; i < 18; i++)
            {
                // data.Messaggi must have at least 18 entries; an empty string counts the same as
                // null, so the default text is sent.
                string msg = data.Messaggi[i];
                if (msg == null || msg == "")
                    msg = _messaggiDefault[i];

                if (!BeldevanUtil_SetMessage(i, msg))
                    return null;
            }

            // The bool returned here is not read, so the method returns whatever path the out
            // argument holds.
            Popup_Start(args, data.MirrorOnX, data.DestinationFolder, out savedFile, (int)data.UnitaDiMisura);

            return savedFile;
        }
        #endregion

        #region GENETIC

        /// <summary>
        /// Funzione che esegue il Genetico
        /// </summary>
        public void EseguiGenetico(GeneticClass data)
        {
            // Returns at once; results arrive only through OnGeneticProgressEvent. The
            // GeneticClass is read later from the worker thread, so changes made to it after this
            // call can still reach the run.
            _genCl = data;

            GeneticThread = new Thread(new ThreadStart(RunGenetic));
            GeneticThread.Start();
        }

        /// <summary>
        /// Funzione che ferma l'esecuzione del Genetico
        /// </summary>
        /// <param name="timeOut">Secondi di timeout</param>
        public bool FermaGenetico(int timeOut)
        {
            return Genetic_Stop(timeOut);
        }

        private void RunGenetic()
        {
            int ret = 0;
            
            tentativo = 0;
            lastre = 0;

            // If any message call fails the thread ends here, before the timer starts, so no START
            // or FINISH event is raised.
            for (int i = 0; i < 18; i++)
            {
                string msg = _genCl.Messaggi[i];
                if (msg == null || msg == "")
                    msg = _messaggiDefault[i];

                if (!BeldevanUtil_SetMessage(i, msg))
                    return;
            }

            // Arguments follow the native order length, height, trimX1, trimY1, trimX2, trimY2,
            // unlike the SheetPar constructor's X1, X2, Y1, Y2 order; the mapping is by property
            // name. The bool result is not checked.
            Genetic_SetSheetParameters(_genCl.ParametriLastra.DimX, _genCl.ParametriLastra.DimY, _genCl.ParametriLastra.TrimX1, _genCl.ParametriLastra.TrimY1, _genCl.ParametriLastra.TrimX2, _genCl.ParametriLastra.TrimY2, _genCl.ParametriLastra.MaxTrav, _genCl.ParametriLastra.MinCut, _genCl.ParametriLastra.Thickness, _genCl.ParametriLastra.Quantity, _genCl.ParametriLastra.PieceRotation);

            // Clears pieces left in the library by any earlier run before this run's list is
            // added.
            Genetic_ResetPieceList();

            foreach(Pezzo p in _genCl.Pezzi)
            {
                // ret keeps only the value returned by the last call.
                ret = Genetic_AddPiece(p.DimX, p.DimY, p.Quantity, p.Description, p.ShapeName, p.DestinationRack);
            }
            // Compares the last Genetic_AddPiece result with the number of Pezzo entries: with 3
            // pieces and a last return of 2 the message is shown. With an empty list ret stays 0
            // and equals Count 0, so nothing is shown. The run continues either way.
            if(ret != _genCl.Pezzi.Count)
            {
                // MessageBox.Show blocks this worker thread until dismissed, so Genetic_Start does
                // not begin until then.
                MessageBox.Show("Superato il numero massimo di pezzi ottimizzabili.");
            }
            string folder = "";
            string name = "";

            // If NomeFile holds no backslash or is null, folder is empty and the whole name (or
            // "") is used as name. For example, "C:\out\job1" gives
            // folder "C:\out" and name "job1".
            int sep = _genCl.NomeFile == null ? -1 : _genCl.NomeFile.LastIndexOf("\\");
            folder = sep < 0 ? "" : _genCl.NomeFile.Substring(0, sep);
            name = sep < 0 ? (_genCl.NomeFile ?? "") : _genCl.NomeFile.Substring(sep + 1);

            // Ticks every 10 ms on thread-pool threads and repeats until stopped; it is started
            // before START so sampling covers the whole native call.
            tmrRefreshLabel.Interval = 10;
            tmrRefreshLabel.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerRefresh);
            tmrRefreshLabel.AutoReset = true;
            tmrRefreshLabel.Start();

            // PezzoCorrente is derived as total minus remaining: 40 total and 15 remaining reports
            // 25.
            GeneticProgress(new GeneticProgressEventArgs(ProgressEventType.GENETIC_START, 0, _genCl.NumTentativi, tentativo, nTotPezzi, nTotPezzi - nRemPezzi, 0));

            // Blocks this thread for the whole optimisation; NumTentativi and
            // LivelloDiTaglioMassimo default to 5 and 6 in GeneticClass.
            Genetic_Start(folder, name, _genCl.NumTentativi, _genCl.LivelloDiTaglioMassimo, (int)_genCl.UnitaDiMisura, out tentativo, out nTotPezzi, out nRemPezzi, out lastre, out GeneticReturnValue);

            // FINISH passes nTotPezzi as the current piece, so every piece is reported as done,
            // and it is the only event carrying the sheet count and the return code.
            GeneticProgress(new GeneticProgressEventArgs(ProgressEventType.GENETIC_FINISH, lastre, _genCl.NumTentativi, tentativo, nTotPezzi, nTotPezzi, GeneticReturnValue));

            // The timer is stopped only after FINISH has been raised. A tick already in progress
            // can still raise a RUNNING event after FINISH.
            tmrRefreshLabel.Stop();
        }

        private void OnTimerRefresh(object sender, ElapsedEventArgs e)
        {
            // Samples all five counters including lastre, so a change in sheets alone also raises
            // RUNNING, although that event passes 0 as its sheet count.
            _prgCl.Set(_genCl.NumTentativi, tentativo, nTotPezzi, nTotPezzi - nRemPezzi, lastre);

            //invia un evento di GENETIC_RUNNING solo se i dati in _prgCl sono diversi da quelli in _prgClOld
            //altrimenti blocca la GUI inesorabilmente...
            if(_prgCl.isDifferent(_prgClOld))
            {
                GeneticProgress(new GeneticProgressEventArgs(ProgressEventType.GENETIC_RUNNING, 0, _genCl.NumTentativi, tentativo, nTotPezzi, nTotPezzi - nRemPezzi, 0));
                // Copies the values rather than the reference, so _prgClOld keeps the last
                // reported state for the next comparison.
                _prgClOld.Set(_prgCl);
            }
        }
        #endregion

        #region EVENT

        /// <summary>
        /// Subscribers are called on the worker or timer thread, so a Windows Forms handler has to
        /// switch to the UI thread before touching controls.
        /// </summary>
        public event GeneticProgressEventHandler OnGeneticProgressEvent;

        public void GeneticProgress(GeneticProgressEventArgs args)
        {
            // The handler runs on the raising thread, never on the UI thread: START and FINISH on
            // the run's thread, in that order, RUNNING on the timer's.
            GeneticProgressEventHandler handler = new GeneticProgressEventHandler(GeneticProgress2);
            handler(args);
        }
        /// <summary>
        /// With no subscriber the args are dropped and nothing happens.
        /// </summary>
        private void GeneticProgress2(GeneticProgressEventArgs args)
        {
            //Controlla che qualcuno si sia agganciato
            if (OnGeneticProgressEvent != null)
                OnGeneticProgressEvent(args);
        }
        #endregion
    }
    #region CLASS POPUP

    /// <summary>
    /// Classe contenente i dati da passare a EseguiPopup
    /// </summary>
    public class PopupClass
    {
        private MeasureUnitToSave _unitaMisura;
        
        private string[] _messaggi;

        private double _primX;
        private double _primY;
        private bool _mirrorOnX;

        private string _destinationFolder;

        /// <summary>
        /// Starts with 18 null messages, so every slot falls back to the defaults, and with SAVE_MM
        /// as the unit unless changed.
        /// </summary>
        public PopupClass()
        {
            _messaggi = new string[18];
            _unitaMisura = MeasureUnitToSave.SAVE_MM;
        }
        public MeasureUnitToSave UnitaDiMisura { get { return _unitaMisura; } set { _unitaMisura = value; } }
        public string[] Messaggi { get { return _messaggi; } set { _messaggi = value; } }
        public double PrimX { get { return _primX; } set { _primX = value; } }
        public double PrimY { get { return _primY; } set { _primY = value; } }
        public bool MirrorOnX { get { return _mirrorOnX; } set { _mirrorOnX = value; } }
        public string DestinationFolder { get { return _destinationFolder; } set { _destinationFolder = value; } }
    }

    #endregion

    #region CLASSE EVENT

    public class GeneticProgressEventArgs
    {
        ProgressEventType _type;

        int _geneticReturnVal;

        int _tentativiTotali;
        int _tentativoCorrente;
        int _pezziTotali;
        int _pezzoCorrente;
        int _lastreUtilizzate;

        /// <summary>
        /// Sheets used comes second, before the attempt counts, and the return value comes last.
        /// </summary>
        public GeneticProgressEventArgs(ProgressEventType type, int lastreUtilizzate, int tentativiTotali, int tentativoCorrente, int pezziTotali, int pezzoCorrente, int geneticReturnVal )
        {
            _type = type;

            _tentativiTotali = tentativiTotali;
            _tentativoCorrente = tentativoCorrente;
            _pezziTotali = pezziTotali;
            _pezzoCorrente = pezzoCorrente;
            _lastreUtilizzate = lastreUtilizzate;

            _geneticReturnVal = geneticReturnVal;
        }

        public ProgressEventType EventType { get { return _type; } set { _type = value; } }

        public int GeneticReturnValue { get { return _geneticReturnVal; } set { _geneticReturnVal = value; } }

        public int TentativiTotali { get { return _tentativiTotali; } set { _tentativiTotali = value; } }
        public int TentativoCorrente { get { return _tentativoCorrente; } set { _tentativoCorrente = value; } }
        public int PezziTotali { get { return _pezziTotali; } set { _pezziTotali = value; } }
        public int PezzoCorrente { get { return _pezzoCorrente; } set { _pezzoCorrente = value; } }
        public int LastreUtilizzate { get { return _lastreUtilizzate; } set { _lastreUtilizzate = value; } }
    }

    /// <summary>
    /// Snapshot of the five progress counters, used only to tell whether a timer tick has anything
    /// new to report.
    /// </summary>
    class ProgressClass
    {
        int _tentativiTotali;
        int _tentativoCorrente;
        int _pezziTotali;
        int _pezzoCorrente;
        int _lastreUtilizzate;

        public ProgressClass()
        {
        }

        public ProgressClass(ProgressClass other)
        {
            _pezzoCorrente = other._pezzoCorrente;
            _pezziTotali = other._pezziTotali;
            _tentativoCorrente = other._tentativoCorrente;
            _tentativiTotali = other._tentativiTotali;
            _lastreUtilizzate = other._lastreUtilizzate;
        }

        public ProgressClass(int tentativiTotali, int tentativoCorrente, int pezziTotali, int pezzoCorrente, int lastreUtilizzate)
        {
            _tentativiTotali = tentativiTotali;
            _tentativoCorrente = tentativoCorrente;
            _pezziTotali = pezziTotali;
            _pezzoCorrente = pezzoCorrente;
            _lastreUtilizzate = lastreUtilizzate;
        }

        public void Set(ProgressClass other)
        {
            _pezzoCorrente = other._pezzoCorrente;
            _pezziTotali = other._pezziTotali;
            _tentativoCorrente = other._tentativoCorrente;
            _tentativiTotali = other._tentativiTotali;
            _lastreUtilizzate = other._lastreUtilizzate;
        }


        public void Set(int tentativiTotali, int tentativoCorrente, int pezziTotali, int pezzoCorrente, int lastreUtilizzate)
        {
            _tentativiTotali = tentativiTotali;
            _tentativoCorrente = tentativoCorrente;
            _pezziTotali = pezziTotali;
            _pezzoCorrente = pezzoCorrente;
            _lastreUtilizzate = lastreUtilizzate;
        }

        public int TentativiTotali { get { return _tentativiTotali; } set { _tentativiTotali = value; } }
        public int TentativoCorrente { get { return _tentativoCorrente; } set { _tentativoCorrente = value; } }
        public int PezziTotali { get { return _pezziTotali; } set { _pezziTotali = value; } }
        public int PezzoCorrente { get { return _pezzoCorrente; } set { _pezzoCorrente = value; } }
        public int LastreUtilizzate { get { return _lastreUtilizzate; } set { _lastreUtilizzate = value; } }

        /// <summary>
        /// Returns true as soon as any of the five counters differs; equal snapshots return false.
        /// </summary>
        public bool isDifferent(ProgressClass other)
        {
            if (_pezzoCorrente != other._pezzoCorrente)
                return true;

            if (_pezziTotali != other._pezziTotali)
                return true;

            if (_tentativoCorrente != other._tentativoCorrente)
                return true;

            if (_tentativiTotali != other._tentativiTotali)
                return true;

            if (_lastreUtilizzate != other._lastreUtilizzate)
                return true;

            return false;
        }
    }
    #endregion

    #region CLASSE GENETICO

    /// <summary>
    /// Holder for sheet settings; with the empty constructor every number is zero and PieceRotation
    /// is false.
    /// </summary>
    public class SheetPar
    {
        double _dimX;
        double _dimY;
        double _trimX1;
        double _trimX2;
        double _trimY1;
        double _trimY2;
        double _maxTrav;
        double _minCut;

        short _thickness;
        short _quantity;
        bool _pieceRotation;

        public SheetPar()
        {
        }

        /// <summary>
        /// The trims are taken in X1, X2, Y1, Y2 order here, unlike the native call.
        /// </summary>
        public SheetPar(double dimX, double dimY, double trimX1, double trimX2, double trimY1, double trimY2, double maxTrav, double minCut, short thickness, short quantity, bool pieceRotation)
        {
            _dimX = dimX;
            _dimY = dimY;

            _trimX1 = trimX1;
            _trimX2 = trimX2;
            _trimY1 = trimY1;
            _trimY2 = trimY2;

            _maxTrav = maxTrav;
            _minCut = minCut;

            _thickness = thickness;
            _quantity = quantity;
            _pieceRotation = pieceRotation;
        }

        public double DimX { get { return _dimX; } set { _dimX = value; } }
        public double DimY { get { return _dimY; } set { _dimY = value; } }

        public double TrimX1 { get { return _trimX1; } set { _trimX1 = value; } }
        public double TrimX2 { get { return _trimX2; } set { _trimX2 = value; } }
        public double TrimY1 { get { return _trimY1; } set { _trimY1 = value; } }
        public double TrimY2 { get { return _trimY2; } set { _trimY2 = value; } }

        public double MaxTrav { get { return _maxTrav; } set { _maxTrav = value; } }
        public double MinCut { get { return _minCut; } set { _minCut = value; } }

        public short Thickness { get { return _thickness; } set { _thickness = value; } }
        public short Quantity { get { return _quantity; } set { _quantity = value; } }

        public bool PieceRotation { get { return _pieceRotation; } set { _pieceRotation = value; } }
    }

    /// <summary>
    /// One entry of the piece list sent by RunGenetic; each property maps to one argument of
    /// Genetic_AddPiece.
    /// </summary>
    public class Pezzo
    {
        double _dimX;
        double _dimY;
        short _quantity;
        string _description;
        string _shapeName;
        string _destinationRack;

        public Pezzo()
        {
        }

        public Pezzo(double dimX, double dimY, short quantity, string description, string shapeName, string destinationRack)
        {
            _dimX = dimX;
            _dimY = dimY;

            _quantity = quantity;
            _description = description;

            _shapeName = shapeName;
            _destinationRack = destinationRack;
        }

        public double DimX { get { return _dimX; } set { _dimX = value; } }
        public double DimY { get { return _dimY; } set { _dimY = value; } }

        public short Quantity { get { return _quantity; } set { _quantity = value; } }
        public string Description { get { return _description; } set { _description = value; } }
        public string ShapeName { get { return _shapeName; } set { _shapeName = value; } }
        public string DestinationRack { get { return _destinationRack; } set { _destinationRack = value; } }
    }

    /// <summary>
    /// Classe contenente i dati da passare ad EseguiGenetico
    /// </summary>
    public class GeneticClass
    {
        SheetPar _paramLastra;

        string[] _messaggi;

        List<Pezzo> _pezzi;

        string _nomeFile;

        int _numTentativi;
        int _maxCutLevel;
        MeasureUnitToSave _unitaMisura;

        /// <summary>
        /// Defaults are 18 null messages, a zeroed SheetPar, an empty piece list, 5 attempts,
        /// maximum cut level 6 and SAVE_MM. NomeFile stays null, which RunGenetic turns into an
        /// empty folder and name.
        /// </summary>
        public GeneticClass()
        {
            _messaggi = new string[18];
            _paramLastra = new SheetPar();
            _pezzi = new List<Pezzo>();
            _numTentativi = 5;
            _maxCutLevel = 6;
            _unitaMisura = MeasureUnitToSave.SAVE_MM;
        }


        public string[] Messaggi { get { return _messaggi; } set { _messaggi = value; } }
        public SheetPar ParametriLastra { get { return _paramLastra; } set { _paramLastra = value; } }
        public List<Pezzo> Pezzi { get { return _pezzi; } set { _pezzi = value; } }
        /// <summary>
        /// Full path whose last backslash splits it into the folder and name passed to
        /// Genetic_Start.
        /// </summary>
        public string NomeFile { get { return _nomeFile; } set { _nomeFile = value; } }

        public int NumTentativi { get { return _numTentativi; } set { _numTentativi = value; } }
        public int LivelloDiTaglioMassimo { get { return _maxCutLevel; } set { _maxCutLevel = value; } }
        public MeasureUnitToSave UnitaDiMisura { get { return _unitaMisura; } set { _unitaMisura = value; } }
    }
    #endregion
};
