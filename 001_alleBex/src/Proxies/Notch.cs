/*
 * Returns the binding getter delegate stored on a column descriptor.
 */
using System;

namespace alleBex
{
    internal static class Notch
    {
        internal static Func<object, object> Invoke(ColumnDescriptor descriptor) => descriptor.BindingGetter;
    }
}
