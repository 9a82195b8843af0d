using Autodesk.Revit.DB;

namespace alleBex.Core.Spooling
{
    /// <summary>
    /// A spool shown in a grid: the assembly it stands for, its name, and the change state the grid
    /// reads.
    /// </summary>
    internal interface ISpoolData : IStatusProvider
    {
        ElementId SpoolId { get; }

        string SpoolName { get; }
    }
}
