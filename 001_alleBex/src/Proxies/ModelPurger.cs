/*
 * Returns the dictionary's value collection, a live view that follows later changes to the
 * dictionary.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class ModelPurger
    {
        internal static Dictionary<Phase6, string>.ValueCollection Call(Dictionary<Phase6, string> items) => items.Values;
    }
}
