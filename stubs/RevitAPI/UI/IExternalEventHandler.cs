// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>The work an ExternalEvent does when the host runs it, with a name the host shows.</summary>
    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);

        string GetName();
    }
}
