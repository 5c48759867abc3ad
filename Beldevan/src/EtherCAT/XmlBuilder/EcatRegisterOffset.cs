/*
 * Byte offsets of EtherCAT slave controller registers, from the station address at 0x0010 up to
 * the latch controls at 0x9a9.
 */
namespace Beldevan.EtherCAT.XmlBuilder
{
	class EcatRegisterOffset
	{
		public const int ECAT_REG_STATION_ADDRESS				= 0x0010;
		public const int ECAT_REG_AL_CONTROL					= 0x120;
		public const int ECAT_REG_AL_STATUS						= 0x130;
		public const int ECAT_REG_EVENT_MASK					= 0x200;
		public const int ECAT_REG_RX_ERROR_COUNTER				= 0x300;
		public const int ECAT_REG_EEPROM_CONFIG					= 0x500;
		public const int ECAT_REG_EEPROM_CONTROL_STATUS			= 0x502;
		public const int ECAT_REG_EEPROM_ADDRESS				= 0x504;
		public const int ECAT_REG_EEPROM_DATA					= 0x508;
		/// <summary>
		/// FMMU entries lie 0x10 bytes apart, so entry n starts at 0x600 + 16*n; entry 2 is 0x620.
		/// </summary>
		public const int ECAT_REG_FMMU_0						= 0x600;
		public const int ECAT_REG_FMMU_1						= 0x610;
		public const int ECAT_REG_FMMU_2						= 0x620;
		/// <summary>
		/// Sync manager channels lie 8 bytes apart: channel 3 is 0x800 + 3*8 = 0x818.
		/// </summary>
		public const int ECAT_REG_SYNC_MANAGER_0				= 0x800;
		public const int ECAT_REG_SYNC_MANAGER_1				= 0x808;
		public const int ECAT_REG_SYNC_MANAGER_2				= 0x810;
		public const int ECAT_REG_SYNC_MANAGER_3				= 0x818;
		public const int ECAT_REG_RECEIVE_TIME_PORT_0			= 0x900;
		public const int ECAT_REG_SYSTEM_TIME					= 0x910;
		public const int ECAT_REG_SPEED_COUNTER_START			= 0x930;
		public const int ECAT_REG_SYSTEM_TIME_DIFFERENCE_FILTER_DEPTH = 0x934;
		public const int ECAT_REG_CYCLIC_UNIT_CONTROL			= 0x980;
		public const int ECAT_REG_ACTIVATION_REGISTER			= 0x981;
		public const int ECAT_REG_START_TIME_CYCLIC_OP			= 0x990;
		/// <summary>
		/// The two sync cycle-time registers are 4 bytes apart, while the two latch control
		/// registers take one byte each.
		/// </summary>
		public const int ECAT_REG_SYNC0_CYCLE_TIME				= 0x9a0;
		public const int ECAT_REG_SYNC1_CYCLE_TIME				= 0x9a4;
		public const int ECAT_REG_LATCH0_CONTROL				= 0x9a8;
		public const int ECAT_REG_LATCH1_CONTROL				= 0x9a9;
	}
}
