/*
 * Attaches a form dirty tracker to a validatable form.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class SingletonHolder0754
    {
        internal static void Invoke(ValidatableForm form, FormDirtyTracker tracker) => form.DirtyTracker = tracker;
    }
}
