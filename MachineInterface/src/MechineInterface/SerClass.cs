/*
 * A simple pair of a string and a 64-bit number, with a parameterless constructor and read-write
 * properties (the shape XmlSerializer needs), plus a ToString for logging.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;

namespace MechineInterface
{
	public class SerClass
	{
		private string stringData;
		private Int64 longData;

		public SerClass()
		{}

		public SerClass(string stringData, Int64 longData)
		{
			this.stringData = stringData;
			this.longData = longData;
		}

		public string StringData
		{
			get { return stringData; }
			set { stringData = value; }
		}

		public Int64 LongData
		{
			get { return longData; }
			set { longData = value; }
		}

		public override string ToString()
		{
			return String.Format("SerClass stringData: {0}, longData: {1}", stringData, longData);
		}
	}
}
