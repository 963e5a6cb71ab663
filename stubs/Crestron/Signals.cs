// Stand-in for the control processor runtime: digital and analog signals, signal arrays and the
// change events the host raises on inputs.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>Join numbers of one signal; fires handlers synchronously on the caller's thread.</summary>
    public class Signal
    {
        public readonly uint Join;
        public readonly uint BaseJoin;

        public Signal(uint join, uint baseJoin) { Join = join; BaseJoin = baseJoin; }

        internal void Fire(List<InputChangeHandlerWrapper> handlers)
        {
            foreach (var handler in handlers) handler.Handler(new SignalEventArgs(this));
        }
    }

    public class SignalEventArgs : EventArgs
    {
        public readonly Signal Signal;
        public SignalEventArgs(Signal signal) { Signal = signal; }
    }

    public class InputChangeHandlerWrapper
    {
        public readonly Func<object, object> Handler;
        public InputChangeHandlerWrapper(Func<object, object> handler, bool unused) { Handler = handler; }
    }

    /// <summary>A digital input: the host setting Value from 0 to 1 fires the OnDigitalPush handlers.</summary>
    public class DigitalInput : Signal
    {
        int value;
        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint join, SplusObject owner) : this(join, join, owner) { }
        public DigitalInput(uint join, uint baseJoin, SplusObject owner) : base(join, baseJoin) { }

        public int Value
        {
            get { return value; }
            set
            {
                int old = this.value;
                this.value = value != 0 ? 1 : 0;
                if (old == 0 && this.value == 1) Fire(OnDigitalPush);
            }
        }
    }

    /// <summary>An analog input: the host setting Value fires the OnAnalogChange handlers.</summary>
    public class AnalogInput : Signal
    {
        int value;
        public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public AnalogInput(uint join, uint baseJoin, SplusObject owner) : base(join, baseJoin) { }

        public int Value
        {
            get { return value; }
            set { this.value = value; Fire(OnAnalogChange); }
        }

        public ushort UshortValue { get { return (ushort)value; } }
        public short ShortValue { get { return (short)value; } }
    }

    /// <summary>A digital output stores 1 for any non-zero value.</summary>
    public class DigitalOutput : Signal
    {
        int value;
        public DigitalOutput(uint join, SplusObject owner) : base(join, join) { }
        public int Value { get { return value; } set { this.value = value != 0 ? 1 : 0; } }
    }

    public class AnalogOutput : Signal
    {
        public AnalogOutput(uint join, SplusObject owner) : base(join, join) { }
        public int Value { get; set; }
    }

    /// <summary>A 1-based array of signals.</summary>
    public class InOutArray<T>
    {
        readonly T[] items;
        public InOutArray(int size, SplusObject owner) { items = new T[size + 1]; }
        public T this[int index] { get { return items[index]; } set { items[index] = value; } }
        public T this[uint index] { get { return items[index]; } set { items[index] = value; } }
    }
}
