/*
 * Handles client registration. CheckParameters reads ver, name, uuid, encoding and maxPacketSize
 * and rejects missing or invalid values. Execute then adds a client directory entry built from
 * them to the service. The reply carries the server's version, name, id and maximum packet size,
 * plus the connection parameters of each server transport.
 */
using System;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
	internal class CrpcCommandRegister : ICrpcCommand
	{
		readonly ICrpcService _crpcService;
		readonly JSONRPCMethod _jsonMethod;
		string _ver;
		string _name;
		string _uuid;
		string _encoding;
		int _maxPacket = 0;

		public string Method { get; private set; }

		public CrpcCommandRegister(ICrpcService service, JSONRPCMethod jsonMethod)
		{
			_crpcService = service;
			_jsonMethod = jsonMethod;
			Method = jsonMethod.method;
		}

		public void CheckParameters()
		{
			object pValue;

			if (_jsonMethod.parameters.TryGetValue("ver", out pValue))
				_ver = (string)pValue;
			if (_jsonMethod.parameters.TryGetValue("name", out pValue))
				_name = (string)pValue;
			if (_jsonMethod.parameters.TryGetValue("uuid", out pValue))
				_uuid = (string)pValue;
			if (_jsonMethod.parameters.TryGetValue("encoding", out pValue))
				_encoding = (string)pValue;
			if (_jsonMethod.parameters.TryGetValue("maxPacketSize", out pValue))
			{
				try
				{
					// Json.NET boxes JSON integers as long, so a fractional or non-numeric value
					// fails this unboxing cast. The empty catch absorbs that failure, which leaves
					// _maxPacket at 0.
					long l = (long)pValue;
					// A value outside the int range overflows into the catch, leaving
					// _maxPacket at 0 to be rejected below.
					_maxPacket = checked((int)l);
				}
				catch
				{
				}
			}

			if (String.IsNullOrEmpty(_ver))
				throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, "The ver parameter is required for Crpc.Register", null);
			// The versions are compared as exact strings, so "1.0" and "1.00" do not match.
			if (_ver != _crpcService.Version)
				throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, String.Format("Client protocol version {0} does not match the server {1}", _ver, _crpcService.Version), null);
			if (String.IsNullOrEmpty(_name))
				throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, "The name parameter is required for Crpc.Register", null);
			// The uuid must parse as a Guid here, so RegisterClient can construct one from it
			// without failing.
			if (String.IsNullOrEmpty(_uuid) || !Guid.TryParse(_uuid, out _))
				throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, "The uuid parameter is required for Crpc.Register", null);
			if (String.IsNullOrEmpty(_encoding))
				_encoding = "UTF-8"; //Just hard-code the encoding to UTF-8 for now
			if (_maxPacket <= 0)
				throw new CrpcJsonException(JSONRPCConstants.INVALID_PARAMS, "The maxPacketSize parameter is out-of-range", null);
		}
		
		public JSONRPCResponse Execute()
		{
			return RegisterClient();
		}

		private JSONRPCResponse RegisterClient()
		{
			// CheckParameters has already checked that the uuid parses.
			Guid guid = new Guid(_uuid);

			CrpcDirectory clientdir = new CrpcDirectory();
			// The directory entry gets the fixed version "1.0", not the ver the client sent.
			clientdir.Initialize(_name, "1.0", guid, _maxPacket);

			_crpcService.AddClient(clientdir);
			var resultObject = new JSONRPCRegisterResult(_crpcService.Version, _crpcService.Name, _crpcService.Id.ToString(), _crpcService.MaxPacketSize, "UTF-8", "JSON");

			foreach (IServerTransportLayer svr in _crpcService.ServerTransports)
			{
				// Each transport's parameters are copied into a new dictionary keyed by its Type.
				// When two transports share a Type, only the later one remains.
				resultObject.connections[svr.Type] = new System.Collections.Generic.Dictionary<string, string>(svr.ConnectionParameters);
			}

			return new JSONRPCResponse(resultObject, null, _jsonMethod.id);
		}
	}

	//JSONRPC RESULT FOR CRPC.REGISTER
	internal class JSONRPCRegisterResult
	{
		/// <summary>
		/// Json.NET writes these public fields under their own lowercase names, and those names
		/// form the register reply.
		/// </summary>
		public string ver;
		public string name;
		public string uuid;
		public int maxPacketSize;
		public string encoding;
		public string format;
		public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> connections = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
		public JSONRPCRegisterResult(string vr, string nm, string id, int mps, string enc, string fmt)
		{
			ver = vr;
			name = nm;
			uuid = id;
			maxPacketSize = mps;
			encoding = enc;
			format = fmt;
		}
	}
}
