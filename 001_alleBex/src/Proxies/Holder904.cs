/*
 * Sets the Action that the validatable form keeps as its SaveAction.
 */
using System;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class Holder904
    {
        internal static void Invoke(ValidatableForm form, Action save) => form.SaveAction = save;
    }
}
