using System;

namespace Beldevan.EtherCAT.XmlBuilder
{
	/// <summary>
	/// Classe che contiene tutti i valori costanti da utilizzare per la generazione degli
	/// Xml EtherCat
	/// </summary>
	public static class GenericiXmlBuilder
	{
		#region Funzioni Interne

		// Tale funzione permette di associare il nome (ingresso) che
		// il cliente vuole vedere, ad ogni variabile o accesso da e per il PLC
		internal static string GetBeldevanNameForVar( string varName )
		{
			// Matching is case-insensitive, but unmatched names come back with their original
			// casing.
			string name = varName.ToUpper();

			switch( name )
			{
				// Several object names map to one short name, so more than one of them in one
				// device would produce duplicate names.
				case "POSITION ACTUAL VALUE":
				case "POSITION ACTUAL INTERNAL VALUE":
					return "ENC";


				case "STATUS WORD":
				case "STATUSWORD":
					return "SW";

				case "POSITION DEMAND VALUE":
				case "INTERPOLATION DATA RECORD":
					return "DIGREF";		// Posizione di riferimento digitale

				case "CONTROL WORD":
				case "CONTROLWORD":
					return "CW";

				case "TORQUE ACTUAL VALUE":
					return "CURR";			// Corrente Attuale

				case "LATCH CONTROLWORD":
				case "LATCH CONTROL WORD":
					return "LCW";			// Latch Controll Word

				case "LATCH STATUS":
					return "LSW";			// Latch Status Word

				case "LATCH 1P":
					return "LPOS";			// Latch Position Value

				default:
					return varName;
			}
		}

		#endregion

		#region Costanti

		/// <summary>
		/// Mapping object indexes per device type: suffix 100 for drives, 0 for I/O couplers, as
		/// the node Type values.
		/// </summary>
		public static string ObjToMapTx100 = "#x1b20";
		public static string ObjToMapRx100 = "#x1720";

		public static string ObjToMapTx0 = "#x1AFF";
		public static string ObjToMapRx0 = "#x16FF";

		#endregion
	}
}
