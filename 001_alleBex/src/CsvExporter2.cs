/*
 * Writes point records to a text file as delimited rows. Export builds a header, turns each point
 * into one row through FormatRow, and passes header plus rows to LinesWriter. Every field goes
 * through EscapeCsvField, which wraps it when it contains the row separator or the wrapping text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed class CsvExporter2 : IReportExporter
    {
        public string Title
        {
            get { return InstanceHolder12718.Invoke(); }
        }

        public string Summary
        {
            get { return StringResource.ReadString(1340); }
        }

        /// <summary>
        /// Identity scale: values pass through unchanged, unlike ItemExporter, which divides by a
        /// stored factor.
        /// </summary>
        public double Scale(double value)
        {
            return value;
        }

        public void Export(IEnumerable<PointRecord> points, string path)
        {
            string[] header = StringArrayFactory.CreateArray(ResourceData.ReadInt32(64108));
            header[ResourceData.ReadInt32(64112)] = StringResource.ReadString(296690);
            // Rows are built lazily, so FormatRow runs only when the sequence is enumerated.
            IEnumerable<string> rows = points.Select(point => FormatRow(point));
            // Union yields only distinct lines, so two points with identical rows produce one
            // line.
            LinesWriter.Invoke(path, header.Union(rows));
        }

        private static string FormatRow(PointRecord point)
        {
            // This is the same resource string EscapeCsvField tests for, so a field containing the
            // separator gets wrapped and does not split the row.
            string separator = StringResource.ReadString(296740);
            string[] fields = StringArrayFactory.CreateArray(ResourceData.ReadInt32(110848));
            fields[ResourceData.ReadInt32(110852)] = EscapeCsvField(HolderDH.Call(point));
            double value = Holder865.Call(point);
            // The three numeric columns use the accessors ItemExporter reads as X, Y and Z, each
            // formatted with the same format resource; value is reused as the by-ref argument.
            fields[ResourceData.ReadInt32(110856)] = EscapeCsvField(InstanceHolder664.Invoke(ref value, StringResource.ReadString(382379)));
            value = SingletonHolder059.Call(point);
            fields[ResourceData.ReadInt32(110860)] = EscapeCsvField(InstanceHolder664.Invoke(ref value, StringResource.ReadString(382379)));
            value = ChartAxis.Call(point);
            fields[ResourceData.ReadInt32(110864)] = EscapeCsvField(InstanceHolder664.Invoke(ref value, StringResource.ReadString(382379)));
            fields[ResourceData.ReadInt32(110868)] = EscapeCsvField(SigmaSlot.Call(point));
            return Holder842.Invoke(separator, fields);
        }

        internal static string EscapeCsvField(string field)
        {
            if (StringExtensions.IsNullOrEmpty(field))
            {
                return String.Empty;
            }

            // The text is transformed before the wrap test, so the test sees the transformed
            // field.
            field = InstanceHolder236.Call(SelfHolder0503.Call(StringExtensions.JoinNonEmpty(field, StringResource.ReadString(1962)), StringResource.ReadString(2657), StringResource.ReadString(296735)));
            if (InstanceHolder0914.Call(field, StringResource.ReadString(296740)) || InstanceHolder0914.Call(field, StringResource.ReadString(2657)))
            {
                field = SingletonHolder055.Invoke(StringResource.ReadString(2657), field, StringResource.ReadString(2657));
            }
            return field;
        }
    }
}
