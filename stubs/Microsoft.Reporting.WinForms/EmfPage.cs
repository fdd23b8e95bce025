// Part of the report viewer stand-in: writes one laid out page as an A4 EMF. Text is drawn as filled polygons
// (GraphicsPath.AddString, flattened), since libgdiplus plays polygon records but not text or bitmap records.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;

namespace Microsoft.Reporting.WinForms
{
    internal static class EmfPage
    {
        // A4 at 100 dpi
        public const int Width = 827, Height = 1169, Margin = 60, LineHeight = 21;
        public static readonly StringFormat CellFormat = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter };

        /// <summary>Calls draw(text, cell, bold) for every cell and drawImage(image, box) for every image of the page,
        /// in page pixels.</summary>
        public static void Lay(List<ReportLine> lines, Action<string, RectangleF, bool> draw, Action<Image, RectangleF> drawImage)
        {
            var y = Margin;
            foreach (var line in lines)
            {
                if (line.Image != null)
                {
                    var height = ReportLine.ImageLines * LineHeight;
                    var width = Math.Min(Width - 2 * Margin, height * line.Image.Width / (float)line.Image.Height);
                    drawImage(line.Image, new RectangleF(Margin, y, width, width * line.Image.Height / line.Image.Width));
                    y += height;
                    continue;
                }
                var columnWidth = (Width - 2 * Margin) / (float)line.Cells.Length;
                for (var i = 0; i < line.Cells.Length; i++)
                    draw(line.Cells[i], new RectangleF(Margin + i * columnWidth, y, columnWidth - 4, LineHeight), line.Bold);
                y += LineHeight;
            }
        }

        public static byte[] Write(List<ReportLine> lines)
        {
            var records = new List<byte[]>();
            records.Add(Record(39, w => { w.Write(1); w.Write(0); w.Write(0); w.Write(0); }));  // EMR_CREATEBRUSHINDIRECT: black solid brush
            records.Add(Record(37, w => w.Write(1)));                                        // EMR_SELECTOBJECT
            Lay(lines, (text, cell, bold) =>
            {
                if (string.IsNullOrEmpty(text))
                    return;
                using (var path = new GraphicsPath())
                {
                    path.AddString(text, FontFamily.GenericSansSerif, bold ? (int)FontStyle.Bold : (int)FontStyle.Regular, 13f, cell, CellFormat);
                    path.Flatten();
                    if (path.PointCount > 0)
                        records.Add(PolyPolygon(path));
                }
            }, (image, box) => records.Add(Frame(box)));
            records.Add(Record(14, w => { w.Write(0); w.Write(16); w.Write(20); }));          // EMR_EOF
            var size = 108 + records.Sum(r => r.Length);
            var header = Record(1, w =>
            {
                WriteRect(w, 0, 0, Width - 1, Height - 1);      // bounds, pixels
                WriteRect(w, 0, 0, 21000, 29700);               // frame, 0.01 mm
                w.Write(0x464D4520); w.Write(0x10000); w.Write(size); w.Write(records.Count + 1);
                w.Write((short)2); w.Write((short)0);           // handles, reserved
                w.Write(0); w.Write(0); w.Write(0);             // description, palette
                w.Write(Width); w.Write(Height); w.Write(210); w.Write(297);
                w.Write(0); w.Write(0); w.Write(0);             // pixel format, OpenGL
                w.Write(210000); w.Write(297000);
            });
            return header.Concat(records.SelectMany(r => r)).ToArray();
        }

        /// <summary>libgdiplus plays no bitmap records: an image is printed as its frame</summary>
        private static byte[] Frame(RectangleF box)
        {
            using (var path = new GraphicsPath())
            {
                path.AddRectangle(box);
                path.AddRectangle(RectangleF.Inflate(box, -1, -1));
                return PolyPolygon(path);
            }
        }

        private static byte[] PolyPolygon(GraphicsPath path)
        {
            var points = path.PathPoints;
            var types = path.PathTypes;
            var counts = new List<int>();
            for (var i = 0; i < points.Length; i++)
            {
                if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start)
                    counts.Add(0);
                counts[counts.Count - 1]++;
            }
            var bounds = path.GetBounds();
            return Record(91, w =>                                                           // EMR_POLYPOLYGON16
            {
                WriteRect(w, (int)bounds.Left, (int)bounds.Top, (int)Math.Ceiling(bounds.Right), (int)Math.Ceiling(bounds.Bottom));
                w.Write(counts.Count);
                w.Write(points.Length);
                counts.ForEach(w.Write);
                foreach (var p in points)
                {
                    w.Write((short)Math.Round(p.X));
                    w.Write((short)Math.Round(p.Y));
                }
            });
        }

        private static void WriteRect(BinaryWriter w, int left, int top, int right, int bottom)
        {
            w.Write(left); w.Write(top); w.Write(right); w.Write(bottom);
        }

        private static byte[] Record(int type, Action<BinaryWriter> body)
        {
            using (var data = new MemoryStream())
            using (var w = new BinaryWriter(data))
            {
                body(w);
                var content = data.ToArray();
                using (var record = new MemoryStream())
                using (var rw = new BinaryWriter(record))
                {
                    rw.Write(type);
                    rw.Write(8 + content.Length);
                    rw.Write(content);
                    return record.ToArray();
                }
            }
        }
    }
}
