/*
 * Represents one node in a tree of selection-filter operations: And and Or nodes group child
 * operations, and Condition nodes compare a named parameter against a value. EvaluateElement walks
 * the tree recursively for one element. ToElementFilter turns the same tree into Revit
 * ElementFilters and caches them per document key. Both depend on GetElementValues to resolve the
 * comparison operand. For element-selection and user-input operands it prompts the user and keeps
 * the answer in RunTimeOperandValue, so later calls reuse it instead of prompting again.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;


namespace alleBex.Core.Revit.SelectionFilter
{
    [Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public partial class SelectionFilterOperation : TreeListNodeBase
    {

        #region Properties

        /// <summary>
        /// The owning filter supplies the category list and numeric tolerance, and it is the object
        /// whose phase is switched while the user is prompted.
        /// </summary>
        internal SelectionFilter Filter { get; set; }
        public SelectionFilterOperationType OperationType { get; set; }

        public SelectionFilterOperator Operator { get; set; } = SelectionFilterOperator.Equal;

        public SelectionFilterOperand InputType { get; set; } = SelectionFilterOperand.Parameter;

        /// <summary>
        /// An empty array rather than null, so EvaluateElement and CreateElementFilterInternal can
        /// enumerate without null checks.
        /// </summary>
        public SelectionFilterOperation[] Children { get; set; } = Array.Empty<SelectionFilterOperation>();


        /// <summary>
        /// Keyed by GetDocumentKey so each document gets its own built filter; once stored, a
        /// document's filter is returned without rebuilding.
        /// </summary>
        internal Dictionary<string, ElementFilter> CachedRevitFilters { get; } = new Dictionary<string, ElementFilter>();


        internal string AndOr => OperationType.ToString();

        [XmlElement(ElementName = "Parameter")]
        public string ParameterName { get; set; }

        [XmlIgnore]
        public string ParameterNameDisplay
        {
            // Getter returns a localized form of the stored name, but the setter stores the
            // incoming text unchanged.
            get { return ParameterName.ToLocalizedNames(true, ColorizerSettingsKey.ActiveDocument, null); }
            set { ParameterName = value; }
        }

        public string Value { get; set; }

        [XmlIgnore]
        public string ValueDisplay
        {
            get
            {
                // Value is localized only when the operand is a parameter, because Value then
                // holds a parameter name; typed or selected values are shown verbatim.
                return InputType != SelectionFilterOperand.Parameter
                    ? Value
                    : Value.ToLocalizedNames(true, ColorizerSettingsKey.ActiveDocument, null);
            }
            set { Value = value; }
        }

        /// <summary>
        /// Filled by GetElementValues for selection and user-input operands; while it is non-null,
        /// those branches skip prompting and return it.
        /// </summary>
        internal string[] RunTimeOperandValue { get; set; }

        /// <summary>
        /// Every And node counts as a root, not just the top of the tree.
        /// </summary>
        internal bool IsRoot => OperationType == SelectionFilterOperationType.And;

        internal bool IsGroup => new[]
        {
            SelectionFilterOperationType.And,
            SelectionFilterOperationType.Or
        }.Contains(OperationType);

        internal bool IsCondition => OperationType == SelectionFilterOperationType.Condition;

        internal override bool CanBeRoot => IsRoot;

        internal override bool CanHaveChildren => IsGroup;

        internal override bool CanBeEdited => IsCondition;

        /// <summary>
        /// Set to true whenever BuildRuleFilter creates a string rule.
        /// </summary>
        private bool UseValueStringForEvaluation { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Root (And) nodes refuse every drop; any other node accepts only And or Or nodes. For
        /// example, an Or node accepts a group but refuses a Condition.
        /// </summary>
        internal override bool CanAcceptChild(TreeListNodeBase target)
        {
            if (!IsRoot)
            {
                if (target is not SelectionFilterOperation selectionFilterOperation)
                {
                    return false;
                }

                return selectionFilterOperation.IsGroup;

            }

            return false;
        }

        /// <summary>
        /// And needs every child Eligible and Or needs at least one; All and Any stop at the first
        /// deciding child. A group with no children is Eligible, and an unrecognised type is
        /// NotEligible.
        /// </summary>
        internal OptionKind2 EvaluateElement(Element element)
        {
            switch (OperationType)
            {
                case SelectionFilterOperationType.And:
                    if (!Children.None() && !Children.All(x =>
                            x.EvaluateElement(element) == OptionKind2.Eligible))
                    {
                        return OptionKind2.NotEligible;
                    }

                    return OptionKind2.Eligible;
                case SelectionFilterOperationType.Or:
                    if (!Children.None() && !Children.Any(x =>
                            x.EvaluateElement(element) == OptionKind2.Eligible))
                    {
                        return OptionKind2.NotEligible;
                    }

                    return OptionKind2.Eligible;
                case SelectionFilterOperationType.Condition:
                    return EvaluateCondition(element);
            }

            return OptionKind2.NotEligible;
        }

        /// <summary>
        /// Returns the operand values to compare against. When the operator needs no value, or the
        /// input type is unhandled, it returns Value as a single-item array, with "" for null.
        /// </summary>
        internal string[] GetElementValues(Element element)
        {
            var value = Value ?? "";
            if (OperationStateEvaluator.RequiresValue(Operator))
            {
                switch (InputType)
                {
                    // Here Value names a second parameter on the same element, and that
                    // parameter's value becomes the operand.
                    case SelectionFilterOperand.Parameter:
                        if (element == null)
                        {
                            throw new NullReferenceException($@"{
                                nameof(element)}: Input type for Element is null for parameter: {
                                    SelectionFilterOperand.Parameter}");
                        }

                        var paramToCheck = value;
                        var parameterValue = element.GetParameterValue(paramToCheck, ParameterScope.InstanceOrType, false);
                        // This overwrites the local value, which TryGetParameters captures, so its
                        // enumeration check below sees the operand's value rather than the
                        // parameter name.
                        value = parameterValue?.ToString();

                        // Compatible parameters use the operand parameter's display string.
                        // Otherwise, when the operand parameter exists, the compared parameter
                        // must also exist because it is looked up first. A numeric operand text is
                        // then re-parsed with that parameter's unit category.
                        if (TryGetParameters(element, out var parameter, paramToCheck, out var operandParameter) &&
                            operandParameter != null)
                        {
                            value = operandParameter.AsValueString();
                        }
                        else if (operandParameter != null)
                        {
                            if (parameter.StorageType.IsAnyOf(StorageType.Double, StorageType.Integer))
                            {
                                if (TryParseValue((parameter.StorageType, parameter.GetUnitCategory()), value,
                                        out var number, true))
                                {
                                    value = number.ToString();
                                }
                            }
                        }

                        return new[] {value};
                    case SelectionFilterOperand.ElementSelection:
                    case SelectionFilterOperand.MultiElementSelection:
                        // The phase is set to selection for the duration of picking and reset to
                        // Normal afterwards.
                        SelectionFilter.SetSelectionFilter(Filter, Phase2.ElementSelectionResultValue);

                        // Picking repeats only while no value is stored. Any completed pick
                        // assigns an array and ends the loop, and a cancelled pick breaks out,
                        // leaving null for the caller.
                        while (RunTimeOperandValue == null)
                        {
                            ColorizerSettingsKey.ActiveUIDocument.Selection.ClearSelection();
                            ColorizerSettingsKey.ProcessOnDispatcher();

                            // Only elements in the owning filter's categories can be picked.
                            var categories = new HashSet<BuiltInCategory>(Filter.GetBuiltInCategories());
                            var predicates = new Predicate<Element>[]
                            {
                                e => categories.Contains(e.GetBuiltInCategory())
                            };

                            if (!ElementPicker.TryPickElements(new ElementSelectionFilter(predicates),
                                    ColorizerSettingsKey.ActiveUIDocument,
                                    InputType == SelectionFilterOperand.MultiElementSelection,
                                    value, out var selected, null, true, false))
                            {
                                break;
                            }

                            RunTimeOperandValue = selected.Select(item =>
                            {
                                // A display string from a compatible or string parameter is
                                // preferred. An element lacking the parameter yields null, which
                                // triggers the error dialog below.
                                var useValueString = TryGetParameters(item, out var selectedParameter, null, out _)
                                                     || selectedParameter?.StorageType == StorageType.String;
                                if (selectedParameter == null)
                                {
                                    return null;
                                }

                                return selectedParameter.AsDisplayString(useValueString);
                            }).ToArray();

                            if (RunTimeOperandValue.Any(x => x == null))
                            {
                                Dialogs.ShowError(string.Format(Properties.Resources.ParameterNotFoundOnElement, ParameterName), null);
                            }
                        }

                        SelectionFilter.SetSelectionFilter(Filter, Phase2.Normal);
                        return RunTimeOperandValue;
                    case SelectionFilterOperand.UserInput:
                        // The typed text is prompted only once and then reused on every later
                        // call.
                        if (RunTimeOperandValue == null)
                        {
                            SelectionFilter.SetSelectionFilter(Filter, Phase2.UserInputTypingResultValue);
                            var inputArgs = new XtraInputBoxArgs(ColorizerSettingsKey.MainWindow, value,
                                Properties.Resources.UserInputRequest, "");
                            inputArgs.Showing += (sender, args) =>
                                ControlExtensions.InitializeForm(args.Form, new DefaultStreamFactory(), false);

                            RunTimeOperandValue = new[] {(string) XtraInputBox.Show(inputArgs)};
                            SelectionFilter.SetSelectionFilter(Filter, Phase2.Normal);
                        }

                        return RunTimeOperandValue;
                }
            }

            return new[] {value};

            // Succeeds only when ParameterName exists on source, and otherName is empty or also
            // exists. The compared parameter must then be an enumeration matched by text, or
            // unitless with the same data type as the other parameter.
            bool TryGetParameters(Element source, out Parameter foundParameter, string otherName,
                out Parameter otherParameter)
            {
                otherParameter = null;
                if (source.TryGetParameter(ParameterName, out foundParameter, ParameterScope.InstanceOrType))
                {
                    if (otherName.IsNullOrEmpty() ||
                        source.TryGetParameter(otherName, out otherParameter, ParameterScope.InstanceOrType))
                    {
                        if (IsNonNumericBuiltInValue(foundParameter, new[] {value}) ||
                            (foundParameter.GetUnitCategory().IsUnitless &&
                             (otherParameter == null ||
                              foundParameter.GetDataType() == otherParameter.GetDataType())))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// True only for an integer-stored built-in enumeration parameter when none of the options
        /// parse as an integer. For example, {"Yes"} gives true, while {"1"} or a non-enumeration
        /// parameter gives false.
        /// </summary>
        private static bool IsNonNumericBuiltInValue(Parameter param, IEnumerable<string> options)
        {
            if (param != null && param.StorageType == StorageType.Integer)
            {
                if (param.TryGetBuiltInParameter(out _))
                {
                    if (param.GetDataType() == ItemComparerType.Enumeration)
                    {
                        return options.None(x => int.TryParse(x, out _));
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Children are cloned recursively, so the copy's subtree does not share nodes with this
        /// one.
        /// </summary>
        internal SelectionFilterOperation Clone()
        {
            var newFilter = this.CreateCopy();

            newFilter.Children = Children.Select(x => x.Clone()).ToArray();
            return newFilter;
        }

        /// <summary>
        /// Builds the filter on first request per document and then serves it from
        /// CachedRevitFilters.
        /// </summary>
        internal ElementFilter ToElementFilter(Document document)
        {
            return CachedRevitFilters.GetOrAdd(document.GetDocumentKey(),
                _ => CreateElementFilterInternal(document));
        }

        private ElementFilter CreateElementFilterInternal(Document document)
        {
            // A group becomes a Revit filter only if it has children and every child produced one;
            // otherwise the whole group yields null.
            if (IsGroup)
            {
                var collected= Children
                    .Select(x => x.ToElementFilter(document)).ToList();
                //Final filter in case one or more fails
                if (collected.None() || collected.Any(x => x == null))
                {
                    return null;
                }

                return OperationType == SelectionFilterOperationType.And
                    ? (ElementFilter) new LogicalAndFilter(collected)
                    : new LogicalOrFilter(collected);

            }
            // Parameter-to-parameter comparisons and blank checks produce no Revit filter here.
            if (InputType == SelectionFilterOperand.Parameter ||
                Operator.IsAnyOf(SelectionFilterOperator.IsNotBlank, SelectionFilterOperator.IsBlank))
            {
                return null;
            }

            var categories = Filter.GetBuiltInCategories().ToArray();
            // The parameter is matched by name across the filter's categories; zero matches or an
            // ambiguous name gives no filter.
            var paramId = document.CollectParameterIds(categories, ParameterScope.InstanceOrType, true, null)
                .Where(id => document.GetParameterName(id) == ParameterName).ToArray();

            if (paramId.Length != 1)
            {
                return null;
            }

            var parameterId = paramId.First();
            // An id of -1 is Revit's invalid element id.
            if (parameterId.ToInt() == -1)
            {
                return null;
            }

            // A null element is acceptable because Parameter input returned earlier. This call may
            // still prompt for a selection or typed value, and a cancelled selection returns null.
            var values = GetElementValues(null);
            if (values == null)
            {
                return null;
            }

            // These stay at None and a default unit category when a built-in parameter cannot be
            // found. The string rule below then refuses to build.
            var storageType = StorageType.None;
            var unitCategory = new UnitCategory();

            // Non-built-in parameters are described by their ParameterElement definition; built-in
            // ones are read from a sample parameter found in the categories.
            if (!parameterId.TryGetBuiltInParameter(out _))
            {
                var definition = ((ParameterElement) document.GetElement(parameterId)).GetDefinition();
                storageType = definition.GetStorageType();
                unitCategory = definition.GetUnitCategory();
            }
            else
            {
                var param = document.FindParameter(parameterId, categories);
                if (param != null)
                {
                    storageType = param.StorageType;
                    if (param.GetDataType() == ItemComparerType.YesNo)
                    {
                        // Yes/No parameters have their operand text converted through ToYesNoValue
                        // before rules are built.
                        values = values.Select(OperationStateEvaluator.ToYesNoValue).ToArray();
                    }

                    unitCategory = param.GetUnitCategory();
                }
            }

            // One rule filter per operand value, OR-ed together. Multi-selection values {"A","B"}
            // with Equal match elements equal to either, and one failed rule discards the whole
            // filter.
            var filters = values.Select(BuildRuleFilter).ToList();
            if (filters.Any(x => x == null))
            {
                return null;
            }

            return new LogicalOrFilter(filters);

            ElementFilter BuildRuleFilter(string expressionResult)
            {
                // Create rule filter
                FilterRule filterRule = null;
                var inverted = false;
                double result;
                // Text that parses as a number for the storage type and unit category takes the
                // numeric path. Operators like Contains have no numeric evaluator there, so they
                // yield no rule instead of falling back to strings.
                if (TryParseValue((storageType, unitCategory), expressionResult, out result, true))
                {
                    FilterNumericRuleEvaluator frEval = null;
                    switch (Operator)
                    {
                        case SelectionFilterOperator.Equal:
                        case SelectionFilterOperator.NotEqual:
                            frEval = new FilterNumericEquals();
                            // Not-variants reuse the positive evaluator and rely on the inverted
                            // flag of ElementParameterFilter.
                            inverted = Operator == SelectionFilterOperator.NotEqual;
                            break;
                        case SelectionFilterOperator.GreaterThan:
                            frEval = new FilterNumericGreater();
                            break;
                        case SelectionFilterOperator.GreaterThanEqual:
                            frEval = new FilterNumericGreaterOrEqual();
                            break;
                        case SelectionFilterOperator.LessThan:
                            frEval = new FilterNumericLess();
                            break;
                        case SelectionFilterOperator.LessThanEqual:
                            frEval = new FilterNumericLessOrEqual();
                            break;
                    }

                    if (frEval != null)
                    {
                        var frValue = new ParameterValueProvider(parameterId);
                        // Non-integer storage compares doubles within Filter.Tolerance; integer
                        // storage truncates, so 2.7 becomes a rule for 2.
                        if (storageType != StorageType.Integer)
                        {
                            filterRule = new FilterDoubleRule(frValue, frEval, result, Filter.Tolerance);
                        }
                        else
                        {
                            filterRule = new FilterIntegerRule(frValue, frEval, (int) result);
                        }
                    }
                }
                else
                {
                    FilterStringRuleEvaluator fsrEval = null;
                    switch (Operator)
                    {
                        case SelectionFilterOperator.Equal:
                        case SelectionFilterOperator.NotEqual:
                            fsrEval = new FilterStringEquals();
                            inverted = Operator == SelectionFilterOperator.NotEqual;
                            break;
                        case SelectionFilterOperator.Contains:
                        case SelectionFilterOperator.NotContains:
                            fsrEval = new FilterStringContains();
                            inverted = Operator == SelectionFilterOperator.NotContains;
                            break;
                        case SelectionFilterOperator.StartsWith:
                        case SelectionFilterOperator.NotStartsWith:
                            fsrEval = new FilterStringBeginsWith();
                            inverted = Operator == SelectionFilterOperator.NotStartsWith;
                            break;
                        case SelectionFilterOperator.EndsWith:
                        case SelectionFilterOperator.NotEndsWith:
                            fsrEval = new FilterStringEndsWith();
                            inverted = Operator == SelectionFilterOperator.NotEndsWith;
                            break;
                        case SelectionFilterOperator.GreaterThan:
                            fsrEval = new FilterStringGreater();
                            break;
                        case SelectionFilterOperator.GreaterThanEqual:
                            fsrEval = new FilterStringGreaterOrEqual();
                            break;
                        case SelectionFilterOperator.LessThan:
                            fsrEval = new FilterStringLess();
                            break;
                        case SelectionFilterOperator.LessThanEqual:
                            fsrEval = new FilterStringLessOrEqual();
                            break;
                    }

                    // The false argument makes the string rule case-insensitive.
                    if (fsrEval != null && expressionResult != null && storageType != StorageType.None)
                    {
                        filterRule = new FilterStringRule(new ParameterValueProvider(parameterId), fsrEval,
                            expressionResult, false);

                        UseValueStringForEvaluation = true;
                    }
                }

                if (filterRule == null)
                {
                    return null;
                }

                // The inverted flag turns Equal, Contains, StartsWith and EndsWith rules into
                // their Not counterparts.
                return new ElementParameterFilter(filterRule, inverted);
            }
        }

        #endregion
    }
}
