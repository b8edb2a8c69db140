using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    /// <summary>
    /// Keeps client subscriptions, grouped by event args type, and forwards raised events to each
    /// subscriber's transport.
    /// </summary>
    public class CrpcEvents : ICrpcEvents
    {
        public CrpcEvents()
        {
        }

        private readonly Dictionary<Type, List<CrpcEventInfo>> _registeredEvents = new Dictionary<Type,List<CrpcEventInfo>>();
        private readonly XLockObject _registeredEventsSync = new XLockObject();

        /// <summary>
        /// One entry per transport and object name for a given args type. Registering again only
        /// updates the handle.
        /// </summary>
        public void RegisterEvent(IClientTransportLayer transport, string eventName, string handle, EventInfo ei, ICrpcObject crpcObj, Type paramType)
        {
            CrpcEventInfo cei = new CrpcEventInfo();
            cei.Handle = handle;
            cei.EventName = eventName;
            cei.TransportLayer = transport;
            cei.Object = crpcObj;
            cei.EventInfo= ei;

            bool registerEvent = false;
            using (new XLock(_registeredEventsSync))
            {
                List<CrpcEventInfo> infoList;
                if (_registeredEvents.TryGetValue(paramType, out infoList))
                {
                    bool addNew = true;
                    foreach (CrpcEventInfo info in infoList)
                    {
                        // Matching ignores eventName, so a second event with the same args type on
                        // the same object from the same client replaces the first subscription's
                        // handle.
                        if (info.TransportLayer == cei.TransportLayer && info.Object.Name == cei.Object.Name)
                        {
                            info.Handle = handle;
                            addNew = false;
                            break;
                        }
                    }
                    if (addNew)
                    {   // it's not already registered
                        registerEvent = true;
                        _registeredEvents[paramType].Add(cei);
                    }
                }
                else
                {
                    registerEvent = true;
                    List<CrpcEventInfo> newList = new List<CrpcEventInfo>();
                    newList.Add(cei);
                    _registeredEvents.Add(paramType, newList);
                }

            }
            

            // The handler is attached outside the registry lock. AddEventHandlerToObject still
            // guards against attaching twice per instance and args type.
            if(registerEvent) {
                Delegate newHandler = GetEventHandler(ei, paramType);
                AddEventHandlerToObject(ei, crpcObj, paramType, newHandler);
            }
        }

        public void UnregisterEvent(IServerTransportLayer serverTrans)
        {
            foreach (IClientTransportLayer trans in serverTrans.Clients)
            {
                UnregisterEvent(trans);
            }
        }

        public void UnregisterEvent(IClientTransportLayer clientTrans)
        {
            using (new XLock(_registeredEventsSync))
            {
                foreach (List<CrpcEventInfo> l in _registeredEvents.Values)
                {
                    List<int> indicesToRemove = new List<int>();
                    for (int i = 0; i < l.Count; i++)
                    {
                        CrpcEventInfo cei = l[i];
                        if(cei.TransportLayer.Equals(clientTrans)) {
                            indicesToRemove.Add(i);
                        }
                    }
                    // Indices are removed from highest to lowest so earlier removals do not shift
                    // later targets.
                    indicesToRemove.Reverse();
                    foreach(int index in indicesToRemove)
                    {
                        l.RemoveAt(index);
                    }
                }
            }
        }

        /// <summary>
        /// Matching is by object name, so any registered object with the same name loses its
        /// subscriptions too.
        /// </summary>
        public void UnregisterEvent(ICrpcObject obj)
        {
            using (new XLock(_registeredEventsSync))
            {
                foreach (List<CrpcEventInfo> l in _registeredEvents.Values)
                {
                    List<int> indicesToRemove = new List<int>();
                    for (int i = 0; i < l.Count; i++)
                    {
                        CrpcEventInfo cei = l[i];
                        if (cei.Object.Name == obj.Name)
                        {
                            indicesToRemove.Add(i);
                        }
                    }
                    indicesToRemove.Reverse();
                    foreach (int index in indicesToRemove)
                    {
                        l.RemoveAt(index);
                    }
                }
            }
        }

        /// <summary>
        /// Invoked through the delegate built in GetEventHandler. The lookup uses the runtime args
        /// type, so a derived args type only matches subscriptions stored under that exact type.
        /// </summary>
        public void RaiseEvent<T>(object sender, T e) where T : CrpcEventArgs
        {
            Type type = e.GetType();

            CrpcService.Instance.WriteToLog(LogLevel.Debug, "RaiseEvent called with type: {0}", type.ToString());
            using (new XLock(_registeredEventsSync))
            {
                List<CrpcEventInfo> infoList;
                if (_registeredEvents.TryGetValue(type, out infoList))
                {
                    // Only subscriptions for the object that raised the event are sent, even when
                    // several instances share an args type.
                    foreach (CrpcEventInfo info in infoList.Where(x => x.Object.Instance == sender))
                    {
                        // Sending happens while the registry lock is held, so a slow transport
                        // delays registration and unregistration.
                        SendEventToClient(info, e);
                    }
                }
            }
        }

        private void SendEventToClient(CrpcEventInfo cei, CrpcEventArgs args)
        {
            string evName;
            string objName;
            string json;

            try
            {
                evName = (cei.EventInfo == null) ? cei.EventName : cei.EventInfo.Name;
                // System objects are reported to clients under the reserved name "Crpc".
                objName = (cei.Object.IsSystemObject) ? "Crpc" : cei.Object.Name;

                JSONRPCEvent rpcEvent = new JSONRPCEvent(objName,
                    new JSONRPCEvent.JSONRPCEventParams(evName, cei.Handle, args.EventParameters), 1);

                json = CrpcSerializer.Serialize(rpcEvent);

                CrpcService.Instance.WriteToLog(LogLevel.Debug, "RPC-EVENT {0}: {1}", cei.TransportLayer.ToString(), json);

                byte[] data = cei.TransportLayer.Encoding.GetBytes(json);
                cei.TransportLayer.Send(data);
            }
            catch (Exception e)
            {
                CrpcService.Instance.WriteToLog(LogLevel.Error, "Caught exception during event serialization: {0}", e.ToString());
            }
        }

        /// <summary>
        /// Manages a collection of DELEGATES to be used as the EVENT HANDLER for a particular
        /// event type
        /// </summary>
        private readonly Dictionary<Type, Delegate> _eventDelegateMap = new Dictionary<Type, Delegate>();
        private readonly XLockObject _eventDelegateSync = new XLockObject();

        /// <summary>
        /// Retrieves the delegate that CRPC uses as its event handler.  If an existing event handler 
        /// delegates already exists - it is returned, otherwise a new one is created.
        /// </summary>
        private Delegate GetEventHandler(EventInfo ei, Type paramType)
        {
            using (new XLock(_eventDelegateSync))
            {
                Delegate del;
                if (!_eventDelegateMap.TryGetValue(paramType, out del))
                {
                    Type evArgsType = CrpcUtility.GetEventArgsType(ei);

                    MethodInfo mergedMethod = typeof(CrpcEvents).GetMethod("RaiseEvent");
                    MethodInfo generic = mergedMethod.MakeGenericMethod(evArgsType);
                    // This throws if the event's delegate signature cannot bind to
                    // RaiseEvent<T>(object, T).
                    del = Delegate.CreateDelegate(ei.EventHandlerType, this, generic);

                    _eventDelegateMap[paramType] = del;
                }
                return del;
            }
        }

        private readonly Dictionary<object, List<Type>> _eventInstanceMap = new Dictionary<object, List<Type>>();
        private readonly XLockObject _eventInstanceSync = new XLockObject();
        private void AddEventHandlerToObject(EventInfo ei, ICrpcObject target, Type paramType, Delegate handler)
        {
            using (new XLock(_eventInstanceSync))
            {
                if (!IsEventDelegateAdded(target.Instance, paramType))
                {
                    ei.AddEventHandler(target.Instance, handler);
                }
            }
        }

        /// <summary>
        /// This check also records the pair when it is absent, so a second call for the same
        /// instance and type returns true.
        /// </summary>
        private bool IsEventDelegateAdded(Object obj, Type paramType)
        {
            List<Type> paramTypeList;
            if (_eventInstanceMap.TryGetValue(obj, out paramTypeList))
            {
                bool contained = paramTypeList.Contains(paramType);
                if (!contained)
                    paramTypeList.Add(paramType);
                return contained;
            }
            else
            {
                List<Type> newTypeList = new List<Type>();
                newTypeList.Add(paramType);
                // The instance is the key, so registered objects stay referenced here after they
                // are unregistered.
                _eventInstanceMap.Add(obj, newTypeList);
                return false;
            }
        }
    }
}
