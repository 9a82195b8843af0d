/*
 * Exporter contract exposing title and summary text, value scaling, and writing point records to a
 * path.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal interface IReportExporter
    {
        string Title { get; }

        string Summary { get; }

        double Scale(double value);

        void Export(IEnumerable<PointRecord> records, string path);
    }
}
