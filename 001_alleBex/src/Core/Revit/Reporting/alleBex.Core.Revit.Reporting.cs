/*
 * Defines custom report expression functions, each giving the expression engine its name,
 * category, description, result type and operand rules, and computing its value in Evaluate. One
 * group reads a named table from the tables configuration of the active document. A shared base
 * turns a missing table into a message and leaves the value itself to each subclass. A separate
 * function builds range condition text around a number. Another group writes and reads text values
 * in the one dictionary exposed by SetReportVariableString, with the numeric pair storing numbers
 * as text and parsing them back.
 */
using DevExpress.XtraReports.Expressions;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace alleBex.Core.Revit.Reporting
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GetDataTableValueAlmostEqualToConditionFunction : ReportCustomFunctionOperatorBase
    {
        /// <summary>
        /// Default half-width of the range, used when Evaluate gets no third operand and quoted in
        /// Description.
        /// </summary>
        const double Tolerance = 0.0001;

        public GetDataTableValueAlmostEqualToConditionFunction()
        {
        }

        public override string Name
        {
            get
            {
                // The name is the GetDataTableValueFunction name plus a resource suffix, so
                // renaming that function renames this one too.
                return new GetDataTableValueFunction().Name + StringResource.ReadString(104061);
            }
        }

        public override string Description
        {
            get
            {
                // The description always shows the default Tolerance, not a tolerance passed in a
                // call.
                return String.Format(Labels.AlmostEqualFunctionDescriptionFormat,
                    this.Name,
                    new GetDataTableValueFunction().Name,
                    Tolerance);
            }
        }

        public override string FunctionCategory
        {
            get
            {
                return StringResource.ReadString(103970);
            }
        }

        public override Type ResultType(params Type[] operands)
        {
            return typeof(String);
        }

        public override int MinOperandCount
        {
            get
            {
                return 2;
            }
        }

        public override int MaxOperandCount
        {
            get
            {
                return 3;
            }
        }

        public override bool IsValidOperandCount(int count)
        {
            // Two or three operands: column name, search value and an optional tolerance; the
            // range test is left to IsBetween with the Min and Max properties.
            return NumericExtensions.IsBetween(count, this.MinOperandCount, this.MaxOperandCount, true);
        }

        public override bool IsValidOperandType(int operandIndex, int operandCount, Type type)
        {
            // The search value and the tolerance must be numeric.
            if (operandIndex >= 1 && operandIndex <= 2)
                return type == typeof(Int32) ||
                    type == typeof(Decimal) ||
                    type == typeof(Double);

            // The column name must be a string
            return type == typeof(String);
        }

        public override Object Evaluate(params Object[] operands)
        {
            // The cast throws InvalidCastException if operand 0 is not a string; the quoted name
            // is what appears in the result text.
            var columnName = DataExtensions.QuoteName((string)operands[0], true);

            var searchValue = Convert.ToDouble(operands[1]);

            // Example: ("Width", 5, 0.5) gives bounds 4.5 and 5.5, while ("Width", 5) uses the
            // default and gives 4.9999 and 5.0001.
            var tolerance = operands.Length >= 3
                ? Convert.ToDouble(operands[2])
                : Tolerance;

            // Order matters: format placeholders 0 to 3 receive column, lower bound, column, upper
            // bound.
            var arguments = new Object[]
            {
                columnName,
                searchValue - tolerance,
                columnName,
                searchValue + tolerance
            };

            // Only the condition text is returned; nothing is evaluated here, and the bounds are
            // formatted with the current culture's number format.
            return String.Format(StringResource.ReadString(104108), arguments);
        }
    }

    /// <summary>
    /// Template for table lookups: Evaluate finds the table by name, and subclasses supply
    /// DescriptionSummary and GetValue for a found table.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class GetDataTableInfoFunctionBase : ReportCustomFunctionOperatorBase
    {
        protected GetDataTableInfoFunctionBase()
        {
        }

        public override string FunctionCategory
        {
            get
            {
                return StringResource.ReadString(103970);
            }
        }

        public override string Description
        {
            get
            {
                // The description is the function name, a resource separator, then the subclass
                // summary.
                return String.Concat(this.Name,
                    StringResource.ReadString(104163),
                    this.DescriptionSummary);
            }
        }

        public override Type ResultType(params Type[] operands)
        {
            return typeof(String);
        }

        public override int MinOperandCount
        {
            get
            {
                return 1;
            }
        }

        public override int MaxOperandCount
        {
            get
            {
                return 2;
            }
        }

        public override bool IsValidOperandCount(int count)
        {
            // One or two string operands are accepted; Evaluate reads only the first, the table
            // name.
            return NumericExtensions.IsBetween(count, this.MinOperandCount, this.MaxOperandCount, true);
        }

        public override bool IsValidOperandType(int operandIndex, int operandCount, Type type)
        {
            return type == typeof(String);
        }

        public override Object Evaluate(params Object[] operands)
        {
            var tableName = (string)operands[0];

            // The configuration is loaded from the active document on every evaluation, so each
            // call sees the tables stored at that moment.
            var table = RevitConfigurationExtensions.LoadConfiguration<TablesConfigurationData>(DocumentProvider.ActiveDocument)
                .Table(tableName);

            if (table == null)
            {
                // An unknown table name gives a message as the function's value instead of an
                // exception, so the report shows the problem as text.
                return String.Format(Labels.TableDoesNotExist, tableName);
            }
            else
            {
                return this.GetValue(table);
            }
        }

        /// <summary>
        /// Private protected: only derived classes in this assembly can supply these two members.
        /// </summary>
        private protected abstract string DescriptionSummary { get; }
        private protected abstract Object GetValue(TableInfo table);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GetDataTableDescriptionFunction : GetDataTableInfoFunctionBase
    {
        public GetDataTableDescriptionFunction()
        {
        }

        public override string Name
        {
            get
            {
                return StringResource.ReadString(104190);
            }
        }

        private protected override string DescriptionSummary
        {
            get
            {
                // The summary includes the command name taken from a new ReportsCommand instance.
                return String.Format(Labels.DataTableSummaryDescriptionFormat,
                    new ReportsCommand().CommandName);
            }
        }

        private protected override Object GetValue(TableInfo table)
        {
            return table.Description;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GetDataTableLastUpdatedFunction : GetDataTableInfoFunctionBase
    {
        public GetDataTableLastUpdatedFunction()
        {
        }

        public override string Name
        {
            get
            {
                return StringResource.ReadString(104237);
            }
        }

        private protected override string DescriptionSummary
        {
            get
            {
                return Labels.DataTableLastUpdatedDescription;
            }
        }

        public override Type ResultType(params Type[] operands)
        {
            // Overrides the base String result type, because the value here is the table's
            // LastUpdated.
            return typeof(DateTime);
        }

        private protected override Object GetValue(TableInfo table)
        {
            return table.LastUpdated;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GetDataTableMetadataFunction : GetDataTableInfoFunctionBase
    {
        public GetDataTableMetadataFunction()
        {
        }

        public override string Name
        {
            get
            {
                return StringResource.ReadString(104284);
            }
        }

        private protected override string DescriptionSummary
        {
            get
            {
                return Labels.DataTableMetadataDescriptionSummary;
            }
        }

        private protected override Object GetValue(TableInfo table)
        {
            // The metadata text is whatever TableInfo.ToString produces.
            return table.ToString();
        }
    }

    /// <summary>
    /// Root of the report variable functions: the getter and the numeric pair inherit its
    /// dictionary, category and operand rules, and override names, counts and Evaluate as needed.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SetReportVariableString : ReportCustomFunctionOperatorBase
    {
        public SetReportVariableString()
        {
        }

        /// <summary>
        /// Each access goes through Setting.GetOrCreate with the same resource key, and every set
        /// and get function reads and writes through this property.
        /// </summary>
        internal static Dictionary<String, String> ReportVariables
        {
            get
            {
                return Setting<Dictionary<String, String>>.GetOrCreate(StringResource.ReadString(104325), true);
            }
        }

        /// <summary>
        /// Virtual so the numeric subclasses can change the data type wording used in descriptions.
        /// </summary>
        protected virtual String DataTypeDescription
        {
            get
            {
                return Labels.StringDataTypeDescription;
            }
        }

        public override string FunctionCategory
        {
            get
            {
                return StringResource.ReadString(104398);
            }
        }

        public override Type ResultType(params Type[] operands)
        {
            return typeof(String);
        }

        public override string Name
        {
            get
            {
                return StringResource.ReadString(104411);
            }
        }

        public override string Description
        {
            get
            {
                // Names the matching getter by creating an instance of it and reading its Name.
                return String.Format(Labels.SetReportVariableFunctionDescriptionFormat,
                    this.Name,
                    this.DataTypeDescription,
                    new GetReportVariableString().Name);
            }
        }

        public override int MinOperandCount
        {
            get
            {
                return 2;
            }
        }

        public override int MaxOperandCount
        {
            get
            {
                return 2;
            }
        }

        public override bool IsValidOperandCount(int count)
        {
            return NumericExtensions.IsBetween(count, this.MinOperandCount, this.MaxOperandCount, true);
        }

        public override bool IsValidOperandType(int operandIndex, int operandCount, Type type)
        {
            // Both operands must be strings; GetReportVariableString inherits this check for its
            // single operand.
            return type == typeof(String);
        }

        public override Object Evaluate(params Object[] operands)
        {
            // The assignment expression returns the stored text, so ("Total", "12") stores "12"
            // and also yields "12"; an existing name is overwritten, and a null name makes the
            // dictionary throw ArgumentNullException.
            return ReportVariables[(string)operands[0]] =
                Convert.ToString(operands[1]);
        }
    }

    /// <summary>
    /// Derives from the setter to share its dictionary and type rules, and narrows the call to one
    /// operand, the variable name.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GetReportVariableString : SetReportVariableString
    {
        public GetReportVariableString()
        {
        }

        public override string Name
        {
            get
            {
                return StringResource.ReadString(104442);
            }
        }

        public override string Description
        {
            get
            {
                return String.Format(Labels.GetReportVariableFunctionDescriptionFormat,
                    this.Name,
                    this.DataTypeDescription,
                    new SetReportVariableString().Name,
                    StringResource.ReadString(104473));
            }
        }

        public override int MinOperandCount
        {
            get
            {
                return 1;
            }
        }

        public override int MaxOperandCount
        {
            get
            {
                return 1;
            }
        }

        public override Object Evaluate(params Object[] operands)
        {
            // An unknown name yields null instead of throwing.
            return ReportVariables.GetValueOrDefault((string)operands[0], null);
        }
    }

    /// <summary>
    /// Keeps the inherited Evaluate, so a number is stored as its Convert.ToString text under the
    /// current culture.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SetReportVariableNumber : SetReportVariableString
    {
        public SetReportVariableNumber()
        {
        }

        protected override String DataTypeDescription
        {
            get
            {
                return Labels.NumericDataTypeDescription;
            }
        }

        public override Type ResultType(params Type[] operands)
        {
            return typeof(Double);
        }

        public override string Name
        {
            get
            {
                return StringResource.ReadString(104482);
            }
        }

        public override string Description
        {
            get
            {
                return String.Format(Labels.SetReportVariableFunctionDescriptionFormat,
                    this.Name,
                    this.DataTypeDescription,
                    new GetReportVariableNumber().Name);
            }
        }

        public override bool IsValidOperandType(int operandIndex, int operandCount, Type type)
        {
            // The variable name must be a string and the value numeric; any other index is
            // accepted.
            return operandIndex switch
            {
                0 => type == typeof(String),

                1 => type == typeof(Int32) ||
                                            type == typeof(Decimal) ||
                                            type == typeof(Double),

                _ => true,
            };
        }
    }

    /// <summary>
    /// Inherits the numeric operand rules, so its single operand 0 must be a string.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GetReportVariableNumber : SetReportVariableNumber
    {
        public GetReportVariableNumber()
        {
        }

        public override string Name
        {
            get
            {
                return StringResource.ReadString(104513);
            }
        }

        public override string Description
        {
            get
            {
                return String.Format(Labels.GetReportVariableFunctionDescriptionFormat,
                    this.Name,
                    this.DataTypeDescription,
                    new SetReportVariableNumber().Name,
                    StringResource.ReadString(33578));
            }
        }

        public override int MinOperandCount
        {
            get
            {
                return 1;
            }
        }

        public override int MaxOperandCount
        {
            get
            {
                return 1;
            }
        }

        public override Object Evaluate(params Object[] operands)
        {
            // Parsing uses the current culture, as Convert.ToString did when the value was stored,
            // so stored numbers parse back. A missing variable or non-numeric text gives NaN;
            // because both pairs share one dictionary, text stored by the string setter under the
            // same name, such as "abc", also gives NaN.
            return Double.TryParse(
                ReportVariables.GetValueOrDefault((string)operands[0], null),
                out double result) ? result : Double.NaN;
        }
    }
}
