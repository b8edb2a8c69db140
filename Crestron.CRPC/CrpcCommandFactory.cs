/*
 * Turns a parsed JSON-RPC request into a command object by splitting its method name at dots.
 * Names under the reserved Crpc object map to fixed system commands. Any other object name maps to
 * an event, property or method command for that object. A name without a dot, or an unknown Crpc
 * method, raises a CrpcJsonException carrying a JSON-RPC error code.
 */
using System;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    internal class CrpcCommandFactory
    {
        /// <summary>
        /// trans goes only to the commands that need the client connection: listing objects through
        /// its filter, and the two event registrations.
        /// </summary>
        public static ICrpcCommand CreateCommand(ICrpcService service, JSONRPCMethod jsonMethod, IClientTransportLayer trans)
        {
            // Determine the method name.  The method name should be in two parts - Object.Method
            string[] methodparts = jsonMethod.method.Split('.');
            // Split never returns null, so only the length matters; with "Light.On.Now" parts past
            // the second are ignored, giving object Light and method On.
            if (methodparts != null && methodparts.Length > 1)
            {
                string objectname = methodparts[0];
                string methodname = methodparts[1];

                // The comparison is case-sensitive, so "crpc.GetObjects" falls through to the
                // ordinary object branch below.
                if (objectname == "Crpc")               // Reserved System objects
                {
                    switch (methodname)
                    {
                        case "Register":
                            return new CrpcCommandRegister(service, jsonMethod);
                        case "GetObjects":
                            return new CrpcCommandGetObjects(service, jsonMethod, trans);
                        case "GetMembers":
                            return new CrpcCommandGetMembers(service, jsonMethod);
                        case "RegisterEvent":
                            return new CrpcCommandRegisterCrpcEvent(service, jsonMethod, trans);
                        default:
                            throw new CrpcJsonException(JSONRPCConstants.INVALID_METHOD, string.Format("The reserved object {0} does not implement the {1} method", "Crpc", methodname));
                    }
                }
                else
                {
                    // Determine specific method type
                    switch (methodname)
                    {
                        case "RegisterEvent":
                            return new CrpcCommandRegisterEvent(service, jsonMethod, trans, objectname);
                        case "GetProperty":
                            return new CrpcCommandGetProperty(service, jsonMethod, objectname);
                        case "SetProperty":
                            return new CrpcCommandSetProperty(service, jsonMethod, objectname);
                        default:
                            // Any other method name becomes a call on the object; whether the
                            // object or method exists is not checked here.
                            return new CrpcCommandExecuteMethod(service, jsonMethod, objectname, methodname);
                    }
                }
            }
            else
            {
                // A name with no dot ends up here.
                throw new CrpcJsonException(JSONRPCConstants.INVALID_REQUEST, string.Format("The request {0} is not in the Object.Method format", jsonMethod.method));
            }
        }
    }
}
