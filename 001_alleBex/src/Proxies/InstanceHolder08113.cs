/*
 * Returns the HashSet of service names that a HangerConfiguration holds, so membership tests on it
 * take constant time on average.
 */
using System.Collections.Generic;
using alleBex.Mechanical.Revit.HangerPlacement.Forms;

namespace alleBex
{
    internal static class InstanceHolder08113
    {
        internal static HashSet<string> Resolve(HangerConfiguration configuration) => configuration.ServiceNames;
    }
}
