// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Draws on a Graphics, keeping the brushes it makes until it is disposed.</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
        private readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();

        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public Brush GetSolidBrush(Color color)
        {
            if (!brushes.TryGetValue(color, out SolidBrush brush))
            {
                brush = new SolidBrush(color);
                brushes.Add(color, brush);
            }

            return brush;
        }

        public Pen GetPen(Color color)
        {
            if (!pens.TryGetValue(color, out Pen pen))
            {
                pen = new Pen(color);
                pens.Add(color, pen);
            }

            return pen;
        }

        public void FillRectangle(Brush brush, Rectangle bounds) => Graphics.FillRectangle(brush, bounds);

        public void DrawRectangle(Pen pen, RectangleF bounds) => Graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);

        public void DrawRectangle(Pen pen, Rectangle bounds) => Graphics.DrawRectangle(pen, bounds);

        public SizeF CalcTextSize(string text, Font font) => Graphics.MeasureString(text, font);

        public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth) => Graphics.MeasureString(text, font, maxWidth, format);

        public void DrawString(string text, Font font, Brush brush, RectangleF bounds) => Graphics.DrawString(text, font, brush, bounds);

        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) => Graphics.DrawString(text, font, brush, bounds, format);

        public void DrawImage(Image image, Rectangle bounds) => Graphics.DrawImage(image, bounds);

        public void Dispose()
        {
            foreach (SolidBrush brush in brushes.Values)
            {
                brush.Dispose();
            }

            brushes.Clear();
            foreach (Pen pen in pens.Values)
            {
                pen.Dispose();
            }

            pens.Clear();
        }
    }
}
