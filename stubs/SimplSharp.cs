// Stand-in for the processor's Crestron.SimplSharp runtime types that the libraries and modules
// call (SimplSharpString, StringCollection, CEvent, CMutex, ErrorLog), and placeholders for the
// namespaces that are only named by a using line.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>
    /// A string handed between a library and a module.
    /// </summary>
    public class SimplSharpString
    {
        private readonly string _text;

        public SimplSharpString(string text)
        {
            _text = text ?? "";
        }

        public static implicit operator SimplSharpString(string text)
        {
            return new SimplSharpString(text);
        }

        public override string ToString()
        {
            return _text;
        }
    }

    /// <summary>
    /// A fixed-capacity string list whose ArraySize is the count of elements in use.
    /// </summary>
    public class StringCollection
    {
        private string[] _items;
        private int _size;

        public StringCollection(int size)
        {
            _items = new string[size];
            _size = size;
        }

        public string this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        public int ArraySize
        {
            get { return _size; }
            set
            {
                if (value > _items.Length)
                    Array.Resize(ref _items, value);
                _size = value;
            }
        }

        public string[] AllElements
        {
            get
            {
                string[] all = new string[_size];
                Array.Copy(_items, all, _size);
                return all;
            }
        }
    }

    public static class ErrorLog
    {
        public static void Error(string message)
        {
            // In this stub the message only goes to standard error with an "ERROR: " prefix,
            // whereas on the processor ErrorLog.Error records it in the system error log.
            Console.Error.WriteLine("ERROR: " + message);
        }
    }

    public class CEvent
    {
        private readonly ManualResetEvent _event = new ManualResetEvent(false);

        public bool Reset() { return _event.Reset(); }
        public bool Set() { return _event.Set(); }
        public bool Wait(int timeOutInMs) { return _event.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        private readonly Mutex _mutex = new Mutex();

        public void Close() { _mutex.Close(); }
        public void ReleaseMutex() { _mutex.ReleaseMutex(); }
        public bool WaitForMutex() { return _mutex.WaitOne(); }
    }
}

// Namespaces the files name only in using lines: one placeholder type each.
namespace Crestron { internal static class NamespacePlaceholder { } }
namespace Crestron.SimplSharp.CrestronIO { internal static class NamespacePlaceholder { } }
namespace Crestron.SimplSharp.Net { internal static class NamespacePlaceholder { } }
namespace Crestron.SimplSharp.Net.Http { internal static class NamespacePlaceholder { } }
namespace Crestron.SimplSharp.Reflection { internal static class NamespacePlaceholder { } }
namespace Crestron.SimplSharpPro { internal static class NamespacePlaceholder { } }
namespace Crestron.SimplSharpPro.CrestronThread { internal static class NamespacePlaceholder { } }
namespace Crestron.SimplSharpPro.Diagnostics { internal static class NamespacePlaceholder { } }
namespace Crestron.SimplSharpPro.DeviceSupport { internal static class NamespacePlaceholder { } }
namespace Crestron.SimplSharpPro.CrestronSockets { internal static class NamespacePlaceholder { } }
namespace Crestron.SimplSharpCTCM { internal static class NamespacePlaceholder { } }
namespace Crestron.AppHelperClasses { internal static class NamespacePlaceholder { } }
namespace Crestron.Logos.SplusLibrary { internal static class NamespacePlaceholder { } }
namespace Amib.Threading { internal static class NamespacePlaceholder { } }
