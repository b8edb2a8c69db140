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
        /// One entry per transport, object name and event for a given args type. Registering again
        /// only updates the handle.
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
                        if (info.TransportLayer == cei.TransportLayer && info.Object.Name == cei.Object.Name && info.EventName == cei.EventName)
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
            // guards against attaching twice per instance and event.
            if(registerEvent) {
                Delegate newHandler = GetEventHandler(ei);
                AddEventHandlerToObject(ei, crpcObj, newHandler);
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
        /// Sends the sender's subscriptions of every event with this args type.
        /// </summary>
        public void RaiseEvent<T>(object sender, T e) where T : CrpcEventArgs
        {
            RaiseEvent(sender, e, null);
        }

        /// <summary>
        /// Invoked through the EventRelay built in GetEventHandler, which names the event raised; a
        /// null event matches them all. The lookup uses the runtime args type, so a derived args
        /// type only matches subscriptions stored under that exact type.
        /// </summary>
        private void RaiseEvent<T>(object sender, T e, EventInfo raised) where T : CrpcEventArgs
        {
            Type type = e.GetType();

            CrpcService.Instance.WriteToLog(LogLevel.Debug, "RaiseEvent called with type: {0}", type.ToString());
            using (new XLock(_registeredEventsSync))
            {
                List<CrpcEventInfo> infoList;
                if (_registeredEvents.TryGetValue(type, out infoList))
                {
                    // Only subscriptions for the object and event raised are sent, even when
                    // several instances or events share an args type.
                    foreach (CrpcEventInfo info in infoList.Where(x => x.Object.Instance == sender && (raised == null || x.EventInfo == raised)))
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
        /// event
        /// </summary>
        private readonly Dictionary<EventInfo, Delegate> _eventDelegateMap = new Dictionary<EventInfo, Delegate>();
        private readonly XLockObject _eventDelegateSync = new XLockObject();

        /// <summary>
        /// The target of one event's handler, so a raise knows which event it came from.
        /// </summary>
        private class EventRelay
        {
            public CrpcEvents Events;
            public EventInfo Event;

            public void Raise<T>(object sender, T e) where T : CrpcEventArgs
            {
                Events.RaiseEvent(sender, e, Event);
            }
        }

        /// <summary>
        /// Retrieves the delegate that CRPC uses as its event handler.  If an existing event handler 
        /// delegates already exists - it is returned, otherwise a new one is created.
        /// </summary>
        private Delegate GetEventHandler(EventInfo ei)
        {
            using (new XLock(_eventDelegateSync))
            {
                Delegate del;
                if (!_eventDelegateMap.TryGetValue(ei, out del))
                {
                    Type evArgsType = CrpcUtility.GetEventArgsType(ei);

                    MethodInfo raiseMethod = typeof(EventRelay).GetMethod("Raise");
                    MethodInfo generic = raiseMethod.MakeGenericMethod(evArgsType);
                    // This throws if the event's delegate signature cannot bind to
                    // Raise<T>(object, T).
                    del = Delegate.CreateDelegate(ei.EventHandlerType, new EventRelay { Events = this, Event = ei }, generic);

                    _eventDelegateMap[ei] = del;
                }
                return del;
            }
        }

        /// <summary>
        /// Weakly keyed, so an instance is released once nothing else holds it; its handlers stay
        /// attached, so a re-registered instance is never given a second one.
        /// </summary>
        private readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, List<EventInfo>> _eventInstanceMap = new System.Runtime.CompilerServices.ConditionalWeakTable<object, List<EventInfo>>();
        private readonly XLockObject _eventInstanceSync = new XLockObject();
        private void AddEventHandlerToObject(EventInfo ei, ICrpcObject target, Delegate handler)
        {
            using (new XLock(_eventInstanceSync))
            {
                if (!IsEventDelegateAdded(target.Instance, ei))
                {
                    ei.AddEventHandler(target.Instance, handler);
                }
            }
        }

        /// <summary>
        /// This check also records the pair when it is absent, so a second call for the same
        /// instance and event returns true.
        /// </summary>
        private bool IsEventDelegateAdded(Object obj, EventInfo ei)
        {
            List<EventInfo> eventList;
            if (_eventInstanceMap.TryGetValue(obj, out eventList))
            {
                bool contained = eventList.Contains(ei);
                if (!contained)
                    eventList.Add(ei);
                return contained;
            }
            else
            {
                List<EventInfo> newEventList = new List<EventInfo>();
                newEventList.Add(ei);
                _eventInstanceMap.Add(obj, newEventList);
                return false;
            }
        }
    }
}
