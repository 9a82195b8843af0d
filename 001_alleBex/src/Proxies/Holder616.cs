/*
 * Sets whether the binding list allows items to be removed from it.
 */
using System.ComponentModel;

namespace alleBex
{
    internal static class Holder616
    {
        internal static void Invoke<T>(BindingList<T> list, bool value) => list.AllowRemove = value;
    }
}
