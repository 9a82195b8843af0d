/*
 * Defines a Revit external command whose subclasses each pick an axis, X, Y or Z. For the selected
 * or picked elements, it builds a line from each element's center point and passes that line, with
 * an offset, to InstanceHolder1038. ExecuteCommand gathers the document, view, selection and
 * offset into a CommandContext. It then runs CommandContext.UpdateElements inside
 * RevitExtensions2.Transact, under the command's name. CommandCache backs the two element
 * predicates, which are cached in static delegate fields on first use, and button text, display
 * name, help link and icon are all formatted from TargetAxis.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex
{
    internal abstract class ParameterCommandBase : ExternalCommandBase
    {
        /// <summary>
        /// Set by each subclass; the labels, icon name, help link and the direction of each line
        /// built in UpdateElements are all derived from it.
        /// </summary>
        protected abstract ParameterCommandBase.Axis TargetAxis { get; }

        protected override string ButtonText
        {
            get
            {
                return Lahar.Call(InstanceHolder222.Call(), TargetAxis);
            }
        }

        protected override string DisplayName
        {
            get
            {
                // Also embeds the CommandName of a newly constructed AngleSelectionCommand, so
                // each read of this property creates that command object.
                return MessageFormatter.Call(StaticHolder432.Call(), TargetAxis, new AngleSelectionCommand().CommandName);
            }
        }

        protected override string ExtendedHelpUrl
        {
            get
            {
                return Lahar.Call(StringResource.ReadString(19372), TargetAxis);
            }
        }

        public override Stream IconResource
        {
            get
            {
                // The resource name is formatted with the axis, so each subclass loads its own
                // embedded icon.
                return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Call(), Lahar.Call(StringResource.ReadString(19401), TargetAxis));
            }
        }

        internal static string HelpLinkUrl { get; set; }

        public override string HelpUrl
        {
            get
            {
                // Returns null when StringExtensions.IsNullOrEmpty reports Corrie.Call() empty;
                // otherwise the axis name from Enum.ToString, such as "Y" for Axis.Y, goes through
                // Holder742 and is combined with it.
                if (!StringExtensions.IsNullOrEmpty(Corrie.Call()))
                {
                    return Canyon3.Call(Corrie.Call(), Holder742.Invoke(TargetAxis.ToString()));
                }
                return null;
            }
        }

        /// <summary>
        /// Each exit returns a Result read from ResourceData: one when the active view fails the
        /// Holder0264 check, one when the pick yields null, one after the transaction.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            CommandContext context = new CommandContext();
            context.command = this;
            var uidocument = StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData));
            context.document = StaticHolder274.Invoke(uidocument);
            context.view = ColorizerElementLookup.Invoke(uidocument);
            // num is one of two stored integers, chosen by whether
            // ControlExtensions.IsCommandKeyHeld reports the key held; it scales lineOffset below.
            var num = ControlExtensions.IsCommandKeyHeld(uidocument) ? ResourceData.ReadInt32(1944) : ResourceData.ReadInt32(1940);
            // Stops after a notice, before reading the selection, when the active view fails this
            // check.
            if (!Holder0264.Invoke(ActiveViewAccessor.Invoke(context.document)))
            {
                Dialogs.ShowNotice(ServiceHolder40.Call(), StringHolder.Text);
                return (Result)ResourceData.ReadInt32(1948);
            }
            // Materializes the current selection ids into a list owned by the context.
            context.elementIds = Enumerable.ToList<ElementId>(SelectionIdsHolder.Invoke(DefaultHolder46.Invoke(uidocument)));
            // With nothing selected the user is asked to pick one object; a null reference ends
            // the command before any transaction starts.
            if (EnumerableExtensions.IsEmpty<ElementId>(context.elementIds))
            {
                var reference = SelectionHelpers.PickObject(DefaultHolder46.Invoke(uidocument), (ObjectType)ResourceData.ReadInt32(1952), HolderGolfFive.Call(), null, ResourceData.ReadInt32(1956) != 0, ResourceData.ReadInt32(1960) != 0);
                if (reference == null)
                {
                    return (Result)ResourceData.ReadInt32(1964);
                }
                SlotHolder114.Invoke(context.elementIds, HolderBramble.Invoke(reference));
            }
            // Product of three factors: num, the value SelfHolder1105 gives for
            // DuskyCanopyHolder.Call(), and a stored double; for example factors 2, 0.5 and 3 give
            // 3.
            context.lineOffset = num * SelfHolder1105.Invoke(DuskyCanopyHolder.Call()) * ResourceData.ReadDouble(1968);
            // All element updates run inside one transaction named after the command;
            // UpdateElements reads every context field set above, so they must be filled before
            // this call.
            RevitExtensions2.Transact(context.document, CommandName, new Action(context.UpdateElements));
            return (Result)ResourceData.ReadInt32(1976);
        }

        /// <summary>
        /// Holds the shared instance whose methods back the two cached element predicates used by
        /// UpdateElements.
        /// </summary>
        [Serializable]
        internal sealed class CommandCache
        {
            internal bool IsSupportedElement(Element element)
            {
                return SelfHolder094.Invoke(element);
            }

            internal bool MatchesFilter(Element element)
            {
                // Turns the SelfHolder094 result into 1 or 0 and compares it with a stored
                // integer, so which elements pass depends on that value; it tests the same result
                // IsSupportedElement returns.
                return (SelfHolder094.Invoke(element) ? 1 : 0) == ResourceData.ReadInt32(97828);
            }

            public static readonly ParameterCommandBase.CommandCache Instance = SingletonHolder12111.Call();

            /// <summary>
            /// Filled lazily with IsSupportedElement on first use in UpdateElements and reused
            /// afterwards; matchPredicate is filled the same way with MatchesFilter.
            /// </summary>
            public static Func<Element, bool> filterPredicate;

            public static Func<Element, bool> matchPredicate;
        }

        /// <summary>
        /// Carries the state ExecuteCommand gathers into the transaction callback; one instance per
        /// command run.
        /// </summary>
        private sealed class CommandContext
        {
            /// <summary>
            /// Warns once if any element passes IsSupportedElement, then for each element passing
            /// MatchesFilter builds a line from its center and hands it to InstanceHolder1038 with
            /// lineOffset.
            /// </summary>
            internal void UpdateElements()
            {
                Element[] array = Enumerable.ToArray(RevitExtensions2.ToElements(this.elementIds, this.document));
                if (array.Any(CommandCache.filterPredicate ?? (CommandCache.filterPredicate = CommandCache.Instance.IsSupportedElement)))
                {
                    Dialogs.ShowWarning(Ivory2.Call(), this.command.CommandName);
                }
                // distinctNames works with the names SharedHolder332 returns; an element whose
                // name makes InstanceHolder0398 report true for the set is skipped.
                HashSet<string> distinctNames = StaticHolder1093.Call();
                IEnumerator<Element> enumerator = ServiceHolder412.Invoke(array.Where(CommandCache.matchPredicate ?? (CommandCache.matchPredicate = CommandCache.Instance.MatchesFilter)));
                try
                {
                    while (ViewFilter.Invoke(enumerator))
                    {
                        var ele = SingletonHolder0469.Invoke(enumerator);
                        var name = SharedHolder332.Invoke(InstanceHolder9.Invoke(ele));
                        if (!InstanceHolder0398.Invoke(distinctNames, name))
                        {
                            var xyz = RevitExtensions2.GetCenterPoint(ele);
                            // An element with no center point has its name passed to Calendar2
                            // with the set and shown in an error, and gets no line.
                            if (xyz == null)
                            {
                                var flag = Calendar2.Invoke(distinctNames, name);
                                Dialogs.ShowError(Lahar.Call(BetaAnchor.Call(), name), this.command.CommandName);
                                continue;
                            }
                            XYZ end;
                            // Two ways to get the line's end: when the view value read through
                            // SelfInstanceHolder84 equals a stored integer, stored integer offsets
                            // are added per coordinate, with the target axis choosing each offset;
                            // otherwise the direction comes from the view.
                            if ((int)SelfInstanceHolder84.Invoke(this.view) == ResourceData.ReadInt32(97832))
                            {
                                end = SingletonHolder0774.Call(CoordinateX.Invoke(xyz) + (this.command.TargetAxis == Axis.X ? ResourceData.ReadInt32(97840) : ResourceData.ReadInt32(97836)), InstanceHolder10414.Invoke(xyz) + ((int)this.command.TargetAxis == ResourceData.ReadInt32(97844) ? ResourceData.ReadInt32(97852) : ResourceData.ReadInt32(97848)), Catalog2.Invoke(xyz) + ((int)this.command.TargetAxis == ResourceData.ReadInt32(97856) ? ResourceData.ReadInt32(97864) : ResourceData.ReadInt32(97860)));
                            }
                            else
                            {
                                XYZ direction;
                                var axis = this.command.TargetAxis;
                                // Axis.X, Y and Z take the vectors StaticHolder392, BoxMinFactory
                                // and NormalProvider give for the view; any other value falls back
                                // to InstanceHolder186.
                                switch (axis)
                                {
                                    case Axis.X:
                                        direction = StaticHolder392.Invoke(this.view);
                                        break;
                                    case Axis.Y:
                                        direction = BoxMinFactory.Invoke(this.view);
                                        break;
                                    case Axis.Z:
                                        direction = NormalProvider.Invoke(this.view);
                                        break;
                                    default:
                                        direction = InstanceHolder186.Call();
                                        break;
                                }
                                // End is center plus direction, coordinate by coordinate; center
                                // (1, 2, 3) with direction (0, 1, 0) gives (1, 3, 3).
                                end = SingletonHolder0774.Call(CoordinateX.Invoke(xyz) + CoordinateX.Invoke(direction), InstanceHolder10414.Invoke(xyz) + InstanceHolder10414.Invoke(direction), Catalog2.Invoke(xyz) + Catalog2.Invoke(direction));
                            }
                            var geometryLine = SingletonHolder1296.CreateLine(xyz, end);
                            var flag2 = InstanceHolder1038.Invoke(Queue2.Invoke(ele), geometryLine, this.lineOffset);
                        }
                    }
                }
                finally
                {
                    // Releases the enumerator through InstanceHolder0177 even when a step above
                    // throws.
                    if (enumerator != null)
                    {
                        InstanceHolder0177.Invoke(enumerator);
                    }
                }
            }

            public List<ElementId> elementIds;

            public Document document;

            public ParameterCommandBase command;

            public View view;

            /// <summary>
            /// Computed once in ExecuteCommand and passed unchanged for every element.
            /// </summary>
            public double lineOffset;
        }

        protected enum Axis
        {
            X,
            Y,
            Z
        }
    }
}
