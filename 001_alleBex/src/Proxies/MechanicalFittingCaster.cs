/*
 * Returns the MEP model as a mechanical fitting, or null when it is any other kind of model.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MechanicalFittingCaster
    {
        internal static MechanicalFitting AsMechanicalFitting(MEPModel model) => model as MechanicalFitting;
    }
}
