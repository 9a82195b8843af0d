/*
 * Implements a Revit command that lets the user pick fabrication parts and adjusts each part that
 * has a rod dimension definition by the gap between its measured rod diameter and that diameter's
 * rounded value. ExecuteCommand builds a category selection filter, picks elements, and makes all
 * changes inside one manual transaction. GetRodExtents supplies the measured diameter that drives
 * the rounding. At the end the transaction is committed or rolled back depending on a flag that
 * can change only when a rod end point is found.
 */
#region Namespaces
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
#endregion Namespaces

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    sealed class FabricationRodLengthCommand : ExternalCommandBase
    {
        protected override string ButtonText => StaticHolder115.Call();

        protected override string DisplayName => SingletonHolder1232.Call();

        public override string HelpUrl => StringResource.ReadString(282654);

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Call(), StringResource.ReadString(282767));

        protected override Result ExecuteCommand(
            ExternalCommandData commandData,
            ref string message,
            ElementSet elements)
        {
            // The predicate array has a size read from resource data, and one of its slots is
            // replaced with a test applied to the element cast to a fabrication part.
            var predicates = ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(59104));

            predicates[ResourceData.ReadInt32(59108)] = x => SelfInstanceHolder1203.Invoke(FabricationPartCaster.CastToFabricationPart(x));

            var cmd = new CategorySelectionFilter(predicates);

            FennelSlot.Invoke(cmd, ResourceData.ReadInt32(59112) != 0);

            // When picking returns false, the command ends here, before any transaction is opened.
            if (!ElementPicker.TryPickElements(cmd, StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData)), ResourceData.ReadInt32(59116) != 0, Lahar.Call(SingletonHolder01611.Call(), CommandName), out IEnumerable<Element> selectedElements, null, ResourceData.ReadInt32(59120) != 0, ResourceData.ReadInt32(59124) != 0))
                return (Result)ResourceData.ReadInt32(59128);

            var doc = StaticHolder274.Invoke(StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData)));
            var commit = ResourceData.ReadInt32(59132) != 0;

            using (Transaction t = SingletonHolder0133.Call(doc, CommandName))
            {
                var transactionStatus = Host023.Invoke(t);

                // Cast assumes the filter admitted only fabrication parts; any other element makes
                // Cast throw InvalidCastException.
                foreach (var part in selectedElements.Cast<FabricationPart>())
                {
                    var rodInfo = RodHangerLayout.GetDimensionDefinition(part);

                    // Parts without a rod dimension definition are left unchanged.
                    if (rodInfo is null)
                        continue;

                    (double actualDiameter, double actualLength) = GetRodExtents(part);

                    // extraDiameter is the rounded diameter minus the measured one; for example,
                    // if 0.47 rounds to 0.5, extraDiameter is 0.03.
                    var extraDiameter = NumericExtensions.RoundToIncrement(actualDiameter, ResourceData.ReadDouble(59136), ResourceData.ReadInt32(59144), ResourceData.ReadInt32(59148) != 0) - actualDiameter;

                    // When the gap is almost equal to a resource-defined reference value, the part
                    // is skipped.
                    if (NumericExtensions.IsAlmostEqual(extraDiameter, ResourceData.ReadDouble(59152), null))
                        continue;

                    // The host id is read before the part is modified, so it can still be used to
                    // look the host up again afterwards.
                    var hostedInfo = Host032.Invoke(part);
                    var hostId = SingletonHolder122.Invoke(hostedInfo);

                    if (RevitExtensions2.IsValid(hostId))
                        Yarrow.Invoke(hostedInfo);

                    // The misalignment and the diameter gap are applied together in a single call.
                    var misalignment = Wold.Invoke(part, rodInfo);
                    Host039.Invoke(part, rodInfo, misalignment + extraDiameter);

                    var start = RodHangerLayout.GetRodEndPoint(part);

                    if (start is not null)
                    {
                        // The end point is offset by the gap divided by a resource constant, and
                        // this is the only place where commit is reassigned.
                        DefaultHolder74.Invoke(Queue2.Invoke(part), SingletonHolder0877.Call(start, extraDiameter / ResourceData.ReadDouble(59160)));
                        commit = ResourceData.ReadInt32(59168) != 0;
                    }

                    if (RevitExtensions2.IsValid(hostId))
                    {
                        var host = FabricationPartCaster2.TryCast(Holder0532.Invoke(doc, hostId));

                        if (host is not null)
                        {
                            // Only the host's first connector is used.
                            var connector = RevitExtensions2.GetConnectors(host, Array.Empty<ConnectorType>()).FirstOrDefault();

                            if (connector is not null)
                            {
                                // reduction is derived from the connector's geometry together with
                                // a value taken from the part, and is then passed back with the
                                // host id and the connector.
                                var reduction = Holder66.Call(SingletonHolder042.Invoke(SingletonHolder0749.Invoke(Vectors.Call(SelfHolder422.Invoke(connector), Holder033.Invoke(Slot0202.Invoke(connector))), InstanceHolder152.Invoke(part))));

                                SingletonHolder08010.Invoke(hostedInfo, hostId, connector, reduction);
                            }
                        }
                    }
                }
                // Changes made in the loop are kept only when commit is true; otherwise the whole
                // transaction is rolled back.
                if (commit)
                {
                    BriskNookHolder.Invoke(t);
                }
                else
                {
                    RollbackHolder.Invoke(t);
                }

                return (Result)ResourceData.ReadInt32(59172);
            }
        }

        /// <summary>
        /// Returns the rod's diameter and length. When a value read from the rod info reaches a
        /// resource threshold, the length is the sum of two indexed values, and the diameter
        /// combines two other indexed values and then adds that same sum. Otherwise both results
        /// come from resource constants.
        /// </summary>
        internal static (double actualDiameter, double actualLength) GetRodExtents(FabricationPart part)
        {
            var rodInfo = StaticHolder114.Invoke(part);

            if (LambdaAnchor.Invoke(rodInfo) >= ResourceData.ReadInt32(59176))
            {
                var extension = SingletonHolder0610.Invoke(rodInfo, ResourceData.ReadInt32(59180)) + SingletonHolder0610.Invoke(rodInfo, ResourceData.ReadInt32(59184));
                return (InstanceHolder10214.Invoke(SingletonHolder0908.Invoke(rodInfo, ResourceData.ReadInt32(59188)), SingletonHolder0908.Invoke(rodInfo, ResourceData.ReadInt32(59192))) + extension, extension);
            }

            return (ResourceData.ReadDouble(59196), ResourceData.ReadDouble(59204));
        }
    }
}
