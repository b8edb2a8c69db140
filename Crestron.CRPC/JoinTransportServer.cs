/*
 * Carries JSON-RPC traffic over string joins. JoinTransportServerBase takes incoming join strings
 * through OnJoinData and reads an 8-character header: version, two-character tag, continue/end
 * flag and four hex digits. It appends each payload to a per-tag JoinTransportClientBase, creating
 * one the first time a tag appears, and on an end flag converts the buffered text to bytes, raises
 * ReceivedEvent and clears the buffer. Outbound, JoinTransportClientBase.Send splits bytes into
 * header-prefixed chunks no longer than the serial join length and passes each to its Sendback
 * callback. The define keeps the [Conditional("TRACE")] WriteToLog calls in this file compiled in.
 */
#define TRACE

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Net;
using Crestron.CRPC.Common;

namespace Crestron.CRPC {
    /// <summary>
    /// Server side of the join transport; it owns one client transport per two-character tag and
    /// reassembles multi-part packets into whole messages before raising ReceivedEvent.
    /// </summary>
    public class JoinTransportServerBase : IServerTransportLayer, IConnectionInfo {
        /// <summary>
        /// Code page used by _serialEncoding to turn join strings into bytes and back, one
        /// character per byte.
        /// </summary>
        public const int ENCODING = 28591;

        /// <summary>
        /// Header layout: version at 0, tag at 1-2, flag at 3, hex length at 4-7, so the payload
        /// starts at TAG_JSON_OFFSET = 8, matching JOIN_HEADER_LENGTH in the client class.
        /// </summary>
        private static readonly int TAG_VERSION_OFFSET = 0; // '2'
        private static readonly int TAG_VERSION_LENGTH = 1;             
        private static readonly int TAG_NUMBER_OFFSET = TAG_VERSION_OFFSET + TAG_VERSION_LENGTH; // '00'-'FF'
        private static readonly int TAG_NUMBER_LENGTH = 2;              
        private static readonly int TAG_CONTINUATION_OFFSET = TAG_NUMBER_OFFSET + TAG_NUMBER_LENGTH; // 'E' or 'C'
        private static readonly int TAG_CONTINUATION_LENGTH = 1;
        private static readonly int TAG_STRING_LEN_OFFSET = TAG_CONTINUATION_OFFSET + TAG_CONTINUATION_LENGTH; // 'xxxx'
        private static readonly int TAG_STRING_LEN_LENGTH = 4;
        private static readonly int TAG_JSON_OFFSET = TAG_STRING_LEN_OFFSET + TAG_STRING_LEN_LENGTH; // '{ .. }'

        private const char JOIN_HEADER_VERSION = '2';

        /// <summary>
        /// Used until Initialize is given a positive length; with 100 the client payload per join
        /// is 100 - 8 = 92 characters.
        /// </summary>
        private const int DEFAULT_SERIAL_JOIN_LENGTH = 100;
        /// <summary>
        /// Passed to every client created afterwards, so set it through Initialize before the first
        /// packet arrives.
        /// </summary>
        protected int _serialJoinLength;
        
        // this is the current send data function (from the S+ module) 
        private simplsharpstringcallback _sendback = null;
        
        protected ConnectionInfo _serverConnInfo = new ConnectionInfo();

        // properties
        private readonly Encoding _serialEncoding = System.Text.Encoding.GetEncoding(ENCODING);
        /// <summary>
        /// Holds placeholder "ip" and "port" values until the IPAddress overload of Initialize
        /// replaces them.
        /// </summary>
        private readonly Dictionary<string, string> _connectionParameters = new Dictionary<string, string>();
        private readonly Encoding _encoding;
        private readonly bool _isConnected = true;
        
        private ILogger _logger = null;

        /// <summary>
        /// Sets defaults so the object works without Initialize: placeholder address, UTF-8
        /// reported as Encoding, default join length.
        /// </summary>
        public JoinTransportServerBase() {
            _connectionParameters["ip"] = "0.0.0.0";
            _connectionParameters["port"] = "0";

            _encoding = System.Text.Encoding.UTF8;
            _serialJoinLength = DEFAULT_SERIAL_JOIN_LENGTH;
        }

        /// <summary>
        /// Records the address and port as strings for ConnectionParameters, then shares the rest
        /// of setup with the other overload.
        /// </summary>
        public void Initialize(IPAddress addr, int port, int serialJoinLength, ILogger logger) {
            _connectionParameters["ip"] = addr.ToString();
            _connectionParameters["port"] = port.ToString();
            Initialize(serialJoinLength, logger);
        }

        /// <summary>
        /// A zero or negative length is ignored and the current value kept; the logger is replaced
        /// even when null, which silences WriteToLog.
        /// </summary>
        public void Initialize(int serialJoinLength, ILogger logger) {
            if (serialJoinLength > 0)
                _serialJoinLength = serialJoinLength;
            
            _logger = logger;
            WriteToLog(LogLevel.DEV, "Initialized server join transport with length: {0}", serialJoinLength.ToString());
        }

        /// <summary>
        /// Serializes OnJoinData so appends to a client's buffer and the check-then-add on
        /// _clientsDictionary are not interleaved.
        /// </summary>
        private XLockObject _streamSync = new XLockObject();
        
        // send data back up to the S+ module eg. AmFmSystem.ToClient (data)
        public simplsharpstringcallback Sendback {
            get {
                return _sendback;
            }
            set {
                _sendback = value;
            }
        }
        
        /// <summary>
        /// Keyed by the two-character tag from the header; entries are added in OnJoinData and
        /// never removed here.
        /// </summary>
        private Dictionary<string, IClientTransportLayer> _clientsDictionary = new Dictionary<string, IClientTransportLayer>();

		public IEnumerable<IClientTransportLayer> Clients {
			get {
				return _clientsDictionary.Values;
			}
		}
        
        /// <summary>
        /// Names are stored lowercased; an empty list means every name passes IsInFilter.
        /// </summary>
        private readonly List<string> _filter = new List<string>();
        private readonly XLockObject _syncFilter = new XLockObject();

        /// <summary>
        /// The lock scope spans the whole enumeration, so _filter cannot change while a caller is
        /// still iterating.
        /// </summary>
        public IEnumerable<string> Filter {
            get {
                using (new XLock(_syncFilter)) {
                    foreach (var name in _filter) {
                        yield return name;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for any name while the filter is empty; otherwise defers to the
        /// case-insensitive FilterContains.
        /// </summary>
        public bool IsInFilter(string name) {
            using (new XLock(_syncFilter)) {
                return (_filter.Count == 0) || (FilterContains(name));
            }
        }

        public bool FilterContains(string name) {
            using (new XLock(_syncFilter)) {
                return _filter.Any(x => name.Equals(x, StringComparison.InvariantCultureIgnoreCase));
            }
        }

        /// <summary>
        /// Lowercasing before the Contains check keeps "Tuner" and "tuner" from being stored twice.
        /// </summary>
        public void AddFilter(string name) {
            string n = name.ToLower();
            using (new XLock(_syncFilter)) {
                if (!_filter.Contains(n))
                    _filter.Add(n);
            }
        }

        /// <summary>
        /// The name is lowercased first so it matches the form AddFilter stored.
        /// </summary>
        public void RemoveFilter(string name) {
            string n = name.ToLower();
            using (new XLock(_syncFilter)) {
                _filter.Remove(n);
            }
        }
        
        #region IServerTransportLayer interface

        public string Type { get { return "symbol/json-rpc";  } }

		public Dictionary<string, string> ConnectionParameters { get { return _connectionParameters; } }
		public Encoding Encoding { get { return _encoding; } }
        
		public IConnectionInfo ServerConnInfo { get { return _serverConnInfo; } }
        public IConnectionInfo Server { get { return _serverConnInfo; } }

		public bool IsConnected { get { return _isConnected; } protected set { }  }

        public ILogger Logger { get { return _logger; } }

        // server events 
        // good place to add / remove clients (Connected and Closed events)
        public event Action<IClientTransportLayer> ConnectedEvent;              
        public event Action<IClientTransportLayer> ClosedEvent;                 

        public event Action<IClientTransportLayer> AcceptedEvent;               
        public event Action<IClientTransportLayer, byte[]> ReceivedEvent;       

        // parse data and raise the receive event (OnClientReceive)
        public void OnJoinData(string pkt)
        {
            // parallel clients receive from a single async event so sync it  
            using (new XLock(_streamSync))
            {
                // Needs at least one payload character after the 8-character header; a header-only
                // string falls through to the length exception.
                if (pkt.Length > TAG_JSON_OFFSET)
                {
                    char version = pkt[TAG_VERSION_OFFSET];
                    // The version is checked before any client lookup, so a bad version leaves
                    // every buffer untouched.
                    if (version != JOIN_HEADER_VERSION)
                        throw new Exception("CRPC join transport invalid version (must be 2)");
                    
                    string tag = pkt.Substring(TAG_NUMBER_OFFSET, TAG_NUMBER_LENGTH);
                    char flag = pkt[TAG_CONTINUATION_OFFSET];
                    // The four hex length characters are not read here; everything after the
                    // header is taken as payload.
                    string data = pkt.Substring(TAG_JSON_OFFSET); 

                    IClientTransportLayer client;
                    // A new tag gets a client with the current Sendback, serial join length and a
                    // copy of the filter; later changes to these on the server do not reach
                    // clients already created.
                    if (!_clientsDictionary.TryGetValue(tag, out client))
                    {
                        client = ClientTransportFactory(tag);
                        _clientsDictionary.Add(tag, client);
                        WriteToLog(LogLevel.DBG, "Created new client transport for tag: {0}", tag);
                    }

                    // The cast holds only if ClientTransportFactory returns a
                    // JoinTransportClientBase or a subclass; an override returning another type
                    // fails here.
                    var jclient = (JoinTransportClientBase)client;
                    jclient.AppendPacket(data);
                    // Both cases are accepted; e.g. "205c" + payload appends and waits, then
                    // "205e" + payload appends, fires the event and clears the buffer for tag
                    // "05".
                    if (flag == 'e' || flag == 'E')
                    { 
                        // final packet in the sequential packet
                        // start the receive event for CRPC
                        byte[] bytes = _serialEncoding.GetBytes(jclient.GetFullPacket());
                        OnClientReceive(jclient, bytes);
                        jclient.ResetPacket();
                    }
                    else if (flag != 'c' && flag != 'C')
                    {
                        // An unknown flag discards whatever that tag had buffered before throwing,
                        // so the next packet starts a fresh message.
                        jclient.ResetPacket();
                        throw new Exception("Continue or End flag (E or E) not found");
                    }
                }
                else {
                    throw new Exception("Invalid packet length (missing tag header)");
                }
            }
        }

        // trigger the receive event if not null
        protected void OnClientReceive(JoinTransportClientBase client, byte[] bytes) {
            // Copying the event to a local avoids a handler being removed between the null check
            // and the call.
            Action<IClientTransportLayer,byte[]> action = ReceivedEvent; 
            if (action != null) {
                // Handler exceptions are swallowed so that OnJoinData still reaches ResetPacket
                // and the tag's buffer is cleared.
                try { action(client, bytes); }
                catch { }
            }
        }

        /// <summary>
        /// Override point for subclasses; the returned object must derive from
        /// JoinTransportClientBase because OnJoinData casts it.
        /// </summary>
        protected virtual IClientTransportLayer ClientTransportFactory(string tag) {
            return new JoinTransportClientBase(tag, _sendback, Filter, _serialJoinLength, Logger);
        }

        /// <summary>
        /// Formatting or logger failures are caught so logging can never break packet handling.
        /// </summary>
        [Conditional("TRACE")]
        protected void WriteToLog(LogLevel level, string msg, params object[] args) {
            try {
                if (_logger != null) 
                    _logger.WriteLine(level, string.Format(msg, args));
            }
            catch(Exception) {
            }
        }

        #endregion

    }

    // inner transport from CRPCServer to the join transport server
    public class JoinTransportClientBase : IClientTransportLayer, IConnectionInfo
    {
        /// <summary>
        /// Same code page as the server, so bytes sent here and strings reassembled there convert
        /// consistently.
        /// </summary>
        public const int ENCODING = 28591;

        private readonly int _serialJoinLength;
        private readonly int _maxPayloadSize;
        
        /// <summary>
        /// Version (1) + tag (2) + flag (1) + hex length (4); subtracted from the join length to
        /// get the payload room per packet.
        /// </summary>
        private const int JOIN_HEADER_LENGTH = 8;
        private const string JOIN_HEADER_VERSION = "2";
    
        // this is the current send data function (from the S+ module) 
        private simplsharpstringcallback _sendback = null;

        // properties
        private readonly Encoding _serialEncoding = System.Text.Encoding.GetEncoding(ENCODING);
        private readonly Dictionary<string, string> _connectionParameters = new Dictionary<string, string>();
        private readonly Encoding _encoding;
        private readonly bool _isConnected = true;
        
        // join specific populated from server
        protected ConnectionInfo _serverConnInfo = new ConnectionInfo();
        /// <summary>
        /// The server's tag, copied verbatim into every outgoing header so the far end can route
        /// the reply.
        /// </summary>
        private readonly string _pktTagFromServer = "";

        // built each time data comes in via AppendPacket()
        // contains: json + json ...
        private StringBuilder _sbuilder = new StringBuilder();

        private ILogger _logger = null;

        /// <summary>
        /// _maxPayloadSize is fixed here; e.g. a join length of 100 leaves 92 payload characters
        /// per packet.
        /// </summary>
        public JoinTransportClientBase(string tag, simplsharpstringcallback sendFunc, int serialJoinLength, ILogger logger) {
            _encoding = System.Text.Encoding.UTF8;

            _pktTagFromServer = tag;
            _sendback = sendFunc;

            _connectionParameters["ip"] = "0.0.0.0";
            _connectionParameters["port"] = "0";
            _serialJoinLength = serialJoinLength;
            _maxPayloadSize = _serialJoinLength - JOIN_HEADER_LENGTH;

            _logger = logger;
            WriteToLog(LogLevel.DEV, "Initialized client join transport with length: {0}", serialJoinLength.ToString());
        }

        /// <summary>
        /// Lowercases each filter name, matching what AddFilter stores; the enumerable is read once
        /// here, so this is a snapshot.
        /// </summary>
        public JoinTransportClientBase(string tag, simplsharpstringcallback sendFunc, IEnumerable<string> filter, int serialJoinLength, ILogger logger) 
            : this(tag, sendFunc, serialJoinLength, logger) {
            _filter.AddRange(filter.Select(x => x.ToLower()));    
        }
        
        // send data back up to the S+ module eg. AmFmSystem.ToClient (data)
        public simplsharpstringcallback Sendback {
            get {
                return _sendback;
            }
            set {
                _sendback = value;
            }
        }
        
		public string Type { get { return "symbol/json-rpc";  } }

		public Dictionary<string, string> ConnectionParameters { get { return _connectionParameters; } }
		public Encoding Encoding { get { return _encoding; } }
        public IConnectionInfo ServerConnInfo { get { return _serverConnInfo; } }
        public IConnectionInfo Server { get { return _serverConnInfo; } }

        public bool IsConnected { get { return _isConnected; } protected set { } }

        // server events 
        public event Action<IClientTransportLayer> ConnectedEvent;
        public event Action<IClientTransportLayer> ClosedEvent;

        public event Action<IClientTransportLayer, byte[]> ReceivedEvent;

        private readonly XLockObject _sync = new XLockObject();

        
        // get outbound data from within CRPC and send as a join packet
        // send out data via callback eg. AmFmSystem.ToClient(data) (join packet)
        public void Send(byte[] data) {
            // Holding _sync keeps the chunks of one message contiguous when several threads send
            // through the same client.
            using (new XLock(_sync)) {
                int idx = 0;
                // Data that fits is sent as a single 'e' packet; only larger data is split.
                if (data.Length > _maxPayloadSize) {
                    // seems we need to build a packet in parts
                    while (idx < data.Length) {
                        // the size each chunk
                        int chunksize = (data.Length - idx > _maxPayloadSize ? _maxPayloadSize : data.Length - idx);
                        
                        // 'e' is the last packet in this sequence 
                        string flag = (((idx + chunksize) >= data.Length) ? "e" : "c");

                        // Four lowercase hex digits, e.g. 92 becomes "005c" and 16 becomes "0010".
                        string len = chunksize.ToString("x4");
                        string pkt = JOIN_HEADER_VERSION + _pktTagFromServer + flag + len;
                        // Each byte maps to one character, so the chunk string length equals
                        // chunksize and the packet stays within the join length.
                        pkt += _serialEncoding.GetString(data, idx, chunksize);

                        idx += chunksize;
                        SendJoin(pkt);

                        WriteToLog(LogLevel.DBG, "Sent packetized data with payload length: {0}", pkt.Length.ToString());
                    }
                }
                else {
                    // Empty data still produces one 8-character header packet with length "0000".
                    string len = data.Length.ToString("x4");
                    string pkt = JOIN_HEADER_VERSION + _pktTagFromServer + "e" + len;
                    pkt += _serialEncoding.GetString(data, 0, data.Length);

                    SendJoin(pkt);

                    WriteToLog(LogLevel.DEV, "Sent data with payload length: {0}", pkt.Length.ToString());
                }
            }
        }
        
        /// <summary>
        /// Called by the server under its stream lock; the buffer grows until an end flag arrives.
        /// </summary>
        internal void AppendPacket(string partial) {
            _sbuilder.Append(partial);
        }

        internal string GetFullPacket() {
            return _sbuilder.ToString();
        }
        
        /// <summary>
        /// Setting Length to zero clears the builder and keeps its allocated capacity for the next
        /// message.
        /// </summary>
        internal void ResetPacket() {
            _sbuilder.Length = 0; 
        }

        #region Filters

        /// <summary>
        /// Same lowercase-storage rules as the server filter; starts as a copy of the server filter
        /// when built by its factory.
        /// </summary>
        private readonly List<string> _filter = new List<string>();
        private readonly XLockObject _syncFilter = new XLockObject();

        public IEnumerable<string> Filter {
            get {
                using (new XLock(_syncFilter)) {
                    foreach (var name in _filter) {
                        yield return name;
                    }
                }
            }
        }

        public bool IsInFilter(string name) {
            using (new XLock(_syncFilter)) {
                return (_filter.Count == 0) || (FilterContains(name));
            }
        }

        public bool FilterContains(string name) {
            using (new XLock(_syncFilter)) {
                return _filter.Any(x => name.Equals(x, StringComparison.InvariantCultureIgnoreCase));
            }
        }

        public void AddFilter(string name) {
            string n = name.ToLower();
            using (new XLock(_syncFilter)) {
                if (!_filter.Contains(n))
                    _filter.Add(n);
            }
        }

        public void RemoveFilter(string name) {
            string n = name.ToLower();
            using (new XLock(_syncFilter)) {
                _filter.Remove(n);
            }
        }
        #endregion

        // triggered in the Send method above
        protected virtual void SendJoin(string joinData) {
            if (Sendback != null)
                Sendback(joinData);
        }
        
        [Conditional("TRACE")]
        protected void WriteToLog(LogLevel level, string msg, params object[] args) {
            try {
                if (_logger != null) 
                    _logger.WriteLine(level, string.Format(msg, args));
            }
            catch(Exception) {
            }
        }
    }

    /// <summary>
    /// Callback type used for both outbound join strings (Sendback) and any consumer taking a
    /// single string.
    /// </summary>
    public delegate void simplsharpstringcallback(string s);
}
