/*
 * Groups annotation symbols by a text parameter into a dictionary of record lists, checks title
 * blocks by collecting errors and asking the user how to treat them, closes open sheet views with
 * a given number and sets a parameter on views. Revit changes run inside
 * RevitExtensions2.Transact, with the work done by a callback on a small context object
 * (FamilyTypeContext, SheetCloseContext, ScheduleParameterExporter). Title-block answers are kept
 * per key in the two sets of the pair from Mesh2, so a key's first recorded answer decides later
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
namespace alleBex
{
    internal abstract partial class AnnotationBuilderBase
    {
        /// <summary>
        /// Abstract, so every concrete builder must supply it.
        /// </summary>
        protected abstract void OnBeforeCreate();

        private void BuildViewGroups()
        {
            // The value from Host030 also goes to ToDictionary below as its key comparer, so group
            // names match the same way while grouping and in the final dictionary.
            var groups = SelfInstanceHolder492.Invoke(Host030.Invoke());
            // Declared outside the loop because the lookup fills it through ref on a hit.
            List<AnnotationRecord> records = null;
            // Without a document nothing is collected, but an empty dictionary is still stored at
            // the end.
            if (DocumentAccessor.Invoke(this) != null)
            {
                var context = new FamilyTypeContext();
                context.Document3 = ServiceHolder962.Call(SentinelHolder1112.Invoke(this), DocumentAccessor.Invoke(this));
                // The family-type step runs only when SentinelHolder84 gives non-empty text.
                if (!StringExtensions.IsNullOrEmpty(SentinelHolder84.Invoke(this)))
                {
                    context.TargetFamilyType = InstanceHolder0837
                        .Call(RouteTable.Call(context.Document3))
                        .Cast<FamilyType>()
                        .FirstOrDefault(IsMatchingFamilyType);

                    // A transaction is opened only when some family type passes
                    // IsMatchingFamilyType.
                    if (context.TargetFamilyType != null)
                    {
                        TransactionStatus status = RevitExtensions2
                            .Transact(
                                context.Document3,
                                StringResource.ReadString(47354),
                                context.ApplyFamilyType);
                    }
                }

                // Both predicates are cached with ??=, so each delegate is created once and reused
                // on later calls.
                var symbols = CollectorFactory
                    .Call(Holder995.Invoke(BriskKettleHolder.Invoke(context.Document3)),
                        InstanceHolder12511.Invoke((BuiltInCategory)ResourceData.ReadInt32(8428)))
                    .Cast<AnnotationSymbol>()
                    .Where(DelegateCache.IsAnnotationTagged ??= DelegateCache.Instance.IsAnnotationFlagged)
                    .Where(DelegateCache.IsAnnotationHidden ??= DelegateCache.Instance.HasDependentElements).ToArray();

                for (int index = ResourceData.ReadInt32(8432); index < AnnotationSymbolArrayLength.GetLength(symbols); index += ResourceData.ReadInt32(8440))
                {
                    var symbol = symbols[index];
                    var groupName = RevitExtensions2.GetParameterValueOrDefault<string>(symbol,
                        StringResource.ReadString(47377), null, (ParameterScope)ResourceData.ReadInt32(8436));

                    // Symbols with no group name are skipped rather than gathered under an empty
                    // key.
                    if (StringExtensions.IsNullOrEmpty(groupName))
                        continue;

                    // On a miss a new list is created and registered under the name, so the add
                    // below runs on both paths; each symbol adds one record, and duplicates are
                    // kept.
                    if (!DefaultHolder44.Call(groups,
                        groupName,
                        ref records))
                    {
                        records = SelfInstanceHolder019.Invoke();
                        SelfInstanceHolder029.Call(groups, groupName, records);
                    }

                    Discount.Call(records, CreateAnnotationRecord(symbol));
                }
            }
            // Each group becomes a key/value pair and then a dictionary entry through the cached
            // delegates.
            InstanceHolder0654.Invoke(this,
                groups.Select(DelegateCache.ToGroupedPair ??= DelegateCache.Instance.ToGroupEntry)
                    .ToDictionary(DelegateCache.GetGroupKey ??= DelegateCache.Instance.GetGroupName,
                        DelegateCache.GetGroupValues ??= DelegateCache.Instance.GetGroupRecords,
                        Host030.Invoke()));
        }

        /// <summary>
        /// Getter and setter act on ignoredParameterSets, so the setter replaces both sets
        /// together.
        /// </summary>
        internal static (HashSet<string> Valid, HashSet<string> Invalid) InvalidTitleBlocks
        {
            get => ignoredParameterSets;
            set => ignoredParameterSets = value;
        }

        /// <summary>
        /// Returns early when InstanceHolder11212 gives empty text. Otherwise it gathers errors; if
        /// there are any, it builds a message and files the answer for the title-block key in one
        /// set. It then returns according to which set holds the key.
        /// </summary>
        private bool ValidateTitleBlocks()
        {
            StaticHolder91.Invoke().LogInfo(StringResource.ReadString(47396));

            if (StringExtensions.IsNullOrEmpty(InstanceHolder11212.Invoke(this)))
            {
                return ResourceData.ReadInt32(8444) != 0;
            }

            List<string> errors = StaticHolder694.Invoke();
            // Adds an error when the text is set but no document is available.
            if (!StringExtensions.IsNullOrEmpty(InstanceHolder11212.Invoke(this)) && DocumentAccessor.Invoke(this) == null)
            {
                KeenAnchor.Call(errors, Lahar.Invoke(InstanceHolder0718.Invoke(), InstanceHolder11212.Invoke(this)));
            }

            // Subclass errors come before those from Holder78.
            FjordKeel.Call(errors, GetExtraErrors());
            FjordKeel.Call(errors, Holder78.Invoke(this));
            if (errors.Any())
            {
                var titleBlockKey = Holder742.Call(SingletonHolder055.Invoke(InstanceHolder11212.Invoke(this), StringResource.ReadString(21210), SentinelHolder84.Invoke(this)));
                var owner = ColorizerSettingsKey.OwnerWindow;
                var prefix = StaticHolder072.Invoke();
                var header = SingletonHolder055.Invoke(InstanceHolder11212.Invoke(this), StringResource.ReadString(20961), SentinelHolder84.Invoke(this));
                int index = ResourceData.ReadInt32(8448);
                // The array is a stored count plus one slot per error: the header goes first, then
                // each error in order.
                var lines = StringArrayFactory.CreateArray(ResourceData.ReadInt32(8452) + EtaSlot.Call(errors));
                lines[index] = header;
                index += ResourceData.ReadInt32(8456);
                foreach (var error in errors)
                {
                    lines[index] = error;
                    index += ResourceData.ReadInt32(8460);
                }
                var message = SingletonHolder055.Invoke(prefix,
                    StringResource.ReadString(1349), Holder842.Invoke(
                        StringResource.ReadString(47413), lines)
                );

                var caption = Bramble.Invoke();
                var options = DialogResultArrayFactory.CreateArray(ResourceData.ReadInt32(8464));
                options[ResourceData.ReadInt32(8468)] = (DialogResult)ResourceData.ReadInt32(8472);
                options[ResourceData.ReadInt32(8476)] = (DialogResult)ResourceData.ReadInt32(8480);
                var messageBoxArgs =
SelfInstanceHolder872.Invoke(owner, message, caption, options,
                        AspenSlot.Invoke(), ResourceData.ReadInt32(8484));
                SelfInstanceHolder152.Call(PsiSlot.Call(messageBoxArgs), ResourceData.ReadInt32(8488));
                SentinelHolder61.Call(PsiSlot.Call(messageBoxArgs),
                    ResourceData.ReadInt32(8492) != 0);
                StaticHolder91.Invoke().LogInfo(InstanceHolder0210.Call(messageBoxArgs));

                // The answer is filed only for a key found in neither set, so repeated calls with
                // the same key keep the first outcome. The reset handler is subscribed each time a
                // new key is filed.
                if (!InstanceHolder0398.Call(Mesh2.Invoke().Item1, titleBlockKey))
                {
                    if (!InstanceHolder0398.Call(Mesh2.Invoke().Item2, titleBlockKey))
                    {
                        if ((int)SingletonHolder62.Invoke(messageBoxArgs) == ResourceData.ReadInt32(8496))
                            Calendar2.Call(Mesh2.Invoke().Item1, titleBlockKey);
                        else
                            Calendar2.Call(Mesh2.Invoke().Item2, titleBlockKey);
                        Holder0744.Invoke().Subscribe(StringResource.ReadString(47418), DelegateCache.OnReset ??= DelegateCache.Instance.InitializeCaches);
                    }
                }

                // Item2 is tested before Item1, so a key present in both takes this return.
                if (InstanceHolder0398.Call(Mesh2.Invoke().Item2, titleBlockKey))
                {
                    StaticHolder91.Invoke()
                        .LogInfo(StringResource.ReadString(47467));
                    return ResourceData.ReadInt32(8500) != 0;
                }

                if (InstanceHolder0398.Call(Mesh2.Invoke().Item1, titleBlockKey))
                {
                    StaticHolder91.Invoke()
                        .LogInfo(StringResource.ReadString(47508));
                    return ResourceData.ReadInt32(8504) != 0;
                }
            }

            // Reached when there are no errors or the key is in neither set.
            return ResourceData.ReadInt32(8508) != 0;
        }

        /// <summary>
        /// Default adds nothing; overrides add their messages to the error list in
        /// ValidateTitleBlocks.
        /// </summary>
        protected virtual IEnumerable<string> GetExtraErrors() => Array.Empty<string>();

        protected internal Autodesk.Revit.DB.ViewSheet Sheet
        {
            get => viewSheet;
            internal set => viewSheet = value;
        }

        protected virtual string DisplayTitle
        {
            get
            {
                // The two title-block names fill the format from Holder0956 in order.
                var titleBlockNames = GetTitleBlockNames();
                return MessageFormatter.Invoke(Holder0956.Invoke(),
                    titleBlockNames.Item1, titleBlockNames.Item2);
            }
        }

        /// <summary>
        /// Closes every open sheet view whose number is the given text, then runs one transaction
        /// on the first matching sheet.
        /// </summary>
        protected static void CloseViewsByName(Autodesk.Revit.DB.Document document, string sheetNumber)
        {
            // The context carries the document and number into the transaction callback.
            var context = new SheetCloseContext();
            context.Document2 = document;
            context.SheetNumber = sheetNumber;
            // Only views that pass BadgeIssuer and resolve to a ViewSheet are compared.
            foreach (var uiView in SingletonHolder05810.Call(StaticHolder1164.Call(UIApplicationHolder.Invoke())))
            {
                if (BadgeIssuer.Call(uiView))
                {
                    ViewSheet openSheet = ViewSheetCaster.AsViewSheet(Holder0532.Call(context.Document2, StaticHolder078.Call(uiView)));
                    if (openSheet != null)
                    {
                        // The exact ordinal match means "A1" does not close "A10" or "A1-B".
                        if (string.Equals(InstanceHolder0456.Call(openSheet), context.SheetNumber, StringComparison.Ordinal))
                        {
                            UIViewCloser.Call(uiView);
                            Holder514.Invoke();
                        }
                    }
                }
            }
            // The transaction runs even when no view was closed; its name is built from stored
            // text and the sheet number.
            var status = RevitExtensions2.Transact(context.Document2,
                Canyon3.Invoke(StringResource.ReadString(48179), context.SheetNumber),
                context.ApplyToFirstMatchingSheet);
        }

        /// <summary>
        /// Does nothing when the name or value is empty, when SingletonHolder0136 accepts the pair,
        /// or when views is null or empty. Otherwise one transaction on the document from
        /// SentinelHolder1112 runs ExportScheduleParameters over all views.
        /// </summary>
        protected void SetViewParameters(IEnumerable<Autodesk.Revit.DB.View> views, string parameterName, string parameterValue)
        {
            var exporter = new ScheduleParameterExporter();
            exporter.ParameterName = parameterName;
            exporter.ParameterValue = parameterValue;
            exporter.Views = views;
            exporter.Owner = this;
            if (StringExtensions.IsNullOrEmpty(exporter.ParameterName) ||
                StringExtensions.IsNullOrEmpty(exporter.ParameterValue)
                || SingletonHolder0136.Invoke(exporter.ParameterName, exporter.ParameterValue) ||
                EnumerableExtensions.IsNullOrEmpty<Autodesk.Revit.DB.View>(exporter.Views))
            {
                return;
            }
            TransactionStatus status = RevitExtensions2
                .Transact(SentinelHolder1112
                        .Invoke(this),
                    StringResource.ReadString(48208),
                    exporter.ExportScheduleParameters);
        }

        /// <summary>
        /// These properties return the arrays themselves, so callers see and can change the same
        /// elements.
        /// </summary>
        protected internal ScheduleCreatorBase[] ScheduleViews => scheduleSpecs;

        protected internal View3DCreator[] Ortho3d => ortho3dViews;

        protected internal PlanSpec[] PlanViews => planSpecs;

        protected internal SectionCreator[] SectionViews => sectionSpecs;
    }
}
