using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal abstract partial class FabricationTransitionConnector
    {
        /// <summary>
        /// The short description of the command, shown as the content of its ribbon tooltip.
        /// </summary>
        protected virtual string ToolTip => base.DisplayName;

        /// <summary>
        /// The long description of the command, shown when its ribbon tooltip expands.
        /// </summary>
        protected virtual string LongDescription => base.ToolTipTitle;

        /// <summary>
        /// The name of the group the command belongs to.
        /// </summary>
        public virtual string Category => string.Empty;

        /// <summary>
        /// The name of the command's own class of work.
        /// </summary>
        public virtual string ClassName => GetType().Name;

        /// <summary>
        /// Whether the command can run at all.
        /// </summary>
        protected virtual bool IsEnabled => base.IsFeatureEnabled;

        protected override string DisplayName => ToolTip;

        protected override string ToolTipTitle => LongDescription;

        internal override bool IsFeatureEnabled => IsEnabled;

        /// <summary>
        /// An empty address lets the button use the shared contextual help.
        /// </summary>
        public override string HelpUrl => string.Empty;

        /// <summary>
        /// The work of the command. The commands built on this class either override this or
        /// <see cref="ExternalCommandBase.ExecuteCommand"/>; each leads to the other.
        /// </summary>
        protected new virtual Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements) => ExecuteCommand(commandData, ref message, elements);

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements) => Execute(commandData, ref message, elements);
    }
}
