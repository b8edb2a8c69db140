/*
 * Turns JSON-RPC responses and events into JSON text, and turns incoming request text into
 * JSONRPCMethod objects, using Json.NET with default settings. Reader and serialization failures
 * become PARSE_ERROR exceptions that carry the original message. ValidateRequest then checks the
 * parsed request's id and method.
 */
using System;
using System.Text;
using Crestron.CRPC.Common;
using Newtonsoft.Json;
using System.IO;

namespace Crestron.CRPC
{
	internal static class CrpcSerializer
	{
		//RESPONSE SERIALIZATION METHODS
		public static string Serialize(JSONRPCResponse resp)
		{
			//Serialized response sent to the sender
			StringBuilder sb = new StringBuilder();
			JsonSerializer serializer = new JsonSerializer();

			serializer.Serialize(new JsonTextWriter(new StringWriter(sb)), resp);

			return sb.ToString();
		}

		//EVENT SERIALIZATION METHODS		
		public static string Serialize(JSONRPCEvent evt)
		{
			//Serialized event (JSONRPCEvent is a notification, and never returns a response) 
			StringBuilder sb = new StringBuilder();
			JsonSerializer serializer = new JsonSerializer();

			serializer.Serialize(new JsonTextWriter(new StringWriter(sb)), evt);

			return sb.ToString();
		}

		//REQUEST DESERIALIZATION METHODS
		public static JSONRPCMethod DeserializeRequest(string jsonreq)
		{
			try
			{
				StringReader str = new StringReader(jsonreq);
				JsonSerializer serializer = new JsonSerializer();

				// Values inside the "params" dictionary arrive as Json.NET types, such as long for
				// integers and JObject for nested objects, not as the target types.
				return serializer.Deserialize<JSONRPCMethod>(new JsonTextReader(str));
			}
			catch (JsonReaderException e)
			{
				throw new CrpcJsonException(JSONRPCConstants.PARSE_ERROR, string.Format("JsonReaderException: {0}", e.Message), null);
			}
			catch (JsonSerializationException e)
			{
				throw new CrpcJsonException(JSONRPCConstants.PARSE_ERROR, string.Format("JsonSerializationException: {0}", e.Message), null);
			}
		}

		public static void ValidateRequest(JSONRPCMethod request)
		{
			// Ids must be positive, so 0, the default of an int field, is rejected.
			if (request.id < 1)
				throw new CrpcJsonException(JSONRPCConstants.INVALID_REQUEST, "Invalid JSON-RPC request - id", null);
			if (String.IsNullOrEmpty(request.method))
				throw new CrpcJsonException(JSONRPCConstants.INVALID_REQUEST, "Invalid JSON-RPC request - method", null);
		}
	}
}
