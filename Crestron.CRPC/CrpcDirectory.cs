/*
 * Keeps the named registry of objects exposed over CRPC, together with the directory's identity,
 * packet size and encodings. Initialize stores the identity and registers the reserved service
 * object. Registration does several steps in order: it checks the reserved-name rule, requires
 * CrpcObjectAttribute on the instance type, reuses or builds a per-type CrpcDescriptor, wraps the
 * instance in a CrpcObject, adds it under its name and then announces it. Removal drops the
 * object's event subscriptions before deleting its entry, and adds and removals of non-system
 * objects are announced through the service object. The object table and the descriptor cache each
 * have their own lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    public class CrpcDirectory : ICrpcDirectory, IDisposable
    {
        #region Internal Constants

        internal const int MAX_PACKET_SIZE = 65536;

        /// <summary>
        /// Names starting with this prefix are reserved for system objects: RegisterObject rejects
        /// them and RegisterSystemObject requires them, so user names and system names cannot
        /// collide.
        /// </summary>
        private const string RESERVED_OBJECT_NAME_PREFIX = "_Crpc";

        #endregion

        #region Private Fields

        /// <summary>
        /// Maps each registered name to its wrapper; names are unique keys, and every read or write
        /// goes through _syncObjects.
        /// </summary>
        private readonly Dictionary<string, ICrpcObject> _objects = new Dictionary<string, ICrpcObject>();
        private readonly XLockObject _syncObjects = new XLockObject();

        /// <summary>
        /// Caches one CrpcDescriptor per runtime type, so all objects of the same class share one
        /// set of reflected member tables; guarded by _syncDescriptor.
        /// </summary>
        private readonly Dictionary<Type, CrpcDescriptor> _objectDescriptor = new Dictionary<Type, CrpcDescriptor>();
        private readonly XLockObject _syncDescriptor = new XLockObject();

        /// <summary>
        /// Reserved system object registered by Initialize; it raises the add and remove
        /// notifications for non-system objects.
        /// </summary>
        internal readonly CrpcServiceObject _crpcServiceObject = new CrpcServiceObject();

        /// <summary>
        /// Holds the subscriptions made through RegisterEvent; RemoveObject clears an object's
        /// subscriptions here.
        /// </summary>
        private readonly ICrpcEvents _events = new CrpcEvents();
        private string _version;
        private string _name;
        #endregion

        /// <summary>
        /// Defines the supported CRPC encodings. 
        /// </summary>
        private string[] _encodingType = new string[]{"UTF-8"};

        private Guid _guid;
        private int _maxpacketsize;
        /// <summary>
        /// Initializes a new instance of the <see cref="CrpcDirectory"/> class.
        /// </summary>
        public CrpcDirectory()
        {
        }

        /// <summary>
        /// Initializes the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="version">The version.</param>
        /// <param name="id">The id.</param>
        /// <param name="maxPacketSize">Size of the max packet.</param>
        public void Initialize(string name, string version, Guid id, int maxPacketSize)
        {
            _name = name;
            _version = version;
            _guid = id;
            _maxpacketsize = maxPacketSize;

            // Registered as a system object, so no add notification is raised for it; a second
            // Initialize call throws here because the name is already in the table.
            RegisterSystemObject("_CrpcServiceObject", _crpcServiceObject);
        }
        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public string Version
        {
            get { return _version; }
        }
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public Guid Id
        {
            get
            {
                return _guid;
            }
        }
        /// <summary>
        /// Gets the size of the max packet.
        /// </summary>
        /// <value>
        /// The size of the max packet.
        /// </value>
        public int MaxPacketSize
        {
            get
            {
                return _maxpacketsize;
            }
        }
        /// <summary>
        /// Gets the encodings.
        /// </summary>
        /// <value>
        /// The encodings.
        /// </value>
        public IEnumerable<Encoding> Encodings
        {
            get
            {
                // A new UTF8Encoding is built on every enumeration, and an entry with any other
                // name yields nothing.
                foreach (string enc in _encodingType)
                {
                    switch (enc)
                    {
                        case "UTF-8":
                            yield return new UTF8Encoding();
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Gets the events.
        /// </summary>
        /// <value>
        /// The events.
        /// </value>
        public ICrpcEvents Events
        {
            get
            {
                return _events;
            }
        }

        /// <summary>
        /// Gets the alternate connections.
        /// </summary>
        /// <value>
        /// The alternate connections.
        /// </value>
        public IEnumerable<IConnectionInfo> AlternateConnections
        {
            get { return null; }
        }

        #region Crpc Object API
        public IEnumerable<ICrpcObject> Objects
        {
            get
            {
                // The lock is taken on the first MoveNext and held across every yield until the
                // enumeration ends or the enumerator is disposed, so registration and removal on
                // other threads wait for the caller to finish iterating.
                using (new XLock(_syncObjects))
                {
                    foreach (ICrpcObject obj in _objects.Values)
                    {
                        yield return obj;
                    }
                }
            }
        }

        public int ObjectCount
        {
            get
            {
                    using (new XLock(_syncObjects))
                    {
                        return _objects.Count;
                    }
                }
            }

        /// <summary>
        /// Returns null for an unknown name instead of throwing; the methods below test for null to
        /// decide whether a name is registered.
        /// </summary>
        public ICrpcObject GetProxy(string name)
        {
            ICrpcObject proxyObject;
            using (new XLock(_syncObjects))
            {
                if (_objects.TryGetValue(name, out proxyObject))
                {
                    return proxyObject;
                }

                return null;
            }
        }

        public T GetObject<T>(string name) where T : class
        {
            using (new XLock(_syncObjects))
            {
                // Unlike GetProxy, an unknown name throws KeyNotFoundException, and a registered
                // object whose instance is not a T gives null.
                return _objects[name].Instance as T;
            }
        }

        public IEnumerable<T> GetObjects<T>() where T : class
        {
            using (new XLock(_syncObjects))
            {
                // Compares the exact runtime type, so an instance of a subclass of T, or of a
                // class implementing an interface T, is not returned.
                foreach (var obj in _objects.Values.Where(o => o.Instance != null && o.Instance.GetType() == typeof(T)))
                {
                    yield return obj.Instance as T;
                }
            }
        }

        public void RegisterObject<T>(string name, T instance) where T : class
        {
            // A null name throws NullReferenceException here, before any lock or lookup.
            if (name.StartsWith(RESERVED_OBJECT_NAME_PREFIX))
                throw new Exception(string.Format("An object name cannot start with the reserved prefix: {0}", RESERVED_OBJECT_NAME_PREFIX));
            RegisterObjectInternal(name, instance, false);
        }

        public void RegisterChildObject<T>(string name, string parentName, T instance) where T : class
        {
            // The parent is looked up first, so a missing parent throws before the child is
            // registered or announced.
            ICrpcObject parent = GetProxy(parentName);
            if (parent != null)
            {
                // Goes through RegisterObject, so the child name obeys the reserved-prefix rule
                // and the add notification is raised before the name is attached to the parent.
                RegisterObject(name, instance);
                parent.AddChild(name);
            }
            else
            {
                throw new Exception(string.Format("The parent object {0} does not exist", parentName));
            }
        }

        public void Unregister(string name)
        {
            ICrpcObject obj = GetProxy(name);
            if (obj != null)
            {
                // System objects are removed without notice; only other objects produce a removed
                // notification.
                bool isSystemObject = obj.IsSystemObject;

                RemoveObject(name);
                if (!isSystemObject) _crpcServiceObject.RaiseObjectDirectoryRemovedEvent(obj);
            }
        }

        public void Unregister<T>(T instance) where T : class
        {
            // Names are collected first and removed in a second pass, because removing entries
            // from _objects while Objects is still enumerating it would make the dictionary
            // enumerator throw.
            List<string> removeObjList = new List<string>();
            foreach (ICrpcObject obj in Objects)
            {
                // Compares by reference, so an instance registered under several names has every
                // one of those names removed.
                if (obj.Instance == instance)
                {
                    removeObjList.Add(obj.Name);
                }
            }

            foreach (string objName in removeObjList)
            {
                // Looked up again because the name may have been removed by another thread since
                // the first pass; a missing name is skipped.
                ICrpcObject obj = GetProxy(objName);
                if (obj != null)
                {
                    bool isSystemObject = obj.IsSystemObject;

                    RemoveObject(objName);
                    if (!isSystemObject) _crpcServiceObject.RaiseObjectDirectoryRemovedEvent(obj);
                }
            }
        }

        /// <param name="objectName"></param>
        /// <param name="transport"></param>
        /// <param name="eventName"></param>
        /// <param name="handle"></param>
        public void RegisterEvent(string objectName, IClientTransportLayer transport, string eventName, string handle)
        {
            ICrpcObject crpcProxyObject = GetProxy(objectName);
            if (crpcProxyObject == null)
                throw new Exception("The requested object was not found");

            EventInfo internalEvent;
            if (crpcProxyObject.Events.TryGetValue(eventName, out internalEvent))
            {
                Type handlerType = internalEvent.EventHandlerType;
                // The Invoke method of a delegate type has the handler's exact signature, so its
                // parameters describe what the event passes.
                MethodInfo method = handlerType.GetMethod("Invoke",
                    BindingFlags.Public | BindingFlags.Instance);
                ParameterInfo[] prms = method.GetParameters();
                // Only two-parameter handlers are accepted, and the second parameter's type
                // becomes the event-argument type; for an EventHandler<TArgs> event, Invoke(object
                // sender, TArgs e) gives TArgs.
                if (prms.Length == 2)
                {
                    Type crpcEventArgType = prms[1].ParameterType;

                    _events.RegisterEvent(transport, eventName, handle, internalEvent, crpcProxyObject,
                                          crpcEventArgType);
                }
                else
                {
                    throw new Exception(string.Format("Number of parameters during event registration is invalid: {0}",
                                                      eventName));
                }
            }
            else
            {
                throw new Exception(string.Format("RegisterEvent: Event {0} not found for object {1}", eventName,
                                                  objectName));
            }
        }
        #endregion

        private void RegisterSystemObject<T>(string name, T instance) where T : class
        {
            if (!name.StartsWith(RESERVED_OBJECT_NAME_PREFIX))
                throw new Exception(string.Format("A system object must start with the reserved prefix: {0}", RESERVED_OBJECT_NAME_PREFIX));
            RegisterObjectInternal(name, instance, true);
        }

        private void RegisterObjectInternal(string name, object instance, bool isSystemObject)
        {
            // Checked before any reflection, so a duplicate name fails without building or caching
            // a descriptor.
            if (ObjectExists(name))
                throw new Exception("An object with the same name already exists");

            Type instanceType = instance.GetType();
            // With inherit set to false only the runtime type's own attributes count, so a
            // subclass of an attributed class is rejected unless it carries CrpcObjectAttribute
            // itself.
            object[] customAttribute = instanceType.GetCustomAttributes(typeof(CrpcObjectAttribute), false);
            if (customAttribute == null || customAttribute.Length == 0)
            {
                throw new NotImplementedException("The object does not implement a CrpcObjectAttribute.");
            }

            CrpcDescriptor objDescriptor = null;
            // The first registration of a type builds its descriptor from that instance; every
            // later instance of the same type reuses it.
            using (new XLock(_syncDescriptor))
            {
                // descriptors contain static data.  They can be shared by multiple software invokations of the same
                // object
                if (!_objectDescriptor.TryGetValue(instanceType, out objDescriptor))
                {
                    objDescriptor = new CrpcDescriptor(instance);
                    _objectDescriptor.Add(instanceType, objDescriptor);
                }
            }

            // The wrapper is fully initialized before it is added, so lookups on other threads
            // never see a half-built entry.
            var crpcObject = new CrpcObject();
            crpcObject.Initialize(name, instance, objDescriptor, isSystemObject);
            AddToDirectory(name, crpcObject);

            // Raised after AddToDirectory, so the object can already be found by name when the
            // notification goes out.
            if (!isSystemObject) _crpcServiceObject.RaiseObjectDirectoryAddEvent(crpcObject);
        }

        private bool ObjectExists(string key)
        {
            using (new XLock(_syncObjects))
            {
                return _objects.ContainsKey(key);
            }
        }

        private void AddToDirectory(string key, ICrpcObject obj)
        {
            using (new XLock(_syncObjects))
            {
                _objects.Add(key, obj);
            }
        }

        private bool RemoveObject(string key)
        {
            ICrpcObject proxyObject = GetProxy(key);
            if (proxyObject != null)
            {
                // Subscriptions are dropped before the entry leaves the table, so no subscription
                // outlives the object's registration.
                _events.UnregisterEvent(proxyObject);

                using (new XLock(_syncObjects))
                {
                    // Returns false if the key was removed by another thread between GetProxy and
                    // this lock.
                    return _objects.Remove(key);
                }
            }

            return false;
        }

        #region Implementation of IDisposable

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
   }
}
