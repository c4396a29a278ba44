// Part of the Android host stand-in: BitmapFactory (BMP, as the app decodes), PdfRenderer (page
// count and sizes through PdfPig; a page renders blank, since a renderer is not rebuilt) and the
// namespaces the app imports.
using System;
using System.IO;
using Android.OS;

namespace Android.Graphics
{
    public static class BitmapFactory
    {
        /// <summary>Decodes an uncompressed 24 or 32 bit BMP; null for anything else.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            if (data == null || length < 54 || data[offset] != 'B' || data[offset + 1] != 'M') return null;
            int pixels = BitConverter.ToInt32(data, offset + 10);
            int width = BitConverter.ToInt32(data, offset + 18);
            int height = BitConverter.ToInt32(data, offset + 22);
            int bits = BitConverter.ToInt16(data, offset + 28);
            if (bits != 24 && bits != 32) return null;
            bool bottomUp = height > 0;
            height = Math.Abs(height);
            int bytes = bits / 8, stride = (width * bytes + 3) & ~3;
            var bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            for (int y = 0; y < height; y++)
            {
                int row = offset + pixels + (bottomUp ? height - 1 - y : y) * stride;
                for (int x = 0; x < width; x++)
                {
                    int p = row + x * bytes;
                    bitmap.SetPixel(x, y, Color.Argb(bits == 32 ? data[p + 3] : 255, data[p + 2], data[p + 1], data[p]));
                }
            }
            return bitmap;
        }
    }
}

namespace Android.Graphics.Pdf
{
    public enum PdfRenderMode
    {
        ForDisplay = 1,
        ForPrint = 2,
    }

    public sealed class PdfRenderer : Java.Lang.Object
    {
        private readonly UglyToad.PdfPig.PdfDocument document;

        public PdfRenderer(ParcelFileDescriptor input)
        {
            document = UglyToad.PdfPig.PdfDocument.Open(File.ReadAllBytes(input.Path));
        }

        public int PageCount => document.NumberOfPages;

        /// <summary>
        /// Opening a page while another is still open goes through here; Android throws until the
        /// open page is closed.
        /// </summary>
        public Page OpenPage(int index) => new Page(document.GetPage(index + 1));

        public void Close() => document.Dispose();

        public sealed class Page : Java.Lang.Object
        {
            internal Page(UglyToad.PdfPig.Content.Page page)
            {
                Width = (int)Math.Round(page.Width);
                Height = (int)Math.Round(page.Height);
            }

            public int Width { get; }

            public int Height { get; }

            /// <summary>A renderer is not rebuilt: the page renders as a white sheet.</summary>
            public void Render(Bitmap destination, Rect destClip, Matrix transform, PdfRenderMode renderMode) => new Canvas(destination).DrawColor(Color.White);

            /// <summary>
            /// Closing a page does nothing in this stub; on Android it ends the page, so that
            /// another can be opened.
            /// </summary>
            public void Close()
            {
            }
        }
    }
}

namespace Android.Graphics
{
    public class Matrix : Java.Lang.Object
    {
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
    }
}

namespace Android.Text
{
    public enum InputTypes
    {
        ClassText = 1,
    }
}
