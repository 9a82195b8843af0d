using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0346
    {
        /// <summary>
        /// Throws InvalidOperationException when value has no value (HasValue is false).
        /// </summary>
        internal static T Invoke<T>(ref T? value) where T : struct => value.Value;
    }
}
