/*
 * Declares a handler signature taking an object, a string key and a value.
 */
#nullable enable
namespace alleBex
{
    /// <summary>
    /// Only value is annotated nullable; o and key are non-nullable under this context.
    /// </summary>
    internal delegate void KeyValueSetHandler(object o, string key, object? value);
}
