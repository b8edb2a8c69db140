/*
 * Wraps one registered instance with the metadata the directory exposes for it: a fresh Guid, its
 * name, the interface names and categories read from attributes, and the member tables of its
 * type's shared descriptor. Initialize must run before any other member, since names, instance and
 * descriptor are unset until then and the reflection properties would throw. Child names are
 * stored as the keys of a dictionary used as a set. Each list has its own lock, which is held
 * while a caller enumerates it.
 */
extern alias CommonCRPC;
using System;
using System.Collections.Generic;
using System.Reflection;
using CommonCRPC::Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    public class CrpcObject : ICrpcObject
    {
        private string _name;
        private Guid _guid;
        private Type _type;
        private Type _instanceType;
        private object _instance;
        private CrpcDescriptor _descriptor;

        private readonly List<string> _interfaces = new List<string>();
        private readonly XLockObject _syncInterfaces = new XLockObject();

        private readonly List<string> _categories = new List<string>();
        private readonly XLockObject _syncCategories = new XLockObject();

        /// <summary>
        /// Used as a set of child names; AddChild only ever stores null values.
        /// </summary>
        private readonly Dictionary<string, object> _children = new Dictionary<string, object>();
        private readonly XLockObject _syncChildren = new XLockObject();

        /// <summary>
        /// Every object reports version 1.0, since nothing in this class changes it.
        /// </summary>
        private string _version = "1.0";
        private bool _isSystemObject = false;

        public CrpcObject()
        {
        }

        public void Initialize(string name, object instance, CrpcDescriptor descriptor, bool isSystemObject)
        {
            // A new Guid is made per wrapper, so the same instance registered under two names gets
            // two different ids.
            _guid = Guid.NewGuid();
            _name = name;

            _isSystemObject = isSystemObject;

            _type = instance.GetType();

            _instance = instance;
            _instanceType = _instance.GetType();

            _descriptor = descriptor;

            // GetInterfaces also returns interfaces implemented by base classes, so those can
            // contribute names too.
            Type[] implementedInterfaces = _instanceType.GetInterfaces();
            using (XLock inter = new XLock(_syncInterfaces))
            {
                foreach (Type item in implementedInterfaces)
                {
                    object[] attrib = item.GetCustomAttributes(typeof(CrpcInterfaceAttribute), true);
                    // Only the first CrpcInterfaceAttribute is read: an interface IStatus whose
                    // attribute has no Name is listed as IStatus, one with Name set to Status is
                    // listed as Status.
                    if (attrib != null && attrib.Length > 0)
                    {
                        //If there's a Custom Name value provided, populate _interfaces with it
                        if (String.IsNullOrEmpty(((CrpcInterfaceAttribute)attrib[0]).Name))
                            _interfaces.Add(item.Name);
                        else
                            _interfaces.Add(((CrpcInterfaceAttribute)attrib[0]).Name);
                    }
                }
            }

            // Read without inheritance, so categories declared on a base class are not included;
            // attributes with a null or empty Name are skipped.
            object[] categoryAttribs = _instanceType.GetCustomAttributes(typeof(CrpcCategoryAttribute), false);

            using (XLock sectionLock = new XLock(_syncCategories))
            {
                foreach (object att in categoryAttribs)
                {
                    CrpcCategoryAttribute categoryAtt = (CrpcCategoryAttribute)att;
                    if (!String.IsNullOrEmpty(categoryAtt.Name))
                    {
                        _categories.Add(categoryAtt.Name);
                    }
                }
            }
        }

        #region ICrpcObject Members

        public string Name
        {
            get { return _name; }
        }

        public string Version
        {
            get { return _version; }
        }

        public Guid Id
        {
            get { return _guid; }
        }

        public bool IsSystemObject
        {
            get { return _isSystemObject; }
        }

        public object Instance
        {
            get { return _instance; }
        }

        #region Interfaces
        public IEnumerable<string> Interfaces
        {
            get
            {
                using (XLock rl = new XLock(_syncInterfaces))
                {
                    foreach(string interfaceName in _interfaces)
                    {
                        yield return interfaceName;
                    }
                }
            }
        }
        #endregion

        #region Categories
        public IEnumerable<string> Categories
        {
            get
            {
                using (XLock rl = new XLock(_syncCategories))
                {
                    foreach (string categoryName in _categories)
                    {
                        yield return categoryName;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// These dictionaries belong to the shared descriptor, so every object of the same runtime
        /// type returns the very same instances.
        /// </summary>
        public Dictionary<string, MethodInfo> Methods
        {
            get { return _descriptor.Methods; }
        }

        public Dictionary<string, EventInfo> Events
        {
            get { return _descriptor.Events; }
        }

        public Dictionary<string, PropertyInfo> Properties
        {
            get { return _descriptor.Properties; }
        }

        public Dictionary<string, IParameterCastCollection> CastableParameters  
        {
            get { return _descriptor.CastableParameters; }
        }

        public IEnumerable<string> Children
        {
            get
            {
                // As with Interfaces and Categories, the lock is held across yields until the
                // caller finishes or disposes the enumeration.
                using (XLock rl = new XLock(_syncChildren))
                {
                    foreach (string childName in _children.Keys)
                    {
                        yield return childName;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the name is new; a repeated name returns false and leaves the set
        /// unchanged.
        /// </summary>
        public bool AddChild(string childName)
        {
            using (XLock rl = new XLock(_syncChildren))
            {
                if (!_children.ContainsKey(childName))
                {
                    _children.Add(childName, null);
                    return true;
                }
                return false;
            }
        }
        #endregion
    }
}
