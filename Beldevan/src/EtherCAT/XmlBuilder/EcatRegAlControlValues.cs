/*
 * Values for the AL control register that request a slave state; 0x10 sits above the state bits.
 */
namespace Beldevan.EtherCAT.XmlBuilder
{
	class EcatRegAlControlValues
	{
		public const int REQUEST_INIT_STATE			= 0x01;
		public const int REQUEST_PREOP_STATE		= 0x02;
		public const int REQUEST_BOOT_STATE			= 0x03;
		public const int REQUEST_SAFEOP_STATE		= 0x04;
		public const int REQUEST_OP_STATE			= 0x08;
		public const int REQUEST_ACK				= 0x10;
	}
}
