using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Imports configuration items (profiles, reports...) saved as XML into a configuration form's
    /// list.
    /// </summary>
    internal static class ConfigurationImportExtensions
    {
        /// <summary>
        /// Lets the user pick one or more XML files of items and adds their items to the list the
        /// grid shows. The text is the open dialog's file filter when it is one ("name|*.ext");
        /// otherwise it is a question asked first. Items the condition (when given) refuses are
        /// left out; with markAsNew the added items show as new. Gives the number of items added.
        /// </summary>
        internal static int ImportItems<T>(this ValidatableForm form, string caption, string filterOrQuestion, IList<T> items, GridView view, Func<T, bool> condition, bool markAsNew) where T : IStatusProvider
        {
            bool isFilter = filterOrQuestion != null && filterOrQuestion.Contains("|");
            if (!isFilter && !string.IsNullOrEmpty(filterOrQuestion) && !Dialogs.Confirm(filterOrQuestion, caption))
            {
                return 0;
            }

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = caption;
                dialog.Filter = isFilter ? filterOrQuestion : "XML (*.xml)|*.xml";
                dialog.Multiselect = true;
                if (dialog.ShowDialog(form) != DialogResult.OK)
                {
                    return 0;
                }

                int count = 0;
                foreach (string file in dialog.FileNames)
                {
                    T[] imported = SerializationExtensions.Deserialize<T[]>(File.ReadAllText(file), true, true) ?? Array.Empty<T>();
                    foreach (T item in imported)
                    {
                        if (item == null || (condition != null && !condition(item)))
                        {
                            continue;
                        }
                        if (markAsNew)
                        {
                            item.SetChangeState(ChangeTrackerState.New);
                        }
                        items.Add(item);
                        count += 1;
                    }
                }

                view?.RefreshData();
                return count;
            }
        }
    }
}
