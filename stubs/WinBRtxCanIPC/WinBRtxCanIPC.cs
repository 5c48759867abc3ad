// Stand-in for WinBRtxCanIPC, the IPC queue between the program and the real-time (RTX)
// controller, which is not available here. The controller is a plain in-process one: when it starts
// (and on WR_WIN_START_GUI) it asks for its configuration; it takes what RtxManager sends and answers
// the records the program waits on (machine state, version, statistics, task files, oscilloscope
// captures, end of the real-time program). It drives no machine: its axes stand still, so every
// sampled channel but the DACs (as last forced) reads 0 and the movement file is empty. Its one
// task is its message handling: the task list names it and its trace file lists the messages it
// handled. While a diagnostic view's transmission is on (each
// WR_WIN_START_x until its STOP) it sends that view's record when the program polls an empty
// queue, every 100 ms and at the first poll after a change: the IO of its IO configuration
// (outputs as last commanded or forced, inputs at rest), one DAC and one ADC per axis of its axis
// configuration (DACs as last forced, ADCs at 0, both over +-10 V), the axes' encoders and data
// (still), its task's timer (ms since its start or reset), the nodes of its card configuration on
// both bus views, all answering, and the tool and scanner positions (0).
// Compiled into DLL_RTXManager (DLL_RTXManager/DLL_RTXManager.csproj).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using static DLL_RTXManager.Structures;

namespace DLL_RTXManager.Enumerazioni
{
    public static class WinBRtxCanIPC
    {
        private class Messaggio
        {
            public RtxWinCod Cod;
            public byte[] Dati;
        }

        public const string Versione = "RTX stand-in";

        // Global.StatoMacchinaEnum values the stand-in passes through.
        private const int STATO_FERMO = 0, STATO_OFF = 6, STATO_MAN = 8, STATO_INIT = 10;

        private static readonly object lck = new object();
        private static readonly Queue<Messaggio> codaRtxWin = new Queue<Messaggio>();
        private static byte[] statistiche;
        private static bool avviato;
        private static RtxWinStatoCncT stato;
        private static DateTime inizioOscillo;
        private static readonly List<string> traccia = new List<string>();
        private const string Compito = "message handling";
        private const string NomeTask = "WinBRtxCanIPC stand-in: " + Compito;
        private const double TensioneMax = 10;
        private const int PeriodoMs = 100;

        // Configuration received (WR_WIN_CFG_IO / CFG_CARDS / CFG_CNC) and the state kept on it.
        private static singleIoT[] io = new singleIoT[0];
        private static bool[] uscitaOn = new bool[0];
        private static DateTime[] impulsoFino = new DateTime[0];
        private static int[] forzato = new int[0]; // 0 free, 1 forced on, 2 forced off
        private static singleNodeT[] nodi = new singleNodeT[0];
        private static singleNodeT[] assi = new singleNodeT[0];
        private static double[] dac = new double[MAX_DAC_ADC];
        private static DateTime inizioTimers, ultimoInvio;
        private static readonly HashSet<WinRtxCod> trasmissioni = new HashSet<WinRtxCod>();

        /// <summary>Starts the controller (the program name and bus are only recorded); it asks for its configuration.</summary>
        public static bool AvviaRtx(string programma, string bus)
        {
            lock (lck)
            {
                codaRtxWin.Clear();
                traccia.Clear();
                statistiche = null;
                ConfiguraIO(new singleIoT[0]);
                nodi = assi = new singleNodeT[0];
                dac = new double[MAX_DAC_ADC];
                trasmissioni.Clear();
                inizioTimers = DateTime.Now;
                stato = new RtxWinStatoCncT();
                stato.Stato = STATO_OFF;
                avviato = true;
                ChiedeConfigurazione();
            }
            return true;
        }

        /// <summary>At start the controller asks for its whole configuration and sends its version.</summary>
        private static void ChiedeConfigurazione()
        {
            CambiaStato(STATO_INIT);
            Posta(RtxWinCod.RW_RTX_CFG_REQUEST);
            Posta(RtxWinCod.RW_RTX_CARDS_REQUEST);
            Posta(RtxWinCod.RW_RTX_CNC_REQUEST);
            Posta(RtxWinCod.RW_RTX_IO_REQUEST);
            Posta(RtxWinCod.RW_RTX_INTERPCUT_REQUEST);
            Posta(RtxWinCod.RW_RTX_INTERPGRIND_REQUEST);
            Posta(RtxWinCod.RW_RTX_STAT_REQUEST);
            Posta(RtxWinCod.RW_RTX_MESSAGES_REQUEST);
            Posta(RtxWinCod.RW_RTX_VERSION, new RtxWinRealTimeVersionT { Versione = Versione });
        }

        /// <summary>Win -> RTX: one message, its record copied from dati (size bytes).</summary>
        public static bool ScriveMsgWinRtx(WinRtxCod cod, IntPtr dati, int size)
        {
            byte[] b = new byte[size];
            if (size > 0)
                Marshal.Copy(dati, b, 0, size);
            lock (lck)
            {
                if (!avviato)
                    return false;
                Esegue(cod, b);
            }
            return true;
        }

        public static int NumMsgRtxWin()
        {
            lock (lck)
            {
                if (avviato && codaRtxWin.Count == 0 && (DateTime.Now - ultimoInvio).TotalMilliseconds >= PeriodoMs)
                    Trasmette();
                return codaRtxWin.Count;
            }
        }

        public static RtxWinCod CodMsgRtxWin()
        {
            lock (lck) return codaRtxWin.Count > 0 ? codaRtxWin.Peek().Cod : RtxWinCod.RW_DUMMY;
        }

        /// <summary>RTX -> Win: takes the head message, copying at most size bytes of it to dest.</summary>
        public static int LeggeMsgRtxWin(IntPtr dest, int size)
        {
            lock (lck)
            {
                if (codaRtxWin.Count == 0)
                    return 0;
                byte[] b = codaRtxWin.Dequeue().Dati;
                int n = Math.Min(size, b.Length);
                if (dest != IntPtr.Zero && n > 0)
                    Marshal.Copy(b, 0, dest, n);
                return n;
            }
        }

        private static void Posta(RtxWinCod cod)
        {
            codaRtxWin.Enqueue(new Messaggio { Cod = cod, Dati = new byte[0] });
        }

        private static void Posta(RtxWinCod cod, byte[] dati)
        {
            codaRtxWin.Enqueue(new Messaggio { Cod = cod, Dati = dati });
        }

        private static void Posta<T>(RtxWinCod cod, T rec) where T : struct
        {
            byte[] b = new byte[Marshal.SizeOf(typeof(T))];
            GCHandle h = GCHandle.Alloc(b, GCHandleType.Pinned);
            try { Marshal.StructureToPtr(rec, h.AddrOfPinnedObject(), false); }
            finally { h.Free(); }
            Posta(cod, b);
        }

        private static T Legge<T>(byte[] b) where T : struct
        {
            GCHandle h = GCHandle.Alloc(b, GCHandleType.Pinned);
            try { return (T)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(T)); }
            finally { h.Free(); }
        }

        private static void CambiaStato(int nuovo)
        {
            stato.Stato = nuovo;
            Posta(RtxWinCod.RW_RTX_CNC_STATE, stato);
        }

        /// <summary>
        /// Writes the capture in OscilloControl's sample format: a header "t;ID:bytes;..." with one
        /// series per selected channel, then one line every 10 ms from start to stop.
        /// </summary>
        private static void ScriveCampioni(WinRtxOscilloItemsT osc)
        {
            List<string> serie = new List<string>();
            string valori = "";
            string[] nomi = { "POS", "ERR", "DAC", "ADC", "CUR" };
            int[] maschere = { osc.posMask, osc.errMask, osc.dacMask, osc.adcMask, osc.currentMask };
            for (int m = 0; m < nomi.Length; m++)
                for (int i = 0; i < 31; i++)
                    if ((maschere[m] & (1 << i)) != 0)
                    {
                        serie.Add(nomi[m] + i + ":4");
                        // a DAC holds the value last forced; the rest stands at 0
                        valori += ";" + (nomi[m] == "DAC" && i < dac.Length ? dac[i] : 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
            for (int i = 0; osc.TagIO != null && i < osc.TagIO.Length; i++)
                if (osc.TagIO[i].Tagged != 0) { serie.Add("IO" + i + ":1"); valori += ";0"; }
            int campioni = Math.Max(1, (int)(DateTime.Now - inizioOscillo).TotalMilliseconds / 10);
            List<string> righe = new List<string>();
            righe.Add(string.Join(";", new[] { "t" }.Concat(serie)));
            for (int k = 0; k < campioni; k++)
                righe.Add((k * 10) + valori);
            System.IO.File.WriteAllLines(osc.fileName, righe);
        }

        private static void ConfiguraIO(singleIoT[] cfg)
        {
            io = cfg;
            uscitaOn = new bool[cfg.Length];
            impulsoFino = new DateTime[cfg.Length];
            forzato = new int[cfg.Length];
        }

        private static string Parametro(singleNodeT nodo, string nome)
        {
            for (int i = 0; i < nodo.nParams; i++)
                if (nodo.Parametro[i].ParName == nome) return nodo.Parametro[i].ParVal;
            return "";
        }

        /// <summary>The records of the transmissions in force, from the state as it is now.</summary>
        private static void Trasmette()
        {
            foreach (WinRtxCod t in trasmissioni)
                switch (t)
                {
                    case WinRtxCod.WR_WIN_START_IO: Posta(RtxWinCod.RW_RTX_IO_STATE, StatoIO()); break;
                    case WinRtxCod.WR_WIN_START_DAC_ADC: Posta(RtxWinCod.RW_RTX_DAC_ADC_STATE, StatoDacAdc()); break;
                    case WinRtxCod.WR_WIN_TIMERS_START: Posta(RtxWinCod.RW_RTX_TIMERS, StatoTimers()); break;
                    case WinRtxCod.WR_WIN_ETNBUS_DIAGNO_START: Posta(RtxWinCod.RW_RTX_ETNBUS_DIAGNO, StatoEtn()); break;
                    case WinRtxCod.WR_WIN_CANBUS_DIAGNO_START: Posta(RtxWinCod.RW_RTX_CANBUS_DIAGNO, StatoCan()); break;
                    case WinRtxCod.WR_WIN_START_ENCODER:
                        RtxWinEncoderStateT enc = new RtxWinEncoderStateT();
                        enc.enc = new EncoderStateT[MAX_ENCODER];
                        enc.nEnc = Math.Min(assi.Length, MAX_ENCODER);
                        Posta(RtxWinCod.RW_RTX_ENCODER_STATE, enc);
                        break;
                    case WinRtxCod.WR_WIN_START_DATI_ASSE: Posta(RtxWinCod.RW_RTX_DATI_ASSI, DatiAssi()); break;
                    case WinRtxCod.WR_WIN_POS_UTENS_START: Posta(RtxWinCod.RW_RTX_POSUTENS, new RtxWinUtensPosT()); break;
                    case WinRtxCod.WR_WIN_POS_FTCSS_START: Posta(RtxWinCod.RW_RTX_POSFTC_SS, new RtxWinShapeScanPosT()); break;
                }
            ultimoInvio = DateTime.Now;
        }

        private static RtxWinIoStateT StatoIO()
        {
            RtxWinIoStateT s = new RtxWinIoStateT();
            s.input = new IoStateT[MAX_NUM_IO_CFG];
            s.output = new IoStateT[MAX_NUM_IO_CFG];
            for (int k = 0; k < io.Length; k++)
            {
                bool uscita = io[k].type == "OUT";
                if (!uscita && io[k].type != "IN") continue;
                IoStateT[] lista = uscita ? s.output : s.input;
                int n = uscita ? s.nOut++ : s.nIn++;
                lista[n].addr = io[k].address;
                lista[n].index = k;
                lista[n].forcedStatus = forzato[k];
                bool on = uscita && (uscitaOn[k] || DateTime.Now < impulsoFino[k]);
                lista[n].stato = forzato[k] == 1 || (forzato[k] == 0 && on) ? 1 : 0;
            }
            return s;
        }

        private static RtxWinDacAdcInitValT InitDacAdc()
        {
            RtxWinDacAdcInitValT r = new RtxWinDacAdcInitValT();
            r.dac = new AdcDacInitValT[MAX_DAC_ADC];
            r.adc = new AdcDacInitValT[MAX_DAC_ADC];
            r.nDac = r.nAdc = Math.Min(assi.Length, MAX_DAC_ADC);
            for (int k = 0; k < r.nDac; k++)
            {
                r.dac[k].labelUnitPos = r.adc[k].labelUnitPos = Parametro(assi[k], "axeLabel");
                r.dac[k].index = r.adc[k].index = k;
                r.dac[k].dMinVal = r.adc[k].dMinVal = -TensioneMax;
                r.dac[k].dMaxVal = r.adc[k].dMaxVal = TensioneMax;
            }
            return r;
        }

        private static RtxWinDacAdcStateT StatoDacAdc()
        {
            RtxWinDacAdcStateT r = new RtxWinDacAdcStateT();
            r.dac = new DacStateT[MAX_DAC_ADC];
            r.adc = new AdcStateT[MAX_DAC_ADC];
            r.nDac = r.nAdc = Math.Min(assi.Length, MAX_DAC_ADC);
            for (int k = 0; k < r.nDac; k++)
            {
                r.dac[k].label = r.adc[k].label = Parametro(assi[k], "axeLabel");
                r.dac[k].dVal = dac[k];
            }
            return r;
        }

        private static RtxWinTimersT StatoTimers()
        {
            RtxWinTimersT r = new RtxWinTimersT();
            r.Timer = new RtxWinSingleTimerT[MAX_TASKS_2MS + MAX_TASKS_10MS];
            r.nTimers = 1;
            r.Timer[0].label = Compito;
            r.Timer[0].tempo = (int)(DateTime.Now - inizioTimers).TotalMilliseconds;
            return r;
        }

        /// <summary>A node is named by its parameters; its address is its place on the bus.</summary>
        private static RtxWinEtnCardsStatusT StatoEtn()
        {
            RtxWinEtnCardsStatusT r = new RtxWinEtnCardsStatusT();
            r.SingleEtnCardStatus = new SingleEtnCardStatusT[NUM_CARDS];
            r.nCards = nodi.Length;
            for (int k = 0; k < nodi.Length; k++)
            {
                r.SingleEtnCardStatus[k].name = string.Join(", ", nodi[k].Parametro.Take(nodi[k].nParams).Select(p => p.ParName + "=" + p.ParVal));
                r.SingleEtnCardStatus[k].address = k + 1;
            }
            return r;
        }

        private static RtxWinCanDiagnoDataT StatoCan()
        {
            RtxWinCanDiagnoDataT r = new RtxWinCanDiagnoDataT();
            r.DatiMaster.MaxNumChannel = NUM_CHANNELS;
            r.DatiMaster.Channel = new ChannelDataT[NUM_CHANNELS];
            if (nodi.Length > 0)
            {
                r.DatiMaster.UsedChannel = 1;
                r.DatiMaster.Channel[0].ChannelStatus = 1; // inited
            }
            r.CntMesssaggi.Nodo = new NodeMessagesCountersT[512];
            r.CntMesssaggi.numNodi = nodi.Length;
            for (int k = 0; k < nodi.Length; k++)
            {
                r.CntMesssaggi.Nodo[k].Indirizzo = k + 1;
                r.CntMesssaggi.Nodo[k].Stato = 2; // operational
            }
            return r;
        }

        /// <summary>Each axis as configured (its CNC parameters of the same name), standing still.</summary>
        private static RtxWinAxisDataT DatiAssi()
        {
            RtxWinAxisDataT r = new RtxWinAxisDataT();
            r.SingleAxeData = new SingleAxeDataT[MAX_NUM_ASSI];
            r.nNumAssi = assi.Length;
            for (int k = 0; k < assi.Length; k++)
            {
                object a = new SingleAxeDataT();
                for (int i = 0; i < assi[k].nParams; i++)
                {
                    System.Reflection.FieldInfo f = typeof(SingleAxeDataT).GetField(assi[k].Parametro[i].ParName);
                    double v;
                    if (f != null && f.FieldType != typeof(string) && double.TryParse(assi[k].Parametro[i].ParVal, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v))
                        f.SetValue(a, Convert.ChangeType(v, f.FieldType));
                }
                r.SingleAxeData[k] = (SingleAxeDataT)a;
                r.SingleAxeData[k].NomeAsse = Parametro(assi[k], "axeLabel");
            }
            return r;
        }

        private static void Esegue(WinRtxCod cod, byte[] dati)
        {
            traccia.Add(DateTime.Now.ToString("HH:mm:ss.fff") + " " + cod);
            switch (cod)
            {
                case WinRtxCod.WR_WIN_START_GUI:
                    ChiedeConfigurazione();
                    break;
                case WinRtxCod.WR_WIN_REQUEST_VERSION:
                    RtxWinRealTimeVersionT v = new RtxWinRealTimeVersionT();
                    v.Versione = Versione;
                    Posta(RtxWinCod.RW_RTX_VERSION, v);
                    break;
                case WinRtxCod.WR_WIN_CFG_CFG:
                    if (stato.Stato == STATO_INIT || stato.Stato == STATO_OFF)
                        CambiaStato(STATO_FERMO);
                    break;
                case WinRtxCod.WR_WIN_MAN_COMMAND:
                    WinRtxManualCommandT man = Legge<WinRtxManualCommandT>(dati);
                    CambiaStato(man.Command == (short)WinRtxOperazioniManuali.MANOP_NONE ? STATO_FERMO : STATO_MAN);
                    break;
                case WinRtxCod.WR_WIN_STATDATA_TRANSFER:
                    statistiche = dati;
                    break;
                case WinRtxCod.WR_WIN_REQUEST_STAT:
                    if (statistiche != null)
                        Posta(RtxWinCod.RW_RTX_STATDATA_TRANSFER, statistiche);
                    else
                    {
                        RtxWinRtxStatDataT s = new RtxWinRtxStatDataT();
                        s.monitorVar = new StatSingleDataT[MAX_NUM_MONVAR];
                        Posta(RtxWinCod.RW_RTX_STATDATA_TRANSFER, s);
                    }
                    break;
                case WinRtxCod.WR_WIN_START_FASI:
                    RtxWinFasiTaskT fasi = new RtxWinFasiTaskT();
                    fasi.task2ms = new TaskT[5];
                    fasi.task10ms = new TaskT[20];
                    fasi.nt10ms = 1;
                    fasi.task10ms[0].taskStack = NomeTask;
                    Posta(RtxWinCod.RW_RTX_FASI_TASKS, fasi);
                    break;
                case WinRtxCod.WR_WIN_TASK_TRACE:
                    // One trace file, for the one task: the messages handled so far.
                    RtxWinTaskTraceFilesT tf = new RtxWinTaskTraceFilesT();
                    tf.Files = new RtxWinTaskTraceFileT[MAX_TASKS_2MS + MAX_TASKS_10MS];
                    tf.Files[0].FileName = Legge<WinRtxTaskTraceT>(dati).FileName + "_0.txt";
                    System.IO.File.WriteAllLines(tf.Files[0].FileName, new[] { NomeTask }.Concat(traccia));
                    tf.nFiles = 1;
                    Posta(RtxWinCod.RW_RTX_TASK_TRACE_OK, tf);
                    break;
                case WinRtxCod.WR_WIN_TASK_MOVE:
                    RtxWinTaskMoveFileT mf = new RtxWinTaskMoveFileT();
                    mf.FileName = Legge<WinRtxTaskMoveT>(dati).FileName;
                    // No axis moves here, so the movement file has no lines.
                    System.IO.File.WriteAllLines(mf.FileName, new string[0]);
                    Posta(RtxWinCod.RW_RTX_TASK_MOVE_OK, mf);
                    break;
                case WinRtxCod.WR_WIN_APPLICARIF:
                    // The axis test cycle: the axis stands still, so it reports position and speed 0
                    // and the cycle ends at once.
                    Posta(RtxWinCod.RW_RTX_COMMAND_START);
                    Posta(RtxWinCod.RW_RTX_APPLICARIF_POSASSE, new RtxWinMovAsseT());
                    Posta(RtxWinCod.RW_RTX_COMMAND_END);
                    break;
                case WinRtxCod.WR_WIN_OSCILLO_REQUEST:
                    WinRtxOscilloItemsT osc = Legge<WinRtxOscilloItemsT>(dati);
                    if (osc.start != 0)
                        inizioOscillo = DateTime.Now;
                    else
                    {
                        ScriveCampioni(osc);
                        RtxWinOscilloReadyT pronto = new RtxWinOscilloReadyT();
                        pronto.fileName = osc.fileName;
                        Posta(RtxWinCod.RW_RTX_OSCILLO_READY, pronto);
                    }
                    break;
                case WinRtxCod.WR_WIN_CFG_IO:
                    CfgIoT cfgIo = Legge<CfgIoT>(dati);
                    ConfiguraIO(cfgIo.io.Take(cfgIo.nIo).ToArray());
                    break;
                case WinRtxCod.WR_WIN_CFG_CARDS:
                    CfgNodesT cfgNodi = Legge<CfgNodesT>(dati);
                    nodi = cfgNodi.node.Take(cfgNodi.nNodes).ToArray();
                    break;
                case WinRtxCod.WR_WIN_CFG_CNC:
                    CfgAxesT cfgAssi = Legge<CfgAxesT>(dati);
                    assi = cfgAssi.axe.Take(cfgAssi.nAxis).ToArray();
                    break;
                case WinRtxCod.WR_WIN_START_IO:
                case WinRtxCod.WR_WIN_START_DAC_ADC:
                case WinRtxCod.WR_WIN_TIMERS_START:
                case WinRtxCod.WR_WIN_ETNBUS_DIAGNO_START:
                case WinRtxCod.WR_WIN_CANBUS_DIAGNO_START:
                case WinRtxCod.WR_WIN_START_ENCODER:
                case WinRtxCod.WR_WIN_START_DATI_ASSE:
                case WinRtxCod.WR_WIN_POS_UTENS_START:
                case WinRtxCod.WR_WIN_POS_FTCSS_START:
                    trasmissioni.Add(cod);
                    if (cod == WinRtxCod.WR_WIN_START_DAC_ADC)
                        Posta(RtxWinCod.RW_RTX_DAC_ADC_INIT, InitDacAdc());
                    if (cod == WinRtxCod.WR_WIN_START_ENCODER)
                    {
                        RtxWinEncoderInitValT enc = new RtxWinEncoderInitValT();
                        enc.enc = new EncoderInitValT[MAX_ENCODER];
                        enc.nEnc = Math.Min(assi.Length, MAX_ENCODER);
                        for (int k = 0; k < enc.nEnc; k++)
                            enc.enc[k].label = Parametro(assi[k], "axeLabel");
                        Posta(RtxWinCod.RW_RTX_ENCODER_INIT, enc);
                    }
                    ultimoInvio = DateTime.MinValue;
                    break;
                case WinRtxCod.WR_WIN_STOP_IO:
                case WinRtxCod.WR_WIN_STOP_DAC_ADC:
                case WinRtxCod.WR_WIN_TIMERS_STOP:
                case WinRtxCod.WR_WIN_ETNBUS_DIAGNO_STOP:
                case WinRtxCod.WR_WIN_CANBUS_DIAGNO_STOP:
                case WinRtxCod.WR_WIN_STOP_ENCODER:
                case WinRtxCod.WR_WIN_STOP_DATI_ASSE:
                case WinRtxCod.WR_WIN_POS_UTENS_STOP:
                case WinRtxCod.WR_WIN_POS_FTCSS_STOP:
                    // each STOP code follows its START code
                    trasmissioni.Remove(cod - 1);
                    break;
                case WinRtxCod.WR_WIN_OUTPUT_COMMAND:
                    // mode 1 sets the output, 2 resets it, 3 sets it for time ms
                    WinRtxGestOutT uscita = Legge<WinRtxGestOutT>(dati);
                    int u = Array.FindIndex(io, x => x.type == "OUT" && x.label == uscita.label);
                    if (u >= 0)
                    {
                        uscitaOn[u] = uscita.mode == 1;
                        impulsoFino[u] = uscita.mode == 3 ? DateTime.Now.AddMilliseconds(uscita.time) : DateTime.MinValue;
                    }
                    ultimoInvio = DateTime.MinValue;
                    break;
                case WinRtxCod.WR_WIN_SRU_IO:
                    // sru 0 forces the IO on, 1 off, 2 frees it
                    WinRtxSruIoT sru = Legge<WinRtxSruIoT>(dati);
                    foreach (int k in new[] { sru.iIn, sru.iOut })
                        if (k >= 0 && k < forzato.Length)
                            forzato[k] = sru.sru == 2 ? 0 : sru.sru + 1;
                    ultimoInvio = DateTime.MinValue;
                    break;
                case WinRtxCod.WR_WIN_UNDOALL_IO:
                    Array.Clear(forzato, 0, forzato.Length);
                    ultimoInvio = DateTime.MinValue;
                    break;
                case WinRtxCod.WR_WIN_FORCE_DAC:
                    WinRtxForceDacT forza = Legge<WinRtxForceDacT>(dati);
                    if (forza.n >= 0 && forza.n < dac.Length)
                        dac[forza.n] = forza.val;
                    ultimoInvio = DateTime.MinValue;
                    break;
                case WinRtxCod.WR_WIN_RESET_TIMERS:
                    inizioTimers = DateTime.Now;
                    ultimoInvio = DateTime.MinValue;
                    break;
                case WinRtxCod.WR_WIN_RESET_TESTETN:
                    // the bus test starts again: the cards report at once
                    ultimoInvio = DateTime.MinValue;
                    break;
                case WinRtxCod.WR_WIN_EXIT_GUI:
                    stato.Stato = STATO_OFF;
                    Posta(RtxWinCod.RW_RTX_REALTIME_ENDED);
                    avviato = false;
                    break;
            }
        }
    }
}
