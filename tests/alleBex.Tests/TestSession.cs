using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xunit;

// The tests share the session's state (settings, dialog overrides, ApplicationBase), as the
// add-in's commands share one Revit session: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace alleBex.Tests
{
    internal static class TestSession
    {
        /// <summary>
        /// Runs when the test assembly loads, before any test. ApplicationBase makes the session's
        /// Logger2 when it initializes; the logger's level map is a Setting whose key and creation
        /// flag are hidden data ("" and false in this build), so a map is stored under "" first.
        /// </summary>
        [ModuleInitializer]
        internal static void Start()
        {
            if (AppDomain.CurrentDomain.GetData("") == null)
            {
                AppDomain.CurrentDomain.SetData("", new Dictionary<int, bool>());
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    // .NET Framework 4.8 lacks the attribute; the compiler only needs its name.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
