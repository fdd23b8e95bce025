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
        public static readonly StringFormat CellFormat = new StringFormat() { Trimming = StringTrimming.EllipsisCharacter };

        /// <summary>The lines a report line takes: an image ImageLines, text at least one, as many as its longest cell needs wrapped
        /// in its column (the definition's text boxes can grow).</summary>
        public static int LinesOf(ReportLine line)
        {
            if (line.Image != null)
                return ReportLine.ImageLines;
            using (var bitmap = new Bitmap(1, 1))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 13f, line.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
                return Math.Max(1, line.Cells.Select(c => (int)Math.Ceiling(graphics.MeasureString(c ?? "", font, (int)ColumnWidth(line) - 4, CellFormat).Height / LineHeight)).DefaultIfEmpty(1).Max());
        }

        private static float ColumnWidth(ReportLine line)
        {
            return (Width - 2 * Margin) / (float)line.Cells.Length;
        }

        /// <summary>Calls draw(text, cell, bold) for every cell and drawImage(image, box) for every image of the page,
        /// in page pixels.</summary>
        public static void Lay(List<ReportLine> lines, Action<string, RectangleF, bool> draw, Action<Image, RectangleF> drawImage)
        {
            var y = Margin;
            foreach (var line in lines)
            {
                var height = line.Lines * LineHeight;
                if (line.Image != null)
                {
                    var width = Math.Min(Width - 2 * Margin, height * line.Image.Width / (float)line.Image.Height);
                    drawImage(line.Image, new RectangleF(Margin, y, width, width * line.Image.Height / line.Image.Width));
                }
                for (var i = 0; i < line.Cells.Length; i++)
                    draw(line.Cells[i], new RectangleF(Margin + i * ColumnWidth(line), y, ColumnWidth(line) - 4, height), line.Bold);
                y += height;
            }
        }

        public static byte[] Write(List<ReportLine> lines)
        {
            var records = new List<byte[]>();
            records.Add(Record(37, w => w.Write(unchecked((int)0x80000004))));               // EMR_SELECTOBJECT: stock black brush
            records.Add(Record(37, w => w.Write(unchecked((int)0x80000008))));               // EMR_SELECTOBJECT: stock null pen
            Lay(lines, (text, cell, bold) =>
            {
                if (string.IsNullOrEmpty(text))
                    return;
                using (var path = new GraphicsPath())
                {
                    path.AddString(text, FontFamily.GenericSansSerif, bold ? (int)FontStyle.Bold : (int)FontStyle.Regular, 13f, cell, CellFormat);
                    path.Flatten();
                    records.AddRange(Fill(path, cell.Right));
                }
            }, (image, box) => records.AddRange(Frame(box)));
            records.Add(Record(14, w => { w.Write(0); w.Write(16); w.Write(20); }));          // EMR_EOF
            var size = 88 + records.Sum(r => r.Length);
            var header = Record(1, w =>
            {
                WriteRect(w, 0, 0, Width - 1, Height - 1);      // bounds, pixels
                WriteRect(w, 0, 0, 21000, 29700);               // frame, 0.01 mm
                w.Write(0x464D4520); w.Write(0x10000); w.Write(size); w.Write(records.Count + 1);
                w.Write((short)1); w.Write((short)0);           // handles, reserved
                w.Write(0); w.Write(0); w.Write(0);             // description, palette
                w.Write(Width); w.Write(Height); w.Write(210); w.Write(297);
            });                                                 // the plain 88-byte header: libgdiplus starts reading records there
            return header.Concat(records.SelectMany(r => r)).ToArray();
        }

        /// <summary>libgdiplus plays no bitmap records: an image is printed as its frame</summary>
        private static IEnumerable<byte[]> Frame(RectangleF box)
        {
            using (var path = new GraphicsPath())
            {
                path.AddRectangle(box);
                path.AddPolygon(new[] { new PointF(box.Left + 1, box.Top + 1), new PointF(box.Left + 1, box.Bottom - 1), new PointF(box.Right - 1, box.Bottom - 1), new PointF(box.Right - 1, box.Top + 1) });
                return Fill(path, float.MaxValue).ToList();         // read before the path is disposed
            }
        }

        /// <summary>
        /// Fills the path's figures. libgdiplus fills each polygon on its own, so they are filled by how deep each lies
        /// inside the others: outlines black, their holes white over them, a figure inside a hole (the c of ©) black
        /// again; figures of fewer than three points (libgdiplus refuses them) and those that reach past clipRight
        /// (text wider than its cell) are left out.
        /// </summary>
        private static IEnumerable<byte[]> Fill(GraphicsPath path, float clipRight)
        {
            var figures = new List<List<PointF>>();
            var all = path.PathPoints;
            var types = path.PathTypes;
            for (var i = 0; i < all.Length; i++)
            {
                if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start)
                    figures.Add(new List<PointF>());
                figures[figures.Count - 1].Add(all[i]);
            }
            figures.RemoveAll(f => f.Count < 3 || f.Max(p => p.X) > clipRight);
            if (figures.Count == 0)
                yield break;
            foreach (var layer in figures.GroupBy(f => figures.Count(other => other != f && Inside(f[0], other))).OrderBy(g => g.Key))
            {
                yield return Record(37, w => w.Write(unchecked((int)(layer.Key % 2 == 0 ? 0x80000004 : 0x80000000))));   // stock black or white brush
                yield return PolyPolygon(layer.ToList());
            }
            yield return Record(37, w => w.Write(unchecked((int)0x80000004)));
        }

        private static bool Inside(PointF point, List<PointF> figure)
        {
            var inside = false;
            for (int i = 0, j = figure.Count - 1; i < figure.Count; j = i++)
            {
                if ((figure[i].Y > point.Y) != (figure[j].Y > point.Y) && point.X < (figure[j].X - figure[i].X) * (point.Y - figure[i].Y) / (figure[j].Y - figure[i].Y) + figure[i].X)
                    inside = !inside;
            }
            return inside;
        }

        private static byte[] PolyPolygon(List<List<PointF>> figures)
        {
            var points = figures.SelectMany(f => f).ToArray();
            return Record(91, w =>                                                           // EMR_POLYPOLYGON16
            {
                WriteRect(w, (int)points.Min(p => p.X), (int)points.Min(p => p.Y), (int)Math.Ceiling(points.Max(p => p.X)), (int)Math.Ceiling(points.Max(p => p.Y)));
                w.Write(figures.Count);
                w.Write(points.Length);
                figures.ForEach(f => w.Write(f.Count));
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
