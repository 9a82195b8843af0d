/*
 * Wraps an array in a read-only view, and later changes to the array show through it.
 */
using System.Collections.ObjectModel;
using System;

namespace alleBex
{
    internal static class ArrayWrapper
    {
        internal static ReadOnlyCollection<T> Wrap<T>(T[] array) => Array.AsReadOnly(array);
    }
}
