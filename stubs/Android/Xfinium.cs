// Stand-in for Xfinium.Pdf (not served here), handing on to PdfPig: only what PDFManager calls.
// Corner arrays are in top-left page coordinates (y down), in the order bottom-left,
// bottom-right, top-right, top-left.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using PdfRectangle = UglyToad.PdfPig.Core.PdfRectangle;
using UglyToad.PdfPig.Writer;
using Xfinium.Pdf.Content;
using Xfinium.Pdf.Graphics;

namespace Xfinium.Pdf
{
    public class PdfFixedDocument
    {
        public PdfFixedDocument()
        {
            Pages = new PdfPageCollection();
        }

        public PdfFixedDocument(string fileName) : this(File.ReadAllBytes(fileName))
        {
        }

        public PdfFixedDocument(Stream stream) : this(ReadAll(stream))
        {
        }

        private PdfFixedDocument(byte[] bytes) : this()
        {
            var document = PdfDocument.Open(bytes);
            for (int i = 1; i <= document.NumberOfPages; i++)
                Pages.Add(new PdfPage(document, i));
        }

        private static byte[] ReadAll(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            return memory.ToArray();
        }

        public PdfPageCollection Pages { get; }

        /// <summary>Writes every page, with the lines drawn on it, to a new PDF file.</summary>
        public void Save(string fileName)
        {
            var builder = new PdfDocumentBuilder();
            foreach (var page in Pages)
            {
                var added = builder.AddPage(page.Source, page.Number);
                foreach (var (pen, path) in page.Graphics.Drawn)
                {
                    added.SetStrokeColor(pen.Color.R, pen.Color.G, pen.Color.B);
                    for (int i = 1; i < path.Points.Count; i++)
                        added.DrawLine(ToPdf(page, path.Points[i - 1]), ToPdf(page, path.Points[i]), pen.Width);
                }
            }
            File.WriteAllBytes(fileName, builder.Build());
        }

        private static UglyToad.PdfPig.Core.PdfPoint ToPdf(PdfPage page, Xfinium.Pdf.Graphics.PdfPoint point) => new UglyToad.PdfPig.Core.PdfPoint(point.X, page.Height - point.Y);
    }

    public class PdfPage
    {
        internal PdfPage(PdfDocument source, int number)
        {
            Source = source;
            Number = number;
            Page = source.GetPage(number);
        }

        internal PdfDocument Source { get; }

        internal int Number { get; }

        internal UglyToad.PdfPig.Content.Page Page { get; }

        public double Width => Page.Width;

        public double Height => Page.Height;

        public PdfGraphics Graphics { get; } = new PdfGraphics();
    }

    public class PdfPageCollection : IEnumerable<PdfPage>
    {
        private readonly List<PdfPage> pages = new List<PdfPage>();

        public int Count => pages.Count;

        public PdfPage this[int index] => pages[index];

        public void Add(PdfPage page) => pages.Add(page);

        public IEnumerator<PdfPage> GetEnumerator() => pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Xfinium.Pdf.Graphics
{
    public struct PdfPoint
    {
        public PdfPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }

    public class PdfRgbColor
    {
        public PdfRgbColor(byte r, byte g, byte b)
        {
            R = r; G = g; B = b;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static PdfRgbColor OrangeRed { get; } = new PdfRgbColor(255, 69, 0);
    }

    public class PdfPen
    {
        public PdfPen(PdfRgbColor color, double width)
        {
            Color = color;
            Width = width;
        }

        public PdfRgbColor Color { get; }

        public double Width { get; }
    }

    public class PdfPath
    {
        internal List<PdfPoint> Points { get; } = new List<PdfPoint>();

        /// <summary>
        /// This adds a point like any other, so when Save strokes the path it draws a line from the
        /// previous point to this one. In a PDF path, starting a subpath moves the pen without
        /// drawing.
        /// </summary>
        public void StartSubpath(double x, double y) => Points.Add(new PdfPoint(x, y));

        public void AddLineTo(double x, double y) => Points.Add(new PdfPoint(x, y));

        public void CloseSubpath()
        {
            // This joins back to the very first point of the whole path, not to the start of the
            // current subpath as a PDF close does. The two differ once a path holds more than one
            // subpath.
            if (Points.Count > 0) Points.Add(Points[0]);
        }
    }

    public class PdfGraphics
    {
        internal List<(PdfPen, PdfPath)> Drawn { get; } = new List<(PdfPen, PdfPath)>();

        public void DrawPath(PdfPen pen, PdfPath path) => Drawn.Add((pen, path));
    }
}

namespace Xfinium.Pdf.Content
{
    using Xfinium.Pdf.Graphics;

    public enum PdfTextSearchOptions
    {
        None = 0,
        CaseSensitive = 1,
    }

    public enum PdfVisualImageSaveFormat
    {
        Bmp,
    }

    public class PdfTextWord
    {
        public string Text { get; internal set; }
    }

    public class PdfTextFragment
    {
        public PdfPoint[] FragmentCorners { get; internal set; }
    }

    public class PdfTextSearchResult
    {
        public PdfTextFragmentCollection TextFragments { get; } = new PdfTextFragmentCollection();
    }

    public class PdfCollection<T> : IEnumerable<T>
    {
        internal readonly List<T> Items = new List<T>();

        public int Count => Items.Count;

        public T this[int index] => Items[index];

        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PdfTextWordCollection : PdfCollection<PdfTextWord> { }

    public class PdfTextFragmentCollection : PdfCollection<PdfTextFragment> { }

    public class PdfTextSearchResultCollection : PdfCollection<PdfTextSearchResult> { }

    public class PdfVisualImageCollection : PdfCollection<PdfVisualImage> { }

    public class PdfVisualImage
    {
        private readonly UglyToad.PdfPig.Content.IPdfImage image;

        internal PdfVisualImage(UglyToad.PdfPig.Content.IPdfImage image, PdfPoint[] corners)
        {
            this.image = image;
            ImageCorners = corners;
        }

        public PdfPoint[] ImageCorners { get; }

        /// <summary>Writes the image's decoded RGB or grey samples as a 24 bit BMP.</summary>
        public void Save(Stream stream, PdfVisualImageSaveFormat format)
        {
            if (!image.TryGetBytesAsMemory(out var memory)) memory = image.RawMemory.ToArray();
            var samples = memory.Span;
            int width = image.WidthInSamples, height = image.HeightInSamples;
            int components = Math.Max(1, samples.Length / Math.Max(1, width * height));
            int stride = (width * 3 + 3) & ~3;
            var writer = new BinaryWriter(stream);
            writer.Write((byte)'B'); writer.Write((byte)'M');
            writer.Write(54 + stride * height); writer.Write(0); writer.Write(54);
            writer.Write(40); writer.Write(width); writer.Write(height); writer.Write((short)1); writer.Write((short)24);
            writer.Write(0); writer.Write(stride * height); writer.Write(2835); writer.Write(2835); writer.Write(0); writer.Write(0);
            for (int y = height - 1; y >= 0; y--)
            {
                for (int x = 0; x < width; x++)
                {
                    int p = (y * width + x) * components;
                    byte r = samples[p], g = components >= 3 ? samples[p + 1] : r, b = components >= 3 ? samples[p + 2] : r;
                    writer.Write(b); writer.Write(g); writer.Write(r);
                }
                for (int pad = width * 3; pad < stride; pad++) writer.Write((byte)0);
            }
            writer.Flush();
        }
    }

    public class PdfContentExtractor
    {
        private readonly PdfPage page;

        public PdfContentExtractor(PdfPage page)
        {
            this.page = page;
        }

        private PdfPoint[] Corners(PdfRectangle box)
        {
            double height = page.Height, top = height - box.Top, bottom = height - box.Bottom;
            return new[] { new PdfPoint(box.Left, bottom), new PdfPoint(box.Right, bottom), new PdfPoint(box.Right, top), new PdfPoint(box.Left, top) };
        }

        public PdfTextWordCollection ExtractWords()
        {
            var words = new PdfTextWordCollection();
            foreach (var word in page.Page.GetWords())
                words.Items.Add(new PdfTextWord { Text = word.Text });
            return words;
        }

        public PdfVisualImageCollection ExtractImages(bool withData)
        {
            var images = new PdfVisualImageCollection();
            foreach (var image in page.Page.GetImages())
                images.Items.Add(new PdfVisualImage(image, Corners(image.BoundingBox)));
            return images;
        }

        /// <summary>Every occurrence of the text in the page's letters, one fragment per line it spans.</summary>
        public PdfTextSearchResultCollection SearchText(string text, PdfTextSearchOptions options)
        {
            var results = new PdfTextSearchResultCollection();
            var letters = page.Page.Letters;
            var content = string.Concat(letters.Select(l => l.Value));
            var comparison = options.HasFlag(PdfTextSearchOptions.CaseSensitive) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            if (string.IsNullOrEmpty(text)) return results;
            for (int at = content.IndexOf(text, comparison); at >= 0; at = content.IndexOf(text, at + text.Length, comparison))
            {
                var result = new PdfTextSearchResult();
                foreach (var line in letters.Skip(at).Take(text.Length).GroupBy(l => Math.Round(l.StartBaseLine.Y)))
                {
                    var boxes = line.Select(l => l.BoundingBox).ToList();
                    var box = new PdfRectangle(boxes.Min(b => b.Left), boxes.Min(b => b.Bottom), boxes.Max(b => b.Right), boxes.Max(b => b.Top));
                    result.TextFragments.Items.Add(new PdfTextFragment { FragmentCorners = Corners(box) });
                }
                results.Items.Add(result);
            }
            return results;
        }
    }
}

namespace Xfinium.Pdf.Rendering
{
    public enum PdfRenderQuality
    {
        Normal,
    }
}
