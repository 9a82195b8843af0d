/*
 * Extension check that a table's name equals one resource string.
 */
using System;
using alleBex.Core.Revit.Reporting;

namespace alleBex
{
	internal static class TableInfoExtensions
	{
		public static bool IsNamed(this TableInfo tableInfo)
		{
			// The StringComparison mode comes from a numeric table entry, so it sets case
			// handling.
			return string.Equals(tableInfo.Name, ResourceStrings.GetString(75733), (StringComparison)DimensionTable.GetInt32(17144));
		}
	}
}
