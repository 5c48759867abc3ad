/*
 * Holds the integer codes of the EtherCAT datagram command field, from 0 (no operation) to 14, as
 * named constants.
 */
namespace Beldevan.EtherCAT.XmlBuilder
{
	/// <summary>
	/// Classe che contiene le definizioni dei comandi per EtherCat
	/// </summary>
	class EcatCommand
	{
		public const int ECAT_NOP						= 0;

		/// <summary>
		/// Codes 1 to 12 come in groups of three per addressing mode, each ordered read, write,
		/// read-write.
		/// </summary>
		public const int ECAT_APRD						= 1;
		public const int ECAT_APWR						= 2;
		public const int ECAT_APRW						= 3;

		public const int ECAT_FPRD						= 4;
		public const int ECAT_FPWR						= 5;
		public const int ECAT_FPRW						= 6;

		public const int ECAT_BRD						= 7;
		public const int ECAT_BWR						= 8;
		public const int ECAT_BRW						= 9;

		public const int ECAT_LRD						= 10;
		public const int ECAT_LWR						= 11;
		public const int ECAT_LRW						= 12;

		public const int ECAT_ARMW						= 13;
		public const int ECAT_FRMW						= 14;
	}
}
