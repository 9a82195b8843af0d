namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// Names the air terminal category (<c>OST_DuctTerminal</c>) for
    /// <see cref="SelectionScopeBuilder.ForCategories"/>, which reads a category from the name of
    /// the type given.
    /// </summary>
    internal sealed class DuctTerminal
    {
        private DuctTerminal()
        {
        }
    }
}
