// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraPdfViewer
{
    public enum PdfZoomMode
    {
        Custom,
        ActualSize,
    }

    /// <summary>
    /// A viewer of a PDF document. This stand-in cannot draw PDF pages: it shows the name of the
    /// document loaded.
    /// </summary>
    public class PdfViewer : Control
    {
        private readonly Label documentLabel = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public PdfViewer()
        {
            Controls.Add(documentLabel);
        }

        public string DocumentFilePath { get; private set; } = string.Empty;

        public PdfZoomMode ZoomMode { get; set; }

        public void LoadDocument(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The document is not found.", path);
            }

            DocumentFilePath = path;
            documentLabel.Text = Path.GetFileName(path);
        }
    }
}
