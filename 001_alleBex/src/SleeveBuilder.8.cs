/*
 * Places one sleeve family instance for a connector element and sizes it, and prepares a progress
 * dialog that runs placement over a set of line segments. PlaceSleeve takes one of two paths: a
 * manual path that builds a reference plane from two points offset around the connector and
 * creates the instance from it, or a path that places the instance at a level-adjusted point and
 * aligns it to a face. Both paths then compute sizes and a diagonal and apply sleeve parameters.
 * Where a reference plane exists, the instance is then moved by a translation taken from its own
 * connector geometry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex;

internal sealed partial class SleeveBuilder
{
    private sealed partial class SleevePlacementClosure
    {
        /// <summary>
        /// Both branches return early, leaving Context.Instance unset, when no family symbol is
        /// resolved. Every step after the branch reads Context.Instance, so this early return is
        /// what keeps those steps from running without an instance.
        /// </summary>
        internal void PlaceSleeve(ProgressTrackerDialog progressDialog)
        {
            if (Context.IsManual || SentinelHolder131.Invoke(Context.ManualParameters))
            {
                // With no Definition, boxOutDefinition stays null and the symbol comes from
                // ResolveFamilySymbol instead.
                var boxOutDefinition = Definition is null ? null : Slot0082.Call(Definition);

                var familySymbol = boxOutDefinition?.FindFamilySymbol(Context.Document)
                    ?? SleeveBuilder.ResolveFamilySymbol(Context.Document, SingletonHolder1273.Invoke(Context.ManualParameters), SingletonHolder10713.Invoke(Context.ManualParameters), null, out _, ResourceData.ReadInt32(98052) != 0);

                if (familySymbol is null)
                    return;

                // The tuple's Item1 is the direction, and Item2 scales the two point offsets
                // below.
                var connectorGeometry = SleeveBuilder.GetConnectorGeometry(Context.Element);
                var direction = connectorGeometry.Item1;
                // firstPoint and secondPoint both start from Context.Point, shifted by Item2
                // scaled by two separate values. Together with the direction they define the
                // reference plane.
                var firstPoint = SingletonHolder0319.Call(Context.Point, Holder753.Call(ResourceData.ReadDouble(98056), connectorGeometry.Item2));
                var secondPoint = InstanceHolder1104.Call(Context.Point, Holder753.Call(ResourceData.ReadDouble(98064), connectorGeometry.Item2));

                Context.ReferencePlane = Publisher.Invoke(DefaultHolder110.Invoke(Context.Document), firstPoint, secondPoint, connectorGeometry.Item1, ColorizerSettingsKey.DefaultKey);
                Context.Instance = SingletonHolder0175.Invoke(DefaultHolder110.Invoke(Context.Document), InstanceHolder00612.Invoke(Context.ReferencePlane), Context.Point, direction, familySymbol);

                // OnComplete is set to SetLevelParameter only when it is still null, so a callback
                // assigned earlier takes precedence. The callback runs through RetryHelper with
                // two counts read from resources.
                RetryHelper.TryExecute(Context.OnComplete ?? (Context.OnComplete = Context.SetLevelParameter), null, null, ResourceData.ReadInt32(98072), ResourceData.ReadInt32(98076));
            }
            else
            {
                progressDialog.SetInfo(SingletonHolder0927.Call());

                var level = RevitExtensions2.GetLevel(Context.Element);

                // This path calls FindOrLoadFamilySymbol where the manual path calls
                // FindFamilySymbol, so this path may also load the family.
                var familySymbol = Definition?.FindOrLoadFamilySymbol(Context.Document)
                    ?? SleeveBuilder.ResolveFamilySymbol(Context.Document, SingletonHolder1273.Invoke(Context.ManualParameters), SingletonHolder10713.Invoke(Context.ManualParameters), null, out _, ResourceData.ReadInt32(98080) != 0);

                if (familySymbol is null)
                    return;

                // Context.Point is overwritten here, and the translation at the end of PlaceSleeve
                // starts from this adjusted point.
                Context.Point = InstanceHolder1104.Call(Context.Point, SingletonHolder0774.Call(ResourceData.ReadDouble(98084), ResourceData.ReadDouble(98092), Holder16.Invoke(level)));
                Context.Instance = SingletonHolder10310.Invoke(DefaultHolder110.Invoke(Context.Document), Context.Point, familySymbol, Context.Element, level, (StructuralType)ResourceData.ReadInt32(98100));

                SleeveBuilder.AlignSleeveToFace(Context.Instance, null, Context.Offset, Context.Element);
            }

            SentinelHolder122.Invoke(Context.Document);

            var parameterA = UplandSlot.Invoke(Context.ManualParameters);
            var parameterB = HolderDeltaThree.Invoke(Context.ManualParameters);
            var parameterC = ServiceHolder83.Invoke(Context.ManualParameters);

            // The node bundles the instance, definition, placement state and source element for
            // the SleeveGeometry passed to ApplySleeveParameters.
            var node = new LineSegment();
            Holder0276.Invoke(node, Context.Instance);
            DefinitionSetter.Invoke(node, Definition);
            PlacementStateSetter.Invoke(node, Context.PlacementState);
            ElementSourceSetter.Invoke(node, new OpaqueCollection(Context.Element));

            var sizeValue = RevitExtensions2.GetSizeValue(Context.Element, ResourceData.ReadInt32(98104) != 0, SelfInstanceHolder048.Invoke(Context.ManualParameters), ResourceData.ReadDouble(98108), ResourceData.ReadInt32(98116) != 0);
            var fallbackSizeValue = RevitExtensions2.GetSizeValueWithFallback(Context.Element, ResourceData.ReadInt32(98120) != 0, SelfInstanceHolder048.Invoke(Context.ManualParameters), ResourceData.ReadDouble(98124), ResourceData.ReadInt32(98132) != 0);

            // When the two sizes are nearly equal, the fallback size alone is divided by a
            // constant. Otherwise the hypotenuse of both is used; sizes 3 and 4, for example, give
            // 5 before the division.
            var diagonal = NumericExtensions.IsAlmostEqual(sizeValue, fallbackSizeValue, null)
                ? fallbackSizeValue / ResourceData.ReadDouble(98136)
                : TriangleSolver.Hypotenuse2(sizeValue, fallbackSizeValue) / ResourceData.ReadDouble(98144);

            SleeveBuilder.ApplySleeveParameters(Context.Instance, Context.Configuration, new SleeveGeometry(node, parameterB, parameterA, parameterC, sizeValue, fallbackSizeValue, diagonal), ResourceData.ReadInt32(98152) != 0, ResourceData.ReadInt32(98156) != 0);

            // The manual branch sets ReferencePlane; the other branch does not touch it.
            if (Context.ReferencePlane != null)
            {
                SentinelHolder122.Invoke(Context.Document);

                var sleeveGeometry = SleeveBuilder.GetConnectorGeometry(Context.Instance);
                // The translation combines the placement point with Item3 of the placed instance's
                // connector geometry.
                var translation = InstanceHolder1104.Call(Context.Point, sleeveGeometry.Item3);

                DefaultHolder74.Invoke(Queue2.Invoke(StaticHolder1293.Invoke(Context.Instance)), translation);
            }
        }
    }

    /// <summary>
    /// Holds the inputs for one batch of sleeve creation, along with the Errors list that collects
    /// failure messages.
    /// </summary>
    private sealed class SleeveCreationContext
    {
        public Document Document;
        public LineSegment[] Sleeves;
        public bool IncludeStart;
        public bool IncludeEnd;
        public SleeveBuilder Installer;
        public List<string> Errors;
        public ManualSleeveParameters ManualParameters;
        public SleevesConfigurationData Configuration2;
        public bool IsAutomatic;
        public string Title;
        public Action OnComplete;

        internal void ShowProgressDialog()
        {
            var creationContext = new SleeveCreationContext2();
            creationContext.Owner = this;

            // The section views are written straight into the second context's fields, and the
            // returned result is ignored.
            RevitExtensions2.TryGetSectionViews(Document, out creationContext.FirstSection, out creationContext.SecondSection, out creationContext.ThirdSection, ResourceData.ReadInt32(98160) != 0);

            // ToList copies Sleeves, so placement works on its own list.
            creationContext.Elements = Sleeves.ToList();

            // startCount is the node-array length plus a resource value when IncludeStart is set,
            // and a resource value otherwise. endCount follows the same pattern, and their sum
            // becomes the dialog's progress value.
            var startCount = IncludeStart
                ? (int)OpaqueNodeArrayCounter.GetNodeArrayLength(Sleeves) + ResourceData.ReadInt32(98168)
                : ResourceData.ReadInt32(98164);

            var endCount = IncludeEnd
                ? (int)OpaqueNodeArrayCounter.GetNodeArrayLength(Sleeves)
                : ResourceData.ReadInt32(98172);

            // The sorted levels are handed to the installer first. If it then has none, an error
            // is recorded and no dialog or placement runs.
            Holder11510.Call(Installer, RevitExtensions2.GetSortedLevels(Document));

            if (EnumerableExtensions.IsNullOrEmpty(SingletonHolder1287.Call(Installer)))
            {
                KeenAnchor.Invoke(Errors, Holder205.Call());
                return;
            }

            InstanceHolder743.Call()
                .SetTitle(SingletonHolder1214.Call())
                .SetProgressValue(startCount + endCount)
                .UseDialogMode()
                .Run(new Action<ProgressTrackerDialog>(creationContext.PlaceSleeves));
        }

        /// <summary>
        /// Appends a fixed message to Errors without stopping the caller.
        /// </summary>
        internal void AddError()
        {
            KeenAnchor.Invoke(Errors, InstanceHolder0922.Call());
        }
    }

    private sealed partial class SleeveCreationContext2
    {
        /// <summary>
        /// Elements, the three section views and the Owner back-reference are filled by
        /// ShowProgressDialog before PlaceSleeves runs.
        /// </summary>
        public List<LineSegment> Elements;
        public ViewSection FirstSection;
        public ViewSection SecondSection;
        public ViewSection ThirdSection;
        public SleeveCreationContext Owner;
    }
}
