using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net.NetworkInformation;

using Beldevan.Utili;
using Beldevan.Serializzazione;
using Beldevan.EtherCAT.Config;
using Beldevan.EtherCAT.XmlBuilder.Twincat;
using Beldevan.EtherCAT.Info;

namespace Beldevan.EtherCAT.XmlBuilder
{
    /// <summary>
    /// Builds the master configuration from the node list: loads one description per device type,
    /// derives addresses and process-data offsets, then fills the Master, Slave, Cyclic and
    /// ProcessImage sections.
    /// </summary>
    public class XmlBuilderTwincat : XmlBuilder
    {
        #region Proprietà

        /// <summary>
        /// Replaced on every rebuild; the nodes' Variabili fields are written in place by the
        /// address calculation.
        /// </summary>
        private NodiRete _schede;                                               // Lista delle schede passate come configurazione di rete
        /// <summary>
        /// Keyed by node Type, so nodes sharing a type share the same loaded description instance.
        /// </summary>
        private Dictionary<int, EtherCATInfo> _definizioni;                     // Lista delle definizioni ( non duplicata )

        public NodiRete Schede
        {
            get
            {
                return _schede;
            }
            set
            {
                _schede = value;
            }
        }

        public Dictionary<int, EtherCATInfo> Definizioni
        {
            get
            {
                return _definizioni;
            }
            set
            {
                _definizioni = value;
            }
        }

        #endregion

        #region Costruttori

        public XmlBuilderTwincat( string definitionsPath ) : base( definitionsPath )
        {
        }

        #endregion

        #region Metodi Pubblici

        /// <summary>
        /// Metodo che genera un xml per una configurazione di rete di tipo EtherCat.
        /// </summary>
        /// <param name="XmlPath">Path del file xml da generare</param>
        /// <param name="ConfRete">Configurazione di rete</param>
        /// <param name="ForceCreation">Se settato a false genero l'xml solo se il file passato non esiste o se è diverso da quello precedentemente creato</param>
        /// <returns>True se l'xml è stato creato, false altrimenti</returns>
        public override bool GeneraXml( string XmlPath, NodiRete ConfRete, bool ForceCreation )
        {
            bool Creato = false;

            // An unchanged node list with the file at XmlPath still there counts as success: the
            // method returns true without touching that file.
            if( NecessitaCreazione( XmlPath, ConfRete, ForceCreation ) )
            {
                // Must be set before the parameterless overload runs, which reads only the field.
                _schede = ConfRete;

                EtherCATConfig ecatConf = GeneraXml();
                if( ecatConf != null )
                {
                    SaveConfig( ecatConf, XmlPath );
                    Creato = true;
                }
                else
                    File.Delete( XmlPath.Substring( 0, XmlPath.LastIndexOf( ".xml", StringComparison.CurrentCultureIgnoreCase ) ) + "_last.xml" );
            }
            else
                Creato = true;

            return Creato;
        }

        public override bool ReOrderXml( string XmlOrig, string XmlDest )
        {
            // Load and save round-trip through the serializer, so the output follows the class
            // field order; exceptions propagate and true is always returned.
            XmlLab<EtherCATConfig>.Salva( XmlLab<EtherCATConfig>.Carica( XmlOrig ), XmlDest );
            
            return true;
        }

        public override Config.EtherCATConfig GetConfigClass( NodiRete ConfRete )
        {
            return null;
        }

        #endregion

        #region Metodi Privati

        /// <summary>
        /// Metodo che stabilisce se l'xml passato deve essere considerato da rigenerare oppure no. In particolare confronto id Nodi Twincat in ingresso con quelli usati per la creare l'ultimo xml. Se gli elementi
        /// in ingresso sono uguali il metodo ritorna false. Con ForceCreazione = true bypasso i controlli e l'xml viene sempre creato
        /// </summary>
        /// <param name="XmlPath">Path dell'xml da testare</param>
        /// <param name="ConfRete">lementi da trasformare all'interno dell'xml</param>
        /// <param name="ForceCreation">True per forzare la creazione</param>
        /// <returns>True se l'xml va rigenerato, false altrimenti</returns>
        private bool NecessitaCreazione( string XmlPath, NodiRete ConfRete, bool ForceCreation )
        {
            bool Necessario = true;     // Default creazione
            string UltXml;

            // XmlPath must contain ".xml" (any case) or LastIndexOf returns -1 and Substring
            // throws; "C:\net.XML" gives "C:\net_last.xml".
            UltXml = XmlPath.Substring( 0, XmlPath.LastIndexOf( ".xml", StringComparison.CurrentCultureIgnoreCase ) ); // levo il .xml
            UltXml += "_last.xml";

            if( !ForceCreation && File.Exists( UltXml ) && File.Exists( XmlPath ) )
            {
                try
                {
                    // Carico l'ultimo Xml ed in caso di configurazione uguale non rigenero l'xml
                    NodiRete ConfUltimoXml = XmlLab<NodiRete>.Carica( UltXml );
                    // A file that fails to load or compare falls into the catch and forces a
                    // rebuild.
                    if( ConfUltimoXml.IsEqual( ConfRete ) )
                        Necessario = false;
                }
                catch( Exception )
                {
                    // In caso di errore forzo la scrittura dell'xml
                    Necessario = true;
                }
            }

            // The snapshot is saved before generation; the caller removes it if generation
            // then fails, so the next unforced call rebuilds.
            if( Necessario )
                XmlLab<NodiRete>.Salva( ConfRete, UltXml );  // Se devo rigenerare l'Xml salvo per il successivo controllo

            return Necessario;
        }

        /// <summary>
        /// Metodo principale di generazione dell'Xml. Scandisce la configurazione passata e la traduce
        /// nella parte descrittiva dell'Xml
        /// </summary>
        /// <returns>Classe con all'interno le configurazioni Ethercat</returns>
        private EtherCATConfig GeneraXml()
        {
            // An empty list is reported as an error, not as an empty configuration.
            if( ( _schede == null ) || ( _schede.Nodi == null ) || ( _schede.Nodi.Count <= 0 ) )
            {
                ErrMessage = "Nessuna definizione di schede passata.";
                return null;
            }

            #region Carico le definizioni che mi servono

            _definizioni = new Dictionary<int, EtherCATInfo>();

            for( int i = 0 ; i < _schede.Nodi.Count ; i++ )
            {
                // Se ho già caricato la definizione mi basta copiare il riferimento
                if( _definizioni.ContainsKey( _schede.Nodi[i].Type ) )
                    _schede.Nodi[i].Variabili.EcatInfo = _definizioni[_schede.Nodi[i].Type];
                else
                {
                    // Altrimenti la carico dal file Xml.
                    // Genero il nome del file che devo andare a caricare
                    String path = DefinitionsPath;
                    // The file name is the numeric type plus ".Xml", appended straight to
                    // DefinitionsPath, so that path must end with a separator.
                    path += _schede.Nodi[i].Type.ToString();
                    path += ".Xml";

                    if( !File.Exists( path ) )
                    {
                        ErrMessage = "Impossibile trovare il file di definizione " + path + ".";
                        return null;
                    }
                    else                 
                        _definizioni.Add( _schede.Nodi[i].Type, XmlLab<EtherCATInfo>.Carica( path ) );
                                       
                    // Every node ends up with EcatInfo set, which the later address and section
                    // steps read.
                    _schede.Nodi[i].Variabili.EcatInfo = _definizioni[_schede.Nodi[i].Type];
                }
            }

            // Completo le informazioni in _schede utili per la creazione degli xml
            if( !CalcolaInfoUtili() )
            {
                ErrMessage = "Errore nel calcolo delle informazioni utili.";
                return null;
            }
            #endregion

            EtherCATConfig ecatConf = new EtherCATConfig();

            // Inizializzo l'Oggetto eCatConfig
            CreaStrutture( ecatConf );

            #region Genero le sezioni dell'Xml dalle informazioni in _schede

            // Genero la sezione Master
            if( ecatConf.Config == null )
                ecatConf.Config = new EtherCATConfigConfig();
            // Each section is created only if missing, so the checks are harmless after
            // CreaStrutture has already allocated Config.
            if( ecatConf.Config.Master == null )
                ecatConf.Config.Master = new EtherCATConfigConfigMaster();

            MasterTwincatT Master = new MasterTwincatT( ecatConf.Config.Master, _schede.Nodi );
            if( !Master.Genera() )
            {
                ErrMessage = "Errore durante la generazione della sezione Master!";
                return null;
            }

            // Genero tutta la sezione slave
            if( ecatConf.Config == null )
                ecatConf.Config = new EtherCATConfigConfig();
            // Skipped here because CreaStrutture already allocated and filled one slave per node.
            if( ecatConf.Config.Slave == null )
                ecatConf.Config.Slave = new EtherCATConfigConfigSlave[_schede.Nodi.Count];

            SlaveTwincatT Slave = new SlaveTwincatT( ecatConf.Config, _schede.Nodi );
            SlaveReturnVal Ret = SlaveReturnVal.RET_OK;

            Ret = Slave.Genera();
            switch( Ret )
            {
                case SlaveReturnVal.RET_ERR_INFO_CREATION:
                    ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> Info!";
                    break;
                case SlaveReturnVal.RET_ERR_DC_CREATION:
                    ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> DC!";
                    break;
                case SlaveReturnVal.RET_ERR_PREVIOUS_PORT_CREATION:
                    ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> PreviousPort!";
                    break;
                case SlaveReturnVal.RET_ERR_MAILBOX_CREATION:
                    ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> MailBox!";
                    break;
                case SlaveReturnVal.RET_ERR_PROCESSDATA_CREATION:
                    ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> ProcessData!";
                    break;
                case SlaveReturnVal.RET_ERR_INITCMDS_CREATION:
                    ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> InitCmds!";
                    break;
            }

            // Unlisted error codes still return null, but leave ErrMessage unchanged.
            if( Ret != SlaveReturnVal.RET_OK )
                return null;

            // Genero la sezione cyclic
            if( ecatConf.Config == null )
                ecatConf.Config = new EtherCATConfigConfig();
            if( ecatConf.Config.Cyclic == null )
                ecatConf.Config.Cyclic = new EtherCATConfigConfigCyclic[1];

            CyclicTwincatT Cyclic = new CyclicTwincatT( ecatConf.Config.Cyclic, _schede.Nodi );
            if( !Cyclic.Genera() )
            {
                ErrMessage = "Errore durante la generazione della sezione Cyclic!";
                return null;
            }

            // Genero la sezione ProcessImage
            if( ecatConf.Config == null )
                ecatConf.Config = new EtherCATConfigConfig();
            if( ecatConf.Config.ProcessImage == null )
                ecatConf.Config.ProcessImage = new EtherCATConfigConfigProcessImage();

            ProcessImageTwincatT ProcessImage = new ProcessImageTwincatT( ecatConf.Config.ProcessImage, _schede.Nodi );
            if( !ProcessImage.Genera() )
            {
                ErrMessage = "Errore durante la generazione della sezione ProcessImage!";
                return null;
            }
            #endregion

            return ecatConf;
        }  // Fine GeneraXml( )

        /// <summary>
        /// Metodo che salva la configurazione di Target passata nel path dell'Xml passato.
        /// </summary>
        /// <param name="ecatConf">EtherCATConfig da salvare</param>
        /// <param name="Path">Path dell'Xml in cui salvare</param>
        private void SaveConfig( EtherCATConfig ecatConf, String Path )
        {
            XmlLab<EtherCATConfig>.Salva( ecatConf, Path );
        } // Fine SaveConfig( )

        /// <summary>
        /// Metodo che calcola informazioni utili per la creazione dell'XmlTwacat quali:
        /// - indirizzo fisico slave
        /// - indirizzo incrementale slave
        /// </summary>
        /// <returns>True se le informazioni sono state calcolate, false in caso di errore</returns>
        private bool CalcolaInfoUtili()
        {
            int i = 0;
            // Every type-0 node gets this same mailbox-state logical address.
            int StartAddrMMC0 = 0x09000000; // Indirizzo MMC0 per le WagoT

            // Riempimento parte indirizzi
            for( i = 0 ; i < _schede.Nodi.Count ; i++ )
            {
                // Position among nodes of the same type, as returned by GetIndexInFamily; type 0
                // stores it minus one.
                int IndexInFamily = Utili.GetIndexInFamily( _schede.Nodi[i].Type, _schede.Nodi, i );
                switch( _schede.Nodi[i].Type )
                {
                    case 0:     // Wago
                        _schede.Nodi[i].Variabili.IndexInFamily = IndexInFamily - 1;
                        _schede.Nodi[i].Variabili.Name = "Wago" + IndexInFamily;
                        _schede.Nodi[i].Variabili.LogicalStartAddressMailboxState = StartAddrMMC0;
                        break;
                    case 100:   // Drive
                        _schede.Nodi[i].Variabili.Name = "Drive" + IndexInFamily;
                        break;
                    default:
                        // Any type other than 0 or 100 aborts the whole generation.
                        return false;
                }

                // Station addresses follow list order: node 0 gets 1001, node 3 gets 1004.
                _schede.Nodi[i].Variabili.PhysicalAddress = 1001 + i;
                // Auto-increment address counts down from zero in 16 bits: node 0 gives 0x0000,
                // node 1 0xFFFF, node 2 0xFFFE.
                _schede.Nodi[i].Variabili.IncrementalAddress = ( 0x10000 - i ) & 0xFFFF;
                _schede.Nodi[i].Variabili.ReferenceClock = Utili.IsFirstNodeWithDc( i, _schede.Nodi );

                // Calcolo PepPreviousPort
                if( i > 0 )
                    _schede.Nodi[i].Variabili.PreviousPort = _schede.Nodi[i - 1].Variabili.PhysicalAddress;

                // Trasformo gli indirizzi in bytes
                _schede.Nodi[i].Variabili.BytePhysicalStartAddressInput = Converti.ConvStrToBytes(
                    Utili.GetSmValue( i, _schede.Nodi, SyncManagerSettingsType.Inputs ).StartAddress, 2, true
                    );

                _schede.Nodi[i].Variabili.BytePhysicalStartAddressOutput = Converti.ConvStrToBytes(
                    Utili.GetSmValue( i, _schede.Nodi, SyncManagerSettingsType.Outputs ).StartAddress, 2, true
                    );
            }

            // Riempimento parte start bits
            int Passo = 0;              // 0 = passata Wago, 1 = passata Drive
            // StartBits is a bit offset shared by both passes, so drive offsets follow all type-0
            // offsets.
            UInt32 StartBits = 0;
            UInt32 Bits = 0;
            // Type-0 and type-100 nodes get separate logical windows, 0x01000000 and 0x01000800,
            // 0x800 bytes apart.
            UInt32 LogicalAddrInput = 0x01000000;
            UInt32 LogicalAddrOutput = 0x01000000;
            UInt32 LogicalAddrInput1 = 0x01000800;
            UInt32 LogicalAddrOutput1 = 0x01000800;

            #region comm
            // ---- START CALCOLO PARAMETRI XML PER PDO LIST
            for( i = 0 ; i < _schede.Nodi.Count ; i++ )
            {
                // At the start of each pass a fixed header is added: 95 bytes (760 bits) on the
                // first, then 12 bytes (96 bits) on top for the second.
                if( i == 0 )
                {
                    if( Passo == 0 )
                    {
                        Bits = 14; // 0x400	0x400	16/16	8-Bit	  RW	          CA	      Receive PDO Mapping RxPDO-Map
                        Bits += 2; // 0x1C12	0x400	16/16	8-Bit	   RW	          CA	      Sync Manager Channel 2: PDO Assignment
                        Bits += 16; // 0x1600	0x400	16/16	8-Bit	  RW	          CA	      RxPDO-Map Content Watchdog
                        Bits += 20; // 0x1A00	0x400	16/16	8-Bit	  RW	          CA	      TxPDO-Map Content Satus Encoder
                        Bits += 20; // 0x1A01	0x400	16/16	8-Bit	  RW	          CA	      TxPDO-Map Content Status Task
                        Bits += 13; // 0x1C13	0x400	16/16	8-Bit	  RW	          CA	      Sync-Manager Channel 3: Pdo Assignment
                        Bits += 10; // 0x1A00	0x400	16/16	8-Bit	  RW	          CA	      RxPDO-Map Content Watchdog

                        StartBits = Bits * 8;
                    }
                    else
                    {
                        Bits = 2;

                        // 0x400	0x400	16/16	8-Bit	   RW	          CA	      Sync Manager Channel 2: PDO Assignment
                        Bits += 10;   // 0x1600	0x400	16/16	8-Bit	  RW	          CA	      RxPDO-Map Content Watchdog	
                        StartBits += Bits * 8;
                    }
                }

                // Pass 0 handles only type-0 nodes, pass 1 only type-100 nodes; other types never
                // reach here because the first loop rejected them.
                if( _schede.Nodi[i].Type == 0 && Passo == 0 )
                {
                    _schede.Nodi[i].Variabili.StartIndexIn =
                        _schede.Nodi[i].Variabili.StartIndexOut = (int)StartBits;
                    // TxPDO
                    _schede.Nodi[i].Variabili.LogicalStartAddressInput = (int)LogicalAddrInput;
                    Bits = 0;
                    Bits += 4;
                    // Input size in bytes: 4 fixed plus per-module bytes; with 3 Di blocks, 1 Ai
                    // pair and 1 encoder it is 4+3+4+8 = 19.
                    Bits += (uint)_schede.Nodi[i].Cfg8DiQty;                     // 1x1Byte per 8Di
                    Bits += (uint)( _schede.Nodi[i].Cfg2AiQty * 4 );             // 4Byte per 2 Ai
                    Bits += (uint)( _schede.Nodi[i].CfgEncQty * 8 );             // 8Byte per ogni Enc

                    // Arrotondamento ad intero successivo
                    int Cento;
                    System.Math.DivRem( (int)Bits, 2, out Cento );
                    // Odd sizes are padded to even: 19 becomes 20.
                    if( Cento != 0 )
                        Bits++;

                    _schede.Nodi[i].Variabili.LenghtBytesInput = (int)Bits;

                    // RxPDO
                    _schede.Nodi[i].Variabili.LogicalStartAddressOutput = (int)LogicalAddrOutput;
                    Bits = 0;
                    Bits += 4;
                    Bits += (uint)_schede.Nodi[i].Cfg8DoQty;                      // 1x1Byte per 8Do
                    Bits += (uint)( _schede.Nodi[i].Cfg2AoQty * 4 );              // 4Byte per 2 Ao
                    Bits += (uint)( _schede.Nodi[i].CfgEncQty * 8 );              // 8Byte per ogni Enc
                    // Arrotondamento ad intero successivo
                    System.Math.DivRem( (int)Bits, 2, out Cento );
                    if( Cento != 0 )
                        Bits++;
                    _schede.Nodi[i].Variabili.LenghtBytesOutput = (int)Bits;

                    // Calcolo la successiva posizione di start
                    Bits = (UInt32)System.Math.Max( _schede.Nodi[i].Variabili.LenghtBytesInput, _schede.Nodi[i].Variabili.LenghtBytesOutput );
                    LogicalAddrInput += Bits;
                    LogicalAddrOutput += Bits;
                    StartBits += (UInt32)System.Math.Max( _schede.Nodi[i].Variabili.LenghtBytesInput * 8, _schede.Nodi[i].Variabili.LenghtBytesOutput * 8 );
                }
                else if( _schede.Nodi[i].Type == 100 && Passo == 1 )
                {
                    _schede.Nodi[i].Variabili.StartIndexIn =
                        _schede.Nodi[i].Variabili.StartIndexOut = (int)StartBits;
                    // TxPDO
                    _schede.Nodi[i].Variabili.LogicalStartAddressInput = (int)LogicalAddrInput1;
                    // RxPDO
                    _schede.Nodi[i].Variabili.LogicalStartAddressOutput = (int)LogicalAddrOutput1;

                    // Fisse per ora da protocollo
                    _schede.Nodi[i].Variabili.LenghtBytesInput = 32;//6 + 1(?) + 24 + 1(?)
                    _schede.Nodi[i].Variabili.LenghtBytesOutput = 14;

                    // Calcolo la successiva posizione di start
                    Bits = (UInt32)System.Math.Max( _schede.Nodi[i].Variabili.LenghtBytesInput, _schede.Nodi[i].Variabili.LenghtBytesOutput );
                    LogicalAddrInput1 += Bits;
                    LogicalAddrOutput1 += Bits;
                    StartBits += (UInt32)System.Math.Max( _schede.Nodi[i].Variabili.LenghtBytesInput * 8, _schede.Nodi[i].Variabili.LenghtBytesOutput * 8 );
                }

                // After the last node of pass 0, i = -1 becomes 0 after the loop increment, so the
                // list is walked a second time for drives.
                if( i + 1 == _schede.Nodi.Count && Passo == 0 )
                {
                    Passo = 1;
                    i = -1;
                }
            } // for( i = 0 ; i < _schede.Nodi.Count ; i++ )
            // ---- END CALCOLO PARAMETRI XML PER PDO LIST
            #endregion

            return true;
        } // Fine CalcolaInfoUtili()

        private void CreaStrutture( EtherCATConfig ecatConfig )
        {
            // Alloco i valori
            if( ecatConfig.Config == null )
                ecatConfig.Config = new EtherCATConfigConfig();

            if( ecatConfig.Config.ProcessImage == null )
                ecatConfig.Config.ProcessImage = new EtherCATConfigConfigProcessImage();

            if( ecatConfig.Config.Slave == null )
            {
                // One slave element per node, in list order, which the index-based section
                // builders rely on.
                ecatConfig.Config.Slave = new EtherCATConfigConfigSlave[_schede.Nodi.Count];
                for( int i = 0 ; i < _schede.Nodi.Count ; i++ )
                    ecatConfig.Config.Slave[i] = new EtherCATConfigConfigSlave();
            }
        } // Fine CreaStrutture( )

        #endregion
    }
}
