using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Example;
using libAnalogway;
using SwitcherDevice;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The switcher stand-in on a free loopback port and the four modules joined by the example's
    /// Host, connected once: the library is static.
    /// </summary>
    public class Rig
    {
        public readonly Switcher Switcher;
        public readonly Host Host;

        public Rig()
        {
            Switcher = new Switcher(Path.Combine(AppContext.BaseDirectory, "state.json"));
            int port = Switcher.Start(0);
            Host = new Host("S1");
            AnalogwayInterface.connect("127.0.0.1", port);
        }

        public string Show(string module, string name, int index = 0) { return Host.Show(module, name, index); }

        public void Set(string module, string name, int index, object value) { Host.Set(module, name, index, value.ToString()); }

        /// <summary>A digital input pushed and released.</summary>
        public void Push(string module, string name, int index = 0)
        {
            Host.Set(module, name, index, "1");
            Host.Set(module, name, index, "0");
        }

        /// <summary>A change made at the switcher.</summary>
        public void Change(string path, string json) { Switcher.Set(path, Switcher.Parse(json)); }

        /// <summary>Whether the switcher has received the replace "path value".</summary>
        public bool Received(string entry)
        {
            lock (Switcher.Log) return Switcher.Log.Contains(entry);
        }

        public int ReceivedCount(string entry)
        {
            lock (Switcher.Log) return Switcher.Log.FindAll(e => e == entry).Count;
        }

        public static void Eventually(Func<bool> condition, string what, int seconds = 15)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.Elapsed.TotalSeconds < seconds) Thread.Sleep(50);
            Assert.True(condition(), what);
        }

        public void Expect(string module, string name, int index, string value)
        {
            Eventually(() => Show(module, name, index) == value, module + " " + name + " " + index + " should be " + value + " but is " + Show(module, name, index));
        }
    }

    [CollectionDefinition("rig")]
    public class RigCollection : ICollectionFixture<Rig> { }
}
