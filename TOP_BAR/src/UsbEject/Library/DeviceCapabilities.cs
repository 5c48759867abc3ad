using System;

namespace UsbEject.Library
{
	/// <summary>
	/// Specifies device capabilities.
	/// </summary>
	[Flags()]
	public enum DeviceCapabilities
	{
		/// <summary>
		/// Zero has no bit set, so test a capability with a bitwise AND against a named flag;
		/// HasFlag(Unknown) returns true for every value.
		/// </summary>
		Unknown             = 0x00000000, // Unknown capabilities.
		LockSupported		= 0x00000001, // Device can be locked.
		/// <summary>
		/// Each member is one distinct bit, so several capabilities combine by OR; for example,
		/// LockSupported | EjectSupported | Removable is 0x07.
		/// </summary>
		EjectSupported		= 0x00000002, // Device can be ejected.
		Removable			= 0x00000004, // Device is removable.
		DockDevice			= 0x00000008, // Device is a docking station.
		UniqueId			= 0x00000010, // Device has unique ID os it's own.
		SilentInstall		= 0x00000020, // Device can be installed silent.
		RawDeviceOk			= 0x00000040, // Tells Win95 that no driver should be searched for the device, but installs one anyway if one exists in the .inf file.
		SurpriseRemovalOk	= 0x00000080, // Signifies a successful surprise removal.
		HardwareDisabled	= 0x00000100, // Signifies that a device cannot be disabled. Use this flag to prevent users from disabling critical devices, such as keyboards and mice, thereby making it impossible to interact with the computer.
		NonDynamic			= 0x00000200, // Signifies that a device can be installed, but it is not capable of dynamic configuration.
	}
}
