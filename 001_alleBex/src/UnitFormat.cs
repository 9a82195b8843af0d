namespace alleBex
{
    /// <summary>
    /// The units a typed length is read in: the project's own units, or metric ones.
    /// </summary>
    internal enum UnitFormat
    {
        Project,
        Metric
    }
}
