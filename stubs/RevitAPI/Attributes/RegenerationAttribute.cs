// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.Attributes
{
    /// <summary>Tells the host when the model is regenerated while a command or application runs.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option)
        {
            Option = option;
        }

        public RegenerationOption Option { get; }
    }
}
