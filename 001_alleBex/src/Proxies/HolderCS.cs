/*
 * Assigns an error message string to the ErrorMessage property of an ErrorMessageSource.
 */
namespace alleBex
{
    internal static class HolderCS
    {
        internal static void Invoke(ErrorMessageSource source, string errorMessage) => source.ErrorMessage = errorMessage;
    }
}
