// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Xml.Linq;

namespace DevExpress.XtraGrid
{
    /// <summary>Writes a table of cells (numbers as numbers, the rest as text) to an .xlsx workbook of one sheet.</summary>
    internal static class XlsxWriter
    {
        private static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private static readonly XNamespace ContentTypes = "http://schemas.openxmlformats.org/package/2006/content-types";
        private static readonly XNamespace PackageRelationships = "http://schemas.openxmlformats.org/package/2006/relationships";
        private const string OfficeDocumentType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";
        private const string WorksheetType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet";

        internal static void Write(string path, IEnumerable<object[]> rows)
        {
            XElement data = new XElement(Main + "sheetData");
            int rowNumber = 0;
            foreach (object[] cells in rows)
            {
                rowNumber++;
                XElement row = new XElement(Main + "row", new XAttribute("r", rowNumber));
                for (int i = 0; i < cells.Length; i++)
                {
                    row.Add(Cell(ColumnName(i) + rowNumber, cells[i]));
                }
                data.Add(row);
            }

            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
            using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
            {
                Save(zip, "[Content_Types].xml", new XElement(ContentTypes + "Types",
                    new XElement(ContentTypes + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                    new XElement(ContentTypes + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                    new XElement(ContentTypes + "Override", new XAttribute("PartName", "/xl/workbook.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml")),
                    new XElement(ContentTypes + "Override", new XAttribute("PartName", "/xl/worksheets/sheet1.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml"))));
                Save(zip, "_rels/.rels", Relationships(OfficeDocumentType, "xl/workbook.xml"));
                Save(zip, "xl/workbook.xml", new XElement(Main + "workbook",
                    new XAttribute(XNamespace.Xmlns + "r", Rel),
                    new XElement(Main + "sheets",
                        new XElement(Main + "sheet", new XAttribute("name", "Sheet1"), new XAttribute("sheetId", 1), new XAttribute(Rel + "id", "rId1")))));
                Save(zip, "xl/_rels/workbook.xml.rels", Relationships(WorksheetType, "worksheets/sheet1.xml"));
                Save(zip, "xl/worksheets/sheet1.xml", new XElement(Main + "worksheet", data));
            }
        }

        private static XElement Relationships(string type, string target) =>
            new XElement(PackageRelationships + "Relationships",
                new XElement(PackageRelationships + "Relationship", new XAttribute("Id", "rId1"), new XAttribute("Type", type), new XAttribute("Target", target)));

        private static XElement Cell(string reference, object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return new XElement(Main + "c", new XAttribute("r", reference));
                case byte _:
                case short _:
                case int _:
                case long _:
                case float _:
                case double _:
                case decimal _:
                    return new XElement(Main + "c", new XAttribute("r", reference),
                        new XElement(Main + "v", Convert.ToString(value, CultureInfo.InvariantCulture)));
                default:
                    return new XElement(Main + "c", new XAttribute("r", reference), new XAttribute("t", "inlineStr"),
                        new XElement(Main + "is", new XElement(Main + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), Convert.ToString(value, CultureInfo.CurrentCulture))));
            }
        }

        /// <summary>A, B, ..., Z, AA, AB, ... for column 0, 1, ...</summary>
        private static string ColumnName(int index)
        {
            string name = string.Empty;
            for (int n = index + 1; n > 0; n = (n - 1) / 26)
            {
                name = (char)('A' + (n - 1) % 26) + name;
            }
            return name;
        }

        private static void Save(ZipArchive zip, string name, XElement root)
        {
            using (Stream stream = zip.CreateEntry(name).Open())
            {
                new XDocument(new XDeclaration("1.0", "utf-8", "yes"), root).Save(stream);
            }
        }
    }
}
