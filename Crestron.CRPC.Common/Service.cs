using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace Crestron.CRPC.Common
{
    /// <summary>
    /// A directory of named objects published over CRPC, with its own identity and event registry.
    /// </summary>
    public interface ICrpcDirectory
    {
        string Version { get; }
        string Name { get; }
        Guid Id { get; }
        int MaxPacketSize { get; }
        IEnumerable<Encoding> Encodings { get; }
        ICrpcEvents Events { get; }
        IEnumerable<IConnectionInfo> AlternateConnections { get; }
        IEnumerable<ICrpcObject> Objects { get; }
        int ObjectCount { get; }

        ICrpcObject GetProxy(string name);
        T GetObject<T>(string name) where T : class;
        IEnumerable<T> GetObjects<T>() where T : class;
        void RegisterObject<T>(string name, T instance) where T : class;
        void RegisterChildObject<T>(string name, string parentName, T instance) where T : class;
        void Unregister(string name);
        void Unregister<T>(T instance) where T : class;
        void RegisterEvent(string objectName, IClientTransportLayer transport, string eventName, string handle);
    }

    /// <summary>
    /// What the commands need of the service besides its directory: the transports it serves on
    /// and the client directories registered with it.
    /// </summary>
    public interface ICrpcService : ICrpcDirectory
    {
        IEnumerable<IServerTransportLayer> ServerTransports { get; }
        void AddClient(ICrpcDirectory client);
    }

    /// <summary>
    /// A client-side view of a service's directory.
    /// </summary>
    public interface ICrpcClientService : ICrpcDirectory
    {
        IServerTransportLayer Transport { get; }
    }

    /// <summary>
    /// One registered object: its identity and the members a client can reach.
    /// </summary>
    public interface ICrpcObject
    {
        string Name { get; }
        string Version { get; }
        Guid Id { get; }
        bool IsSystemObject { get; }
        object Instance { get; }
        IEnumerable<string> Interfaces { get; }
        IEnumerable<string> Categories { get; }
        Dictionary<string, MethodInfo> Methods { get; }
        Dictionary<string, EventInfo> Events { get; }
        Dictionary<string, PropertyInfo> Properties { get; }
        Dictionary<string, IParameterCastCollection> CastableParameters { get; }
        IEnumerable<string> Children { get; }
        bool AddChild(string childName);
    }

    /// <summary>
    /// Client event subscriptions and their delivery.
    /// </summary>
    public interface ICrpcEvents
    {
        void RegisterEvent(IClientTransportLayer transport, string eventName, string handle, EventInfo ei, ICrpcObject crpcObj, Type paramType);
        void UnregisterEvent(IServerTransportLayer serverTrans);
        void UnregisterEvent(IClientTransportLayer clientTrans);
        void UnregisterEvent(ICrpcObject obj);
        void RaiseEvent<T>(object sender, T e) where T : CrpcEventArgs;
    }

    /// <summary>
    /// One parsed request: CheckParameters throws on a bad call, Execute gives the reply.
    /// </summary>
    public interface ICrpcCommand
    {
        string Method { get; }
        void CheckParameters();
        JSONRPCResponse Execute();
    }

    public interface IParameterCaster
    {
        string ParameterName { get; }
        int ParameterIndex { get; }
        object PerformCast(object src);
    }

    public interface IParameterCastCollection
    {
        IEnumerable<IParameterCaster> ParameterCasters { get; }
        bool IsCastNecessary { get; }
        void AddCaster(IParameterCaster caster);
        void PerformCasts(Dictionary<string, object> paramDictionary);
    }
}
