/*
 * Exposes the Rules sequence of a ParameterSyncData. Invoke and Get are interchangeable, and both
 * return data.Rules directly.
 */
using System.Collections.Generic;
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class InstanceHolder0586
    {
        internal static IEnumerable<ParameterSyncDataRule> Invoke(ParameterSyncData data) => data.Rules;

        internal static IEnumerable<ParameterSyncDataRule> Get(ParameterSyncData data) => data.Rules;
    }
}
