using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.Logos.SplusObjects;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives one module as the control program does and records every output assignment.
    /// </summary>
    public class Harness
    {
        private readonly object _sync = new object();
        private readonly List<KeyValuePair<string, string>> _outputs = new List<KeyValuePair<string, string>>();

        public ModuleHost Host { get; private set; }
        public string Printed { get; private set; } = "";

        public Harness(Type moduleType, params string[] beforeStart)
        {
            Host = new ModuleHost(moduleType);
            Host.Output += (name, value) => { lock (_sync) _outputs.Add(new KeyValuePair<string, string>(name, value)); };
            Host.Log += text => { lock (_sync) Printed += text; };
            for (int i = 0; i + 1 < beforeStart.Length; i += 2)
                Host.Set(beforeStart[i], beforeStart[i + 1]);
            Assert.True(Host.Start());
        }

        /// <summary>Sets inputs (name, value pairs) one after another, each until idle.</summary>
        public Harness Set(params string[] pairs)
        {
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                Host.Set(pairs[i], pairs[i + 1]);
                Assert.True(Host.WaitIdle());
            }
            return this;
        }

        /// <summary>Waits for handlers sleeping in Delay too.</summary>
        public Harness Settle()
        {
            Assert.True(Host.WaitIdle(true));
            return this;
        }

        /// <summary>The recorded assignments as "NAME=value", and clears the record.</summary>
        public List<string> Take()
        {
            lock (_sync)
            {
                var all = _outputs.Select(o => o.Key + "=" + o.Value).ToList();
                _outputs.Clear();
                return all;
            }
        }

        /// <summary>The values assigned to one output since the last Take, in order.</summary>
        public List<string> Values(string name)
        {
            lock (_sync)
                return _outputs.Where(o => o.Key == name).Select(o => o.Value).ToList();
        }

        public string Last(string name)
        {
            return Values(name).LastOrDefault();
        }
    }
}
