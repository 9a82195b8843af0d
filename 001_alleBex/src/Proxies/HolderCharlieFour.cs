/*
 * Creates an empty two-level dictionary mapping a string key to an inner map from string to Guid.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class HolderCharlieFour
    {
        internal static Dictionary<string, Dictionary<string, Guid>> Get() => new Dictionary<string, Dictionary<string, Guid>>();
    }
}
