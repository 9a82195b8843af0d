/*
 * Defines a Revit external command, run with manual transactions and regeneration, that supplies
 * its button text, display name, help addresses and embedded icon to ExternalCommandBase.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.IO;

namespace alleBex
{
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    internal sealed partial class AssignLevelButton : ExternalCommandBase
    {
        internal static string HelpLinkUrl { get; set; }
        /// <summary>
        /// Static, so every instance shares one map from element id to a level and its elevation.
        /// </summary>
        internal static Dictionary<ElementId, (Level Level, double Elevation)> LevelInfoLookup { get; set; }
        protected override string ButtonText => Holder0022.Get();
        protected override string DisplayName => SingletonHolder03.Get();
        protected override string ExtendedHelpUrl => StringResource.ReadString(82027);
        public override string HelpUrl => HelpUrlHolder.Get();
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(82058));
    }
}
