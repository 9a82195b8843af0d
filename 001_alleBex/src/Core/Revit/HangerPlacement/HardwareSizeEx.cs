/*
 * Maps each of three supported hardware sizes to a numeric dimension read from a shared lookup
 * table, and throws an error for any other value.
 */
namespace alleBex.Core.Revit.HangerPlacement
{
    public static class HardwareSizeEx
    {
        internal static double ToDimension(this HardwareSize aSize)
        {
            switch (aSize)
            {
                case HardwareSize.Size_1_4:
                    return DimensionTable.GetDouble(38564);

                case HardwareSize.Size_3_8:
                    return DimensionTable.GetDouble(38572);

                case HardwareSize.Size_1_2:
                    return DimensionTable.GetDouble(38580);

                // Unlisted values, such as integers cast to the enum, end up here; the error is
                // built from two resource labels with the size placed between them.
                default:
                    throw ErrorFactory.Create(PathBuilder.Combine(ResourceStrings.GetLabelById(183127), aSize, ResourceStrings.GetLabelById(183186)));
            }
        }
    }
}
