/*
 * Builds an XML data packet of label records and starts an external label program to print it.
 * CreaXmlFile runs in three phases that must come in order. Phase 0 loads the template file and
 * empties it, phase 1 appends one record from the fields last set by CaricaDati, and phase 2 saves
 * the packet to the output file. The manual test buttons spread these phases across several
 * clicks, tracking progress in PrimaVolta and cntBlocchi. PreparaEStampaEtichette runs all the
 * phases in one call for pieces listed from a drawing-sheet data file. StampaEtichetta then
 * launches the executable with the label model, the output file and the printer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Elrevia.Vcl;
using DLL_GLOBAL;

namespace PELLATRA
{
    /// <summary>
    /// Keeps the current record as string fields, and keeps the open dataset between calls, so a
    /// packet can be built up over several clicks or loop steps.
    /// </summary>
    public class Creafile : Form
    {

        #region identificativi testo

        /// <summary>
        /// Written to NOTE5 with a leading space, so it prints apart from the Y size.
        /// </summary>
        private string UnitMis;             //lunghezza dima x - unità di misura DIMXPZ----NOTE5
        private string DimX;                //lunghezza dima x         DIMXPZ
        private string DimY;                //larghezza dima x         DIMYPZ
        private string Quant;               //Qta                         QTAPZ
        private string Cliente;             //Cliente         
        private string Ordine;              //n°Ordine                 ORDINE
        private string Caval;               //n°Cavalletto             RACK

        #endregion

        /// <summary>
        /// Template path, built by CaricaDati from parametri[0] and parametri[1] and read only by
        /// phase 0.
        /// </summary>
        private string XmlStart;            //in.xml

        /// <summary>
        /// Output path written by phase 2 and passed to the label program after -database.
        /// </summary>
        private string XmlFin;              //out.xml

        /// <summary>
        /// Always ends in a backslash. It prefixes both XML files, the label model and the
        /// executable, and it is also the process working directory.
        /// </summary>
        private string OptyWayClientsPath;  //path opyWayClients

        private string ModelloEtic;         //nome del modello etichetta da stampare

        private string Stampante;           //nome della stampante su cui stampare l'etichetta

        private string NomeProg;            //nome dll labelsystem.exe

        /// <summary>
        /// True means the next record must first run phase 0. The generate button and
        /// PreparaEStampaEtichette both set and read it.
        /// </summary>
        private bool PrimaVolta;            //identifica la prima volta che viene caricato il form

        /// <summary>
        /// Created in phase 0 and reused by phases 1 and 2. Until phase 0 has run, cds is null, so
        /// phases 1 and 2 need it first.
        /// </summary>
        Elrevia.Vcl.TDataModule dm;
        Elrevia.Vcl.TClientDataSet cds;

        private Global _Global;

        /// <summary>
        /// Label model file name used by PreparaEStampaEtichette. It already includes the
        /// extension, for example "Standard.lab" in debug-cycle mode.
        /// </summary>
        private string TipoEtic;

        /// <summary>
        /// Printer for the manual path. It comes from configuration, or from the printer dialog.
        /// </summary>
        string NomeStampante;

        private string NomeProgExec;

        private string NomeDir;

        private int cntBlocchi;         // counter delle dime caricate negli step intermedi

        /// <summary>
        /// Caption texts, not values. They fill NOTE1 to NOTE4 from parametri[13] to parametri[16].
        /// </summary>
        private string Dimensione;
        private string Quantita;
        private string OrdineCliente;
        private string Cavalletto;

        /// <summary>
        /// In debug-cycle mode the label type and printer are left unset here. Creafile_Shown and
        /// the printer dialog fill them in later.
        /// </summary>
        public Creafile(Global _Glob)
        {
            PrimaVolta = true;

            _Global = _Glob;

            InitializeComponent();

            // Selects the first entry so that Items[SelectedIndex] in the generate handler has a
            // valid index.
            cb_TipiEtic.SelectedIndex = 0;

            txt_Printer.Text = "";

            cntBlocchi = 0;

            if (!_Global.DebugCiclo)
            {
                TipoEtic = _Global.OptyLabelType;
                NomeStampante = _Global.OptyPrinterName;
            }


            NomeProgExec = _Global.OptyProgramName;

            NomeDir = _Global.OptyDirName;
        }

        #region Eventi

        #region crea il file xml per la stampa

        /// <summary>
        /// Any fase other than 0, 1 or 2 does nothing. One packet is one phase 0, one or more phase
        /// 1 calls, then one phase 2.
        /// </summary>
        public void CreaXmlFile(int fase)
        {
            switch (fase)
            {
                case 0:
                    //carico il file xml

                    dm = new TDataModule(null);
                    cds = new TClientDataSet(dm);

                    // Only the template's field layout is wanted. EmptyDataSet removes its rows,
                    // so the saved file holds just the appended records.
                    cds.LoadFromFile(XmlStart);

                    cds.LogChanges = false;

                    // Cancellazione del record
                    cds.EmptyDataSet();

                    break;
                case 1:
                    //trasferimento dati nel file out.xml
                    cds.Append();   // Inserimento record

                    cds.FieldByName("DIMXPZ").Value = DimX;
                    // Prefixes give printed text such as "500" and "x 800" when DimX is 500 and
                    // DimY is 800.
                    cds.FieldByName("DIMYPZ").Value = "x " + DimY;
                    cds.FieldByName("NOTE5").Value = " " + UnitMis;
                    cds.FieldByName("QTAPZ").Value = Quant;
                    cds.FieldByName("ORDINE").Value = Ordine;
                    cds.FieldByName("RACK").Value = Caval;

                    // These fields receive caption strings such as "Dimension", which appear next
                    // to the values on the label.
                    cds.FieldByName("NOTE1").Value = Dimensione;
                    cds.FieldByName("NOTE2").Value = Quantita;
                    cds.FieldByName("NOTE3").Value = OrdineCliente;
                    cds.FieldByName("NOTE4").Value = Cavalletto;

                    cds.Post();     // Riscrittura del record
                    break;
                case 2:
                    // Only this saved file reaches the label program. Records appended after this
                    // call are not in it until the next save.
                    cds.SaveToFile(XmlFin, TDataPacketFormat.dfXML);
                    break;
            }
            
        }
        #endregion

        #region Eventi del form

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Manual state machine. The first click starts a packet and writes record 1. Each later
        /// click with "Next Size" checked appends another record. A click with it unchecked saves
        /// the packet and enables printing. For example, click, check, click, uncheck, click gives
        /// a saved packet with 2 records and shows "Label counter: 2". The array positions must
        /// match CaricaDati, and the model name is the combo text plus ".lab".
        /// </summary>
        private void btn_GeneraXml_Click(object sender, EventArgs e)
        {
            //creazione del file .xml di stampa

            // chiamata direttiva problema di cartella di installazione
            string[] parametri = new string[] { _Global.programPath + "\\" + NomeDir, 
                            _Global.OptyLabelTmpXml, _Global.OptyLabelTmp1Xml, _Global.unitaMisura,
                            txt_DimX.Text, txt_DimY.Text, txt_Qta.Text, " ", txt_Ordine.Text, txt_Cavalletto.Text, 
                            cb_TipiEtic.Items[cb_TipiEtic.SelectedIndex].ToString() + ".lab", NomeStampante,
                            NomeProgExec, "Dimension", "Quantity", "Order/Customer", "Rack" };
            if (PrimaVolta)
            {
                CaricaDati(parametri);
                CreaXmlFile(0);
                CreaXmlFile(1);

                // Clearing the flag stops later clicks from rerunning phase 0, which would reload
                // the template and empty the records already appended.
                PrimaVolta = false;
                cntBlocchi++;

                lbl_Step.Text = cntBlocchi.ToString();

                cb_continua.Enabled = true;
                btn_GeneraXml.Text = "Final XML file";

            }
            else
            {
                if (cb_continua.Checked)
                {
                    CaricaDati(parametri);
                    CreaXmlFile(1);

                    cntBlocchi++;

                    lbl_Step.Text = cntBlocchi.ToString();
                }
                else
                {
                    // Saves without appending, so the form's current values are not added on this
                    // click.
                    CreaXmlFile(2);

                    //chiusura del processo di caricamento campi

                    lbl_Step.Text = "Label counter: " + cntBlocchi.ToString();
                    btnPrintLabelWithoutEw.Enabled = true;
                    // The next generate click would start a fresh packet, but the button stays
                    // disabled until the print handler re-enables it.
                    PrimaVolta = true;
                    btn_GeneraXml.Enabled = false;
                }
            }
            
           


        }//fine click genera file

        /// <summary>
        /// carica la stringa dati dei vari parametri
        /// </summary>
        /// <param name="parametri">vettore di stringhe di identificazione dei parametri etichetta</param>
        public void CaricaDati(string[] parametri)
        {
            // Positional mapping, so the array needs at least 17 entries (indices 0 to 16). A
            // backslash is added after the directory, so parametri[0] must not end with one.
            OptyWayClientsPath = parametri[0] + "\\";
            XmlStart = OptyWayClientsPath + parametri[1];
            XmlFin = OptyWayClientsPath + parametri[2];
            UnitMis = parametri[3];
            DimX = parametri[4];
            DimY = parametri[5];
            Quant = parametri[6];
            Cliente = parametri[7];
            Ordine = parametri[8];
            Caval = parametri[9];
            ModelloEtic = parametri[10];
            Stampante = parametri[11];
            NomeProg = parametri[12];

            Dimensione = parametri[13];
            Quantita = parametri[14];
            OrdineCliente = parametri[15];
            Cavalletto = parametri[16];
        }





        #endregion

        #endregion

        #region stampa

        /// <summary>
        /// Resets the counter and the caption for a new packet, but leaves the "Next Size" check
        /// box as it is.
        /// </summary>
        private void btnPrintLabelWithoutEw_Click(object sender, EventArgs e)
        {
            StampaEtichetta();
            lbl_Step.Text = "0";

            //reset delle variabili di identificazione per una nuova stampa
            btn_GeneraXml.Enabled = true;
            cntBlocchi = 0;
            btn_GeneraXml.Text = "Generate Xml File";

           
         }

        /// <summary>
        /// Uses the fields from the last CaricaDati call. The resulting arguments look like -format
        /// "&lt;dir&gt;\Standard.lab" -database "&lt;XmlFin&gt;" -printer "&lt;printer&gt;" -mode
        /// print.
        /// </summary>
        public void StampaEtichetta()
        {
            string strOpzioni = "";

            // Dichiaro oggetto di tipo proceso
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            // Percorso ed eseguibile da lanciare
            proc.StartInfo.FileName = OptyWayClientsPath + NomeProg;

            // Opzioni di avvio eseguibile 
            strOpzioni += "-format ";                            // Apertura formato
            // The model path is quoted, like the database and printer values below.
            strOpzioni += "\"" + OptyWayClientsPath + ModelloEtic + "\"";

            strOpzioni += " -database ";                                    // Inserisco file di testo di input
            // This path and the printer name are quoted, so a space in either stays inside one
            // argument.
            strOpzioni += "\"" + XmlFin + "\"";  //passaggio del file xml

            strOpzioni += " -printer ";
            strOpzioni += "\"" + Stampante + "\"";    // Stampante di default

            strOpzioni += " -mode ";
            strOpzioni += "print ";                           // In stampa

            // Imposto opzioni di avvio del processo
            proc.StartInfo.Arguments = strOpzioni;

            // Imposta se dovrà essere usata la direttiva di shell di sistema per l'avvio
            proc.StartInfo.UseShellExecute = false;

            // Imposto il percorso di partenza dell'applicativo
            proc.StartInfo.WorkingDirectory = OptyWayClientsPath;
             
            // Start does not wait for the program to exit. The print button is then disabled until
            // a new packet is finalized.
            proc.Start();

            btnPrintLabelWithoutEw.Enabled = false;

        }



        #endregion

        /// <summary>
        /// Cancelling changes nothing. On OK the printer is stored and generation is enabled, and
        /// the setup button is disabled until the form is shown again in debug-cycle mode.
        /// </summary>
        private void btnPrinterSetup_Click(object sender, EventArgs e)
        {
            PrintDialog stampante = new PrintDialog();

            if (stampante.ShowDialog() == DialogResult.OK)
            {
                NomeStampante = stampante.PrinterSettings.PrinterName;
                txt_Printer.Text = NomeStampante;
                btn_GeneraXml.Enabled = true;
                btnPrinterSetup.Enabled = false;
            }
        }


        /// <summary>
        /// In debug-cycle mode, each showing resets the test workflow to its start. Generation
        /// stays disabled until a printer is chosen. Otherwise the label type and printer are
        /// reloaded from configuration.
        /// </summary>
        private void Creafile_Shown(object sender, EventArgs e)
        {
            if (_Global.DebugCiclo)
            {
                TipoEtic = "Standard.lab";

                NomeStampante = "";
                btn_GeneraXml.Enabled = false;
                btnPrintLabelWithoutEw.Enabled = false;

                cntBlocchi = 0;

                cb_continua.Checked = false;
                cb_continua.Enabled = false;
                PrimaVolta = true;
                lbl_Step.Text = "0";
                btn_GeneraXml.Text = "Generate Xml File";

                btnPrinterSetup.Enabled = true;
                
            }
            else
            {
                TipoEtic = _Global.OptyLabelType;
                NomeStampante = _Global.OptyPrinterName;
            }
            txt_Printer.Text = NomeStampante;
        }

        /// <summary>
        /// Updates the generate button's caption to say whether the next click will add a record or
        /// finalize the file.
        /// </summary>
        private void cb_continua_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_continua.Checked)
                btn_GeneraXml.Text = "Generate Xml File";
            else
                btn_GeneraXml.Text = "Final XML file";
        }
        /// <summary>
        /// permette di caricare i pezzi da stampare e stampare le corrispondenti araggi
        /// </summary>
        /// <param name="NumBloccoDaEtic">identificativo del blocco da stampare 
        /// se controllanto tutti i blocchi si ottiene maggiore del n° di blocchi</param>
        public void PreparaEStampaEtichette(int NumBloccoDaEtic)
        {
            DLL_DrawSheet.Strutture.dataForDrawT drawSheetDataForDraw = new DLL_DrawSheet.Strutture.dataForDrawT();
            DLL_DrawSheet.Main drawSheetMain = null;
            short DimBlocchi = _Global.datiT.n_NumeroBlocchi;

            string[] parametri = new string[] { _Global.programPath + "\\" + NomeDir, 
                            _Global.OptyLabelTmpXml, _Global.OptyLabelTmp1Xml, _Global.unitaMisura,
                            "", "", "", " ", "", "", 
                            TipoEtic, _Global.OptyPrinterName,
                            NomeProgExec,
                            _Global.EstraiMsgDaDB(1132.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " - " +
                            _Global.EstraiMsgDaDB(1133.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " :", 
                            _Global.EstraiMsgDaDB(1134.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " :",
                            _Global.EstraiMsgDaDB(1140.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + "/" +
                            _Global.EstraiMsgDaDB(1139.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " :",
                            _Global.EstraiMsgDaDB(1141.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " :" };


            //parametri di setting variabile globale di path da questo form
            PrimaVolta = true;

            // The data file path joins the pathOpt and nameOpt configuration values with a
            // backslash. ElencaPezzi reads the pieces from it.
            drawSheetDataForDraw.PathDat = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" +
                DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
            // TIPO_VIS is stored as an ArrayList. Its first element is converted to int and cast
            // to the measure-unit enum.
            drawSheetDataForDraw.TipoVis = (DLL_DrawSheet.Strutture.MEASURE_UNIT)Convert.ToInt32(((System.Collections.ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]);
            drawSheetDataForDraw.quotaMax = 6100;
            drawSheetDataForDraw.QuadranteVis = 1;
            drawSheetDataForDraw.ViewOption = 30;
            drawSheetDataForDraw.FormatoNOpt = DLL_UTILITY.UTILITY.GetValueFromHashParameter("optNFmt", _Global.CFGParameters);
            drawSheetMain = new DLL_DrawSheet.Main(drawSheetDataForDraw);
            

            //carico i dati dall'elenco

            DLL_DrawSheet.Strutture.DatiTaglioT singlePezzoT = new DLL_DrawSheet.Strutture.DatiTaglioT();
            // The same blankList and singlePezzoT are passed by ref to every ElencaPezzi call.
            DLL_DrawSheet.Strutture.BlankListT blankList = new DLL_DrawSheet.Strutture.BlankListT();

            // Blocks are numbered from 1. With 3 blocks, passing 4 or more lists blocks 1, 2 and
            // 3, while passing 2 lists only block 2.
            if (NumBloccoDaEtic > _Global.datiT.n_NumeroBlocchi)
            {
                for (int iDim = 1; iDim <= _Global.datiT.n_NumeroBlocchi; iDim++)
                    drawSheetMain.ElencaPezzi(iDim, drawSheetDataForDraw.PathDat, ref blankList, ref singlePezzoT);
            }
            else
                drawSheetMain.ElencaPezzi(NumBloccoDaEtic, drawSheetDataForDraw.PathDat, ref blankList, ref singlePezzoT);

            // One record per entry up to typesCnt, with size and quantity converted to strings.
            for (int j = 0; j < blankList.typesCnt; j++)
            {

                parametri[4] = blankList.Pezzi[j].dx.ToString();
                parametri[5] = blankList.Pezzi[j].dy.ToString();
                parametri[6] = blankList.Pezzi[j].qty.ToString();

                // An index of -1 means the piece has no extended data. Otherwise its description
                // fills the order slot and its rack number fills the rack slot.
                if (blankList.Pezzi[j].indexPiece != -1)
                {
                    parametri[8] = _Global.datiT.p_DatiEstesi[blankList.Pezzi[j].indexPiece].s_Descr;
                    parametri[9] = _Global.datiT.p_DatiEstesi[blankList.Pezzi[j].indexPiece].s_RackNumber;
                }
                else
                {
                    // Blanks these slots so values from an earlier piece do not carry into this
                    // record.
                    parametri[7] = " ";
                    parametri[8] = " ";
                    parametri[9] = " ";
                }

                // Only the first piece type loads and empties the template. An empty list skips
                // this, and then nothing is saved or printed.
                if (PrimaVolta)
                {

                    CaricaDati(parametri);
                    CreaXmlFile(0);
                    CreaXmlFile(1);

                    PrimaVolta = false;
                }
                else
                {
                    CaricaDati(parametri);
                    CreaXmlFile(1);
                }
            }
            if (PrimaVolta)
                return;
            // PrimaVolta stays false after this, and the next call sets it back to true at its
            // start.
            CreaXmlFile(2);

            StampaEtichetta();
        }
        #region Codice generato da Progettazione Windows Form

        private System.Windows.Forms.Button btn_GeneraXml;
        private System.Windows.Forms.Button btn_Cancel;
        /// <summary>
        /// The designer defaults 500, 800, 10, 22 and 25 are what the first generate click sends
        /// unless they are edited.
        /// </summary>
        private System.Windows.Forms.TextBox txt_DimX;
        private System.Windows.Forms.TextBox txt_DimY;
        private System.Windows.Forms.TextBox txt_Qta;
        private System.Windows.Forms.TextBox txt_Ordine;
        private System.Windows.Forms.TextBox txt_Cavalletto;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cb_continua;
        private System.Windows.Forms.Label lbl_Step;
        private System.Windows.Forms.Button btnPrintLabelWithoutEw;
        /// <summary>
        /// The selected text plus ".lab" becomes the model file name, for example "8x6" becomes
        /// "8x6.lab".
        /// </summary>
        private System.Windows.Forms.ComboBox cb_TipiEtic;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnPrinterSetup;
        private System.Windows.Forms.TextBox txt_Printer;

        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::PELLATRA.Creafile));
            this.btn_GeneraXml = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.txt_DimX = new System.Windows.Forms.TextBox();
            this.txt_DimY = new System.Windows.Forms.TextBox();
            this.txt_Qta = new System.Windows.Forms.TextBox();
            this.txt_Ordine = new System.Windows.Forms.TextBox();
            this.txt_Cavalletto = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_continua = new System.Windows.Forms.CheckBox();
            this.lbl_Step = new System.Windows.Forms.Label();
            this.btnPrintLabelWithoutEw = new System.Windows.Forms.Button();
            this.cb_TipiEtic = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnPrinterSetup = new System.Windows.Forms.Button();
            this.txt_Printer = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btn_GeneraXml
            // 
            this.btn_GeneraXml.Enabled = false;
            this.btn_GeneraXml.Location = new System.Drawing.Point(15, 269);
            this.btn_GeneraXml.Name = "btn_GeneraXml";
            this.btn_GeneraXml.Size = new System.Drawing.Size(113, 32);
            this.btn_GeneraXml.TabIndex = 0;
            this.btn_GeneraXml.Text = "Generate Xml File";
            this.btn_GeneraXml.UseVisualStyleBackColor = true;
            this.btn_GeneraXml.Click += new System.EventHandler(this.btn_GeneraXml_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(197, 381);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 32);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // txt_DimX
            // 
            this.txt_DimX.Location = new System.Drawing.Point(139, 18);
            this.txt_DimX.Name = "txt_DimX";
            this.txt_DimX.Size = new System.Drawing.Size(100, 20);
            this.txt_DimX.TabIndex = 2;
            this.txt_DimX.Text = "500";
            // 
            // txt_DimY
            // 
            this.txt_DimY.Location = new System.Drawing.Point(139, 61);
            this.txt_DimY.Name = "txt_DimY";
            this.txt_DimY.Size = new System.Drawing.Size(100, 20);
            this.txt_DimY.TabIndex = 3;
            this.txt_DimY.Text = "800";
            // 
            // txt_Qta
            // 
            this.txt_Qta.Location = new System.Drawing.Point(139, 94);
            this.txt_Qta.Name = "txt_Qta";
            this.txt_Qta.Size = new System.Drawing.Size(100, 20);
            this.txt_Qta.TabIndex = 4;
            this.txt_Qta.Text = "10";
            // 
            // txt_Ordine
            // 
            this.txt_Ordine.Location = new System.Drawing.Point(139, 129);
            this.txt_Ordine.Name = "txt_Ordine";
            this.txt_Ordine.Size = new System.Drawing.Size(100, 20);
            this.txt_Ordine.TabIndex = 6;
            this.txt_Ordine.Text = "22";
            // 
            // txt_Cavalletto
            // 
            this.txt_Cavalletto.Location = new System.Drawing.Point(138, 167);
            this.txt_Cavalletto.Name = "txt_Cavalletto";
            this.txt_Cavalletto.Size = new System.Drawing.Size(100, 20);
            this.txt_Cavalletto.TabIndex = 7;
            this.txt_Cavalletto.Text = "25";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Dim. X :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Dim. Y :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Quantity :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Order/Customer :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 167);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Rack :";
            // 
            // cb_continua
            // 
            this.cb_continua.AutoSize = true;
            this.cb_continua.Enabled = false;
            this.cb_continua.Location = new System.Drawing.Point(15, 243);
            this.cb_continua.Name = "cb_continua";
            this.cb_continua.Size = new System.Drawing.Size(71, 17);
            this.cb_continua.TabIndex = 14;
            this.cb_continua.Text = "Next Size";
            this.cb_continua.UseVisualStyleBackColor = true;
            this.cb_continua.CheckedChanged += new System.EventHandler(this.cb_continua_CheckedChanged);
            // 
            // lbl_Step
            // 
            this.lbl_Step.AutoSize = true;
            this.lbl_Step.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Step.Location = new System.Drawing.Point(138, 281);
            this.lbl_Step.Name = "lbl_Step";
            this.lbl_Step.Size = new System.Drawing.Size(18, 20);
            this.lbl_Step.TabIndex = 15;
            this.lbl_Step.Text = "0";
            // 
            // btnPrintLabelWithoutEw
            // 
            this.btnPrintLabelWithoutEw.BackColor = System.Drawing.Color.PaleGreen;
            this.btnPrintLabelWithoutEw.Enabled = false;
            this.btnPrintLabelWithoutEw.Location = new System.Drawing.Point(19, 379);
            this.btnPrintLabelWithoutEw.Name = "btnPrintLabelWithoutEw";
            this.btnPrintLabelWithoutEw.Size = new System.Drawing.Size(135, 34);
            this.btnPrintLabelWithoutEw.TabIndex = 27;
            this.btnPrintLabelWithoutEw.Text = "Print Label Without EW";
            this.btnPrintLabelWithoutEw.UseVisualStyleBackColor = false;
            this.btnPrintLabelWithoutEw.Click += new System.EventHandler(this.btnPrintLabelWithoutEw_Click);
            // 
            // cb_TipiEtic
            // 
            this.cb_TipiEtic.FormattingEnabled = true;
            this.cb_TipiEtic.Items.AddRange(new object[] {
            "Standard",
            "8x6",
            "offcut",
            "priteno",
            "orders",
            "print",
            "print2",
            "rackway"});
            this.cb_TipiEtic.Location = new System.Drawing.Point(133, 202);
            this.cb_TipiEtic.Name = "cb_TipiEtic";
            this.cb_TipiEtic.Size = new System.Drawing.Size(100, 21);
            this.cb_TipiEtic.TabIndex = 29;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 205);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "Label type:";
            // 
            // btnPrinterSetup
            // 
            this.btnPrinterSetup.Image = ((System.Drawing.Image)(resources.GetObject("btnPrinterSetup.Image")));
            this.btnPrinterSetup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrinterSetup.Location = new System.Drawing.Point(19, 333);
            this.btnPrinterSetup.Name = "btnPrinterSetup";
            this.btnPrinterSetup.Size = new System.Drawing.Size(94, 21);
            this.btnPrinterSetup.TabIndex = 30;
            this.btnPrinterSetup.Tag = "PrinterSetup";
            this.btnPrinterSetup.Text = "Printer Setup";
            this.btnPrinterSetup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrinterSetup.UseVisualStyleBackColor = true;
            this.btnPrinterSetup.Click += new System.EventHandler(this.btnPrinterSetup_Click);
            // 
            // txt_Printer
            // 
            this.txt_Printer.Enabled = false;
            this.txt_Printer.Location = new System.Drawing.Point(142, 333);
            this.txt_Printer.Name = "txt_Printer";
            this.txt_Printer.Size = new System.Drawing.Size(100, 20);
            this.txt_Printer.TabIndex = 31;
            // 
            // Creafile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 422);
            this.Controls.Add(this.txt_Printer);
            this.Controls.Add(this.btnPrinterSetup);
            this.Controls.Add(this.cb_TipiEtic);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnPrintLabelWithoutEw);
            this.Controls.Add(this.lbl_Step);
            this.Controls.Add(this.cb_continua);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_Cavalletto);
            this.Controls.Add(this.txt_Ordine);
            this.Controls.Add(this.txt_Qta);
            this.Controls.Add(this.txt_DimY);
            this.Controls.Add(this.txt_DimX);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_GeneraXml);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Creafile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Label printig test";
            this.Shown += new System.EventHandler(this.Creafile_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
