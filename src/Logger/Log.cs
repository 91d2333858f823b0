using System;
using System.Diagnostics;

namespace Encore.Logger
{
    public static class Log
    {
        /// <summary>
        /// Writes the error, the type it was caught in and the exception to the trace listeners.
        /// </summary>
        public static void LogError(string message, Exception ex, Type declaringType)
        {
            Trace.TraceError("{0} [{1}]: {2}", message, declaringType, ex);
        }
    }
}
