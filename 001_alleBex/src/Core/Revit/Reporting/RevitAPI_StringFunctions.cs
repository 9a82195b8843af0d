/*
 * Registers two custom functions for DevExpress report expressions, both listed under "Data Tables
 * Functions" and hidden from editor browsing. StringSplit only declares its signature: exactly
 * four operands, three strings then an int, with a string result. GetTableValue looks up a row in
 * a reporting table of the active document through TableDataCache and returns one cell from it. On
 * any failure it returns a text message instead of throwing, so the report shows the problem where
 * the value would be.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.UI;


namespace alleBex.Core.Revit.Reporting
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class StringSplitFunction : ReportCustomFunctionOperatorBase
    {
        public StringSplitFunction()
        {
        }

        public override string Name => "StringSplit";

        public override string Description => string.Format("{0}(string, separator, returnFirst, count)", Name);

        public override string FunctionCategory => "Data Tables Functions";

        public override Type ResultType(params Type[] operands) => typeof(string);

        public override int MinOperandCount => 4;

        public override int MaxOperandCount => 4;

        /// <summary>
        /// MinOperandCount and MaxOperandCount are both 4, so only a call with exactly four
        /// operands is valid.
        /// </summary>
        public override bool IsValidOperandCount(int count) => count == MinOperandCount;

        public override bool IsValidOperandType(int operandIndex, int operandCount, Type type)
        {
            switch (operandIndex)
            {
                case 0:
                    return type == typeof(string);              // source text.
                case 1:
                    return type == typeof(string);              // null will be converted to empty string.
                case 2:
                    return type == typeof(string);              // output of first or last, as string.
                case 3:
                    return type == typeof(int);
                default:
                    return false;
            }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GetDataTableValueFunction : ReportCustomFunctionOperatorBase
    {
        public GetDataTableValueFunction()
        {
        }

        public override string Name => "GetTableValue";

        /// <summary>
        /// The description adds the command name taken from a freshly created TableSettings
        /// instance.
        /// </summary>
        public override string Description => string.Format("{0}(SourceColumnName, SourceValue, TargetColumnName)\n{1}", Name, new TableSettings().CommandName);

        public override string FunctionCategory => "Data Tables Functions";

        public override Type ResultType(params Type[] operands) => typeof(object);

        public override int MinOperandCount => 3;

        public override int MaxOperandCount => 5;

        /// <summary>
        /// Three to five operands pass this check, and IsValidOperandType requires every one of
        /// them to be a string.
        /// </summary>
        public override bool IsValidOperandCount(int count) => count >= MinOperandCount && count <= MaxOperandCount;

        public override bool IsValidOperandType(int operandIndex, int operandCount, Type type) => type == typeof(string);

        /// <summary>
        /// Operands are read by position: table name, target column, source column, source value.
        /// With exactly three operands the source value is empty, so the lookup matches only rows
        /// whose source cell holds the empty string.
        /// </summary>
        public override object Evaluate(params object[] operands)
        {
            // Operand #1
            string reportingTableName = operands[0].CastTo<string>();

            // Operand #2
            string targetColumnName = operands[1].CastTo<string>();

            // Operand #3
            string sourceColumnName = operands.Count() >= 3 ? operands[2].CastTo<string>() : string.Empty;

            // Operand #4
            string sourceColumnValue = operands.Count() >= 4 ? operands[3].CastTo<string>() : string.Empty;

            // Any exception, such as a missing table or an unknown column name in the row
            // indexers, is caught and turned into a returned message.
            try
            {
                DataTable dataTable = TableDataCache.GetTable(DocumentProvider.ActiveDocument, reportingTableName, out _);

                // The first matching row wins; cells that are not strings become null under 'as'
                // and so never equal a non-null source value.
                var dataRow = dataTable.Rows.Cast<DataRow>().FirstOrDefault(k => k[sourceColumnName] as string == sourceColumnValue);

                // When no row matches, the integration's NoDataResult is returned instead of null.
                return dataRow == null ? Integration.API.NoDataResult : dataRow[targetColumnName];
            }
            catch (Exception ex)
            {
                string errorMessage = ex.ToFullMessage();
                string message = "An error has occured. Please contact alleBex for further instructions. Maybe the function parameters are wrong:";
                string[] parameters = new string[4];
                parameters[0] = string.Concat("• Reporting Table Name:   ", reportingTableName);
                parameters[1] = string.Concat("• Target Column Name:     ", targetColumnName);
                parameters[2] = string.Concat("• Source Column Name:     ", sourceColumnName);
                parameters[3] = string.Concat("• Source Column Value:    ", sourceColumnValue);

                // The result joins the full exception message, the fixed hint and the four operand
                // values separated by commas, so the report cell shows what was passed.
                return string.Concat(errorMessage, message, string.Join(", ", parameters));
            }
        }
    }
}
