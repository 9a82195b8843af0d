/*
 * Runs a Revit external command that asks the user to pick one reference, vetted by the nested
 * PlanarFaceFilter, and then applies RefreshView to the pick inside a transaction named after the
 * command. PickContext carries the document, active view and picked reference from ExecuteCommand
 * into that transaction callback, so it must be filled before the pick and the transaction run.
 * The filter screens each hovered reference on its element, category, plane, planar-face geometry,
 * the current view's type, and a tolerance comparison of the view normal with the face normal. A
 * Revit InvalidOperationException is logged and shown in a suppressible dialog, and a postable
 * command is posted afterwards.
 */
using System;
using System.Linq;
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Exception = System.Exception;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means the command must open its own transaction, which
    /// RevitExtensions2.Transact does below.
    /// </summary>
    [RegenerationAttribute(RegenerationOption.Manual)]
    [TransactionAttribute(TransactionMode.Manual)]
    internal sealed class PlanarFaceSelectCommand : ExternalCommandBase
    {
        protected override string ButtonText => 
            Holder0425.Invoke();

        protected override string DisplayName => 
            SingletonHolder1172.Invoke();

        protected override string ExtendedHelpUrl => 
            StringResource.ReadString(116308);

        internal static string HelpLinkUrl { get; set; }

        public override string HelpUrl => 
            InstanceHolder0717.Invoke();

        public override Stream IconResource => 
            ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(116335));

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The view and document are captured before the pick because RefreshView reads them
            // later from the same context.
            var context = new PickContext();
            var uiDocument = StaticHolder1164.Call(SingletonHolder114.Call(commandData));
            context.TargetDocument = StaticHolder274.Call(uiDocument);
            context.ActiveView = ColorizerElementLookup.Call(uiDocument);

            try
            {
                var selection = DefaultHolder46.Call(uiDocument);
                var objectType = ResourceData.ReadInt32(24304);
                var prompt = SingletonHolder1127.Invoke();
                var document = context.TargetDocument;
                var sketchPlane = SlotHolder090.Call(context.ActiveView);
                var planeReference = sketchPlane != null ? Holder0936.Invoke(sketchPlane) : null;
                // The sketch plane lookup is skipped when the view has none, and the
                // null-coalescing fallback supplies a plane id in that case or when the reference
                // yields null.
                var currentPlaneId = (planeReference != null ? HolderBramble.Invoke(planeReference) : null)
                    ?? SelfHolder127.Invoke();

                // The filter keeps its own copy of the document and plane id, so it judges every
                // hover against the state captured at pick start.
                context.PickedReference = SelectionHelpers.PickObject(selection,
                    (ObjectType)objectType, prompt, new PlanarFaceFilter(document, currentPlaneId),
                    ResourceData.ReadInt32(24308) != 0, ResourceData.ReadInt32(24312) != 0);

                // A null pick returns early, so no transaction is opened and RefreshView never
                // runs.
                if (context.PickedReference == null)
                {
                    return (Result)ResourceData.ReadInt32(24316);
                }

                // RefreshView is passed as the transaction body, so its view changes are committed
                // under CommandName.
                RevitExtensions2.Transact(context.TargetDocument, CommandName, 
                    context.RefreshView);
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException ex)
            {
                StaticHolder91.Invoke().LogError(ex);
                MessageDialogs.ShowSuppressibleMessage(null, CommandName,
                    SingletonHolder055.Invoke(InstanceHolder1229.Invoke(), 
                    StringResource.ReadString(1973), 
                    InstanceHolder063.Call(ex)), 
                    Lahar.Invoke(MessageKeyHolder.Invoke(), CommandName),
                    null, null, ResourceData.ReadInt32(24320) != 0,
                    (MessageDialogs.DialogIcon)ResourceData.ReadInt32(24324));
                // The postable command is posted only on this failure path, after the dialog has
                // been shown.
                CommandPostHolder.Call(SingletonHolder114.Call(commandData),
                    InstanceHolder12611.Invoke((PostableCommand)ResourceData.ReadInt32(24328)));
            }
   
            // Success and the handled failure both end here with the same result value.
            return (Result)ResourceData.ReadInt32(24332);
        }

        internal sealed class PlanarFaceFilter : ISelectionFilter
        {
            private readonly Document _document;
            private readonly ElementId _currentPlaneId;

            public PlanarFaceFilter(Document document, ElementId currentPlaneId)
            {
                _document = document;
                _currentPlaneId = currentPlaneId;
            }

            internal Document Document => _document;

            internal ElementId CurrentPlaneId => _currentPlaneId;
            
            /// <summary>
            /// Element-level acceptance is delegated entirely to a single call and ignores the
            /// document and plane id.
            /// </summary>
            public bool AllowElement(Element element) =>
                SingletonHolder12313.Call(element);

            public bool AllowReference(Reference reference, XYZ position)
            {
                var elementReference = SelfHolder1243.Call(
                    Holder035.Invoke(this), reference);

                // These checks short-circuit in order, so the planar-face cast is attempted only
                // once the element resolves and passes the category and plane tests, and `is { }
                // face` binds a non-null face.
                if (elementReference == null
                    || (int)RevitExtensions2.GetBuiltInCategory(elementReference) == ResourceData.ReadInt32(102248)
                    || SingletonHolder04311.Invoke(SingletonHolder1314.Call(elementReference), SentinelHolder83.Invoke(this))
                    || !(PlanarFaceCaster2.TryCast(Willow2.Call(elementReference, reference)) is { } face))
                {
                    return ResourceData.ReadInt32(102252) != 0;
                }

                var currentView = ColorizerElementLookup.Call(ColorizerSettingsKey.Current);
                // This stays false when no current view is found or its type matches neither
                // configured value.
                var isSupportedView = false;
                if (currentView != null)
                {
                    var viewType = SelfInstanceHolder84.Call(currentView);
                    if ((int)viewType == ResourceData.ReadInt32(102256) || (int)viewType == ResourceData.ReadInt32(102260))
                    {
                        var currentView3d = View3DAs.AsView3D(currentView);
                        // A view for which AsView3D yields null counts as supported, while a 3D
                        // view depends on the extra check.
                        isSupportedView = currentView3d == null || !ZipArchive.Call(currentView3d);
                    }
                }

                // Supported and unsupported views each map to their own configured flag.
                var rejected = isSupportedView
                    ? ResourceData.ReadInt32(102264) != 0
                    : ResourceData.ReadInt32(102268) != 0;
                if (rejected)
                {
                    return ResourceData.ReadInt32(102272) != 0;
                }
                
                var normalByView = NetworkProbe.Call(face);
                var element = elementReference;
                var options = InstanceHolder316.Invoke();
                // The options get a flag and the current view before the geometry is read, so the
                // geometry is the one seen in that view.
                SingletonHolder46.Call(options, ResourceData.ReadInt32(102276) != 0);
                SelfInstanceHolder472.Call(options, currentView);
                var rootInstanceOrSymbol = HolderYucca.Call(element, options);

                // Only the first GeometryInstance adjusts the normal, and any further instances
                // are ignored.
                if (rootInstanceOrSymbol.OfType<GeometryInstance>().Any())
                {
                    normalByView =
                        SingletonHolder12713.Call(
                            SharedInstanceHolder01.Call(rootInstanceOrSymbol.OfType<GeometryInstance>().First()),
                            normalByView);
                }

                // The view normal and the face normal are combined into one value, which is tested
                // against a configured target and tolerance, and the result is turned into 1 or 0
                // and compared with a configured integer.
                return (NumericExtensions.IsAlmostEqual(HolderWhiskeyFour.Call(NormalProvider.Call(currentView), normalByView), 
                    ResourceData.ReadDouble(102280), 
                    ResourceData.ReadDouble(102288)) ? 1 : 0) == ResourceData.ReadInt32(102296);
            }
        }

        private sealed class PickContext
        {
            public View ActiveView { get; set; }

            public Document TargetDocument { get; set; }

            public Reference PickedReference { get; set; }

            /// <summary>
            /// Relies on ActiveView, TargetDocument and PickedReference all being set, and its two
            /// calls run on the active view in this order.
            /// </summary>
            internal void RefreshView()  
            {
                SingletonHolder0554.Call(ActiveView, InstanceHolder11213.Invoke(TargetDocument, PickedReference));
                SingletonHolder1065.Call(ActiveView);
            }
        }
    }
}
