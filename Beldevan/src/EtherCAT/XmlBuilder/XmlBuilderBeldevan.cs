using System;
using System.Collections.Generic;
using System.Linq;
using Beldevan.Serializzazione;
using Beldevan.EtherCAT.Config;
using System.IO;
using Beldevan.EtherCAT.Info;
using Beldevan.Utili;

namespace Beldevan.EtherCAT.XmlBuilder
{
	public class XmlBuilderBeldevan : XmlBuilder
	{
		#region Private Members

		/// <summary>
		/// Contiene tutte le informazioni sulla configurazione dei vari moduli della Rete
		/// </summary>
		private NodiRete _schede;

		/// <summary>
		/// Dictionary contente le info EtherCAt del pacchetto Beldevan utile alla generazione
		/// dell'Xml di configurazione di EtherCAT
		/// </summary>
		private Dictionary<int, EtherCATInfo> _definizioni;

		#endregion

		#region Public Proprieties
		/// <summary>
		/// Contiene tutte le informazioni sulla configurazione dei vari moduli della Rete
		/// </summary>
		public NodiRete Schede
		{
			get { return _schede; }
			set { _schede = value; }
		}

		/// <summary>
		/// Dictionary contente le info EtherCAt del pacchetto Beldevan utile alla generazione
		/// dell'Xml di configurazione di EtherCAT
		/// </summary>
		public Dictionary<int, EtherCATInfo> Definizioni
		{
			get { return _definizioni; }
			set { _definizioni = value; }
		}
		#endregion

		#region Constructor
		public XmlBuilderBeldevan( string definitionsPath ):
			base( definitionsPath )
		{

		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Genera il Config di EtherCat in base a quanto contenuto nella sua proprietà interna 'Schede'
		/// </summary>
		/// <param name="XmlPath">Percorso e nome del file da generare</param>
		/// <param name="ForceCreation">Se true il file viene generato anche se la configurazione non è cambiata</param>
		public override bool GeneraXml( string XmlPath , NodiRete ConfRete, bool ForceCreation )
		{
			bool ret = false;

			if( NecessitaCreazione(XmlPath,ConfRete,ForceCreation) )
			{
				_schede = ConfRete;
				
				EtherCATConfig ecatConf = GeneraXml();
				if( ecatConf != null )
				{
					SaveConfig( ecatConf , XmlPath );

					ret = true;
				}
				else
				{
					// Rimuovo i dati dell'ultimo salvataggio per forzare la rigenerazione alla prossima chiamata
					File.Delete( XmlPath.Substring( 0, XmlPath.LastIndexOf( ".xml" , StringComparison.CurrentCultureIgnoreCase ) ) + "_last.xml" );
				}
			}
			else
				ret = true;

			return ret;
		}

		public override bool ReOrderXml(string XmlOrig, string XmlDest)
		{
			//Reorder
			XmlLab<EtherCATConfig>.Salva(XmlLab<EtherCATConfig>.Carica(XmlOrig),XmlDest);
			return true;
		}

		public override EtherCATConfig GetConfigClass(NodiRete ConfRete)
		{
			return null;
		}
		#endregion

		#region Private Methods
		private bool NecessitaCreazione( string XmlPath , NodiRete ConfRete , bool ForceCreation )
		{
			bool ret = true;

			// This assumes the path contains ".xml" in any letter case. Without it LastIndexOf
			// returns -1 and Substring throws. For example, "C:\\a\\cfg.XML" becomes
			// "C:\\a\\cfg_last.xml".
			string XmlLastPath = XmlPath.Substring( 0, XmlPath.LastIndexOf( ".xml" , StringComparison.CurrentCultureIgnoreCase ) ) + "_last.xml";

			// Se non devo forzare la creazione e se esiste l'Xml con i dati dell'ultimo salvataggio
			if( !ForceCreation && File.Exists( XmlLastPath ) )
			{
				// Carico i dati dell'ultimo salvataggio
                NodiRete LastConfRete = XmlLab<NodiRete>.Carica( XmlLastPath );

				// The configuration is regenerated only if the stored network differs from the
				// current one or a rebuild is forced.
				if( LastConfRete.IsEqual(ConfRete) )
					ret = false;
			}

			if( ret )
			{
				// Salvo i dati dell'ultimo
				XmlLab<NodiRete>.Salva( ConfRete, XmlLastPath );
			}

			return ret;
		}

		private EtherCATConfig GeneraXml()
		{
			// Verifico che il componente abbia ricevuto la descrizione delle schede
			if( _schede == null || _schede.Nodi == null || _schede.Nodi.Count <= 0 )
			{
				this.ErrMessage = "Nessuna definizione di schede passata.";
				return null;
			}

			// Carico le definizioni delle schede
			_definizioni = new Dictionary<int, EtherCATInfo>();
			for( int sckt = 0; sckt < _schede.Nodi.Count; sckt++ )
			{
				// Each definition file is loaded once per type, and nodes of the same type share
				// the same EtherCATInfo instance.
				if( _definizioni.ContainsKey( _schede.Nodi[sckt].Type ) )
					_schede.Nodi[sckt].Variabili.EcatInfo = _definizioni[ _schede.Nodi[sckt].Type ];
				else
				{
					// DefinitionsPath is joined to the file name directly, so it must already end
					// with a directory separator. For example, type 100 reads "<dir>100.Xml".
					string path = this.DefinitionsPath;
					path += _schede.Nodi[sckt].Type.ToString();
					path += ".Xml";

					if(! File.Exists( path ) )
					{
						this.ErrMessage = "Impossibile trovare il file di definizione " + path + ".";
						return null;
					}

					_definizioni.Add( _schede.Nodi[sckt].Type , XmlLab<EtherCATInfo>.Carica( path ) );
					_schede.Nodi[sckt].Variabili.EcatInfo = _definizioni[ _schede.Nodi[sckt].Type ];
				}
			}

			// Calcolo le info utili
			if( !CalcolaInfoUtili() )
			{
				this.ErrMessage = "Errore nel calcolo delle informazioni utili.";
				return null;
			}

			// Memorizzo il file Xml in una struttura
			EtherCATConfig ecatConf = new EtherCATConfig();
			// CreaStrutture has already set Config and ProcessImage, so those null checks below do
			// not fire after it. It also fills Slave with empty entries before SlaveT runs.
			CreaStrutture( ecatConf );

			if( ecatConf.Config == null )
				ecatConf.Config = new EtherCATConfigConfig();
			if( ecatConf.Config.Master == null )
				ecatConf.Config.Master = new EtherCATConfigConfigMaster();
			MasterT master = new MasterT( ecatConf.Config.Master , _schede.Nodi );
			if( !master.Genera() )
			{
				this.ErrMessage = "Errore durante la generazione della sezione Master!";
				return null;
			}

			if( ecatConf.Config == null )
				ecatConf.Config = new EtherCATConfigConfig();
			if( ecatConf.Config.Slave == null )
				ecatConf.Config.Slave = new EtherCATConfigConfigSlave[ _schede.Nodi.Count ];
			SlaveT slave = new SlaveT( ecatConf.Config , _schede.Nodi );
			SlaveReturnVal srv = SlaveReturnVal.RET_OK;
			srv = slave.Genera();
			switch ( srv )
			{
				case SlaveReturnVal.RET_ERR_INFO_CREATION:
					this.ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> Info!";
					break;
				case SlaveReturnVal.RET_ERR_DC_CREATION:
					this.ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> DC!";
					break;
				case SlaveReturnVal.RET_ERR_PREVIOUS_PORT_CREATION:
					this.ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> PreviousPort!";
					break;
				case SlaveReturnVal.RET_ERR_MAILBOX_CREATION:
					this.ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> MailBox!";
					break;
				case SlaveReturnVal.RET_ERR_PROCESSDATA_CREATION:
					this.ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> ProcessData!";
					break;
				case SlaveReturnVal.RET_ERR_INITCMDS_CREATION:
					this.ErrMessage = "Errore durante la generazione della sezione EtherCATConfig -> Config -> Slave -> InitCmds!";
					break;
				default: break;
			}
			// Every result other than RET_OK stops generation, including any result that has no
			// message above.
			if( srv != SlaveReturnVal.RET_OK )
				return null;

			if( ecatConf.Config == null )
				ecatConf.Config = new EtherCATConfigConfig();
			if( ecatConf.Config.Cyclic == null )
				ecatConf.Config.Cyclic = new EtherCATConfigConfigCyclic[1];
			CyclicT ct = new CyclicT( ecatConf.Config.Cyclic , this._schede.Nodi );
			if( !ct.Genera() )
			{
				this.ErrMessage = "Errore durante la generazione della sezione Cyclic!";
				return null;
			}

			if( ecatConf.Config == null )
				ecatConf.Config = new EtherCATConfigConfig();
			if( ecatConf.Config.ProcessImage == null )
				ecatConf.Config.ProcessImage = new EtherCATConfigConfigProcessImage();
			ProcessImageT pit = new ProcessImageT( ecatConf.Config.ProcessImage , this._schede.Nodi );
			if( !pit.Genera() )
			{
				this.ErrMessage = "Errore durante la generazione della sezione ProcessImage!";
				return null;
			}

			return ecatConf;
		}

		private void SaveConfig( EtherCATConfig ecatConf , string Path )
		{
			// Salvo su file la configurazione
			XmlLab<EtherCATConfig>.Salva( ecatConf , Path );
		}

		private bool CalcolaInfoUtili()
		{
			int sckt = 0;

			// Fase 0: Inizio calcolo start address
			int startMailboxStateAddress = 150994944;
            int startPhysAddress = 1001;
            int startIncrAddress = 65536;
			for( sckt = 0 ; sckt < _schede.Nodi.Count ; sckt++ )
			{
				int IndexInFamily = Utili.GetIndexInFamily( _schede.Nodi[ sckt ].Type , _schede.Nodi , sckt );

				switch( _schede.Nodi[ sckt ].Type )
				{
					case 0:
						// IndexInFamily seems to be 1-based here, so the stored index is 0-based
						// while the name keeps the 1-based number, as in Wago1.
						_schede.Nodi[ sckt ].Variabili.IndexInFamily = IndexInFamily - 1;
						_schede.Nodi[sckt].Variabili.Name = "Wago" + (IndexInFamily);
						_schede.Nodi[ sckt ].Variabili.LogicalStartAddressMailboxState = startMailboxStateAddress;
						break;
					case 100:
						_schede.Nodi[ sckt ].Variabili.Name = "Drive" + (IndexInFamily);
						break;
					// Any node type other than 0 or 100 makes the whole generation fail.
					default:
						return false;
				}
     
	            //Memorizzo il physical address pre-generazione xml e l'incremental pre-generazione xml 
                _schede.Nodi[sckt].Variabili.PhysicalAddress = startPhysAddress + sckt;
                // Operator precedence makes this (startIncrAddress - sckt) & 0xffff, so the 16-bit
                // incremental address counts down from zero: node 0 gets 0, node 1 gets 0xFFFF,
                // node 2 gets 0xFFFE.
                _schede.Nodi[sckt].Variabili.IncrementalAddress = startIncrAddress - sckt & 0xffff;

				// Memorizzo se è il primo nodo corretto della ring con dc abilitato
				_schede.Nodi[ sckt ].Variabili.ReferenceClock = Utili.IsFirstNodeWithDc( sckt , _schede.Nodi );

				//Memorizzo il previous port
				if( sckt > 0 )
					_schede.Nodi[sckt].Variabili.PreviousPort = _schede.Nodi[ sckt - 1 ].Variabili.PhysicalAddress;

				// Memorizzo su VarTwinCat l'offset del physical start address degli input
				_schede.Nodi[ sckt ].Variabili.BytePhysicalStartAddressInput = Beldevan.Utili.Converti.ConvStrToBytes( Utili.GetSmValue( sckt , _schede.Nodi , SyncManagerSettingsType.Inputs ).StartAddress , 2 , true );

                //Memorizzo su VarTwinCat l'offset del physical start address delle uscite
                _schede.Nodi[sckt].Variabili.BytePhysicalStartAddressOutput = Beldevan.Utili.Converti.ConvStrToBytes(Utili.GetSmValue(sckt, _schede.Nodi, SyncManagerSettingsType.Outputs).StartAddress, 2, true);
			}

			// Fase 0: Fine calcolo start address
			
			// Fase 1: Inizio calcolo logical address e start index
			int OutOrInp = 0;
			int Offset = 0;
			int LenghtBytes = 0;
			// Wago and drive nodes use separate logical address counters, with drives starting
			// 2048 bytes above the Wago base.
			int TotalLenghtIn = 16777216;			// Valore iniziale logical address degli input per wago
			int TotalLenghtOut = 16777216;			// Valore iniziale logical address delle uscite per wago
			int TotalLenghtInDrive = 16779264;		// Valore iniziale logical address degli input per drive
			int TotalLenghtOutDrive = 16779264;		// Valore iniziale logical address delle uscite per drive
			for( sckt = 0 ; sckt < _schede.Nodi.Count ; sckt++ )
			{
				// Fase 1.1: Aggiorna Dati generali
				if( sckt == 0 )
				{
					//Siamo alla prima iterazione
					if( OutOrInp == 0 )
					{
						//Siamo nella fase per calcolare i relativi bit degli ingressi
						LenghtBytes = 14;		//14 byte iniziali prima della  parte di processImage
						LenghtBytes += 2;		// DigitalInputs
						LenghtBytes += 16;		// WcState
						LenghtBytes += 20;		// InputToggle
						LenghtBytes += 20;		// InfoData
						LenghtBytes += 13;		// ColdConnected
						LenghtBytes += 10;		// SlaveAddr in init commands
						// The first-pass bit offset before the first Wago node is the sum of these
						// byte counts, 95 bytes, times 8, giving 760 bits. Changing any term
						// shifts StartIndexIn and StartIndexOut of every node.
						Offset = LenghtBytes * 8;	// Aggiungo la lunghezza del fill + fill 0
					}
					else
					{
						LenghtBytes = 2;		//2 byte sono già gestiti normalmente fra ingressi e uscite relativi alla parte di processImage
						LenghtBytes += 10;		// SlaveAddr in init commands
						// This adds to the Offset left by the Wago pass instead of resetting it.
						// Drive start indices therefore follow all Wago data plus (2 + 10) * 8 =
						// 96 more bits.
						Offset += LenghtBytes * 8;	// Aggiungo la lunghezza del fill + fill 0
                    }
	            }

				// Fase 1.2: Aggiorna dati relativi alla scheda
				if ( _schede.Nodi[ sckt ].Type == 0 && OutOrInp == 0 ) //Wago
				{
					// Start Index
					_schede.Nodi[ sckt ].Variabili.StartIndexIn = _schede.Nodi[ sckt ].Variabili.StartIndexOut = Offset;

					// Logical Address
					_schede.Nodi[ sckt ].Variabili.LogicalStartAddressInput = TotalLenghtIn;

					int DBits8Even = 0;
					int half;
					// Lenght Bytes (controllo la dimensione degli I)
					DBits8Even =
					DBits8Even += 4;													// Bit di stato rete
					DBits8Even += _schede.Nodi[ sckt ].Cfg8DiQty;								// DCDI definiti nella rete
					DBits8Even += _schede.Nodi[ sckt ].Cfg2AiQty * 4;							// DCAI definiti nella rete
					DBits8Even += _schede.Nodi[ sckt ].CfgEncQty * 8;							// DCCNT definiti nella rete
					// The data size is rounded up to an even number of bytes. For example, with 4
					// status bytes, 1 digital, 1 analog and 0 encoder modules the size is 4 + 1 +
					// 4 = 9, which becomes 10.
					Math.DivRem( DBits8Even , 2 , out half );
					if( half !=0 ) DBits8Even +=1;

					_schede.Nodi[ sckt ].Variabili.LenghtBytesInput = DBits8Even;

					// Logical Address
					_schede.Nodi[ sckt ].Variabili.LogicalStartAddressOutput = TotalLenghtOut;

					// Lenght Bytes (controll la dimensione degli O)
					DBits8Even =
					DBits8Even =0;
					DBits8Even += 4;													// Bit di stato rete
					DBits8Even += _schede.Nodi[ sckt ].Cfg8DoQty;								// DCDO definiti nella rete
					DBits8Even += _schede.Nodi[ sckt ].Cfg2AoQty * 4;							// DCAO definiti nella rete
					DBits8Even += _schede.Nodi[ sckt ].CfgEncQty * 8;							// DCCNT definiti nella rete

					Math.DivRem( DBits8Even , 2 , out half );
					if( half !=0 ) DBits8Even += 1;
					_schede.Nodi[sckt].Variabili.LenghtBytesOutput = DBits8Even;

					// Incremento l'indice della dimensione totale della rete
					int MaxLenght = Math.Max( _schede.Nodi[ sckt ].Variabili.LenghtBytesInput , _schede.Nodi[ sckt ].Variabili.LenghtBytesOutput );
					// Input and output logical addresses both advance by the larger of the two
					// sizes, so they stay in step for each Wago node.
					TotalLenghtIn += MaxLenght;
					TotalLenghtOut += MaxLenght;

					// Incremento il Totale dei Bit del suo offset in memoria (Start Index)
					Offset += Math.Max( _schede.Nodi[ sckt ].Variabili.LenghtBytesInput * 8 , _schede.Nodi[ sckt ].Variabili.LenghtBytesOutput * 8 );
				}
				else if ( _schede.Nodi[ sckt ].Type == 100 && OutOrInp == 1) //DDrive
				{
					// Start Index
					_schede.Nodi[sckt].Variabili.StartIndexIn = _schede.Nodi[ sckt ].Variabili.StartIndexOut = Offset;

					// Logical Address
					_schede.Nodi[sckt].Variabili.LogicalStartAddressInput = TotalLenghtInDrive;
					_schede.Nodi[sckt].Variabili.LogicalStartAddressOutput = TotalLenghtOutDrive;
					
					// Fix perchè derivo da file .Xml
					_schede.Nodi[ sckt ].Variabili.LenghtBytesInput =32;
					_schede.Nodi[ sckt ].Variabili.LenghtBytesOutput =14;

					// Incremento l'indice della dimensione totale della rete
					int MaxLenght = Math.Max( _schede.Nodi[sckt].Variabili.LenghtBytesInput , _schede.Nodi[sckt].Variabili.LenghtBytesOutput );
					TotalLenghtInDrive += MaxLenght;
					TotalLenghtOutDrive += MaxLenght;

					// Incremento il Totale dei Bit del suo offset in memoria (Start Index)
					Offset += Math.Max( _schede.Nodi[sckt].Variabili.LenghtBytesInput * 8 , _schede.Nodi[sckt].Variabili.LenghtBytesOutput * 8 );
				}

				// Fine del calcolo delle relative iterazioni in funzione di quante schede sono presenti nella rete
				if ( sckt + 1 == _schede.Nodi.Count && OutOrInp == 0 )
				{
					OutOrInp = 1;
					// Setting sckt to -1 lets the loop's increment restart it at 0 for a second
					// pass over the same nodes with OutOrInp = 1. The first pass lays out Wago
					// nodes only and the second lays out drives only.
					sckt = -1;
				}

			}	// Fase 1: Fine calcolo logical address e start index

			return true;
		}

		private void CreaStrutture( EtherCATConfig ecatConfig )
		{
			// Creo le strutture
			if( ecatConfig.Config == null )
				ecatConfig.Config = new EtherCATConfigConfig();
			if( ecatConfig.Config.ProcessImage == null )
				ecatConfig.Config.ProcessImage = new EtherCATConfigConfigProcessImage();
			if( ecatConfig.Config.Slave == null )
			{
				ecatConfig.Config.Slave = new EtherCATConfigConfigSlave[ _schede.Nodi.Count ];
				for( int i = 0 ; i < _schede.Nodi.Count ; i++ )
					ecatConfig.Config.Slave[ i ] = new EtherCATConfigConfigSlave();
			}
		}
		#endregion
	}
}
