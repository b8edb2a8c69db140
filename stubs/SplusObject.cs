// Stand-in for the processor's S+ module runtime (Crestron.Logos.SplusObjects): the SplusObject
// base class with its join tables, handler start/finish hooks, waits and idle tracking, and the
// structure, NVRAM and socket types that the generated module classes use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII,
        eEncodingUTF16
    }

    /// <summary>
    /// Base of every module class. Handlers run on their own threads; the object counts those
    /// running (not sleeping in Delay) and the waits and pulses pending, so a host can wait until
    /// the module is idle.
    /// </summary>
    public abstract class SplusObject
    {
        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();

        protected SplusStructureBase NVRAM;

        [ThreadStatic] private static SplusObject _current;

        private readonly object _sync = new object();
        private int _running;
        private int _sleeping;
        private int _pending;
        private readonly ManualResetEvent _initComplete = new ManualResetEvent(false);
        private readonly Dictionary<string, Wait> _waits = new Dictionary<string, Wait>();

        /// <summary>Every output assignment: the output and its new value.</summary>
        internal Action<object, object> OutputChanged;
        /// <summary>Text from Print as given; user errors and caught exceptions as lines.</summary>
        internal Action<string> Log;

        private readonly string _instanceName;

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
        {
            _instanceName = InstanceName;
        }

        public virtual void LogosSplusInitialize()
        {
        }

        public virtual object FunctionMain(object __obj__)
        {
            return __obj__;
        }

        internal static SplusObject Current
        {
            get { return _current; }
        }

        // ------------------------------------------------------------------ activity tracking

        private void Change(ref int counter, int delta)
        {
            lock (_sync)
            {
                counter += delta;
                Monitor.PulseAll(_sync);
            }
        }

        /// <summary>
        /// Runs work on a new thread as one of this module's handlers.
        /// </summary>
        internal void RunHandler(Action work)
        {
            Change(ref _running, 1);
            var t = new Thread(() => RunCounted(work)) { IsBackground = true };
            t.Start();
        }

        private void RunCounted(Action work)
        {
            SplusObject previous = _current;
            _current = this;
            try
            {
                work();
            }
            catch (Exception ex)
            {
                ObjectCatchHandler(ex);
            }
            finally
            {
                _current = previous;
                Change(ref _running, -1);
            }
        }

        internal void EnterDelay()
        {
            lock (_sync)
            {
                _running--;
                _sleeping++;
                Monitor.PulseAll(_sync);
            }
        }

        internal void LeaveDelay()
        {
            lock (_sync)
            {
                _sleeping--;
                _running++;
                Monitor.PulseAll(_sync);
            }
        }

        /// <summary>
        /// Runs work once after ticks of 10 ms on a timer thread; counted as pending until then.
        /// </summary>
        internal Scheduled Schedule(int ticks, Action work)
        {
            Change(ref _pending, 1);
            return new Scheduled(ticks, () =>
            {
                Change(ref _running, 1);
                Change(ref _pending, -1);
                RunCounted(work);
            });
        }

        internal sealed class Scheduled
        {
            private readonly object _sync = new object();
            private readonly Timer _timer;
            private bool _fired;

            public Scheduled(int ticks, Action fire)
            {
                _timer = new Timer(_ =>
                {
                    lock (_sync)
                    {
                        if (_fired)
                            return;
                        _fired = true;
                    }
                    _timer.Dispose();
                    fire();
                }, null, Timeout.Infinite, Timeout.Infinite);
                Retime(ticks);
            }

            /// <summary>Restarts the countdown unless it has already fired.</summary>
            public void Retime(int ticks)
            {
                lock (_sync)
                {
                    if (!_fired)
                        _timer.Change(Math.Max(ticks, 0) * 10, Timeout.Infinite);
                }
            }
        }

        /// <summary>
        /// Blocks until no handler is running and no wait or pulse is pending. Handlers sleeping in
        /// Delay count only when includeDelays is set.
        /// </summary>
        internal bool WaitIdle(bool includeDelays, int timeoutMs)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (_sync)
            {
                while (_running > 0 || _pending > 0 || (includeDelays && _sleeping > 0))
                {
                    TimeSpan left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero)
                        return false;
                    Monitor.Wait(_sync, left);
                }
                return true;
            }
        }

        internal void StartFunctionMain()
        {
            _initComplete.Set();
            RunHandler(() => FunctionMain(null));
        }

        // ------------------------------------------------------------------ handler hooks

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusThreadStartCode(Wait wait)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode()
        {
            return new SplusExecutionContext();
        }

        protected void ObjectCatchHandler(Exception ex)
        {
            WriteLog(string.Format("Exception in {0}: {1}\n", _instanceName, ex));
        }

        protected void ObjectFinallyHandler()
        {
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }

        protected void WaitForInitializationComplete()
        {
            _initComplete.WaitOne();
        }

        private void WriteLog(string text)
        {
            Action<string> log = Log;
            if (log != null)
                log(text);
        }

        // ------------------------------------------------------------------ S+ functions

        protected void Print(string format, params object[] args)
        {
            WriteLog(string.Format(CultureInfo.InvariantCulture, format, args));
        }

        protected void GenerateUserError(string format, params object[] args)
        {
            WriteLog("User error: " + string.Format(CultureInfo.InvariantCulture, format, args) + "\n");
        }

        /// <summary>
        /// Formats with .NET composite formatting (invariant culture) and stores the result in the
        /// target, which may also be one of the arguments.
        /// </summary>
        protected void MakeString(CrestronString target, string format, params object[] args)
        {
            target.UpdateValue(string.Format(CultureInfo.InvariantCulture, format, args));
        }

        protected void MakeString(StringOutput target, string format, params object[] args)
        {
            target.UpdateValue(string.Format(CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>The value of the 1-based byte pos of s, or 0 past its end.</summary>
        protected int Byte(string s, int pos)
        {
            return (pos >= 1 && pos <= s.Length) ? (s[pos - 1] & 0xFF) : 0;
        }

        protected int Mod(int a, int b)
        {
            return a % b;
        }

        // ------------------------------------------------------------------ waits

        protected void CreateWait(string name, int ticks, WaitFunction fn)
        {
            Wait wait = new Wait(this, name);
            wait.Start(ticks, fn);
            lock (_waits)
                _waits[name] = wait;
        }

        /// <summary>Restarts the named pending wait; an unknown name does nothing.</summary>
        protected void RetimeWait(int ticks, string name)
        {
            Wait wait;
            lock (_waits)
                _waits.TryGetValue(name, out wait);
            if (wait != null)
                wait.Retime(ticks);
        }

        internal void RemoveWait(Wait wait)
        {
            lock (_waits)
            {
                Wait listed;
                if (_waits.TryGetValue(wait.Name, out listed) && listed == wait)
                    _waits.Remove(wait.Name);
            }
        }

        internal void Output(object signal, object value)
        {
            Action<object, object> changed = OutputChanged;
            if (changed != null)
                changed(signal, value);
        }
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public delegate void WaitFunction(object stateInfo);

    /// <summary>
    /// A named one-shot timer; it fires once, on another thread, with itself as the state.
    /// </summary>
    public class Wait
    {
        private readonly SplusObject _owner;
        private SplusObject.Scheduled _scheduled;

        public string Name { get; private set; }

        internal Wait(SplusObject owner, string name)
        {
            _owner = owner;
            Name = name;
        }

        internal void Start(int ticks, WaitFunction fn)
        {
            _scheduled = _owner.Schedule(ticks, () => fn(this));
        }

        internal void Retime(int ticks)
        {
            _scheduled.Retime(ticks);
        }

        public void RemoveFromList()
        {
            _owner.RemoveWait(this);
        }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool isStructure, bool isVolatile)
        {
        }
    }

    public class SplusStructureBase
    {
        protected SplusObject Owner { get; private set; }

        public SplusStructureBase(SplusObject __caller__)
        {
            Owner = __caller__;
        }

        public SplusStructureBase(SplusObject __caller__, bool bIsStructureVolatile)
        {
            Owner = __caller__;
        }

        public void PopulateCustomAttributeList(bool isTopLevel)
        {
        }
    }

    public class SocketInfo
    {
        public SocketInfo(int count, SplusObject owner)
        {
        }

        public string ResolveHostName(string name)
        {
            return name;
        }
    }

    public static class InitialParametersClass
    {
        public static Func<string, string> ResolveHostName;
    }
}
