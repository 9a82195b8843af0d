/*
 * Looks up the renumbering command's localized texts by key from the assembly's embedded
 * resources, through one shared ResourceManager. The manager is built on first use from the
 * resource base name and this class's assembly. Each text property then asks it for its key under
 * the Culture the caller set, so a culture set once applies to every later read. Nothing is cached
 * per text: each property read is a fresh lookup, and a key missing from every resource set gives
 * null rather than an exception.
 */
namespace alleBex.Core.Revit.Renumber
{
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class RenumberResources
    {
        /// <summary>
        /// Null until the ResourceManager getter first runs; after that, it holds the one manager
        /// that every text property shares.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null unless Culture is set; with a null culture, ResourceManager.GetString falls back to
        /// the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// There is nothing to set up here, since every other member is static and is reached
        /// without an instance.
        /// </summary>
        internal RenumberResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The first read creates the manager and later reads return that same instance, so
                // its resource sets are loaded once and then kept by the manager.
                if (resourceMan == null)
                {
                    // The base name must equal the embedded resource's name (namespace plus
                    // class), or the first lookup throws MissingManifestResourceException because
                    // no resource set can be found.
                    resourceMan = new global::System.Resources.ResourceManager("alleBex.Core.Revit.Renumber.RenumberResources", typeof(RenumberResources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Every text property below reads this, so setting it changes the language of all later
        /// reads. For example, after it is set to a German culture, the next RenumberButtonText
        /// read returns the German entry if the resources hold one, and the neutral entry
        /// otherwise.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string RenumberButtonText
        {
            // The key is a string literal and is not tied to the property's name. Renaming the
            // property leaves the lookup unchanged, but a key that no longer matches the resource
            // entry makes the property return null.
            get { return ResourceManager.GetString("RenumberButtonText", resourceCulture); }
        }

        internal static string RenumberDisplayName
        {
            get { return ResourceManager.GetString("RenumberDisplayName", resourceCulture); }
        }

        internal static string CollectionModeUserConfiguredFormat
        {
            // Format and Suffix texts are returned exactly as stored; anything combined with them
            // is done by the callers.
            get { return ResourceManager.GetString("CollectionModeUserConfiguredFormat", resourceCulture); }
        }

        internal static string CollectionModeUserConfiguredSuffix
        {
            get { return ResourceManager.GetString("CollectionModeUserConfiguredSuffix", resourceCulture); }
        }

        internal static string CollectionModeNormal
        {
            get { return ResourceManager.GetString("CollectionModeNormal", resourceCulture); }
        }

        internal static string CollectionModeBySpool
        {
            get { return ResourceManager.GetString("CollectionModeBySpool", resourceCulture); }
        }

        internal static string CollectionModeByService
        {
            get { return ResourceManager.GetString("CollectionModeByService", resourceCulture); }
        }

        internal static string CollectionModeByEndpoints
        {
            get { return ResourceManager.GetString("CollectionModeByEndpoints", resourceCulture); }
        }

        internal static string ViewLockFailedSuffix
        {
            get { return ResourceManager.GetString("ViewLockFailedSuffix", resourceCulture); }
        }

        internal static string RenumberProgressTitle
        {
            get { return ResourceManager.GetString("RenumberProgressTitle", resourceCulture); }
        }

        internal static string RenumberProgressInfo
        {
            get { return ResourceManager.GetString("RenumberProgressInfo", resourceCulture); }
        }

        internal static string RenumberProgressFormat
        {
            get { return ResourceManager.GetString("RenumberProgressFormat", resourceCulture); }
        }

        internal static string ParameterScopeInstance
        {
            get { return ResourceManager.GetString("ParameterScopeInstance", resourceCulture); }
        }

        internal static string ParameterScopeType
        {
            get { return ResourceManager.GetString("ParameterScopeType", resourceCulture); }
        }

        internal static string ParameterScopePromptCaption
        {
            get { return ResourceManager.GetString("ParameterScopePromptCaption", resourceCulture); }
        }

        internal static string ParameterScopePrompt
        {
            get { return ResourceManager.GetString("ParameterScopePrompt", resourceCulture); }
        }

        internal static string DefaultElementsName
        {
            get { return ResourceManager.GetString("DefaultElementsName", resourceCulture); }
        }

        internal static string PickPathStartPrompt
        {
            get { return ResourceManager.GetString("PickPathStartPrompt", resourceCulture); }
        }

        internal static string PickPathEndPrompt
        {
            get { return ResourceManager.GetString("PickPathEndPrompt", resourceCulture); }
        }

        internal static string PickElementsPromptFormat
        {
            get { return ResourceManager.GetString("PickElementsPromptFormat", resourceCulture); }
        }

        internal static string OrderPickPromptFormat
        {
            get { return ResourceManager.GetString("OrderPickPromptFormat", resourceCulture); }
        }

        internal static string OrderPickFirstPrompt
        {
            get { return ResourceManager.GetString("OrderPickFirstPrompt", resourceCulture); }
        }

        internal static string OrderPickNextPrompt
        {
            get { return ResourceManager.GetString("OrderPickNextPrompt", resourceCulture); }
        }

        internal static string OrderPickUngroupableNotice
        {
            get { return ResourceManager.GetString("OrderPickUngroupableNotice", resourceCulture); }
        }

        internal static string PartWithoutRuleLabelFormat
        {
            get { return ResourceManager.GetString("PartWithoutRuleLabelFormat", resourceCulture); }
        }

        internal static string PartsWithoutRulesMessageFormat
        {
            get { return ResourceManager.GetString("PartsWithoutRulesMessageFormat", resourceCulture); }
        }

        internal static string PartsWithoutRulesTitle
        {
            get { return ResourceManager.GetString("PartsWithoutRulesTitle", resourceCulture); }
        }

        internal static string PartsWithoutRulesContinueText
        {
            get { return ResourceManager.GetString("PartsWithoutRulesContinueText", resourceCulture); }
        }

        internal static string PartsWithoutRulesCancelText
        {
            get { return ResourceManager.GetString("PartsWithoutRulesCancelText", resourceCulture); }
        }

        internal static string AutoRenumberButtonText
        {
            get { return ResourceManager.GetString("AutoRenumberButtonText", resourceCulture); }
        }

        internal static string AutoRenumberDisplayName
        {
            get { return ResourceManager.GetString("AutoRenumberDisplayName", resourceCulture); }
        }

        internal static string AutoRenumberUpdaterDescriptionFormat
        {
            // Each access reads the text again, so a caller that stores the returned string keeps
            // the language that was in effect when it read it, even if Culture changes later.
            get { return ResourceManager.GetString("AutoRenumberUpdaterDescriptionFormat", resourceCulture); }
        }

        internal static string CommonNumberingCommandName
        {
            get { return ResourceManager.GetString("CommonNumberingCommandName", resourceCulture); }
        }

        internal static string CommonNumberingIgnoreFieldsCaption
        {
            get { return ResourceManager.GetString("CommonNumberingIgnoreFieldsCaption", resourceCulture); }
        }

        internal static string IgnoreDynamicHolesCaption
        {
            get { return ResourceManager.GetString("IgnoreDynamicHolesCaption", resourceCulture); }
        }
    }
}
