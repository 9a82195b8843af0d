namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// A data profile: a named set of fields read from, or written to, the model's elements, whose
    /// state of change the profiles grid tracks.
    /// </summary>
    internal interface IDataProfile : IStatusProvider
    {
    }
}
