/*
 * Reads the dirty tracker of a validatable form; both methods return the form's DirtyTracker.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class StaticHolder1163
    {
        internal static FormDirtyTracker Invoke(ValidatableForm form) => form.DirtyTracker;

        internal static FormDirtyTracker Call(ValidatableForm form) => form.DirtyTracker;
    }
}
