/*
 * Declares a contract for exposing a ChangeTracker through a get-only StatusInfo property.
 */
namespace alleBex
{
    internal interface IStatusProvider
    {
        Core.Revit.UI.ChangeTracker StatusInfo { get; }
    }
}
