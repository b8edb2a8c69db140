/*
 * Writes one property of a proxy object from a request. CheckParameters must run first: it
 * requires a non-empty propName and a propValue key, resolves the object, and throws
 * INVALID_PARAMS when any of these is missing. Execute finds the property in the object's
 * Properties map and writes the value. A missing or read-only property is returned as a -32001
 * error inside the response rather than thrown.
 */
using System;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
	internal class CrpcCommandSetProperty : ICrpcCommand
	{
		readonly ICrpcService _crpcService;
		readonly JSONRPCMethod _jsonMethod;
		readonly string _objectName;
		string _propertyName;
		object _propertyValue;
		ICrpcObject _targetObject;

		public string Method { get; private set; }

		public CrpcCommandSetProperty(ICrpcService service, JSONRPCMethod jsonMethod, string objectName)
		{
			_crpcService = service;
			_jsonMethod = jsonMethod;
			_objectName = objectName;
			Method = jsonMethod.method;
		}

		public void CheckParameters()
		{
			CrpcUtility.GetStringParameter(_jsonMethod.parameters, "propName", out _propertyName);
			// A propValue given as JSON null still passes, because only an absent key is rejected.
			if (String.IsNullOrEmpty(_propertyName) ||
				!_jsonMethod.parameters.TryGetValue("propValue", out _propertyValue))
			{
				throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS,
					"The propName and propValue parameters are required for SetProperty", null);
			}

			// An unknown object name is reported as INVALID_PARAMS.
			_targetObject = CrpcUtility.GetProxyObject(_crpcService, _objectName);
		}
		
		public JSONRPCResponse Execute()
		{
			return SetProperty(); //json data structure
		}

		JSONRPCResponse SetProperty()
		{
			JSONRPCError err;
			System.Reflection.PropertyInfo pInfo;

			if (_targetObject.Properties.TryGetValue(_propertyName, out pInfo))
			{
				if (pInfo.CanWrite)
				{
					// The JSON value is cast to the property's type by the casters that method
					// parameters use; types Json.NET already produces pass through uncast.
					IParameterCaster caster = ParameterCastCollection.ParameterCasterFactory(pInfo.PropertyType, Method, _propertyName, 0);
					pInfo.SetValue(_targetObject.Instance, caster == null ? _propertyValue : caster.PerformCast(_propertyValue), null);

					// The result is null, so the caller recognizes success by the absence of an
					// error.
					return new JSONRPCResponse(null, null, _jsonMethod.id);
				}
				else
				{
					err = new JSONRPCError(-32001, String.Format("The requested property {0} cannot be written", _propertyName), null);
				}
			}
			else
			{
				err = new JSONRPCError(-32001, String.Format("The requested property {0} was not found", _propertyName), null);
			}
			return new JSONRPCResponse(null, err, _jsonMethod.id);
		}
	}
}
