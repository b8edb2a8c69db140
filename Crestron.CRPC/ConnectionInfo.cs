/*
 * Holds a connection's type string and a name-to-value parameter map; the map starts empty, and
 * the setter replaces it with whatever is assigned.
 */
using System;
using System.Collections.Generic;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
    public class ConnectionInfo : IConnectionInfo
    {
        private Dictionary<string, string> _connParams = new Dictionary<string, string>();

        public string Type { get; set; }

        public Dictionary<string, string> ConnectionParameters
        {
            get { return _connParams; }
            set { _connParams = value; }
        }
    }
}
