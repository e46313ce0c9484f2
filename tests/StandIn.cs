using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TotalRecorderLib.Tests
{
    /// <summary>
    /// The recorder stand-in (stubs/recorder.c, loaded as "ole32"): reads its call log and raises its events.
    /// </summary>
    static class StandIn
    {
        [DllImport("ole32", EntryPoint = "StandInLog")]
        static extern string ReadLog();

        /// <summary>Raises an event (1 major, 2 minor) on every advised sink; returns how many.</summary>
        [DllImport("ole32", EntryPoint = "StandInRaise")]
        public static extern int Raise(int dispid);

        /// <summary>The stand-in's log lines since the last read.</summary>
        public static string[] Log()
        {
            return ReadLog().Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
