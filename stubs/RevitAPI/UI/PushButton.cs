// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>A button that runs the command class ClassName from the assembly at AssemblyName.</summary>
    public class PushButton : RibbonButton
    {
        internal PushButton(PushButtonData data)
            : base(data, new Autodesk.Windows.RibbonButton())
        {
            AssemblyName = data.AssemblyName;
            ClassName = data.ClassName;
            AvailabilityClassName = data.AvailabilityClassName;
        }

        public string AssemblyName { get; }

        public string ClassName { get; }

        public string AvailabilityClassName { get; set; }
    }
}
