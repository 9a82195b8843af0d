/*
 * Serves three family browser texts from the embedded resource set named in ResourceManager, held
 * by this assembly; each property asks one shared manager for its key in the culture held in
 * Culture.
 */
namespace alleBex.Core.Revit.FamilyBrowser.Properties
{
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is made on the first read and reused afterwards.
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("alleBex.Core.Revit.FamilyBrowser.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            // A null culture, the start value, makes each lookup use the thread's current UI
            // culture.
            set { resourceCulture = value; }
        }

        internal static string DESCRIPTION
        {
            // A key absent from every fallback culture yields null.
            get { return ResourceManager.GetString("DESCRIPTION", resourceCulture); }
        }

        internal static string ErrorCaptionFormat
        {
            get { return ResourceManager.GetString("ErrorCaptionFormat", resourceCulture); }
        }

        internal static string RemovedItemsFormat
        {
            get { return ResourceManager.GetString("RemovedItemsFormat", resourceCulture); }
        }
    }
}
