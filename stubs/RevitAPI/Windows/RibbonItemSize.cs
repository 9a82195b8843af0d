// A stand-in for Revit's ribbon framework (AdWindows), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Windows
{
    public enum RibbonItemSize
    {
        Standard,
        Large,
    }
}
