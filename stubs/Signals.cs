// Stand-in for the processor's S+ signal types (Crestron.Logos.SplusObjects): digital, analog and
// serial inputs and outputs, 1-based signal arrays, and the handler lists that inputs raise.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public class SignalEventArgs : EventArgs
    {
    }

    public class InputChangeHandlerWrapper
    {
        private readonly Func<object, object> _handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool isAsync)
        {
            _handler = handler;
        }

        internal void Invoke(SignalEventArgs args)
        {
            _handler(args);
        }
    }

    /// <summary>
    /// The handlers attached to one input event.
    /// </summary>
    public class InputHandlerList
    {
        private readonly List<InputChangeHandlerWrapper> _handlers = new List<InputChangeHandlerWrapper>();

        public void Add(InputChangeHandlerWrapper handler)
        {
            lock (_handlers)
                _handlers.Add(handler);
        }

        internal InputChangeHandlerWrapper[] Snapshot()
        {
            lock (_handlers)
                return _handlers.ToArray();
        }
    }

    /// <summary>
    /// Base of every signal: it belongs to one module.
    /// </summary>
    public abstract class Signal
    {
        protected readonly SplusObject Owner;

        protected Signal(uint join, SplusObject owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// Runs the handlers of each list in turn, on one new handler thread.
        /// </summary>
        internal void Raise(params InputHandlerList[] lists)
        {
            var handlers = new List<InputChangeHandlerWrapper>();
            foreach (InputHandlerList list in lists)
                handlers.AddRange(list.Snapshot());
            if (handlers.Count == 0)
                return;
            var args = new SignalEventArgs();
            Owner.RunHandler(() =>
            {
                foreach (InputChangeHandlerWrapper handler in handlers)
                    handler.Invoke(args);
            });
        }
    }

    public class DigitalInput : Signal
    {
        public InputHandlerList OnDigitalPush = new InputHandlerList();
        public InputHandlerList OnDigitalRelease = new InputHandlerList();
        public InputHandlerList OnDigitalChange = new InputHandlerList();

        public DigitalInput(uint join, SplusObject owner) : base(join, owner) { }

        public ushort Value { get; private set; }

        /// <summary>A change 0 to 1 raises push and change, 1 to 0 release and change.</summary>
        internal void Set(bool on)
        {
            ushort value = (ushort)(on ? 1 : 0);
            if (value == Value)
                return;
            Value = value;
            Raise(on ? OnDigitalPush : OnDigitalRelease, OnDigitalChange);
        }
    }

    public class AnalogInput : Signal
    {
        public InputHandlerList OnAnalogChange = new InputHandlerList();

        public AnalogInput(uint join, SplusObject owner) : base(join, owner) { }

        public AnalogInput(uint join, uint baseJoin, SplusObject owner) : base(join, owner) { }

        public ushort UshortValue { get; private set; }
        public int IntValue { get { return UshortValue; } }

        internal void Set(ushort value)
        {
            UshortValue = value;
            Raise(OnAnalogChange);
        }
    }

    /// <summary>
    /// A serial input: each new value replaces the old one, cut to the input's length.
    /// </summary>
    public class StringInput : Signal
    {
        public InputHandlerList OnSerialChange = new InputHandlerList();
        protected readonly int Capacity;
        protected string Text = "";

        public StringInput(uint join, int capacity, SplusObject owner) : base(join, owner)
        {
            Capacity = capacity;
        }

        public StringInput(uint join, uint baseJoin, int capacity, SplusObject owner) : this(join, capacity, owner) { }

        internal virtual void Set(string value)
        {
            lock (this)
                Text = value.Length > Capacity ? value.Substring(0, Capacity) : value;
            Raise(OnSerialChange);
        }

        public override string ToString()
        {
            lock (this)
                return Text;
        }

        public static implicit operator string(StringInput input) { return input.ToString(); }
        public static explicit operator CrestronString(StringInput input) { return new CrestronString(input.ToString()); }
        public static bool operator ==(StringInput a, string b) { return a.ToString() == b; }
        public static bool operator !=(StringInput a, string b) { return a.ToString() != b; }
        public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    /// <summary>
    /// A serial buffer input: each arrival is appended (up to its capacity); the module takes data
    /// out with Functions.Remove.
    /// </summary>
    public class BufferInput : StringInput
    {
        public BufferInput(uint join, int capacity, SplusObject owner) : base(join, capacity, owner) { }

        internal override void Set(string value)
        {
            lock (this)
            {
                Text += value;
                if (Text.Length > Capacity)
                    Text = Text.Substring(0, Capacity);
            }
            Raise(OnSerialChange);
        }

        /// <summary>Cuts everything up to and including the first delimiter out of the buffer.</summary>
        internal string Remove(string delimiter)
        {
            lock (this)
            {
                int at = Text.IndexOf(delimiter, StringComparison.Ordinal);
                if (at < 0)
                    return "";
                string taken = Text.Substring(0, at + delimiter.Length);
                Text = Text.Substring(at + delimiter.Length);
                return taken;
            }
        }
    }

    public class DigitalOutput : Signal
    {
        private ushort _value;

        public DigitalOutput(uint join, SplusObject owner) : base(join, owner) { }

        public ushort Value
        {
            get { return _value; }
            set
            {
                _value = (ushort)(value == 0 ? 0 : 1);
                Owner.Output(this, _value);
            }
        }

        internal void Pulse(int ticks)
        {
            Value = 1;
            Owner.Schedule(ticks, () => Value = 0);
        }
    }

    public class AnalogOutput : Signal
    {
        private ushort _value;

        public AnalogOutput(uint join, SplusObject owner) : base(join, owner) { }

        public ushort Value
        {
            get { return _value; }
            set
            {
                _value = value;
                Owner.Output(this, _value);
            }
        }
    }

    public class StringOutput : Signal
    {
        private string _value = "";

        public StringOutput(uint join, SplusObject owner) : base(join, owner) { }

        public void UpdateValue(string value)
        {
            _value = value ?? "";
            Owner.Output(this, _value);
        }

        public override string ToString() { return _value; }

    }

    /// <summary>
    /// A 1-based signal array: element i+1 is join base+i.
    /// </summary>
    public class InOutArray<T> where T : class
    {
        private readonly T[] _items;

        public InOutArray(int count, SplusObject owner)
        {
            _items = new T[count + 1];
        }

        public int Count { get { return _items.Length - 1; } }

        public T this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        public T this[uint index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }
    }
}
