using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace DLL_DBManager
{
    /// <summary>Backend SQL Server: il database CFG, sul server della stringa di connessione.</summary>
    public class SQLServer2005 : DBConnessione
    {
        private string connectionString;

        public SQLServer2005(string host)
        {
            connectionString = "Data Source=" + host + ";Initial Catalog=CFG;Integrated Security=SSPI";
        }

        public void set_DBConnection(string connectionString)
        {
            ResetDBConnection();
            this.connectionString = connectionString;
        }

        public Hashtable getMachineConfiguration(string query, string param, string value)
        {
            return getHashParam(query, param, value);
        }

        protected override DbConnection NuovaConnessione()
        {
            return new SqlConnection(connectionString);
        }

        protected override DbDataAdapter NuovoAdapter(DbCommand cmd)
        {
            return new SqlDataAdapter((SqlCommand)cmd);
        }

        protected override List<string> ColonneScrivibili(string table)
        {
            List<string> colonne = new List<string>();
            string query = "SELECT name FROM sys.columns WHERE object_id = OBJECT_ID(@p0) AND is_computed = 0 AND is_identity = 0 ORDER BY column_id";
            foreach (DataRow r in Leggi(query, table).Tables[0].Rows)
                colonne.Add(r["name"].ToString());
            return colonne;
        }
    }
}
