// Stand-in for the control processor runtime: the synchronisation types the modules derive from.
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>
    /// This is empty here, whereas Crestron's CCriticalSection offers Enter, Leave and TryEnter.
    /// </summary>
    public class CCriticalSection { }

    public class CEvent
    {
        readonly ManualResetEvent handle = new ManualResetEvent(false);
        public void Close() { handle.Close(); }
        public bool Reset() { return handle.Reset(); }
        public bool Set() { return handle.Set(); }
        public bool Wait(int timeOutInMs) { return handle.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        readonly Mutex handle = new Mutex();
        public void Close() { handle.Close(); }
        public void ReleaseMutex() { handle.ReleaseMutex(); }
        public bool WaitForMutex() { return handle.WaitOne(); }
    }
}
