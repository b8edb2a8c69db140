using System;
using System.Collections.Generic;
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
                // -32602 is the JSON-RPC invalid-params code.
                throw new CrpcJsonException(-32602, "The ev parameter is required for RegisterEvent", null);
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

    /// <summary>
    /// Converts one named request parameter from its deserialized form into the type the target
    /// method parameter expects.
    /// </summary>
    internal abstract class ParameterCasterBase : IParameterCaster
    {
        private readonly string _paramName;
        private readonly int _paramIndex;

        /// <summary>
        /// Gets the name of the parameter.
        /// </summary>
        /// <value>
        /// The name of the parameter.
        /// </value>
        public string ParameterName
        {
            get { return _paramName; }
        }
        /// <summary>
        /// Gets the index of the parameter.
        /// </summary>
        /// <value>
        /// The index of the parameter.
        /// </value>
        public int ParameterIndex
        {
            get { return _paramIndex; }
        }
        /// <summary>
        /// Performs the cast.
        /// </summary>
        /// <param name="src">The src.</param>
        public abstract object PerformCast(object src);

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterCasterBase"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="ix">The ix.</param>
        public ParameterCasterBase(string name, int ix)
        {
            _paramName = name;
            _paramIndex = ix;
        }
    }

    internal class ParameterCasterUInt16 : ParameterCasterBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterCasterUInt16" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="ix">The ix.</param>
        public ParameterCasterUInt16(string name, int ix) : base(name, ix) { }

        #region Overrides of ParameterCasterBase

        /// <summary>
        /// Performs the cast.
        /// </summary>
        /// <param name="src">The src.</param>
        /// <exception cref="CrpcJsonException"></exception>
        public override object PerformCast(object src)
        {
            if (src == null)
                throw new CrpcJsonException(-32602, string.Format("The value for parameter {0} is null", ParameterName), null);
            // The unboxing cast requires src to be a boxed long, which is how Json.NET reads JSON
            // integers. Any other boxed type, such as a double from 1.0, throws
            // InvalidCastException rather than CrpcJsonException.
            var s = (long)src;
            // For example, 65535 passes, while 65536 and -1 are rejected as out of range.
            if (s >= ushort.MinValue && s <= ushort.MaxValue)
            {
                var o = (ushort)s;
                return o;
            }
            throw new CrpcJsonException(-32602, string.Format("The parameter value for {0} is out of range", ParameterName), null);
        }

        #endregion
    }

    internal class ParameterCasterDateTime : ParameterCasterBase
    {
        public ParameterCasterDateTime(string name, int ix) : base(name, ix)
        {
        }

        public override object PerformCast(object src)
        {

            if (src == null)
                throw new CrpcJsonException(-32602, string.Format("The value for parameter {0} is null", ParameterName), null);
            // A non-string value throws InvalidCastException. DateTime.Parse uses the current
            // culture and throws FormatException on unparseable text.
            var input = (string)src;
            DateTime outp = DateTime.Parse(input);
            return outp;
        }
    }

    internal class ParameterCastCollection : IParameterCastCollection
    {
        private List<IParameterCaster> _paramCasters = new List<IParameterCaster>();
        /// <summary>
        /// Gets the parameter casters.
        /// </summary>
        /// <value>
        /// The parameter casters.
        /// </value>
        public IEnumerable<IParameterCaster> ParameterCasters
        {
            get
            {
                foreach (IParameterCaster caster in _paramCasters)
                {
                    yield return caster;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is cast necessary.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is cast necessary; otherwise, <c>false</c>.
        /// </value>
        public bool IsCastNecessary
        { get { return _paramCasters.Count > 0; } }

        /// <summary>
        /// Adds the caster.
        /// </summary>
        /// <param name="caster">The caster.</param>
        public void AddCaster(IParameterCaster caster)
        {
            _paramCasters.Add(caster);
        }

        /// <summary>
        /// Performs the casts.
        /// </summary>
        /// <param name="paramDictionary">The param dictionary.</param>
        public void PerformCasts(Dictionary<string, object> paramDictionary)
        {
            foreach (IParameterCaster casterBase in _paramCasters)
            {
                object o;
                // Parameters absent from the request are left untouched; only names present are
                // replaced with their converted values.
                if (paramDictionary.TryGetValue(casterBase.ParameterName, out o))
                {
                    // Replacing a value for an existing key does not change the key set, so
                    // writing inside the loop over the caster list is allowed.
                    paramDictionary[casterBase.ParameterName] = casterBase.PerformCast(o);
                }
            }
        }

        /// <summary>
        /// Parameters the caster factory.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="method">The method.</param>
        /// <param name="name">The name.</param>
        /// <param name="position">The position.</param>
        public static IParameterCaster ParameterCasterFactory(Type type, string method, string name, int position)
        {
            IParameterCaster caster = null;
            // long, bool, string and double need no caster and return null, because Json.NET
            // already produces those types. Callers must skip null casters.
            if (type == typeof(long))
            {
                
            } 
            else if (type == typeof(bool))
            {

            }
            else if (type == typeof(string))
            {

            }
            else if (type == typeof(double))
            {

            }
            else if (type == typeof(DateTime))
            {
                caster = new ParameterCasterDateTime(name, position);
            }
            else if (type == typeof(float))
            {
                caster = new ParameterCasterSingle(name, position);
            }
            else if (type == typeof(int))
            {
                caster = new ParameterCasterInt32(name, position);
            }
            else if (type == typeof(uint))
            {
                caster = new ParameterCasterUInt32(name, position);
            }
            else if (type == typeof(ulong))
            {
                caster = new ParameterCasterUInt64(name, position);
            }
            else if (type == typeof(short))
            {
                caster = new ParameterCasterInt16(name, position);
            }
            else if (type == typeof(ushort))
            {
                caster = new ParameterCasterUInt16(name, position);
            }
            else if (type == typeof(byte))
            {
                caster = new ParameterCasterByte(name, position);
            }
            else if (type == typeof(sbyte))
            {
                caster = new ParameterCasterSByte(name, position);
            }
            else
            {
                // Any other parameter type makes the method unusable over CRPC, so it is rejected
                // when the method is examined rather than when it is called.
                throw new Exception(string.Format("Method {0} contains a parameter type [{1}] which cannot be invoked through CRPC", method, type.ToString()));
            }

            return caster;
        }
    }
}
