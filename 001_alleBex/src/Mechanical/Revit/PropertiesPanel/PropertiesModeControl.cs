using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    /// <summary>
    /// A dockable panel that shows properties of the elements selected in Revit. When it loads it
    /// registers its commands and subscribes to the events it follows; each change of the
    /// selection reaches it through UpdateSelection while it is available.
    /// </summary>
    internal abstract class PropertiesModeControl : DockablePanelBase
    {
        /// <summary>Whether the panel can show properties now.</summary>
        public virtual bool IsAvailable => true;

        /// <summary>Registers the commands the panel offers.</summary>
        public virtual void RegisterCommands()
        {
        }

        /// <summary>Subscribes to the events the panel follows.</summary>
        protected virtual void SubscribeEvents()
        {
        }

        /// <summary>Shows the properties of the given elements.</summary>
        public virtual void UpdateSelection(ICollection<ElementId> elementIds)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RegisterCommands();
            SubscribeEvents();
        }

        public override void OnElementsChanged(ICollection<ElementId> revitSelected)
        {
            base.OnElementsChanged(revitSelected);
            if (IsAvailable)
            {
                UpdateSelection(revitSelected);
            }
        }
    }
}
