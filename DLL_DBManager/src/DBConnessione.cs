using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml;

namespace DLL_DBManager
{
    /// <summary>
    /// Parte comune dei backend FireBird e SQLServer2005: una connessione ADO.NET aperta su
    /// richiesta e i comandi che DBManager inoltra. I valori passano come parametri @p0, @p1, ...
    /// </summary>
    public abstract class DBConnessione : IDisposable
    {
        protected DbConnection conn;
        protected readonly object lockDB = new object();

        protected abstract DbConnection NuovaConnessione();
        protected abstract DbDataAdapter NuovoAdapter(DbCommand cmd);
        /// <summary>Colonne della tabella che si possono scrivere (senza ID automatico e colonne calcolate), in ordine.</summary>
        protected abstract List<string> ColonneScrivibili(string table);

        public void connectDB()
        {
            lock (lockDB)
            {
                if (conn == null) conn = NuovaConnessione();
                if (conn.State != ConnectionState.Open) conn.Open();
            }
        }

        public void ResetDBConnection()
        {
            lock (lockDB)
            {
                if (conn != null) conn.Dispose();
                conn = null;
            }
        }

        public bool checkDBConnection()
        {
            try
            {
                connectDB();
                return true;
            }
            catch (Exception)
            {
                ResetDBConnection();
                return false;
            }
        }

        public void Dispose()
        {
            ResetDBConnection();
        }

        private DbCommand Comando(string query, object[] valori)
        {
            connectDB();
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = query;
            for (int i = 0; i < valori.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = valori[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        protected int Esegui(string query, params object[] valori)
        {
            lock (lockDB)
                using (DbCommand cmd = Comando(query, valori))
                    return Math.Max(0, cmd.ExecuteNonQuery());
        }

        protected DataSet Leggi(string query, params object[] valori)
        {
            lock (lockDB)
                using (DbCommand cmd = Comando(query, valori))
                {
                    DataSet ds = new DataSet();
                    NuovoAdapter(cmd).Fill(ds);
                    return ds;
                }
        }

        protected string Valore(string query, string field, params object[] valori)
        {
            DataTable t = Leggi(query, valori).Tables[0];
            if (t.Rows.Count == 0 || t.Rows[0][field] == DBNull.Value) return "";
            return t.Rows[0][field].ToString();
        }

        protected void Inserisci(string table, List<string> colonne, List<object> valori)
        {
            string nomi = "", par = "";
            for (int i = 0; i < colonne.Count; i++)
            {
                nomi += (i > 0 ? ", " : "") + colonne[i];
                par += (i > 0 ? ", " : "") + "@p" + i;
            }
            Esegui("INSERT INTO " + table + " (" + nomi + ") VALUES (" + par + ")", valori.ToArray());
        }

        /// <summary>Esegue il comando; restituisce 0, -1 in caso di errore (i chiamanti leggono 0 come riuscito).</summary>
        public int executeQuery(string query)
        {
            try { Esegui(query); return 0; }
            catch (Exception) { return -1; }
        }

        /// <summary>Valore del campo nella prima riga, "" se non c'e'.</summary>
        public string getValue(string query, string field)
        {
            try { return Valore(query, field); }
            catch (Exception) { return ""; }
        }

        /// <summary>Risultato della query; in caso di errore una tabella vuota.</summary>
        public DataSet getQueryResult(string query)
        {
            try { return Leggi(query); }
            catch (Exception)
            {
                DataSet ds = new DataSet();
                ds.Tables.Add();
                return ds;
            }
        }

        /// <summary>
        /// Chiave: la colonna ...PARAM (o la prima); valore: ArrayList delle colonne che la seguono
        /// (valore, label, range per la query di Global).
        /// </summary>
        public Hashtable getMachineConfiguration(string query)
        {
            Hashtable conf = new Hashtable();
            try
            {
                DataTable t = Leggi(query).Tables[0];
                int k = 0;
                for (int c = t.Columns.Count - 1; c >= 0; c--)
                    if (t.Columns[c].ColumnName.ToUpper().EndsWith("PARAM")) k = c;
                foreach (DataRow r in t.Rows)
                {
                    ArrayList valori = new ArrayList();
                    for (int c = k + 1; c < t.Columns.Count; c++)
                        valori.Add(r[c] == DBNull.Value ? "" : r[c].ToString());
                    conf[r[k].ToString()] = valori;
                }
            }
            catch (Exception) { }
            return conf;
        }

        public Hashtable getHashParam(string query, string param, string value)
        {
            Hashtable conf = new Hashtable();
            try
            {
                foreach (DataRow r in Leggi(query).Tables[0].Rows)
                    conf[r[param].ToString()] = r[value] == DBNull.Value ? "" : r[value].ToString();
            }
            catch (Exception) { }
            return conf;
        }

        /// <summary>ID -> "PROG_TABLE" delle configurazioni; con id, tutte tranne quella.</summary>
        public Hashtable getCONFIGURAZIONI(string id)
        {
            Hashtable conf = new Hashtable();
            try
            {
                DataTable t = string.IsNullOrEmpty(id) ? Leggi("SELECT * FROM CONFIGURAZIONI").Tables[0]
                    : Leggi("SELECT * FROM CONFIGURAZIONI WHERE CONFIGURAZIONIID <> @p0", id).Tables[0];
                foreach (DataRow r in t.Rows)
                    conf[r["CONFIGURAZIONIID"].ToString()] = r["CONFIGURAZIONIPROG"] + "_" + r["CONFIGURAZIONITABLE"];
            }
            catch (Exception) { }
            return conf;
        }

        /// <summary>true se la configurazione ID esiste.</summary>
        public bool checkIDConf(string ID)
        {
            try { return Valore("SELECT COUNT(*) AS N FROM CONFIGURAZIONI WHERE CONFIGURAZIONIID = @p0", "N", ID) != "0"; }
            catch (Exception) { return false; }
        }

        /// <summary>Copia le righe lette da query nella configurazione A.</summary>
        public void copyCFG(string query, string DA, string A, string table)
        {
            try
            {
                List<string> colonne = ColonneScrivibili(table);
                foreach (DataRow r in Leggi(query).Tables[0].Rows)
                {
                    List<object> valori = new List<object>();
                    foreach (string c in colonne)
                        valori.Add(c == table.ToUpper() + "CONFIG" ? A : r[c]);
                    Inserisci(table, colonne, valori);
                }
            }
            catch (Exception) { }
        }

        /// <summary>Inserisce una riga in QUEUE (coppie colonna, valore); restituisce il suo ID, "-1" se fallisce.</summary>
        public string INSERT_QUEUE(ArrayList paramIns)
        {
            List<string> colonne = new List<string>();
            List<object> valori = new List<object>();
            foreach (string[] s in paramIns)
            {
                colonne.Add(s[0]);
                valori.Add(s[1]);
            }
            try
            {
                Inserisci("QUEUE", colonne, valori);
                return Valore("SELECT MAX(QUEUEID) AS QUEUEID FROM QUEUE", "QUEUEID");
            }
            catch (Exception) { return "-1"; }
        }

        /// <summary>
        /// Importa un file di exportXML: la configurazione (PROG, TABLE) e' ripresa o creata, poi
        /// ogni tabella del file sostituisce le righe con la stessa CONFIG (THICK: la stessa
        /// TESTINA). Le righe della configurazione del file passano a quella del database.
        /// </summary>
        public void importXML(string file)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                string idFile = "", id = "";
                XmlNode conf = doc.DocumentElement.SelectSingleNode("CONFIGURAZIONI/RECORD_CONFIGURAZIONI");
                if (conf != null)
                {
                    idFile = conf["CONFIGURAZIONIID"].InnerText;
                    string prog = conf["CONFIGURAZIONIPROG"].InnerText, tab = conf["CONFIGURAZIONITABLE"].InnerText;
                    string query = "SELECT CONFIGURAZIONIID FROM CONFIGURAZIONI WHERE CONFIGURAZIONIPROG = @p0 AND CONFIGURAZIONITABLE = @p1";
                    id = Valore(query, "CONFIGURAZIONIID", prog, tab);
                    if (id == "")
                    {
                        Esegui("INSERT INTO CONFIGURAZIONI (CONFIGURAZIONIPROG, CONFIGURAZIONITABLE) VALUES (@p0, @p1)", prog, tab);
                        id = Valore(query, "CONFIGURAZIONIID", prog, tab);
                    }
                }
                foreach (XmlNode sezione in doc.DocumentElement.ChildNodes)
                {
                    string table = sezione.Name.ToUpper();
                    if (!(sezione is XmlElement) || table == "CONFIGURAZIONI") continue;
                    List<string> colonne = ColonneScrivibili(table);
                    string chiave = colonne.Contains(table + "CONFIG") ? table + "CONFIG" : colonne.Contains(table + "TESTINA") ? table + "TESTINA" : null;
                    List<string> svuotate = new List<string>();
                    foreach (XmlNode record in sezione.SelectNodes("RECORD_" + table))
                    {
                        List<object> valori = new List<object>();
                        foreach (string c in colonne)
                        {
                            string v = record[c] == null ? null : record[c].InnerText;
                            if (c == table + "CONFIG" && v == idFile && id != "") v = id;
                            valori.Add(v);
                        }
                        if (chiave != null)
                        {
                            string k = (string)valori[colonne.IndexOf(chiave)];
                            if (!svuotate.Contains(k))
                            {
                                svuotate.Add(k);
                                Esegui("DELETE FROM " + table + " WHERE " + chiave + " = @p0", k);
                            }
                        }
                        Inserisci(table, colonne, valori);
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
