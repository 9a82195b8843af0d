/*
 * Declares a log destination with a level filter and a method for writing entries that may carry
 * an exception.
 */
using System;
using System.Diagnostics;

#nullable enable

namespace alleBex
{
    internal interface ILogSink
    {
        TraceLevel LevelFilter { get; }

        void WriteEntry(TraceLevel level, string message, Exception? exception);
    }
}
