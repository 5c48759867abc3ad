/*
 * Reads and writes PLC data blocks of 32-bit words through one PLCSiemens object, and converts
 * between those word arrays and the cutting schema kept in the shared DLL_GLOBAL.Global object.
 * Incoming words land in the static PLCdataRead buffer, and the ConvertiDatiPLCinOPT methods turn
 * them into sheet size, trims and cut steps for the paint DLL. The ConvertiDatiOPTinPLC,
 * CaricaInfoStato and CaricaAnomalia methods fill PLCdataToWrite, which ScriviDatiAPLCDirect
 * sends. Every write goes to the DB held in the PLCDBcode field, so that field must be set before
 * any write.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DLL_GLOBAL.MESSAGGI;
using DLL_MessageDialog;
using DLL_UTILITY;
using LOG;
using Timer = System.Windows.Forms.Timer;


namespace PELLATRA
{
  public partial class PLCDirectAccess : Form
  {

    // Parametri per la comunicazione con il PLC
    public string PLC_IPAddress;
    public string PLC_PortNumber;
    /// <summary>
    /// DB numbers as text, without the "DB" prefix, copied from _Global. The Shown handler puts
    /// them into the boxes with "DB" prepended, and Substring(2) strips that prefix again before
    /// use.
    /// </summary>
    public string PLC_DBcodeR;
    public string PLC_DBcodeW;
    public string PLC_DBcodeS;
    /// <summary>
    /// Word counts as text. The constructor parses them into the int fields below, and the Leave
    /// handlers parse them again after the user edits a length box.
    /// </summary>
    public string PLC_DBLengthW;
    public string PLC_DBLengthR;
    public string PLC_DBLengthS;

    /// <summary>
    /// Parsed lengths that bound the loops and copies. The static buffers keep the size given in
    /// the constructor, so a larger length typed later does not grow them.
    /// </summary>
    private int iPLC_DBLengthW = 0;
    private int iPLC_DBLengthR = 0;
    private int iPLC_DBLengthS = 0;

    /// <summary>
    /// One PLC object is reused for every connection; address, rack and slot are set on it again
    /// before each open.
    /// </summary>
    private PLCSiemens cPlc;
    private Stopwatch stopWatch;
    private DLL_GLOBAL.Global _Global;
    /// <summary>
    /// Reports the PLC object's connection flag, or false while no PLC object exists; assigning to
    /// it has no effect.
    /// </summary>
    public bool BPlcConnected
    {
      get
      {
        if (cPlc != null)
          return cPlc.BPlcConnected;
        else
          return false;
      }
      private set { }
    }

    //Utilizzato per ricevere le lettura dal PLC
    //e scrivere i valori da inviare
    private static int[] PLCdataRead;
    /// <summary>
    /// Both buffers are static, so every instance of this dialog shares them, and each constructor
    /// replaces them with arrays sized from the configured read and write lengths. PLCdataRead is
    /// filled by LeggiDatiDaPLC or by the file simulation; PLCdataToWrite is filled by the Carica
    /// and ConvertiDatiOPTinPLC methods.
    /// </summary>
    private static int[] PLCdataToWrite;

    /// <summary>
    /// Working copy of the outgoing consistency counter; the value that lasts is stored back into
    /// _Global each time a frame is built.
    /// </summary>
    private int countWprec = 0;
    /// <summary>
    /// Target of the current transfer, as text. ScriviBloccoDatiAPlc and ScriviDatiAPlc read
    /// PLCDBcode, so it decides which DB every write lands in, whatever DB number the caller
    /// passes.
    /// </summary>
    private string PLCDBLength;
    private string PLCDBcode;
    /// <summary>
    /// Set true in the constructor and after each successful LeggiDatiDaPLC; nothing in this class
    /// sets it back to false.
    /// </summary>
    public bool DBReadFinished = false;
    /// <summary>
    /// Six flags, cleared at the start of ConvertiDatiOPTinPLCNew.
    /// </summary>
    private bool[] EsisteTaglio;



    /// <summary>
    /// Reads DB codes and lengths from the global configuration. Convert.ToInt32 throws if a length
    /// string is not numeric, and a null string gives 0 and so empty buffers. The controls get
    /// their values later, in the Shown handler.
    /// </summary>
    public PLCDirectAccess(DLL_GLOBAL.Global _Glob, LOG.LOG log)
    {
      // Assegnazione variabili
      this._Global = _Glob;
      this._Log = log;

      // Inizializzazione finestra
      this.InitializeComponent();

      // Inizializzazione classi
      this.cPlc = new PLCSiemens();


      // Inizio Parametri PLC  

      this.PLC_DBcodeR = _Global.PLCDBReadCode;
      this.PLC_DBcodeW = _Global.PLCDBWriteCode;
      this.PLC_DBcodeS = _Global.PLCDBStatusCode;
      this.PLC_DBLengthW = _Global.OPCDBLengthW;
      this.PLC_DBLengthR = _Global.OPCDBLengthR;
      this.PLC_DBLengthS = _Global.OPCDBLengthS;


      this.iPLC_DBLengthR = Convert.ToInt32(PLC_DBLengthR);
      this.iPLC_DBLengthW = Convert.ToInt32(PLC_DBLengthW);
      this.iPLC_DBLengthS = Convert.ToInt32(PLC_DBLengthS);

      PLCdataRead = new int[iPLC_DBLengthR];
      PLCdataToWrite = new int[iPLC_DBLengthW];

      this.DBReadFinished = true;
      this.countWprec = 0;

      EsisteTaglio = new bool[6];
      // Fine PLC

    }

    /// <summary>
    /// Address, rack and slot are set before the open call. Rack and slot must parse as integers,
    /// or Convert throws before any connection attempt. The log line is written only when no
    /// connection is up, but the open is requested either way.
    /// </summary>
    public void ApriConnessione(string IpAddr, string RackN, string SlotN)
    {
      cPlc.SetPLCIP(IpAddr);
      cPlc.SetPLCRack(Convert.ToInt32(RackN));
      cPlc.SetPLCSlot(Convert.ToInt32(SlotN));

      if (!cPlc.BPlcConnected)
        _Log.addLogExtra("PLCSiemens.OpenConnectionWithPLC();");

      cPlc.OpenConnectionWithPLC();
    }

   
    /// <summary>
    /// Logs only when a connection is up; the close is requested in every case.
    /// </summary>
    public void ChiudiConnessione()
    {
      if (cPlc.BPlcConnected)
        _Log.addLogExtra("PLCSiemens.CloseConnectionWithPLC();");

      cPlc.CloseConnectionWithPLC();
    }

    /// <summary>
    /// Clears the list box of the selected DB, then either simulates a read from a file or reads
    /// from the PLC. Simulation is allowed only with the first radio button: it loads PLCdataRead
    /// from the file and runs the converter chosen by PLCGIconfig (0 or 1 for the old layout, 2 for
    /// the new one). A live read uses the boxes for address, rack and slot, times the operation and
    /// lists each word received.
    /// </summary>
    private void btn_Read_Click(object sender, EventArgs e)
    {
      if (rb_DB500.Checked)
        lb_DBRead.Items.Clear();
      else if (rb_DB501.Checked)
        lb_DBWrite.Items.Clear();
      else
        this.lb_DBStatus.Items.Clear();

      if (cb_FromFile.Checked)
      {
        if (rb_DB500.Checked)
        {
          txt_ConnStatus.Text = "Simulated Connection";
          // Ricavo i parametri per la lettura / scrittura
          this.PLCDBcode = txt_Read.Text.Substring(2);
          this.PLCDBLength = txt_LungR.Text;

          // SimulaLetturaDatiDaPLC reads as many lines as PLCDBLength, so PLCDBLength must be set
          // on the line above first.
          SimulaLetturaDatiDaPLC();

          bool insNoErrori = true; // true: ok false : errore
          switch (_Global.PLCGIconfig)
          {
            case 0:
            case 1:
              insNoErrori = ConvertiDatiPLCinOPT();
              break;
            case 2:
              insNoErrori = ConvertiDatiPLCinOPTNew(this._Global.PLCGIconfig);
              break;
            default:
              MessageBoxZALREVIA.Show("Wrong G.I. configuration : " + _Global.PLCGIconfig, MessageBoxZALREVIA.MESSAGEBOX_STATE.Error, this._Global.CurrentLanguage);
              insNoErrori = false;
              break;
          }

          // Visualizza eventuale messaggio d'errore
          if (!insNoErrori)
          {
            // Turns the code left in _Global by the converter into a message. Code 1 (counter
            // unchanged or ends not matching) and 999 (first exchange) show nothing. Code 2 means
            // a sheet size mismatch and 3 an unreadable file name; 4 and 5 come from
            // VisualizzaFileOpt. Any other value, such as an insert error times ten, is shown as a
            // number.
            String messaggio = "";
            switch (_Global.OPCPLCReadingError)
            {
              case 1:
                break;
              case 2:
                messaggio = "Wrong Sheet dimensions";
                break;
              case 3:
                messaggio = "File name not correct!";
                break;
              case 4:
                messaggio = "Unknown Optimization file!";
                break;
              case 5:
                messaggio = "Optimization schema not correct!";
                break;
              case 999:
                break;
              default:
                messaggio = "Cutting schema Error code: " + _Global.OPCPLCReadingError;
                break;
            }

            if ((_Global.OPCPLCReadingError != 1) && (_Global.OPCPLCReadingError != 999))
              MessageBox.Show(messaggio);
          }
          else
          {

          }
        }
        else
          txt_ConnStatus.Text = "Simulated Connection not allowed";
      }
      else
      {
        // The stopwatch covers connection, read and list filling. It is stopped only inside the
        // connected branch, so a failed connect leaves the elapsed-time box unchanged.
        stopWatch = new Stopwatch();

        //Inizia a contare il tempo
        stopWatch.Start();

        // Apertura connessione
        this.ApriConnessione(txt_IPAddress.Text, txt_RackNumber.Text, txt_SlotNumber.Text);
        if (cPlc.BPlcConnected)
        {
          txt_ConnStatus.BackColor = Color.Green;
          txt_ConnStatus.Text = "Connection OK";
        }
        else
        {
          txt_ConnStatus.BackColor = Color.Red;
          txt_ConnStatus.Text = "NOT Connected";
        }

        if (cPlc.BPlcConnected)
        {

          // Ricavo i parametri per la lettura / scrittura
          if (rb_DB500.Checked)
          {
            // Substring(2) drops the two-character "DB" prefix added by the Shown handler, so
            // "DB691" yields "691". A box edited down to fewer than two characters makes Substring
            // throw.
            this.PLCDBcode = txt_Read.Text.Substring(2);
            this.PLCDBLength = txt_LungR.Text;
          }
          else if (rb_DB501.Checked)
          {
            this.PLCDBcode = txt_Write.Text.Substring(2);
            this.PLCDBLength = txt_LungW.Text;
          }
          else
          {
            this.PLCDBcode = txt_Status.Text.Substring(2);
            this.PLCDBLength = txt_LungS.Text;
          }
          int[] rgiDatas = new int[Convert.ToInt32(this.PLCDBLength)];
          int iDBLen = Convert.ToInt32(this.PLCDBLength);


          bool bResult;
          // Reads longer than 55 words go through RiceviBloccoDatiDaPLC; shorter ones use a single
          // call from offset 0. RiceviBloccoDatiDaPLC opens and closes its own connection with the
          // address, rack and slot in _Global, not the ones in the text boxes.
          if (iDBLen > 55)
            bResult = RiceviBloccoDatiDaPLC(iDBLen, this.PLCDBcode, ref rgiDatas);
          else
            bResult = cPlc.ReadDoubleWordStreamFromDb(Convert.ToInt32(this.PLCDBcode), 0, iDBLen, ref rgiDatas);
          if (bResult)
          { // Lettura ok
            int iCounter;
            if (rb_DB500.Checked) // Lettura DB500
            {
              for (iCounter = 0; iCounter < iDBLen ; iCounter++)
                lb_DBRead.Items.Add(rgiDatas[iCounter]);
            }
            else if (rb_DB501.Checked) // Lettura DB510
            {
              for (iCounter = 0; iCounter < iDBLen; iCounter++)
                lb_DBWrite.Items.Add(rgiDatas[iCounter]);

            }
            else
            {
              for (iCounter = 0; iCounter < iDBLen; iCounter++)
                lb_DBStatus.Items.Add(rgiDatas[iCounter]);

            }
            // The label marks success or failure of the read; the words are listed only on
            // success.
            lbl_OperType.Text = "( Reading )";
            lbl_OperType.BackColor = Color.LightGray;
          }
          else
          {
            lbl_OperType.Text = "( Reading ERROR )";
            lbl_OperType.BackColor = Color.Red;
          }
          //Stop stopwatch
          stopWatch.Stop();
          txt_ElapsedTime.Text = stopWatch.ElapsedMilliseconds.ToString();
          // Fine

          ChiudiConnessione();
        }
      }

    }

    // Ricezione Blocco Dati da PLC
    private bool RiceviBloccoDatiDaPLC(int NumWordDaLegg, string DBcode, ref int[] rgiDatas)
    {
      // Apertura connessione
      this.ApriConnessione(_Global.PLCIPAddress, _Global.PLCRackNumb, _Global.PLCSlotNumb);

      // Reads NumWordDaLegg words of DB DBcode into rgiDatas, which must be at least that long.
      // Above 100 words it reads 50-word blocks and then the remainder; otherwise it reads two
      // halves. It returns false at the first part that fails, which can leave rgiDatas partly
      // filled.
      bool bEsito = false;    // true: tutto ok, false: errore
      int iDBNum = Convert.ToInt32(DBcode);

      if (NumWordDaLegg > 100)
      {
        // Example: 130 words give 2 full blocks (words 0–49 and 50–99) and iSuroplus 30, read from
        // word 100 at byte offset 50*2*4 = 400. The remainder call passes the count as NumBlk and
        // the block index as iteraz, which selects the partial-block branch of the helper.
        int iNumBlk = NumWordDaLegg / 50;
        for (int iPos = 0; iPos < iNumBlk; iPos++)
        {
          //leggi blocco di dati
          bEsito = LeggiScriviBloccoDatidaPLC(ref rgiDatas, iPos, 0, true, iDBNum);
          if (!bEsito)    // errore durante la lettura -> esci
            break;        // if (!bEsito)
        }     // for (iPos = 0; iPos < iNumBlk; iPos++)

        if (bEsito) // lettura blocchi andata a buon fine
        {
          int iSuroplus = NumWordDaLegg % 50;
          if (iSuroplus > 0)
            bEsito = LeggiScriviBloccoDatidaPLC(ref rgiDatas, iSuroplus, iNumBlk, true, iDBNum);
        }   // if (bEsito) // lettura blocchi andata a buon fine
      }     // if (iNumVal > 100)
      else
      {
        // Example: 75 words give meta 37. The first read takes 37 words from offset 0 and the
        // second takes 38 words from offset 37*4 = 148, and both are copied back end to end.
        // Offsets are word index times 4 because each value is a 32-bit word.
        int meta = NumWordDaLegg / 2;
        int[] iBlock1 = new int[meta];
        int[] iBlock2 = new int[meta + (NumWordDaLegg % 2)];

        bEsito = cPlc.ReadDoubleWordStreamFromDb(iDBNum, 0, meta, ref iBlock1);
        if (bEsito)
        {
          bEsito = cPlc.ReadDoubleWordStreamFromDb(iDBNum, meta * 4, meta + (NumWordDaLegg % 2), ref iBlock2);
          if (bEsito)
          {
            int j;
            for(j = 0; j < meta; j++)
              rgiDatas[j] = iBlock1[j];
            for (j = 0; j < (meta+(NumWordDaLegg%2)); j++)
              rgiDatas[j + meta] = iBlock2[j];


          }
            
        }
      }

      // Chiusura connessione
      this.ChiudiConnessione();
      return bEsito;
    }

    // Lettura di un blocco di dati da PLC
    private bool LeggiScriviBloccoDatidaPLC(ref int[] rgiDatas, int NumBlk, int iteraz, bool leggi, int iDBcode)
    {
      // Moves one block between rgiDatas and the PLC. With iteraz 0, NumBlk is a block index and
      // exactly 50 words starting at word 50*NumBlk are moved; otherwise NumBlk is a word count
      // and the block starts at word 50*iteraz. Reads use iDBcode, but writes go through
      // ScriviBloccoDatiAPlc, which targets the PLCDBcode field and ignores iDBcode.
      int[] iBlkRes;
      bool bEsito = false;

      if (iteraz == 0)
      {
        iBlkRes = new int[50];
        if (leggi)
        {
          // Example: block index 2 reads 50 words from byte offset 50*2*4 = 400 into
          // rgiDatas[100..149].
          bEsito = cPlc.ReadDoubleWordStreamFromDb(iDBcode, 50 * NumBlk * 4, 50, ref iBlkRes);
          if (bEsito)
          {   // lettura andata a buon fine, copio i dati ricevuti in tabella locale
            int j;
            for (j = 0; j < 50; j++)
              rgiDatas[(j + (50 * NumBlk))] = iBlkRes[j];
          }     //  if (bEsito)

        }     // if (leggi)
        else
        {
          int i;
          for (i = 0; i < 50; i++) // carica blocco dati
            iBlkRes[i] = rgiDatas[i + (50 * NumBlk)];
          // A write counts as success only when the stream write returns 0.
          bEsito = (this.ScriviBloccoDatiAPlc((50 * NumBlk) * 4, 50, iBlkRes) == 0);
        }
      }   // if (iteraz == 0)
      else
      {
        iBlkRes = new int[NumBlk];

        if (leggi)
        {
          bEsito = cPlc.ReadDoubleWordStreamFromDb(iDBcode, 50 * iteraz * 4, NumBlk, ref iBlkRes);
          if (bEsito)
          {   // lettura andata a buon fine, copio i dati ricevuti in tabella locale
            int j;
            for (j = 0; j < NumBlk; j++)
              rgiDatas[(j + (50 * iteraz))] = iBlkRes[j];
          }     //  if (bEsito)
        }     // if (leggi)
        else
        {
          int i;
          for (i = 0; i < NumBlk; i++) // carica blocco dati
            iBlkRes[i] = rgiDatas[i + (50 * iteraz)];
          bEsito = (this.ScriviBloccoDatiAPlc((50 * iteraz) * 4, NumBlk, iBlkRes) == 0);
        }     // if (leggi)
      }     // if !(iteraz == 0)

      return bEsito;
    }

    //Caricamento dati da DB al PLC
    private void CaricaDati()
    {
      // Ricavo i parametri per la lettura / scrittura
      if (rb_DB500.Checked)
      {
        // Picks the DB and length from the selected radio button and sends a pattern of DB number
        // times word index. For DB 10 the words are 0, 10, 20, 30 and so on, so each word's
        // position can be seen on read-back.
        this.PLCDBcode = txt_Read.Text.Substring(2);
        this.PLCDBLength = txt_LungR.Text;
      }
      else if (rb_DB501.Checked)
      {
        this.PLCDBcode = txt_Write.Text.Substring(2);
        this.PLCDBLength = txt_LungW.Text;
      }
      else
      {
        this.PLCDBcode = txt_Status.Text.Substring(2);
        this.PLCDBLength = txt_LungS.Text;
      }

      int iNumWord = Convert.ToInt32(this.PLCDBLength);
      int iDBCode = Convert.ToInt32(this.PLCDBcode);
      int[] listadatiTemp = new int[iNumWord];
      for (int i = 0; i < iNumWord; i++)
        listadatiTemp[i] = iDBCode * i;
      // InviaBloccoDatiAPlc writes to the PLCDBcode set above.
      this.InviaBloccoDatiAPlc(0, iNumWord, listadatiTemp);
    }


    /// <summary>
    /// The connection is closed whenever the form closes, whatever state the transfers left it in.
    /// </summary>
    private void PLCDirectAccess_FormClosing(object sender, FormClosingEventArgs e)
    {
      ChiudiConnessione();
    }

    /// <summary>
    /// Requires a password. In file mode it is allowed only with the second radio button: it builds
    /// PLCdataToWrite with the converter for the G.I. configuration and lists as many words as the
    /// read length. In live mode it opens the connection from the text boxes and sends the contents
    /// of a list box.
    /// </summary>
    private void btn_Write_Click(object sender, EventArgs e)
    {
      // Richiedo password prima di scrivere
      if (_Global.RichiediPassword())
      {
        if (cb_FromFile.Checked)
        {
          if (rb_DB501.Checked)
          {
            txt_ConnStatus.Text = "Simulated Connection";
            lb_DBWrite.Items.Clear();
            // Ricavo i parametri per la lettura / scrittura
            this.PLCDBcode = txt_Read.Text.Substring(2);
            this.PLCDBLength = txt_LungR.Text;

            // OPCFunzLocale is false while the converter runs. As a result, the counter is echoed
            // from OPCPLCdataConsRead, and in the old layout the thickness comes from
            // OPCThickFromPlc. It is set true afterwards; an invalid configuration returns before
            // that and leaves it false.
            _Global.OPCFunzLocale = false;
            bool insNoErrori = true;  // true: ok false : errore
            switch (_Global.PLCGIconfig)
            {
              case 0:
              case 1:
                this.ConvertiDatiOPTinPLC();
                break;
              case 2:
                ConvertiDatiOPTinPLCNew(this._Global.PLCGIconfig);
                break;
              default:
                MessageBoxZALREVIA.Show("Wrong G.I. configuration : " + _Global.PLCGIconfig, MessageBoxZALREVIA.MESSAGEBOX_STATE.Error, this._Global.CurrentLanguage);
                insNoErrori = false;
                break;
            }
            if (!insNoErrori)
              return;
            _Global.OPCFunzLocale = true;
            // The number of words listed comes from the read length set above, not from the write
            // length.
            for (int i = 0; i < Convert.ToInt32(this.PLCDBLength); i++)
            {
              lb_DBWrite.Items.Add(PLCdataToWrite[i]);
            }


          }
          else
            txt_ConnStatus.Text = "Simulated Connection not allowed";
        }
        else
        {

          stopWatch = new Stopwatch();

          //Inizia a contare il tempo
          stopWatch.Start();

          // Apertura connessione
          this.ApriConnessione(txt_IPAddress.Text, txt_RackNumber.Text, txt_SlotNumber.Text);
          if (cPlc.BPlcConnected)
          {
            txt_ConnStatus.BackColor = Color.Green;
            txt_ConnStatus.Text = "Connection OK";
          }
          else
          {
            txt_ConnStatus.BackColor = Color.Red;
            txt_ConnStatus.Text = "NOT Connected";
          }

          if (cPlc.BPlcConnected)
          {
            // Ricavo i parametri per la lettura / scrittura
            if (rb_DB500.Checked)
            {
              // The DB chosen here is crossed with the list sent below. With the first button the
              // read list goes to the DB in txt_Write, and with the second the write list goes to
              // the DB in txt_Read. With the third, CaricaDati picks the status DB itself and
              // writes its pattern there.
              this.PLCDBcode = txt_Write.Text.Substring(2);
              this.PLCDBLength = txt_LungW.Text;
            }
            else if (rb_DB501.Checked)
            {
              this.PLCDBcode = txt_Read.Text.Substring(2);
              this.PLCDBLength = txt_LungR.Text;
            }
            else
            {
              this.PLCDBcode = txt_Status.Text.Substring(2);
              this.PLCDBLength = txt_LungS.Text;
            }
            int iNumWord = Convert.ToInt32(this.PLCDBLength);
            int[] listadatiTemp = new int[iNumWord];

            // The copy loops run over the configured read or write length, while the array has the
            // length from the box. The list box must hold at least that many items.
            if (rb_DB500.Checked)
            {
              if (lb_DBRead.Items.Count > 0)
              {

                for (int i = 0; i < iPLC_DBLengthR; i++)
                  listadatiTemp[i] = Convert.ToInt32(lb_DBRead.Items[i].ToString());

                InviaBloccoDatiAPlc(0, iNumWord, listadatiTemp);

              }
            }
            else if (rb_DB501.Checked)
            {
              if (lb_DBWrite.Items.Count > 0)
              {

                for (int i = 0; i < iPLC_DBLengthW; i++)
                  listadatiTemp[i] = Convert.ToInt32(lb_DBWrite.Items[i].ToString());

                InviaBloccoDatiAPlc(0, iNumWord, listadatiTemp);

              }
            }
            else
              CaricaDati();

            //Stop stopwatch
            stopWatch.Stop();
            txt_ElapsedTime.Text = stopWatch.ElapsedMilliseconds.ToString();

            // The label is set whenever the connection succeeded, without regard to the result of
            // the send.
            lbl_OperType.Text = "( Writing )";

          }

        }
      }
    }

    //Invio singolo storedvalue AA.BBB
    private bool ScriviDatiAPlc(int WordNum, int Valore)
    {
      // Writes one value to the DB in PLCDBcode at word WordNum, at byte offset WordNum*4; word 5
      // goes to offset 20.
      bool esito = true;
      esito = cPlc.WriteDoubleWordToDB(Convert.ToInt32(this.PLCDBcode), WordNum * 4, Valore);

      return esito;

    }

    //Invio Blocco StoredValue AA.BBB,CC.DDD etc. etc..
    //in formato blocco dati
    //Il branch partendo da 'StartPos'
    public int ScriviBloccoDatiAPlc(int StartPos, int NumWord, int[] ListaValori)
    {
      
      // StartPos is an offset already multiplied by 4, not a word index. The return code is passed
      // through, and the callers here treat 0 as success.
      int esito = -1;

      esito = cPlc.WriteDoubleWordStreamToDB(Convert.ToInt32(this.PLCDBcode), StartPos, NumWord, ListaValori);
      


      return esito;
    }

    //Invio Blocco StoredValue AA.BBB,CC.DDD etc. etc..
    //in formato blocco dati
    public bool InviaBloccoDatiAPlc(int StartPos, int NumWord, int[] ListaValori)
    {
      // Apertura connessione
      this.ApriConnessione(_Global.PLCIPAddress, _Global.PLCRackNumb, _Global.PLCSlotNumb);

      // Opens its own connection with the address, rack and slot from _Global, not from the text
      // boxes, and closes it at the end. Data goes to the DB in PLCDBcode. Up to 16 words are sent
      // in one call, up to 100 in two halves, and larger counts in 50-word blocks plus a
      // remainder.
      bool esito = true;    // true: tutto ok, false: errore

      // The single call sends the whole ListaValori array from offset 0.
      if (NumWord <= 16)      // invio di un blocco unico
        esito = (this.ScriviBloccoDatiAPlc(0, ListaValori.Length, ListaValori) == 0);
      else        // Blocco maggiore di 16 words
      {
        if (NumWord <= 100)
        { // Blocco da max 100 words

          // Example: 40 words split into 20 and 20, with the second half at offset 80. With an odd
          // count such as 41, the second half takes the extra word (21 words at offset 80).
          int meta = NumWord / 2;
          int[] iBlock1 = new int[meta];
          int[] iBlock2 = new int[meta + (NumWord % 2)];

          int i = 0;
          for (i = 0; i < iBlock1.Length; i++)
            iBlock1[i] = ListaValori[i];
          for(i = 0; i < iBlock2.Length; i++)
            iBlock2[i] = ListaValori[i+iBlock1.Length];

          esito = (ScriviBloccoDatiAPlc(0, iBlock1.Length, iBlock1) == 0);
          esito = (ScriviBloccoDatiAPlc(iBlock1.Length*4, iBlock2.Length, iBlock2) == 0);

        }
        else
        { // Blocco si pacchetto da 50 words
          // Example: 120 words give two 50-word blocks and then 20 words from word 100 (offset
          // 400). The block loop stops at the first failure and then skips the remainder.
          int NumBlk = NumWord / 50;
          for (int pos = 0; pos < NumBlk; pos++)
          {
            esito = LeggiScriviBloccoDatidaPLC(ref ListaValori, pos, 0, false, 0);
            if (!esito)
              break;
          }   // for (iteraz = 0; iteraz < NumBlk; iteraz++)
          if (esito)      // Test se riuscito l'invio blocchi
          {
            int iSurplus = NumWord % 50;
            if (iSurplus > 0)
              esito = LeggiScriviBloccoDatidaPLC(ref ListaValori, iSurplus, NumBlk, false, 0);
          }     // if (esito)
        }
      }     // if (iNumVal <= 16) ... else
      // Chiusura connessione
      this.ChiudiConnessione();
      return (esito);
    }

    /// <summary>
    /// After a password check, zeroes the read, write and status DBs in that order. PLCDBcode is
    /// set before each send because it selects the target DB. The first connection, made from the
    /// text boxes, only decides whether to go on; each send reconnects with the settings in
    /// _Global.
    /// </summary>
    private void btn_ResetDB_Click(object sender, EventArgs e)
    {
      // Richiedo password prima di scrivere
      if (_Global.RichiediPassword())
      {
        stopWatch = new Stopwatch();

        //Inizia a contare il tempo
        stopWatch.Start();

        // Apertura connessione
        this.ApriConnessione(txt_IPAddress.Text, txt_RackNumber.Text, txt_SlotNumber.Text);

        if (cPlc.BPlcConnected)
        {
          this.PLCDBcode = txt_Read.Text.Substring(2);
          this.PLCDBLength = txt_LungR.Text;
          int iNumWord = Convert.ToInt32(this.PLCDBLength);
          int[] listadatiTemp = new int[iNumWord];

          for (int i = 0; i < iNumWord; i++)
            listadatiTemp[i] = 0;

          InviaBloccoDatiAPlc(0, iNumWord, listadatiTemp);

          this.PLCDBcode = txt_Write.Text.Substring(2);
          this.PLCDBLength = txt_LungW.Text;
          iNumWord = Convert.ToInt32(this.PLCDBLength);
          listadatiTemp = new int[iNumWord];

          for (int i = 0; i < iNumWord; i++)
            listadatiTemp[i] = 0;

          InviaBloccoDatiAPlc(0, iNumWord, listadatiTemp);

          this.PLCDBcode = txt_Status.Text.Substring(2);
          this.PLCDBLength = txt_LungS.Text;
          iNumWord = Convert.ToInt32(this.PLCDBLength);
          listadatiTemp = new int[iNumWord];

          for (int i = 0; i < iNumWord; i++)
            listadatiTemp[i] = 0;

          InviaBloccoDatiAPlc(0, iNumWord, listadatiTemp);
        }


        //Stop stopwatch
        stopWatch.Stop();
        txt_ElapsedTime.Text = stopWatch.ElapsedMilliseconds.ToString();


        // This label text is set even when the connection failed.
        lbl_OperType.Text = "( Resetting )";
      }
    }

    //Acquisisce i dati necessari a riempire il PLCdataToWrite
    //da inviare nell'istante corrente
    public void CaricaInfoStato(bool FunzLoc)
    {
      //Info da inviare tutte le volte
      this.countWprec = _Global.OPCPLCdataConsStatus;
      // Builds the status frame in PLCdataToWrite. The counter stored in _Global plus one goes
      // into word 1 and into the last status word, the same pair of positions the read side
      // compares. Example: a stored 41 makes words 1 and last 42, and 42 is saved back. The status
      // length must not exceed the buffer size and must be at least 7.
      this.countWprec++;

      for (int i = 0; i < iPLC_DBLengthS; i++)
      {
        PLCdataToWrite[i] = 0;
      }

      PLCdataToWrite[1] = PLCdataToWrite[iPLC_DBLengthS - 1] = this.countWprec;
      PLCdataToWrite[2] = _Global.PLCStatoCinghie;
      PLCdataToWrite[3] = _Global.PLCStatoSistemaTaglio;
      PLCdataToWrite[4] = _Global.PLCTempoCiclo;

      // Word 5 is 0 when FunzLoc is true and 1 otherwise.
      if (FunzLoc)
        PLCdataToWrite[5] = 0;
      else
        PLCdataToWrite[5] = 1;

      // Word 6 carries the CNC anomaly flag; the new counter is then saved for the next frame.
      PLCdataToWrite[6] = _Global.RtxWinStatoCnc.AnomOn;
      _Global.OPCPLCdataConsStatus = PLCdataToWrite[1];

    }

    // Scrittura dati, se funzionamento remoto, in locale
    public bool ScriviDatiAPLCDirect(string DBCode, string DBLen)
    {
      // Sends the first DBLen words of PLCdataToWrite to DB DBCode; setting PLCDBcode here is what
      // routes the write. DBCode must be a bare number without "DB". Call it after a Carica or
      // Converti method has built the buffer.
      bool esito = true;

      this.PLCDBcode = DBCode;
      this.PLCDBLength = DBLen;

      int iNumWord = Convert.ToInt32(DBLen);
      int[] listadatiTemp = new int[iNumWord];

      for (int i = 0; i < iNumWord; i++)
        listadatiTemp[i] = PLCdataToWrite[i];

      esito = InviaBloccoDatiAPlc(0, iNumWord, listadatiTemp);


      return esito;
    }

    public void CaricaAnomalia()
    {
      //Info da inviare tutte le volte
      this.countWprec = _Global.OPCPLCdataConsStatus;
      // Same frame as CaricaInfoStato, except that word 4 is 0 instead of PLCTempoCiclo and the
      // mode word comes from OPCFunzLocale.
      this.countWprec++;

      for (int i = 0; i < iPLC_DBLengthS; i++)
      {
        PLCdataToWrite[i] = 0;
      }

      PLCdataToWrite[1] = PLCdataToWrite[iPLC_DBLengthS - 1] = this.countWprec;
      PLCdataToWrite[2] = _Global.PLCStatoCinghie;
      PLCdataToWrite[3] = _Global.PLCStatoSistemaTaglio;
      PLCdataToWrite[4] = 0;

      if (_Global.OPCFunzLocale)
        PLCdataToWrite[5] = 0;
      else
        PLCdataToWrite[5] = 1;

      PLCdataToWrite[6] = _Global.RtxWinStatoCnc.AnomOn;
      _Global.OPCPLCdataConsStatus = PLCdataToWrite[1];
    }

    public bool LeggiDatiDaPLC(string DBCode, string DBLen)
    {
      // Reads DBLen words of DB DBCode into a buffer of the configured read length. That many
      // words are copied into PLCdataRead and _Global.OPCDatiDBRead. Above 55 words the split
      // reader manages its own connection; otherwise the read uses whatever connection is open.
      // Any exception, including a non-numeric argument, gives false, and PLCdataRead changes only
      // when the read succeeds.
      bool esito = false;

      try
      {

        int iDBLen = Convert.ToInt32(DBLen);
        int[] rgiDatas = new int[iPLC_DBLengthR];
        bool bResult;
        if (iDBLen > 55)
          bResult = RiceviBloccoDatiDaPLC(iDBLen, DBCode, ref rgiDatas);
        else
          bResult = cPlc.ReadDoubleWordStreamFromDb(Convert.ToInt32(DBCode), 0, iDBLen, ref rgiDatas);
        if (bResult)
        { // Lettura ok
          for (int i = 0; i < iPLC_DBLengthR; i++)
          {
            PLCdataRead[i] = rgiDatas[i];
            _Global.OPCDatiDBRead[i] = rgiDatas[i];
          }
          this.DBReadFinished = true;
          esito = true;
        }
      }
      catch (Exception)
      {
        esito = false;
      }

      return esito;
    }

    /// <summary>
    /// Each Leave handler copies the edited length into its string and int fields; Convert.ToInt32
    /// throws on non-numeric text.
    /// </summary>
    private void txt_LungR_Leave(object sender, EventArgs e)
    {
      PLC_DBLengthR = txt_LungR.Text;
      iPLC_DBLengthR = Convert.ToInt32(PLC_DBLengthR);
    }

    private void txt_LungW_Leave(object sender, EventArgs e)
    {
      PLC_DBLengthW = txt_LungW.Text;
      iPLC_DBLengthW = Convert.ToInt32(PLC_DBLengthW);
    }

    private void txt_LungS_Leave(object sender, EventArgs e)
    {
      PLC_DBLengthS = txt_LungS.Text;
      iPLC_DBLengthS = Convert.ToInt32(PLC_DBLengthS);
    }

    // Converte i dati del PLC nelle strutture del programma PELLATRA
    public bool ConvertiDatiPLCinOPT()
    {
      // Test consistenza
      bool bEsito = false;      // false: abortisci il taglio

      // Interprets an old-layout frame in PLCdataRead into the cutting schema. It returns true
      // when the cut may go ahead; otherwise it leaves a code in OPCPLCReadingError.
      string s = "";
      string strg = "";

      int count = 0;
      int esito = 0;

      // A frame is accepted only when word 1 equals word 54 and differs from the last accepted
      // counter. Words 1 and 54 both 17 with a previous 16 pass; 17 and 16 give error 1, and a
      // repeat of 16 also gives error 1.
      if (PLCdataRead[1] == PLCdataRead[54] && PLCdataRead[1] != this._Global.ConsDiTestaPrec)
      {

        this._Global.OPCPLCdataConsRead = PLCdataRead[1];

        //Se è la prima volta che mi viene richiesta
        //una lettura con conferma... So che ho fatto
        //almeno uno scambio di messaggi
        if (this._Global.ConsDiTestaPrec == 0 &&
             _Global.OPCUsaTimerLettura)
        {
          // The first frame accepted while the read timer is on only records its counter and
          // returns false with code 999, which callers show silently.
          bEsito = false;
          _Global.OPCPLCReadingError = 999;
          _Global.ConsDiTestaPrec = PLCdataRead[1];
          return bEsito;
        }

        _Global.ConsDiTestaPrec = PLCdataRead[1];

        // When words 11 and 12 (the first cut pair) are both nonzero, the old cut is cleared and
        // the sheet data loaded. Sizes are in tenths, thickness in hundredths and the trims in
        // words 8 and 9 in tenths. Example: word 3 = 30000 gives 3000.0, and word 5 = 1250 gives
        // 12.5.
        if (PLCdataRead[11] != 0 && PLCdataRead[12] != 0)
        { //Se ho Sbordature != 0, resetto dati taglio

          ResettaDatiTaglio();
          //Metto i dati delle lastre
          _Global.datiT.d_XPrim = ((double)PLCdataRead[3]) / 10.0;
          _Global.datiT.d_YPrim = ((double)PLCdataRead[4]) / 10.0;

          _Global.datiT.d_Thick = ((double)PLCdataRead[5]) / 100.0;
          _Global.OPCThickFromPlc = ((double)PLCdataRead[5]) / 100.0;
          _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim,
                                      _Global.datiT.d_YPrim,
                                      _Global.datiT.d_Thick);

          //Metto le sbordature
          _Global.datiT.d_SbordX = ((double)PLCdataRead[8]) / 10.0;
          _Global.datiT.d_SbordY = ((double)PLCdataRead[9]) / 10.0;
          _Global.paintDll.SetSbordature(_Global.datiT.d_SbordX, _Global.datiT.d_SbordY);
        }
        //Interpreto i dati del PLC
        for (int i = 11; i < 54; i += 2)
        {
          // Cut pairs start at word 11. Code 1 to 4 maps to x, y, z or w, and any other code to l;
          // the quota is divided by 10 and truncated. Example: words 2 and 1505 give "y150". A
          // pair with code 0 and a quota under 10 ends the list.
          switch (PLCdataRead[i])
          {
            case 1:
              s = "x";
              break;
            case 2:
              s = "y";
              break;
            case 3:
              s = "z";
              break;
            case 4:
              s = "w";
              break;
            default:
              s = "l";
              break;
          }

          strg = ((int)(PLCdataRead[i + 1] / 10)).ToString();
          if (PLCdataRead[i] == 0 && Convert.ToInt32(strg) == 0)
          {
            break;
          }

          // InsertTaglio receives the step text and its index. An error message stops the loop
          // only in test mode or for a positive code; otherwise count still increases.
          esito = _Global.paintDll.InsertTaglio(s + strg, count, _Global.TEST_MODE);
          if (_Global.gestErroriPaintDll(esito) != "")
            if (_Global.TEST_MODE || esito > 0) // Per i nuovi DLL se <0 nessun valore altrimenti
            {
              MessageBoxZALREVIA.Show(_Global.gestErroriPaintDll(esito), MessageBoxZALREVIA.MESSAGEBOX_STATE.Error, this._Global.CurrentLanguage);
              break;
            }
          count++;
        }     // for (i ...

        // With at least one step and a final insert code of 0, the schema is saved as
        // OPCOptFileName in the pathOpt folder, the GUI is told to reload it, and the flags are
        // set to run the cut.
        if (count > 0 && esito == 0)
        {
          string path = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + _Global.OPCOptFileName;
          _Global.saveSchema(path, false, true);
          _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.ReadOptFile);
          bEsito = true;      // ok procedi col taglio
          _Global.OPCEseguiTaglio = true;
          _Global.OPCNoSchemaTaglio = false;
          _Global.OPCAzzeraTaglio = false;
        }
        else
        {
          // With no steps, header word 6 decides. The frame is used if its sheet size equals the
          // current one or the header is 2: 3 resets and skips the cut, 1 resets, and 2 skips the
          // cut. The thickness is then updated and the schema saved. Otherwise it sets error 2 and
          // keeps the received size in OPCd_XPrimRx and OPCd_YPrimRx.
          if (count == 0)
          {
            _Global.OPCEseguiTaglio = true;
            _Global.OPCNoSchemaTaglio = true;
            _Global.OPCAzzeraTaglio = false;

            if ((_Global.datiT.d_XPrim == ((double)PLCdataRead[3]) / 10.0 &&
                  _Global.datiT.d_YPrim == ((double)PLCdataRead[4]) / 10.0) ||
                 PLCdataRead[6] == 2)
            {
              if (PLCdataRead[6] == 3)
              {
                _Global.OPCEseguiTaglio = false;
                _Global.OPCAzzeraTaglio = true;
                ResettaDatiTaglio();
              }
              else if (PLCdataRead[6] == 1)
              {
                _Global.OPCAzzeraTaglio = true; ;
                ResettaDatiTaglio();
              }
              else if (PLCdataRead[6] == 2)
                _Global.OPCEseguiTaglio = false;

              _Global.OPCThickFromPlc = ((double)PLCdataRead[5]) / 100.0;
              _Global.datiT.d_Thick = ((double)PLCdataRead[5]) / 100.0;
              _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim,
                                       _Global.datiT.d_YPrim,
                                       _Global.datiT.d_Thick);

              string path = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + _Global.OPCOptFileName;
              _Global.saveSchema(path, false, true);
              _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.ReadOptFile);
              bEsito = true;      // ok procedi col taglio
            }
            else // Dimensioni matera prima e nuova sono differenti
            {
              _Global.OPCPLCReadingError = 2;
              _Global.OPCd_XPrimRx = ((double)PLCdataRead[3]) / 10.0;
              _Global.OPCd_YPrimRx = ((double)PLCdataRead[4]) / 10.0;
            }
          }
          else
          {
            // Steps were inserted but the last insert code was nonzero, so the error is that code
            // times 10; code 2 gives 20.
            _Global.OPCPLCReadingError = esito * 10;
          }
        }
      }   // if (this.ConsDiTestaPrec != PLCdataRead[1])
      else
      {     // Consistenza di testa errata
        _Global.OPCPLCReadingError = 1;
      }     // if (this.ConsDiTestaPrec != PLCdataRead[1]) ... else

      return bEsito;

    }

    // Effettuo il reset dei dati riguardanti il taglio
    private void ResettaDatiTaglio()
    {

      // Clears the sheet through the paint DLL with EDIT.OPT in the pathOpt folder. It resets
      // block, grid cursor and cut index, and resizes the sheet to the current datiT sizes, so
      // callers load the new sheet size after calling it. The modified and mode values are set to
      // zero.
      _Global.paintDll.ClearLastra(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + "EDIT.OPT");

      _Global.currBlock = 1;

      _Global.infoDGV.cellAddr = new Point(0, 0);
      _Global.infoDGV.cellValue = 0;

      _Global.infoDGV.indexCut = 0;
      _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim,
                                  _Global.datiT.d_YPrim,
                                  true);
      _Global.datiT.n_Modified = 0;
      _Global.datiT.n_OptMode = 0;

      //Elimina Taglio
      _Global.paintDll.ClearLastra(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + "EDIT.OPT");
      _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim,
                                  _Global.datiT.d_YPrim,
                                  true);


    }

    //Converte il taglio che uso in un formato supportato dal PLC
    // header info: 0->nessuna info, 1-> Azzera Taglio, 2-> Non Eseguire Taglio, 3->Azzera e non Eseguire Taglio
    // I passi di taglio partono dalla posizione 11 (identificativo, quota*10)
    internal void ConvertiDatiOPTinPLC()
    {
      // Builds the old outgoing frame from datiT. In local mode the counter is OPCPLCdataConsWrite
      // + 1; in remote mode it echoes the counter last read. The counter goes into words 1 and 54
      // and is stored as OPCPLCdataConsWrite.
      int i;
      int iPos = 11;

      // Info da inviare tutte le volte
      countWprec = 0;
      if (_Global.OPCFunzLocale)
      {
        countWprec = this._Global.OPCPLCdataConsWrite;
        countWprec++;
      }

      // Exactly 55 words are cleared, whatever length is configured, so the buffer must hold at
      // least 55.
      for (i = 0; i < 55; i++)
      {
        PLCdataToWrite[i] = 0;
      }

      if (_Global.OPCFunzLocale)
      {
        PLCdataToWrite[1] = PLCdataToWrite[54] = countWprec;
      }
      else
      {
        PLCdataToWrite[1] = PLCdataToWrite[54] = this._Global.OPCPLCdataConsRead;
      }


      this._Global.OPCPLCdataConsWrite = PLCdataToWrite[1];

      // Word 2 echoes word 2 of the last frame read.
      PLCdataToWrite[2] = PLCdataRead[2];                         // Ritorno il valore ricevuto dal PLC

      // Sizes are written in tenths and thickness in hundredths, truncated by the cast: 3000.05
      // gives 30000 and a thickness of 12.5 gives 1250.
      PLCdataToWrite[3] = (int)(_Global.datiT.d_XPrim * 10.0);    // Dim x della lastra
      PLCdataToWrite[4] = (int)(_Global.datiT.d_YPrim * 10.0);    // Dim y della lastra
      if (_Global.OPCFunzLocale)
        PLCdataToWrite[5] = (int)(_Global.datiT.d_Thick * 100.0); // Spessore della lastra
      else
        PLCdataToWrite[5] = (int)(_Global.OPCThickFromPlc * 100.0);

      // Header word 6 is set only when there is no schema. "Don't run and reset" (3) is tested
      // before the single flags.
      if (_Global.OPCNoSchemaTaglio)
      {
        if (!this._Global.OPCEseguiTaglio && this._Global.OPCAzzeraTaglio) // Non esegue e resetta taglio
          PLCdataToWrite[6] = 3;
        else if (!this._Global.OPCEseguiTaglio)                               // Non esegue taglio
          PLCdataToWrite[6] = 2;
        else if (this._Global.OPCAzzeraTaglio)                                // Azzera taglio
          PLCdataToWrite[6] = 1;
        else
          PLCdataToWrite[6] = 0;                                    // In caso di errore nessun header ma solo dimensioni lastra
      }

      // The X and Y trims go into words 8 and 9, in tenths.
      PLCdataToWrite[8] = (int)(_Global.datiT.d_SbordX * 10.0);    // Passo x*10 di variazione sbordatura
      PLCdataToWrite[9] = (int)(_Global.datiT.d_SbordY * 10.0);    // Passo y*10 di Variazione sbordatura

      // Steps start at word 11 as ident+1 followed by quota*10. Ident 1 with quota 150.25 gives 2
      // and 1502, which the read side turns back into "y150". The loop stops once iPos passes 52,
      // so the last pair uses words 51 and 52 and word 54 keeps the counter.
      if (_Global.datiT.n_NumTagli > 0)
      {     // Ci sono tagli -> inserisci passi

        for (i = 0; i < _Global.datiT.n_NumTagli; i++)
        {
          if (iPos > 52)
            break;
          PLCdataToWrite[iPos++] = _Global.datiT.p_Taglio[i].c_Ident + 1;
          PLCdataToWrite[iPos++] = (int)(_Global.datiT.p_Taglio[i].p_Dato.d_Quota * 10.0);
        }
      }     // if (this.n_NumTagli > 0)

    }

    private void txt_MouseClick(object sender, MouseEventArgs e)
    {
      // A clicked box becomes editable after a password; nothing here makes it read-only again.
      TextBox t = (TextBox)sender;
      // Per modificare il TAG di lettura è necessaria password
      if (_Global.RichiediPassword())
        t.ReadOnly = false;
    }

    private void cb_FromFile_CheckedChanged(object sender, EventArgs e)
    {
      // Checking the box needs a password. A failed check unchecks it, which raises this event
      // again, but the unchecked path does nothing.
      if (cb_FromFile.Checked)
      {
        if (!this._Global.RichiediPassword())
          cb_FromFile.Checked = false;
      }
    }

    private void SimulaLetturaDatiDaPLC()
    {
      // Reads PLCDBLength lines from OPCFile.txt in programPath, one integer per line, into
      // PLCdataRead, _Global.OPCDatiDBRead and the read list. Past the end of the file ReadLine
      // returns null and Convert.ToInt32 turns that into 0; a non-numeric line throws.
      StreamReader sr = new StreamReader(_Global.programPath + "\\OPCFile.txt");

      for (int i = 0; i < Convert.ToInt32(this.PLCDBLength); i++)
      {
        PLCdataRead[i] = Convert.ToInt32(sr.ReadLine());
        _Global.OPCDatiDBRead[i] = PLCdataRead[i];
        lb_DBRead.Items.Add(PLCdataRead[i]);
      }
      sr.Close();
    }

    // Conversione dei dati di taglio nel formato del PLC (configurazione G.I. 2)
    internal void ConvertiDatiOPTinPLCNew(int p)
    {
      // Builds the configuration-2 frame: the counter in word 1 and the last write word, sheet
      // data in words 2–5, header in words 6–9, and steps from word 16. Any p other than 2 only
      // shows a message.
      if (p == 2)
      {
        int i;
        int iPos = 16;

        // Resetto Esiste Taglio
        for (i = 0; i < 6; i++)
        {
          this.EsisteTaglio[i] = false;
        }
        // Info da inviare tutte le volte
        countWprec = 0;
        if (_Global.OPCFunzLocale)
        {
          countWprec = this._Global.OPCPLCdataConsWrite;
          countWprec++;
        }

        for (i = 0; i < iPLC_DBLengthW; i++)
        {
          PLCdataToWrite[i] = 0;
        }

        if (_Global.OPCFunzLocale)
        {
          PLCdataToWrite[iPLC_DBLengthW - 1] = PLCdataToWrite[1] = countWprec;
        }
        else
        {
          PLCdataToWrite[iPLC_DBLengthW - 1] = PLCdataToWrite[1] = this._Global.OPCPLCdataConsRead;
        }


        // Words 2–5 follow the old layout, except that the thickness comes from datiT when
        // ReadThickFromFile is "1". Otherwise it is the first stored thickness reading rounded to
        // 2 decimals, so 8.004 becomes 8.0 and is written as 800.
        this._Global.OPCPLCdataConsWrite = PLCdataToWrite[1];
        // Ritorno il valore ricevuto dal PLC
        PLCdataToWrite[2] = PLCdataRead[2];

        // Dim x della lastra
        PLCdataToWrite[3] = (int)(_Global.datiT.d_XPrim * 10.0);
        // Dim y della lastra
        PLCdataToWrite[4] = (int)(_Global.datiT.d_YPrim * 10.0);

        // Spessore della lastra
        if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("ReadThickFromFile", _Global.CFGParameters) == "1")
          PLCdataToWrite[5] = (int)(_Global.datiT.d_Thick * 100.0); //2
        else // Leggo spessore letto
          PLCdataToWrite[5] = (int)(Math.Round(_Global.LastReadThick[0].Lettura, 2) * 100.0); //2

        // Header 4 is used when a file-based cut is flagged and none of the checks above match.
        // Word 7 echoes OPCSiemensHead, and words 8 and 9 carry the first eight characters of
        // nameOpt.
        if (_Global.OPCNoSchemaTaglio)
        {
          if (!_Global.OPCEseguiTaglio && _Global.OPCAzzeraTaglio) // Non esegue e resetta taglio
            PLCdataToWrite[6] = 3;
          else if (!_Global.OPCEseguiTaglio)                               // Non esegue taglio
            PLCdataToWrite[6] = 2;
          else if (_Global.OPCAzzeraTaglio)                                // Azzera taglio
            PLCdataToWrite[6] = 1;
          else if (this._Global.OPCTaglioDaFile)// Taglio da file: invio i primi 8 caratteri del nome file
          {
            PLCdataToWrite[6] = 4;
            PLCdataToWrite[7] = this._Global.OPCSiemensHead;
            string nome = "";
            string hex = "";
            this._Global.OPCTaglioDaFile = true;
            nome = DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
            // The name is cut at its first dot and padded with spaces to eight characters; the
            // loops read only the first eight. Each character becomes its hex code, and four codes
            // make one word. Example: "AB" becomes "AB      ", giving word 8 = 0x41422020 and word
            // 9 = 0x20202020.
            if (nome.Contains("."))
              nome = nome.Substring(0, nome.IndexOf("."));

            hex = "";
            if (nome.Length < 8)
            {
              int d = nome.Length;
              for (i = 0; i < (8 - d); i++)
              {
                nome = nome + " ";
              }
            }

            for (i = 0; i < 4; i++)
            {
              char ch = (char)nome[i];
              int tmpI = (int)ch;
              string tmpString = tmpI.ToString("X"); // Metto in esadecimale
              hex = hex + tmpString;
            }

            PLCdataToWrite[8] = Convert.ToInt32(hex, 16);

            hex = "";
            for (i = 4; i < 8; i++)
            {
              char ch = (char)nome[i];
              int tmpI = (int)ch;
              string tmpString = tmpI.ToString("X");
              hex = hex + tmpString;
            }
            PLCdataToWrite[9] = Convert.ToInt32(hex, 16);

          }
          else
            PLCdataToWrite[6] = 0;                                    // In caso di errore nessun header ma solo dimensioni lastra
        }



        // Steps start at word 16 and stop once iPos passes length-2. Before a first step with
        // ident 0, a positive X trim adds the pair 7, SbordX*10. Before an ident-1 step that
        // follows ident 0, a positive Y trim adds the pair 8, SbordY*10; if iPos > length-4 the
        // method returns without that step. Example: trims 5.0 and 3.0, then steps ident 0 at
        // 100.0 and ident 1 at 50.0, give 7,50,1,1000,8,30,2,500.
        if (_Global.datiT.n_NumTagli > 0)
        {     // Ci sono tagli -> inserisci passi
          for (i = 0; i < _Global.datiT.n_NumTagli; i++)
          {
            if (iPos > iPLC_DBLengthW - 2)
              break;

            switch ((_Global.datiT.p_Taglio[i].c_Ident + 1))
            {
              case 1:     // -X
                if (i == 0)
                {
                  if (_Global.datiT.d_SbordX > 0)
                  {
                    PLCdataToWrite[iPos++] = 7; // Voglio mettere -X
                    PLCdataToWrite[iPos++] = (int)(_Global.datiT.d_SbordX * 10.0);
                  }
                }

                break;

              case 2:     // -Y ... se sono sulla stessa era gia stata gestita con un sbordatura
                if (i > 0)
                {
                  if (_Global.datiT.d_SbordY > 0)
                  {
                    if (_Global.datiT.p_Taglio[i - 1].c_Ident != _Global.datiT.p_Taglio[i].c_Ident &&
                         _Global.datiT.p_Taglio[i - 1].c_Ident == 0) // Allora non ho fatto la stessa strada biforcazione pari a zero
                    {
                      if (iPos > iPLC_DBLengthW - 4)
                        return;
                      PLCdataToWrite[iPos++] = 8;
                      PLCdataToWrite[iPos++] = (int)(_Global.datiT.d_SbordY * 10.0);
                    }
                  }
                }


                break;

              case 3:     // / a 45 gradi verso -inf
                break;
              case 4:     // \ a 45 gradi verso +inf
                break;
              case 5:     // V a 45 gradi verso -inf
                break;
              case 6:     // | verso -inf come CutIndex = 0
                break;
            }

            PLCdataToWrite[iPos++] = _Global.datiT.p_Taglio[i].c_Ident + 1;
            PLCdataToWrite[iPos++] = (int)(_Global.datiT.p_Taglio[i].p_Dato.d_Quota * 10.0);

          }
        }     // if (this.n_NumTagli > 0)
      }   // if (p == 2)
      else
        MessageBox.Show("The method or operation is not implemented.");
    }

    // Conversione dei dati ricevuti dal PLC (configurazione G.I. 2)
    internal bool ConvertiDatiPLCinOPTNew(int p)
    {
      // false: abortisci il taglio
      string strg = "";

      // Configuration-2 counterpart of ConvertiDatiPLCinOPT. The counter is checked at word 1 and
      // the last read word, trims come from words 11 and 12, steps start at word 15, and header 4
      // carries a file name in words 8 and 9. Return value and error codes follow the same rules;
      // any p other than 2 shows a message and returns false.
      if (p == 2)
      {
        string Stringa1;
        char c;
        int Int1;
        bool bEsito = false;      // false: abortisci il taglio

        string nomeFile = "";
        string hex = "";
        int count = 0;
        int esito = 0;

        if (PLCdataRead[1] == PLCdataRead[iPLC_DBLengthR - 1] && PLCdataRead[1] != this._Global.ConsDiTestaPrec)
        {

          this._Global.OPCPLCdataConsRead = PLCdataRead[1];

          //Se è la prima volta che mi viene richiesta
          //una lettura con conferma... So che ho fatto
          //almeno uno scambio di messaggi
          if (this._Global.ConsDiTestaPrec == 0 &&
               _Global.OPCUsaTimerLettura)
          {
            bEsito = false;
            _Global.OPCPLCReadingError = 999;
            _Global.ConsDiTestaPrec = PLCdataRead[1];
            return bEsito;
          }

          _Global.ConsDiTestaPrec = PLCdataRead[1];
          // The sheet data is reloaded when words 11 and 12 are both nonzero or the header is 4.
          if ((PLCdataRead[11] != 0 && PLCdataRead[12] != 0) || PLCdataRead[6] == 4)
          { //Se ho Sbordature != 0, resetto dati taglio
            if (PLCdataRead[6] == 4) // Nuovo schema di taglio: ricavo il nome del file
            {
              try
              {
                // Each of words 8 and 9 is written as hex and split into byte pairs, and zero
                // bytes are skipped, so 0x41422020 decodes to "AB  ". Each word must give eight
                // hex digits; a shorter string makes Substring throw, and the catch reports error
                // 3.
                for (int s = 8; s < (8 + 2); s++)
                {
                  hex = PLCdataRead[s].ToString("X");

                  for (int i = 0; i < 8; i += 2)
                  {
                    Stringa1 = hex.Substring(i, 2);
                    Int1 = Convert.ToInt32(Stringa1, 16);

                    if (Int1 != 0)
                    {
                      c = Convert.ToChar(Int1);
                      nomeFile = nomeFile + c;
                    }
                  }

                }

                // The name LOCAL, in any case and with spaces trimmed, returns true at once
                // without touching the sheet or the flags.
                if (nomeFile.ToUpper().Trim() == "LOCAL")
                    return true;
              }
              catch (Exception)
              {
                _Global.OPCPLCReadingError = 3;
                return false;
              }
            }

            ResettaDatiTaglio();
            //Metto i dati delle lastre
            _Global.datiT.d_XPrim = ((double)PLCdataRead[3]) / 10.0;
            _Global.datiT.d_YPrim = ((double)PLCdataRead[4]) / 10.0;

            _Global.datiT.d_Thick = ((double)PLCdataRead[5]) / 100.0;
            _Global.OPCThickFromPlc = ((double)PLCdataRead[5]) / 100.0;
            _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim,
                                        _Global.datiT.d_YPrim,
                                        _Global.datiT.d_Thick);
            //Metto le sbordature
            _Global.datiT.d_SbordX = ((double)PLCdataRead[11]) / 10.0;
            _Global.datiT.d_SbordY = ((double)PLCdataRead[12]) / 10.0;
            _Global.paintDll.SetSbordature(_Global.datiT.d_SbordX, _Global.datiT.d_SbordY);
          }
          //Interpreto i dati del PLC
          for (int i = 15; i < iPLC_DBLengthR - 2; i += 2)
          {
            // Steps are read from word 15 up to length-3, with the same code mapping and stop rule
            // as the old layout.
            switch (PLCdataRead[i])
            {
              case 1:
                Stringa1 = "x";
                break;
              case 2:
                Stringa1 = "y";
                break;
              case 3:
                Stringa1 = "z";
                break;
              case 4:
                Stringa1 = "w";
                break;
              default:
                Stringa1 = "l";
                break;
            }

            strg = ((int)(PLCdataRead[i + 1] / 10)).ToString();
            if (PLCdataRead[i] == 0 && Convert.ToInt32(strg) == 0)
            {
              break;
            }

            esito = _Global.paintDll.InsertTaglio(Stringa1 + strg, count, _Global.TEST_MODE);
            if (_Global.gestErroriPaintDll(esito) != "")
              if (_Global.TEST_MODE || esito > 0) // Per i nuovi DLL se <0 nessun valore altrimenti <= 0
              {
                MessageBoxZALREVIA.Show(_Global.gestErroriPaintDll(esito), MessageBoxZALREVIA.MESSAGEBOX_STATE.Error, this._Global.CurrentLanguage);
                break;
              }
            count++;
          }     // for (i ...

          if (count > 0 && esito == 0)
          {
            // This branch saves under _Global.pathOPT; the no-step branch below uses pathOpt from
            // CFGParameters.
            string path = _Global.pathOPT + "\\" + _Global.OPCOptFileName;
            _Global.saveSchema(path, false, true);
            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.ReadOptFile);
            bEsito = true;      // ok procedi col taglio
            _Global.OPCEseguiTaglio = true;
            _Global.OPCNoSchemaTaglio = false;
            _Global.OPCAzzeraTaglio = false;
          }
          else
          {
            if (count == 0)
            {
              _Global.OPCEseguiTaglio = true;
              _Global.OPCNoSchemaTaglio = true;
              _Global.OPCAzzeraTaglio = false;

              // When the header-4 branch loaded the sheet above, datiT already equals words 3 and
              // 4 divided by 10, so this check passes.
              if ((_Global.datiT.d_XPrim == ((double)PLCdataRead[3]) / 10.0 &&
                    _Global.datiT.d_YPrim == ((double)PLCdataRead[4]) / 10.0) ||
                   PLCdataRead[6] == 2)
              {
                if (PLCdataRead[6] == 3)
                {
                  _Global.OPCEseguiTaglio = false;
                  _Global.OPCAzzeraTaglio = true;
                  ResettaDatiTaglio();
                }
                else if (PLCdataRead[6] == 1)
                {
                  _Global.OPCAzzeraTaglio = true; ;
                  ResettaDatiTaglio();
                }
                else if (PLCdataRead[6] == 2)
                  _Global.OPCEseguiTaglio = false;

                _Global.OPCThickFromPlc = ((double)PLCdataRead[5]) / 100.0;
                _Global.datiT.d_Thick = ((double)PLCdataRead[5]) / 100.0;
                _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim,
                                         _Global.datiT.d_YPrim,
                                         _Global.datiT.d_Thick);
                // With header 4 and no steps, the cut comes from the named file. The result of
                // VisualizzaFileOpt becomes the error code; 4 or 5 return false, and any other
                // value continues to success.
                if (PLCdataRead[6] == 4) // la funzione VisualizzaFileOpt mi confermerà una lettura se sono riuscito a leggere quel file
                {
                  this._Global.OPCTaglioDaFile = true;
                  this._Global.OPCSiemensHead = PLCdataRead[7];
                  this._Global.OPCPLCReadingError = _Global.VisualizzaFileOpt(nomeFile.Trim(), (short)1, false);
                  if (_Global.OPCPLCReadingError == 4 || _Global.OPCPLCReadingError == 5)
                    return false;
                }
                else
                {
                  string path = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + _Global.OPCOptFileName;
                  _Global.saveSchema(path, false, true);
                  _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.ReadOptFile);
                }
                bEsito = true;      // ok procedi col taglio
              }
              else // Dimensioni matera prima e nuova sono differenti
              {
                _Global.OPCPLCReadingError = 2;
                _Global.OPCd_XPrimRx = ((double)PLCdataRead[3]) / 10.0;
                _Global.OPCd_YPrimRx = ((double)PLCdataRead[4]) / 10.0;
              }
            }
            else
            {
              _Global.OPCPLCReadingError = esito * 10;
            }
          }
        }   // if (this.ConsDiTestaPrec != PLCdataRead[1])
        else
        {     // Consistenza di testa errata
          // A counter whose two ends differ, or that repeats the last accepted value, gives error
          // 1.
          _Global.OPCPLCReadingError = 1;
        }     // if (this.ConsDiTestaPrec != PLCdataRead[1]) ... else

        return bEsito;
      }
      else
      {
        MessageBox.Show("The method or operation is not implemented.");
        return false;
      }
    }

    /// <summary>
    /// Runs each time the dialog is shown and overwrites the designer defaults with the configured
    /// lengths, the DB codes with "DB" prepended and the address from _Global.
    /// </summary>
    private void PLCDirectAccess_Shown(object sender, EventArgs e)
    {
      txt_LungR.Text = this.PLC_DBLengthR;
      txt_LungW.Text = this.PLC_DBLengthW;
      txt_LungS.Text = this.PLC_DBLengthS;
      txt_Read.Text = "DB" + this.PLC_DBcodeR;
      txt_Write.Text = "DB" + this.PLC_DBcodeW;
      txt_Status.Text = "DB" + this.PLC_DBcodeS;
      txt_IPAddress.Text = _Global.PLCIPAddress;
    }

    #region "TEST" Toggle LBDBR > LBDBW > PLC > LBDBR > ..."

    /// <summary>
    /// Test state: attempt and success counters for reads and writes. Comparing the two attempt
    /// counters chooses the next action.
    /// </summary>
    private readonly Timer tmr_Test = new Timer();
    private int cntTestRead = 0;
    private int cntTestWrite = 0;

    private int cntTestReadOk = 0;
    private int cntTestWriteOk = 0;

    private bool testStatus = false;

    /// <summary>
    /// Starting resets the counters, sets a 2500 ms interval and attaches OnTestTick; stopping
    /// detaches it, so alternating start and stop attaches only one handler.
    /// </summary>
    private void btn_TestToggleStatus_Click(object sender, EventArgs e)
    {
      //Attiva TEST
      this.testStatus = !this.testStatus;
      this.btn_TestToggleStatus.Text = this.testStatus ? "Test Stop" : "Test Start";

      if (this.testStatus)
      {
        cntTestWrite = cntTestRead = 0;
        cntTestWriteOk = cntTestReadOk = 0;
        this.tmr_Test.Interval = 2500;
        this.tmr_Test.Tick += OnTestTick;
        this.tmr_Test.Start();
      }
      else
      {
        this.tmr_Test.Interval = 1000;
        this.tmr_Test.Tick -= OnTestTick;
        this.tmr_Test.Stop();
      }

    }

   /// <summary>
   /// Equal attempt counters mean a read, otherwise a write, so ticks alternate. Both counters
   /// advance whether or not the PLC answered, so a failed read is still followed by a write. The
   /// read refills the read list, and the write sends that list to the write DB through
   /// InviaBloccoDatiAPlc.
   /// </summary>
   private void OnTestTick(object sender, EventArgs e)
    {
      //TEST --> da semaforo
      if (this.cntTestRead == this.cntTestWrite)
      {

        // Apro connessione col PLC
        this.ApriConnessione(txt_IPAddress.Text, txt_RackNumber.Text, txt_SlotNumber.Text);
        if (cPlc.BPlcConnected)
        {
          this.PLCDBcode = txt_Read.Text.Substring(2);
          this.PLCDBLength = txt_LungR.Text;
          int[] rgiDatas = new int[Convert.ToInt32(this.PLCDBLength)];
          int iDBLen = Convert.ToInt32(this.PLCDBLength);


          bool bResult;
          if (iDBLen > 55)
            bResult = RiceviBloccoDatiDaPLC(iDBLen, this.PLCDBcode, ref rgiDatas);
          else
            bResult = cPlc.ReadDoubleWordStreamFromDb(Convert.ToInt32(this.PLCDBcode), 0, iDBLen, ref rgiDatas);
          if (bResult)
          { // Lettura ok
            cntTestReadOk += 1;
            lb_DBRead.Items.Clear();
            for (int iCounter = 0; iCounter < iDBLen; iCounter++)
                lb_DBRead.Items.Add(rgiDatas[iCounter]);
          }
        }
        ChiudiConnessione();

        cntTestRead += 1;
        this._Log.addLogExtra("Lettura " + cntTestRead.ToString("000") + " (Riuscite " + cntTestReadOk.ToString("000") + ")");

      }
      else
      {
        // Apro connessione col PLC
        this.ApriConnessione(txt_IPAddress.Text, txt_RackNumber.Text, txt_SlotNumber.Text);
        if (cPlc.BPlcConnected)
        {
          this.PLCDBcode = txt_Write.Text.Substring(2);
          this.PLCDBLength = txt_LungW.Text;

          int iNumWord = Convert.ToInt32(this.PLCDBLength);
          int[] listadatiTemp = new int[iNumWord];

          // A write is attempted only when the read list has items. The configured read length is
          // copied into an array sized by the write length.
          if (lb_DBRead.Items.Count > 0)
          {
            for (int i = 0; i < iPLC_DBLengthR; i++)
              listadatiTemp[i] = Convert.ToInt32(lb_DBRead.Items[i].ToString());

            bool bEsito = InviaBloccoDatiAPlc(0, iNumWord, listadatiTemp);
            if (bEsito)
              cntTestWriteOk += 1;
          }
        }
        ChiudiConnessione();

        cntTestWrite += 1;
        this._Log.addLogExtra("Scrittura " + cntTestWrite.ToString("000") + " (Riuscite " + cntTestWriteOk.ToString("000") + ")");

      }

      // Aggiorno informazioni sul conteggio   
      this.AggiornaValoriTest();
     

    }

    /// <summary>
    /// Shows successes over attempts, padded to three digits, as in "003/004".
    /// </summary>
    private void AggiornaValoriTest()
    {
      txt_TestRead.Text = cntTestReadOk.ToString("000") + "/" + cntTestRead.ToString("000");
      txt_TestWrite.Text = cntTestWriteOk.ToString("000") + "/" + cntTestWrite.ToString("000");
    }
    #endregion


  }
}
