/*
 * Returns the PointLoadIntegerWeightParameterMessage string from Properties.Resources.
 */
namespace alleBex
{
    internal static class ServiceHolder792
    {
        internal static string Invoke() => Properties.Resources.PointLoadIntegerWeightParameterMessage;
    }
}
