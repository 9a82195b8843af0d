using System;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Sheets.Forms;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Asks for the title block that sheets of spools or packages are generated with.
    /// </summary>
    internal static class SheetGenerationExtensions
    {
        /// <summary>
        /// Asks once for the title block family and type. Items keep their own title block when no
        /// family is chosen. False when the user cancels.
        /// </summary>
        public static bool TryPrepareSheetGeneration<T>(T[] items, IWin32Window owner, string title, bool promptSelection,
            out Func<T, string> getTitleBlock, out Func<T, string> getTitleBlockType) where T : ISheetInfo
        {
            string defaultTitleBlock = items.Select(item => item.TitleBlock).FirstOrDefault(name => !string.IsNullOrEmpty(name));
            (string titleBlock, string titleBlockType) = GenerateSheetDialog.PromptSheetOptions(DocumentProvider.Document, owner, title, defaultTitleBlock, ApplicationBase.IconStream, promptSelection, true);

            if (titleBlock == null)
            {
                getTitleBlock = null;
                getTitleBlockType = null;
                return false;
            }

            bool keepOwn = string.IsNullOrEmpty(titleBlock);
            getTitleBlock = item => keepOwn ? item.TitleBlock : titleBlock;
            getTitleBlockType = item => keepOwn ? item.TitleBlockType : titleBlockType;
            return true;
        }
    }
}
