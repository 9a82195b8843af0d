/*
 * Exports point records through a report exporter picked at run time. Exporter implementations are
 * found by reflection and narrowed by optional include and exclude name lists. When no file name
 * is given, a save dialog built from the remaining exporters supplies one. The exporter whose
 * Summary ends that file name then scales three values of every point before the whole array is
 * written out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
	internal static class PointExportExtensions
	{
		public static string ExportPoints(this IEnumerable<PointRecord> points, string fileName = null, IEnumerable<string> includeNames = null, IEnumerable<string> excludeNames = null)
		{
			PointExportExtensions.ExportFilter filter = new PointExportExtensions.ExportFilter();
			filter.IncludeNames = includeNames;
			filter.ExcludeNames = excludeNames;
			filter.FileName = fileName;
			// This query is deferred, so it runs once for the dialog entries and again for
			// FirstOrDefault, and each run repeats the reflection scan and both filters.
			IEnumerable<IReportExporter> enumerable = from exporter in ReflectionExtensions.GetImplementations<IReportExporter>(AssemblyProvider.Invoke())
			                                          where filter.MatchesIncludes(exporter)
			                                          where filter.MatchesExcludes(exporter)
			                                          select exporter;
			if (StringExtensions.IsNullOrEmpty(filter.FileName))
			{
				// Dialog entries are sorted by Title and formatted from Title plus Summary; both
				// selector delegates are built on first use and kept in static fields.
				IEnumerable<string> filters = enumerable
					.OrderBy(PointExportExtensions.SelectorCache.KeyByName ?? (PointExportExtensions.SelectorCache.KeyByName = new Func<IReportExporter, string>(PointExportExtensions.SelectorCache.Instance.SelectName)))
					.Select(PointExportExtensions.SelectorCache.KeyByFormatted ?? (PointExportExtensions.SelectorCache.KeyByFormatted = new Func<IReportExporter, string>(PointExportExtensions.SelectorCache.Instance.SelectFormatted)));
				using (SaveFileDialog saveFileDialog = SharedHolder962.Invoke())
				{
					SentinelHolder061.Call(saveFileDialog, Ticket2.Invoke(StringResource.ReadString(1337), filters));
					InstanceHolder0323.Call(saveFileDialog, ResourceData.ReadInt32(64068) != 0);
					SentinelHolder066.Call(saveFileDialog, Holder0682.Invoke());
					// Any dialog result other than the value read from resources returns
					// StringHolder.Text without exporting.
					if ((int)XrefResolver.Call(saveFileDialog) != ResourceData.ReadInt32(64072))
					{
						return StringHolder.Text;
					}
					filter.FileName = FileNameAccessor.Call(saveFileDialog);
				}
			}
			// Takes the first exporter whose Summary ends the file name, ignoring case; for
			// example, "out.CSV" matches a Summary of ".csv".
			IReportExporter match = enumerable.FirstOrDefault(new Func<IReportExporter, bool>(filter.MatchesLayer));
			if (match == null)
			{
				throw StaticHolder1083.Invoke(InstanceHolder0815.Invoke());
			}
			IReportExporter exporter2 = match;
			// Materializing once means the points scaled below are the same objects Export
			// receives, whereas a lazy source could be re-evaluated between the two.
			points = EnumerableExtensions.OrEmpty<PointRecord>(points).ToArray<PointRecord>();
			using (IEnumerator<PointRecord> enumerator2 = SelfHolder0522.Call(points))
			{
				while (ViewFilter.Call(enumerator2))
				{
					PointRecord point = Holder0212.Call(enumerator2);
					// Each of three values read from the point goes through the chosen exporter's
					// Scale, and the result is passed back with the point.
					ExportRecordTypeWriter.Call(point, exporter2.Scale(Holder865.Call(point)));
					Slot126.Call(point, exporter2.Scale(SingletonHolder059.Call(point)));
					SelfInstanceHolder065.Call(point, exporter2.Scale(ChartAxis.Call(point)));
				}
			}
			exporter2.Export(points, filter.FileName);
			return filter.FileName;
		}

		[Serializable]
		internal sealed class SelectorCache
		{
			internal string SelectName(IReportExporter exporter)
			{
				return exporter.Title;
			}

			internal string SelectFormatted(IReportExporter exporter)
			{
				return MessageFormatter.Invoke(SelfHolder0803.Invoke(), exporter.Title, exporter.Summary);
			}

			public static Func<IReportExporter, string> KeyByName;

			public static Func<IReportExporter, string> KeyByFormatted;

			public static readonly SelectorCache Instance = SharedHolder39.Invoke();
		}

		private sealed class ExportFilter
		{
			/// <summary>
			/// Keeps an exporter when StartsWithOrdinal(name, Summary) holds for any include name;
			/// an empty list rejects every exporter, and a null list falls back to a resource flag.
			/// </summary>
			internal bool MatchesIncludes(IReportExporter exporter)
			{
				PointExportExtensions.IncludeMatch includeMatch = new PointExportExtensions.IncludeMatch();
				includeMatch.Point = exporter;
				IEnumerable<string> enumerable = this.IncludeNames;
				if (enumerable == null)
				{
					return ResourceData.ReadInt32(110840) != 0;
				}
				return enumerable.Any(new Func<string, bool>(includeMatch.MatchesInclude));
			}

			/// <summary>
			/// Keeps an exporter only when no exclude name passes the same prefix test; a null list
			/// uses a separate resource flag.
			/// </summary>
			internal bool MatchesExcludes(IReportExporter exporter)
			{
				PointExportExtensions.ExcludeMatch excludeMatch = new PointExportExtensions.ExcludeMatch();
				excludeMatch.Point = exporter;
				IEnumerable<string> enumerable = this.ExcludeNames;
				if (enumerable == null)
				{
					return ResourceData.ReadInt32(110844) != 0;
				}
				return EnumerableExtensions.None<string>(enumerable, new Func<string, bool>(excludeMatch.MatchesExclude));
			}

			internal bool MatchesLayer(IReportExporter exporter)
			{
				return StringExtensions.EndsWithIgnoreCase(this.FileName, exporter.Summary);
			}

			public IEnumerable<string> IncludeNames;

			public IEnumerable<string> ExcludeNames;

			public string FileName;
		}

		/// <summary>
		/// Closure objects that carry the exporter under test into the per-name predicate;
		/// IncludeMatch and ExcludeMatch apply an identical test.
		/// </summary>
		private sealed class IncludeMatch
		{
			internal bool MatchesInclude(string name)
			{
				return StringExtensions.StartsWithOrdinal(name, this.Point.Summary);
			}

			public IReportExporter Point;
		}

		private sealed class ExcludeMatch
		{
			internal bool MatchesExclude(string name)
			{
				return StringExtensions.StartsWithOrdinal(name, this.Point.Summary);
			}

			public IReportExporter Point;
		}
	}
}
