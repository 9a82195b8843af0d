/*
 * Casts an object to ValidatableForm directly, throwing InvalidCastException for any other type.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class ValidatableFormCaster
    {
        internal static ValidatableForm CastToValidatableForm(object value) => (ValidatableForm)value;
    }
}
