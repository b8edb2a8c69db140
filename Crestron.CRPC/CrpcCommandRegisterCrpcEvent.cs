/*
 * Handles Crpc.RegisterEvent, which subscribes the calling client to the service's
 * ObjectDirectoryChanged event. CheckParameters rejects a missing or unknown ev parameter and
 * reads an optional handle. Execute then registers the event under the object name
 * _CrpcServiceObject with the client's transport.
 */
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    class CrpcCommandRegisterCrpcEvent : ICrpcCommand
    {
        private readonly ICrpcService _crpcService;
        private readonly JSONRPCMethod _jsonMethod;
        private readonly IClientTransportLayer _trans;

        public string Method { get; private set; }
        private string _evParam;
        private string _handle;

        public CrpcCommandRegisterCrpcEvent(ICrpcService service, JSONRPCMethod jsonMethod, IClientTransportLayer trans)
        {
            _crpcService = service;
            _jsonMethod = jsonMethod;
            _trans = trans;
            Method = jsonMethod.method;
        }

        public void CheckParameters()
        {
            if (CrpcUtility.GetStringParameter(_jsonMethod.parameters, "ev", out _evParam))
            {
                if (_evParam != "ObjectDirectoryChanged")
                {
                    throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, string.Format("Unknown event {0} for Crpc.RegisterEvent", _evParam));
                }

                // The handle is optional: its return value is ignored, so a request without one is
                // still accepted.
                CrpcUtility.GetStringParameter(_jsonMethod.parameters, "handle", out _handle);
            }
            else
            {
                throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, "The ev parameter is required for RegisterEvent");
            }
        }

        public JSONRPCResponse Execute()
        {
            // This repeats the rule from CheckParameters; if Execute runs without validation,
            // nothing is registered but success is still returned.
            if (_evParam == "ObjectDirectoryChanged") 
                _crpcService.RegisterEvent("_CrpcServiceObject", _trans, _evParam, _handle);

            // An empty object serves as the success result.
            return new JSONRPCResponse(new object(), null, _jsonMethod.id);
        }
    }
}
