/*
 * Returns the current application domain through three interchangeable methods, each reading
 * AppDomain.CurrentDomain at call time.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder1003
    {
        internal static AppDomain Get() => AppDomain.CurrentDomain;

        internal static AppDomain Call() => AppDomain.CurrentDomain;

        internal static AppDomain Invoke() => AppDomain.CurrentDomain;
    }
}
