/*
 * Builds name-keyed tables of an instance's public methods, events and properties that carry
 * CrpcMemberAttribute, by reflecting over its runtime type. Each member is exposed under the
 * attribute's Name, or under its own name when that is null or empty. Each exposed method also
 * gets a collection of parameter casters, stored under the same exposed name. The tables are
 * filled once in the constructor, and the properties return the dictionaries themselves.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    public class CrpcDescriptor
    {
        private System.Collections.Generic.Dictionary<string, System.Reflection.MethodInfo> _methods;
        private System.Collections.Generic.Dictionary<string, IParameterCastCollection> _castableParams;
        private System.Collections.Generic.Dictionary<string, System.Reflection.EventInfo> _events;
        private Dictionary<string, PropertyInfo> _properties;
        private Type _type;

        public Type CrpcType { get { return _type; } }
        public Dictionary<string, MethodInfo> Methods { get { return _methods; } }
        public Dictionary<string, EventInfo> Events { get { return _events; } }
        public Dictionary<string, PropertyInfo> Properties { get { return _properties; } }
        public Dictionary<string, IParameterCastCollection> CastableParameters { get { return _castableParams; } }

        /// <summary>
        /// instance must not be null, since GetType is called on it.
        /// </summary>
        public CrpcDescriptor(object instance)
        {
            _castableParams = new Dictionary<string, IParameterCastCollection>();
            _methods = new Dictionary<string, MethodInfo>();
            _properties = new Dictionary<string, PropertyInfo>();
            _events = new Dictionary<string, EventInfo>();
            _type = instance.GetType();

            foreach (MethodInfo mi in _type.GetMethods())
            {
                // Only get_ and set_ accessors are skipped; other special-name methods, such as
                // event add_ and remove_ accessors, still go through the attribute check.
                if (mi.IsSpecialName && (mi.Name.StartsWith("set_") || mi.Name.StartsWith("get_")))
                    continue;               // Skip property getters and setters

                object[] attributes;
                string name;

                // inherit is false, so an attribute declared only on a base method is not seen on
                // an override.
                attributes = mi.GetCustomAttributes(typeof(CrpcMemberAttribute), false);
                if (attributes != null && attributes.Length > 0)
                {
                    if (string.IsNullOrEmpty(((CrpcMemberAttribute)attributes[0]).Name))
                        name = mi.Name;
                    else
                        name = ((CrpcMemberAttribute)attributes[0]).Name;
                    // Dictionary.Add throws ArgumentException on a duplicate key, so two
                    // attributed overloads without distinct Names, or two members given the same
                    // Name, make the constructor throw.
                    _methods.Add(name, mi);

                    IParameterCastCollection castparams = GetCastableParameters(mi);
                    // Keyed like _methods, so a method's casters are found by its exposed name.
                    _castableParams.Add(name, castparams);
                }
            }

            foreach (EventInfo ei in _type.GetEvents())
            {
                object[] attributes;
                string name;

                attributes = ei.GetCustomAttributes(typeof(CrpcMemberAttribute), false);
                if (attributes != null && attributes.Length > 0)
                {
                    if (string.IsNullOrEmpty(((CrpcMemberAttribute)attributes[0]).Name))
                        name = ei.Name;
                    else
                        name = ((CrpcMemberAttribute)attributes[0]).Name;
                    _events.Add(name, ei);
                }
            }

            foreach(PropertyInfo pi in _type.GetProperties())
            {
                object [] attributes;
                string name;

                attributes = pi.GetCustomAttributes(typeof(CrpcMemberAttribute), false);
                if (attributes != null && attributes.Length > 0)
                {
                    if (string.IsNullOrEmpty(((CrpcMemberAttribute)attributes[0]).Name))
                        name = pi.Name;
                    else
                        name = ((CrpcMemberAttribute)attributes[0]).Name;

                    // The same duplicate rule applies here: a repeated exposed name throws.
                    _properties.Add(name, pi);
                }
            }
        }             

        private IParameterCastCollection GetCastableParameters(MethodInfo mi)
        {
            ParameterCastCollection casterCol = new ParameterCastCollection();

            foreach (ParameterInfo pi in mi.GetParameters())
            {
                // Out parameters get no caster; ref parameters lack the Out flag, so they still go
                // to the factory.
                if ((pi.Attributes & ParameterAttributes.Out) == ParameterAttributes.Out)   // Skip output params
                    continue;

                // The caster receives the CLR method name, not the exposed one, and the position
                // in the full parameter list, which counts out parameters too; a null result
                // leaves the parameter out.
                IParameterCaster caster = ParameterCastCollection.ParameterCasterFactory(pi.ParameterType, mi.Name, pi.Name, pi.Position);
                if (caster != null)
                    casterCol.AddCaster(caster);    
            }

            // A method with no castable parameters still gets an empty collection.
            return casterCol;
        }

    }
}
