using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class SleeveParametersHolder
    {
        // Stands where the code means no manual sleeve parameters; it is never assigned.
        internal static readonly ManualSleeveParameters SleeveParameters;
    }
}
