/*
 * Declares a Revit external command, split across partial class files, that gives
 * ExternalCommandBase its button text, display name, help strings and an embedded icon. Manual
 * transaction mode means the command opens its own transactions. The nested FilterCache holds
 * shared element predicates and pin checks tied to ResourceData values. ElementMove shifts one
 * element by an offset and a paired element by the negated offset.
 */
using System;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;
using System.Windows.Forms;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Structure;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed partial class RouteCommand : ExternalCommandBase
    {
        /// <summary>
        /// The predicate fields are static and Instance is a single shared object, so every caller
        /// sees the same values.
        /// </summary>
        [Serializable]
        internal sealed class FilterCache
        {
            public static Predicate<Element> PinnedFilter;

            public static Predicate<Element> LockedFilter;

            public static Predicate<Element> WallFilter;

            public static Predicate<Element> FloorFilter;

            public static Predicate<Element> RoomFilter;

            public static readonly FilterCache Instance = new FilterCache();

            internal bool IsPinned(Element element)
            {
                // Turns the element's pin state into 1 or 0 and compares it with an integer read
                // from ResourceData, so the result depends on that stored value.
                return (SelfHolder094.IsPinned(element) ? 1 : 0) == ResourceData.ReadInt32(103460);
            }

            internal bool IsLocked(Element element)
            {
                // Also reads pin state through SelfHolder094.IsPinned, but compares it with a
                // separate ResourceData integer.
                return (SelfHolder094.IsPinned(element) ? 1 : 0) == ResourceData.ReadInt32(103468);
            }
        }

        private sealed class ElementMove
        {
            public Element MovedElement;

            public XYZ Offset;

            public Element PairedElement;

            public ElementMove()
            {
            }

            /// <summary>
            /// MovedElement moves first by Offset, then PairedElement by
            /// InstanceHolder01311.Negate(Offset), so all three fields must be set before the call.
            /// </summary>
            internal void ApplyMove()
            {
                ElementLocationMover.Move(MovedElement, Offset);
                ElementLocationMover.Move(PairedElement, InstanceHolder01311.Negate(Offset));
            }
        }

        private static string helpLinkUrl;
        protected override string ButtonText => "TCL Sprinklers";

        protected override string DisplayName => "Update Sprinkler Location based on the TCL";

        protected override string ExtendedHelpUrl => "TCL Sprinklers";

        public override string HelpUrl => "Click here to treeview hvac commands.";

        /// <summary>
        /// Static, so one value is shared by every command instance.
        /// </summary>
        internal static string HelpLinkUrl
        {
            get => helpLinkUrl;
            set => helpLinkUrl = value;
        }

        /// <summary>
        /// Opens the PNG from the executing assembly's embedded resources by manifest name on each
        /// access.
        /// </summary>
        public override System.IO.Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), "Menus.Icons.Function1.TCL_MC2_01(48x57px).png");
    }
}
