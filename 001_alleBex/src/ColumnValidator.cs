using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Validates the values of a single grid column, row by row, and shows the first
    /// validation error message of a row on its cell.
    /// </summary>
    /// <typeparam name="TData"></typeparam>
    /// <typeparam name="TProperty"></typeparam>
    internal sealed class ColumnValidator<TData, TProperty> : IGridFilter<TData>
    {
        private readonly GridValidator<TData> _gridValidation;
        private readonly GridView _grid;
        private readonly GridColumn _column;
        private readonly List<Func<TProperty, string>> _validators;
        private readonly Dictionary<TData, string> _rowErrorMessages;
        private readonly Func<TData, TProperty> _valueGetter;


        public ColumnValidator(GridValidator<TData> gridValidation, GridColumn column,
            Func<TData, TProperty> valueGetter)
        {
            this._gridValidation = gridValidation;
            // The grid is read once here, so later changes to gridValidation.Grid are not picked
            // up.
            this._grid = gridValidation.Grid;
            this._column = column;

            _valueGetter = valueGetter;

            _validators = new List<Func<TProperty, string>>();
            _rowErrorMessages = new Dictionary<TData, string>();
        }

        public GridValidator<TData> GridValidation => this._gridValidation;

        public GridView Grid => this._grid;

        public GridColumn Column => this._column;

        private List<Func<TProperty, string>> Validators => this._validators;

        /// <summary>
        /// Gets a <see cref="Dictionary{TKey,TValue}"/> containing per-row error messages.
        /// </summary>
        private Dictionary<TData, string> RowErrorMessages => this._rowErrorMessages;

        /// <summary>
        /// Gets an array of <see cref="KeyValuePair{TKey,TValue}"/>
        /// containing per-row error messages. See also <see cref="RowErrorMessages"/>.
        /// </summary>
        public KeyValuePair<TData, string>[] LookupPairs => this.RowErrorMessages.ToArray();

        private Func<TData, TProperty> ValueGetter => this._valueGetter;

        /// <summary>
        /// Updates the error message for the current row and cell, based on the current cell value.
        /// </summary>
        /// <param name="currentObject">the current object</param>
        public bool Matches(TData currentObject)
        {
            var value = ValueGetter(currentObject);
            var error = Validate(value);

            // The message is shown on the cell first; a null error shows nothing there.
            SingletonHolder0906.SetColumnError(Grid, Column, error);
            // The indexer overwrites the entry, so a re-checked row keeps only its latest message.
            // Valid rows are stored with null rather than removed, so LookupPairs also lists them.
            // Rows are keyed by TData's own equality.
            RowErrorMessages[currentObject] = error;

            // True only when the error is the very same string instance as StringHolder.Text,
            // since this compares references rather than text. A valid row has a null error, so it
            // matches only if that field is null too.
            return ReferenceEquals(error, StringHolder.Text);
        }

        /// <summary>
        /// Returns the first validation error message, or null if the value is valid.
        /// </summary>
        /// <param name="enumValue">the value to validate</param>
        /// <returns>the first validation error message, or null if the value is valid</returns>
        private string Validate(TProperty enumValue)
        {
            // Validators run in the order they were added, and the lazy Select stops at the first
            // non-null message, so later validators are not called. With no validators the result
            // is null.
            return this.Validators
                .Select(validate => validate(enumValue))
                .FirstOrDefault(error => error != null);
        }

        /// <summary>
        /// Adds a validator that returns an error message, or null if the value is valid.
        /// </summary>
        /// <param name="validate">the validator</param>
        /// <returns>the builder object</returns>
        public ColumnValidator<TData, TProperty> AddValidator(Func<TProperty, string> validate)
        {
            Validators.Add(validate);
            // Returning this lets validators be chained in order.
            return this;
        }

        /// <summary>
        /// Sets up a new validation for this column.
        /// </summary>
        /// <param name="isValid">true if the setting is valid</param>
        /// <param name="message">the prompt message</param>
        /// <returns>the builder object</returns>
        public ColumnValidator<TData, TProperty> AddValidator(Func<TProperty, bool> isValid, string message)
        {
            // A null message would read as a pass, because null means valid.
            return AddValidator(value => isValid(value) ? null : message);
        }
    }
}
