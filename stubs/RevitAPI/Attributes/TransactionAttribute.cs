// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.Attributes
{
    /// <summary>Tells the host how a command's changes to the document are to be wrapped.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode)
        {
            Mode = mode;
        }

        public TransactionMode Mode { get; }
    }
}
