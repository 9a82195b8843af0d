/*
 * Resolves which 3D view a command should work in and wraps it in a ViewPlacementResult.
 * BuildViewDictionary lists three sentinel tags plus every non-template 3D view, keyed by unique
 * id. LoadView turns a requested tag or view name into a unique id, either through a picker
 * dialog, through FindView3D, or by a name lookup. It then loads that element as a View3D. An
 * empty id leads to a new view created in a transaction, and a cancelled picker or declined
 * confirmation returns InstanceHolder0079.Call().
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class ViewLoader
    {
        /// <summary>
        /// These three tags act as both key and value in the view dictionary, so they share one key
        /// space with the views' unique ids.
        /// </summary>
        public const string DefaultBehaviorTag = "[DefaultBehavior]";
        public const string UnfilteredViewTag = "[UnfilteredView]";
        public const string PromptTag = "[Prompt]";

        /// <summary>
        /// Returns a map from key to display name, with the three tags first and then each
        /// non-template 3D view of the document.
        /// </summary>
        internal static Dictionary<string, string> BuildViewDictionary(Autodesk.Revit.DB.Document doc)
        {
            var viewTypes = new Dictionary<string, string>();
            viewTypes[DefaultBehaviorTag] = DefaultBehaviorTag;
            viewTypes[UnfilteredViewTag] = UnfilteredViewTag;
            viewTypes[PromptTag] = PromptTag;
            // Template views are excluded, so a template can never be offered or matched by name.
            RevitExtensions2.CreateCollector(doc, null, ElementIdCollectionSlot.CachedElementIds)
                .OfClass(typeof(View3D))
                .OfType<View3D>()
                .Where(v => !v.IsTemplate)
                .OrderBy(v => v.Name).ToList().ForEach(v =>
                {
                    // Keying by UniqueId keeps two views that share a name as separate entries.
                    viewTypes[v.UniqueId] = v.Name;
                });
            return viewTypes;
        }

        /// <summary>
        /// The result depends on viewTag: PromptTag shows a picker, DefaultBehaviorTag calls
        /// FindView3D, UnfilteredViewTag leaves the id unset, and any other text is looked up as a
        /// view name. skipSelection bypasses all of these.
        /// </summary>
        internal static ViewPlacementResult LoadView(
            Autodesk.Revit.DB.Document doc,
            string viewTag,
            bool skipSelection,
            string filterKey,
            ExternalCommandBase command,
            string caption, string contextName)
        {
            StaticHolder91.Call().LogInfo(StringResource.ReadString(225184) + viewTag + StringResource.ReadString(1880));
            StaticHolder91.Call().LogInfo(string.Format(StringResource.ReadString(49004), StringResource.ReadString(225261), skipSelection));
            var views = BuildViewDictionary(doc);
            // PromptTag is removed so the picker cannot offer itself as a choice.
            var choices = views.Where(v => v.Key != PromptTag).ToDictionary(v => v.Key, v => v.Value);
            View3D targetView = View3DCache.Cache;
            string promptValue = StringHolder.Text;
            string viewName = StringHolder.Text;

            // Stores the unique id of the view that FindView3D returns, making that view the
            // target.
            void PromptForValue()
            {
                StaticHolder91.Call().LogInfo(StringResource.ReadString(381152));
                promptValue = RevitExtensions2.FindView3D(doc, null, ResourceData.ReadInt32(108388) != 0).UniqueId;
            }

            if (!skipSelection)
            {
                if (viewTag == PromptTag)
                {
                    StaticHolder91.Call().LogInfo(StringResource.ReadString(225298));
                    // If filterKey is "Coordination" and a view with that name has id X, the
                    // picker opens on X; otherwise it opens on DefaultBehaviorTag.
                    var preselected = EnumerableExtensions.FirstOrFallback<string>(
                        choices.Where(v => v.Value == filterKey).Select(v => v.Key),
                        DefaultBehaviorTag);
                    var selected = ControlExtensions.ShowDictionaryInputBox<string>(
                        choices,
                        ColorizerSettingsKey.Owner,
                        command != null ? SelfInstanceHolder95.Invoke(command) : null,
                        command != null ? command.HelpUrl : null,
                        caption,
                        command?.CommandName,
                        preselected,
                        null);
                    // A null selection means the picker was dismissed, so nothing further runs.
                    if (selected == null)
                    {
                        StaticHolder91.Call().LogInfo(StringResource.ReadString(225347));
                        return InstanceHolder0079.Call();
                    }
                    viewName = choices[selected];
                    // Picking UnfilteredViewTag matches neither branch and leaves promptValue at
                    // its initial value.
                    if (RevitExtensions2.IsValidGuid(selected))
                    {
                        promptValue = selected;
                    }
                    else if (selected == DefaultBehaviorTag)
                    {
                        PromptForValue();
                    }
                }
                else if (viewTag == DefaultBehaviorTag)
                {
                    PromptForValue();
                }
                else if (viewTag != UnfilteredViewTag)
                {
                    // If the view name is not found, viewTag itself is kept, so a unique id passed
                    // as the tag still resolves through GetElement.
                    StaticHolder91.Call().LogInfo(StringResource.ReadString(225404));
                    promptValue = EnumerableExtensions.FirstOrFallback<string>(
                        choices.Where(v => v.Value == viewTag).Select(v => v.Key),
                        viewTag);
                }
            }

            if (!StringExtensions.IsNullOrEmpty(promptValue))
            {
                StaticHolder91.Call().LogInfo(StringResource.ReadString(225439) + promptValue + StringResource.ReadString(105865));
                // GetElement by unique id, with a cast to View3D, gives null both for a missing
                // element and for one that is not a 3D view.
                targetView = View3DAs.AsView3D(doc.GetElement(promptValue));
                if (targetView == null)
                {
                    if (!Dialogs.ConfirmLocalized(string.Format(InstanceHolder08213.Call(), promptValue, contextName), StringHolder.Text))
                    {
                        StaticHolder91.Call().LogInfo(StringResource.ReadString(225486));
                        return InstanceHolder0079.Call();
                    }
                    // Once the user accepts, the value is reset. If it counts as empty, the next
                    // branch creates a new view.
                    promptValue = StringHolder.Text;
                }
            }

            Autodesk.Revit.DB.View activeView = StaticHolder1273.Invoke(StaticHolder1164.Invoke(RevitContext.Call()));
            if (StringExtensions.IsNullOrEmpty(promptValue))
            {
                StaticHolder91.Call().LogInfo(StringResource.ReadString(225591));
                // The view is created inside a transaction, with an element type taken from the
                // document default for the configured type group.
                RevitExtensions2.Transact(doc, StringResource.ReadString(225642), () =>
                    targetView = SingletonHolder06611.Call(doc, doc.GetDefaultElementTypeId((ElementTypeGroup)ResourceData.ReadInt32(108392))));
                return new ViewPlacementResult(doc, activeView, targetView, ResourceData.ReadInt32(49676) != 0, viewName, ResourceData.ReadInt32(49680) != 0);
            }

            StaticHolder91.Call().LogInfo(string.Format(StringResource.ReadString(225665), SingletonHolder1314.Invoke(targetView), targetView.Name));
            // An existing view is returned with a different pair of resource flags than a newly
            // created one.
            return new ViewPlacementResult(doc, activeView, targetView, ResourceData.ReadInt32(49684) != 0, viewName, ResourceData.ReadInt32(49688) != 0);
        }
    }
}
