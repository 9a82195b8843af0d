/*
 * Maps each supported hanger hardware size to its rod diameter, read as a stored double.
 */
using System;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    /// <summary>
    /// Extension methods for hardware sizes.
    /// </summary>
    internal static class HardwareSizeExtensions
    {
        #region Public Members

        /// <summary>
        /// Rod diameter of the hardware size.
        /// </summary>
        /// <returns></returns>
        internal static double GetRodDiameter(this HardwareSize value)
        {
            switch (value)
            {
                case HardwareSize.Size_1_4:
                    return ResourceData.ReadDouble(39296);
                case HardwareSize.Size_3_8:
                    return ResourceData.ReadDouble(39304);
                case HardwareSize.Size_1_2:
                    return ResourceData.ReadDouble(39312);
                // Only the three listed sizes have a diameter; any other value, including an
                // unlisted enum number, throws ArgumentOutOfRangeException with a message that
                // includes the value.
                default:
                    throw new ArgumentOutOfRangeException(MessageFormatter.Get(StringResource.ReadString(181098), value, StringResource.ReadString(181157)));
            }
        }

        #endregion
    }
}
