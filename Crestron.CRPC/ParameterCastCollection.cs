/*
 * Collects the per-parameter casters of one method, applies them to a request's named parameters,
 * and picks a caster class for a parameter type. PerformCasts walks the casters in the order they
 * were added and replaces each named value in the caller's dictionary with its converted form; a
 * name that is absent from the dictionary is skipped. ParameterCasterFactory returns null for
 * long, bool, string and double, returns a caster for the other listed types, and throws for any
 * type it does not list.
 */
using System;
using System.Collections.Generic;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    internal class ParameterCastCollection : IParameterCastCollection
    {
        /// <summary>
        /// Held in a List, so casts run in insertion order. Duplicates are allowed, and a duplicate
        /// would convert the same value twice.
        /// </summary>
        private List<IParameterCaster> _paramCasters = new List<IParameterCaster>();
        /// <summary>
        /// Gets the parameter casters.
        /// </summary>
        /// <value>
        /// The parameter casters.
        /// </value>
        public IEnumerable<IParameterCaster> ParameterCasters
        {
            // The iterator reads the live list, so adding a caster while this is being enumerated
            // makes List's enumerator throw.
            get
            {
                foreach (IParameterCaster caster in _paramCasters)
                {
                    yield return caster;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is cast necessary.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is cast necessary; otherwise, <c>false</c>.
        /// </value>
        public bool IsCastNecessary
        { get { return _paramCasters.Count > 0; } }

        /// <summary>
        /// Adds the caster.
        /// </summary>
        /// <param name="caster">The caster.</param>
        public void AddCaster(IParameterCaster caster)
        {
            _paramCasters.Add(caster);
        }

        /// <summary>
        /// Performs the casts.
        /// </summary>
        /// <param name="paramDictionary">The param dictionary.</param>
        public void PerformCasts(Dictionary<string, object> paramDictionary)
        {
            foreach (IParameterCaster caster in _paramCasters)
            {
                object o;
                // TryGetValue leaves a missing parameter alone instead of adding it.
                if (paramDictionary.TryGetValue(caster.ParameterName, out o))
                {
                    // The dictionary is changed in place. Replacing an existing key's value is
                    // allowed here because the loop enumerates the casters, not the dictionary.
                    paramDictionary[caster.ParameterName] = caster.PerformCast(o);
                }
            }
        }

        /// <summary>
        /// Parameters the caster factory.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="method">The method.</param>
        /// <param name="name">The name.</param>
        /// <param name="position">The position.</param>
        public static IParameterCaster ParameterCasterFactory(Type type, string method, string name, int position)
        {
            IParameterCaster caster = null;
            // These four branches leave caster null, so null is returned for long, bool, string
            // and double.
            if (type == typeof(long))
            {
                
            } 
            else if (type == typeof(bool))
            {

            }
            else if (type == typeof(string))
            {

            }
            else if (type == typeof(double))
            {

            }
            else if (type == typeof(DateTime))
            {
                caster = new ParameterCasterDateTime(name, position);
            }
            else if (type == typeof(float))
            {
                caster = new ParameterCasterSingle(name, position);
            }
            else if (type == typeof(int))
            {
                caster = new ParameterCasterInt32(name, position);
            }
            else if (type == typeof(uint))
            {
                caster = new ParameterCasterUInt32(name, position);
            }
            else if (type == typeof(ulong))
            {
                caster = new ParameterCasterUInt64(name, position);
            }
            else if (type == typeof(short))
            {
                caster = new ParameterCasterInt16(name, position);
            }
            else if (type == typeof(ushort))
            {
                caster = new ParameterCasterUInt16(name, position);
            }
            else if (type == typeof(byte))
            {
                caster = new ParameterCasterByte(name, position);
            }
            else if (type == typeof(sbyte))
            {
                caster = new ParameterCasterSByte(name, position);
            }
            else
            {
                // Any type not listed above, such as decimal or a class type, throws with a
                // message naming the method and the type.
                throw new Exception(string.Format("Method {0} contains a parameter type [{1}] which cannot be invoked through CRPC", method, type.ToString()));
            }

            return caster;
        }
    }
}
