/*
 * Appends a check delegate to a list of checks.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class EagerBeacon
    {
        internal static void Invoke(List<Func<bool>> checks, Func<bool> check) => checks.Add(check);
    }
}
