/*
 * Exposes a directory through ICrpcDirectory by forwarding every member to the directory passed to
 * Initialize. It also owns a server transport layer, which it creates at the same point. Until
 * Initialize runs, the directory field is null, so every forwarded member throws a
 * NullReferenceException and Transport returns null.
 */
using System;
using System.Collections.Generic;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    public class CrpcClientService : ICrpcClientService, ICrpcDirectory, IDisposable
    {
        /// <summary>
        /// Set only by Initialize; every member in the ICrpcDirectory region reads through it.
        /// </summary>
        ICrpcDirectory _directory;

        ServerTransportLayer _servertransportlayer;

        #region ICrpcDirectory members
        public string Version { get { return _directory.Version; } }
        public string Name { get { return _directory.Name; } }
        public Guid Id { get { return _directory.Id; } }
        public int MaxPacketSize { get { return _directory.MaxPacketSize; } }
        public IEnumerable<System.Text.Encoding> Encodings { get { return _directory.Encodings; } }
        public IEnumerable<IConnectionInfo> AlternateConnections { get { return _directory.AlternateConnections; } }
        public IEnumerable<ICrpcObject> Objects { get { return _directory.Objects; } }
        public int ObjectCount { get { return _directory.ObjectCount; } }
        public ICrpcObject GetProxy(string name) { return _directory.GetProxy(name); }
        public ICrpcEvents Events { get { return _directory.Events; } }
        public T GetObject<T>(string name) where T : class { return _directory.GetObject<T>(name); }
        public IEnumerable<T> GetObjects<T>() where T : class { return _directory.GetObjects<T>(); }
        public void RegisterObject<T>(string name, T instance) where T : class { _directory.RegisterObject<T>(name, instance); }
        public void RegisterChildObject<T>(string name, string parentName, T instance) where T : class { _directory.RegisterChildObject<T>(name, parentName, instance); }
        public void Unregister(string name) { _directory.Unregister(name); }
        public void Unregister<T>(T instance) where T : class { _directory.Unregister<T>(instance); }
        public void RegisterEvent(string objectName, IClientTransportLayer transport, string eventName, string handle) { _directory.RegisterEvent(objectName, transport, eventName, handle); }
        #endregion

        /// <summary>
        /// Does nothing; neither the directory nor the transport is released here.
        /// </summary>
        public void Dispose()
        {
        }

        public IServerTransportLayer Transport
        {
            get { return _servertransportlayer; }
        }

        public CrpcClientService()
        {
        }

        /// <summary>
        /// Call this before using any other member; calling it again replaces both the directory
        /// and the transport.
        /// </summary>
        public void Initialize(ICrpcDirectory directory)
        {
            _directory = directory;
            _servertransportlayer = new ServerTransportLayer();
            // The transport is initialized with an empty string argument, so it exists only after
            // Initialize.
            _servertransportlayer.Initialize("");
        }
    }
}
