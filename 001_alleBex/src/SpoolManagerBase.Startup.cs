using Autodesk.Revit.UI;

namespace alleBex
{
    internal abstract partial class SpoolManagerBase
    {
        /// <summary>
        /// Keeps the spool cache in step with spool changes and lets the module add its own
        /// spool change handlers. True when the module started.
        /// </summary>
        public virtual bool OnStartup(UIControlledApplication application)
        {
            SpoolChanged -= OnSpoolChanged;
            SpoolChanged += OnSpoolChanged;
            RegisterEventHandlers();
            return true;
        }
    }
}
