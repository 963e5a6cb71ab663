// Stand-in for the control processor runtime: the S+ system functions the modules call.
using System;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        static readonly Random random = new Random();

        public static bool TestForTrue(int value) { return value != 0; }
        public static bool TestForTrue(bool value) { return value; }
        public static int BoolToInt(bool value) { return value ? 1 : 0; }
        public static int Not(int value) { return value == 0 ? 1 : 0; }
        public static string ItoA(int value) { return value.ToString(); }
        public static int Length(CrestronString text) { return text.ToString().Length; }
        public static int LowWord(uint value) { return (int)(value & 0xFFFF); }
        public static int Random(ushort low, ushort high) { return random.Next(low, high + 1); }

        /// <summary>Sleeps for the given hundredths of a second.</summary>
        public static void Delay(int hundredths) { Thread.Sleep(hundredths * 10); }

        /// <summary>Skips leading non-digits and reads the digits that follow; 0 if none.</summary>
        public static int Atoi(CrestronString text)
        {
            string s = text.ToString();
            int i = 0, result = 0;
            while (i < s.Length && !char.IsDigit(s[i])) i++;
            for (; i < s.Length && char.IsDigit(s[i]); i++) result = result * 10 + (s[i] - '0');
            return result;
        }

        /// <summary>1-based position of the first match of needle in hay, 0 if none or needle is empty.</summary>
        public static int Find(CrestronString needle, CrestronString hay) { return Position(needle, hay, StringComparison.Ordinal); }
        public static int FindNoCase(CrestronString needle, CrestronString hay) { return Position(needle, hay, StringComparison.OrdinalIgnoreCase); }

        static int Position(CrestronString needle, CrestronString hay, StringComparison comparison)
        {
            string n = needle.ToString();
            return n.Length == 0 ? 0 : hay.ToString().IndexOf(n, comparison) + 1;
        }

        /// <summary>1-based place of the signal that raised the event within its array.</summary>
        public static int GetLastModifiedArrayIndex(SignalEventArgs args) { return (int)(args.Signal.Join - args.Signal.BaseJoin + 1); }
    }
}
