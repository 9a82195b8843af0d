/*
 * Returns the CustomEvaluations list of boolean callbacks held by a form dirty tracker.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0676
    {
        internal static List<Func<bool>> Invoke(FormDirtyTracker tracker) => tracker.CustomEvaluations;
    }
}
