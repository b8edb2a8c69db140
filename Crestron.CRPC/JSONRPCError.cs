/*
 * Holds the code, message and data of a JSON-RPC error, serialized under these names.
 */
using Newtonsoft.Json;

namespace Crestron.CRPC
{
	internal class JSONRPCError
	{
		public int code;
		public string message;
		public object data;

		public JSONRPCError(int err, string msg, object dat)
		{
			this.code = err;
			this.message = msg;
			this.data = dat;
		}
	}
}
