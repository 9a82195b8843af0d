/*
 * Casts an object to ValidatableForm with as, so any other value gives null.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class ValidatableFormAs
    {
        internal static ValidatableForm AsValidatableForm(object value) => value as ValidatableForm;
    }
}
