namespace alleBex.Core.Revit.Model
{
    /// <summary>
    /// Helper functions of the model layer. The run alignment preferences import it by a using
    /// directive; none of its functions is called in this build.
    /// </summary>
    internal static class UtilityFunctions
    {
    }
}
