namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// The outcome of evaluating a filter operation against one element.
    /// </summary>
    internal enum OptionKind2
    {
        NotEligible,
        Eligible,
    }
}
