using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DLL_DBManager;
using DLL_GLOBAL;
using DLL_GLOBAL.ENUMERAZIONI;
using DLL_GLOBAL.MESSAGGI;
using DLL_UTILITY;
using Xunit;

namespace BackEnd.Tests
{
    // One session on a database built by the shipped scripts, in a temp program folder.
    public class GlobalSession
    {
        public readonly string Dir;
        public readonly DBManager Db;
        public readonly Global G;

        public GlobalSession()
        {
            Dir = Path.Combine(Path.GetTempPath(), "glob" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "creadb.sh");
            var p = Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" \"" + Dir + "\"") { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
            Db = new DBManager(DBManager.TIPO_DB.SQLITE, Dir, "");
            G = new Global(0, Db, ENUM_GLOBAL.PROGRAM.BRATATRA, false);
            // the program folder's files go to the temp folder
            G.programPath = Dir;
            G.CutViewerPathOpt = Path.Combine(Dir, "ScambioCV");
            G.CoCPOutPath = Path.Combine(Dir, "SCAMBIO");
        }
    }

    public class GlobalTests : IClassFixture<GlobalSession>
    {
        readonly GlobalSession s;
        readonly Global G;
        public GlobalTests(GlobalSession session) { s = session; G = session.G; }

        [Fact]
        public void SessionStartsOnTheShippedDatabase()
        {
            Assert.Equal("1", G.ConfigurazioneScelta);
            Assert.EndsWith("\\ScambioCV", s.Db.GetValue("SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAPARAM='CutViewerPathOpt'", "PELLATRAVALUE"));
            Assert.Equal("3700", UTILITY.GetValueFromHashParameter("DimXTavolo", G.CFGParameters));
            Assert.True(G.standAlone);
            // the start's DDL on RDB$FIELDS leaves the shipped THICK table whole
            Assert.Equal("0.7", s.Db.GetValue("SELECT THICKCUTTOOL FROM THICK", "THICKCUTTOOL"));
            Assert.NotNull(G.paintDll);
        }

        string Cartella(string nome)
        {
            string d = Path.Combine(s.Dir, nome);
            Directory.CreateDirectory(d);
            return d;
        }

        [Fact]
        public void PersistsAParameter_InMemoryAndInTheDatabase()
        {
            G.refreshHTandDBValue("Interfaccia", "DimYTavolo", "2500");
            G.refreshHTandDBValue("Interfaccia", "ParNuovo", "x'y");
            Assert.Equal("2500", UTILITY.GetValueFromHashParameter("DimYTavolo", G.CFGParameters));
            Assert.Equal("2500", s.Db.GetValue("SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAPARAM='DimYTavolo' AND PELLATRACONFIG=1", "PELLATRAVALUE"));
            Assert.Equal("x'y", s.Db.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSPARAM='ParNuovo' AND BCMSCONFIG=1", "BCMSVALUE"));
            G.refreshHTandDBValue("Interfaccia", "DimYTavolo", "2600");
        }

        [Fact]
        public void MessageTexts_FallBackToEnglish()
        {
            Assert.Equal("Please wait...", G.EstraiMsgDaDB("1085", G.ConfigurazioneScelta, "en"));
            Assert.Equal("Please wait...", G.EstraiMsgDaDB("1085", G.ConfigurazioneScelta, "it-IT"));
            Assert.Equal("Please wait...", G.EstraiMsgDaDB("1085", G.ConfigurazioneScelta, ""));
            Assert.StartsWith("Unknown message Nr. 9998", G.EstraiMsgDaDB("9998", G.ConfigurazioneScelta, "en"));
            Assert.NotEqual("", G.gestErroriPaintDll((int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORE_T_INF3_SAG));
            Assert.DoesNotContain("Unknown", G.EstraiMsgDaDB(((int)Enumerazioni.ErroriFunzioni.DATO_NEGATIVO).ToString(), "1", "en"));
        }

        [Fact]
        public void MessageTexts_EveryCodeTheMessageEnumsName_HasOne()
        {
            var types = new[] { typeof(ENUM_GLOBAL.MSG_INTERFACCIA), typeof(MESSAGGI_GLOBAL.PellatraLangDllMessage), typeof(MESSAGE_DLL_TO_GUI),
                typeof(MESSAGGI_OTTIMIZZ), typeof(Enumerazioni.ErroriFunzioni), typeof(Enumerazioni.InternalMessages), typeof(Enumerazioni.MessaggiPersonalizzati),
                typeof(Enumerazioni.DrillString), typeof(Enumerazioni.DrillString2), typeof(Enumerazioni.MESSAGGI_SISTEMA), typeof(PELLATRA.PELLATRA.Enumerazioni.Language.ID) };
            var codes = types.SelectMany(t => Enum.GetValues(t).Cast<int>())
                .Concat(Enum.GetValues(typeof(MESSAGGI_MACCHINA)).Cast<int>().Select(n => MESSAGGI_GLOBAL.MSG_BASE + n))
                .Concat(new[] { MESSAGGI_GLOBAL.LBL_BASE + (int)MESSAGGI_LABELS.BORDI_PROTEZIONE_UP })
                .Concat(G.MSG_PRITENO.Select((tag, i) => 2000 + i))     // the shape editor's and optimizer's messages
                .Where(c => c != (int)ENUM_GLOBAL.MSG_INTERFACCIA.MSG_VUOTO);
            Assert.Empty(codes.Where(c => G.EstraiMsgDaDB(c.ToString(), G.ConfigurazioneScelta, "en").StartsWith("Unknown")));
        }

        [Fact]
        public void CutSchema_LoadsChecksTheTableAndSaves()
        {
            string opt = Cartella("opt");
            G.pathOPT = opt;
            // 2000 x 1500 and 5000 x 1500 sheets (dimensions in tenths of mm, hex), one X500 cut
            File.WriteAllText(Path.Combine(opt, "piccolo.opt"), "[P1H1R4E20R3A98t4X1388]\r\n");
            File.WriteAllText(Path.Combine(opt, "grande.opt"), "[P1H1RC350R3A98t4X1388]\r\n");

            Assert.True(G.CaricaDatiTaglio(1, opt + "\\piccolo.opt"));
            Assert.Equal(2000, G.datiT.d_XPrim);
            Assert.False(G.CaricaDatiTaglio(1, opt + "\\grande.opt"));

            Assert.True(G.CaricaDatiTaglio(1, opt + "\\piccolo.opt"));
            G.SetSheetDimension(1800, 1200);
            Assert.Equal(0, G.saveSchema(opt + "\\piccolo.opt", false, true));
            Assert.Equal("piccolo.opt", UTILITY.GetValueFromHashParameter("nameOpt", G.CFGParameters));
            Assert.Equal(opt, s.Db.GetValue("SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAPARAM='pathOpt' AND PELLATRACONFIG=1", "PELLATRAVALUE"));

            Assert.Equal((int)ENUM_GLOBAL.SHAPESCANNER_ESEGUI_RIP.OK_OPERATION, G.VisualizzaFileOpt("piccolo", 1, false));
            Assert.Equal(1800, G.datiT.d_XPrim);
            Assert.Equal((int)ENUM_GLOBAL.SHAPESCANNER_ESEGUI_RIP.MACH_MIS_EXCEEDED, G.VisualizzaFileOpt("grande.opt", 1, false));
            Assert.Equal((int)ENUM_GLOBAL.SHAPESCANNER_ESEGUI_RIP.FILE_NOT_FOUND, G.VisualizzaFileOpt("nessuno", 1, false));

            // an empty path clears the plan's name, in memory and in the DB
            Assert.Equal(0, G.saveSchema(""));
            Assert.Equal("", UTILITY.GetValueFromHashParameter("nameOpt", G.CFGParameters));
            Assert.Equal("", s.Db.GetValue("SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAPARAM='nameOpt' AND PELLATRACONFIG=1", "PELLATRAVALUE"));
        }

        [Fact]
        public void Validators()
        {
            Assert.Equal(0, G.ControllaValiditaDato("1 % 10", "5"));
            Assert.Equal(-1, G.ControllaValiditaDato("1 % 10", "11"));
            Assert.Equal(0, G.ControllaValiditaDato("2 % 20", "7.5"));
            Assert.Equal(-2, G.ControllaValiditaDato("1 % 10", "abc"));
            Assert.Equal(0, G.ControllaValiditaDato("%", "abc"));
            Assert.False(G.CheckCarNoOK("SCHEMA1"));
            Assert.Equal("3\"", G.ModStrPollFraz("3"));
            Assert.Equal("02", G.LinguaScancad("en"));
            Assert.True(G.FunzAbilitata((int)ENUM_GLOBAL.TIPO_FUNZIONE.SCAN_CAD));
        }

        [Fact]
        public void Statistics_AreWrittenAndZeroed()
        {
            G.RtxWinRtxStatData.fixedVar.MetriTagliati = 12;
            G.refreshStatistiche();
            string q = "SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAFILE='Statistiche' AND PELLATRAPARAM='MetriTagliati'";
            Assert.Equal("12", s.Db.GetValue(q, "PELLATRAVALUE"));
            G.AzzeraStatisticheTotale();
            Assert.Equal("0", s.Db.GetValue(q, "PELLATRAVALUE"));
        }

        [Fact]
        public void ThicknessOffsetPoints_RoundTripThroughTheDatabase()
        {
            G.ThickPointsOffset.ThickPoint = new DLL_RTXManager.Structures.SingleThickPointT[(int)ENUM_GLOBAL.MACHDIM_SHAPES_SCANNER.MAX_PT_SHAPE];
            G.ThickPointsOffset.nPoints = 2;
            G.ThickPointsOffset.ThickPoint[0].xPos = 100.5;
            G.ThickPointsOffset.ThickPoint[0].offMeasure = 3;
            G.ThickPointsOffset.ThickPoint[1].xPos = 900;
            G.ThickPointsOffset.ThickPoint[1].offMeasure = -2;
            G.CancellaFileDaDB("TaraturaFine");
            G.InserisciDatiNelDB("TaraturaFine");
            G.ThickPointsOffset.nPoints = 0;
            Assert.True(G.LeggiDatiDalDB("TaraturaFine"));
            Assert.Equal(2, G.ThickPointsOffset.nPoints);
            Assert.Equal(900, G.ThickPointsOffset.ThickPoint[1].xPos);
            Assert.Equal(-2, G.ThickPointsOffset.ThickPoint[1].offMeasure);
            G.CancellaFileDaDB("TaraturaFine");
            Assert.True(G.LeggiDatiDalDB("TaraturaFine"));
            Assert.Equal(0, G.ThickPointsOffset.nPoints);
        }

        [Fact]
        public void LoadThick_ReadsTheRowOfTheHeadThatTheOptionBitsName()
        {
            foreach (string testina in new[] { "default", "H31", "H32" })
                s.Db.executeQuery("INSERT INTO THICK (THICKNOME, THICKMINRETT, THICKMAXRETT, THICKMINSAG, THICKMAXSAG, THICKVELSOGLIA, THICKTDISCTEST, THICKCUTTOOL, THICKNOTE, THICKTESTINA)"
                    + " VALUES ('C8', 1, 2, 1, 2, 90, 30, 0.7, '" + testina + "', '" + testina + "')");
            G.refreshHTandDBValue("Interfaccia", "Accessori", "4");     // two lathes
            Assert.Equal(0, G.loadThick("C8"));
            Assert.Equal("H31", G.Thick.thickNote);
            G.refreshHTandDBValue("Interfaccia", "Accessori", "8");     // two heads
            G.loadThick("C8");
            Assert.Equal("H32", G.Thick.thickNote);
            G.refreshHTandDBValue("Interfaccia", "Accessori", "0");
            G.loadThick("C8");
            Assert.Equal("default", G.Thick.thickNote);
        }

        [Fact]
        public void ExchangeFiles_ForCutViewerLoaderAndExit()
        {
            G.CreaFileExitOK();
            Assert.True(File.Exists(Path.Combine(s.Dir, "BratatraExitOK.txt")));

            Directory.CreateDirectory(G.CutViewerPathOpt);
            G.MemorizzaDatiCV();
            Assert.True(G.InviaSyncFileaCV());
            string sync = File.ReadAllText(Path.Combine(G.CutViewerPathOpt, G.CutViewerSyncFileName));
            Assert.StartsWith("CLF1.00", sync);
            Assert.Contains("[Coord]", sync);

            Directory.CreateDirectory(G.CoCPOutPath);
            Assert.True(G.InviaFileaCoCP());
            string l1 = File.ReadAllText(Path.Combine(G.CoCPOutPath, G.CoCPOutFileName));
            Assert.Contains("[LOADER_SHEET]", l1);
        }

        [Fact]
        public void AlarmMemo_QueuesTheLineAndTellsTheGui()
        {
            G.InserisciInMemoAllarmLog("allarme prova");
            Assert.EndsWith("  allarme prova", (string)G.MessaggiPerLog[G.MessaggiPerLog.Count - 1]);
            Assert.Contains(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.GUI_LOG_MSG_PRESENT, G.Message.ToArray());
        }

        [Fact]
        public void ShapePopup_AnswersThroughTheStandIn()
        {
            Assert.Equal("", G.PopUpBeldevan("RETT", 1000, 800));
        }

        [Fact]
        public void EventRelays_ReachTheirSubscribers()
        {
            var ricevuto = new System.Threading.ManualResetEvent(false);
            bool letto = false;
            G.OnPanasSerialCmdReqEvent += r => { letto = r; ricevuto.Set(); };
            G.PanasSerialCmdReq(true);
            Assert.True(ricevuto.WaitOne(5000));
            Assert.True(letto);

            // the optimizer's progress, to a subscriber that takes a moment over START
            var visti = new System.Collections.Generic.List<ProgressEventType>();
            GeneticProgressEventHandler annota = e => { if (e.EventType == ProgressEventType.GENETIC_START) System.Threading.Thread.Sleep(100); lock (visti) visti.Add(e.EventType); };
            object wrap = typeof(Global).GetField("wrap", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(G);
            wrap.GetType().GetEvent("OnGeneticProgressEvent").AddEventHandler(wrap, annota);
            G.DatiLastraOptyGen(3000, 2000, 0, 0, 0, 0, 0, 0, 4, 1, true, Path.Combine(s.Dir, "genetico"), 3);
            G.AggiungiDatiOrdineOptyGen(1000, 500, 2, "P1", "", "");
            G.EseguiOptyGen();
            Func<ProgressEventType[]> estremi = () => { lock (visti) return visti.Where(t => t != ProgressEventType.GENETIC_RUNNING).ToArray(); };
            for (int i = 0; i < 100 && estremi().Length < 2; i++) System.Threading.Thread.Sleep(50);
            wrap.GetType().GetEvent("OnGeneticProgressEvent").RemoveEventHandler(wrap, annota);
            Assert.Equal(new[] { ProgressEventType.GENETIC_START, ProgressEventType.GENETIC_FINISH }, estremi());
        }

        [Fact]
        public void FolderCopyAndClear()
        {
            string a = Cartella("copia_a"), b = Cartella("copia_b");
            File.WriteAllText(Path.Combine(a, "uno.opt"), "1");
            File.WriteAllText(Path.Combine(a, "due.dat"), "2");
            G.CopiaFile(new DirectoryInfo(a), new DirectoryInfo(b));
            Assert.Equal("2", File.ReadAllText(Path.Combine(b, "due.dat")));
            G.CancellaTuttiFile(new DirectoryInfo(b));
            Assert.Empty(Directory.GetFiles(b));
        }

        [Fact]
        public void LanguageCodes()
        {
            var it = new CultureInfoPritezo("it");
            Assert.Equal("ITA", it.CodMsgDB);
            Assert.Equal("it", it.CodArchivio);
            Assert.Equal("ENG", new CultureInfoPritezo("en").CodMsgDB);
        }

        [Fact]
        public void ServicePassword_AcceptsOnlyTheServiceCodes()
        {
            MessageDialogTests.Answer(f => { f.Controls["txt_Name"].Text = "1234"; MessageDialogTests.Click(f, "btn_OK"); }, f => f.Close());
            Assert.False(G.RichiediPassword());
            MessageDialogTests.Answer(f => { f.Controls["txt_Name"].Text = "2009"; MessageDialogTests.Click(f, "btn_OK"); });
            Assert.True(G.RichiediPassword());
            Assert.True(G.RichiediPassword());
        }

        [Fact]
        public void Screenshot_SavesTheFormUnderTheNameGiven()
        {
            using (var form = new System.Windows.Forms.Form { Width = 200, Height = 100 })
            {
                form.Show();
                MessageDialogTests.Answer(f => { f.Controls["txt_Name"].Text = "videata1"; MessageDialogTests.Click(f, "btn_OK"); });
                G.CatturaSalvaVideata(form);
            }
            Assert.True(File.Exists(Path.Combine(s.Dir, "savecfg", "videata1.jpg")));
        }
    }
}
