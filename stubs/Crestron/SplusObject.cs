// Stand-in for the control processor runtime: the base class of S+ modules, their waits and
// structures. The host calls LogosSplusInitialize, sets parameters, then FunctionMain.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public delegate void WaitFunction(object stateInfo);

    /// <summary>A pending CreateWait.</summary>
    public class Wait
    {
        readonly SplusObject owner;
        internal readonly string Name;
        internal bool Cancelled;
        internal Timer Timer;

        internal Wait(SplusObject owner, string name) { this.owner = owner; Name = name; }

        public void RemoveFromList() { owner.Forget(this); }
    }

    public abstract class SplusObject
    {
        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, StringParameter> m_ParameterList = new Dictionary<uint, StringParameter>();
        /// <summary>
        /// Here NVRAM is a plain field whose values last only as long as the process, whereas a
        /// processor keeps NVRAM across restarts.
        /// </summary>
        protected SplusStructureBase NVRAM;

        readonly Dictionary<string, Wait> waits = new Dictionary<string, Wait>();

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType) { }

        public abstract object FunctionMain(object __obj__);
        public abstract void LogosSplusInitialize();
        public abstract void LogosSimplSharpInitialize();

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusThreadStartCode(Wait wait) { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode() { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusFunctionMainStartCode() { return new SplusExecutionContext(); }
        protected void ObjectFinallyHandler() { }
        protected void ObjectFinallyHandler(object eventInfo) { }
        protected void ObjectCatchHandler(Exception e) { Trace("{0}\r\n", e); }
        /// <summary>
        /// This returns at once in this stub, whereas on a processor it blocks until the program's
        /// initialisation has completed.
        /// </summary>
        protected void WaitForInitializationComplete() { }

        protected void MakeString(CrestronString destination, string format, params object[] args)
        {
            destination.UpdateValue(string.Format(format, args));
        }

        protected void Trace(string format, params object[] args) { Console.Write(format, args); }

        protected int Mod(int a, int b) { return a % b; }

        /// <summary>
        /// Runs fn once on a timer thread after the given hundredths of a second; a wait of that name
        /// still pending is not restarted (CancelWait first to restart it).
        /// </summary>
        protected void CreateWait(string name, int hundredths, WaitFunction fn)
        {
            var wait = new Wait(this, name);
            lock (waits)
            {
                if (waits.ContainsKey(name)) return;
                waits[name] = wait;
            }
            wait.Timer = new Timer(_ => { if (!wait.Cancelled) fn(wait); }, null, hundredths * 10, Timeout.Infinite);
        }

        protected void CancelWait(string name)
        {
            lock (waits)
            {
                if (waits.Remove(name, out var wait)) wait.Cancelled = true;
            }
        }

        internal void Forget(Wait wait)
        {
            lock (waits)
            {
                if (waits.TryGetValue(wait.Name, out var current) && current == wait) waits.Remove(wait.Name);
            }
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool isStructure, bool isVolatile) { }
    }

    public class SplusStructureBase
    {
        public readonly SplusObject Owner;
        public SplusStructureBase(SplusObject __caller__) { Owner = __caller__; }
        public SplusStructureBase(SplusObject __caller__, bool bIsStructureVolatile) { Owner = __caller__; }
        public void PopulateCustomAttributeList(bool unused) { }
    }
}
