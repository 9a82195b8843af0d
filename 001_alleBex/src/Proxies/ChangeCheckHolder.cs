/*
 * Registers a change check function with a validatable form.
 */
using System;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class ChangeCheckHolder
    {
        internal static void Invoke(ValidatableForm form, Func<bool> check) => form.AddChangeCheck(check);
    }
}
