/*
 * Reads the error message text held by an ErrorMessageSource.
 */
namespace alleBex
{
    internal static class Moraine
    {
        internal static string Invoke(ErrorMessageSource source) => source.ErrorMessage;
    }
}
