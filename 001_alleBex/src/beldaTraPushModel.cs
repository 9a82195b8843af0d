using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Base model for Revit elements that caches parameter values and tracks changes to them.
    /// </summary>
    internal class ParametricElement
    {
        /// <summary>
        /// Parameter IDs that have been modified.
        /// </summary>
        private readonly HashSet<ElementId> _modifiedParameters = new HashSet<ElementId>();

        /// <summary>
        /// Parameter cache: Maps parameter ID to parameter value and readonly flag.
        /// </summary>
        private readonly Dictionary<ElementId, ParameterValue> _parameters = new Dictionary<ElementId, ParameterValue>();

        public ParametricElement(Element element, bool isParametric)
        {
            Element = element;
            IsParametric = isParametric;
        }

        private HashSet<ElementId> ModifiedParameters => _modifiedParameters;

        private Dictionary<ElementId, ParameterValue> Parameters => _parameters;

        public Element Element { get; }

        public bool IsParametric { get; }

        /// <summary>
        /// Gets the cached value of a parameter, reading it from the element on first use.
        /// </summary>
        private ParameterValue GetCachedParameter(ElementId parameterId)
        {
            // A parameter the element lacks is cached as null, so later lookups return null
            // without searching again.
            return Parameters.GetOrAdd(parameterId, _ =>
            {
                var parameter = RevitExtensions2.FindParameterById(Element, parameterId);
                if (parameter == null)
                    return null;

                return new ParameterValue(parameter);
            });
        }

        /// <summary>
        /// Gets the cached value of the given parameter.
        /// </summary>
        public object GetValue(ElementId parameterId)
        {
            var cachedParameter = GetCachedParameter(parameterId);
            return cachedParameter?.Value;
        }
    
        /// <summary>
        /// Gets whether the given parameter is missing or read only.
        /// </summary>
        public bool IsParameterReadOnly(ElementId parameterId)
        {
            var cachedParameter = GetCachedParameter(parameterId);
            // A missing parameter counts as read only, which makes SetValue refuse it.
            return cachedParameter == null || cachedParameter.IsReadOnly;
        }

        /// <summary>
        /// Sets the parameter to a new value.
        /// </summary>
        public bool SetValue(ElementId parameterId, object value)
        {
            if (IsParameterReadOnly(parameterId))
                return false;

            // Revit stores colours as packed integers.
            if (value is System.Drawing.Color c)
                value = (c.R << 0x00) | (c.G << 0x08) | (c.B << 0x10);

            // Only reached when the parameter is cached and writable, so the entry exists. The
            // change lives only in the cache until CommitChanges writes it to the element.
            Parameters[parameterId].Value = value;
            ModifiedParameters.Add(parameterId);

            return true;
        }
    
        /// <summary>
        /// Writes the modified parameter values to the Revit element.
        /// </summary>
        public void CommitChanges()
        {
            foreach (var parameterId in ModifiedParameters)
            {
                // Looked up again on the live element rather than taken from the cache, because
                // the cache holds only values.
                var parameter = RevitExtensions2.FindParameterById(Element, parameterId);
                var value = Parameters[parameterId].Value;

                // A null value on a string parameter that already holds a value clears it as an
                // empty string. Any other null goes to the generic setter.
                if (value == null && parameter.HasValue && parameter.StorageType == StorageType.String)
                {
                    // Clearing a string parameter writes an empty string.
                    if (!parameter.Set(string.Empty))
                        Parameters.Remove(parameterId);
                }
                else if (!RevitExtensions2.SetValue(parameter, value, false))
                {
                    // A failed write drops the cached value, so the next read goes back to the
                    // element instead of keeping a value it never accepted.
                    Parameters.Remove(parameterId);
                }

                // Runs for every modified parameter, including ones whose write failed.
                OnValueCommitted(parameterId, value);
            }

            if (IsParametric)
            {
                // For parametric elements every unmodified entry is dropped too, so other values
                // are read fresh after the commit. The keys are copied to an array first because
                // removing them changes the dictionary.
                SequenceIterators.ForEach(Parameters.Keys.Except(ModifiedParameters).ToArray(), RemoveCachedParameter);
            }

            // Cleared only after the loop, because the loop enumerates this set and the eviction
            // step above needs it.
            ModifiedParameters.Clear();
        }

        /// <summary>
        /// Called after a parameter value has been written to the element.
        /// </summary>
        protected virtual void OnValueCommitted(ElementId parameterId, object value)
        {
        }

        /// <summary>
        /// Discards pending changes and drops their cached values.
        /// </summary>
        public void ClearModifications()
        {
            foreach (var parameterId in ModifiedParameters)
            {
                // Dropping the entry makes the next read load the element's current value, which
                // discards the pending edit.
                Parameters.Remove(parameterId);
            }

            ModifiedParameters.Clear();
        }

        /// <summary>
        /// Drops the cached value of a parameter.
        /// </summary>
        private void RemoveCachedParameter(ElementId parameterId)
        {
            Parameters.Remove(parameterId);
        }

        /// <summary>
        /// Cached parameter value and readonly flag.
        /// </summary>
        private sealed class ParameterValue
        {
            internal ParameterValue(Parameter parameter)
            {
                Value = RevitExtensions2.ToObject(parameter, false);

                // Yes/No parameters are stored as integers; expose them as booleans.
                if (parameter.HasValue &&
                    parameter.StorageType == StorageType.Integer &&
                    ItemEqualityComparer2.ItemsEqual(RevitExtensions2.GetDataType(parameter.Definition), ItemComparerType.YesNo))
                {
                    // A stored 1 becomes true and any other integer becomes false.
                    Value = (int)Value == 1;
                }

                IsReadOnly = parameter.IsReadOnly;
            }

            internal object Value { get; set; }

            internal bool IsReadOnly { get; }
        }
    }

    /// <summary>
    /// Parametric element whose related elements are produced lazily.
    /// </summary>
    internal sealed class LazyElementParameters : ParametricElement
    {
        private readonly Lazy<Element[]> _elements;

        /// <summary>
        /// Should we set values in all delegated elements?
        /// </summary>
        private bool _pushToOtherElements = true;

        public LazyElementParameters(Element element, Func<Element[]> producer, bool isParametric)
            : base(element, isParametric)
        {
            // The producer runs at most once, on first access to Elements.Value.
            _elements = new Lazy<Element[]>(producer);
        }

        public Lazy<Element[]> Elements => _elements;

        /// <summary>
        /// Should we set values in all delegated elements?
        /// </summary>
        public bool PushToOtherElements
        {
            get => _pushToOtherElements;
            set => _pushToOtherElements = value;
        }

        /// <summary>
        /// Whether the element shares this element's category.
        /// </summary>
        private bool IsDelegate(Element element)
        {
            // Compares by category id only. An element with no category, or this element having
            // none, is not handled here.
            return (element.Category.Id == Element.Category.Id);
        }
    }
}
