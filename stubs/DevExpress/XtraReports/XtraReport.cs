// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A report: the data it shows and its layout. This stand-in draws no bands or controls: its layout file
    /// keeps the report's data member and whether it asks for its parameters.
    /// </summary>
    public class XtraReport
    {
        public object DataSource { get; set; }

        public string DataMember { get; set; } = string.Empty;

        /// <summary>Whether the report asks for its parameters before it is shown.</summary>
        public bool RequestParameters { get; set; } = true;

        /// <summary>The file the layout was loaded from or saved to last; null while there is none.</summary>
        internal string LayoutFile { get; private set; }

        /// <summary>A report with the layout saved in the file (the stand-in's layout holds no state beyond its settings).</summary>
        public static XtraReport FromFile(string path, bool loadState)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The report layout is not found.", path);
            }

            var layout = new XmlDocument();
            layout.Load(path);
            XmlElement root = layout.DocumentElement;
            if (root == null || root.Name != nameof(XtraReport))
            {
                throw new InvalidDataException("The file holds no report layout: " + path);
            }

            return new XtraReport
            {
                DataMember = root.GetAttribute(nameof(DataMember)),
                RequestParameters = !bool.TryParse(root.GetAttribute(nameof(RequestParameters)), out bool request) || request,
                LayoutFile = path,
            };
        }

        /// <summary>Writes the layout to the file.</summary>
        public void SaveLayout(string fileName)
        {
            var layout = new XmlDocument();
            XmlElement root = layout.CreateElement(nameof(XtraReport));
            root.SetAttribute(nameof(DataMember), DataMember ?? string.Empty);
            root.SetAttribute(nameof(RequestParameters), RequestParameters.ToString());
            layout.AppendChild(root);
            layout.Save(fileName);
            LayoutFile = fileName;
        }

        /// <summary>A grid that shows the report's data: the table named by DataMember of the data source.</summary>
        internal DataGridView CreateDataView()
        {
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
            };
            grid.DataSource = DataSource;
            if (!string.IsNullOrEmpty(DataMember))
            {
                grid.DataMember = DataMember;
            }

            return grid;
        }
    }

    /// <summary>Shows a report's preview: its data in a dialog.</summary>
    public class ReportPrintTool : IDisposable
    {
        private XtraForm form;

        public ReportPrintTool(XtraReport report)
        {
            Report = report ?? throw new ArgumentNullException(nameof(report));
        }

        public XtraReport Report { get; }

        public void ShowPreviewDialog()
        {
            form?.Dispose();
            form = new XtraForm { Text = "Preview", StartPosition = FormStartPosition.CenterScreen, Size = new System.Drawing.Size(800, 600) };
            form.Controls.Add(Report.CreateDataView());
            form.ShowDialog();
        }

        public void Dispose()
        {
            form?.Dispose();
            form = null;
        }
    }

    /// <summary>
    /// Shows a report's designer: its settings and its data in a dialog, with a button that saves the layout
    /// to the file it came from.
    /// </summary>
    public class ReportDesignTool : IDisposable
    {
        private XtraForm form;

        public ReportDesignTool(XtraReport report)
        {
            Report = report ?? throw new ArgumentNullException(nameof(report));
        }

        public XtraReport Report { get; }

        public void ShowDesignerDialog()
        {
            form?.Dispose();
            form = new XtraForm { Text = "Report Designer", StartPosition = FormStartPosition.CenterScreen, Size = new System.Drawing.Size(900, 600) };
            var split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = Report });
            split.Panel2.Controls.Add(Report.CreateDataView());
            var save = new SimpleButton { Text = "Save", Dock = DockStyle.Bottom, Enabled = Report.LayoutFile != null };
            save.Click += (sender, e) => Report.SaveLayout(Report.LayoutFile);
            form.Controls.Add(split);
            form.Controls.Add(save);
            form.ShowDialog();
        }

        public void Dispose()
        {
            form?.Dispose();
            form = null;
        }
    }
}
