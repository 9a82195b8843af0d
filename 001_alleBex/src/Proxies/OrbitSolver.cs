/*
 * Assigns the validatable form factory delegate to ApplicationBase's static CreateValidatableForm.
 */
using alleBex.Core.Revit.Framework;
using System;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class OrbitSolver
    {
        internal static void Invoke(Func<ValidatableForm> value) => ApplicationBase.CreateValidatableForm = value;
    }
}
