/*
 * Contract that resolves a ushort code to a Type and returns an ack code.
 */
using System;

namespace NetDriverObjects
{
	public interface IUserPacketAssoc
	{
		Type GetTypeFromCode(ushort code);
		ushort GetAckCode();
	}
}
