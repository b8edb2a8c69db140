// Stand-in for the processor's S+ string type and built-in functions
// (Crestron.Logos.SplusObjects.CrestronString and Functions). Strings are byte strings, one char
// per byte; positions are 1-based; time is in 10 ms ticks.
using System;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// An S+ string variable: holds at most its capacity in chars.
    /// </summary>
    public class CrestronString
    {
        private readonly int _capacity;
        private string _value = "";

        public CrestronString(CrestronStringEncoding encoding, int capacity, SplusObject owner)
        {
            _capacity = capacity;
        }

        public CrestronString(string value)
        {
            _capacity = int.MaxValue;
            _value = value ?? "";
        }

        public void UpdateValue(string value)
        {
            value = value ?? "";
            _value = value.Length > _capacity ? value.Substring(0, _capacity) : value;
        }

        public override string ToString() { return _value; }

        public static implicit operator string(CrestronString s) { return ReferenceEquals(s, null) ? null : s._value; }
        public static implicit operator CrestronString(string s) { return new CrestronString(s); }
        public static bool operator ==(CrestronString a, string b) { return (string)a == b; }
        public static bool operator !=(CrestronString a, string b) { return (string)a != b; }
        public static string operator +(CrestronString a, string b) { return (string)a + b; }
        public override bool Equals(object obj) { return obj != null && _value == obj.ToString(); }
        public override int GetHashCode() { return _value.GetHashCode(); }
    }

    public static class Functions
    {
        public static bool TestForTrue(int value) { return value != 0; }
        public static bool TestForTrue(bool value) { return value; }

        public static int BoolToInt(bool value) { return value ? 1 : 0; }

        public static int Length(string s) { return s.Length; }

        /// <summary>1-based position of needle in hay from start on, or 0.</summary>
        public static int Find(string needle, string hay, int start = 1)
        {
            if (start < 1 || start > hay.Length + 1)
                return 0;
            return hay.IndexOf(needle, start - 1, StringComparison.Ordinal) + 1;
        }

        /// <summary>len chars from the 1-based start, clamped to the string.</summary>
        public static string Mid(string s, int start, int len)
        {
            if (start < 1 || start > s.Length || len <= 0)
                return "";
            return s.Substring(start - 1, Math.Min(len, s.Length - start + 1));
        }

        /// <summary>The first run of decimal digits as a number, 0 when there is none.</summary>
        public static int Atoi(string s)
        {
            int i = 0;
            while (i < s.Length && !char.IsAsciiDigit(s[i]))
                i++;
            int value = 0;
            for (; i < s.Length && char.IsAsciiDigit(s[i]); i++)
                value = unchecked(value * 10 + (s[i] - '0'));
            return value;
        }

        public static string Chr(int code) { return ((char)(code & 0xFF)).ToString(); }

        public static string Lower(string s)
        {
            char[] chars = s.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                if (chars[i] >= 'A' && chars[i] <= 'Z')
                    chars[i] = (char)(chars[i] + 32);
            return new string(chars);
        }

        public static ushort LowWord(uint value) { return (ushort)(value & 0xFFFF); }

        public static int ToInteger(int value) { return value; }

        public static int ToLongInteger(int value) { return value; }

        /// <summary>Cuts everything up to and including the first delimiter out of the buffer.</summary>
        public static string Remove(string delimiter, BufferInput buffer)
        {
            return buffer.Remove(delimiter);
        }

        /// <summary>Sets the output to 1, and back to 0 after ticks.</summary>
        public static void Pulse(int ticks, DigitalOutput output)
        {
            output.Pulse(ticks);
        }

        /// <summary>Sleeps ticks of 10 ms; other handlers go on meanwhile.</summary>
        public static void Delay(int ticks)
        {
            SplusObject module = SplusObject.Current;
            if (module != null)
                module.EnterDelay();
            try
            {
                Thread.Sleep(Math.Max(ticks, 0) * 10);
            }
            finally
            {
                if (module != null)
                    module.LeaveDelay();
            }
        }
    }
}
