/*
 * Extension helpers that move DataTable contents to and from XML text, turn a DataRow into a
 * column-name map, escape strings and quote names through SqlDatabase. The methods share no state;
 * the XML writer settings and the escaping characters are read from ResourceData on each call.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace alleBex;

internal static class DataExtensions
{
	public static void LoadXml(this DataTable table, string xml)
	{
		if (!StringExtensions.IsNullOrEmpty(xml))
		{
			using StringReader textReader = new StringReader(xml);
			_ = table.ReadXml(textReader);
		}
		else
		{
			// Empty input clears the table instead of leaving its previous rows in place.
			table.Clear();
		}
	}

	public static string ToXml(this DataTable table)
	{
		using StringWriter stringWriter = new StringWriter();
		using XmlTextWriter writer = new XmlTextWriter(stringWriter);
		// Both the writer formatting and the XmlWriteMode come from ResourceData, not from fixed
		// values here.
		writer.Formatting = (Formatting)ResourceData.ReadInt32(64548);
		table.WriteXml(writer, (XmlWriteMode)ResourceData.ReadInt32(64552));
		return stringWriter.ToString();
	}

	public static Dictionary<string, object> ToDictionary(this DataRow row)
	{
		// Keys follow column order; DataTable column names are unique, so no duplicate-key error
		// arises, and DBNull values are kept as they are.
		return row.Table.Columns.Cast<DataColumn>().ToDictionary((DataColumn column) => column.ColumnName, (DataColumn column) => row[column.ColumnName]);
	}

	public static string EscapeString(string value, bool quote = true)
	{
		StringBuilder stringBuilder = new StringBuilder();
		int num = ResourceData.ReadInt32(64556);
		// The start index and the step both come from ResourceData; a null value throws here.
		while (num < value.Length)
		{
			char c = value[num];
			// Characters at or below a threshold are compared with one pair of values, and the
			// others with a second pair.
			bool matches = c <= ResourceData.ReadInt32(64560)
				? c == ResourceData.ReadInt32(64564) || c == ResourceData.ReadInt32(64568)
				: c == ResourceData.ReadInt32(64572) || c == ResourceData.ReadInt32(64576);
			bool escape = matches ? ResourceData.ReadInt32(64580) != 0 : ResourceData.ReadInt32(64584) != 0;
			// Escaped characters are wrapped between two configured characters, one other
			// character is replaced by a resource string, and the rest are copied as they are.
			if (escape)
			{
				stringBuilder.Append((char)ResourceData.ReadInt32(64588)).Append(c).Append((char)ResourceData.ReadInt32(64592));
			}
			else if (c == ResourceData.ReadInt32(64596))
			{
				stringBuilder.Append(StringResource.ReadString(296907));
			}
			else
			{
				stringBuilder.Append(c);
			}
			num += ResourceData.ReadInt32(64600);
		}
		// When quote is false, the surrounding strings passed to the format are empty.
		return string.Format(StringResource.ReadString(296912), stringBuilder, quote ? StringResource.ReadString(296931) : "", quote ? StringResource.ReadString(296936) : "");
	}

	public static string QuoteString(string value, bool quote = true)
	{
		return SqlDatabase.QuoteIdentifier(value, quote);
	}

	public static string QuoteName(string name, bool quote = true)
	{
		return SqlDatabase.QuoteQualifiedName(name, quote);
	}
}
