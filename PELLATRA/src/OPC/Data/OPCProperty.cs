/*
 * Plain data holders for OPC item properties: a property's ID, description and variant type, a
 * read property value with its error code, and an item ID lookup result. Each ToString shows the
 * data when Error is 0 and the error code otherwise.
 */
using System.Runtime.InteropServices;

namespace OPC.Data
{
	public class OPCProperty
	{
		public int PropertyID;
		public string Description;
		public VarEnum DataType;

		public override string ToString()
		{
			return "ID:" + PropertyID
				+ " '" + Description
				+ "' T:" + Common.DUMMY_VARIANT.VarEnumToString(DataType);
		}

	}

	public class OPCPropertyData
	{
		public int PropertyID;
		public int Error;
		public object Data;

		public override string ToString()
		{
			if(Error == 0)
				return "ID:" + PropertyID
					+ " Data:" + this.Data.ToString();
			else
				return "ID:" + PropertyID
					+ " Error:" + Error.ToString();
		}
	}

	public class OPCPropertyItem
	{
		public int PropertyID;
		public int Error;
		public string newItemID;

		public override string ToString()
		{
			if(Error == 0)
				return "ID:" + PropertyID
					+ " newID:" + newItemID;
			else
				return "ID:" + PropertyID
					+ " Error:" + Error.ToString();
		}
	}
}
