/*
 * Stores a string as the InitialData of a validatable form, replacing any earlier value.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class StaticHolder1262
    {
        internal static void Invoke(ValidatableForm form, string data) => form.InitialData = data;
    }
}
