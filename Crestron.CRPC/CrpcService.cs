/*
 * Serves remote procedure calls over JSON: server transports registered through Add deliver raw
 * bytes to OnTransportReceived, which decodes them with the client's encoding, dispatches them
 * through a command built against this service, and sends back the serialized response. Object
 * registration and lookup are forwarded to a single inner directory, which must be set up once
 * through Initialize. Work queued with AddPostProcessing during a request is kept per thread and
 * runs only after that request's response has been sent. Registering a child object also extends
 * transport filters, so transports that already filter on the parent also pass the child.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    public class CrpcService : ICrpcService, ICrpcDirectory, IDisposable
    {
        /// <summary>
        /// Built as a CrpcDirectory so that Initialize can cast it back to that type and call its
        /// setup method.
        /// </summary>
        private readonly ICrpcDirectory _directory = new CrpcDirectory();
        private ILogger _logger = null;
        private readonly List<ICrpcDirectory> _clients = new List<ICrpcDirectory>();
        private readonly XLockObject _syncClients = new XLockObject();
        private readonly List<IServerTransportLayer> _transports = new List<IServerTransportLayer>();
        private readonly XLockObject _syncTransports = new XLockObject();
        private bool _initialized = false;
        private readonly XLockObject _syncInit = new XLockObject();


        /// <summary>
        /// A shared instance; the public constructor still allows separate services, each with its
        /// own directory.
        /// </summary>
        private static readonly CrpcService _instance = new CrpcService();
        public static CrpcService Instance
        {
            get { return _instance; }
        }


        public CrpcService()
        {
        }


        /// <summary>
        /// Only the first call takes effect, so a later call with another name leaves the name and
        /// id from the first call in place.
        /// </summary>
        public void Initialize(string name)
        {
            using (new XLock(_syncInit))
            {
                if (_initialized)
                    return;

                _initialized = true;

                var dir = (CrpcDirectory)_directory;
                dir.Initialize(name, "1.0", Guid.NewGuid(), CrpcDirectory.MAX_PACKET_SIZE);
            }
        }


        /// <summary>
        /// The logger is replaced on every call, even when the service is already initialized, and
        /// the debug line is written each time.
        /// </summary>
        public void Initialize(string name, ILogger logger)
        {
            _logger = logger;
            Initialize(name);
            WriteToLogConditional(LogLevel.Debug, "CRPC Service initialized with name: {0}", name);
        }


        public IEnumerable<IServerTransportLayer> ServerTransports
        {
            get
            {
                using (new XLock(_syncTransports))
                {
                    //Since this is an enumeration, it is actually executed when the target method starts executing, within the foreach,
                    //and the lock will be guaranteed to be live
                    foreach(var xport in _transports)
                    {
                        yield return xport;
                    }
                }
            }
        }


        /// <summary>
        /// The returned client service is bound to this service's inner directory.
        /// </summary>
        public ICrpcClientService Connect(IClientTransportLayer transport)
        {
            var ret = new CrpcClientService();
            ret.Initialize(_directory);

            return ret;
        }


        /// <summary>
        /// Handlers are attached before the transport joins the list, so requests are served from
        /// then on.
        /// </summary>
        public void Add(IServerTransportLayer transport)
        {
            transport.ReceivedEvent += OnTransportReceived;
            transport.ClosedEvent += OnTransportClosed;

            using (new XLock(_syncTransports))
                _transports.Add(transport);
        }


        /// <summary>
        /// Event registrations tied to this transport are dropped before it leaves the list.
        /// </summary>
        public void Remove(IServerTransportLayer transport)
        {
            _directory.Events.UnregisterEvent(transport);
            
            using (new XLock(_syncTransports))
                _transports.Remove(transport);
        }


        public void AddClient(ICrpcDirectory client)
        {
            using (new XLock(_syncClients))
                _clients.Add(client);
        }


        /// <summary>
        /// Goes through the TRACE-conditional writer, so nothing is logged in builds without TRACE.
        /// </summary>
        public void WriteToLog(LogLevel level, string msg, params object[] args)
        {
            WriteToLogConditional(level, msg, args);
        }


        #region ICrpcDirectory Members

        public string Version
        {
            get { return _directory.Version; }
        }

        public string Name
        {
            get { return _directory.Name; }
        }

        public Guid Id
        {
            get { return _directory.Id; }
        }

        public int MaxPacketSize
        {
            get { return _directory.MaxPacketSize; }
        }

        public IEnumerable<System.Text.Encoding> Encodings
        {
            get { return _directory.Encodings; }
        }

        public ICrpcEvents Events
        {
            get { return _directory.Events; }
        }

        public IEnumerable<IConnectionInfo> AlternateConnections
        {
            get { return _directory.AlternateConnections; }
        }

        public IEnumerable<ICrpcObject> Objects
        {
            get { return _directory.Objects; }
        }

        public int ObjectCount
        {
            get { return _directory.ObjectCount; }
        }


        public ICrpcObject GetProxy(string name)
        {
            return _directory.GetProxy(name);
        }


        public T GetObject<T>(string name) where T : class
        {
            return _directory.GetObject<T>(name);
        }


        public IEnumerable<T> GetObjects<T>() where T : class
        {
            return _directory.GetObjects<T>();
        }


        public void RegisterObject<T>(string name, T instance) where T : class
        {
            _directory.RegisterObject<T>(name, instance);
        }


        /// <summary>
        /// The directory registration runs first, so the child exists before any transport filter
        /// names it.
        /// </summary>
        public void RegisterChildObject<T>(string name, string parentName, T instance) where T : class
        {
            _directory.RegisterChildObject<T>(name, parentName, instance);
            AdjustTransportFilters(parentName, name);
        }


        public void Unregister(string name)
        {
            _directory.Unregister(name);
        }


        public void Unregister<T>(T instance) where T : class
        {
            _directory.Unregister<T>(instance);
        }


        public void RegisterEvent(string objectName, IClientTransportLayer transport, string eventName, string handle)
        {
            _directory.RegisterEvent(objectName, transport, eventName, handle);
        }

        #endregion ICrpcDirectory Members


        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion IDisposable Members

        private class PostProcessing
        {
            public Delegate Action;
            public object[] Parameters;
        }

        /// <summary>
        /// The slot is static, so every service instance on a given thread shares one
        /// post-processing list.
        /// </summary>
        private static readonly LocalDataStoreSlot _postProcessingSlot = Thread.AllocateDataSlot();


        /// <summary>
        /// Actions are queued per thread in a private data slot, so only work added on the thread
        /// that handles a request runs after that request's response. Calling this with no request
        /// in flight leaves the list in the slot until the next response on that thread.
        /// </summary>
        public static void AddPostProcessing(Delegate action, params object[] parameters)
        {
            // Thread data is per thread, so a list started on one thread is never seen by a
            // request served on another.
            var list = (List<PostProcessing>)Thread.GetData(_postProcessingSlot) ?? new List<PostProcessing>();
            list.Add(new PostProcessing { Action = action, Parameters = parameters });

            // Storing the list again is needed only when it was just created, but doing it every
            // time keeps the code simple.
            Thread.SetData(_postProcessingSlot, list);
        }


        /// <summary>
        /// Runs the queued actions in insertion order once the response has been sent. A failing
        /// action is swallowed so the rest still run. The slot is always emptied, even when the list
        /// is empty or missing, so actions never leak into a later request.
        /// </summary>
        private static void PerformPostProcessing()
        {
            try
            {
                var list = (List<PostProcessing>)Thread.GetData(_postProcessingSlot);
                if (list == null)
                    return;

                foreach (var post in list)
                {
                    try
                    {
                        var d = post.Action;
                        var m = d.Method;
                        // Called through reflection with the stored arguments, so their count and
                        // types must match the method's parameters or the call fails and the
                        // failure is swallowed.
                        m.Invoke(d.Target, post.Parameters);
                    }
                    catch
                    {
                    }
                }

            }
            finally
            {
                Thread.SetData(_postProcessingSlot, null);
            }
        }


        /// <summary>
        /// Example: when child B is registered under parent A, a server transport whose filter
        /// contains A gains B, and each of its clients is checked on its own, so a client filtering
        /// on A gains B even if its server transport does not filter on A. The transports lock
        /// stays held for the whole loop, so Add and Remove on other threads wait until it
        /// finishes.
        /// </summary>
        private void AdjustTransportFilters(string parent, string child)
        {
            //Take the new child object and apply the filters to any transports containing the parent
            foreach (var xport in ServerTransports)
            {
                if (xport.FilterContains(parent))
                {
                    xport.AddFilter(child);
                    WriteToLogConditional(LogLevel.Debug, "Added child filter {0} to server transport {1}", child, xport);
                }

                foreach (var cport in xport.Clients)
                {
                    if (cport.FilterContains(parent))
                    {
                        cport.AddFilter(child);
                        WriteToLogConditional(LogLevel.Debug, "Added child filter {0} to client transport {1}", child, cport);
                    }
                }
            }
        }


        /// <summary>
        /// ProcessRequest runs synchronously on the transport's thread, so anything the command
        /// queued with AddPostProcessing is in this thread's slot when the response is sent.
        /// </summary>
        private void OnTransportReceived(IClientTransportLayer clientTrans, byte[] data)
        {
            var rsp = ProcessRequest(clientTrans, data);
            // A null response means a parse or invalid-request error, which gets no reply and
            // skips post-processing.
            if (rsp != null)
            {
                try
                {
                    var msg = CrpcSerializer.Serialize(rsp);
                    WriteToLogConditional(LogLevel.Verbose, "RPC-OUT {0}: {1}", clientTrans, msg);

                    clientTrans.Send(clientTrans.Encoding.GetBytes(msg));

                    // Reached only after a successful serialize and send; if either throws, the
                    // queued actions are not run here.
                    PerformPostProcessing();
                }
                catch (Exception e)
                {
                    WriteToLogConditional(LogLevel.Critical, "Caught exception during serialization: {0}", e);
                }
            }
        }


        /// <summary>
        /// Drops every event subscription tied to the closed client, so events are no longer routed
        /// to it.
        /// </summary>
        private void OnTransportClosed(IClientTransportLayer clientTrans)
        {
            _directory.Events.UnregisterEvent(clientTrans);
        }


        private JSONRPCResponse ProcessRequest(IClientTransportLayer clientTrans, byte[] data)
        {
            // Stays 0 when the failure comes before the request is parsed, so early errors are
            // answered with id 0.
            int id = 0;
            JSONRPCResponse resp = null;
            try
            {
                var json = clientTrans.Encoding.GetString(data, 0, data.Length);
                WriteToLogConditional(LogLevel.Verbose, "RPC-IN {0}: {1}", clientTrans, json);

                var req = CrpcSerializer.DeserializeRequest(json);

                CrpcSerializer.ValidateRequest(req);

                id = req.id;

                //Dispatch to CRPC object
                var crpcCommand = CrpcCommandFactory.CreateCommand(this, req, clientTrans);
                // Validation runs before Execute, so a call rejected here never reaches the target
                // object.
                crpcCommand.CheckParameters(); //Throws an exception if an invalid call is detected

                resp = crpcCommand.Execute();

            }
            catch (CrpcJsonException crpce)
            {
                // Parse and invalid-request errors are only logged and leave resp null; every
                // other code becomes an error response echoing the request id, for example code
                // -32601 for request 7 returns that code and message with id 7.
                switch (crpce.code)
                {
                    case JSONRPCConstants.PARSE_ERROR:
                        WriteToLogConditional(LogLevel.Critical, "JSON parse error: {0}", crpce.exceptionmsg);
                        break;

                    case JSONRPCConstants.INVALID_REQUEST:
                        WriteToLogConditional(LogLevel.Critical, "Invalid request exception: {0}", crpce.exceptionmsg);
                        break;

                    default:
                        {
                            var err = new JSONRPCError(crpce.code, crpce.exceptionmsg, crpce.data);
                            resp = new JSONRPCResponse(null, err, id);
                            WriteToLogConditional(LogLevel.Critical, "CRPC exception returned to client: {0} {1}", crpce.code, crpce.exceptionmsg);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Only the generic -32603 code and message go back to the client; the exception
                // itself is logged.
                var err = new JSONRPCError(-32603, "An unexpected error has occurred", null);
                resp = new JSONRPCResponse(null, err, id);

                WriteToLogConditional(LogLevel.Critical, "Caught exception returned to client: {0}", e);
            }

            return resp;
        }


        /// <summary>
        /// With the Conditional attribute, calls are dropped at compile time where TRACE is not
        /// defined, and a failing format or logger is swallowed so logging never breaks request
        /// handling.
        /// </summary>
        [Conditional("TRACE")]
        private void WriteToLogConditional(LogLevel level, string msg, params object[] args)
        {
            try
            {
                if (_logger != null)
                    _logger.WriteLine(level, String.Format(msg, args));
            }
            catch (Exception)
            {
            }
        }
    }
}
