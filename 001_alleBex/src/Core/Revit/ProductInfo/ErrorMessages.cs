namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// Error messages of the product information area.
    /// </summary>
    internal static class ErrorMessages
    {
        internal static string LorbenixProjectsUnavailable => Strings.LorbenixProjectsUnavailable;
    }
}
