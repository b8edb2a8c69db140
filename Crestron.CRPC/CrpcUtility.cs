/*
 * Shared helpers for command handlers. They read a string parameter, resolve a proxy object or
 * fail with INVALID_PARAMS, build an object's directory entry and find an event's argument type.
 */
using System;
using System.Collections.Generic;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
	public static class CrpcUtility
	{
		public static bool GetStringParameter(Dictionary<string, object> dict, string paramName, out string paramValue)
		{
			if (dict != null)
			{
				object oval;
				if (dict.TryGetValue(paramName, out oval))
				{
					// A non-string value throws InvalidCastException here, and a JSON null yields
					// null with true.
					paramValue = (string)oval;
					return true;
				}
			}

			paramValue = String.Empty;
			return false;
		}

		public static ICrpcObject GetProxyObject(ICrpcService svc, string objectName)
		{
			ICrpcObject targetObject = svc.GetProxy(objectName);
			if (targetObject == null)
			{
				throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS,
					String.Format("The requested object {0} was not found", objectName), null);
			}
			return targetObject;
		}

		public static Dictionary<string, object> BuildGetObjectsDictionary(ICrpcObject objentry)
		{
			Dictionary<string, object> getObj = new Dictionary<string, object>(5);

			getObj.Add("@category", objentry.Categories);
			// name is the instance's runtime type name, while instanceName is the entry's own
			// Name.
			getObj.Add("name", objentry.Instance.GetType().Name);
			getObj.Add("instanceName", objentry.Name);
			getObj.Add("interfaces", objentry.Interfaces);
			getObj.Add("uuid", objentry.Id);

			return getObj;
		}

		public static Type GetEventArgsType(System.Reflection.EventInfo eventInfo)
		{
			Type t = eventInfo.EventHandlerType;
			System.Reflection.MethodInfo method = t.GetMethod("Invoke");
			System.Reflection.ParameterInfo[] parameters = method.GetParameters();
			// Takes the second parameter of the delegate's Invoke, the args of a (sender, args)
			// handler. Fewer parameters throw IndexOutOfRangeException.
			return parameters[1].ParameterType;
		}
	}
}
