// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Passes elements whose parameters meet all the rules.</summary>
    public class ElementParameterFilter : ElementSlowFilter
    {
        private readonly List<FilterRule> rules;

        public ElementParameterFilter(FilterRule rule)
            : this(rule, false)
        {
        }

        public ElementParameterFilter(FilterRule rule, bool inverted)
            : base(inverted)
        {
            rules = new List<FilterRule> { rule };
        }

        public ElementParameterFilter(IList<FilterRule> rules)
            : this(rules, false)
        {
        }

        public ElementParameterFilter(IList<FilterRule> rules, bool inverted)
            : base(inverted)
        {
            this.rules = rules.ToList();
        }

        public IList<FilterRule> GetRules() => rules.ToList();

        protected override bool Passes(Element element) => rules.All(r => r.ElementPasses(element));
    }

    /// <summary>
    /// This stub tests only box corners, the box centre and the location, so it can miss or wrongly
    /// find an overlap. Revit tests the element's actual geometry against the solid.
    /// </summary>
    public class ElementIntersectsSolidFilter : ElementSlowFilter
    {
        private readonly Solid solid;

        public ElementIntersectsSolidFilter(Solid solid)
            : this(solid, false)
        {
        }

        public ElementIntersectsSolidFilter(Solid solid, bool inverted)
            : base(inverted)
        {
            this.solid = solid;
        }

        /// <summary>An element meets the solid when a corner of its box, or its location, lies inside it.</summary>
        protected override bool Passes(Element element)
        {
            var points = new List<XYZ>();
            BoundingBoxXYZ box = element.get_BoundingBox(null);
            if (box != null)
            {
                foreach (double x in new[] { box.Min.X, box.Max.X })
                {
                    foreach (double y in new[] { box.Min.Y, box.Max.Y })
                    {
                        foreach (double z in new[] { box.Min.Z, box.Max.Z })
                        {
                            points.Add(box.Transform.OfPoint(new XYZ(x, y, z)));
                        }
                    }
                }

                points.Add(box.Transform.OfPoint(box.Min.Add(box.Max).Multiply(0.5)));
            }

            if (element.Location is LocationPoint point)
            {
                points.Add(point.Point);
            }
            else if (element.Location is LocationCurve curve)
            {
                if (solid.IntersectWithCurve(curve.Curve, new SolidCurveIntersectionOptions()).SegmentCount > 0)
                {
                    return true;
                }
            }

            return points.Any(solid.Contains);
        }
    }

    /// <summary>
    /// This stub compares bounding boxes only. Revit tests the elements' actual solid geometry, so
    /// close boxes can pass here and fail in Revit.
    /// </summary>
    public class ElementIntersectsElementFilter : ElementSlowFilter
    {
        private readonly Element other;

        public ElementIntersectsElementFilter(Element element)
            : this(element, false)
        {
        }

        public ElementIntersectsElementFilter(Element element, bool inverted)
            : base(inverted)
        {
            other = element;
        }

        /// <summary>Two elements meet when their boxes overlap; an element does not meet itself.</summary>
        protected override bool Passes(Element element)
        {
            if (element.Id == other.Id)
            {
                return false;
            }

            BoundingBoxXYZ a = element.get_BoundingBox(null);
            BoundingBoxXYZ b = other.get_BoundingBox(null);
            return a != null && b != null && new Outline(a.Min, a.Max).Intersects(new Outline(b.Min, b.Max), 0.0);
        }
    }

    /// <summary>Reads the parameter with the given id from an element.</summary>
    public class ParameterValueProvider
    {
        public ParameterValueProvider(ElementId parameter)
        {
            Parameter = parameter;
        }

        public ElementId Parameter { get; set; }

        internal Parameter Find(Element element) => element.Parameters.Cast<Parameter>().FirstOrDefault(p => p.Id == Parameter);
    }

    public abstract class FilterRule
    {
        public abstract bool ElementPasses(Element element);
    }

    public abstract class FilterValueRule : FilterRule
    {
        protected FilterValueRule(ParameterValueProvider valueProvider)
        {
            ValueProvider = valueProvider;
        }

        internal ParameterValueProvider ValueProvider { get; }
    }

    public class FilterStringRule : FilterValueRule
    {
        public FilterStringRule(ParameterValueProvider valueProvider, FilterStringRuleEvaluator evaluator, string ruleString)
            : this(valueProvider, evaluator, ruleString, true)
        {
        }

        public FilterStringRule(ParameterValueProvider valueProvider, FilterStringRuleEvaluator evaluator, string ruleString, bool caseSensitive)
            : base(valueProvider)
        {
            Evaluator = evaluator;
            RuleString = ruleString;
            CaseSensitive = caseSensitive;
        }

        public FilterStringRuleEvaluator Evaluator { get; }

        public string RuleString { get; }

        public bool CaseSensitive { get; }

        public override bool ElementPasses(Element element)
        {
            Parameter parameter = ValueProvider.Find(element);
            if (parameter == null)
            {
                return false;
            }

            string value = parameter.StorageType == StorageType.String ? parameter.AsString() : parameter.AsValueString();
            return Evaluator.Evaluate(value ?? string.Empty, RuleString ?? string.Empty, CaseSensitive);
        }
    }

    public class FilterDoubleRule : FilterValueRule
    {
        public FilterDoubleRule(ParameterValueProvider valueProvider, FilterNumericRuleEvaluator evaluator, double ruleValue, double epsilon)
            : base(valueProvider)
        {
            Evaluator = evaluator;
            RuleValue = ruleValue;
            Epsilon = epsilon;
        }

        public FilterNumericRuleEvaluator Evaluator { get; }

        public double RuleValue { get; }

        public double Epsilon { get; }

        public override bool ElementPasses(Element element)
        {
            Parameter parameter = ValueProvider.Find(element);
            return parameter != null && parameter.StorageType == StorageType.Double && parameter.HasValue && Evaluator.Evaluate(parameter.AsDouble(), RuleValue, Epsilon);
        }
    }

    public class FilterIntegerRule : FilterValueRule
    {
        public FilterIntegerRule(ParameterValueProvider valueProvider, FilterNumericRuleEvaluator evaluator, int ruleValue)
            : base(valueProvider)
        {
            Evaluator = evaluator;
            RuleValue = ruleValue;
        }

        public FilterNumericRuleEvaluator Evaluator { get; }

        public int RuleValue { get; }

        public override bool ElementPasses(Element element)
        {
            Parameter parameter = ValueProvider.Find(element);
            return parameter != null && parameter.StorageType == StorageType.Integer && parameter.HasValue && Evaluator.Evaluate(parameter.AsInteger(), RuleValue, 0.0);
        }
    }

    public class FilterElementIdRule : FilterValueRule
    {
        public FilterElementIdRule(ParameterValueProvider valueProvider, FilterNumericRuleEvaluator evaluator, ElementId ruleValue)
            : base(valueProvider)
        {
            Evaluator = evaluator;
            RuleValue = ruleValue;
        }

        public FilterNumericRuleEvaluator Evaluator { get; }

        public ElementId RuleValue { get; }

        public override bool ElementPasses(Element element)
        {
            Parameter parameter = ValueProvider.Find(element);
            return parameter != null && parameter.StorageType == StorageType.ElementId && parameter.HasValue && Evaluator.Evaluate(parameter.AsElementId().Value, RuleValue.Value, 0.0);
        }
    }

    public class FilterInverseRule : FilterRule
    {
        public FilterInverseRule(FilterRule innerRule)
        {
            InnerRule = innerRule;
        }

        public FilterRule InnerRule { get; }

        public override bool ElementPasses(Element element) => !InnerRule.ElementPasses(element);
    }

    /// <summary>Passes the elements that have a parameter of the given name.</summary>
    public class SharedParameterApplicableRule : FilterRule
    {
        public SharedParameterApplicableRule(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; }

        /// <summary>
        /// Nothing here checks that the parameter found is shared, though Revit's rule applies to
        /// shared parameters.
        /// </summary>
        public override bool ElementPasses(Element element) => element.LookupParameter(ParameterName) != null;
    }

    public class HasValueFilterRule : FilterRule
    {
        private readonly ParameterValueProvider provider;

        public HasValueFilterRule(ElementId parameter)
        {
            provider = new ParameterValueProvider(parameter);
        }

        public override bool ElementPasses(Element element) => provider.Find(element)?.HasValue == true;
    }

    public class HasNoValueFilterRule : FilterRule
    {
        private readonly ParameterValueProvider provider;

        public HasNoValueFilterRule(ElementId parameter)
        {
            provider = new ParameterValueProvider(parameter);
        }

        public override bool ElementPasses(Element element)
        {
            Parameter parameter = provider.Find(element);
            return parameter != null && !parameter.HasValue;
        }
    }

    public abstract class FilterStringRuleEvaluator
    {
        internal abstract bool Evaluate(string value, string ruleValue, bool caseSensitive);

        internal static int Compare(string value, string ruleValue, bool caseSensitive) =>
            string.Compare(value, ruleValue, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
    }

    public class FilterStringEquals : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue, bool caseSensitive) => Compare(value, ruleValue, caseSensitive) == 0;
    }

    public class FilterStringContains : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue, bool caseSensitive) =>
            value.IndexOf(ruleValue, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) >= 0;
    }

    public class FilterStringBeginsWith : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue, bool caseSensitive) =>
            value.StartsWith(ruleValue, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
    }

    public class FilterStringEndsWith : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue, bool caseSensitive) =>
            value.EndsWith(ruleValue, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
    }

    public class FilterStringGreater : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue, bool caseSensitive) => Compare(value, ruleValue, caseSensitive) > 0;
    }

    public class FilterStringGreaterOrEqual : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue, bool caseSensitive) => Compare(value, ruleValue, caseSensitive) >= 0;
    }

    public class FilterStringLess : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue, bool caseSensitive) => Compare(value, ruleValue, caseSensitive) < 0;
    }

    public class FilterStringLessOrEqual : FilterStringRuleEvaluator
    {
        internal override bool Evaluate(string value, string ruleValue, bool caseSensitive) => Compare(value, ruleValue, caseSensitive) <= 0;
    }

    public abstract class FilterNumericRuleEvaluator
    {
        internal abstract bool Evaluate(double value, double ruleValue, double epsilon);
    }

    public class FilterNumericEquals : FilterNumericRuleEvaluator
    {
        internal override bool Evaluate(double value, double ruleValue, double epsilon) => Math.Abs(value - ruleValue) <= epsilon;
    }

    public class FilterNumericGreater : FilterNumericRuleEvaluator
    {
        internal override bool Evaluate(double value, double ruleValue, double epsilon) => value > ruleValue + epsilon;
    }

    public class FilterNumericGreaterOrEqual : FilterNumericRuleEvaluator
    {
        internal override bool Evaluate(double value, double ruleValue, double epsilon) => value >= ruleValue - epsilon;
    }

    public class FilterNumericLess : FilterNumericRuleEvaluator
    {
        internal override bool Evaluate(double value, double ruleValue, double epsilon) => value < ruleValue - epsilon;
    }

    public class FilterNumericLessOrEqual : FilterNumericRuleEvaluator
    {
        internal override bool Evaluate(double value, double ruleValue, double epsilon) => value <= ruleValue + epsilon;
    }

    /// <summary>
    /// This stub has only the string overloads of the not-equals, greater and less rules. Revit
    /// also has integer, double and ElementId overloads of these rules.
    /// </summary>
    public static class ParameterFilterRuleFactory
    {
        public static FilterRule CreateEqualsRule(ElementId parameter, string value, bool caseSensitive) => StringRule(parameter, new FilterStringEquals(), value, caseSensitive);

        public static FilterRule CreateEqualsRule(ElementId parameter, int value) => new FilterIntegerRule(new ParameterValueProvider(parameter), new FilterNumericEquals(), value);

        public static FilterRule CreateEqualsRule(ElementId parameter, double value, double epsilon) => new FilterDoubleRule(new ParameterValueProvider(parameter), new FilterNumericEquals(), value, epsilon);

        public static FilterRule CreateEqualsRule(ElementId parameter, ElementId value) => new FilterElementIdRule(new ParameterValueProvider(parameter), new FilterNumericEquals(), value);

        public static FilterRule CreateNotEqualsRule(ElementId parameter, string value, bool caseSensitive) => new FilterInverseRule(CreateEqualsRule(parameter, value, caseSensitive));

        public static FilterRule CreateContainsRule(ElementId parameter, string value, bool caseSensitive) => StringRule(parameter, new FilterStringContains(), value, caseSensitive);

        public static FilterRule CreateNotContainsRule(ElementId parameter, string value, bool caseSensitive) => new FilterInverseRule(CreateContainsRule(parameter, value, caseSensitive));

        public static FilterRule CreateBeginsWithRule(ElementId parameter, string value, bool caseSensitive) => StringRule(parameter, new FilterStringBeginsWith(), value, caseSensitive);

        public static FilterRule CreateNotBeginsWithRule(ElementId parameter, string value, bool caseSensitive) => new FilterInverseRule(CreateBeginsWithRule(parameter, value, caseSensitive));

        public static FilterRule CreateEndsWithRule(ElementId parameter, string value, bool caseSensitive) => StringRule(parameter, new FilterStringEndsWith(), value, caseSensitive);

        public static FilterRule CreateNotEndsWithRule(ElementId parameter, string value, bool caseSensitive) => new FilterInverseRule(CreateEndsWithRule(parameter, value, caseSensitive));

        public static FilterRule CreateGreaterRule(ElementId parameter, string value, bool caseSensitive) => StringRule(parameter, new FilterStringGreater(), value, caseSensitive);

        public static FilterRule CreateGreaterOrEqualRule(ElementId parameter, string value, bool caseSensitive) => StringRule(parameter, new FilterStringGreaterOrEqual(), value, caseSensitive);

        public static FilterRule CreateLessRule(ElementId parameter, string value, bool caseSensitive) => StringRule(parameter, new FilterStringLess(), value, caseSensitive);

        public static FilterRule CreateLessOrEqualRule(ElementId parameter, string value, bool caseSensitive) => StringRule(parameter, new FilterStringLessOrEqual(), value, caseSensitive);

        public static FilterRule CreateHasValueParameterRule(ElementId parameter) => new HasValueFilterRule(parameter);

        public static FilterRule CreateHasNoValueParameterRule(ElementId parameter) => new HasNoValueFilterRule(parameter);

        private static FilterRule StringRule(ElementId parameter, FilterStringRuleEvaluator evaluator, string value, bool caseSensitive) =>
            new FilterStringRule(new ParameterValueProvider(parameter), evaluator, value, caseSensitive);
    }
}
