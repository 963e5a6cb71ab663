// Stand-in for the control processor runtime: the S+ string type and the signals built on it.
namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII }

    /// <summary>Text with a fixed capacity: UpdateValue keeps at most that many characters.</summary>
    public class CrestronString
    {
        string text = "";
        readonly int capacity;

        public CrestronString(CrestronStringEncoding encoding, int capacity, SplusObject owner) { this.capacity = capacity; }

        public virtual void UpdateValue(CrestronString value)
        {
            string s = value == null ? "" : value.ToString();
            text = s.Length > capacity ? s.Substring(0, capacity) : s;
        }

        public override string ToString() { return text; }

        public static implicit operator CrestronString(string s)
        {
            return new CrestronString(CrestronStringEncoding.eEncodingASCII, int.MaxValue, null) { text = s ?? "" };
        }

        public static bool operator ==(CrestronString a, CrestronString b) { return a?.ToString() == b?.ToString(); }
        public static bool operator !=(CrestronString a, CrestronString b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is CrestronString s && s == this; }
        public override int GetHashCode() { return text.GetHashCode(); }
    }

    /// <summary>
    /// In this stub a StringOutput only stores its text and ignores its join, whereas on a Crestron
    /// processor an output's value is also driven onto that join.
    /// </summary>
    public class StringOutput : CrestronString
    {
        public StringOutput(uint join, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, int.MaxValue, owner) { }
    }

    public class StringParameter : CrestronString
    {
        public StringParameter(uint join, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, int.MaxValue, owner) { }
    }

    /// <summary>A serial input: the host's UpdateValue fires the OnSerialChange handlers.</summary>
    public class StringInput : CrestronString
    {
        readonly Signal signal;
        public readonly System.Collections.Generic.List<InputChangeHandlerWrapper> OnSerialChange = new System.Collections.Generic.List<InputChangeHandlerWrapper>();

        public StringInput(uint join, uint baseJoin, int capacity, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, capacity, owner)
        {
            signal = new Signal(join, baseJoin);
        }

        public override void UpdateValue(CrestronString value)
        {
            base.UpdateValue(value);
            signal.Fire(OnSerialChange);
        }
    }
}
