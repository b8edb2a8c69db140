using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    /// <summary>
    /// Command that subscribes the calling transport to an event on one object. CheckParameters
    /// must run before Execute.
    /// </summary>
    internal class CrpcCommandRegisterEvent : ICrpcCommand
    {
        private readonly ICrpcService _crpcService;
        private readonly JSONRPCMethod _jsonMethod;
        private readonly IClientTransportLayer _trans;
        private string _evParam;
        private string _handle;
        private readonly string _objectName;

        /// <summary>
        /// Gets the method.
        /// </summary>
        /// <value>
        /// The method.
        /// </value>
        public string Method { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrpcCommandRegisterEvent" /> class.
        /// </summary>
        /// <param name="service">The service.</param>
        /// <param name="jsonMethod">The json method.</param>
        /// <param name="trans">The trans.</param>
        /// <param name="objectName">Name of the object.</param>
        public CrpcCommandRegisterEvent(ICrpcService service, JSONRPCMethod jsonMethod, IClientTransportLayer trans, string objectName)
        {
            _crpcService = service;
            _jsonMethod = jsonMethod;
            _trans = trans;
            _objectName = objectName;

            Method = jsonMethod.method;
        }

        /// <summary>
        /// Checks the parameters.
        /// This check MUST be called before execution is attempted or an exception will be thrown
        /// </summary>
        public void CheckParameters()
        {
            // "ev" is required. "handle" is optional and stays null when it is absent.
            if (CrpcUtility.GetStringParameter(_jsonMethod.parameters, "ev", out _evParam))
            {
                CrpcUtility.GetStringParameter(_jsonMethod.parameters, "handle", out _handle);
            }
            else
            {
                throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, "The ev parameter is required for RegisterEvent", null);
            }
        }

        /// <summary>
        /// Executes the method that has been specified into the Method property.
        /// </summary>
        /// <returns>
        /// A serialized string to send directly back to the client.
        /// </returns>
        public JSONRPCResponse Execute()
        {
            _crpcService.RegisterEvent(_objectName, _trans, _evParam, _handle);
            // An empty object serves as the result, so the client gets a success response with no
            // payload.
            return new JSONRPCResponse(new object(), null, _jsonMethod.id);
        }
    }
}
