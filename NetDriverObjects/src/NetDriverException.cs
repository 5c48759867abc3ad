/*
 * Carries a NetDriverExceptionType plus optional extra text and builds Message from them on each
 * read. Message is the enum's name alone, or "Name (extra)" when AdditionalMessage is non-empty.
 */
using System;

namespace NetDriverObjects
{
	public class NetDriverException : Exception
	{
		private NetDriverExceptionType exceptionType = NetDriverExceptionType.Undefined;
		private string additionalMessage = String.Empty;

		public NetDriverExceptionType ExceptionType
		{
			get
			{
				return exceptionType;
			}
		}
		public string AdditionalMessage
		{
			get
			{
				return additionalMessage;
			}
			set
			{
				additionalMessage = value;
			}
		}

		public NetDriverException()
		{}
		/// <summary>
		/// Message does not return the text given here, since the override builds it from
		/// exceptionType (Undefined by default); the text is kept only in the base class.
		/// </summary>
		public NetDriverException( string message )
			: base( message )
		{}
		public NetDriverException( NetDriverExceptionType exceptionType )
			: base( Convert.ToString( exceptionType ) )
		{
			this.exceptionType = exceptionType;
		}

		public override string Message
		{
			get
			{
				string message = String.Empty;
				if ( String.IsNullOrEmpty( additionalMessage ) )
				{
					message = Convert.ToString( exceptionType );
				}
				else
				{
					message = String.Format( "{0} ({1})", Convert.ToString( exceptionType ), additionalMessage );
				}
				return message;
			}
		}
	}
}
