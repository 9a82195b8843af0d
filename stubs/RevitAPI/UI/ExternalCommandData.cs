// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    /// <summary>What the host hands a command when it runs it: the application and the view the command was started from.</summary>
    public class ExternalCommandData
    {
        public UIApplication Application { get; set; }

        public View View { get; set; }
    }
}
