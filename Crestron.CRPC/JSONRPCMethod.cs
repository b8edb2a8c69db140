/* JSON-RPC 2.0 METHOD
 * Holds the serialized method information provided by JSON RPC 2.0 format.
 * JSON: REQUEST               VALUE
 * -jsonrpc:                   :  "2.0"
 * -method                     :  method name
 * -params                     :  array of strings or dictionary of name-value pairs
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Crestron.CRPC;

namespace Crestron.CRPC
{
	/// <summary>
	/// Request object for JSON-RPC 2.0; "params" maps to a by-name dictionary and id is an int.
	/// </summary>
	public class JSONRPCMethod
	{
		public string jsonrpc;
		public string method;
		[JsonProperty(PropertyName = "params")]
		public Dictionary<string, object> parameters;
		public int id;

		public JSONRPCMethod(string methodname, Dictionary<string, object> param, int Id)
		{
			jsonrpc = "2.0";
			method = methodname;
			parameters = param;
			id = Id;
		}
	}
}
