using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Integration.Forms
{
    internal sealed partial class DataProfilesConfiguration
    {
        /// <summary>
        /// The profiles the profiles grid shows.
        /// </summary>
        private static BindingList<DataProfileDefinition> GetProfilesDataSource(DataProfilesConfiguration form) => form.ProfilesData;

        /// <summary>
        /// The fields the fields grid shows.
        /// </summary>
        private static BindingList<DataProfileFieldDefinition> GetFieldsDataSource(DataProfilesConfiguration form) => form.FieldsData;

        /// <summary>
        /// Closes the form, for the selection filter designer when it needs the model.
        /// </summary>
        private static Action CreateSelectionFilterCloser(DataProfilesConfiguration form) => form.Close;

        /// <summary>
        /// A duplicated profile gets copies of the original's fields, not the same field objects.
        /// </summary>
        private static void CopyFieldsFrom(DataProfileDefinition duplicate, DataProfileDefinition original)
        {
            duplicate.Fields = SerializationExtensions.Deserialize<DataProfileFieldDefinition[]>(SerializationExtensions.Serialize(original.Fields ?? Array.Empty<DataProfileFieldDefinition>()));
        }

        /// <summary>
        /// The name Revit shows for the category.
        /// </summary>
        private static string GetCategoryName(BuiltInCategory category) => LabelUtils.GetLabelFor(category);

        /// <summary>
        /// The checked expansion options are shown by their words, as in the grid.
        /// </summary>
        private void OnExpansionDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value is ExpansionOption options)
            {
                e.DisplayText = FormatExpansionOptions(options);
            }
        }

        /// <summary>
        /// Shows or hides the notice that the profiles were changed.
        /// </summary>
        private void SetModified(bool modified)
        {
            ModifyDataProfileNoticeLabelControl.Visible = modified;
        }

        /// <summary>
        /// Marks the focused profile as changed once its fields were written back to it.
        /// </summary>
        private void SetDataTransactionFilterType(bool changed)
        {
            DataProfileDefinition profile = SelectedProfile;
            if (changed && profile != null && profile.GetChangeState() == ChangeTrackerState.NoChange)
            {
                profile.SetChangeState(ChangeTrackerState.Modified);
            }
        }

        /// <summary>
        /// Lets the user edit both grids, or neither.
        /// </summary>
        private void EnableEditing(bool enabled)
        {
            ProfilesGridView.OptionsBehavior.Editable = enabled;
            FieldsGridView.OptionsBehavior.Editable = enabled;
        }

        /// <summary>
        /// A profile is stored with its expansion options brought up to date.
        /// </summary>
        private static void PrepareProfile(DataProfileDefinition profile)
        {
            profile.ApplyExpansionDefaults();
        }

        /// <summary>
        /// A field is shown with its status checked, so the grid marks an incomplete field.
        /// </summary>
        private static void PrepareField(DataProfileFieldDefinition field)
        {
            field.StatusInfo.Validate();
        }

        /// <summary>
        /// Whether the row is a field row of a focused profile.
        /// </summary>
        private bool IsFieldRowAvailable(int rowHandle) => FieldsGridView.IsDataRow(rowHandle) && SelectedProfile != null;

        /// <summary>
        /// The delegates the form attaches, created once.
        /// </summary>
        private sealed class DelegateCache
        {
            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// The shared empty field list shown while no profile is focused is left empty once the
            /// form is closed.
            /// </summary>
            internal void OnFormClosed(object sender, FormClosedEventArgs e)
            {
                DataProfileFieldHolder.DataProfileFields.Clear();
            }
        }
    }

    /// <summary>
    /// Binding list helpers of the data profiles form.
    /// </summary>
    internal static class BindingListExtensions
    {
        /// <summary>
        /// Adds the items with one reset notice at the end, so a bound grid redraws once.
        /// </summary>
        internal static void Update<T>(this BindingList<T> list, System.Collections.Generic.IEnumerable<T> items)
        {
            bool raise = list.RaiseListChangedEvents;
            list.RaiseListChangedEvents = false;
            try
            {
                foreach (T item in items)
                {
                    list.Add(item);
                }
            }
            finally
            {
                list.RaiseListChangedEvents = raise;
            }
            list.ResetBindings();
        }
    }
}
