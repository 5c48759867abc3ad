using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using DLL_DBManager;
using DLL_RTXManager;
using DLL_RTXManager.Enumerazioni;
using Xunit;
using static DLL_RTXManager.Structures;

namespace BackEnd.Tests
{
    public class RtxManagerTests
    {
        // A fresh CFG.FDB in a temp folder, built by 006's sql/creadb.sh (isql-fb).
        static DBManager NuovoDB(out string dir)
        {
            dir = Path.Combine(Path.GetTempPath(), "rtx" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "creadb.sh");
            var p = Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" \"" + dir + "\"") { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
            return new DBManager(DBManager.TIPO_DB.FIREBIRD_EMBEDDED, dir, "");
        }

        // As Global loads it: parameter -> [value, unit code, range].
        static Hashtable Cfg(DBManager db)
        {
            return db.GetMachineConfiguration("SELECT PELLATRAParam, PELLATRAValue, PELLATRALabel, PELLATRARange FROM PELLATRA WHERE BCMSCONFIG = 1 ORDER BY PELLATRAParam");
        }

        static string Riga(DBManager db, string param, string campo)
        {
            return db.GetValue("SELECT " + campo + " FROM PELLATRA WHERE PELLATRAConfig = 1 AND PELLATRAParam = '" + param + "'", campo);
        }

        // As PELLATRA_Main reads a reply: code first, then the record at its marshalled size.
        static T Legge<T>(RtxWinCod atteso) where T : struct
        {
            Assert.Equal(atteso, WinBRtxCanIPC.CodMsgRtxWin());
            int size = Marshal.SizeOf(typeof(T));
            IntPtr p = Marshal.AllocCoTaskMem(size);
            WinBRtxCanIPC.LeggeMsgRtxWin(p, size);
            T r = (T)Marshal.PtrToStructure(p, typeof(T));
            Marshal.FreeCoTaskMem(p);
            return r;
        }

        static void Salta(RtxWinCod atteso)
        {
            Assert.Equal(atteso, WinBRtxCanIPC.CodMsgRtxWin());
            WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
        }

        [Fact]
        public void CheckDB_InsertsMissingRows_FillsBlankOnes_AndRunsTwice()
        {
            string dir;
            DBManager db = NuovoDB(out dir);
            db.executeQuery("INSERT INTO PELLATRA (PELLATRAFILE, PELLATRALABEL, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG, PELLATRARANGE) VALUES ('TheBigOneCfg', '', 'AsseZ', '', 1, '')");
            Hashtable cfg = Cfg(db);
            Structures s = new Structures(db, 1);
            s.CheckDB(cfg);

            Assert.Equal("1000", Riga(db, "MaxNumIdent", "PELLATRAVALUE"));
            Assert.Equal("1000 % 30000", Riga(db, "MaxNumIdent", "PELLATRARANGE"));
            Assert.Equal("4", Riga(db, "TimeTiroFineCiclo", "PELLATRALABEL"));
            Assert.Equal(new ArrayList { "1000", "0", "1000 % 30000" }, (ArrayList)cfg["MaxNumIdent"]);
            // the blank row gets value, unit and range; a filled one keeps its value
            Assert.Equal("1", Riga(db, "AsseZ", "PELLATRAVALUE"));
            Assert.Equal("0", Riga(db, "AsseZ", "PELLATRALABEL"));
            Assert.Equal("1 % 4", Riga(db, "AsseZ", "PELLATRARANGE"));
            Assert.Equal("1", ((ArrayList)cfg["AsseZ"])[0]);
            Assert.Equal("3700", Riga(db, "DimXTavolo", "PELLATRAVALUE"));

            string conta = "SELECT COUNT(*) AS N FROM PELLATRA";
            string prima = db.GetValue(conta, "N");
            s.CheckDB(cfg);
            Assert.Equal(prima, db.GetValue(conta, "N"));
        }

        [Fact]
        public void Configuration_MovesBetweenHashtableRecordAndDatabase()
        {
            string dir;
            DBManager db = NuovoDB(out dir);
            Hashtable cfg = Cfg(db);
            RtxManager rtx = new RtxManager(db, "1", dir);
            rtx.struct_Funz.CheckDB(cfg);
            rtx.struct_Funz.CollectionToStruct(cfg);
            Assert.Equal(3700.0, rtx.struct_Funz.TheBigOneCfg.DimXTavolo);
            Assert.Equal(1000, rtx.struct_Funz.TheBigOneCfg.MaxNumIdent);
            Assert.Equal(0.04, rtx.struct_Funz.TheBigOneCfg.tHeadEmerg);

            // the controller changed its counters: only the run-time values go back
            rtx.struct_Funz.TheBigOneCfg.contaCicliRavv = 7;
            rtx.struct_Funz.TheBigOneCfg.MaxNumIdent = 2000;
            rtx.FromRtxCfgCfg(cfg);
            Assert.Equal("7", Riga(db, "contaCicliRavv", "PELLATRAVALUE"));
            Assert.Equal(7, ((ArrayList)cfg["contaCicliRavv"])[0]);
            Assert.Equal("1000", Riga(db, "MaxNumIdent", "PELLATRAVALUE"));

            rtx.struct_Funz.StructToCollectionArrayList(cfg, 1);
            Assert.Equal("2000", Riga(db, "MaxNumIdent", "PELLATRAVALUE"));
            Assert.Equal(2000, ((ArrayList)cfg["MaxNumIdent"])[0]);
        }

        [Fact]
        public void Records_MarshalAtTheirDeclaredLayout()
        {
            Assert.Equal(10, Marshal.SizeOf(typeof(RtxWinStatoCncT)));
            Assert.Equal(6, (int)Marshal.OffsetOf(typeof(RtxWinStatoCncT), "MachineInfo"));
            Assert.Equal(6008, Marshal.SizeOf(typeof(WinRtxDatiTaglioT)));
            Assert.Equal(52 + 4 + MAX_NUM_MONVAR * 76, Marshal.SizeOf(typeof(RtxWinRtxStatDataT)));
            Assert.Equal(4 + MAX_FINE_THICK_POINTS * 12, Marshal.SizeOf(typeof(RtxWinRtxThickPointsT)));

            RtxWinRtxStatDataT stat = new RtxWinRtxStatDataT();
            stat.fixedVar.NumCicli = 3;
            stat.fixedVar.TCicloTot = 12.5;
            stat.numVars = 1;
            stat.monitorVar = new StatSingleDataT[MAX_NUM_MONVAR];
            stat.monitorVar[0].label = "Tagli";
            stat.monitorVar[0].tot = 9;
            byte[] b = new byte[Marshal.SizeOf(stat)];
            GCHandle h = GCHandle.Alloc(b, GCHandleType.Pinned);
            Marshal.StructureToPtr(stat, h.AddrOfPinnedObject(), false);
            RtxWinRtxStatDataT r = (RtxWinRtxStatDataT)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(RtxWinRtxStatDataT));
            h.Free();
            Assert.Equal(3, BitConverter.ToInt32(b, 32));
            Assert.Equal("Tagli", r.monitorVar[0].label);
            Assert.Equal(9.0, r.monitorVar[0].tot);
            Assert.Equal(12.5, r.fixedVar.TCicloTot);
        }

        [Fact]
        public void RtxManager_StartsTheController_SendsConfigurationAndCommands_AndReadsReplies()
        {
            string dir;
            DBManager db = NuovoDB(out dir);
            db.executeQuery("INSERT INTO STAT (STATLABEL, STATPARZIALE, STATTOTALE, STATCONFIG) VALUES ('Tagli', '2', '40', 1)");
            db.executeQuery("INSERT INTO PELLATRA (PELLATRAFILE, PELLATRALABEL, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG, PELLATRARANGE) VALUES ('Statistiche', '0', 'NumCicli', '12', 1, '')");
            Hashtable cfg = Cfg(db);
            RtxManager rtx = new RtxManager(db, "1", dir);
            Assert.True(rtx.StartRtx("pellatra.rtss", "150", cfg));

            // the controller starts asking for its configuration
            Assert.Equal(10, Legge<RtxWinStatoCncT>(RtxWinCod.RtxWin_Conf_StatoCnc).Stato);
            Salta(RtxWinCod.RtxWin_Conf_TheBigOne);
            Salta(RtxWinCod.RtxWin_Conf_RtxNodesCfg);
            rtx.ToRtxNodesCfg();
            Salta(RtxWinCod.RtxWin_Conf_RtxAxesCfg);
            rtx.ToRtxAxesCfg();
            Salta(RtxWinCod.RtxWin_Conf_RtxIoCfg);
            rtx.ToRtxIoCfg();
            Salta(RtxWinCod.RtxWin_Conf_InterpCutPar);
            rtx.ToRtxSendInterpCut();
            Salta(RtxWinCod.RtxWin_Conf_InterpGrindPar);
            rtx.ToRtxSendInterpGrind();
            Salta(RtxWinCod.RtxWin_Conf_RequestStat);
            rtx.ToRtxSendStat();
            Salta(RtxWinCod.RtxWin_Conf_RequestMessages);
            rtx.ToRtxSendMessages();
            Assert.Equal(WinBRtxCanIPC.Versione, Legge<RtxWinRealTimeVersionT>(RtxWinCod.RtxWin_recvRtVersion).Versione);

            // the table type must still be the one the controller started with
            Assert.Equal(99, rtx.ToRtxCfgCfg("5", cfg));
            Assert.Equal(0, WinBRtxCanIPC.NumMsgRtxWin());
            Assert.Equal(0, rtx.ToRtxCfgCfg("0", cfg));
            Assert.Equal(0, Legge<RtxWinStatoCncT>(RtxWinCod.RtxWin_Conf_StatoCnc).Stato);

            rtx.ToRtxRequestManualCommand(WinRtxOperazioniManuali.LETTURA_SPESSORE, "");
            Assert.Equal(8, Legge<RtxWinStatoCncT>(RtxWinCod.RtxWin_Conf_StatoCnc).Stato);

            rtx.ToRtxRequestStat();
            RtxWinRtxStatDataT stat = Legge<RtxWinRtxStatDataT>(RtxWinCod.RtxWin_statData);
            Assert.Equal(12, stat.fixedVar.NumCicli);
            Assert.Equal(1, stat.numVars);
            Assert.Equal("Tagli", stat.monitorVar[0].label);
            Assert.Equal(40.0, stat.monitorVar[0].tot);

            string mov = Path.Combine(dir, "TaskMov");
            rtx.ToRtxTaskMoveRequest(mov);
            Assert.Equal(mov, Legge<RtxWinTaskMoveFileT>(RtxWinCod.RtxWin_Conf_RtxMoveFileTrace).FileName);

            rtx.ToRtxWinExit();
            Salta(RtxWinCod.RtxWin_RequestConf);
            Assert.Equal(0, WinBRtxCanIPC.NumMsgRtxWin());
        }
    }
}
