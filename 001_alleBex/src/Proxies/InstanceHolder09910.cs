/*
 * Returns the value collection of annotation record arrays, one array per string key.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder09910
    {
        internal static Dictionary<string, AnnotationRecord[]>.ValueCollection Call(Dictionary<string, AnnotationRecord[]> dictionary) => dictionary.Values;
    }
}
