using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Runtime.InteropServices;
using FirebirdSql.Data.FirebirdClient;

namespace DLL_DBManager
{
    /// <summary>Backend Firebird: il database CFG.FDB nella cartella del programma (embedded) o su server.</summary>
    public class FireBird : DBConnessione
    {
        public enum FirebirdType
        {
            EMBEDDED,
            REGULAR_LOCAL,
            REGULAR_REMOTE
        }

        /// <summary>Nome del file del database; i backup ne usano gli ultimi 7 caratteri.</summary>
        public const string NOME_DB = "CFG.FDB";

        private FirebirdType tipo;
        private string programPath;
        private string pathDB;
        private string connectionString;

        public FireBird(string programPath, FirebirdType tipo)
        {
            this.tipo = tipo;
            this.programPath = programPath;
            pathDB = Path.Combine(programPath, NOME_DB);
        }

        public void SetDBConnection()
        {
            ResetDBConnection();
            FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
            cs.Database = pathDB;
            cs.UserID = "SYSDBA";
            cs.Charset = "UTF8";
            cs.Pooling = false;
            if (tipo == FirebirdType.EMBEDDED)
            {
                cs.ServerType = FbServerType.Embedded;
                cs.ClientLibrary = "libfbclient.so.2";
            }
            else
            {
                cs.DataSource = "localhost";
                cs.Password = "masterkey";
            }
            connectionString = cs.ToString();
        }

        /// <summary>"local" = cartella del programma; una cartella prende il suo CFG.FDB; altrimenti il file indicato.</summary>
        public void SetPathDB(string location)
        {
            if (string.IsNullOrEmpty(location)) return;
            if (location == "local") location = programPath;
            pathDB = Directory.Exists(location) ? Path.Combine(location, NOME_DB) : location;
            SetDBConnection();
        }

        public string GetPathDB()
        {
            return pathDB;
        }

        [DllImport("libc")]
        private static extern IntPtr signal(int signum, IntPtr handler);

        protected override DbConnection NuovaConnessione()
        {
            FbConnection conn = new FbConnection(connectionString);
            // The embedded engine takes SIGTERM at its first attach and on it only shuts itself down, so the
            // program lived on without its database: once a connection is open, SIGTERM ends the program again.
            if (tipo == FirebirdType.EMBEDDED && Environment.OSVersion.Platform == PlatformID.Unix) conn.StateChange += (s, e) => { if (e.CurrentState == ConnectionState.Open) signal(15, IntPtr.Zero); };
            return conn;
        }

        protected override DbDataAdapter NuovoAdapter(DbCommand cmd)
        {
            return new FbDataAdapter((FbCommand)cmd);
        }

        protected override List<string> ColonneScrivibili(string table)
        {
            List<string> colonne = new List<string>();
            string query = "SELECT TRIM(RF.RDB$FIELD_NAME) AS NOME FROM RDB$RELATION_FIELDS RF"
                + " JOIN RDB$FIELDS F ON F.RDB$FIELD_NAME = RF.RDB$FIELD_SOURCE"
                + " WHERE RF.RDB$RELATION_NAME = @p0 AND F.RDB$COMPUTED_BLR IS NULL AND RF.RDB$IDENTITY_TYPE IS NULL"
                + " ORDER BY RF.RDB$FIELD_POSITION";
            foreach (DataRow r in Leggi(query, table.ToUpper()).Tables[0].Rows)
                colonne.Add(r["NOME"].ToString());
            return colonne;
        }

        /// <summary>Esegue la stored procedure INSERT_&lt;table&gt; con i valori di hashParam (coppie nome, valore) in ordine.</summary>
        public void INSERT_STORED_PROC(string table, ArrayList hashParam)
        {
            string par = "";
            object[] valori = new object[hashParam.Count];
            for (int i = 0; i < hashParam.Count; i++)
            {
                par += (i > 0 ? ", " : "") + "@p" + i;
                valori[i] = ((string[])hashParam[i])[1];
            }
            try { Esegui("EXECUTE PROCEDURE INSERT_" + table + "(" + par + ")", valori); }
            catch (Exception) { }
        }
    }
}
