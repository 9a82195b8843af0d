namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// How the user left a form: with its action button (OK, Execute), with Cancel, or not yet.
    /// </summary>
    internal enum ActionType
    {
        None,

        Execute,

        Cancel
    }
}
