/*
 * Answers a Crpc.GetMembers JSON-RPC request by describing the methods, properties and events of
 * one named proxy object. CheckParameters reads the required "object" parameter into _objectName,
 * so it has to run before Execute, which looks the object up through the service and walks its
 * three member maps with reflection. Each member becomes a small dictionary holding its name, an
 * optional @category taken from CrpcCategoryAttribute, a @type for properties, and for events a
 * definition listing the properties of the handler's generic argument types.
 * JSONRPCResponseMembers wraps the three lists so they serialize as
 * {"methods":{"method":[...]},"properties":{"property":[...]},"events":{"event":[...]}}.
 */
extern alias CommonCRPC;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CommonCRPC::Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    class CrpcCommandGetMembers : ICrpcCommand
    {
        private readonly ICrpcService _crpcService;
        private readonly JSONRPCMethod _jsonMethod;

        /// <summary>
        /// Set by CheckParameters and null until then, so Execute relies on that call having
        /// succeeded first.
        /// </summary>
        private string _objectName;

		/// <summary>
		/// Copied from the request's method name in the constructor and not changed afterwards.
		/// </summary>
		public string Method { get; private set; }

        public CrpcCommandGetMembers(ICrpcService service, JSONRPCMethod jsonMethod)
        {
            this._crpcService = service;
            this._jsonMethod = jsonMethod;

            Method = jsonMethod.method;
        }

        public void CheckParameters()
        {
            // On success _objectName holds the name that HandleCrpcGetMembers later looks up.
            if (!CrpcUtility.GetStringParameter(_jsonMethod.parameters, "object", out _objectName))
                throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, "The object parameter is required for Crpc.GetMembers");
        }

        public JSONRPCResponse Execute()
        {
            return HandleCrpcGetMembers();
        }
        
        private JSONRPCResponse HandleCrpcGetMembers()
        {
            // An unknown object name is reported as INVALID_PARAMS.
            var crpcObject = CrpcUtility.GetProxyObject(_crpcService, _objectName);

            Dictionary<string, object> argMethods;
            // Sized to the member count up front; entries follow the enumeration order of
            // crpcObject.Methods.
            List<object> jsonMethods = new List<object>(crpcObject.Methods.Count);
            foreach (KeyValuePair<string, MethodInfo> item in crpcObject.Methods)
            {
                // Only attributes declared directly on the member are read, because inherit is
                // false.
                CrpcCategoryAttribute[] categoryattributes = (CrpcCategoryAttribute[])item.Value.GetCustomAttributes(typeof(CrpcCategoryAttribute), false);
                // Capacity is one slot per category attribute plus one for name.
                argMethods = new Dictionary<string, object>(categoryattributes.Length + 1);
                if (categoryattributes != null)
                {
                    foreach(CrpcCategoryAttribute categoryAtt in categoryattributes)
                    {
                        // Dictionary.Add throws on a repeated key, so a member carrying two
                        // CrpcCategoryAttribute instances would throw at the second @category.
                        argMethods.Add("@category", categoryAtt.Name);
                    }
                }
                argMethods.Add("name", item.Key);
                jsonMethods.Add(argMethods);
            }

            Dictionary<string, object> argProperties;
            List<object> jsonProperties = new List<object>(crpcObject.Properties.Count);
            foreach (KeyValuePair<string, PropertyInfo> item in crpcObject.Properties)
            {
                CrpcCategoryAttribute[] categoryattributes = (CrpcCategoryAttribute[])item.Value.GetCustomAttributes(typeof(CrpcCategoryAttribute), false);
                // Two extra slots hold name and @type.
                argProperties = new Dictionary<string, object>(categoryattributes.Length + 2);
                if (categoryattributes != null)
                {
                    foreach (CrpcCategoryAttribute categoryAtt in categoryattributes)
                    {
                        argProperties.Add("@category", categoryAtt.Name);
                    }
                }
                argProperties.Add("name", item.Key);
                // This is the short CLR type name, e.g. Int32 for an int property, not the
                // namespace-qualified name.
                argProperties.Add("@type", item.Value.PropertyType.Name);

                jsonProperties.Add(argProperties);
            }

            Dictionary<string, object> argEvents;
            List<object> jsonEvents = new List<object>(crpcObject.Events.Count);
            foreach (KeyValuePair<string, EventInfo> item in crpcObject.Events)
            {
                CrpcCategoryAttribute[] categoryattributes = (CrpcCategoryAttribute[])item.Value.GetCustomAttributes(typeof(CrpcCategoryAttribute), false);
                argEvents = new Dictionary<string, object>(categoryattributes.Length + 2);
                if (categoryattributes != null)
                {
                    foreach (CrpcCategoryAttribute categoryAtt in categoryattributes)
                    {
                        argEvents.Add("@category", categoryAtt.Name);
                    }
                }
                argEvents.Add("name", item.Key);

                // For EventHandler<T> this yields [T]; a non-generic handler type has no generic
                // arguments, which leaves definition an empty list.
                Type[] eventArgTypes = item.Value.EventHandlerType.GetGenericArguments();
                List<object> eventArgs = new List<object>(eventArgTypes.Length);
                foreach (Type etype in eventArgTypes)
                {
                    PropertyInfo[] props = etype.GetProperties();
                    // Each public property of an argument type becomes one {name, @type} entry.
                    foreach (PropertyInfo p in props)
                    {
                        Dictionary<string, object> eventArg = new Dictionary<string, object>(2);
                        eventArg.Add("name", p.Name);
                        eventArg.Add("@type", p.PropertyType.Name);
                        eventArgs.Add(eventArg);
                    }
                }

                // Properties of every argument type are flattened into this one list, so
                // same-named properties from two argument types both appear.
                argEvents.Add("definition", eventArgs);

                jsonEvents.Add(argEvents);
            }

            // Error is null and the request id is echoed so the caller can match the reply to its
            // request.
            return new JSONRPCResponse(new JSONRPCResponseMembers(jsonMethods.ToArray(), jsonProperties.ToArray(), jsonEvents.ToArray()), null, _jsonMethod.id);
        }
    }

    /// <summary>
    /// Wraps each list in a one-field object, adding a nesting level to the JSON: methods.method,
    /// properties.property, events.event.
    /// </summary>
    internal class JSONRPCResponseMembers
    {
        /// <summary>
        /// These fields are private but still serialized, because each carries a JsonProperty
        /// attribute.
        /// </summary>
        [JsonProperty(PropertyName = "methods")]
        private object _method;
        [JsonProperty(PropertyName = "properties")]
        private object _property;
        [JsonProperty(PropertyName = "events")]
        private object _event;

        public JSONRPCResponseMembers(object[] objMethods, object[] objProperties, object[] objEvents)
        {
            _method = new JSONRPCResponseMembersMethodArray(objMethods);
            _property = new JSONRPCResponseMembersPropertyArray(objProperties);
            _event = new JSONRPCResponseMembersEventArray(objEvents);
        }

        public class JSONRPCResponseMembersMethodArray
        {
            [JsonProperty(PropertyName = "method")]
            private object[] _method;

            public JSONRPCResponseMembersMethodArray(object[] objMethods)
            {
                _method = objMethods;
            }
        }

        public class JSONRPCResponseMembersPropertyArray
        {
            [JsonProperty(PropertyName = "property")]
            private object[] _property;

            public JSONRPCResponseMembersPropertyArray(object[] objProperties)
            {
                _property = objProperties;
            }
        }

        public class JSONRPCResponseMembersEventArray
        {
            [JsonProperty(PropertyName = "event")]
            private object[] _event;

            public JSONRPCResponseMembersEventArray(object[] objEvents)
            {
                _event = objEvents;
            }
        }
    }
}
