namespace PELLATRA.Properties {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PELLATRA.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite con questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap AlphaDistaIcon63 {
            get {
                object obj = ResourceManager.GetObject("AlphaDistaIcon63", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap altezLastra {
            get {
                object obj = ResourceManager.GetObject("altezLastra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap altezLastra1 {
            get {
                object obj = ResourceManager.GetObject("altezLastra1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Arrow_Up {
            get {
                object obj = ResourceManager.GetObject("Arrow_Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AxisMove_OFF {
            get {
                object obj = ResourceManager.GetObject("AxisMove_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AxisMove_ON {
            get {
                object obj = ResourceManager.GetObject("AxisMove_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BackUpDB_OFF {
            get {
                object obj = ResourceManager.GetObject("BackUpDB_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BordiProtezione_OFF {
            get {
                object obj = ResourceManager.GetObject("BordiProtezione_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BordiProtezione_ON {
            get {
                object obj = ResourceManager.GetObject("BordiProtezione_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bordo {
            get {
                object obj = ResourceManager.GetObject("Bordo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BRAZ0001 {
            get {
                object obj = ResourceManager.GetObject("BRAZ0001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BridgeAlign_OFF {
            get {
                object obj = ResourceManager.GetObject("BridgeAlign_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BridgeAlign_ON {
            get {
                object obj = ResourceManager.GetObject("BridgeAlign_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BULG0001 {
            get {
                object obj = ResourceManager.GetObject("BULG0001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CambioMola_OFF {
            get {
                object obj = ResourceManager.GetObject("CambioMola_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CambioMola_ON {
            get {
                object obj = ResourceManager.GetObject("CambioMola_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CambioUtensile_OFF {
            get {
                object obj = ResourceManager.GetObject("CambioUtensile_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CambioUtensile_ON {
            get {
                object obj = ResourceManager.GetObject("CambioUtensile_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CANA0001 {
            get {
                object obj = ResourceManager.GetObject("CANA0001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CanOpenCards_OFF {
            get {
                object obj = ResourceManager.GetObject("CanOpenCards_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckDimension_OFF {
            get {
                object obj = ResourceManager.GetObject("CheckDimension_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckDimension_ON {
            get {
                object obj = ResourceManager.GetObject("CheckDimension_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cina {
            get {
                object obj = ResourceManager.GetObject("Cina", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Clock_w {
            get {
                object obj = ResourceManager.GetObject("Clock_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap config {
            get {
                object obj = ResourceManager.GetObject("config", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ConfigRampa {
            get {
                object obj = ResourceManager.GetObject("ConfigRampa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Configuration {
            get {
                object obj = ResourceManager.GetObject("Configuration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CorrezioneDiagonali_1Quad {
            get {
                object obj = ResourceManager.GetObject("CorrezioneDiagonali_1Quad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CorrezioneDiagonali_2Quad {
            get {
                object obj = ResourceManager.GetObject("CorrezioneDiagonali_2Quad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Croazia {
            get {
                object obj = ResourceManager.GetObject("Croazia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cut {
            get {
                object obj = ResourceManager.GetObject("Cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Danimarca {
            get {
                object obj = ResourceManager.GetObject("Danimarca", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DatiAsse_OFF {
            get {
                object obj = ResourceManager.GetObject("DatiAsse_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DatiAsse_ON {
            get {
                object obj = ResourceManager.GetObject("DatiAsse_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap dimLastra {
            get {
                object obj = ResourceManager.GetObject("dimLastra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Downloads_Folder {
            get {
                object obj = ResourceManager.GetObject("Downloads_Folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Downloads_Folder_OPACO {
            get {
                object obj = ResourceManager.GetObject("Downloads_Folder_OPACO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EasyDeletion {
            get {
                object obj = ResourceManager.GetObject("EasyDeletion", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Encoder_OFF {
            get {
                object obj = ResourceManager.GetObject("Encoder_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Esporta {
            get {
                object obj = ResourceManager.GetObject("Esporta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Exit_32x32 {
            get {
                object obj = ResourceManager.GetObject("Exit_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FileOpen_OFF {
            get {
                object obj = ResourceManager.GetObject("FileOpen_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FileOpen_ON {
            get {
                object obj = ResourceManager.GetObject("FileOpen_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FileSave_OFF {
            get {
                object obj = ResourceManager.GetObject("FileSave_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FileSave_ON {
            get {
                object obj = ResourceManager.GetObject("FileSave_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Finlandia {
            get {
                object obj = ResourceManager.GetObject("Finlandia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Francia {
            get {
                object obj = ResourceManager.GetObject("Francia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Germania {
            get {
                object obj = ResourceManager.GetObject("Germania", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Giappone {
            get {
                object obj = ResourceManager.GetObject("Giappone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Good {
            get {
                object obj = ResourceManager.GetObject("Good", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Grecia {
            get {
                object obj = ResourceManager.GetObject("Grecia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Importa {
            get {
                object obj = ResourceManager.GetObject("Importa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ImportaFile {
            get {
                object obj = ResourceManager.GetObject("ImportaFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Importarid {
            get {
                object obj = ResourceManager.GetObject("Importarid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Inglese {
            get {
                object obj = ResourceManager.GetObject("Inglese", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap InOutAnalogici_OFF {
            get {
                object obj = ResourceManager.GetObject("InOutAnalogici_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap InOutDigitali_OFF {
            get {
                object obj = ResourceManager.GetObject("InOutDigitali_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Italia {
            get {
                object obj = ResourceManager.GetObject("Italia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LetturaSpessore_OFF {
            get {
                object obj = ResourceManager.GetObject("LetturaSpessore_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LetturaSpessore_ON {
            get {
                object obj = ResourceManager.GetObject("LetturaSpessore_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LMT {
            get {
                object obj = ResourceManager.GetObject("LMT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Location {
            get {
                object obj = ResourceManager.GetObject("Location", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LubrAbilitata_OFF {
            get {
                object obj = ResourceManager.GetObject("LubrAbilitata_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LubrAbilitata_ON {
            get {
                object obj = ResourceManager.GetObject("LubrAbilitata_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lungLastra {
            get {
                object obj = ResourceManager.GetObject("lungLastra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MasterCanOpen_OFF {
            get {
                object obj = ResourceManager.GetObject("MasterCanOpen_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MasterCanOpen_ON {
            get {
                object obj = ResourceManager.GetObject("MasterCanOpen_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraDiag_OFF {
            get {
                object obj = ResourceManager.GetObject("MisuraDiag_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraDiag_ON {
            get {
                object obj = ResourceManager.GetObject("MisuraDiag_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraDiag2_OFF {
            get {
                object obj = ResourceManager.GetObject("MisuraDiag2_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraDiag2_ON {
            get {
                object obj = ResourceManager.GetObject("MisuraDiag2_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraLastra_OFF {
            get {
                object obj = ResourceManager.GetObject("MisuraLastra_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraLastra_ON {
            get {
                object obj = ResourceManager.GetObject("MisuraLastra_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraMola_OFF {
            get {
                object obj = ResourceManager.GetObject("MisuraMola_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraMola_ON {
            get {
                object obj = ResourceManager.GetObject("MisuraMola_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraX_OFF {
            get {
                object obj = ResourceManager.GetObject("MisuraX_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraX_ON {
            get {
                object obj = ResourceManager.GetObject("MisuraX_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraX2_OFF {
            get {
                object obj = ResourceManager.GetObject("MisuraX2_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraX2_ON {
            get {
                object obj = ResourceManager.GetObject("MisuraX2_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraY_OFF {
            get {
                object obj = ResourceManager.GetObject("MisuraY_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraY_ON {
            get {
                object obj = ResourceManager.GetObject("MisuraY_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraY2_OFF {
            get {
                object obj = ResourceManager.GetObject("MisuraY2_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MisuraY2_ON {
            get {
                object obj = ResourceManager.GetObject("MisuraY2_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MoveFirst {
            get {
                object obj = ResourceManager.GetObject("MoveFirst", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MoveLast {
            get {
                object obj = ResourceManager.GetObject("MoveLast", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Network_Folder {
            get {
                object obj = ResourceManager.GetObject("Network_Folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NextTrace_OFF {
            get {
                object obj = ResourceManager.GetObject("NextTrace_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NextTrace_ON {
            get {
                object obj = ResourceManager.GetObject("NextTrace_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NodeStatus_OFF {
            get {
                object obj = ResourceManager.GetObject("NodeStatus_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NodeStatus_ON {
            get {
                object obj = ResourceManager.GetObject("NodeStatus_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Norvegia {
            get {
                object obj = ResourceManager.GetObject("Norvegia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OilPurge_OFF {
            get {
                object obj = ResourceManager.GetObject("OilPurge_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OilPurge_ON {
            get {
                object obj = ResourceManager.GetObject("OilPurge_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Olanda {
            get {
                object obj = ResourceManager.GetObject("Olanda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Paths {
            get {
                object obj = ResourceManager.GetObject("Paths", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Plc_Exit {
            get {
                object obj = ResourceManager.GetObject("Plc_Exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Plc_Open {
            get {
                object obj = ResourceManager.GetObject("Plc_Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Plc_Save {
            get {
                object obj = ResourceManager.GetObject("Plc_Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Plc_Start {
            get {
                object obj = ResourceManager.GetObject("Plc_Start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Plc_Stop {
            get {
                object obj = ResourceManager.GetObject("Plc_Stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Polonia {
            get {
                object obj = ResourceManager.GetObject("Polonia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Portogallo {
            get {
                object obj = ResourceManager.GetObject("Portogallo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PrevTrace_OFF {
            get {
                object obj = ResourceManager.GetObject("PrevTrace_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PrevTrace_ON {
            get {
                object obj = ResourceManager.GetObject("PrevTrace_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PuliziaMola_OFF {
            get {
                object obj = ResourceManager.GetObject("PuliziaMola_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PuliziaMola_ON {
            get {
                object obj = ResourceManager.GetObject("PuliziaMola_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PuliziaMolaEasy_OFF {
            get {
                object obj = ResourceManager.GetObject("PuliziaMolaEasy_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PuliziaMolaEasy_ON {
            get {
                object obj = ResourceManager.GetObject("PuliziaMolaEasy_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PuliziaMolaEasyNew_ON {
            get {
                object obj = ResourceManager.GetObject("PuliziaMolaEasyNew_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RemoteDebugInfo_OFF {
            get {
                object obj = ResourceManager.GetObject("RemoteDebugInfo_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RemoteDebugInfo_ON {
            get {
                object obj = ResourceManager.GetObject("RemoteDebugInfo_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RepCeca {
            get {
                object obj = ResourceManager.GetObject("RepCeca", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RettificaMola_OFF {
            get {
                object obj = ResourceManager.GetObject("RettificaMola_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RettificaMola_ON {
            get {
                object obj = ResourceManager.GetObject("RettificaMola_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RMNA0001 {
            get {
                object obj = ResourceManager.GetObject("RMNA0001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Russia {
            get {
                object obj = ResourceManager.GetObject("Russia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SalitaDiscesaCinghie_OFF {
            get {
                object obj = ResourceManager.GetObject("SalitaDiscesaCinghie_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SalitaDiscesaCinghie_ON {
            get {
                object obj = ResourceManager.GetObject("SalitaDiscesaCinghie_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SalitaDiscesaSquadratura_OFF {
            get {
                object obj = ResourceManager.GetObject("SalitaDiscesaSquadratura_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SalitaDiscesaSquadratura_ON {
            get {
                object obj = ResourceManager.GetObject("SalitaDiscesaSquadratura_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SbordLogitudinale {
            get {
                object obj = ResourceManager.GetObject("SbordLogitudinale", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SbordTrasversale {
            get {
                object obj = ResourceManager.GetObject("SbordTrasversale", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SbordTrasversaleSpec {
            get {
                object obj = ResourceManager.GetObject("SbordTrasversaleSpec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Search_Computer {
            get {
                object obj = ResourceManager.GetObject("Search_Computer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SecondQuadrantOFF {
            get {
                object obj = ResourceManager.GetObject("SecondQuadrantOFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SecondQuadrantON {
            get {
                object obj = ResourceManager.GetObject("SecondQuadrantON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SelectBlock {
            get {
                object obj = ResourceManager.GetObject("SelectBlock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SendMessage {
            get {
                object obj = ResourceManager.GetObject("SendMessage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SfondoButton {
            get {
                object obj = ResourceManager.GetObject("SfondoButton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeScannerComposed_OFF {
            get {
                object obj = ResourceManager.GetObject("ShapeScannerComposed_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeScannerComposed_ON {
            get {
                object obj = ResourceManager.GetObject("ShapeScannerComposed_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeScannerMultiple_OFF {
            get {
                object obj = ResourceManager.GetObject("ShapeScannerMultiple_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeScannerMultiple_ON {
            get {
                object obj = ResourceManager.GetObject("ShapeScannerMultiple_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeScannerSingle_OFF {
            get {
                object obj = ResourceManager.GetObject("ShapeScannerSingle_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeScannerSingle_ON {
            get {
                object obj = ResourceManager.GetObject("ShapeScannerSingle_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Slovenia {
            get {
                object obj = ResourceManager.GetObject("Slovenia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Spagna {
            get {
                object obj = ResourceManager.GetObject("Spagna", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Spessore {
            get {
                object obj = ResourceManager.GetObject("Spessore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap splash {
            get {
                object obj = ResourceManager.GetObject("splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Start_OFF {
            get {
                object obj = ResourceManager.GetObject("Start_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Start_ON {
            get {
                object obj = ResourceManager.GetObject("Start_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Stop_OFF {
            get {
                object obj = ResourceManager.GetObject("Stop_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Stop_ON {
            get {
                object obj = ResourceManager.GetObject("Stop_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Svezia {
            get {
                object obj = ResourceManager.GetObject("Svezia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TaraMola_OFF {
            get {
                object obj = ResourceManager.GetObject("TaraMola_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TaraMola_ON {
            get {
                object obj = ResourceManager.GetObject("TaraMola_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TaraturaAssi_OFF {
            get {
                object obj = ResourceManager.GetObject("TaraturaAssi_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TaskFase_OFF {
            get {
                object obj = ResourceManager.GetObject("TaskFase_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Tester_OFF {
            get {
                object obj = ResourceManager.GetObject("Tester_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Tester_OPACO {
            get {
                object obj = ResourceManager.GetObject("Tester_OPACO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap THAL0001 {
            get {
                object obj = ResourceManager.GetObject("THAL0001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TimerError_OFF {
            get {
                object obj = ResourceManager.GetObject("TimerError_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TimerError_ON {
            get {
                object obj = ResourceManager.GetObject("TimerError_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Turchia {
            get {
                object obj = ResourceManager.GetObject("Turchia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap UNST0001 {
            get {
                object obj = ResourceManager.GetObject("UNST0001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Vista {
            get {
                object obj = ResourceManager.GetObject("Vista", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
