// Part of the Android host stand-in: a plain stand-in for the Java side of the bound lormevik PDF
// view library, whose pages are drawn by a native renderer that is not rebuilt here. A page handle
// keeps what create and layout were given; size, position, page number and coordinates answer
// from that (a linear map by the layout's scale, PDF y pointing up); render and block calls draw
// nothing and tell the listener as their names say.
using System;
using System.Collections.Generic;
using Android.Graphics;
using Java.Interop;

namespace JavaSide.Lormevik
{
    /// <summary>
    /// Page handles are keys into one static table and count up from 1, so a destroyed handle is
    /// not handed out again and any later call on it throws ArgumentException. A new layout clears
    /// both drawn flags, so finished and blkRendered answer false until the next render call or
    /// block start; blkEnd clears the block flag again. A GLBlock keeps only its rectangle and two
    /// flags, and gl_start succeeds only after bk_render and before bk_destroy.
    /// </summary>
    [JavaClass("com/lormevik/pdf/Document")]
    public class Document
    {
    }

    [JavaClass("com/lormevik/pdf/BMP")]
    public class BMP
    {
    }

    /// <summary>Maps a view point to the page: pdf = (view - offset) / scale.</summary>
    [JavaClass("com/lormevik/pdf/Matrix")]
    public class Matrix
    {
        public float scale;
        public float dx;
        public float dy;
    }

    [JavaClass("com/lormevik/pdf/VNPage")]
    public class VNPage
    {
        private class Page
        {
            public object Document;
            public int PageNo, Width, Height, X, Y;
            public float Scale = 1;
            public bool Clip, Rendered, BlocksRendered;
            public Bitmap.Config Config;
        }

        private static readonly Dictionary<long, Page> pages = new Dictionary<long, Page>();
        private static long next;

        private static Page Get(long page) => pages.TryGetValue(page, out var found) ? found : throw new ArgumentException("No page " + page);

        private static void Tell(object listener, string name, long page)
        {
            if (listener != null) Jvm.Invoke(listener, name, "(J)V", page);
        }

        public static long create(long document, int pageNo, int width, int height, Bitmap.Config config)
        {
            lock (pages)
            {
                pages[++next] = new Page { Document = document, PageNo = pageNo, Width = width, Height = height, Config = config };
                return next;
            }
        }

        public static long createFromSuperDoc(long document, int pageNo, int width, int height, Bitmap.Config config) => create(document, pageNo, width, height, config);

        public static void layout(long page, int x, int y, float scale, bool clip)
        {
            var p = Get(page);
            p.X = x; p.Y = y; p.Scale = scale; p.Clip = clip;
            p.Rendered = p.BlocksRendered = false;
        }

        public static void setX(long page, int x) => Get(page).X = x;
        public static int getX(long page) => Get(page).X;
        public static int getY(long page) => Get(page).Y;
        public static int getWidth(long page) => (int)(Get(page).Width * Get(page).Scale);
        public static int getHeight(long page) => (int)(Get(page).Height * Get(page).Scale);
        public static int getPageNo(long page) => Get(page).PageNo;

        public static float toDIBX(long page, float pdfX) => pdfX * Get(page).Scale;
        public static float toDIBY(long page, float pdfY) => (Get(page).Height - pdfY) * Get(page).Scale;
        public static int getVX(long page, float pdfX) => Get(page).X + (int)toDIBX(page, pdfX);
        public static int getVY(long page, float pdfY) => Get(page).Y + (int)toDIBY(page, pdfY);
        public static float getPDFX(long page, int viewX) => (viewX - Get(page).X) / Get(page).Scale;
        public static float getPDFY(long page, int viewY) => Get(page).Height - (viewY - Get(page).Y) / Get(page).Scale;
        public static float toPDFX(long page, float viewX, float scrollX) => getPDFX(page, (int)(viewX + scrollX));
        public static float toPDFY(long page, float viewY, float scrollY) => getPDFY(page, (int)(viewY + scrollY));
        public static float toPDFSize(long page, float size) => size / Get(page).Scale;

        public static Matrix InvertMatrix(long page, float scrollX, float scrollY)
        {
            var p = Get(page);
            return new Matrix { scale = 1 / p.Scale, dx = p.X - scrollX, dy = p.Y - scrollY };
        }

        /// <summary>-1 when the page lies wholly before the range, 1 after it, 0 when they meet.</summary>
        public static int locVert(long page, int top, int bottom) => getY(page) + getHeight(page) <= top ? -1 : getY(page) >= bottom ? 1 : 0;
        public static int lovHorz(long page, int left, int right) => getX(page) + getWidth(page) <= left ? -1 : getX(page) >= right ? 1 : 0;

        public static void renderAsync(long page, object listener, int left, int top, int right, int bottom) => renderSync(page, listener, left, top, right, bottom);

        public static void renderSync(long page, object listener, int left, int top, int right, int bottom)
        {
            Get(page).Rendered = true;
            Tell(listener, "Render", page);
        }

        public static void zoomConfirm(long page, object listener, int left, int top, int right, int bottom) => renderSync(page, listener, left, top, right, bottom);

        public static bool finished(long page) => Get(page).Rendered;

        public static void clips(long page, object listener, bool clip) => Get(page).Clip = clip;

        public static void blkStart(long page, object listener, float left, float top, float right, float bottom) => blkStart1(page, listener);
        public static void blkStart0(long page, object listener, float x, float y) => blkStart1(page, listener);
        public static void blkStart2(long page, object listener, float x, float y) => blkStart1(page, listener);

        public static void blkStart1(long page, object listener)
        {
            Get(page).BlocksRendered = true;
            Tell(listener, "BlkRender", page);
        }

        public static bool blkRendered(long page) => Get(page).BlocksRendered;

        public static bool blkDraw(long page, object listener, Canvas canvas, float left, float top, float right, float bottom, int x, int y) => blkRendered(page);

        public static void blkEnd(long page, object listener)
        {
            Get(page).BlocksRendered = false;
            Tell(listener, "BlkDealloc", page);
        }

        public static void endPage(long page, object listener) => Tell(listener, "Dealloc", page);

        public static void destroy(long page, object listener)
        {
            Get(page);
            lock (pages) pages.Remove(page);
            Tell(listener, "Dealloc", page);
        }

        public static long Draw(long page, object listener, object bmp, int x, int y) => page;
        public static void DrawStep2(long page, object bmp, long result) { }
        public static bool drawStep1(long page, object listener, Canvas canvas, long result) => finished(page);
        public static void ZoomStart(long page, object bmp, int x) { }
        public static void resultDestroy(long result) { }
    }

    [JavaClass("com/lormevik/view/GLBlock")]
    public class GLBlock
    {
        public static int m_cell_size = 256;

        private readonly object document;
        private readonly int pageNo, x, y, w, h;
        private readonly float scale;
        private bool started, rendered;

        public GLBlock(GLBlock source, object document)
        {
            this.document = document;
            pageNo = source.pageNo; scale = source.scale;
            x = source.x; y = source.y; w = source.w; h = source.h;
        }

        public GLBlock(object document, int pageNo, float scale, int x, int y, int w, int h, int flags)
        {
            this.document = document;
            this.pageNo = pageNo; this.scale = scale;
            this.x = x; this.y = y; this.w = w; this.h = h;
        }

        public int GetX() => x;
        public int GetY() => y;
        public int GetW() => w;
        public int GetH() => h;
        public int GetRight() => x + w;
        public int GetBottom() => y + h;
        public int GetPageNo() => pageNo;

        /// <summary>Whether the block meets the rectangle.</summary>
        public bool isCross(int left, int top, int right, int bottom) => x < right && x + w > left && y < bottom && y + h > top;

        public void bk_render() => rendered = true;
        public void bk_destroy() => rendered = false;
        public bool gl_start() => started = rendered;
        public bool gl_make_text() => started;
        public bool gl_end(object gl) { bool was = started; started = false; return was; }
        public void gl_draw(object gl, int left, int top, int right, int bottom, int flags) { }
        public void gl_draw_curl(object gl, int left, int top, int right, int bottom, int flags) { }

        public static Java.Nio.ByteBuffer create_buf(sbyte[] data) => Java.Nio.ByteBuffer.Wrap(data);
        public static Java.Nio.IntBuffer create_buf(int[] data) => Java.Nio.IntBuffer.Wrap(data);
        public static void drawQuadColor(object gl, int a, int b, int c, int d, int e, int f, int g, int h, int i, float r, float gr, float bl) { }
        public static void drawQuadFixed(object gl, int a, int b, int c, int d, int e, int f, int g, int h, int i, int j, int k, int l, float m, int n, int o, int p) { }
    }
}
