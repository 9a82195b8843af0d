using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
using alleBex.Core.Revit.Utilities.Data.GridLayouts;
using alleBex.Core.Revit.Extension;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Utilities.GlobalSettings.Factory;
using alleBex.Core.Revit.Utilities.Data;
using alleBex.Core.Revit.Utilities;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Reporting.Forms;
using alleBex.MEP.Fabrication;
using System.Windows.Forms;
using System.Drawing;
using alleBex.Core.Utilities;
using System.IO;
using alleBex.Core.Utilities.Attributes;
using Document = Autodesk.Revit.DB.Document;

namespace alleBex.Core.Revit.Integration
{
    public static partial class API
    {
        #region Fabrication

        /// <summary>
        /// Retrieves a value of a fabrication ancillary usage of a fabrication part, with optional
        /// display formatting.
        /// </summary>
        /// <remarks>
        /// If the key is not recognized, the method returns the specified default value.
        /// </remarks>
        /// <param name="fabPart">The fabrication part the ancillary usage belongs to.</param>
        /// <param name="ancillary">The ancillary usage to read the value from.</param>
        /// <param name="specialNameKey">The key that selects which value of the ancillary usage is returned.</param>
        /// <param name="useDisplayValue">true to return the formatted display value if available; false to return the raw value.</param>
        /// <param name="defaultValue">The value to return if the key is not recognized.
        /// The default is an empty string.</param>
        /// <returns>A string representation of the ancillary value, formatted according to the specified options, or the
        /// provided default value if the key is not recognized.</returns>
        public static string GetFabAncillaryValue(this FabricationPart fabPart, FabricationAncillaryUsage ancillary, string specialNameKey, bool useDisplayValue, string defaultValue = "")
        {
            var value = specialNameKey switch
            {
                Constants.SpecialCaseWidthOrDiameter => ancillary.AncillaryWidthOrDiameter.ToString(),
                Constants.SpecialCaseAncillaryId => ancillary.AncillaryId.ToString(),
                Constants.SpecialCaseLength => ancillary.Length.ToString(),
                Constants.SpecialCaseName => ancillary.GetAncillaryName(),
                Constants.SpecialCaseDepth => ancillary.GetAncillaryDepth().ToString(),
                Constants.SpecialCaseType => Enum.GetName(typeof(FabricationAncillaryType), ancillary.Type),
                Constants.SpecialCaseUsageType => Enum.GetName(typeof(FabricationAncillaryUsageType), ancillary.UsageType),
                Constants.SpecialCaseQuantity => ancillary.Quantity.ToString(),
                Constants.SpecialCaseHole when ResolveFabAncillaryDescription.Value is not null => ResolveFabAncillaryDescription.Value(fabPart.Document, ancillary.GetAncillaryName()),
                _ => defaultValue
            };
            // Formatting is applied only for keys that have an entry in dictKeys and whose unit
            // category is not unitless. A null key is checked first because TryGetValue would throw on
            // a null dictionary key.
            if (useDisplayValue && specialNameKey is not null && FabricationExtension.dictKeys.TryGetValue(specialNameKey, out var unitCategory) && !unitCategory.IsUnitless)
            {
                value = RevitExtensions2.FormatLengthOrEmpty(value, fabPart.Document, unitCategory, true);
            }
            return value;
        }
        #endregion
        #region Utilities

        /// <summary>
        /// Gets the unique string used to separate unique Ids when multiple Ids are combined into one value for export.
        /// </summary>
        public static string UniqueIdSeparator => $"{Constants.UniqueIdSeparatorD}";

        /// <summary>
        /// Gets the first unique Id from a key value that may combine several unique Ids.
        /// </summary>
        /// <param name="keyValueFromGetData">The key value, possibly holding several unique Ids joined by <see cref="UniqueIdSeparator"/>.</param>
        /// <returns>The first unique Id, or null if it is not a valid unique Id.</returns>
        public static string GetUniqueId(this string keyValueFromGetData) =>
            (keyValueFromGetData?.Split([.. UniqueIdSeparator]).FirstOrDefault() is string firstValue
                && RevitExtensions2.IsValidGuid(firstValue)) ? firstValue : null;

        #region Data Tables

        /// <summary>
        /// Gets the name of the unique ID (Id) column from the DataProfiles config data.
        /// </summary>
        static public string IdColumnName => Constants.UniqueIdParameterName;

        /// <summary>
        /// Displays a DataTable in a modal dialog using a formatted grid layout.
        /// </summary>
        /// <param name="table">The data table to display in the dialog.</param>
        /// <param name="owner">The parent window that owns the dialog. If null, the Revit main window is used as the owner.</param>
        /// <param name="title">The title to display in the dialog's title bar.</param>
        /// <param name="infoText">The information message to display within the dialog. If null, an empty string is shown.</param>
        /// <param name="showSelection">true to enable row selection in the dialog; otherwise, false.</param>
        /// <param name="icon">The icon to display in the dialog's title bar. If null, a default icon is used.</param>
        /// <param name="helplink">The URL to navigate to when the user clicks the help link in the dialog.</param>
        /// <returns>The values of the rows selected in the dialog.</returns>
        public static string[] ViewData(this DataTable table, IWin32Window owner, string title, string infoText, bool showSelection, Icon icon = null, string helplink = null)
        {
            EnsureDataProfilesLoaded();

            using DataInGridDialog rdlg = new DataInGridDialog(table, showSelection);
            rdlg.Text = title;
            // A logo stream is created only when no icon is supplied; a supplied icon is applied
            // after InitializeForm so it replaces whatever the form set up.
            Stream iconStream = icon is null ? Resources.alleBexLogo.ToMemoryStream() : null;
            ControlExtensions.InitializeForm(rdlg, iconStream, helplink, true);
            if (icon is not null)
            {
                rdlg.Icon = icon;
            }
            rdlg.InfoLabelControl.Text = infoText ?? "";
            // With no owner, the dialog is parented to the Revit main window so it stays modal to
            // the host application.
            rdlg.ShowDialog(owner ?? DocumentProvider.OwnerWindow);

            // The selection is read after ShowDialog returns and before the using block disposes
            // the dialog.
            return rdlg.GetSelectedRows();
        }
        #endregion
        #endregion
        #region Data

        /// <summary>
        /// Writes the supplied values into the parameters of the Revit elements mapped by a data profile.
        /// </summary>
        /// <param name="document">Host Revit document</param>
        /// <param name="importProfileName">Name of the data profile in the document</param>
        /// <param name="data">Dictionary where:
        ///   - Key: Revit element Id (must be unique Id)
        ///   - Value: Dictionary of column name to parameter value
        ///     Example: { "elementId", new Dictionary<string, string> { {"ColumnName", "Value"} } }
        /// </param>
        /// <param name="honorSelectionCriteria">
        ///   true: Uses selection filter criteria if defined in the profile settings
        ///   false: Ignores any selection filter criteria
        /// </param>
        /// <param name="unmappedFieldAction">
        ///   Action to take when data contains fields not defined in the profile
        /// </param>
        /// <param name="missingFields">
        ///   Output: Array of field names that were missing
        /// </param>
        /// <param name="onElementProcessed">
        ///   Optional callback invoked after processing each element
        /// </param>
        /// <returns>The number of elements processed.</returns>
        public static int WriteData(this Document document, string importProfileName, Dictionary<string, Dictionary<string, string>> data, bool honorSelectionCriteria, UnmappedFieldAction unmappedFieldAction, out string[] missingFields, OnElementProcessed onElementProcessed)
        {
            var processor = new ProfileElementProcessor();
            processor.ElementGroups = data;
            processor.Document = document;
            processor.UnmappedAction = unmappedFieldAction;
            processor.ProcessedCallback = onElementProcessed;
            missingFields = [];
            // WriteData looks up the profile with the Import direction. An unknown or empty
            // profile name throws ArgumentException before any element is touched.
            processor.Profile = document.GetProfileDefinition(importProfileName, ProfileDirection.Import);
            // A null callback is replaced by one that always returns true, so the processor can
            // invoke it after each element without a null check.
            processor.ProcessedCallback ??= delegate { return true; };
            processor.ExcludedIds = null;

            if (honorSelectionCriteria)
            {
                // When the profile's selection criteria are honored, only valid elements from the
                // profile's selection are kept; their Ids go into ExcludedIds.
                var selectedItems = GetProfileElements(processor.Profile, document, out var selectionFilter);
                processor.ExcludedIds = selectedItems is null
                    ? null
                    : [.. selectedItems.Where(e => e.IsValidObject).Select(el => el.ElementId)];

                // A null element set from the profile means nothing can be matched, so the method
                // returns zero without opening a transaction and missingFields stays empty.
                if (processor.ExcludedIds is null)
                {
                    return 0;
                }
            }
            // The per-call collections and the counter are reset here, after the early return, so
            // each call starts from empty state before processing begins.
            processor.FieldMap = new();
            processor.MissingFields = new();
            processor.ReadOnlyFields = new();
            processor.ProcessedCount = 0;

            // All writes run inside one transaction named after the profile, so the parameter
            // changes from this call are grouped together.
            RevitExtensions2.Transact(document, importProfileName, processor.ProcessElements);

            // The missing fields are copied out only after the transaction has run, because the
            // processor fills them while it processes elements.
            missingFields = [.. processor.MissingFields];
            return processor.ProcessedCount;
        }
        #endregion
        #region Parameters

        /// <summary>
        /// Retrieves the parameter from a Revit element that corresponds to the specified database column name.
        /// </summary>
        /// <param name="document">The Revit document containing the element.</param>
        /// <param name="importProfileName">The data profile containing the definition to map Revit elements, parameters, ids, and schedule columns.</param>
        /// <param name="elementUniqueId">The unique identifier of the Revit element to search for the parameter in.</param>
        /// <param name="columnName">The column name from which to extract the parameter name for lookup in the Revit element.</param>
        /// <returns>The built-in Revit or user-added parameter for the corresponding column specified by the column name on the
        /// found element.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown when the element with the specified UID cannot be found or the corresponding column name does not correlate to a Revit parameter name on the element.
        /// </exception>
        public static Parameter GetParameter(this Document document, string elementUniqueId, string importProfileName, string columnName)
        {
            // The profile lookup, and therefore its ArgumentException for a missing or empty name,
            // happens before the element lookup.
            var dataProfile = document.GetProfileDefinition(importProfileName, ProfileDirection.Import);
            var field = FindFieldDefinition(dataProfile, columnName);
            var element = document.GetElement(elementUniqueId);
            if (element is null)
            {
                throw new ArgumentException(Constants.ElementNotAvailable + elementUniqueId);
            }
            // The best actual name of the field is resolved against the element using the
            // profile's units. A column that does not map to a parameter on this element throws
            // instead of returning null.
            if (!RevitExtensions2.TryGetParameter(element, field.GetBestActualName(), out var paramFound, dataProfile.ApplicableParameterScope))
            {
                throw new ArgumentException(Constants.ParameterNotFound + field.GetBestActualName());
            }
            return paramFound;
        }

        #region Auxiliary
        /// <summary>
        /// Gets the actual Revit parameter names of the profile's fields, ordered by their column order.
        /// </summary>
        /// <param name="profileName">Data profile name</param>
        /// <param name="direction">Whether to retrieve for export or import profile</param>
        /// <returns>an array of strings of all the actual Revit parameter names</returns>
        public static string[] GetProfileFieldNames(this Document document, string profileName, ProfileDirection direction)
        {
            var profile = document.GetProfileDefinition(profileName, direction);
            var fields = profile.Fields;
            // Field names are sorted by ColumnOrder. OrderBy is a stable sort, so fields that
            // share an order keep the order in which the profile lists them.
            return [.. fields
                .OrderBy(field => field.Order)
                .Select(fld => fld.GetBestActualName())];
        }

        /// <summary>
        /// The names of the document's data profiles of the given direction, sorted, after the
        /// text that stands for no profile when one is given.
        /// </summary>
        public static string[] GetProfilesNames(this Document document, ProfileDirection direction, string notSpecifiedText = null)
        {
            EnsureDataProfilesLoaded();
            IEnumerable<string> names = document.LoadConfiguration<DataProfilesConfigurationData>().Definitions
                .Where(profile => profile.Direction == direction)
                .Select(profile => profile.Name)
                .OrderBy(name => name, StringComparer.Ordinal);
            return StringExtensions.IsNullOrEmpty(notSpecifiedText) ? names.ToArray() : new[] { notSpecifiedText }.Concat(names).ToArray();
        }

        internal static DataProfileDefinition GetProfileDefinition(this Document document, string profileName, ProfileDirection direction)
        {
            // Profiles are loaded before the configuration is read, so a lookup never runs against
            // an unloaded profile set.
            EnsureDataProfilesLoaded();
            if (StringExtensions.IsNullOrEmpty(profileName))
            {
                throw new ArgumentException("A data profile name is required.");
            }
            // SingleOrDefault throws if two profiles share both this name and direction, so names
            // must be unique per direction; the name comparison is case-sensitive.
            var dataProfile = document.LoadConfiguration<DataProfilesConfigurationData>().Definitions
                .Where(prof => prof.Direction == direction)
                .Where(prof => prof.Name == profileName)
                .SingleOrDefault();
            if (dataProfile is null)
            {
                throw new ArgumentException(Constants.ProfileNotFoundException + "(" + direction.GetDatabaseValue() + "): " + profileName);
            }

            return dataProfile;
        }
        #endregion
        #endregion
    }
}
