/*
 * Registers an updater at startup that fires when generic model instances whose family name begins
 * with a trapeze prefix are added or change geometry. The changed family instances are handed to
 * TrapezeRodCalculator. It also exposes a prefix check that other code can use on single elements.
 * Shutdown does nothing.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    sealed class HangerApplication : IAppLifecycle
    {
        /// <summary>
        /// The {0} slot takes one variation character, giving e1_ASM_HS_Trapeze_ and
        /// e0_ASM_HS_Trapeze_.
        /// </summary>
        private const string FamilyNamePrefix = @"e{0}_ASM_HS_Trapeze_";

        private static readonly char[] tmpISolationHangersTrapezeAutoUpdaterHangerNamePrefixVariations
            = new[] { '1', '0' };

        private static char[] HangerNamePrefixVariations
        {
            get { return tmpISolationHangersTrapezeAutoUpdaterHangerNamePrefixVariations; }
        }

        /// <summary>
        /// Registers the auto updater for trapeze hanger instances
        /// </summary>
        /// <param name="application"></param>
        /// <returns></returns>
        public bool OnStartup(UIControlledApplication application)
        {
            // Builds one BeginsWith rule on the family parameter per variation; they are OR-ed
            // below, so either prefix matches.
            ElementFilter[] filters = HangerNamePrefixVariations.Select<char, ElementFilter>(variation => new ElementParameterFilter(
                RevitExtensions2.CreateParameterFilterRule(
                    new ElementId(BuiltInParameter.ELEM_FAMILY_PARAM),
                    RevitExtensions2.FilterOperator.BeginsWith,
                    string.Format(FamilyNamePrefix, variation)))).ToArray();

            ElementFilter[] arrayOfAllCheckable = new ElementFilter[3];
            // With true the type filter is inverted, so only instances pass, not element types.
            arrayOfAllCheckable[0] = new ElementIsElementTypeFilter(true);
            arrayOfAllCheckable[1] = new ElementCategoryFilter(BuiltInCategory.OST_GenericModel);
            arrayOfAllCheckable[2] = new LogicalOrFilter(filters);

            // An element must pass all three: be an instance, be a generic model, and match a
            // prefix.
            var ISolationHangersTrapezeInplaceFilter = new LogicalAndFilter(
                    arrayOfAllCheckable
                );

            // Both triggers use the same filter; one covers newly added elements and the other
            // covers geometry changes.
            new UpdaterBuilder()
                .WithChangePriority(ChangePriority.MEPAccessoriesFittingsSegmentsWires)
                .WithTrigger(new UpdaterTrigger(ISolationHangersTrapezeInplaceFilter, Element.GetChangeTypeElementAddition()))
                .WithTrigger(new UpdaterTrigger(ISolationHangersTrapezeInplaceFilter, Element.GetChangeTypeGeometry()))
                .WithUpdaterId(StringResource.ReadString(196816))
                .WithAdditionalInformation(@"Swaps alleBex HangerInPlaces")
                .WithName(@"HS Trapeze Updater")
                .Build()
                .Executed += (sender, eventArguments) =>
                    TrapezeRodCalculator.ProcessFamilyInstances(RevitExtensions2.GetChangedElements<FamilyInstance>(eventArguments).ToArray());

            return true;
        }

        public void OnShutdown(UIControlledApplication application)
        {

        }

        /// <summary>
        /// Matches if the display name contains a prefix followed by the index anywhere, not only
        /// at the start; for index 3 it looks for e1_ASM_HS_Trapeze_3 or e0_ASM_HS_Trapeze_3.
        /// </summary>
        internal static bool HasHangerPrefix(Element element, int variationIndex)
        {
            return HangerNamePrefixVariations.Any(variation =>
                RevitExtensions2.GetDisplayName(element).Contains(string.Format(FamilyNamePrefix, variation) + variationIndex.ToString()));
        }

    }


}
