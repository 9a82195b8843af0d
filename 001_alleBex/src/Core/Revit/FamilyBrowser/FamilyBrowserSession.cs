using System;
using System.Collections.Generic;

namespace alleBex.Core.Revit.FamilyBrowser
{
    /// <summary>
    /// The family browser of this session: its remembered data and the items the browser loaded.
    /// </summary>
    internal sealed class FamilyBrowserSession
    {
        internal static FamilyBrowserSession Current { get; } = new FamilyBrowserSession();

        private FamilyBrowserSession()
        {
        }

        internal FamilyBrowserRememberedData Settings => FamilyBrowserRememberedData.Get();

        /// <summary>The items of the last load, none before the browser has loaded.</summary>
        internal static IEnumerable<FilterItem> GetAllItems() => FamilyBrowserControl.ContentItems ?? Array.Empty<FilterItem>();
    }
}
