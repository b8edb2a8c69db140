/*
 * Runs one JSON-RPC call to a method on a proxy object. CheckParameters must run first, because it
 * resolves the object and its MethodInfo, which Execute relies on. Execute then casts the
 * request's values where needed, orders them by parameter name and invokes the method on the
 * object's instance. It returns the result in a response with the request id, and reflection
 * argument errors become INVALID_PARAMS.
 */
using System;
using System.Linq;
using Crestron.CRPC.Common;
using System.Collections.Generic;
using System.Reflection;

namespace Crestron.CRPC
{
	internal class CrpcCommandExecuteMethod : ICrpcCommand
	{
		readonly ICrpcService _crpcService;
		readonly JSONRPCMethod _jsonMethod;
		readonly string _objectName;
		readonly string _methodName;
		ICrpcObject _targetObject;
		MethodInfo _methodInfo;

		public string Method { get; private set; }

		public CrpcCommandExecuteMethod(ICrpcService service, JSONRPCMethod jsonMethod, string objectName, string methodName)
		{
			_crpcService = service;
			_jsonMethod = jsonMethod;
			_objectName = objectName;
			_methodName = methodName;
			Method = jsonMethod.method;
		}

		public void CheckParameters()
		{
			// An unknown object name gives INVALID_METHOD, as an unknown method does.
			_targetObject = _crpcService.GetProxy(_objectName);
			if (_targetObject == null || !_targetObject.Methods.TryGetValue(_methodName, out _methodInfo))
			{
				throw new CrpcJsonException(JSONRPCConstants.INVALID_METHOD,
					String.Format("The method {0}.{1} was not found.", _objectName, _methodName), null);
			}
		}

		public JSONRPCResponse Execute()
		{
			// Single throws InvalidOperationException when CastableParameters has no entry, or
			// more than one, for this method name, and it does so before the try below.
			var paramCastCollection =
				(from paramcastpair in _targetObject.CastableParameters where paramcastpair.Key == _methodName select paramcastpair.Value).Single();

			return HandleCrpcMethodInvoke(paramCastCollection);
		}

		JSONRPCResponse HandleCrpcMethodInvoke(IParameterCastCollection pcc)
		{
			object methodreturnvalue;
			// Only these four exception types become INVALID_PARAMS. An exception thrown inside
			// the invoked method arrives wrapped in TargetInvocationException and passes through
			// unchanged.
			try 
			{
				if (_jsonMethod.parameters != null)
				{
					if (pcc != null && pcc.IsCastNecessary)
					{
						// The casts change the request's own dictionary, so the ordering step
						// below picks up the cast values.
						pcc.PerformCasts(_jsonMethod.parameters);
					}

					object[] oparams = GetOrderedParameterValues(_jsonMethod.parameters);

					methodreturnvalue = _methodInfo.Invoke(_targetObject.Instance, oparams);
				}
				else
				{
					methodreturnvalue = _methodInfo.Invoke(_targetObject.Instance, new object[0]);
				}					
			}
			catch (ArgumentException e)
			{
				throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, e.Message, null);
			}
			catch (MissingMethodException e)
			{
				throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, e.Message, null);
			}
			catch (AmbiguousMatchException e)
			{
				throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, e.Message, null);
			}
			catch (InvalidOperationException e)
			{
				throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, e.Message, null);
			}

			return new JSONRPCResponse(methodreturnvalue, null, _jsonMethod.id);
		}

		object[] GetOrderedParameterValues(Dictionary<string, object> paramDict)
		{
			var parameters = _methodInfo.GetParameters();
			var orderedvalues = new List<object>(parameters.Length);

			//Order the parameter values according to the parameter name data in the method.
			//Required parameters will throw an exception if not found. Optional parameters 
			//will retrieve a default value from the method.

			object pvalue;
			// Request keys that match no parameter name are ignored. For Foo(int a, string b =
			// "x"), params {"a": 5} give [5, "x"], while params {"b": "y"} throw because a is
			// missing.
			foreach (ParameterInfo pinfo in parameters)
			{
				if (paramDict.TryGetValue(pinfo.Name, out pvalue))
				{
					orderedvalues.Add(pvalue);
				}
				else
				{
					//Check for optional parameter.
					if ((pinfo.Attributes & (ParameterAttributes.HasDefault | ParameterAttributes.Optional)) ==
						(ParameterAttributes.HasDefault | ParameterAttributes.Optional))
					{
						// A C# default value sets both flags. A parameter marked only Optional is
						// treated as required.
						orderedvalues.Add(pinfo.DefaultValue);
					}
					else
					{
						throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, String.Format("The required parameter {0} was not provided", pinfo.Name), null);
					}
				}
			}

			return orderedvalues.ToArray();
		}
	}
}
