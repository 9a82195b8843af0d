/*
 * Returns value.ToString(); a null value throws NullReferenceException.
 */
namespace alleBex
{
    internal static class LookUpValueReader
    {
        internal static string Call(object value) => value.ToString();

        internal static string Invoke(object value) => value.ToString();
    }
}
