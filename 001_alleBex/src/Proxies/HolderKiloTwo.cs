/*
 * Sets whether a BindingList lets new items be added through AddNew.
 */
using System.ComponentModel;

namespace alleBex
{
    internal static class HolderKiloTwo
    {
        internal static void Invoke<T>(BindingList<T> list, bool value) => list.AllowNew = value;
    }
}
