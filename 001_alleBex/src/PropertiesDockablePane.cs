/*
 * Defines the tabbed dockable pane hosting the properties grid control, placed in the built-in
 * properties palette slot.
 */
using Autodesk.Revit.UI;

using alleBex.Mechanical.Revit.PropertiesPanel;

namespace alleBex
{
   internal sealed class PropertiesDockablePane : PaneProviderBase<PropertiesGridControl>
   {
      public override string Title => MechanicalStrings.PaneTitle_Properties;

      /// <summary>
      /// Title2 and Label each build a new command instance on every read.
      /// </summary>
      public override string Title2 => new PropertiesGridCommand().CommandName;

      public override string Label => new PropertiesGridCommand().HelpUrl;

      public override DockPosition Position => DockPosition.Tabbed;

      public override DockablePaneId PaneId => DockablePanes.BuiltInDockablePanes.PropertiesPalette;
   }
}
