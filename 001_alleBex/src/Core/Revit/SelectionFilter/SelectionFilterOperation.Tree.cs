using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex.Core.Revit.SelectionFilter
{
    public partial class SelectionFilterOperation
    {
        /// <summary>
        /// The designer's rule list that shows this group, so that it can add and remove its sub
        /// groups there; null outside the designer.
        /// </summary>
        [XmlIgnore]
        internal TreeListCollection<SelectionFilterOperation> Owner { get; set; }

        /// <summary>
        /// The operation followed by every operation below it, parents before their children.
        /// </summary>
        internal IEnumerable<SelectionFilterOperation> GetAllOperations()
        {
            yield return this;
            foreach (var child in Children ?? Array.Empty<SelectionFilterOperation>())
            {
                foreach (var operation in child.GetAllOperations())
                {
                    yield return operation;
                }
            }
        }

        /// <summary>
        /// True when an operation of the same parent stands before this one in the list.
        /// </summary>
        internal bool CanMoveUp => GetSiblings().TakeWhile(sibling => sibling != this).Any();

        /// <summary>
        /// True when an operation of the same parent stands after this one in the list.
        /// </summary>
        internal bool CanMoveDown => GetSiblings().SkipWhile(sibling => sibling != this).Skip(1).Any();

        /// <summary>
        /// Adds an empty And group below this group.
        /// </summary>
        internal void AddGroup()
        {
            if (Owner == null || !IsGroup)
            {
                return;
            }

            Owner.AddItem(new SelectionFilterOperation
            {
                OperationType = SelectionFilterOperationType.And,
                ParentId = Id,
                Owner = Owner
            });
        }

        /// <summary>
        /// Removes this group and hands its operations to its parent. The root stays.
        /// </summary>
        internal void RemoveGroup()
        {
            if (Owner == null || !IsGroup || ParentId == 0)
            {
                return;
            }

            foreach (var child in Owner.GetChildItems(this))
            {
                child.ParentId = ParentId;
            }

            Owner.RemoveItem(this);
        }

        private IEnumerable<SelectionFilterOperation> GetSiblings()
        {
            if (Owner == null || ParentId == 0)
            {
                return Enumerable.Empty<SelectionFilterOperation>();
            }

            return Owner.Where(operation => operation.ParentId == ParentId);
        }

        /// <summary>
        /// Compares the element's parameter with the operand values; the condition holds when one
        /// of the values matches. A parameter the element lacks counts as blank.
        /// </summary>
        private OptionKind2 EvaluateCondition(Element element)
        {
            if (element == null || string.IsNullOrEmpty(ParameterName))
            {
                return OptionKind2.NotEligible;
            }

            element.TryGetParameter(ParameterName, out var parameter, ParameterScope.InstanceOrType);
            string text = parameter == null || !parameter.HasValue ? null : parameter.AsDisplayString(!UseValueStringForEvaluation || parameter.StorageType == StorageType.ElementId);

            switch (Operator)
            {
                case SelectionFilterOperator.IsBlank:
                    return string.IsNullOrEmpty(text) ? OptionKind2.Eligible : OptionKind2.NotEligible;
                case SelectionFilterOperator.IsNotBlank:
                    return string.IsNullOrEmpty(text) ? OptionKind2.NotEligible : OptionKind2.Eligible;
                case SelectionFilterOperator.Unknown:
                    return OptionKind2.NotEligible;
            }

            string[] values = GetElementValues(element);
            if (values == null || parameter == null)
            {
                return OptionKind2.NotEligible;
            }

            return values.Any(value => Matches(parameter, text, value)) ? OptionKind2.Eligible : OptionKind2.NotEligible;
        }

        private bool Matches(Parameter parameter, string text, string value)
        {
            value = value ?? string.Empty;
            text = text ?? string.Empty;

            bool inverted = Operator == SelectionFilterOperator.NotEqual || Operator == SelectionFilterOperator.NotContains
                || Operator == SelectionFilterOperator.NotStartsWith || Operator == SelectionFilterOperator.NotEndsWith;

            // Numbers are compared as numbers within the filter's tolerance.
            if ((parameter.StorageType == StorageType.Double || parameter.StorageType == StorageType.Integer)
                && TryParseValue((parameter.StorageType, parameter.GetUnitCategory()), value, out double operand, true))
            {
                double actual = parameter.StorageType == StorageType.Double ? parameter.AsDouble() : parameter.AsInteger();
                double tolerance = Filter?.Tolerance ?? 0;
                switch (Operator)
                {
                    case SelectionFilterOperator.Equal:
                    case SelectionFilterOperator.NotEqual:
                        return (Math.Abs(actual - operand) <= tolerance) != inverted;
                    case SelectionFilterOperator.GreaterThan:
                        return actual > operand + tolerance;
                    case SelectionFilterOperator.GreaterThanEqual:
                        return actual >= operand - tolerance;
                    case SelectionFilterOperator.LessThan:
                        return actual < operand - tolerance;
                    case SelectionFilterOperator.LessThanEqual:
                        return actual <= operand + tolerance;
                }
            }

            StringComparison comparison = Filter != null && Filter.CaseSensitiveConditions
                ? StringComparison.CurrentCulture
                : StringComparison.CurrentCultureIgnoreCase;
            switch (Operator)
            {
                case SelectionFilterOperator.Equal:
                case SelectionFilterOperator.NotEqual:
                    return string.Equals(text, value, comparison) != inverted;
                case SelectionFilterOperator.Contains:
                case SelectionFilterOperator.NotContains:
                    return (text.IndexOf(value, comparison) >= 0) != inverted;
                case SelectionFilterOperator.StartsWith:
                case SelectionFilterOperator.NotStartsWith:
                    return text.StartsWith(value, comparison) != inverted;
                case SelectionFilterOperator.EndsWith:
                case SelectionFilterOperator.NotEndsWith:
                    return text.EndsWith(value, comparison) != inverted;
                case SelectionFilterOperator.GreaterThan:
                    return string.Compare(text, value, comparison) > 0;
                case SelectionFilterOperator.GreaterThanEqual:
                    return string.Compare(text, value, comparison) >= 0;
                case SelectionFilterOperator.LessThan:
                    return string.Compare(text, value, comparison) < 0;
                case SelectionFilterOperator.LessThanEqual:
                    return string.Compare(text, value, comparison) <= 0;
            }

            return false;
        }

        /// <summary>
        /// Reads a number of the given storage: whole numbers for integers; for doubles a plain
        /// number when the unit is unitless, else a value in the active document's units (when
        /// asked) or in internal units.
        /// </summary>
        private static bool TryParseValue((StorageType storageType, UnitCategory unitCategory) type, string value, out double number, bool useDocumentUnits)
        {
            number = 0;
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            switch (type.storageType)
            {
                case StorageType.Integer:
                    if (int.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out int whole))
                    {
                        number = whole;
                        return true;
                    }

                    return false;
                case StorageType.Double:
                    if (type.unitCategory.RevitUnit == null || type.unitCategory.IsUnitless || !useDocumentUnits || ColorizerSettingsKey.ActiveDocument == null)
                    {
                        return double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out number)
                            || double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                    }

                    return RevitExtensions2.TryParseLength(value, ColorizerSettingsKey.ActiveDocument, type.unitCategory, out number);
                default:
                    return false;
            }
        }
    }
}
