// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;

namespace DevExpress.XtraReports.Expressions
{
    /// <summary>A function that report expressions can call: its name, its operands and how it evaluates them.</summary>
    public abstract class ReportCustomFunctionOperatorBase
    {
        public abstract string Name { get; }

        public abstract string Description { get; }

        public virtual string FunctionCategory => "Custom";

        public abstract int MinOperandCount { get; }

        public abstract int MaxOperandCount { get; }

        public abstract Type ResultType(params Type[] operands);

        public virtual bool IsValidOperandCount(int count) => count >= MinOperandCount && count <= MaxOperandCount;

        public virtual bool IsValidOperandType(int operandIndex, int operandCount, Type type) => true;

        /// <summary>The function's value for the given operands; a function that defines no evaluation has no value.</summary>
        public virtual object Evaluate(params object[] operands) => null;
    }
}
