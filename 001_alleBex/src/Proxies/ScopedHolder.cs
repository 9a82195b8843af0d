/*
 * Returns the ExcelStartFailed string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class ScopedHolder
    {
        internal static string Invoke() => Properties.Resources.ExcelStartFailed;
    }
}
