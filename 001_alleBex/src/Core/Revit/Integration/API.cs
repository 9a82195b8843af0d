/*
 * Reads the data profile's fields from each linked element and returns a table of rows keyed by
 * element name. For every element it builds an ElementRecord of per-field value arrays and uses it
 * to decide how many rows the element yields. It then walks the fields in order and fills each
 * row, evaluating a field's formula through PowerShellIntegration or reusing the previous row's
 * result. blankedFields, nameCache and repeatedValues are declared once and shared by all
 * elements. Each finished row is added to the result and reported to the callback, and a false
 * return stops the whole collection with an exception.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Integration
{
    public static partial class API
    {
        /// <summary>Collects the values of the data profile's fields from each element, producing one or more rows per element.</summary>
        /// <param name="dataProfileDefinition">The data profile definition whose fields are read.</param>
        /// <param name="elements">The elements to read the values from.</param>
        /// <param name="onElementProcessed">Optional callback invoked for each collected row, returning false to cancel.</param>
        /// <returns>A dictionary mapping row keys built from the element names to dictionaries of field names and their values.</returns>
        internal static Dictionary<string, Dictionary<string, string>> CollectParameterValues(this DataProfileDefinition dataProfileDefinition, LinkedElementWrapper[] elements, API.OnElementProcessed onElementProcessed)
        {
            System.DateTime timestamp = Clock.Now();

            Slot038.Invoke(InstanceHolder0511.Invoke(ref timestamp, StringResource.ReadString(65895)));

            // When no callback is given, a default handler is created once, stored in
            // DelegateCache and reused on later calls.
            if (onElementProcessed == null)
            {
                onElementProcessed = DelegateCache.ElementProcessedHandler ?? (DelegateCache.ElementProcessedHandler = new API.OnElementProcessed(DelegateCache.Instance.MatchAllElements));
            }

            Dictionary<string, Dictionary<string, string>> result = new Dictionary<string, Dictionary<string, string>>();

            // These three locals live outside the element loop, so whatever one element stores in
            // them is still there for the next element.
            HashSet<string> blankedFields = new HashSet<string>();

            // Maps a field formula to the name that field.ResolveName produced for it, so each
            // distinct formula is resolved only once per call.
            Dictionary<string, string> nameCache = new Dictionary<string, string>();

            string[] repeatedValues = null;

            int? noCount = null;

            // elementIndex is also used in the progress value passed to the callback at the end of
            // each element.
            for (int elementIndex = ResourceData.ReadInt32(11116); elementIndex < elements.Length; elementIndex += ResourceData.ReadInt32(11212))
            {
                API.ElementRecord record = new API.ElementRecord();

                LinkedElementWrapper entry = elements[elementIndex];

                record.Element = entry.LinkedElement;

                List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();

                // Builds a (field key, values) tuple for each profile field, drops the tuples
                // rejected by TupleHasValues and keys the rest by field. LINQ's ToDictionary
                // throws if two fields give the same key.
                record.ParameterValues = ((IEnumerable<DataProfileFieldDefinition>)FieldsAccessor.Invoke(dataProfileDefinition)).Select(new System.Func<DataProfileFieldDefinition, System.ValueTuple<string, string[]>>(record.CreateFieldEntry)).Where(DelegateCache.HasTupleValues ?? (DelegateCache.HasTupleValues = new System.Func<System.ValueTuple<string, string[]>, bool>(DelegateCache.Instance.TupleHasValues))).ToDictionary(DelegateCache.TupleKey ?? (DelegateCache.TupleKey = new System.Func<System.ValueTuple<string, string[]>, string>(DelegateCache.Instance.TupleKeyOf)), DelegateCache.TupleValues ?? (DelegateCache.TupleValues = new System.Func<System.ValueTuple<string, string[]>, string[]>(DelegateCache.Instance.TupleValuesOf)));

                // The row count for the element comes from the largest PairOrderOf value over its
                // entries. The Any() guard is needed because Max on an empty sequence throws, so
                // an element with no values gets a fallback count instead.
                record.Index = SharedHolder27.Invoke(ResourceData.ReadInt32(11120), record.ParameterValues.Any() ? record.ParameterValues.Max(DelegateCache.PairOrder ?? (DelegateCache.PairOrder = new System.Func<KeyValuePair<string, string[]>, int>(DelegateCache.Instance.PairOrderOf))) : ResourceData.ReadInt32(11124));

                if (record.Index > ResourceData.ReadInt32(11128))
                {
                    // ToArray takes a snapshot of the matching entries, so AddRepeatedValue runs
                    // over a fixed set even if it changes ParameterValues.
                    SequenceIterators.ForEach<KeyValuePair<string, string[]>>(record.ParameterValues.Where(new System.Func<KeyValuePair<string, string[]>, bool>(record.HasRepeatCount)).ToArray(), new System.Action<KeyValuePair<string, string[]>>(record.AddRepeatedValue));
                }

                // Creates one empty column map per row. Every field below writes into each of
                // these rows.
                for (int j = ResourceData.ReadInt32(11132); j < record.Index; j += ResourceData.ReadInt32(11136))
                {
                    rows.Add(new Dictionary<string, string>());
                }

                // Fields are processed in FieldOrderOf order, which is also the order in which
                // their columns are added to each row.
                IEnumerator<DataProfileFieldDefinition> enumerator = Holder304.Invoke(((IEnumerable<DataProfileFieldDefinition>)FieldsAccessor.Invoke(dataProfileDefinition)).OrderBy(DelegateCache.FieldOrder ?? (DelegateCache.FieldOrder = new System.Func<DataProfileFieldDefinition, int>(DelegateCache.Instance.FieldOrderOf))));

                // The finally block hands the enumerator to cleanup on every exit, including an
                // exception thrown during evaluation.
                try
                {
                    while (ViewFilter.Invoke(enumerator))
                    {
                        API.FieldContext field = new API.FieldContext();

                        field.FieldDefinition = SingletonHolder1262.Invoke(enumerator);

                        string parameterText = RevitExtensions2.GetParameterText(record.Element, SlotHolder0582.Invoke(field.FieldDefinition), null, DefaultHolder79.Invoke(dataProfileDefinition), InstanceHolder08911.Invoke(field.FieldDefinition));

                        // repeatedValues is passed by ref, so it holds whatever Holder774 left for
                        // this field. When it is null, valueCount becomes a null int? below.
                        Holder774.Invoke(record.ParameterValues, SentinelHolder056.Invoke(field.FieldDefinition), ref repeatedValues);

                        // Both trackers start again for each field, so a result is never reused
                        // from one field to another.
                        string lastSource = StringHolder.Text;

                        string lastResult = StringHolder.Text;

                        for (int rowIndex = ResourceData.ReadInt32(11140); rowIndex < SingletonHolder075.Invoke(rows); rowIndex += ResourceData.ReadInt32(11188))
                        {
                            // A field key already recorded in blankedFields gets StringHolder.Text
                            // in every remaining row, and no evaluation is done for it.
                            if (InstanceHolder0398.Invoke(blankedFields, SentinelHolder056.Invoke(field.FieldDefinition)))
                            {
                                ColumnMapAdder.Invoke(Holder626.Invoke(rows, rowIndex), SentinelHolder056.Invoke(field.FieldDefinition), StringHolder.Text);
                            }
                            else
                            {
                                string value = parameterText;

                                int? valueCount;

                                if (repeatedValues == null)
                                {
                                    NullableIntResetter.ResetToDefault(ref noCount);

                                    valueCount = noCount;
                                }
                                else
                                {
                                    valueCount = (int)StringArrayLengthReader.GetLength(repeatedValues);
                                }

                                // The single & evaluates both helpers on valueCount even when the
                                // first comparison is false. When the test passes, the row's entry
                                // from the field's value array is combined with the parameter
                                // text.
                                if (rowIndex < Holder0553.Invoke(ref valueCount) & InstanceHolder34.Invoke(ref valueCount))
                                {
                                    value = Canyon3.Invoke(value, Holder923.Invoke(record.ParameterValues, SentinelHolder056.Invoke(field.FieldDefinition))[rowIndex]);
                                }

                                // When the check on lastSource and value fails, evaluation still
                                // happens if lastResult is the same reference as
                                // StringHolder.Text. Otherwise the previous row's result is
                                // copied, so identical inputs in consecutive rows are not
                                // evaluated twice.
                                bool evaluate = InstanceHolder71.Invoke(lastSource, value) ? ResourceData.ReadInt32(11144) != 0 : (object)lastResult == (object)StringHolder.Text;

                                lastSource = value;

                                if (!evaluate)
                                {
                                    value = lastResult;
                                }

                                // Evaluation needs both the formula test and evaluate. The
                                // non-short-circuit & still reads the formula when evaluate is
                                // false.
                                if ((StringExtensions.IsNullOrEmpty(FieldFormulaReader.Invoke(field.FieldDefinition)) ? 1 : 0) == ResourceData.ReadInt32(11148) & evaluate)
                                {
                                    Parameter parameter = ParameterHolder.ParameterValue;

                                    int storageTypeValue;

                                    // The storage type comes from the element's parameter only
                                    // when the field flag is clear, the field has exactly two
                                    // parts and TryGetParameter finds it after delimiters are
                                    // trimmed. In every other case a fixed value is used.
                                    if (FieldFlagReader.Invoke(field.FieldDefinition) || !RevitExtensions2.HasExactlyTwoParts(SlotHolder0582.Invoke(field.FieldDefinition)) || !RevitExtensions2.TryGetParameter(record.Element, RevitExtensions2.TrimDelimiters(SlotHolder0582.Invoke(field.FieldDefinition)), out parameter, DefaultHolder79.Invoke(dataProfileDefinition)))
                                    {
                                        storageTypeValue = ResourceData.ReadInt32(11152);
                                    }
                                    else
                                    {
                                        storageTypeValue = (int)InstanceHolder025.Invoke(parameter);
                                    }

                                    StorageType storageType = (StorageType)storageTypeValue;

                                    bool blanked;

                                    // The name argument is looked up in nameCache with the formula
                                    // as key, so ResolveName runs only when that formula has not
                                    // been seen before.
                                    object evaluated = PowerShellIntegration.EvaluateValue(field.FieldDefinition, record.Element, storageType, out blanked, ResourceData.ReadInt32(11156) != 0, EnumerableExtensions.GetOrAdd<string, string>(nameCache, FieldFormulaReader.Invoke(field.FieldDefinition), field.NameSelector ?? (field.NameSelector = new System.Func<string, string>(field.ResolveName))), value, ResourceData.ReadInt32(11160) != 0);

                                    // A null result from the evaluator becomes StringHolder.Text
                                    // rather than a null cell.
                                    string formatted = (evaluated == null) ? StringHolder.Text : LookUpValueReader.Invoke(evaluated);

                                    value = formatted;

                                    // A blanked result empties this cell and records the field key
                                    // with blankedFields, which affects all later rows and
                                    // elements for that field.
                                    if (blanked)
                                    {
                                        value = StringHolder.Text;

                                        Calendar2.Invoke(blankedFields, SentinelHolder056.Invoke(field.FieldDefinition));
                                    }
                                    else if (InstanceHolder08911.Invoke(field.FieldDefinition))
                                    {
                                        StorageType valueStorageType = storageType;

                                        // The two storage types stored in this array are excluded
                                        // from length formatting. Every other storage type is
                                        // passed through FormatLengthOrEmpty when the field's flag
                                        // is set.
                                        StorageType[] array = StorageTypeArrayFactory.CreateArray(ResourceData.ReadInt32(11164));

                                        array[ResourceData.ReadInt32(11168)] = (StorageType)ResourceData.ReadInt32(11172);

                                        array[ResourceData.ReadInt32(11176)] = (StorageType)ResourceData.ReadInt32(11180);

                                        if (!EnumerableExtensions.IsAnyOf<StorageType>(valueStorageType, array))
                                        {
                                            value = RevitExtensions2.FormatLengthOrEmpty(value, SingletonHolder0246.Invoke(record.Element), RevitExtensions2.GetUnitCategory(parameter), ResourceData.ReadInt32(11184) != 0);
                                        }
                                    }
                                }

                                // The value is written to the row whether it was evaluated, reused
                                // or taken straight from the parameter text, and lastResult is
                                // updated to match.
                                ColumnMapAdder.Invoke(Holder626.Invoke(rows, rowIndex), SentinelHolder056.Invoke(field.FieldDefinition), value);

                                lastResult = value;
                            }
                        }
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        InstanceHolder0177.Invoke(enumerator);
                    }
                }

                // Each row is added to the result under the element's DisplayName. The suffix is
                // empty when the row count equals a fixed value and otherwise is a formatted text
                // built from l plus an offset.
                for (int l = ResourceData.ReadInt32(11192); l < SingletonHolder075.Invoke(rows); l += ResourceData.ReadInt32(11208))
                {
                    InstanceHolder13213.Invoke(result, Canyon3.Invoke(entry.DisplayName, (SingletonHolder075.Invoke(rows) == ResourceData.ReadInt32(11196)) ? string.Empty : MessageFormatter.Invoke(StringResource.ReadString(65898), InstanceHolder00313.Invoke(), (object)(l + ResourceData.ReadInt32(11200)))), Holder626.Invoke(rows, l));

                    // The callback receives the total element count, the progress position, the
                    // element, the row and the shared blankedFields. A false return throws, so no
                    // result is returned even though earlier rows were already collected.
                    if (!JuniperBeacon.Invoke(onElementProcessed, elements.Length, elementIndex + ResourceData.ReadInt32(11204), record.Element, Holder626.Invoke(rows, l), blankedFields))
                    {
                        throw InstanceHolder01310.Invoke();
                    }
                }
            }

            return result;
        }
    }
}
