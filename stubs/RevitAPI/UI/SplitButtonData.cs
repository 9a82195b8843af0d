// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>A pulldown whose face runs one of its push buttons.</summary>
    public class SplitButtonData : PulldownButtonData
    {
        public SplitButtonData(string name, string text)
            : base(name, text)
        {
        }
    }
}
