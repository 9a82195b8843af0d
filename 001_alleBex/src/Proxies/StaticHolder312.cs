/*
 * Creates a dynamic call site from a binder for a one-argument operation that takes and returns
 * object.
 */
using System;
using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class StaticHolder312
    {
        internal static CallSite<Func<CallSite, object, object>> InvokeStatic(CallSiteBinder binder) => CallSite<Func<CallSite, object, object>>.Create(binder);
    }
}
