/*
 * Declares a store contract mapping non-null keys to values that may be null.
 */
#nullable enable

namespace alleBex
{
    internal interface IValueStore
    {
        void SetValue(object key, object? value);

        object? GetValue(object key);
    }
}
