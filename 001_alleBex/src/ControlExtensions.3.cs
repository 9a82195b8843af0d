namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Autodesk.Revit.DB;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    /// <summary>
    /// Static class for extensions methods
    /// </summary>
    internal static partial class ControlExtensions
    {
        /// <summary>
        /// Populate a RepositoryItemLookUpEdit with values from a specified dictionary
        /// </summary>
        /// <typeparam name="T">The type of the Key on the dictionary</typeparam>
        /// <param name="repositoryItemLookUpEdit">The LookUpEdit that need to be populated</param>
        /// <param name="valuesDictionary">The Dictionary with the values to use as the look up</param>
        /// <param name="caption">The caption used for the texts of the LookUp</param>
        /// <param name="secondaryCaption">The caption used for the column and the empty text, if null or empty it is built from <paramref name="caption"/></param>
        public static void BindLookUpItems<T>(this RepositoryItemLookUpEdit repositoryItemLookUpEdit, Dictionary<T, string> valuesDictionary, string caption = null, string secondaryCaption = null)
        {
            caption = caption.DefaultIfEmpty(Constants.LOOKUP_DEFAULT_CAPTION);
            secondaryCaption = secondaryCaption.DefaultIfEmpty(string.Format(Constants.LOOKUP_SECONDARY_CAPTION_FORMAT, caption));

            repositoryItemLookUpEdit.DataSource = valuesDictionary;
            repositoryItemLookUpEdit.DisplayMember = nameof(KeyValuePair<T, string>.Value);
            repositoryItemLookUpEdit.ValueMember = nameof(KeyValuePair<T, string>.Key);
            // The dropdown shrinks to the item count and is capped at the constant. For example, 3
            // items show 3 rows, and an empty dictionary gives 0 rows.
            repositoryItemLookUpEdit.DropDownRows = Math.Min(valuesDictionary.Count, Constants.LOOKUP_MAX_DROP_DOWN_ROWS);
            repositoryItemLookUpEdit.TextEditStyle = TextEditStyles.Standard;
            // A non-empty list shows a prompt built from the caption. An empty list shows the
            // empty text built from the secondary caption instead.
            repositoryItemLookUpEdit.NullText = valuesDictionary.Any() ? string.Format(Constants.LOOKUP_NULL_TEXT_FORMAT, caption) : string.Format(Constants.LOOKUP_EMPTY_TEXT_FORMAT, secondaryCaption);
            // The columns are cleared first so binding again does not add a second display column.
            repositoryItemLookUpEdit.Columns.Clear();
            repositoryItemLookUpEdit.Columns.Add(new LookUpColumnInfo(repositoryItemLookUpEdit.DisplayMember, string.Format(Constants.LOOKUP_COLUMN_CAPTION_FORMAT, secondaryCaption)));
        }

        /// <summary>
        /// Populate a RepositoryItemCheckedComboBoxEdit with values from a specified dictionary
        /// </summary>
        /// <typeparam name="T">The type of the Key on the dictionary</typeparam>
        /// <param name="repositoryItemCheckedEdit">The RepositoryItemCheckedComboBoxEdit that need to be populated</param>
        /// <param name="valuesDictionary">The Dictionary with the values to use as the items</param>
        /// <param name="caption">The caption used for the texts of the editor</param>
        /// <param name="secondaryCaption">The caption used for the empty text, if null or empty it is built from <paramref name="caption"/></param>
        public static void BindCheckedComboItems<T>(this RepositoryItemCheckedComboBoxEdit repositoryItemCheckedEdit, Dictionary<T, string> valuesDictionary, string caption = null, string secondaryCaption = null)
        {
            caption = caption.DefaultIfEmpty(Constants.LOOKUP_DEFAULT_CAPTION);
            secondaryCaption = secondaryCaption.DefaultIfEmpty(string.Format(Constants.LOOKUP_SECONDARY_CAPTION_FORMAT, caption));

            repositoryItemCheckedEdit.DataSource = valuesDictionary;
            repositoryItemCheckedEdit.DisplayMember = nameof(KeyValuePair<T, string>.Value);
            repositoryItemCheckedEdit.ValueMember = nameof(KeyValuePair<T, string>.Key);
            // The extra rows are added to the item count before the cap is applied. So the
            // dropdown is taller than the item count until it reaches the maximum.
            repositoryItemCheckedEdit.DropDownRows = Math.Min(valuesDictionary.Count + Constants.CHECKED_COMBO_EXTRA_ROWS, Constants.CHECKED_COMBO_MAX_DROP_DOWN_ROWS);
            repositoryItemCheckedEdit.TextEditStyle = TextEditStyles.Standard;
            repositoryItemCheckedEdit.NullText = valuesDictionary.Any() ? string.Format(Constants.LOOKUP_NULL_TEXT_FORMAT, caption) : string.Format(Constants.LOOKUP_EMPTY_TEXT_FORMAT, secondaryCaption);
        }

        /// <summary>
        /// Populate the RepositoryItemLookUpEdit with reference planes
        /// </summary>
        /// <param name="repositoryItemLookUpEdit">The LookUpEdit that need to be populated</param>
        /// <param name="isGrouped">True for keying the reference planes by their unique id instead of the element</param>
        /// <param name="source">The document the reference planes come from</param>
        /// <param name="view">When set, only the reference planes of this view are used</param>
        public static void BindReferencePlanes(this RepositoryItemLookUpEdit repositoryItemLookUpEdit, bool isGrouped, Document source, View view = null)
        {
            // With a view, the collector only returns reference planes visible in that view.
            // Otherwise it returns all planes in the document.
            IEnumerable<ReferencePlane> referencePlanes = (view == null ? new FilteredElementCollector(source) : new FilteredElementCollector(source, view.Id))
                .OfClass(typeof(ReferencePlane))
                .Cast<ReferencePlane>();

            // Sorting by name and then by id gives a stable dropdown order. GroupBy keeps that
            // order, so duplicates appear with ascending ids.
            var planeGroups = referencePlanes
                .OrderBy(plane => plane.Name)
                .ThenBy(plane => plane.Id.IntegerValue)
                .GroupBy(plane => plane.Name);

            var planesByElement = new Dictionary<ReferencePlane, string>();
            var planesByKey = new Dictionary<string, string>();

            void AddPlane(ReferencePlane plane, string caption)
            {
                // Both dictionaries are filled on every call, so either keying can be bound below
                // with the same captions.
                planesByElement[plane] = caption;
                planesByKey[plane.UniqueId] = caption;
            }

            foreach (var planeGroup in planeGroups)
            {
                if (planeGroup.Count() > 1)
                {
                    // Names that occur more than once get the element id appended so the captions
                    // stay distinct. For example, two planes named "Grid" show as "Grid (101)" and
                    // "Grid (205)".
                    planeGroup.ForEach(plane => AddPlane(plane, $"{planeGroup.Key} ({plane.Id.IntegerValue})"));
                }
                else
                {
                    AddPlane(planeGroup.First(), planeGroup.Key);
                }
            }

            string lookUpCaption = Constants.REFERENCE_PLANE_CAPTION;
            if (isGrouped)
            {
                // Passing string.Empty as the secondary caption makes BindLookUpItems build it
                // from the caption through the secondary caption format.
                repositoryItemLookUpEdit.BindLookUpItems(planesByKey, lookUpCaption, string.Empty);
            }
            else
            {
                // Elements are keyed by the ReferencePlane instance, so the edit value is the
                // element itself rather than its UniqueId.
                repositoryItemLookUpEdit.BindLookUpItems(planesByElement, lookUpCaption, string.Empty);
            }
        }

        /// <summary>
        /// Populate the RepositoryItemLookUpEdit with a true and a false option
        /// </summary>
        /// <param name="repositoryItemLookUpEdit">The LookUpEdit that need to be populated</param>
        public static void BindBooleanOptions(this RepositoryItemLookUpEdit repositoryItemLookUpEdit)
        {
            var valuesDictionary = new Dictionary<bool, string>();
            // Entries are added true first, so the dropdown lists the true option above the false
            // option.
            valuesDictionary.Add(true, Constants.BOOLEAN_TRUE_TEXT);
            valuesDictionary.Add(false, Constants.BOOLEAN_FALSE_TEXT);
            repositoryItemLookUpEdit.BindLookUpItems(valuesDictionary, Constants.BOOLEAN_CAPTION, string.Empty);
        }

        /// <summary>
        /// Switch the selection of the radio group away and back so its change handlers run
        /// </summary>
        /// <param name="radioGroup">The RadioGroup instance to refresh.</param>
        public static void ToggleRadioGroup(this RadioGroup radioGroup)
        {
            int selectedIndex = radioGroup.SelectedIndex;

            if (radioGroup.Properties.Items.Cast<RadioGroupItem>().Any())
            {
                // Moving to a different index first makes restoring the original index a real
                // change, so SelectedIndexChanged handlers run for the current choice. Index 0
                // goes to 1; any other index goes to 0.
                radioGroup.SelectedIndex = selectedIndex == 0 ? 1 : 0;
                radioGroup.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// Switch the check state of the CheckEdit twice so its change handlers run
        /// </summary>
        /// <param name="checkEdit">The CheckEdit to refresh</param>
        public static void SetCheckRange(this CheckEdit checkEdit)
        {
            // Two flips leave the check state where it started, but each flip raises
            // CheckedChanged, so handlers run again for the current state.
            Enumerable.Range(0, 2).ForEach(index => checkEdit.Checked = !checkEdit.Checked);
        }

        /// <summary>
        /// Ensure the checks on the same container are in the same position
        /// </summary>
        /// <param name="checks"></param>
        /// <param name="sourceCheck"></param>
        public static void EnforceSingleCheck(this IEnumerable<CheckEdit> checks, CheckEdit sourceCheck = null)
        {
            // With no source given, the first check sets the width and goes last.
            if (sourceCheck == null)
                sourceCheck = checks.FirstOrDefault();

            // Every check gets the source width first so the positioning step works on equal
            // sizes.
            checks.ForEach(cE => cE.Width = sourceCheck.Width);

            // OrderBy puts false before true, so sourceCheck is positioned last. Because OrderBy
            // is stable, the other checks keep their given order.
            checks.OrderBy(cE => cE == sourceCheck).ForEach(cE => cE.SetCheckRange());
        }

        /// <summary>
        /// Reset the CheckEdit and run its change handler whenever its check state or text changes
        /// </summary>
        /// <param name="checkEdit"></param>
        public static void InvokeCheckChanged(this CheckEdit checkEdit)
        {
            // The reset happens before the handlers are attached, so it does not raise
            // OnCheckEditChanged itself.
            checkEdit.ResetCheckState();
            checkEdit.CheckedChanged += ControlFinder.CheckEditHandlers.OnCheckEditChanged;
            checkEdit.TextChanged += ControlFinder.CheckEditHandlers.OnCheckEditChanged;
            // The handler runs once now so the dependent state matches the reset value without
            // waiting for a change event.
            ControlFinder.CheckEditHandlers.OnCheckEditChanged(checkEdit, EventArgs.Empty);
        }

        /// <summary>
        /// Set the CheckEdit to its unchecked value
        /// </summary>
        /// <param name="checkEdit"></param>
        private static void ResetCheckState(this CheckEdit checkEdit)
        {
            // This writes the unchecked value to EditValue directly, so it matches whatever value
            // the properties define as unchecked.
            checkEdit.EditValue = checkEdit.Properties.ValueUnchecked;
        }

        /// <summary>
        /// Set a super tool tip on the control
        /// </summary>
        /// <param name="control">the control that need the setup</param>
        /// <param name="description">the text used on the super tool tip, the control text when empty</param>
        /// <param name="title">the title of the super tool tip</param>
        /// <param name="imageLocation">the name of an embedded image resource to show, if any</param>
        public static void SetSuperTip(this BaseControl control, string description, string title, string imageLocation)
        {
            var sTool = new SuperToolTipSetupArgs
            { Contents = { Text = description.DefaultIfEmpty(control.Text) } };
            sTool.Title.Text = title;
            if (!string.IsNullOrEmpty(imageLocation))
                sTool.Contents.Image = System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().OpenEmbeddedResource(imageLocation));

            var superTip = new SuperToolTip();
            superTip.Setup(sTool);
            control.SuperTip = superTip;
        }
    }
}
