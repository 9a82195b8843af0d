using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using alleBex.Core.Revit.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using Color = System.Drawing.Color;

namespace alleBex
{
    /// <summary>
    /// Marks clashing elements by overriding their colour in a view and storing a boolean flag on
    /// each, so the reset only touches elements this class coloured.
    /// </summary>
    internal static class ClashHighlighter
    {
        /// <summary>
        /// Used both as the schema name and as the field name inside the schema; reading and
        /// writing must use the same string.
        /// </summary>
        private const string ClashFlagSchemaName = "ClashHighlight";

        // Unique schema guid for tracking clash flags
        private static readonly Guid clashFlagSchemaId = new Guid("F8E7D4A1-9C2B-4A7E-8B3F-1D5E9A2C6F4B");

        private static Guid ClashFlagSchemaId => clashFlagSchemaId;

        /// <summary>
        /// Gets, or creates the schema for clash flag tracking.
        /// </summary>
        /// <returns>Entity schema</returns>
        private static Schema GetClashFlagSchema()
        {
            // Returns the existing schema when one with this guid is registered, so repeated calls
            // reuse a single schema.
            return StorageHelpers.GetOrCreateSchema<bool>(
                        ApplicationBase.VendorId,
                        ClashFlagSchemaId,
                        ClashFlagSchemaName);
        }

        /// <summary>
        /// Colours the given elements in the view and flags them,
        /// so that their colour can be reset later.
        /// </summary>
        /// <param name="view">Revit view</param>
        /// <param name="elements">Elements</param>
        /// <param name="overrideColor">Override colour</param>
        /// <param name="replaceExisting">Replace existing overrides</param>
        public static void ColorClashElements(
            this View view,
            IEnumerable<Element> elements,
            Color overrideColor,
            bool replaceExisting = false)
        {
            // Invalid elements are dropped and duplicates by id removed, so each element gets one
            // override and one flag.
            IEnumerable<Element> elementsToColor = SequenceIterators.DistinctBy(
                    elements.Where(element => RevitExtensions2.IsValid(element)),
                    element => element.Id)
                .Where(element => element is RevitLinkInstance
                    ? ResourceData.ReadInt32(106212) != 0
                    : (element.Document.IsLinked ? 1 : 0) == ResourceData.ReadInt32(106208));

            // With nothing to colour, no transaction is opened and no entity is built.
            if (EnumerableExtensions.IsNullOrEmpty(elementsToColor)) return;

            // One entity instance is shared by every element in the call, so all get the same flag
            // value.
            Entity flagEntity = StorageHelpers.CreateEntityWithValue(
                GetClashFlagSchema(),
                ClashFlagSchemaName,
                ResourceData.ReadInt32(38988) != 0);

            // The flag is written inside the same transaction as the colour, so both are kept or
            // rolled back together.
            RevitExtensions2.Transact(view.Document, "Colour Clash Markers", () =>
                RevitExtensions2.ApplyColorOverride(
                    view,
                    elementsToColor,
                    overrideColor,
                    element => element.SetEntity(flagEntity),
                    ResourceData.ReadInt32(106220),
                    replaceExisting,
                    ResourceData.ReadInt32(106224) != 0,
                    ResourceData.ReadInt32(106228) != 0));
        }

        /// <summary>
        /// Removes the colour of all flagged elements in the view.
        /// </summary>
        /// <param name="view">Revit view</param>
        /// <param name="clearExisting">Clear existing overrides</param>
        public static void ResetClashColors(this View view, bool clearExisting = false)
        {
            // The schema is resolved once and reused by the filter and by the delete callback.
            var schema = GetClashFlagSchema();

            // Get all flagged elements in the view
            IEnumerable<Element> flaggedElements = new FilteredElementCollector(view.Document, view.Id)
                .WhereElementIsNotElementType()
                .Where(element => (RevitExtensions2.IsPlainElement(element) ? 1 : 0) == ResourceData.ReadInt32(106216))
                .Where(element => RevitExtensions2.HasGeometry(element))
                .Where(element => StorageHelpers.TryGetElementValue<bool>(element, schema, ClashFlagSchemaName, out bool flag) & flag);

            // Deleting the entity clears the flag as each colour is removed, so a second reset
            // finds nothing to clear.
            RevitExtensions2.Transact(view.Document, "Remove Clash Markers Colour", () =>
                RevitExtensions2.ClearColorOverride(
                    view,
                    flaggedElements,
                    element => element.DeleteEntity(schema),
                    clearExisting,
                    ResourceData.ReadInt32(106232) != 0));
        }
    }
}
