/*
 * Returns a validatable form's Validator binding handle; FormFor, Call and Create all read the
 * same property and create nothing.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class OverlayStack
    {
        internal static FormBindingHandle FormFor(ValidatableForm form) => form.Validator;

        internal static FormBindingHandle Call(ValidatableForm form) => form.Validator;

        internal static FormBindingHandle Create(ValidatableForm form) => form.Validator;
    }
}
