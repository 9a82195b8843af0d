using alleBex.Core.Revit;

namespace alleBex
{
    internal static class ValidatableFormHolder
    {
        // No form: the value that stands for a missing owner form (a command that runs without one
        // passes it, and its dialogs fall back to Revit's window).
        internal static ValidatableForm Form => null;

        internal static ValidatableForm Invoke() => Form;
    }
}
