/*
 * Creates an empty list of pairs, each pairing an object with a ParameterData.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0132
    {
        internal static List<(object, ParameterData)> Call() => new List<(object, ParameterData)>();
    }
}
