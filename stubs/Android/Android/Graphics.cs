// Part of the Android host stand-in: android.graphics. A Bitmap is its ARGB pixels; a Canvas draws
// rectangles, circles and bitmaps into one.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;

        public static Color Argb(int alpha, int red, int green, int blue) => new Color((alpha << 24) | (red << 16) | (green << 8) | blue);

        public int ToArgb() => argb;

        public static implicit operator int(Color color) => color.argb;

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Transparent => new Color(0);
        public static Color Red => new Color(unchecked((int)0xFFFF0000));

        public override string ToString() => "#" + ((uint)argb).ToString("X8");
    }

    [Register("android/graphics/Bitmap")]
    public sealed class Bitmap : Java.Lang.Object
    {
        private readonly int[] pixels;

        public int Width { get; }

        public int Height { get; }

        private Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
            pixels = new int[width * height];
        }

        /// <summary>
        /// The config is ignored in this stub; pixels are always stored as ARGB ints.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0) throw new ArgumentException("width and height must be > 0");
            return new Bitmap(width, height);
        }

        /// <summary>
        /// Android throws when the area leaves the source, but this stub does no bounds check: an x
        /// past the width reads from the next row.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
        {
            var bitmap = CreateBitmap(width, height, Config.Argb8888);
            for (int j = 0; j < height; j++)
                for (int i = 0; i < width; i++)
                    bitmap.SetPixel(i, j, source.GetPixel(x + i, y + j));
            return bitmap;
        }

        public int GetPixel(int x, int y) => pixels[y * Width + x];

        public void SetPixel(int x, int y, int color) => pixels[y * Width + x] = color;

        [Register("android/graphics/Bitmap$Config")]
        public sealed class Config : Java.Lang.Object
        {
            private readonly string name;

            private Config(string name)
            {
                this.name = name;
            }

            public static Config Argb8888 { get; } = new Config("ARGB_8888");

            public override string ToString() => name;
        }
    }

    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; } = Color.Black;

        /// <summary>
        /// Stored but never read by Canvas in this stub, so shapes get hard pixel edges, whereas
        /// Android smooths them when this is set.
        /// </summary>
        public bool AntiAlias { get; set; }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;

        public Rect()
        {
        }

        public Rect(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
    }

    public class RectF : Java.Lang.Object
    {
        public float Left, Top, Right, Bottom;

        public RectF(float left, float top, float right, float bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
    }

    [Register("android/graphics/Canvas")]
    public class Canvas : Java.Lang.Object
    {
        private readonly Bitmap bitmap;

        public Canvas(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        /// <summary>Source-over blending of one pixel.</summary>
        private void Blend(int x, int y, int color)
        {
            if (bitmap == null || x < 0 || y < 0 || x >= bitmap.Width || y >= bitmap.Height) return;
            var source = new Color(color);
            if (source.A == 255) { bitmap.SetPixel(x, y, color); return; }
            var destination = new Color(bitmap.GetPixel(x, y));
            double a = source.A / 255.0, b = destination.A / 255.0 * (1 - a), outA = a + b;
            if (outA <= 0) { bitmap.SetPixel(x, y, 0); return; }
            int Mix(byte s, byte d) => (int)Math.Round((s * a + d * b) / outA);
            bitmap.SetPixel(x, y, Color.Argb((int)Math.Round(outA * 255), Mix(source.R, destination.R), Mix(source.G, destination.G), Mix(source.B, destination.B)));
        }

        public void DrawColor(Color color)
        {
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    Blend(x, y, color);
        }

        public void DrawRect(float left, float top, float right, float bottom, Paint paint)
        {
            for (int y = (int)Math.Floor(top); y < (int)Math.Ceiling(bottom); y++)
                for (int x = (int)Math.Floor(left); x < (int)Math.Ceiling(right); x++)
                    Blend(x, y, paint.Color);
        }

        public void DrawRect(Rect rect, Paint paint) => DrawRect(rect.Left, rect.Top, rect.Right, rect.Bottom, paint);

        public void DrawRect(RectF rect, Paint paint) => DrawRect(rect.Left, rect.Top, rect.Right, rect.Bottom, paint);

        public void DrawCircle(float cx, float cy, float radius, Paint paint)
        {
            for (int y = (int)Math.Floor(cy - radius); y <= (int)Math.Ceiling(cy + radius); y++)
                for (int x = (int)Math.Floor(cx - radius); x <= (int)Math.Ceiling(cx + radius); x++)
                    if ((x + 0.5 - cx) * (x + 0.5 - cx) + (y + 0.5 - cy) * (y + 0.5 - cy) <= radius * radius)
                        Blend(x, y, paint.Color);
        }

        /// <summary>
        /// The paint is ignored and the offsets are truncated to whole pixels here; Android applies
        /// the paint's alpha and filtering.
        /// </summary>
        public void DrawBitmap(Bitmap source, float left, float top, Paint paint)
        {
            for (int y = 0; y < source.Height; y++)
                for (int x = 0; x < source.Width; x++)
                    Blend(x + (int)left, y + (int)top, source.GetPixel(x, y));
        }
    }
}
