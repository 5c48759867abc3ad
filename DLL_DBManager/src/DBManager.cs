/*
 * Wraps either a SQL Server or a Firebird backend behind one object. The constructor picks the
 * backend from TIPO_DB, and most methods then switch on dbType to forward the call to it, so one
 * of sqlServer2005 and fireBird is set. Many operations act only for Firebird and return defaults
 * to SQL Server callers (true, empty text, false, "-1"). The insert and delete helpers build SQL
 * text by concatenation, naming columns as the table name plus a suffix, and run it through
 * executeQuery after passing values through EscapeSql or SqlNumber. exportXML reads one
 * configuration's rows from a fixed list of tables and merges them into a single XML file whose
 * header carries the versions stored by RegistraVersioni.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;
using DLL_MessageDialog;
using System.Data;
using System.Globalization;


namespace DLL_DBManager
{
    /// <summary>
    /// The backend objects are created only in the constructor, so dbType must keep the value given
    /// there; every switch below routes calls by it.
    /// </summary>
    public class DBManager
    {
        /// <summary>Tipologia del database.</summary>
        public TIPO_DB dbType;
        public enum TIPO_DB
        {
            SQL_SERVER_2005,
            FIREBIRD_EMBEDDED,
            FIREBIRD_REGULAR_LOCAL,
            FIREBIRD_REGULAR_REMOTE,
            /// <summary>
            /// SQLITE, SQL, MicrosoftJET and MicrosoftJETOLeDB share the numeric value of
            /// FIREBIRD_EMBEDDED, so passing any of them builds an embedded Firebird backend and
            /// takes the embedded branches below; MicrosoftSQLServer likewise equals
            /// SQL_SERVER_2005.
            /// </summary>
            SQLITE = FIREBIRD_EMBEDDED,
            SQL = FIREBIRD_EMBEDDED,
            MicrosoftJET = FIREBIRD_EMBEDDED,
            MicrosoftJETOLeDB = FIREBIRD_EMBEDDED,
            MicrosoftSQLServer = SQL_SERVER_2005
        }

        /// <summary>
        /// Set only when dbType is SQL_SERVER_2005, otherwise left null.
        /// </summary>
        private SQLServer2005 sqlServer2005;
        /// <summary>
        /// Set for the three Firebird types; DisconnectDB and Dispose use whether it is null to
        /// tell which backend is active.
        /// </summary>
        private FireBird fireBird;

        /// <summary>
        /// These three version strings are filled by RegistraVersioni and written as XML comments
        /// in the export header; until that call they are null and concatenate as empty text.
        /// </summary>
        private string InterfVers;
        private string RtxVers;
        private string GGcode;

        // strighe di errore
        public string msgExp;


        /// <summary>
        /// Builds the backend matching DBType, handing it programPath, then runs the parameterless
        /// set_DBConnection, which prepares Firebird and does nothing for SQL Server. InpmsgExp is
        /// kept as the text shown after an export.
        /// </summary>
        public DBManager(TIPO_DB DBType, string programPath, string InpmsgExp )
        {
            dbType = DBType;
            msgExp = InpmsgExp;
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    sqlServer2005 = new SQLServer2005(programPath);
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                    fireBird = new FireBird(programPath, FireBird.FirebirdType.EMBEDDED);
                    break;
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                    fireBird = new FireBird(programPath, FireBird.FirebirdType.REGULAR_LOCAL);
                    break;
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    fireBird = new FireBird(programPath, FireBird.FirebirdType.REGULAR_REMOTE);
                    break;
            }
            set_DBConnection();
        }

        /// <summary>
        /// Picks Firebird whenever fireBird is non-null, and SQL Server otherwise.
        /// </summary>
        public void DisconnectDB()
        {
            if (fireBird != null)
                fireBird.ResetDBConnection();
            else
                sqlServer2005.ResetDBConnection();
        }

        /// <summary>
        /// The finalizer runs Dispose too, so the Firebird backend is released even if the caller
        /// never disposes; the SQL Server backend has no disposal step here.
        /// </summary>
        ~DBManager()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (fireBird != null)
                fireBird.Dispose();
        }


        public void RegistraVersioni(string InterfV, string RtxV, string GG)
        {
            InterfVers = InterfV;
            RtxVers = RtxV;
            GGcode = GG;
        }

        /// <summary>
        /// Doubles every apostrophe so the value fits inside a single-quoted SQL literal, and turns
        /// null into empty text; the caller adds the quotes. Example: l'asse becomes l''asse.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Returns the text unquoted when it parses as a decimal under invariant culture with
        /// NumberStyles.Float (sign, decimal point and exponent allowed, no thousands separator),
        /// otherwise as an escaped quoted literal. Example: 12.5 stays 12.5 and 1e3 stays 1e3,
        /// while 1,5 becomes '1,5'. The original text is emitted, not the parsed number.
        /// </summary>
        private static string SqlNumber(object value)
        {
            string text = value == null ? "" : value.ToString();
            decimal number;
            if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return text;
            return "'" + EscapeSql(text) + "'";
        }

        /// <summary>
        /// Only Firebird sets up its connection here; for SQL Server this is a no-op, since that
        /// backend gets its settings through the string overload and connects in OpenConnection.
        /// </summary>
        public void set_DBConnection()
        {
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    fireBird.SetDBConnection();
                    break;
            }
        }

        /// <summary>
        /// The connection string is used only by SQL Server; Firebird ignores it and runs the same
        /// setup as the parameterless overload.
        /// </summary>
        public void set_DBConnection(string connectionString)
        {
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    sqlServer2005.set_DBConnection(connectionString);
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    fireBird.SetDBConnection();
                    break;
            }
        }

        /// <summary>metodo che controlla se il database è raggiungibile</summary>
        public Boolean checkDBConnection()
        {
            // Starts as true, so SQL Server is reported reachable without any check; only Firebird
            // is actually probed.
            Boolean DBConnesso = true;
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                   DBConnesso = fireBird.checkDBConnection();
                    break;
            }
            return DBConnesso;
        }

        /// <summary>
        /// Only SQL Server connects here, and the method returns true for every database type
        /// whatever connectDB does.
        /// </summary>
        public bool OpenConnection()
        {
            bool ritorno = true;
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    sqlServer2005.connectDB();
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                    break;
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                    break;
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    break;
            }
            return ritorno;
        }

        /// <summary>metodo che fissa il path del Database</summary>
        public void SetPathDB(string location)
        {
            // The path applies only to Firebird; SQL Server ignores it.
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    fireBird.SetPathDB(location);
                    break;
            }
        }

        /// <summary>Gets the path database.</summary>
        public string GetPathDB()
        {
            // Stays empty for SQL Server.
            string path1 = "";
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    path1 = fireBird.GetPathDB();
                    break;
            }
            return path1;
        }

        /// <summary>metodo che elimina righe in base a una lista.</summary>
        public int DELETE_Row(string table, ArrayList ID)
        {
            string query = "";
            for (int i = 0; i < ID.Count; i++)
            {
                query = "";
                // One DELETE per ID, keyed on the column named table plus ID; e.g. table CNC and
                // ID 5 give DELETE FROM CNC WHERE CNCID=5.
                query = query + "DELETE FROM " + table + " WHERE " + table + "ID=" + SqlNumber(ID[i]);
                executeQuery(query);
            }
            // Each statement's result goes unchecked, and 0 is returned whatever happened.
            return 0;
        }

        /// <summary>permette di eliminare i campi del file di configurazione..., file se non vuoto allora specifica il file di riferimento.</summary>
        public void DELETE_CFG(long ID, string table, string file)
        {
            string query = "";
            // The configuration column is the table name plus Config; e.g. ID 7 on VSX gives WHERE
            // VSXConfig=7.
            query = query +  "Delete FROM " + table + " WHERE " + table + "Config=" + ID;
            // For PELLATRA and VSX the delete is narrowed to one file, except when file is the
            // literal copia da archivi, in which case rows of every file of that configuration go.
            if ((table == "PELLATRA" || table == "VSX") && (file != "copia da archivi"))
                query = query + " AND " + table + "File='" + EscapeSql(file) + "'";
            executeQuery(query);
        }


        /// <summary>metodo di eliminazione record dalla tabella thick per pressioni</summary>
        public void DELETE_Thick(string pressione, string testina)
        {
            if (testina.ToLower() == "thick") testina = "DEFAULT";
            string query = "";
            query += "Delete FROM THICK";
            // Rows are matched by name alone, through ThickNome.
            query = query + " WHERE ThickNome='" + EscapeSql(pressione) + "'";
            executeQuery(query);
        }

        /// <summary>metodo che perfoma un backup del dbase</summary>
        public int BACKUP_DB(string path)
        {
            // Asks the server to write a full backup of the CFG database to a fixed network share,
            // replacing any earlier backup set there (INIT), then copies that file to path. A -1
            // from executeQuery returns -1 before any copy. File.Copy does not overwrite, so an
            // existing file at path makes it throw.
            string query = "BACKUP DATABASE [CFG] TO DISK = N'\\\\backupsrv.example\\_Install\\BACKUP\\CFGBK.bak' WITH NOFORMAT, INIT, NAME = N'CFG-Full Database Backup', SKIP, NOREWIND, NOUNLOAD, STATS = 10";
            if (executeQuery(query) != -1)
            {
                File.Copy("\\\\backupsrv.example\\_Install\\BACKUP\\CFGBK.bak", path);
                return 0;
            }
            else
                return -1;
        }


        /// <summary>metodo di inserimento record nella tabella indicata.</summary>
        public void UPDATE_DB(ArrayList valori, string table)
        {
            string query = "";
            int i = 0;
            int j = 0;

            // Builds one INSERT whose column list depends on the table, with j as the last index
            // the loop emits. For tables other than THICK, valori needs j + 2 elements, the last
            // being an integer Config that long.Parse converts and that throws on anything else;
            // THICK needs 8.
            query += "INSERT INTO " + table + "(";
            switch (table)
            {
                // PELLATRA and VSX take File, Label, Param and Value from valori[0..3], and Config
                // from valori[4].
                case ("PELLATRA"):
                case ("VSX"):
                    j = 3;
                    query += table + "File, " + table + "Label, ";
                    break;

                // THICK starts with Nome, and j is lowered to 7 below.
                case ("THICK"):
                    j = 9;
                    query += table + "Nome, ";
                    break;

                // Any other table takes Label, Param and Value from valori[0..2], and Config from
                // valori[3].
                default:
                    j = 2;
                    query += table + "Label, ";
                    break;
            }

            if (table != "THICK")
            {
                query = query + table + "Param, " + table + "Value, " + table + "Config)";
            }
            else
            {
                query = query + table + "MinRett, " + table + "MaxRett, " + table + "MinSag, ";
                query = query + table + "MaxSag, " + table + "VelSoglia, " + table + "TDiscTest, ";
                query = query + table + "Note, " + table + "VelRett, " + table + "VelSag, ";
                query = query + table + "IncrPresTaglio, " + table + "PresAppr )";
                // THICK reads valori 0..7 (Nome .. Note); the last four columns take the fixed values
                // below.
                j -= 2;
            }

            query += " VALUES(";

            // Every value is followed by a comma and space, so the list always ends with a
            // separator that the Config value or the fixed THICK tail completes.
            for (i = 0; i <= j; i++)
            {
                // For THICK, only indices 0 and 7 (Nome and Note) are quoted text, while indices
                // 1..6 go through SqlNumber; every other table quotes all its values up to j.
                if (table == "THICK" && i != 0 && i != 7 && i != 9) // numerici
                    query += SqlNumber(valori[i]) + ", ";
                else
                    query += "'" + EscapeSql(valori[i]) + "', "; // stringhe
            }

            // After the loop, i equals j + 1; for every table but THICK that element is the Config
            // value.
            if (table != "THICK") // numerici
                query += long.Parse(valori[i].ToString());
            else
            {  //prende i valori nullable
                // The tail fills VelRett, VelSag, IncrPresTaglio and PresAppr, and Substring drops
                // the final separator, so ..., 'note', 90, 30, 0, 1.3, ends as ..., 'note', 90,
                // 30, 0, 1.3 before the closing parenthesis.
                query = query + 90 + ", " + 30 + ", " + 0 + ", " + "1.3, ";
                query = query.Substring(0, query.Length - 2);
            }

            query += ")";
            executeQuery(query);

        }

        /// <summary>metodo di inserimento per i campi di CFG.</summary>
        public void INSERT_CFG(ArrayList rs, string table, long ID)
        {
            ArrayList param;
            string query = "";

            // Each element of rs is itself an ArrayList holding Param, Value, Label and Commenti
            // at indices 0..3, plus File at index 4 for PELLATRA and VSX. One INSERT runs per
            // element, with ID written unquoted as the Config of every row.
            foreach (ArrayList g in rs)
            {
                param = new ArrayList(g);
                query = "";
                query += "INSERT INTO " + table + " (" + table + "Param, " + table + "Value, ";
                query = query + table + "Config, " + table + "Label, " + table + "Commenti";
                if ((table == "PELLATRA") || (table == "VSX"))
                    query = query + ", " + table + "File";
                query = query + ") VALUES('" + EscapeSql(param[0]) + "', '" + EscapeSql(param[1]) + "', "
                    + ID + ", " + "'" + EscapeSql(param[2]) + "', '" + EscapeSql(param[3]) + "'";
                if ((table == "PELLATRA") || (table == "VSX"))
                    query = query + ", '" + EscapeSql(param[4]) + "'";
                query += ")";
                executeQuery(query);
            }
        }

        /// <summary>metodo di inserimento per i campi di CFG.</summary>
        public void INSERT(string table, ArrayList hashParam)
        {
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    // CONFIGURAZIONI rows go through the Firebird stored-procedure path, other
                    // tables get a plain INSERT; SQL Server inserts nothing.
                    if (table == "CONFIGURAZIONI")
                        fireBird.INSERT_STORED_PROC(table, hashParam);
                    else
                    {
                        // hashParam holds string[] pairs of column name and value. Columns whose
                        // name contains CONFIG (case-sensitive) go through SqlNumber and the rest
                        // become quoted text; e.g. {PELLATRACONFIG, 4} and {PELLATRALabel, x} give
                        // (PELLATRACONFIG, PELLATRALabel) VALUES (4, 'x').
                        string query = "INSERT INTO " + table + "(";
                        string valori = " VALUES (";
                        foreach (string[] s in hashParam)
                        {
                            query += s[0] + ", ";
                            if (s[0].ToString().Contains("CONFIG"))
                                valori += SqlNumber(s[1]) + ", ";
                            else
                                valori += "'" + EscapeSql(s[1]) + "', ";
                        }
                        // Both lists lose their trailing comma and space here, which assumes
                        // hashParam holds at least one pair.
                        query = query.Substring(0, query.Length - 2);
                        valori = valori.Substring(0, valori.Length - 2);
                        query = query + ")" + valori + ")";
                        executeQuery(query);
                    }
                    break;
            }
        }

        /// <summary>Puts the QUEUE.</summary>
        public string INSERT_QUEUE(ArrayList paramIns)
        {
            // SQL Server gets "-1" as text; otherwise the identifier comes from the Firebird
            // backend.
            string UID = "-1";
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    UID = fireBird.INSERT_QUEUE(paramIns);
                    break;
            }
            return UID;
        }

        /// <summary>Executes the query.</summary>
        public int executeQuery(string query)
        {
            // Stays -1 only when dbType matches no case; otherwise it is the backend's result, and
            // BACKUP_DB counts -1 as failure.
            int result = -1;
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    result = sqlServer2005.executeQuery(query);
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    result = fireBird.executeQuery(query);
                    break;
            }
            return result;
        }

        /// <summary>Gets the value.</summary>
        /// <param name="query">The query.</param>
        /// <param name="field">The field.</param>
        public string GetValue(string query, string field)
        {
            // Reads field from the result of query on the active backend, and stays empty if
            // dbType matches no case.
            string result = "";
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    result = sqlServer2005.getValue(query, field);
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    result = fireBird.getValue(query, field);
                    break;
            }
            return result;
        }

        /// <summary>Gets the Machine configuration.</summary>
        public Hashtable GetMachineConfiguration(string query)
        {
            // The backend's table is copied into a new Hashtable, so adding or removing keys on
            // the returned one leaves the backend's untouched.
            Hashtable ConfMat = new Hashtable(0);
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    ConfMat = new Hashtable(sqlServer2005.getMachineConfiguration(query));
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    ConfMat = new Hashtable(fireBird.getMachineConfiguration(query));
                    break;
            }
            return ConfMat;
        }


        public Hashtable GetHashParam(string query, string param, string value)
        {
            Hashtable ConfMat = new Hashtable(0);
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    // SQL Server answers through its three-argument getMachineConfiguration,
                    // Firebird through getHashParam; in both cases the entries are copied into a
                    // new Hashtable.
                    ConfMat = new Hashtable(sqlServer2005.getMachineConfiguration(query, param, value));
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    ConfMat = new Hashtable(fireBird.getHashParam(query, param, value));
                    break;
            }
            return ConfMat;
        }

        /// <summary>Gets the query result.</summary>
        /// <param name="query">The query.</param>
        public DataSet GetQueryResult(string query)
        {
            // Starts as an empty DataSet, so an unmatched dbType yields one with no tables.
            DataSet result = new DataSet();
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    result = sqlServer2005.getQueryResult(query);
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    result = fireBird.getQueryResult(query);
                    break;
            }
            return result;
        }

        /// <summary>Gets the configuration.</summary>
        /// <param name="id">The id.</param>
        public Hashtable GetCONFIGURAZIONI(string id)
        {
            Hashtable ConfMat = new Hashtable(0);
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    // Unlike GetMachineConfiguration, the backend's Hashtable is returned as it
                    // is, not copied.
                    ConfMat = sqlServer2005.getCONFIGURAZIONI(id);
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    ConfMat = fireBird.getCONFIGURAZIONI(id);
                    break;
            }
            return ConfMat;
        }

        /// <summary>Gets the PELLATRA file.</summary>
        public ArrayList GetPELLATRAFile()
        {
            ArrayList nomiPELLATRA = new ArrayList(0);

            IDataReader nomi;
            // The result is read back through the DataSet's in-memory reader, one distinct
            // PELLATRAFile value per row.
            nomi = GetQueryResult("SELECT DISTINCT PELLATRAFile FROM PELLATRA").CreateDataReader();
            // Any exception while reading is swallowed, so the list may hold only the names read
            // before it; the reader is closed in every case.
            try
            {
                while (nomi.Read())
                    nomiPELLATRA.Add(nomi["PELLATRAFile"]);
            }
            catch (Exception ee)
            {
                string estrazioneFiles = ee.ToString();
            }
            finally
            {
                nomi.Close();
            }
            return nomiPELLATRA;
        }

        /// <summary>Checks if exists id configurazioni but deactive.</summary>
        /// <param name="ID">The identifier.</param>
        public bool checkIDConf(string ID)
        {
            bool stato = false;
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    // Only Firebird is asked; SQL Server reports false.
                    stato = fireBird.checkIDConf(ID);
                    break;
            }
            return stato;
        }


        /// <summary>Exportas the xml.</summary>
        /// <param name="idConfigurazione">The identifier configurazione.</param>
        public void exportXML(string idConfigurazione)
        {
            // An empty path makes the overload below write into EXPORT_XML under the current
            // directory.
            exportXML(idConfigurazione, "");
        }
        /// <summary>Exportas the xml.</summary>
        /// <param name="idConfigurazione">The identifier configurazione.</param>
        /// <param name="path">The path.</param>
        public void exportXML(string idConfigurazione, string path)
        {
            try
            {
                // Tables are exported in this order, each becoming one child of the root element
                // only when it returns rows.
                string[] table = { "CONFIGURAZIONI", "PELLATRA", "CARDSTECH", "CARDSCAN", "CNC", "IO", "THICK", "MESSAGES", "STAT"};

                string query = "";
                if (path == "") path = Path.Combine(Directory.GetCurrentDirectory(), "EXPORT_XML");
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);

                ArrayList xmlDataSt = new ArrayList(0);
                // The root element and file name stay CONF unless a CONFIGURAZIONI row supplies
                // its program and table values.
                string fileName = "CONF";

                foreach (string tableName in table)
                {
                    DataSet ds = new DataSet();
                    XmlDataDocument xmlDataDoc = new XmlDataDocument(ds);

                    query = "SELECT * FROM " + tableName;
                    // MESSAGES is always filtered to config '1', whatever the ID. THICK is
                    // filtered by the head type stored in PELLATRA under TipoTestina for this
                    // configuration.
                    if (idConfigurazione != "" && tableName != "THICK")
                    {
                        // With an empty idConfigurazione every table but THICK is read unfiltered.
                        if (tableName == "CONFIGURAZIONI")
                            query = query + " WHERE " + tableName + "ID=" + SqlNumber(idConfigurazione);
                        else if (tableName == "MESSAGES")
                            query += " WHERE " + tableName + "CONFIG='1'";
                        else query = query + " WHERE " + tableName + "CONFIG=" + SqlNumber(idConfigurazione);
                    }
                    else if (tableName == "THICK")
                    {
                        // Runs for THICK whatever idConfigurazione is; the head type read from
                        // PELLATRA becomes the THICKTESTINA filter, e.g. a stored 2 gives WHERE
                        // THICKTESTINA=2.
                        string testina = GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSPARAM='TipoTestina' AND BCMSCONFIG=" + SqlNumber(idConfigurazione), "BCMSVALUE");
                        query = query + " WHERE " + tableName + "TESTINA=" + SqlNumber(testina);
                    }
                   
                        ds = GetQueryResult(query);

                    // Tables with no rows are skipped, so they leave no element in the output; the
                    // result is expected to hold at least one table.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        ds.Tables[0].TableName = "RECORD_" + tableName;
                        // The ID column is dropped except for CONFIGURAZIONI and THICK. For
                        // CONFIGURAZIONI, the first row's PROG and TABLE values name the output,
                        // e.g. A12 and T3 give A12_T3.XML.
                        if (tableName != "CONFIGURAZIONI" && tableName != "THICK")
                            ds.Tables["RECORD_" + tableName].Columns.Remove(tableName + "ID");
                        else
                            if (tableName == "CONFIGURAZIONI")
                            {
                                DataRow[] drRows = ds.Tables["RECORD_CONFIGURAZIONI"].Select();
                                fileName = drRows[0]["CONFIGURAZIONIPROG"].ToString() + "_" + drRows[0]["CONFIGURAZIONITABLE"].ToString();
                            }

                        // DataSetName becomes the document element of the written XML and RECORD_
                        // plus the table name the element of each row. Each table passes through
                        // the same temporary file, .\tmp.xml, to be loaded into its
                        // XmlDataDocument.
                        ds.DataSetName = tableName;

                        ds.WriteXml(".\\tmp.xml");
                        xmlDataDoc.Load(".\\tmp.xml");
                        xmlDataSt.Add(xmlDataDoc);
                    }
                }

                // Deleted once, after all tables; File.Delete does not throw when the file is
                // absent.
                File.Delete(".\\tmp.xml");

                //Create XML
                string strStartingXML = "";
                // The header comments carry InterfVers, RtxVers (Standalone when null or empty)
                // and GGcode, so RegistraVersioni needs to run before exporting for them to have
                // values.
                strStartingXML += "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                strStartingXML = strStartingXML + "<!-- Interface Version : " + InterfVers + " -->";
                if (string.IsNullOrEmpty(RtxVers))
                    strStartingXML = strStartingXML + "<!-- Realtime Version : Standalone -->";
                else
                    strStartingXML = strStartingXML + "<!-- Realtime Version : " + RtxVers + " -->";

                strStartingXML = strStartingXML + "<!-- GG : " + GGcode + " -->";

                // The root is created empty, declaring the XML Schema instance and schema
                // namespaces; each table document is appended under it.
                strStartingXML = strStartingXML + "<" + fileName + "  xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">";
                strStartingXML = strStartingXML + "</" + fileName + ">";

                XmlDataDocument finalSalesXMLDoc = new XmlDataDocument();
                finalSalesXMLDoc.LoadXml(strStartingXML);

                //Merge All XML Into Single XML
                foreach (XmlDataDocument xmlDataDoc in xmlDataSt)
                {
                    // Each table document is imported whole, because //name selects its own
                    // document element, and appended in the table order above.
                    xmlDataDoc.DataSet.EnforceConstraints = false;
                    //Check Child Node Existance
                    if (xmlDataDoc.HasChildNodes)
                    {
                        //Append Child
                        finalSalesXMLDoc.SelectSingleNode("//" + fileName).AppendChild(finalSalesXMLDoc.ImportNode(xmlDataDoc.SelectSingleNode("//" + xmlDataDoc.DocumentElement.Name), true));
                    }
                }

                // Only the exact path ".\EXPORT_XML\" shows the confirmation message.
                if (path == @".\EXPORT_XML\")
                {
                    // XmlDocument.Save overwrites any existing file of the same name in path.
                    finalSalesXMLDoc.Save(Path.Combine(path, fileName + ".XML"));
                    // msgExp is shown only in this branch.
                    MessageBoxZALREVIA.Show(msgExp, MessageBoxZALREVIA.MESSAGEBOX_STATE.NONE, "");
                }
                else
                    finalSalesXMLDoc.Save(Path.Combine(path, fileName + ".XML"));
            }
            catch (Exception ee)
            {
               // Any failure in the export, including I/O errors and missing columns, is caught
               // and discarded here, so the caller gets no error.
               string exportXML = ee.ToString();
            }
        }

        /// <summary>Importas the xml.</summary>
        /// <param name="file">The file.</param>
        public void importXML(string file)
        {
            // Hands the file to the active backend's own import.
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    sqlServer2005.importXML(file);
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    fireBird.importXML(file);
                    break;
            }
        }


        /// <summary>
        /// Passes query, DA, A and table unchanged to the Firebird backend; SQL Server does
        /// nothing.
        /// </summary>
        public void copyCFG(string query, string DA, string A, string table)
        {
            switch (dbType)
            {
                case TIPO_DB.SQL_SERVER_2005:
                    break;
                case TIPO_DB.FIREBIRD_EMBEDDED:
                case TIPO_DB.FIREBIRD_REGULAR_LOCAL:
                case TIPO_DB.FIREBIRD_REGULAR_REMOTE:
                    fireBird.copyCFG(query, DA, A, table);
                    break;
            }
        }

    }
}
