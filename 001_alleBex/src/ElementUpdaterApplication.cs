/*
 * Registers two updater triggers on mechanical equipment instances when Revit starts, then
 * requests execution on the document and enables the updater.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using alleBex.Utilities;
using beldaTra.Configuration;
using alleBexMenu;

namespace alleBex
{
    sealed class ElementUpdaterApplication : AbstractUiApplication
    {
        public override bool OnStartup (UIControlledApplication revit)
        {
            // A failed base startup still returns true, so Revit loads the add-in without any
            // triggers.
            if (!base.OnStartup (revit))
                return true;

            // The inverted type filter keeps placed instances and drops type elements.
            LogicalAndFilter filter = new LogicalAndFilter (new ElementIsElementTypeFilter (true), new ElementCategoryFilter (BuiltInCategory.OST_MechanicalEquipment));
            List<UpdaterTrigger> triggers = SlotHolder127.Get ().Configuration.Triggers;
            triggers.AddRange (new [] {
                new UpdaterTrigger (filter, InstanceHolder11118.Get ()),
                new UpdaterTrigger (filter, SingletonHolder18.Get ())
            });

            SlotHolder127.Get ().RequestExecution (DocumentHolder.Instance);
            SlotHolder127.Get ().EnableUpdater ();
            return true;
        }
    }
}
