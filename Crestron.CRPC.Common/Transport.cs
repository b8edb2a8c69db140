using System;
using System.Collections.Generic;
using System.Text;

namespace Crestron.CRPC.Common
{
    /// <summary>
    /// Describes a connection as a type string plus free-form key/value parameters.
    /// </summary>
    public interface IConnectionInfo
    {
        string Type { get; }
        Dictionary<string, string> ConnectionParameters { get; }
    }

    /// <summary>
    /// One client connection: requests arrive through ReceivedEvent and replies and events leave
    /// through Send. The filter names the objects this client may see (empty lets all through).
    /// </summary>
    public interface IClientTransportLayer
    {
        Encoding Encoding { get; }
        IConnectionInfo Server { get; }
        bool IsConnected { get; }

        event Action<IClientTransportLayer> ConnectedEvent;
        event Action<IClientTransportLayer> ClosedEvent;
        event Action<IClientTransportLayer, byte[]> ReceivedEvent;

        void Send(byte[] data);

        IEnumerable<string> Filter { get; }
        bool IsInFilter(string name);
        bool FilterContains(string name);
        void AddFilter(string name);
        void RemoveFilter(string name);
    }

    /// <summary>
    /// A listening transport that the service is added to; each accepted client raises
    /// ReceivedEvent with its own client transport.
    /// </summary>
    public interface IServerTransportLayer : IConnectionInfo
    {
        Encoding Encoding { get; }

        event Action<IClientTransportLayer> AcceptedEvent;
        event Action<IClientTransportLayer> ClosedEvent;
        event Action<IClientTransportLayer, byte[]> ReceivedEvent;

        IEnumerable<IClientTransportLayer> Clients { get; }

        IEnumerable<string> Filter { get; }
        bool IsInFilter(string name);
        bool FilterContains(string name);
        void AddFilter(string name);
        void RemoveFilter(string name);
    }

    public enum LogLevel
    {
        DEV,
        DBG,
        Verbose,
        Debug,
        Error,
        Critical
    }

    public interface ILogger
    {
        void WriteLine(LogLevel level, string message);
    }
}
