using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Linq;

namespace Crestron.CRPC
{
	/// <summary>
	/// Client transport that opens a TCP connection per Send and keeps a case-insensitive name
	/// filter.
	/// </summary>
	public class ClientTransportLayer : Common.IClientTransportLayer, Common.IConnectionInfo
	{
		string _transportlayertype;
		string _type;

		Dictionary<string, string> _connectionParameters;
		readonly System.Text.Encoding _encoding;

		bool _isconnected = false;
		Common.IConnectionInfo _server = null;

		readonly List<string> _filter = new List<string>();

		public string Type
		{
			get
			{
				return _type;
			}
		}
		public Dictionary<string, string> ConnectionParameters
		{
			get 
			{
				return _connectionParameters;
			}
		}
		public Encoding Encoding
		{
			get
			{
				return _encoding;
			}
		}
		public Common.IConnectionInfo Server
		{
			get { return _server; }
		}

		public string Name
		{
			get
			{
				return _transportlayertype;
			}
		}

		public event Action<Common.IClientTransportLayer> ConnectedEvent;

		public event Action<Common.IClientTransportLayer> ClosedEvent;

		public bool IsConnected
		{
			get { return _isconnected; }
		}

		public event Action<Common.IClientTransportLayer, byte[]> ReceivedEvent;

		/// <summary>
		/// This constructor sets only Name; Type and ConnectionParameters stay null, so Send does
		/// nothing.
		/// </summary>
		public ClientTransportLayer(string transportLayerType)
		{
			this._transportlayertype = transportLayerType;

			this._encoding = Encoding.UTF8;
		}

		public ClientTransportLayer(string type, string ipaddr, int port)
		{
			this._type = type;

			this._encoding = Encoding.UTF8;
			_connectionParameters = new Dictionary<string, string>();
			_connectionParameters.Add("ip", ipaddr);
			_connectionParameters.Add("port", port.ToString());
		}

		public void Send(byte[] data)
		{
			switch (Type)
			{
				case "TCP":
					// A new socket is connected on every Send and closed after sending.
					Socket sock = ConnectSocket(_connectionParameters["ip"], Int32.Parse(_connectionParameters["port"]));
					if (sock == null)
						throw new SocketException();
					// Socket.Send may send fewer bytes than data.Length; the returned count is not
					// checked.
					using (sock)
						sock.Send(data, data.Length, 0);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Tries each resolved address in order and returns the first connected socket, or null
		/// when none connects.
		/// </summary>
		private static Socket ConnectSocket(string server, int port)
		{
			Socket s = null;
			IPHostEntry hostEntry = null;

			// Get host related information.
			hostEntry = Dns.GetHostEntry(server);

			// Loop through the AddressList to obtain the supported AddressFamily. This is to avoid 
			// an exception that occurs when the host IP Address is not compatible with the address family 
			// (typical in the IPv6 case). 
			foreach (IPAddress address in hostEntry.AddressList)
			{
				IPEndPoint ipe = new IPEndPoint(address, port);
				Socket tempSocket =
					new Socket(ipe.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

				// A refused or unreachable address is closed and the next one tried.
				try
				{
					tempSocket.Connect(ipe);
				}
				catch (SocketException)
				{
					tempSocket.Close();
					continue;
				}

				if (tempSocket.Connected)
				{
					s = tempSocket;
					break;
				}
				else
				{
					continue;
				}
			}
			return s;
		}

		#region ------------------ FILTER MEMBERS -----------------------
		//FILTER STRING COLLECTION
		public IEnumerable<string> Filter
		{
			get { return _filter; }
		}

		//CHECK IF A STRING IS ON THE FILTER
		public bool IsInFilter(string name)
		{
			// An empty filter lets every name through; once any name is added, only listed names
			// pass.
			return (_filter.Count == 0) ? true : FilterContains(name);
		}

		public bool FilterContains(string name)
		{
			return _filter.Any(x => name.Equals(x, StringComparison.OrdinalIgnoreCase));
		}

		//ADD A STRING TO THE FILTER
		public void AddFilter(string name)
		{
			// Names are stored in lower case so add and remove match regardless of case.
			string tmp = name.ToLower();
			if (!_filter.Contains(tmp))
				_filter.Add(tmp);
		}

		//REMOVE A STRING FROM THE FILTER
		public void RemoveFilter(string name)
		{
			string tmp = name.ToLower();
			_filter.Remove(tmp);
		}
		#endregion
	}
}
