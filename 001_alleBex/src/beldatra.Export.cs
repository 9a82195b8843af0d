namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Represents a validation engine for a grid view that allows specifying validation rules for columns and generating error messages for invalid data.
    /// </summary>
    /// <remarks>Validation rules are defined using methods that follow a builder pattern, allowing chaining.
    /// All validation logic is scoped to the specified grid view and its underlying data model.</remarks>
    /// <typeparam name="TModel">The type of data model displayed in the grid view.</typeparam>
    internal sealed class GridValidator<TModel> : IGridPanel, INameProvider
    {
        private readonly GridView gridView;
        private readonly string gridName;
        private Func<TModel, string> identifier;

        private string _errorHeader = Constants.ThereWasAProblem;

        public GridValidator(GridView gridView, string gridName)
        {
            this.gridView = gridView;
            this.gridName = gridName;
        }

        /// <summary>
        /// Gets the GridView instance associated with this object.
        /// </summary>
        public GridView Grid
        {
            get
            {
                return this.gridView;
            }
        }
        /// <summary>
        /// Gets the name of the grid.
        /// </summary>
        public string GridName
        {
            get
            {
                return this.gridName;
            }
        }

        /// <summary>
        /// Gets whether the model type carries a row status that can be checked.
        /// </summary>
        public bool IsReady => typeof(IStatusProvider).IsAssignableFrom(typeof(TModel));

        /// <summary>
        /// Set the error header if needed
        /// </summary>
        public string ErrorHeader
        {
            get
            {
                return this._errorHeader;
            }
            set
            {
                this._errorHeader = value;
            }
        }

        /// <summary>
        /// Gets or sets the delegate used to extract a unique identifier from a model instance.
        /// </summary>
        private Func<TModel, string> Identifier
        {
            get
            {
                return this.identifier;
            }
            set
            {
                this.identifier = value;
            }
        }

        /// <summary>
        /// Gets the list of validation rules applied to individual columns for the associated data model.
        /// </summary>
        private List<IGridFilter<TModel>> ColumnValidations { get; } = [];

        /// <summary>
        /// Sets the error header and returns the current validator.
        /// </summary>
        public GridValidator<TModel> WithErrorHeader(string errorHeader)
        {
            this.ErrorHeader = errorHeader;
            return this;
        }
        /// <summary>
        /// Specifies a unique identifier for each model instance within the grid.
        /// </summary>
        /// <param name="uniqueIdentifier">A function that extracts a unique identifier from a model instance.</param>
        /// <returns>The current validator, configured to group errors per model instance using the specified
        /// identifier function.</returns>
        public GridValidator<TModel> WithIdentifier(Func<TModel, string> uniqueIdentifier)
        {
            this.Identifier = uniqueIdentifier;
            return this;
        }
        /// <summary>
        /// Defines a validation rule for the specified column using the provided selector function.
        /// </summary>
        /// <typeparam name="TPropertyType">The type of the property being validated.</typeparam>
        /// <param name="gridColumn">The column to validate.</param>
        /// <param name="propertySelector">A function that selects the property value for validation from a model instance.</param>
        /// <returns>A ColumnValidator that can be used to further configure the validation for the specified column.</returns>
        public ColumnValidator<TModel, TPropertyType> ForColumn<TPropertyType>(GridColumn gridColumn, Func<TModel, TPropertyType> propertySelector)
        {
            ColumnValidator<TModel, TPropertyType> columnValidation = new ColumnValidator<TModel, TPropertyType>(this, gridColumn, propertySelector);
            // Validations run in the order they are registered here, and that order sets the
            // message order in the report.
            this.ColumnValidations.Add(columnValidation);
            return columnValidation;
        }
        /// <summary>
        /// Returns the models bound to the grid, or an empty sequence.
        /// </summary>
        public IEnumerable<TModel> GetRows() => this.Grid.DataSource as IEnumerable<TModel> ?? Array.Empty<TModel>();
        /// <summary>
        /// Returns the error messages collected by the column validations.
        /// </summary>
        /// <returns>An array holding one string with the error header followed by the error messages,
        /// or an empty array if no errors are present.</returns>
        public string[] GetNames()
        {
            // The header line is written first, so every non-empty result is one string that
            // starts with the header. A null header yields an empty first line.
            StringBuilder errorHeader = new StringBuilder(this.ErrorHeader ?? "").AppendLine();

            if (this.IsReady)
            {
                // When the data source is a BindingList and any row already reports an Error
                // severity, the column results are not reported at all; a single notice naming the
                // grid is returned instead. Other data source types skip this check even when
                // IsReady is true.
                if (this.Grid.DataSource is BindingList<TModel> bindingList && bindingList.OfType<IStatusProvider>().Any(sp => sp.StatusInfo.State == Core.Revit.UI.ChangeTrackerState.Error))
                {
                    return [
                        $"The current GridView is unable to perform validation because its data source implements DataErrorInfo{(!string.IsNullOrEmpty(this.GridName) ? $" ({this.GridName})." : "")}"
                    ];
                }

            }

            if (this.Identifier is null)
            {
                // Without an identifier, messages are flattened across all rows and deduplicated,
                // so the same text from several rows or columns appears once.
                string[] errors = this.ColumnValidations.SelectMany(cv => cv.LookupPairs.Select(tps => tps.Value)).Distinct().WhereNotNull().ToArray();

                // An empty array, not a header with no messages, means there is nothing to report.
                if (errors is [])
                    return [];

                foreach (string error in errors)
                {
                    errorHeader.AppendLine($"\t{error}");
                }
            }
            else
            {

                // Each validation's LookupPairs pairs a model with a message; null messages mark
                // rows that passed and are dropped before grouping.
                KeyValuePair<TModel, string>[] columnValidationModelsWithErrors = [.. this.ColumnValidations.SelectMany(cv => cv.LookupPairs).Where(tps => tps.Value != null)];

                if (columnValidationModelsWithErrors is [])
                    return [];

                // GroupBy keys on TModel, so two rows are merged into one group only when the
                // model's equality treats them as the same. Within a group, messages keep the
                // order of the column validations.
                IGrouping<TModel, KeyValuePair<TModel, string>>[] errorsPerModel = [.. columnValidationModelsWithErrors.GroupBy(tps => tps.Key)];

                // This check cannot fire, because grouping a non-empty array always gives at least
                // one group.
                if (errorsPerModel is [])
                    return [];


                foreach (IGrouping<TModel, KeyValuePair<TModel, string>> errorPerModel in errorsPerModel)
                {
                    string[] errors = [.. errorPerModel.Select(tps => tps.Value)];

                    // The identifier is applied only to rows with errors. A null result still
                    // writes an empty line for that group.
                    errorHeader.AppendLine($"{this.Identifier(errorPerModel.Key)}");

                    foreach (string error in errors)
                    {
                        errorHeader.AppendLine($"\t{error}");
                    }

                    // A blank line separates one row's block from the next. For example, two rows
                    // with two and one errors give the header, then "A", two tabbed lines, a blank
                    // line, then "B", one tabbed line, and a blank line.
                    errorHeader.AppendLine("");
                }
            }

            return [errorHeader.ToString()];
        }
        /// <summary>
        /// Runs every column validation against each model bound to the grid.
        /// </summary>
        public void Reset()
        {
            // GetNames only reads what each Matches call left in LookupPairs, so Reset must run
            // first for the report to reflect the current rows.
            foreach (TModel model in this.GetRows())
            {
                this.ColumnValidations.ForEach(cv => cv.Matches(model));
            }
        }
    }
}
