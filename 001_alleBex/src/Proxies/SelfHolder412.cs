/*
 * Returns the dictionary held in RevitExtensions2.SharedParameterGuidCache, which maps strings to
 * string-to-Guid dictionaries.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder412
    {
        internal static Dictionary<string, Dictionary<string, Guid>> Invoke() => RevitExtensions2.SharedParameterGuidCache;
    }
}
