using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Xml;
using DLL_DBManager;
using Xunit;

namespace BackEnd.Tests
{
    public class DBManagerTests
    {
        // A fresh CFG.FDB in a temp folder, built by the shipped sql/creadb.sh (isql-fb).
        static string NuovoDB()
        {
            string dir = Path.Combine(Path.GetTempPath(), "db" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "creadb.sh");
            var p = Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" \"" + dir + "\"") { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
            return dir;
        }

        static DBManager Apri(string dir)
        {
            return new DBManager(DBManager.TIPO_DB.SQLITE, dir, "");
        }

        [Fact]
        public void OpensTheEmbeddedDatabase_AndRefusesAFolderWithoutOne()
        {
            string dir = NuovoDB();
            DBManager db = Apri(dir);
            Assert.True(db.checkDBConnection());
            Assert.Equal(Path.Combine(dir, "CFG.FDB"), db.GetPathDB());
            db.DisconnectDB();
            Assert.Equal("1", db.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='CURRENT_CONF'", "INFOVALUE"));
            db.Dispose();

            string empty = Path.Combine(Path.GetTempPath(), "db" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(empty);
            Assert.False(new DBManager(DBManager.TIPO_DB.MicrosoftJET, empty, "").checkDBConnection());
        }

        [Fact]
        public void SqlServer_ConnectsToTheHostGiven()
        {
            var db = new DBManager(DBManager.TIPO_DB.MicrosoftSQLServer, "dbhost", "");
            object sql = typeof(DBManager).GetField("sqlServer2005", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(db);
            Assert.StartsWith("Data Source=dbhost;", (string)sql.GetType().GetField("connectionString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(sql));
        }

        [Fact]
        public void GenericSql_ReadsAndWritesUnderBothColumnNames()
        {
            DBManager db = Apri(NuovoDB());
            Assert.Equal(0, db.executeQuery("UPDATE PELLATRA SET PELLATRAValue = 'it' WHERE PELLATRAParam = 'Lingua' AND BCMSCONFIG = 1"));
            Assert.Equal(-1, db.executeQuery("UPDATE NOTABLE SET X = 1"));
            Assert.Equal("it", db.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSFILE='Interfaccia' AND BCMSPARAM='Lingua' AND BCMSCONFIG = 1", "BCMSVALUE"));
            Assert.Equal("", db.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSPARAM='none'", "BCMSVALUE"));

            Hashtable cfg = db.GetMachineConfiguration("SELECT PELLATRAParam, PELLATRAValue, PELLATRALabel, PELLATRARange FROM PELLATRA WHERE BCMSCONFIG = 1 ORDER BY PELLATRAParam");
            Assert.Equal(new ArrayList { "0", "0", "0 % 8" }, (ArrayList)cfg["TipoTavolo"]);
            Hashtable all = db.GetMachineConfiguration("SELECT * FROM PELLATRA WHERE PELLATRAConfig = 1");
            Assert.Equal("3700", ((ArrayList)all["DimXTavolo"])[0]);

            Hashtable io = db.GetHashParam("SELECT IOparam, IOvalue from IO WHERE IOlabel='IN' AND IOConfig = 1 ORDER BY IOvalue", "IOparam", "IoValue");
            Assert.Equal("0", io["POST_LUGS_LOW"]);
            Assert.Equal(1, db.GetQueryResult("SELECT * FROM THICK WHERE THICKTESTINA ='0' ORDER BY THICKNOME").Tables[0].Rows.Count);
            Assert.Equal(0, db.GetQueryResult("SELECT * FROM NOTABLE").Tables[0].Rows.Count);

            Assert.Equal("BASE_STANDARD", db.GetCONFIGURAZIONI("")["1"]);
            Assert.Empty(db.GetCONFIGURAZIONI("1"));
            Assert.True(db.checkIDConf("1"));
            Assert.False(db.checkIDConf("7"));
        }

        [Fact]
        public void ConfigurationEditing_InsertsCopiesAndDeletes()
        {
            DBManager db = Apri(NuovoDB());
            // new configuration through the stored procedure, as CFGManager's Insert does
            db.INSERT("CONFIGURAZIONI", new ArrayList { new[] { "@CONFIGURAZIONI_PROG", "NEW" }, new[] { "@CONFIGURAZIONI_TABLE", "T2" } });
            Assert.Equal("NEW_T2", db.GetCONFIGURAZIONI("1")["2"]);
            db.INSERT("MESSAGES", new ArrayList { new[] { "MESSAGESCODE", "9999" }, new[] { "MESSAGESTEXT", "O'Neil" }, new[] { "MESSAGESLANG", "ENG" }, new[] { "MESSAGESCONFIG", "1" } });
            Assert.Equal("O'Neil", db.GetValue("SELECT MESSAGESTEXT FROM MESSAGES WHERE MESSAGESCODE='9999'", "MESSAGESTEXT"));

            db.copyCFG("SELECT * FROM CNC WHERE CNCCONFIG=1", "1", "2", "CNC");
            Assert.Equal("Z", db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCCONFIG=2 AND CNCPARAM='axeLabel'", "CNCVALUE"));

            // rows as ImportCFG builds them from a .cfg and a .tck file
            db.UPDATE_DB(new ArrayList { "3", "risEnc", "2.5", "2" }, "CNC");
            db.UPDATE_DB(new ArrayList { "Interfaccia", "0", "Extra", "5", "2" }, "PELLATRA");
            db.UPDATE_DB(new ArrayList { "B6", "1", "2", "3", "4", "50", "60", "note", "8", "Default" }, "THICK");
            Assert.Equal("2.5", db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCCONFIG=2 AND CNCLABEL='3' AND CNCPARAM='risEnc'", "CNCVALUE"));
            Assert.Equal("5", db.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSPARAM='Extra' AND BCMSCONFIG=2", "BCMSVALUE"));
            Assert.Equal("note", db.GetValue("SELECT THICKNOTE FROM THICK WHERE THICKNOME='B6'", "THICKNOTE"));

            db.DELETE_CFG(2, "PELLATRA", "Interfaccia");
            db.DELETE_CFG(2, "CNC", "");
            db.DELETE_Thick("B6", "thick");
            Assert.Equal("0", db.GetValue("SELECT COUNT(*) AS N FROM PELLATRA WHERE PELLATRACONFIG=2", "N"));
            Assert.Equal("0", db.GetValue("SELECT COUNT(*) AS N FROM CNC WHERE CNCCONFIG=2", "N"));
            Assert.Equal("0", db.GetValue("SELECT COUNT(*) AS N FROM THICK WHERE THICKNOME='B6'", "N"));

            string id = db.GetValue("SELECT THICKID FROM THICK WHERE THICKNOME='A4'", "THICKID");
            db.DELETE_Row("THICK", new ArrayList { id });
            Assert.Equal("", db.GetValue("SELECT THICKID FROM THICK WHERE THICKNOME='A4'", "THICKID"));
        }

        [Fact]
        public void ExportXML_ThenImportXML_RestoresTheConfiguration()
        {
            string dir = NuovoDB();
            DBManager db = Apri(dir);
            db.RegistraVersioni("1.0", "", "GG-1");
            string export = Path.Combine(dir, "export");
            db.exportXML("1", export);

            string file = Path.Combine(export, "BASE_STANDARD.XML");
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Assert.Equal("BASE_STANDARD", doc.DocumentElement.Name);
            Assert.Contains("Realtime Version : Standalone", doc.InnerXml);
            Assert.Equal("en", doc.SelectSingleNode("//RECORD_PELLATRA[PELLATRAPARAM='Lingua']/PELLATRAVALUE").InnerText);
            Assert.NotNull(doc.SelectSingleNode("//RECORD_THICK[THICKNOME='A4']"));
            Assert.Null(doc.SelectSingleNode("//RECORD_PELLATRA/PELLATRAID"));

            db.executeQuery("DELETE FROM PELLATRA");
            db.executeQuery("UPDATE CNC SET CNCVALUE='9' WHERE CNCPARAM='risEnc'");
            db.importXML(file);
            Assert.Equal("en", db.GetValue("SELECT PELLATRAValue FROM PELLATRA WHERE PELLATRAParam='Lingua' AND PELLATRAConfig=1", "PELLATRAValue"));
            Assert.Equal("1", db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCPARAM='risEnc' AND CNCLABEL='2'", "CNCVALUE"));
            Assert.Equal("1", db.GetValue("SELECT COUNT(*) AS N FROM THICK", "N"));
            Assert.Equal("1", db.GetValue("SELECT COUNT(*) AS N FROM CONFIGURAZIONI", "N"));

            // into a database that lacks the configuration, it comes in as a new one
            DBManager other = Apri(NuovoDB());
            other.executeQuery("UPDATE CONFIGURAZIONI SET CONFIGURAZIONIPROG='OTHER'");
            other.importXML(file);
            Assert.Equal("BASE_STANDARD", other.GetCONFIGURAZIONI("1")["2"]);
            Assert.Equal("en", other.GetValue("SELECT PELLATRAValue FROM PELLATRA WHERE PELLATRAParam='Lingua' AND PELLATRAConfig=2", "PELLATRAValue"));
        }
    }
}
