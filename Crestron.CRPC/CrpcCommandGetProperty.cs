/*
 * Reads one or all exposed properties of a named object for a GetProperty request. CheckParameters
 * must run before Execute, because it fills in the property name and resolves the target object
 * that Execute uses. A missing or empty propName reads every readable property. Otherwise a single
 * value is returned, or an error with code -32001 when the name is unknown or write-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    class CrpcCommandGetProperty : ICrpcCommand
    {
        private readonly ICrpcService _crpcService;
        private readonly JSONRPCMethod _jsonMethod;
        private readonly string _objectName;
        private string _propertyName;
        private ICrpcObject _targetObject;

        public string Method { get; private set; }

        public CrpcCommandGetProperty(ICrpcService service, JSONRPCMethod jsonMethod, string objectName)
        {
            _crpcService = service;
            _jsonMethod = jsonMethod;
            _objectName = objectName;
            Method = jsonMethod.method;
        }

        public void CheckParameters()
        {
            // The return value is ignored, so a request without propName is not rejected here.
            CrpcUtility.GetStringParameter(_jsonMethod.parameters, "propName", out _propertyName);

            // An unknown object name is reported as INVALID_PARAMS.
            _targetObject = CrpcUtility.GetProxyObject(_crpcService, _objectName);
        }

        public JSONRPCResponse Execute()
        {
            // Both null and "" select the read-all path.
            if (!string.IsNullOrEmpty(_propertyName)) // Single Property read
            {
               return GetProperty();
            }
            else    // Read all of the properties
            {
                return GetAllProperties();
            }
        }

        private JSONRPCResponse GetProperty()
        {
            object propval = null;
            JSONRPCError error = null;
            PropertyInfo pi = null;

            if (_targetObject.Properties.TryGetValue(_propertyName, out pi))
            {
                if (pi.CanRead)
                {
                    // An exception thrown by the getter propagates out of this method; it is not
                    // turned into an error response.
                    propval = pi.GetValue(_targetObject.Instance, null);
                        
                    return new JSONRPCResponse(new Dictionary<string, object>(1) { { _propertyName, propval } }, null, _jsonMethod.id);
                }
                else
                {
                    error = new JSONRPCError(-32001, string.Format("The requested property {0} cannot be read", _propertyName), null);
                }
            }
            else
            {
                error = new JSONRPCError(-32001, string.Format("The requested property {0} was not found", _propertyName), null);
            }

            // Both failure cases reach here, with a null result and the error set.
            return new JSONRPCResponse(null, error, _jsonMethod.id);
        }

        private JSONRPCResponse GetAllProperties()
        {
            object propval = null;
            // The capacity counts every property, but write-only ones are skipped, so the reply
            // can have fewer entries.
            Dictionary<string, object> dict = new Dictionary<string,object>(_targetObject.Properties.Count);

            foreach (KeyValuePair<string, PropertyInfo> item in _targetObject.Properties)
            {
                if (item.Value.CanRead)
                {
                    propval = item.Value.GetValue(_targetObject.Instance, null);
                    // The reply is keyed by the exposed name, as single reads are.
                    dict[item.Key] = propval;
                }
            }

            return new JSONRPCResponse(dict, null, _jsonMethod.id);
        }
    }
}
