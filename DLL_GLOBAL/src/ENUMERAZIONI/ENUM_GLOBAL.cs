using System;
using System.Windows.Forms;

namespace DLL_GLOBAL.ENUMERAZIONI
{
	/// <summary>
	/// Container for enums shared across the program. Most members are numbered implicitly, so
	/// inserting a member above another one shifts every later value.
	/// </summary>
	public class ENUM_GLOBAL
	{
		//TAB_ENUM_GLOBAL

		public enum CANOPEN_MASTER_STATUS
		{
			/// <summary>
			/// OFF is 0 and INITED is 1.
			/// </summary>
			OFF = 0,
			INITED,
		}

		//TAB_ENUM_GLOBAL

		public enum CANOPEN_NODE_STATUS {
			/// <summary>
			/// Values run from NODE_OFF = 0 to WAIT = 5 in declaration order. Adding a state
			/// anywhere but the end renumbers the states after it.
			/// </summary>
			NODE_OFF = 0,
			PRE_OP,
			OP,
			STOP,
			INIT,
			WAIT
		}


		//TAB_ENUM_GLOBAL

		public enum ETN_NODE_STATUS
		{
			/// <summary>
			/// NESSUNA_TRASMISSIONE is set to -1 explicitly, so it stays apart from OFF (0) and ON
			/// (1) even though it is declared last.
			/// </summary>
			OFF = 0,
			ON,
			NESSUNA_TRASMISSIONE = -1,
		}

		//TAB_ENUM_GLOBAL

		public enum INSERT_MODE
		{
			/// <summary>
			/// INS is 0 and MOD is 1.
			/// </summary>
			INS = 0,
			MOD,
			INSERISCI = INS,
			INSERT = INS,
			OVERSTRIKE = MOD,
			EDIT = MOD,
		}

		//TAB_ENUM_GLOBAL

		public enum PARAM_FIELD
		{
			/// <summary>
			/// VALUE is 0, UNITA_MISURA is 1 and RANGE is 2, in declaration order.
			/// </summary>
			VALUE = 0,
			UNITA_MISURA,
			RANGE,
		}

		//TAB_ENUM_GLOBAL

		public enum PROGRAM
		{
			/// <summary>
			/// PELLATRA is the only member, so any other value cast to this enum names no member.
			/// </summary>
			PELLATRA = 0,			
			BRATATRA = PELLATRA,
			MACH = PELLATRA,
			HIDDEN_SUPERVISOR = PELLATRA,
		}

		//TAB_ENUM_GLOBAL

		public enum SHAPES_SCANNER_MODE
		{
		
			/// <summary>
			/// SINGLE is 0, MULTIPLE is 1 and COMPOSED is 2.
			/// </summary>
			SINGLE = 0,
			MULTIPLE,
			COMPOSED,
			ORIENTATION = MULTIPLE,
			SCAN_EDGES = COMPOSED,
			FRONT_SURFACE = SINGLE,
		}

		//TAB_ENUM_GLOBAL

		public enum ZOOM_FORM
		{
			/// <summary>
			/// LAVORAZIONE is 0, SHAPES_SCANNER is 1 and OSCILLOSCOPIO is 2.
			/// </summary>
			LAVORAZIONE = 0,
			SHAPES_SCANNER,
			OSCILLOSCOPIO,
			TEST_UTENSILI = LAVORAZIONE,
			ZOOM_GRAPHIC_PROG = LAVORAZIONE,
			SHAPE_SCANNER = SHAPES_SCANNER,
			ZOOM_ON_SHEET = SHAPES_SCANNER,
			ZOOM_OSCILLO = OSCILLOSCOPIO,
			ZOOM_ON_LOG = OSCILLOSCOPIO,
			ZOOM_NONE = -1,
		}

		//TAB_ENUM_GLOBAL

		public enum MSG_INTERFACCIA
		{
			/// <summary>
			/// Ids start at 1000 and each unnumbered member is one more than the member above. For
			/// example, MSG_CONF_DEL_PRESS is 1001 and MSG_SOLO_NUM is 1002. Inserting a member
			/// inside this run renumbers every id after it, up to MSG_LAS_MISS_OPT.
			/// </summary>
			MSG_VUOTO = 1000,						//msg
			MSG_CONF_DEL_PRESS,						//msg x cancellare pressione caricata (ripristino archivi iniziali)
			MSG_SOLO_NUM,							//msg in caso venga inserito un cr in un campo numerico
			MSG_FUORI_LIM,							//msg fuori limiti per il dato inserito in un campo numerico
			MSG_FINE_ATTIVITA,						//msg di fine attività (seleziona lastra x tagliare)
			MSG_SALVA_OTT,							//msg salvataggio dati per aggiornamento ottimizzazione
			MSG_BACKUP_FINITO,						//msg fine backup
			MSG_RESTORE_FINITO,						//msg fine restore
			MSG_RESTART_MAC,						//msg restart macchina
			MSG_NO_DRIVER,							//msg driver analisi non valido
			MSG_IMPORT_OK,							//msg fine import archivi
			MSG_IMPORT_NO_OK,						//msg errore import archivi (archivi incompleti/archivi non amessi)
			MSG_SOSTIT_FILE,						//msg sostituisci file di lavorazione
			MSG_REMOVE_USB,							//msg rimuovi periferica usb dopo il backup
			MSG_LASTRA_TROPPO_GRANDE,				//msg lastra troppo grande
			MSG_DATO_MANCANTE,						//msg dati mancanti
			MSG_FINE_BACKUP,						//msg fine backup
			MSG_STAND_ALONE_MODE,					//msg selezione stand alone mode
			/// <summary>
			/// The eighteen MSG_PAINT_DLL_ERR members are consecutive, with _01 at 1018 and _18 at
			/// 1035. Keeping them together and in order keeps each suffix one step from its
			/// neighbour.
			/// </summary>
			MSG_PAINT_DLL_ERR_01,					//msg (01/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_02,					//msg (02/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_03,					//msg (03/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_04,					//msg (04/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_05,					//msg (05/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_06,					//msg (06/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_07,					//msg (07/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_08,					//msg (08/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_09,					//msg (09/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_10,					//msg (10/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_11,					//msg (11/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_12,					//msg (12/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_13,					//msg (13/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_14,					//msg (14/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_15,					//msg (15/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_16,					//msg (16/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_17,					//msg (17/18) per errori in una dll -> inviato il codice dell'errore
			MSG_PAINT_DLL_ERR_18,					//msg (18/18) per errori in una dll -> inviato il codice dell'errore
			MSG_ESISTE_FILE,						//msg (file esiste già in directory di destinazione)
			MSG_DELETE_FILE_OPTY,					//msg (delete file relativo ad un'ottimizzazione eliminata)
			MSG_IMPULSI,							//msg impulsi
			MSG_GRADI,								//msg gradi
			MSG_FILE_MANCANTE,						//msg file mancante
			MSG_SAVE_DATA,							//msg salvare file?
			MSG_IMMEDIATO,							//msg immediato
			MSG_PROGRAMMATO,						//msg programmato senza salvataggio
			MSG_PROGR_REMOTO,						//msg programmazione remota
			MSG_GWSHAPE_PARAMETRO,					//msg parametro
			MSG_GWSHAPE_VALORE,						//msg valore
			MSG_USER_DEFINED,						//msg user defined
			MSG_GLASS_SAFETY_MODIF,					//msg e' stata modificata la Glass Safety
			MSG_GLASS_SAFE_MOD_LOG,					//msg e' stata modificata la Glass Safety (dati di log)
			MSG_PRESSIONE_ESISTENTE,				//msg il codice e' gia presente
			MSG_SHAPE_TOO_BIG,						//msg il pezzo della modellina e' troppo grande
			MSG_ERRORE_MODIF_PARAM,					//msg errore nella modifica dei parametri
			MSG_AGGIUNGI_DATI_DB,					//msg e' stato aggiunto un numero x di dati al db
			MSG_PRESSIONE_NON_TROVATA,				//msg il codice non esiste e verrà caricata la pressione statica
			MSG_STATISTICHE_MANCANTI,				//msg mancano alcuni dati per le statistiche di lavorazione
			MSG_NO_IN_MODO_PROG,					//msg ottimizzazione non eseguita in quanto non è in modo prog
			MSG_NO_OPT_SELECTED,					//msg non è stata selezionata alcuna ottimizzazione
			MSG_BLANKS_INSERTED,					//msg incongruenza di dati tra assegnamento sfridi e lastre geometriche
			MSG_UNISCI_SFRIDI,						//msg avvertimento uscita senza salvataggio sfridi (eventuali modifiche verrano perse)
			MSG_LETTURA_SPESSORE,					//msg attendere lettura spessore
			MSG_CANCELLA_SAGOMA,					//msg cancella sagoma dal tavolo X??
			MSG_NO_DB_CONNECTION,					//msg NO DB CONNECTION
			MSG_NO_SMART_KEY,						//msg NO Smart Key
			MSG_MACCHINA_IN_CICLO,					//msg MACCHINA IN CICLO AUTOMATICO
			MSG_MACCHINA_NON_PRONTA,				//msg MACCHINA NON PRONTA
			MSG_SELEZ_FILE,                         //msg Spuntare i file da cancellare
			MSG_SOVRASCRIVE_CFG,                    //msg Sovrascrivi file di configurazione importato?
			MSG_TIPO_MOLA_EASY,						//msg Il tipo mola selezionato non è compatibile con la macchina selezionata. Ripristino dei valori di default.
			MSG_TIPO_MOLA_LMT,						//msg Il tipo mola selezionato non è abilitabile con la macchina selezionata. Ripristino dei valori di default.
			MSG_INSERIRE_PWD,						//msg inserire la password per poter effettuare le stampe
			MSG_PWD_ERRATA,							//msg la password non è corretta non è possibile effettuare le stampe
			MSG_PLASTICO,							//msg non possibile tagliare plastico
			MSG_SCELTA_LASTRA_OPTI,					//msg scegliere una lastra su cui effettuare l'ottimizzazione
			MSG_SCELTA_ORDINE_OPTI,					//msg scegliere almeno un ordine sulla lastra scelta
			MSG_ULTIMO_VETRO,						//msg non è possibile tagliare tutti gli ordini relativi all'ultimo vetro sullo stesso griglione
			MSG_FILE_SALVATO,						//msg file con backup salvato
			MSG_CICLO_SIM_ELN,						//msg ciclo verticale con presenza di percorsi anomali
			MSG_CICLO_SIMULATO,						//msg finita simulazione di taglio
			MSG_CICLO_TAGLIO,						//msg finito il ciclo di taglio -> c'è una lastra ancora da tagliare
			MSG_CANCELLA_VOCE,						//msg cancellazione voce modifica parametri (delete record using where query_criteria)					  
			MSG_SPESSORE,							//msg spessore
			MSG_SQUADRATURA_X,						//msg squadratura x
			MSG_SQUADRATURA_Y,						//msg squadratura y					
			MSG_NO_SMART_KEY_PRITENO,				//msg NO Smart Key -> inifeasible solution found
			MSG_ATTENDERE_PREGO,					//msg attendere prego
			MSG_MAN_COM_01,							//msg tavolo non porta
			MSG_TAR_DIAG_01,						//msg difetti taglio sul lato anteriore
			MSG_TAR_DIAG_02,						//msg difetti taglio sul lato destro
			MSG_TAR_DIAG_03,						//msg difetti taglio sul lato posteriore
			MSG_TAR_DIAG_04,						//msg difetti taglio sul lato sinistro
			MSG_TAR_DIAG_05,						//msg i difetti si sono amplificati
			MSG_PROG_INFO_01,						//msg fare click sul numero di giri del mandrino inferiore per selezionare il lato posteriore
			MSG_PROG_INFO_02,						//msg fare click sul numero di giri del mandrino superiore per selezionare il lato anteriore
			MSG_PROG_INFO_03,						//msg fare click sulle caselle degli impulsi per selezionare i lati destro e sinistro
			MSG_CONFIG_PRESS_01,					//msg Continuare? Tutte le modifiche andranno perse.
			MSG_EDITOR_01,							//msg DIM X
			MSG_GWSHAPE_01,							//msg file non trovato
			MSG_EXPORT_ENDED,						//msg fine export archivi
			MSG_IMPORT_ENDED,						//msg fine import archivi
			MSG_CFG_MANAG_O1,						//msg Il file non sara' trasferito ma modificato di stato!
			MSG_CFG_MANAG_O2,						//msg di Configurazione?
			MSG_CFG_MANAG_O3,						//msg DI COMMESSA
			MSG_CFG_MANAG_O4,						//msg I dati sovrascritti saranno persi!
			MSG_CFG_MANAG_O5,						//msg Controllare il file di input!
			MSG_IMP_CFG_O1,							//msg Avviare la Configurazione per renderlo ATTIVO?
			MSG_IMP_CFG_O2,							//msg Confermare? I dati importati saranno perduti!
			MSG_INSERT_O1,							//msg Inserimento ordine
			MSG_NEW_ORDER,							//msg Nuovo ordine
			MSG_NEW_STOCK,							//msg Nuova lastra
			MSG_INS_X_PRIM,							//msg DIM.X prim.<= DIM.X lastra
			MSG_INS_Y_PRIM,							//msg DIM.Y prim.<= DIM.Y lastra
			MSG_NO_IN_MODO_SPEC,					//msg Non si è in Modo Speciale
			MSG_SPEC_QUOTA,							//msg Sono in corso Lavorazioni in Quota Speciale
			MSG_MODO_NORM,							//msg Non posso effettuare il passaggio in Modo Speciale.\n Il Modo Normale non disponibile
			MSG_MODO_SPEC,							//msg Conferma il passaggio in Modo Speciale?
			MSG_TARATURA_MOLA,						//msg E' in corso la taratura diagnostica\anche della MOLA.\nDesideri proseguire?
			MSG_OTTIMIZ_ESISTENTE,					//msg C'è un'ottimizzazione in corso!
			MSG_PROSEGUIRE,							//msg Proseguire ugualmente?
			MSG_ALGORITMO_NON_DISP,					//msg Algoritmi non disponibili
			MSG_CORREZ_DIAG, 						//msg E' in corso Correzione Diagnostica. Non è possibile iniziare la lavorazione di un nuovo ordine.
			MSG_OPT_ERRATA,							//msg La modalità di ottimizzazione selezionata è errata. Controllare!
			MSG_FILE_NAME_RESERVED,					//msg Questo nome di file è riservato alla macchina. \nCambiare il nome del file!
			MSG_SERIAL_COM_ERROR,					//msg Problema di comunicazione nella lettura degli Encoders Panas
			MSG_SPECUL_NON_POSSIBILE,				//msg lavorazione in specularità non possibile
			MSG_SQUADR_MECC_NON_POSS,				//msg la squadratura meccanica non è abilitata per questo segmento orario
			MSG_FINE_CICLO_PROGRAMM,				//msg fine programmazione macchina per ordine corrente. Nuovo ordine
			MSG_GWSHAPE_02,							//msg file del comando vuoto
			MSG_WORKS_MODE_ERRATO,					//msg modalità di taglio errata. Lavorazione in pieno non effettuabile in modo sfrido (inventario)
			MSG_MAX_NUM_ORDERS,						//msg raggiunto il numero massimo di ordini caricabili da usb
			MSG_INITIALIZING_PHASE,					//msg fase di azzeramento macchna in corso. Inserire telaio e premere avvio lavorazione
			MSG_OPT_POS,                            //msg pos.sagoma:
			MSG_OPT_DIMX,                           //msg Dim.X:
			MSG_OPT_DIMY,                           //msg Dim.Y:
			MSG_OPT_QTY,                            //msg Q.tà:
			MSG_OPT_ROTATION,                       //msg rotaz.
			MSG_OPT_ID,                             //msg ID
			MSG_OPT_SHAPE_NAME,                     //msg Nome Sagoma
			MSG_OPT_DESCR,                          //msg Descrizione
			MSG_OPT_CUSTOMER,                       //msg Cliente
			MSG_OPT_ORDER,                          //msg Ordine
			MSG_OPT_RACK,                           //msg Rack
			MSG_OPT_NUM_ALG,                        //msg Num. Alg.:
			MSG_OPT_TIME,                           //msg Tempo:
			MSG_OPT_AREA,                           //msg Area:
			MSG_OPT_FILE,                           //msg File:
			MSG_OPT_SCARTO_PERC,                    //msg Scarto perc.:
			MSG_OPT_SCARTO,                         //msg Scarto:
			MSG_OPT_LASTRE_1,						//msg 1 lastra
			MSG_OPT_DATI_VOLUMI,					//msg ATTENZIONE!!! Ordine a volume Linea avanzata. Lastra non caricata correttamente.
			MSG_OPT_DATI_VOLUMI_2,					//msg ATTENZIONE!!! Ordine a volume Linea avanzata. Lastra caricata parzialmente. Togliere lastra, verificarne l'utilizzo, continuare con lastra caricata o disabilitare l'ordine?
			MSG_WAITING_CARD_OK,					//msg attendere invio dati cnc
			MSG_INS_SAGOMA,							//msg INSERIRE SAGOMA
			MSG_VIS_SAGOMA,							//msg a Visualizzazione - Modelli - Molazza - Bordi
			MSG_SAGOMA_TRIMMATA,					//msg La sagoma è stata trimmata
			MSG_PULSANTE_IMPORT,					//msg Toccare il pulsante per continuare l'import.
			MSG_AUTO_OFF_PC,						//msg il pc verrà spento tra " & auto_off_pc_time.ToString().Trim() & " minuti" & "\n" & "Stare in ascolto di eventuali RUMORI ANOMALI in queste fasi -> reset azionamenti e controllo fine corsa fuori zona" & "\n" & "Eventuale blocco anche delle scocche -> premere RESET oltre le 2 sec e poi sempre RESET per riportare le scocche nella configurazione di taglio corrente
			MSG_PROG_NOME_OPT,						//msg Nome ottimizzazione:
			MSG_PROG_NUM_BLOCCHI,					//msg Numero blocchi:
			MSG_PROG_NUM_SAGOME,					//msg Numero sagome:
			MSG_PROG_DIM_X_LASTRA,					//msg Dimensione X lastra:
			MSG_PROG_DIM_Y_LASTRA,					//msg Dimensione Y lastra:
			MSG_PROG_NUM_SFRIDI,					//msg Numero sfridi:
			MSG_MAX_NUM_SHEETS,						//msg E'stato raggiunto il numero massimo di lastre per singola ottimizzazione! Continuare ugualmente?
			MSG_RIPETERE_TARAT_SPESS,				//msg Fare taratura finchè spessore e conicità non rientrano nelle tolleranze?
			MSG_SELEZIONA,							//msg Selezionare il file da caricare.
			MSG_COCP_LINEA,							//msg Lavorazione su linea COCP.
			MSG_COCP_DATI_LINEA,					//msg Verificare i dati della linea collegata.
			MSG_COCP_CICLO_84DEG,					//msg Attivare la modalità acquisizione ciclo 84/86 se operativa con cicli specifici
			MSG_COCP_DA_CARICARE,					//msg File da caricare.
			MSG_COCP_CARICATI,						//msg Si sono caricati i file.
			MSG_COCP_SEQUENZA,						//msg Sequenza file non corretta.
			MSG_COCP_LUNGHEZZA,						//msg La lunghezza Y della lastra eccede il limite di taglio.
			MSG_COCP_LARGHEZZA,						//msg La larghezza X della lastra eccede il limite di taglio.
			MSG_COCP_LASTRA,						//msg Accertarsi che la lastra sia correttamente posizionata sui sensori di misura di linea.
			MSG_COCP_NUMERO,						//msg Errore di validazione del codice file. controllare la corretta impostazione del
			MSG_FULL_BKUP_SU_USB,					//msg Durante il backup immagini verranno visualizzate in modo fugace
			MSG_FULL_BKUP_SU_USB_OK,				//msg Esecuzione Backup archivi terminata - Copia da USB HD1
			MSG_STATIST_PARAM,						//msg Parametri per il calcolo statistiche
			MSG_STATIST_PARZIALE,					//msg Statistica lavorazione
			MSG_STATIST_TOTALE,						//msg Statistica lavorazione total machine
			MSG_PLC_WRONG_SHEET_DIM,				//msg Dimensione lastra errate; non sono specifiche macchina
			MSG_PLC_WRONG_CUT_DATA,					//msg Dimensioni tagli errate; non congruenti con dim lastra
			MSG_FOLDER_TO_BE_SHARED,				//msg Aprire la cartella indicata dal percorso a dx per poter eseguire
			MSG_COPY_OPTIM_ITEM,					//msg Copiare \"Item\"
			MSG_POPUP_BELDEVAN_01,					//msg cliccare qui per visualizzare il menu visualazion
			MSG_POPUP_BELDEVAN_02,					//msg cliccare qui per visualizzare la Finestra taratura spessore spessore non
			MSG_POPUP_BELDEVAN_03,					//msg cliccare qui per visualizzare la Finestra taratura spessore costante spessore
			MSG_POPUP_BELDEVAN_04,					//msg cliccare qui per visualizzare la Finestra taratura laterale spessore non
			MSG_POPUP_BELDEVAN_05,					//msg cliccare qui per visualizzare la Finestra scrittura comandi manuali
			MSG_POPUP_BELDEVAN_06,					//msg cliccare qui per visualizzare il box di inserimento modifica file di
			MSG_POPUP_BELDEVAN_07,					//msg cliccare qui per visualizzare il box di inserimento di modifica della
			MSG_POPUP_BELDEVAN_08,					//msg cliccare qui per visualizzare la finestra di elenco degli errori -
			MSG_POPUP_BELDEVAN_09,					//msg cliccare qui per visualizzare la finestra dei dati statistici -
			MSG_POPUP_BELDEVAN_10,					//msg cliccare qui per disabilitare la lavorazione in sfrido (campo di
			/// <summary>
			/// MSG_POPUP_BELDEVAN_11 still takes an id, 1195, like every other member of the run.
			/// </summary>
			MSG_POPUP_BELDEVAN_11,
			MSG_MANOP_BORDI,						//msg Eseguo un anello completo in taglio manuale attorno al bordo
			MSG_GIAC_AGG_PRITENO,					//msg Giacenza aggiuntiva aggiunta alla priteno: necessario ottimizzare tramite Priteno7
			MSG_GIAC_NON_AGG_PRITENO,				//msg Giacenza impossibile da aggiungere alla priteno: Inesistente oppure l'area utile e'inferiore a 0.15m2
			/// <summary>
			/// Last member of the run that starts at 1000, with id 1199. A new interface message
			/// added here gets 1200. The run must stay below 2000: C# accepts duplicate enum
			/// values, so an id that reached 2000 would equal MSG_LAS_MISS_OPT without any error.
			/// </summary>
			MSG_NO_OTTIMIZ_VETRO_VEN,				//msg Non è possibile ottimizzare lastre vergini e sfridi contemporaneamente.
			/// <summary>
			/// The optimizer check ids restart at 2000 whatever the run above holds. This block
			/// runs from 2000 up to MSG_OPER_ERR_OPT at 2012.
			/// </summary>
			MSG_LAS_MISS_OPT = 2000,				//msg lastre mancanti x calcolo ottimizzazioni
			MSG_PZ_MISS_OPT,						//msg pezzi mancanti x calcolo ottimizzazioni
			MSG_CHECK_OPT_TWO_SHAPES_OPT,			//msg lastre mancanti x calcolo ottimizzazioni
			MSG_CHK_ZEROPIECES_OPT,					//msg pezzi mancanti x calcolo ottimizzazioni
			MSG_CHK_PIECES_SMALLER_MINDISTACCO_OPT, //msg ci sono sfridi più piccoli dell'unità minima di distacco configurata
			MSG_CHECK_OPT_BIG_DIM_OPT,				//msg pezzi troppo grandi x calcolo ottimizzazioni
			MSG_CHECK_OPT_BIG_AREA_OPT,				//msg pezzi con area troppo elevata x calcolo ottimizzazioni
			MSG_CHECK_OPT_SMALL_DIM_OPT,			//msg pezzi troppo piccoli x calcolo ottimizzazioni
			MSG_NO_SET_OPT,							//msg set ottimizzazioni non valido
			MSG_ERROR_OPT,							//msg raggiunto il numero massimo di errori
			MSG_WARNING_OPT,						//msg informazione inviata dal modulo di ottimizzazione
			MSG_INPUT_ERR_OPT,						//msg errore di input
			/// <summary>
			/// 2012 is the last id of this block. Ids 2013 to 2099 are free before
			/// MSG_SAGOMA_VUOTA_OPT.
			/// </summary>
			MSG_OPER_ERR_OPT,						//msg errore di esecuzione
			/// <summary>
			/// Pinned to 2100, so the block above can grow without moving it.
			/// MSG_TRIM_IMPOSSIBILE_OPT follows as 2101.
			/// </summary>
			MSG_SAGOMA_VUOTA_OPT = 2100,			//msg pressione priva di punti geometrici da passare a dll ottimizzatore
			MSG_TRIM_IMPOSSIBILE_OPT,				//msg sagoma da trimmare si lega agli sfridi in corrispondenza dello stivale
		}

		//TAB_ENUM_GLOBAL

		/// <summary>
		/// Bits of the dongle mask handed to Global by the host.
		/// </summary>
		public enum SMART_CHECK_MASK_VALUES
		{
			ON_LINE = 0x01,
			TORRE_VETRO_DEMO = 0x02,
			COMPLETE_PRITENO_CLIENT = 0x04,
			OPTY_WAY_LABEL = 0x08,
			OPTY_WAY_PLANNER = 0x10,
			OPTY_WAY_WORKBENCH = 0x20,
			GESTIONE_MOLA = 0x40,
			FUNZIONE_MULTI_MISURA = 0x80,
			FUNZIONE_UPGRADE = 0x100,
		}

		/// <summary>
		/// PAR_NOT_FOUND is what UTILITY.GetValueFromHashParameter returns for a missing key.
		/// </summary>
		public enum NR_DIGITS_TO_CONTROL
		{
			PAR_NOT_FOUND = -1,
		}

		/// <summary>
		/// Bits of "Accessori" (tables other than UNIF).
		/// </summary>
		public enum OPTIONAL_MASK
		{
			TEST_A_DUE_ANCHES = 0x04,
			TEST_A_DUE_TESTINE = 0x08,
			LAST_MOLA = 0x200,
		}

		/// <summary>
		/// Bits of "Optional2009" on UNIF tables; ZERO_OPPOSITIO is the value 8.
		/// </summary>
		public enum OPTIONAL_MASK_UNIF
		{
			ZERO_OPPOSITIO = 0x08,
			LAST_MOLA = 0x10,
		}

		/// <summary>
		/// "hostCom" values: 4 is the host port 1, the test table.
		/// </summary>
		public enum TIPOMACCHINA
		{
			TEST_TABLE = 4,
		}

		/// <summary>
		/// "GestCarScar": 1 program, 2 PLC, 4 dual line (VSX).
		/// </summary>
		public enum ENUM_INTERFACE_TYPE
		{
			PARAM_DL = 4,
		}

		public enum TIPOTRONC_MAX
		{
			CLASSIC_3600_PLC = 1,
		}

		/// <summary>
		/// Oscilloscope channels: the size of WinRtxOscilloItemsT.TagIO.
		/// </summary>
		public enum APLOT_MAX
		{
			MAXCHAN = 150,
		}

		public enum PLCSTATO_CINGHIE
		{
			STOPPED = 1,
		}

		public enum STATO_SISTEMA_TAGLIO
		{
			IN_GIRO = 1,
		}

		/// <summary>
		/// n_OptBlock after a load whose cuts were read but whose extended info was not.
		/// </summary>
		public enum CARICA_STRUTTURA_RET_VAL
		{
			NB_ERROR = -10,
		}

		/// <summary>
		/// DrawSheet's cut-data error codes: err_CheckDati 3 to 18, and 1 (no cut) and 2 (row outside the
		/// list) from InsertTaglio/ModifyTaglio; code n is shown with message 1017 + n. The names
		/// gestErroriPaintDll switches on stand on the same codes, in order.
		/// </summary>
		public enum GESTIONE_ERRORI_PAINDLL
		{
			ERR_NO_TAGLIO = 1,
			ERR_BADINDEX,
			ERR_BADIDENT,
			ERR_ATTESO_DIAGONALE,
			ERR_SALTATO_LIVELLO,
			ERR_MANCA_PRIMITIVO,
			ERR_IDENT_NON_MOLTIPLICABILE,
			ERR_BADQUOTA,
			ERR_SMALLQUOTA,
			ERR_BIGQUOTA,
			ERR_TAGLIO_ESCE,
			ERR_MOLT_NULLO,
			ERR_BIG_DIAG,
			ERR_NOME_SAG_SCONOSCIUTO,
			ERR_SAGOMA_INESTENTE,
			ERR_SAGOMA_OLTRE_PRIM,
			ERR_SHAPE_OUT_SHEET,
			ERR_LATO_DOPPIO_SPESS,
			ERRORDOPPIOCODICE = ERR_NO_TAGLIO,
			ERRORRIGRUPPAMENTO = ERR_BADINDEX,
			ERRORESAGOMAPIUGRHU = ERR_BADIDENT,
			ERRORELIMITEPRESSIONI = ERR_ATTESO_DIAGONALE,
			ERROREPRESSWATERJET = ERR_SALTATO_LIVELLO,
			ERRORETESTINAEQUA = ERR_MANCA_PRIMITIVO,
			ERROREPASSEGGIOMIN = ERR_IDENT_NON_MOLTIPLICABILE,
			ERROREGIREVELOCE = ERR_BADQUOTA,
			ERRORELOAMINE = ERR_SMALLQUOTA,
			ERROREVELMAXLAMINE = ERR_BIGQUOTA,
			ERROREFIRST_4CORNERS = ERR_TAGLIO_ESCE,
			ERRORELAST_4CORNERS = ERR_MOLT_NULLO,
			ERRORELIMITED_L_HNB = ERR_BIG_DIAG,
			ERRORESAGOMAIN4CORNER = ERR_NOME_SAG_SCONOSCIUTO,
			ERRORE_MOLA_NON_SAGOMABILE = ERR_SAGOMA_INESTENTE,
			ERRORE_SAGOMABILE_NO_TEST_CODE = ERR_SAGOMA_OLTRE_PRIM,
			ERRORE_NO_PROGETTO_MOLA = ERR_SHAPE_OUT_SHEET,
			ERRORE_T_INF3_SAG = ERR_LATO_DOPPIO_SPESS,
		}

		/// <summary>
		/// The service passwords that RichiediPassword accepts (README).
		/// </summary>
		public enum PERMISSION_LEVEL
		{
			PERMISSION_SERVICE = 2009,
			PERMISSION_CHIAVE_MOLA = 7102,
		}

		public enum TIPO_FUNZIONE
		{
			SHAPE_CORRECTION = 1,
			SHAPE_SCANNER = 2,
			SCAN_CAD = 3,
		}

		/// <summary>
		/// The member name is the MESSAGES language code.
		/// </summary>
		public enum LANGUAGE_MSG_DEFAULT
		{
			ENG = 0,
		}

		/// <summary>
		/// Thickness offset points: the size of RtxWinRtxThickPointsT.ThickPoint.
		/// </summary>
		public enum MACHDIM_SHAPES_SCANNER
		{
			MAX_PT_SHAPE = DLL_RTXManager.Structures.MAX_FINE_THICK_POINTS,
		}

		public enum SHAPESCANNER_ESEGUI_RIP
		{
			OK_OPERATION = 0,
			FILE_NOT_FOUND = 1,
			MACH_MIS_EXCEEDED = 2,
		}

		/// <summary>
		/// "PLCGIconfig" values.
		/// </summary>
		public enum TIPI_ORDINI_PEZZI_ERRATI
		{
			CLASSICA = 0,
		}

		// Flag groups ANDed with Int32 words and passed as Int32: constants, not enums.

		/// <summary>
		/// Bits of "Accessori".
		/// </summary>
		public static class ACC_ENUM
		{
			public const int MOLATURA = 0x0001;
			public const int SCANNER = 0x0040;
			public const int CINGHIE = 0x1000;
			public const int PRESSURIZZAZIONE_OLIO = 0x2000;
		}

		/// <summary>
		/// Bits of "Optional2009".
		/// </summary>
		public static class OPTIONAL2009_ENUM
		{
			public const int LAMA2 = 0x0400;
			public const int LEFT_RIGHT = 0x0800;
		}

		/// <summary>
		/// Functions checked by FunzAbilitata beside TIPO_FUNZIONE.
		/// </summary>
		public static class EE_ENAB
		{
			public const int SHAPERACCOGLITORE = 4;
		}

		/// <summary>
		/// varIndex of WinRtxVarChange for the manual axis commands.
		/// </summary>
		public static class COMMAND_AXIS_VAR_CHANGE_I
		{
			public const int TOOL_CHANGE_ANGLE = 1;
			public const int WHEEL_CHANGE_ANGLE = 2;
			public const int PURGE_PRESSURE = 3;
			public const int DELTA_MEASURE = 4;
		}

		/// <summary>
		/// Bits of "ScanMode".
		/// </summary>
		public static class SHAPES_SCANNER_ACQUISITION_MODE
		{
			public const int BITMAP_FROM_FILE = 0x01;
		}
	}
}
