using System;

namespace Crestron.CRPC
{
	/// <summary>
	/// This special exception will cause the error response to necessarily be generated with the information
	/// provided in this exception.
	/// </summary>
	public class CrpcJsonException : Exception
	{
		public int code; //json code error information
		/// <summary>
		/// The error text is kept here, not in Message, which stays the base default.
		/// </summary>
		public string exceptionmsg; //Note: can't use "message" because that is inherited from exception and can't be overriden
		public object data;

		public CrpcJsonException(int err, string msg, object dat)
			: base()
		{
			code = err;
			exceptionmsg = msg;
			data = dat;
		}

		public CrpcJsonException(int err, string msg)
			: this(err, msg, null)
		{
		}
	}
}
