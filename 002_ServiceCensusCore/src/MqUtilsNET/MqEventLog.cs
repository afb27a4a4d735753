using System.Diagnostics;

namespace MqUtilsNET
{
    /// <summary>
    /// The service's log: messages go to the trace listeners configured for the process.
    /// </summary>
    public static class MqEventLog
    {
        public static void LogError(string message)
        {
            Trace.TraceError(message);
        }
    }
}
