/*
 * Returns the EqualityContract type of a profile key.
 */
using System;

namespace alleBex
{
    internal static class EqualityContractReader
    {
        internal static Type Invoke(AddinApplication.ProfileKey key) => key.EqualityContract;
    }
}
