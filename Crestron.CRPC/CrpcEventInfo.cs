/*
 * Groups the client transport layer, event name, handle, reflected EventInfo and owning object for
 * one event as settable members.
 */
extern alias CommonCRPC;
using System.Reflection;
using Newtonsoft.Json;
using CommonCRPC::Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    public class CrpcEventInfo
    {
        public IClientTransportLayer TransportLayer { get; set; }
        public string EventName { get; set; }
        public string Handle { get; set; }
        public EventInfo EventInfo;
        public ICrpcObject Object { get; set; }
    }
}
