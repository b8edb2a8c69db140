/*
 * Answers Crpc.GetObjects by listing the service's registered objects, each described by
 * CrpcUtility.BuildGetObjectsDictionary. System objects are skipped, and so are objects the
 * requesting client's transport filter excludes. The list is wrapped twice so that it serializes
 * as objects.object.
 */
using System.Collections.Generic;
using Crestron.CRPC.Common;
using Newtonsoft.Json;

namespace Crestron.CRPC
{
    internal class CrpcCommandGetObjects : ICrpcCommand
    {
        private readonly ICrpcService _crpcService;
        private readonly JSONRPCMethod _jsonMethod;
        public string Method { get; private set; }
        private readonly IClientTransportLayer _transport;

        public CrpcCommandGetObjects(ICrpcService service, JSONRPCMethod jsonMethod, IClientTransportLayer transport)
        {
            _transport = transport;
            _crpcService = service;
            _jsonMethod = jsonMethod;
            Method = jsonMethod.method;
        }

        public void CheckParameters()
        {
        }

        public JSONRPCResponse Execute()
        {
            // ObjectCount only sets the list's initial capacity; after filtering, the result may
            // hold fewer entries.
            List<object> list = new List<object>(_crpcService.ObjectCount);
            {
                foreach (ICrpcObject o in _crpcService.Objects)
                {
                    if (o.IsSystemObject) 
                        continue;

                    // The filter is asked with the object's name, so what is listed depends on the
                    // connection that sent the request.
                    if (!_transport.IsInFilter(o.Name)) 
                        continue;

                    list.Add(CrpcUtility.BuildGetObjectsDictionary(o));
                }
            }

            // With no matching objects the reply still carries an empty array, not null.
            var objectsArray = new JSONRPCResponseObjects(list.ToArray());

            return new JSONRPCResponse(objectsArray, null, _jsonMethod.id);
        }
    }
    /// <summary>
    /// JsonProperty lets the private fields serialize under the names objects and object, producing
    /// {"objects":{"object":[...]}}.
    /// </summary>
    internal class JSONRPCResponseObjects
    {
        [JsonProperty(PropertyName = "objects")]
        private object objects;

        public JSONRPCResponseObjects(object[] obj)
        {
            objects = new JSONRPCResponseObjectArray(obj);
        }

        public class JSONRPCResponseObjectArray
        {
            [JsonProperty(PropertyName = "object")]
            private object[] objects;

            public JSONRPCResponseObjectArray(object[] obj)
            {
                objects = obj;
            }
        }
    }
}
