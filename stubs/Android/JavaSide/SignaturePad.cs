// Part of the Android host stand-in: the Java side of the bound signature pad library
// (com.github.veltelix.signaturepad), written in C# from the binding's names. It does the real
// work: touch points become cubic Bezier curves whose stroke width follows the drawing speed,
// drawn into a bitmap and kept as SVG paths.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Java.Interop;
using JavaSide.Android;

namespace JavaSide.Signaturepad
{
    /// <summary>
    /// Down starts a stroke and doubles its first point. Once four points are held, each new point
    /// adds the curve between the middle two, using control points from controlPoints, and then
    /// drops the oldest point. The new width is maxWidth / (velocity + 1), but no less than
    /// minWidth. The velocity blends this curve's speed with the last one by velocityFilterWeight,
    /// so a blended 1 pixel per ms gives 7 / 2 = 3.5. addBezier stamps circles along the curve into
    /// a bitmap made on first use, while SvgBuilder joins curves of one rounded width into one
    /// path. A stroke that never reached four points becomes a single dot on Up.
    /// </summary>
    [JavaClass("com/github/veltelix/signaturepad/utils/TimedPoint")]
    public class TimedPoint
    {
        public float x;
        public float y;
        public long timestamp;

        public TimedPoint set(float x, float y)
        {
            this.x = x;
            this.y = y;
            timestamp = Environment.TickCount64;
            return this;
        }

        /// <summary>Speed in pixels per millisecond from an earlier point.</summary>
        public float velocityFrom(TimedPoint start)
        {
            long diff = timestamp - start.timestamp;
            if (diff <= 0) diff = 1;
            float velocity = distanceTo(start) / diff;
            return float.IsInfinity(velocity) || float.IsNaN(velocity) ? 0 : velocity;
        }

        public float distanceTo(TimedPoint point) => (float)Math.Sqrt(Math.Pow(point.x - x, 2) + Math.Pow(point.y - y, 2));
    }

    [JavaClass("com/github/veltelix/signaturepad/utils/ControlTimedPoints")]
    public class ControlTimedPoints
    {
        public TimedPoint c1;
        public TimedPoint c2;

        public ControlTimedPoints set(TimedPoint c1, TimedPoint c2)
        {
            this.c1 = c1;
            this.c2 = c2;
            return this;
        }
    }

    [JavaClass("com/github/veltelix/signaturepad/utils/Bezier")]
    public class Bezier
    {
        public TimedPoint startPoint;
        public TimedPoint control1;
        public TimedPoint control2;
        public TimedPoint endPoint;

        public Bezier set(TimedPoint startPoint, TimedPoint control1, TimedPoint control2, TimedPoint endPoint)
        {
            this.startPoint = startPoint;
            this.control1 = control1;
            this.control2 = control2;
            this.endPoint = endPoint;
            return this;
        }

        /// <summary>The curve's length, summed over ten straight steps.</summary>
        public float length()
        {
            const int steps = 10;
            double length = 0, px = 0, py = 0;
            for (int i = 0; i <= steps; i++)
            {
                float t = (float)i / steps;
                double cx = point(t, startPoint.x, control1.x, control2.x, endPoint.x);
                double cy = point(t, startPoint.y, control1.y, control2.y, endPoint.y);
                if (i > 0) length += Math.Sqrt((cx - px) * (cx - px) + (cy - py) * (cy - py));
                px = cx;
                py = cy;
            }
            return (float)length;
        }

        /// <summary>One coordinate of the cubic curve at t.</summary>
        public double point(float t, float start, float c1, float c2, float end)
        {
            double u = 1 - t;
            return start * u * u * u + 3.0 * c1 * u * u * t + 3.0 * c2 * u * t * t + end * t * t * t;
        }
    }

    [JavaClass("com/github/veltelix/signaturepad/utils/SvgPoint")]
    public class SvgPoint
    {
        public readonly int x;
        public readonly int y;

        public SvgPoint(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public SvgPoint(TimedPoint point) : this((int)Math.Round(point.x), (int)Math.Round(point.y))
        {
        }

        public string toAbsoluteCoordinates() => x + "," + y;

        public string toRelativeCoordinates(SvgPoint reference) => (x - reference.x) + "," + (y - reference.y);

        public override bool Equals(object obj) => obj is SvgPoint other && other.x == x && other.y == y;

        public override int GetHashCode() => x * 31 + y;

        public override string ToString() => toAbsoluteCoordinates();
    }

    /// <summary>One SVG path of one stroke width: a move, then relative cubic curves.</summary>
    [JavaClass("com/github/veltelix/signaturepad/utils/SvgPathBuilder")]
    public class SvgPathBuilder
    {
        public static readonly Java.Lang.Character SVG_MOVE = new Java.Lang.Character('M');
        public static readonly Java.Lang.Character SVG_RELATIVE_CUBIC_BEZIER_CURVE = new Java.Lang.Character('c');

        private readonly StringBuilder path = new StringBuilder();
        private readonly Java.Lang.Integer strokeWidth;
        private readonly SvgPoint start;
        private SvgPoint last;

        public SvgPathBuilder(SvgPoint start, Java.Lang.Integer strokeWidth)
        {
            this.start = start;
            this.strokeWidth = strokeWidth;
            last = start;
            path.Append(SVG_RELATIVE_CUBIC_BEZIER_CURVE);
        }

        public Java.Lang.Integer getStrokeWidth() => strokeWidth;

        public SvgPoint getLastPoint() => last;

        public SvgPathBuilder append(SvgPoint control1, SvgPoint control2, SvgPoint end)
        {
            path.Append(control1.toRelativeCoordinates(last)).Append(' ')
                .Append(control2.toRelativeCoordinates(last)).Append(' ')
                .Append(end.toRelativeCoordinates(last)).Append(' ');
            last = end;
            return this;
        }

        public override string ToString() =>
            "<path stroke-width=\"" + strokeWidth + "\" d=\"" + SVG_MOVE + start.toAbsoluteCoordinates() + path.ToString().TrimEnd() + "\"/>";
    }

    [JavaClass("com/github/veltelix/signaturepad/utils/SvgBuilder")]
    public class SvgBuilder
    {
        private readonly StringBuilder paths = new StringBuilder();
        private SvgPathBuilder current;

        public void clear()
        {
            paths.Clear();
            current = null;
        }

        /// <summary>The whole drawing as an SVG document of the given size.</summary>
        public string build(int width, int height)
        {
            var content = new StringBuilder(paths.ToString());
            if (current != null) content.Append(current);
            return "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>"
                + "<svg xmlns=\"http://www.w3.org/2000/svg\" version=\"1.2\" baseProfile=\"tiny\" height=\"" + height + "\" width=\"" + width + "\" viewBox=\"0 0 " + width + " " + height + "\">"
                + "<g stroke-linejoin=\"round\" stroke-linecap=\"round\" fill=\"none\" stroke=\"black\">" + content + "</g></svg>";
        }

        /// <summary>Adds a curve: to the current path when it goes on from its end with the same
        /// rounded width, else as a new path.</summary>
        public SvgBuilder append(Bezier curve, float strokeWidth)
        {
            int width = (int)Math.Round(strokeWidth);
            var start = new SvgPoint(curve.startPoint);
            if (current == null || current.getStrokeWidth().IntValue() != width || !current.getLastPoint().Equals(start))
            {
                if (current != null) paths.Append(current);
                current = new SvgPathBuilder(start, new Java.Lang.Integer(width));
            }
            current.append(new SvgPoint(curve.control1), new SvgPoint(curve.control2), new SvgPoint(curve.endPoint));
            return this;
        }
    }

    [JavaClass("com/github/veltelix/signaturepad/view/ViewCompat")]
    public class ViewCompat
    {
        public static bool isLaidOut(object view) => view is JavaView java ? java.isLaidOut() : ((View)view).IsLaidOut;
    }

    [JavaClass("com/github/veltelix/signaturepad/view/ViewTreeObserverCompat")]
    public class ViewTreeObserverCompat
    {
        public static void removeOnGlobalLayoutListener(ViewTreeObserver observer, object listener)
        {
            observer.RemoveOnGlobalLayoutListener((ViewTreeObserver.IOnGlobalLayoutListener)Java.Lang.Object.GetObject(Jvm.HandleOf(listener), global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof(ViewTreeObserver.IOnGlobalLayoutListener)));
        }
    }

    /// <summary>Joins one of the three single-callback listeners to a pad's OnSignedListener.</summary>
    [JavaClass("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter")]
    public class SignaturePadBindingAdapter
    {
        private const string Adapter = "com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$";

        /// <summary>The overloads with one listener: which callback it is comes from its interface.</summary>
        public static void setOnSignedListener(SignaturePad pad, object listener)
        {
            var names = Jvm.ClassNamesOf(listener).ToList();
            setOnSignedListener(pad, names.Contains(Adapter + "OnStartSigningListener") ? listener : null,
                names.Contains(Adapter + "OnSignedListener") ? listener : null, names.Contains(Adapter + "OnClearListener") ? listener : null);
        }

        public static void setOnSignedListener(SignaturePad pad, object onStartSigning, object onSigned, object onClear)
        {
            pad.setOnSignedListener(new Listener(onStartSigning, onSigned, onClear));
        }

        private class Listener : SignaturePad.OnSignedListener
        {
            private readonly object startSigningTarget, signedTarget, clearTarget;

            public Listener(object startSigningTarget, object signedTarget, object clearTarget)
            {
                this.startSigningTarget = startSigningTarget;
                this.signedTarget = signedTarget;
                this.clearTarget = clearTarget;
            }

            public void onStartSigning() { if (startSigningTarget != null) Jvm.Invoke(startSigningTarget, "onStartSigning", "()V"); }
            public void onSigned() { if (signedTarget != null) Jvm.Invoke(signedTarget, "onSigned", "()V"); }
            public void onClear() { if (clearTarget != null) Jvm.Invoke(clearTarget, "onClear", "()V"); }
        }
    }

    [JavaClass("com/github/veltelix/signaturepad/views/SignaturePad")]
    public class SignaturePad : JavaView
    {
        /// <summary>The listener the pad calls; a managed Implementor reaches it through a PeerProxy.</summary>
        public interface OnSignedListener
        {
            void onStartSigning();
            void onSigned();
            void onClear();
        }

        private class JavaListener : OnSignedListener
        {
            private readonly object target;

            public JavaListener(object target) { this.target = target; }

            public void onStartSigning() => Jvm.Invoke(target, "onStartSigning", "()V");
            public void onSigned() => Jvm.Invoke(target, "onSigned", "()V");
            public void onClear() => Jvm.Invoke(target, "onClear", "()V");
        }

        private readonly List<TimedPoint> points = new List<TimedPoint>();
        private readonly SvgBuilder svgBuilder = new SvgBuilder();
        private readonly Paint paint = new Paint { Color = Color.Black, AntiAlias = true };
        private bool empty = true;
        private bool strokeCurved;
        private float lastVelocity;
        private float lastWidth;
        private float minWidth = 3;
        private float maxWidth = 7;
        private float velocityFilterWeight = 0.9f;
        private Bitmap signatureBitmap;
        private Canvas signatureCanvas;
        private OnSignedListener listener;

        /// <summary>
        /// attrs is ignored, and the widths and filter weight start from fixed values, so pen
        /// settings written in the layout XML have no effect in this stub; the library's view reads
        /// them from the layout's styled attributes.
        /// </summary>
        public SignaturePad(Context context, IAttributeSet attrs) : base(context)
        {
            lastWidth = (minWidth + maxWidth) / 2;
        }

        public bool isEmpty() => empty;

        public List<TimedPoint> getPoints() => points;

        public void setPenColor(int color) => paint.Color = new Color(color);

        public void setPenColorRes(int colorRes) => setPenColor(getContext().Resources.GetColor(colorRes));

        public void setMinWidth(float minWidth)
        {
            this.minWidth = minWidth;
            lastWidth = (this.minWidth + maxWidth) / 2;
        }

        public void setMaxWidth(float maxWidth)
        {
            this.maxWidth = maxWidth;
            lastWidth = (minWidth + this.maxWidth) / 2;
        }

        public void setVelocityFilterWeight(float velocityFilterWeight) => this.velocityFilterWeight = velocityFilterWeight;

        public void setOnSignedListener(object listener)
        {
            this.listener = listener == null ? null : listener as OnSignedListener ?? new JavaListener(listener);
        }

        /// <summary>Clears the drawing and tells the listener.</summary>
        public void clear()
        {
            clearView();
            listener?.onClear();
        }

        public void clearView()
        {
            svgBuilder.clear();
            points.Clear();
            lastVelocity = 0;
            lastWidth = (minWidth + maxWidth) / 2;
            signatureBitmap = null;
            signatureCanvas = null;
            empty = true;
            invalidate();
        }

        public override bool onTouchEvent(MotionEvent e)
        {
            float x = e.GetX(), y = e.GetY();
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    points.Clear();
                    strokeCurved = false;
                    listener?.onStartSigning();
                    addPoint(x, y, e.EventTime);
                    return true;
                case MotionEventActions.Move:
                    addPoint(x, y, e.EventTime);
                    return true;
                case MotionEventActions.Up:
                    addPoint(x, y, e.EventTime);
                    if (!strokeCurved) drawDot(points[0]);
                    empty = false;
                    listener?.onSigned();
                    return true;
                default:
                    return false;
            }
        }

        private void addPoint(float x, float y, long time)
        {
            var point = new TimedPoint().set(x, y);
            point.timestamp = time;
            points.Add(point);
            if (points.Count > 3)
            {
                var first = controlPoints(points[0], points[1], points[2]);
                var second = controlPoints(points[1], points[2], points[3]);
                var curve = new Bezier().set(points[1], first.c2, second.c1, points[2]);
                float velocity = velocityFilterWeight * curve.endPoint.velocityFrom(curve.startPoint) + (1 - velocityFilterWeight) * lastVelocity;
                float newWidth = Math.Max(maxWidth / (velocity + 1), minWidth);
                addBezier(curve, lastWidth, newWidth);
                strokeCurved = true;
                lastVelocity = velocity;
                lastWidth = newWidth;
                points.RemoveAt(0);
            }
            else if (points.Count == 1)
            {
                // A stroke's first point is repeated so its first curve starts at it.
                var copy = new TimedPoint().set(x, y);
                copy.timestamp = time;
                points.Add(copy);
            }
        }

        /// <summary>The control points around s2 that make the curve through s1, s2, s3 smooth.</summary>
        private static ControlTimedPoints controlPoints(TimedPoint s1, TimedPoint s2, TimedPoint s3)
        {
            float dx1 = s1.x - s2.x, dy1 = s1.y - s2.y, dx2 = s2.x - s3.x, dy2 = s2.y - s3.y;
            float m1x = (s1.x + s2.x) / 2, m1y = (s1.y + s2.y) / 2, m2x = (s2.x + s3.x) / 2, m2y = (s2.y + s3.y) / 2;
            float l1 = (float)Math.Sqrt(dx1 * dx1 + dy1 * dy1), l2 = (float)Math.Sqrt(dx2 * dx2 + dy2 * dy2);
            float k = l1 + l2 == 0 ? 0 : l2 / (l1 + l2);
            float cmx = m2x + (m1x - m2x) * k, cmy = m2y + (m1y - m2y) * k;
            float tx = s2.x - cmx, ty = s2.y - cmy;
            var c1 = new TimedPoint().set(m1x + tx, m1y + ty);
            var c2 = new TimedPoint().set(m2x + tx, m2y + ty);
            return new ControlTimedPoints().set(c1, c2);
        }

        private void ensureSignatureBitmap()
        {
            if (signatureBitmap != null) return;
            signatureBitmap = Bitmap.CreateBitmap(Math.Max(getWidth(), 1), Math.Max(getHeight(), 1), Bitmap.Config.Argb8888);
            signatureCanvas = new Canvas(signatureBitmap);
        }

        /// <summary>Draws the curve as dots whose width goes from startWidth to endWidth.</summary>
        private void addBezier(Bezier curve, float startWidth, float endWidth)
        {
            svgBuilder.append(curve, (startWidth + endWidth) / 2);
            ensureSignatureBitmap();
            float widthDelta = endWidth - startWidth;
            int drawSteps = (int)Math.Ceiling(curve.length()) + 1;
            for (int i = 0; i < drawSteps; i++)
            {
                float t = (float)i / drawSteps;
                var x = curve.point(t, curve.startPoint.x, curve.control1.x, curve.control2.x, curve.endPoint.x);
                var y = curve.point(t, curve.startPoint.y, curve.control1.y, curve.control2.y, curve.endPoint.y);
                signatureCanvas.DrawCircle((float)x, (float)y, (startWidth + t * t * t * widthDelta) / 2, paint);
            }
            invalidate();
        }

        private void drawDot(TimedPoint point)
        {
            ensureSignatureBitmap();
            var curve = new Bezier().set(point, point, point, point);
            svgBuilder.append(curve, lastWidth);
            signatureCanvas.DrawCircle(point.x, point.y, lastWidth / 2, paint);
        }

        /// <summary>The signature on a white background.</summary>
        public Bitmap getSignatureBitmap()
        {
            var original = getTransparentSignatureBitmap();
            var white = Bitmap.CreateBitmap(original.Width, original.Height, Bitmap.Config.Argb8888);
            var canvas = new Canvas(white);
            canvas.DrawColor(Color.White);
            canvas.DrawBitmap(original, 0, 0, null);
            return white;
        }

        public void setSignatureBitmap(Bitmap signature)
        {
            clearView();
            ensureSignatureBitmap();
            signatureCanvas.DrawBitmap(signature, 0, 0, null);
            empty = false;
            invalidate();
        }

        public Bitmap getTransparentSignatureBitmap()
        {
            ensureSignatureBitmap();
            return signatureBitmap;
        }

        /// <summary>The signature, cropped to the inked pixels when trimBlankSpace is true.</summary>
        public Bitmap getTransparentSignatureBitmap(bool trimBlankSpace)
        {
            var bitmap = getTransparentSignatureBitmap();
            if (!trimBlankSpace) return bitmap;
            int left = bitmap.Width, top = bitmap.Height, right = -1, bottom = -1;
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    if (bitmap.GetPixel(x, y) != 0)
                    {
                        left = Math.Min(left, x); right = Math.Max(right, x);
                        top = Math.Min(top, y); bottom = Math.Max(bottom, y);
                    }
            if (right < 0) return bitmap;
            return Bitmap.CreateBitmap(bitmap, left, top, right - left + 1, bottom - top + 1);
        }

        public string getSignatureSvg()
        {
            var bitmap = getTransparentSignatureBitmap();
            return svgBuilder.build(bitmap.Width, bitmap.Height);
        }
    }
}
