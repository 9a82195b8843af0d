/*
 * Builds a C# runtime binder for a member-get operation; the flags, caller context type and
 * argument descriptions go unchanged to Binder.GetMember.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace alleBex
{
    internal static class MemberBinderProxy
    {
        internal static CallSiteBinder InvokeStatic(CSharpBinderFlags flags, string name, Type context, IEnumerable<CSharpArgumentInfo> argumentInfo) => Binder.GetMember(flags, name, context, argumentInfo);
    }
}
