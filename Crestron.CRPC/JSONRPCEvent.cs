using System;
using Newtonsoft.Json;

namespace Crestron.CRPC
{
	//EVENT MESSAGE  JSON - RPC
	//NOTE:  JSON - RPC EVENTS DO NOT RETURN RESPONSES - EVENTS ARE ONEWAY NOTIFICATIONS
	internal class JSONRPCEvent
	{
		//SERIALIZED CLASS:
		/* jsonrpc: 2.0,
		 * method: "notification",
		 * params: {ev: Common.ICrpcObject event name, handle: string event handle (handle of object sending the event), params: any other parameters}
		 * id: 1
		 */
		public string jsonrpc;
		public string method;
		[JsonProperty(PropertyName = "params")]
		public JSONRPCEventParams parameters;
		public int id;

		public class JSONRPCEventParams
		{
			public string ev;
			public string handle;
			public object parameters;
			public JSONRPCEventParams(string evt, string hdl, object param)
			{
				ev = evt;
				handle = hdl;
				parameters = param;
			}
		}

		public JSONRPCEvent(string objectName, JSONRPCEventParams param, int Id)
		{
			this.jsonrpc = "2.0";
			// For an object named "Room", the method becomes "Room.Event".
			this.method = objectName + ".Event";
			this.parameters = param;
			this.id = Id;
		}
	}
}
