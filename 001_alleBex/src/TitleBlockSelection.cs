using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.Sheets.Forms;

namespace alleBex
{
    /// <summary>
    /// The title block family and type each sheet of a batch is made with.
    /// </summary>
    internal static class TitleBlockSelection
    {
        /// <summary>
        /// An item's own title block is kept; for the items without one the family and type are
        /// asked once, and they all take that choice (none when the "no title block" entry was
        /// chosen). False when the question was cancelled.
        /// </summary>
        internal static bool TrySelect<T>(IEnumerable<T> items, IWin32Window owner, string title, bool promptSelection,
            out Func<T, string> getTitleBlock, out Func<T, string> getTitleBlockType) where T : ISheetInfo
        {
            T[] all = items.ToArray();
            string chosenFamily = null;
            string chosenType = null;
            if (all.Any(item => string.IsNullOrEmpty(item.TitleBlock)))
            {
                string defaultTitleBlock = all.Select(item => item.TitleBlock).FirstOrDefault(name => !string.IsNullOrEmpty(name));
                (string family, string type) = GenerateSheetDialog.PromptSheetOptions(DocumentProvider.ActiveDocument, owner, title, defaultTitleBlock, null, promptSelection);
                if (family == null)
                {
                    getTitleBlock = null;
                    getTitleBlockType = null;
                    return false;
                }

                if (family != NoTitleBlockTag.Value)
                {
                    chosenFamily = family;
                    chosenType = type;
                }
            }

            getTitleBlock = item => string.IsNullOrEmpty(item.TitleBlock) ? chosenFamily : item.TitleBlock;
            getTitleBlockType = item => string.IsNullOrEmpty(item.TitleBlock) ? chosenType : item.TitleBlockType;
            return true;
        }
    }
}
