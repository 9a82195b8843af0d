using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// A command that runs on a name it carries (its <see cref="Name"/>), such as the name of a
    /// selection filter; its tool tip is what the ribbon shows for it.
    /// </summary>
    internal abstract class RibbonCommandBase : ExternalCommandBase
    {
        public abstract string Name { get; }

        protected virtual string ToolTip => null;

        protected override string DisplayName => ToolTip ?? base.DisplayName;

        public override string HelpUrl => ExtendedHelpUrl;

        protected abstract Result Execute(string name);

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements) => Execute(Name);
    }
}
