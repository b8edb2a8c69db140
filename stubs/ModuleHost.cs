// Stand-in for the control program's side of the processor runtime: it creates a module, starts
// it, sets its inputs by signal name and reports every output assignment by name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Crestron.Logos.SplusObjects
{
    public class ModuleHost
    {
        private readonly Dictionary<string, Signal> _inputs = new Dictionary<string, Signal>();
        private readonly Dictionary<Signal, string> _outputNames = new Dictionary<Signal, string>();

        public SplusObject Module { get; private set; }

        /// <summary>Every output assignment, in order: signal name and value.</summary>
        public event Action<string, string> Output;
        /// <summary>Text the module prints, and the errors it reports.</summary>
        public event Action<string> Log;

        /// <summary>
        /// Creates the module and sets up its signals (LogosSplusInitialize). Signal names are the
        /// module's field names with $ for __DOLLAR__, and NAME[n] for array elements.
        /// </summary>
        public ModuleHost(Type moduleType, string instanceName = "S-1")
        {
            Module = (SplusObject)Activator.CreateInstance(moduleType, instanceName, "1", CrestronStringEncoding.eEncodingASCII);
            Module.OutputChanged = OnOutput;
            Module.Log = text => { Action<string> log = Log; if (log != null) log(text); };
            Module.LogosSplusInitialize();

            for (Type t = moduleType; t != typeof(SplusObject); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    string name = field.Name.Replace("__DOLLAR__", "$");
                    object value = field.GetValue(Module);
                    if (value is Signal)
                        AddSignal(name, (Signal)value);
                    else if (value != null && field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(InOutArray<>))
                    {
                        PropertyInfo indexer = field.FieldType.GetProperty("Item", new[] { typeof(int) });
                        int count = (int)field.FieldType.GetProperty("Count").GetValue(value);
                        for (int i = 1; i <= count; i++)
                        {
                            Signal element = indexer.GetValue(value, new object[] { i }) as Signal;
                            if (element != null)
                                AddSignal(name + "[" + i + "]", element);
                        }
                    }
                }
            }
        }

        private void AddSignal(string name, Signal signal)
        {
            if (signal is DigitalOutput || signal is AnalogOutput || signal is StringOutput)
                _outputNames[signal] = name;
            else
                _inputs[name] = signal;
        }

        public IEnumerable<string> InputNames
        {
            get { return _inputs.Keys; }
        }

        private void OnOutput(object signal, object value)
        {
            string name;
            if (!_outputNames.TryGetValue((Signal)signal, out name))
                name = "?";
            Action<string, string> output = Output;
            if (output != null)
                output(name, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Runs FunctionMain on its own thread, marks start-up complete and waits until idle.
        /// </summary>
        public bool Start(int timeoutMs = 60000)
        {
            Module.StartFunctionMain();
            return WaitIdle(false, timeoutMs);
        }

        /// <summary>
        /// Sets an input: digital 1 or 0, analog a number, serial any text. An unknown name or a
        /// bad value throws ArgumentException.
        /// </summary>
        public void Set(string name, string value)
        {
            Signal signal;
            if (!_inputs.TryGetValue(name, out signal))
                throw new ArgumentException("unknown input " + name);
            if (signal is DigitalInput)
            {
                if (value != "0" && value != "1")
                    throw new ArgumentException("digital value must be 1 or 0: " + value);
                ((DigitalInput)signal).Set(value == "1");
            }
            else if (signal is AnalogInput)
            {
                int number;
                if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) || number < short.MinValue || number > ushort.MaxValue)
                    throw new ArgumentException("analog value must be a number from -32768 to 65535: " + value);
                ((AnalogInput)signal).Set(unchecked((ushort)number));
            }
            else
                ((StringInput)signal).Set(value);
        }

        /// <summary>
        /// Waits until no handler runs and no wait or pulse is pending; handlers sleeping in Delay
        /// count only with includeDelays. False when the timeout passes first.
        /// </summary>
        public bool WaitIdle(bool includeDelays = false, int timeoutMs = 60000)
        {
            return Module.WaitIdle(includeDelays, timeoutMs);
        }
    }
}
