/*
 * Invokes a dynamic call site's target delegate with the site and one argument, and returns its
 * result.
 */
using System;
using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class SingletonHolder1159
    {
        internal static object Invoke(Func<CallSite, object, object> target, CallSite site, object value) => target(site, value);
    }
}
