/*
 * Keeps the server-side state of one transport: its type, its list of connected clients, UTF-8
 * encoding, connection parameters and a name filter. Initialize must be called before Clients is
 * used, since it sets the type and creates the client list, which is null until then. The filter
 * decides which names pass: an empty filter lets every name through, and otherwise IsInFilter
 * matches names regardless of case. The Accepted, Closed and Received events carry the client and,
 * for receives, the raw bytes.
 */
extern alias CommonCRPC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonCRPC::Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    public class ServerTransportLayer : IServerTransportLayer, IConnectionInfo
    {
        private List<IClientTransportLayer> _clients;

        private string _type;

        public string Type
        {
            get { return _type; }
        }

        private string _transportlayertype = string.Empty;

        public Dictionary<string, string> ConnectionParameters
        {
            get { return _connectionParameters; }
        }

        private Dictionary<string, string> _connectionParameters = new Dictionary<string, string>();

        private readonly Encoding _encoding;

        public Encoding Encoding
        {
            get { return _encoding; }
        }

        public string Name
        {
            get { return _transportlayertype; }
        }

        public event Action<IClientTransportLayer> AcceptedEvent;
        public event Action<IClientTransportLayer> ClosedEvent;
        public event Action<IClientTransportLayer, byte[]> ReceivedEvent;

        public IEnumerable<IClientTransportLayer> Clients
        {
            get { return _clients; }
        }

        readonly List<string> _filter = new List<string>();

        public IEnumerable<string> Filter { get { return _filter; } }

        public bool IsInFilter(string name)
        {
            // An empty filter means no restriction; with the single entry "audio", "Audio" passes
            // and "video" does not.
            return _filter.Count == 0 || FilterContains(name);
        }

        public bool FilterContains(string name)
        {
            return _filter.Any(x => name.Equals(x, StringComparison.InvariantCultureIgnoreCase));
        }

        public void AddFilter(string name)
        {
            // Entries are stored lower-cased and deduplicated, so adding "Audio" and then "audio"
            // keeps one entry.
            string lowerName = name.ToLower();
            if (!_filter.Contains(lowerName)) _filter.Add(lowerName);
        }

        public void RemoveFilter(string name)
        {
            // Lower-cased the same way as in AddFilter so the removal matches the stored entry; a
            // name that is not present is ignored.
            string lowerName = name.ToLower();
            _filter.Remove(lowerName);
        }

        public ServerTransportLayer()
        {
            _encoding = Encoding.UTF8;
        }

        public void Initialize(string type)
        {
            _type = type;

            // Calling Initialize again replaces the list, dropping any clients held before.
            _clients = new List<IClientTransportLayer>();
        }
    }
}
