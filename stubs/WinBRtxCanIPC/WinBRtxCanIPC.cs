// Stand-in for WinBRtxCanIPC, the IPC queue between the program and the real-time (RTX)
// controller, which is not available here. The controller is a plain in-process one: it takes what
// RtxManager sends and answers the records the program waits on (machine state, version, its
// configuration requests, statistics, task files, oscilloscope captures, end of the real-time
// program). It drives no machine: its axes stand still, so every sampled channel reads 0 and the
// movement file is empty. Its one task is its message handling: the task list names it and its
// trace file lists the messages it handled. Compiled into DLL_RTXManager (019_DLLRTXManager/DLL_RTXManager.csproj).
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
        private const string NomeTask = "WinBRtxCanIPC stand-in: message handling";

        /// <summary>Starts the controller; the program name and bus are only recorded.</summary>
        public static bool AvviaRtx(string programma, string bus)
        {
            lock (lck)
            {
                codaRtxWin.Clear();
                traccia.Clear();
                statistiche = null;
                stato = new RtxWinStatoCncT();
                stato.Stato = STATO_OFF;
                avviato = true;
            }
            return true;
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
            lock (lck) return codaRtxWin.Count;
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
            string[] nomi = { "POS", "ERR", "DAC", "ADC", "CUR" };
            int[] maschere = { osc.posMask, osc.errMask, osc.dacMask, osc.adcMask, osc.currentMask };
            for (int m = 0; m < nomi.Length; m++)
                for (int i = 0; i < 31; i++)
                    if ((maschere[m] & (1 << i)) != 0) serie.Add(nomi[m] + i + ":4");
            for (int i = 0; osc.TagIO != null && i < osc.TagIO.Length; i++)
                if (osc.TagIO[i].Tagged != 0) serie.Add("IO" + i + ":1");
            int campioni = Math.Max(1, (int)(DateTime.Now - inizioOscillo).TotalMilliseconds / 10);
            List<string> righe = new List<string>();
            righe.Add(string.Join(";", new[] { "t" }.Concat(serie)));
            string zeri = string.Concat(Enumerable.Repeat(";0", serie.Count));
            for (int k = 0; k < campioni; k++)
                righe.Add((k * 10) + zeri);
            System.IO.File.WriteAllLines(osc.fileName, righe);
        }

        private static void Esegue(WinRtxCod cod, byte[] dati)
        {
            traccia.Add(DateTime.Now.ToString("HH:mm:ss.fff") + " " + cod);
            switch (cod)
            {
                case WinRtxCod.WR_WIN_START_GUI:
                    // At start the controller asks for its whole configuration.
                    CambiaStato(STATO_INIT);
                    Posta(RtxWinCod.RW_RTX_CFG_REQUEST);
                    Posta(RtxWinCod.RW_RTX_CARDS_REQUEST);
                    Posta(RtxWinCod.RW_RTX_CNC_REQUEST);
                    Posta(RtxWinCod.RW_RTX_IO_REQUEST);
                    Posta(RtxWinCod.RW_RTX_INTERPCUT_REQUEST);
                    Posta(RtxWinCod.RW_RTX_INTERPGRIND_REQUEST);
                    Posta(RtxWinCod.RW_RTX_STAT_REQUEST);
                    Posta(RtxWinCod.RW_RTX_MESSAGES_REQUEST);
                    goto case WinRtxCod.WR_WIN_REQUEST_VERSION;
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
                case WinRtxCod.WR_WIN_EXIT_GUI:
                    stato.Stato = STATO_OFF;
                    Posta(RtxWinCod.RW_RTX_REALTIME_ENDED);
                    avviato = false;
                    break;
            }
        }
    }
}
