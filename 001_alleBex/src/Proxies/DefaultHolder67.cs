/*
 * Lists the assemblies loaded into an application domain at the moment of the call.
 */
using System;
using System.Reflection;

namespace alleBex
{
    internal static class DefaultHolder67
    {
        internal static Assembly[] Call(AppDomain domain) => domain.GetAssemblies();
    }
}
