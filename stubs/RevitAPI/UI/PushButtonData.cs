// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>A button that runs the command class ClassName from the assembly at AssemblyName.</summary>
    public class PushButtonData : ButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className)
            : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; set; }

        public string ClassName { get; set; }

        /// <summary>The class (an IExternalCommandAvailability) the host asks whether the button is available.</summary>
        public string AvailabilityClassName { get; set; }
    }
}
