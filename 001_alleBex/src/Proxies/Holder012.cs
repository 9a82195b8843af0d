/*
 * Reads the CurrentData string from a ValidatableForm and returns it unchanged.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class Holder012
    {
        internal static string Invoke(ValidatableForm form) => form.CurrentData;
    }
}
