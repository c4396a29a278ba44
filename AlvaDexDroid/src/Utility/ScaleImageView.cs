using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Xfinium.Pdf.Graphics;

namespace AlvaDex.Droid.Utility
{
    /// <summary>
    /// The reader's page view. A horizontal swipe at normal zoom turns the page, a double tap
    /// zooms in on the point (and out again), a long press on one of the page's images (its
    /// corners in listPdfPoints) picks that image.
    /// </summary>
    public class ScaleImageView : ImageView
    {
        private const float MinScale = 1f;
        private const float MaxScale = 3f;
        private const float SwipeMinDistance = 120;

        private readonly GestureDetector gestureDetector;
        private float downX, downY;

        /// <summary>Zoom of the page bitmap against the page size.</summary>
        public double factorZoom = 1;

        /// <summary>Fits the page to the device; set by the reader from the screen height.</summary>
        public double factorAdaptDevice = 1;

        /// <summary>Corners of each image on the page, in page coordinates from the top left.</summary>
        public List<PdfPoint[]> listPdfPoints = new List<PdfPoint[]>();

        /// <summary>The image picked by the last long press.</summary>
        public int numberImage;

        public event EventHandler GestureSwipeLeft;
        public event EventHandler GestureSwipeRight;
        public event EventHandler GestureTapImage;

        /// <summary>Display zoom and offset of the bitmap in the view.</summary>
        public float Scale { get; private set; } = MinScale;
        public float TranslateX { get; private set; }
        public float TranslateY { get; private set; }

        public ScaleImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            gestureDetector = new GestureDetector(context, new ScaleImageViewGestureDetector(this));
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
            {
                downX = e.GetX();
                downY = e.GetY();
            }
            bool handled = gestureDetector.OnTouchEvent(e);
            if (e.Action == MotionEventActions.Up)
            {
                float dx = e.GetX() - downX, dy = e.GetY() - downY;
                if (Scale > MinScale)
                {
                    TranslateX += dx;
                    TranslateY += dy;
                    Cutting();
                }
                else if (Math.Abs(dx) >= SwipeMinDistance && Math.Abs(dx) > Math.Abs(dy))
                {
                    if (dx < 0) GestureSwipeLeft?.Invoke(this, EventArgs.Empty);
                    else GestureSwipeRight?.Invoke(this, EventArgs.Empty);
                    return true;
                }
            }
            return handled || e.Action == MotionEventActions.Down;
        }

        /// <summary>Zooms to the maximum keeping the point still; at the maximum, back to normal.</summary>
        public void MaxZoomTo(int x, int y)
        {
            float scale = Scale >= MaxScale ? MinScale : MaxScale;
            TranslateX = x - (x - TranslateX) * scale / Scale;
            TranslateY = y - (y - TranslateY) * scale / Scale;
            Scale = scale;
        }

        /// <summary>Keeps the zoomed bitmap over the view, with no blank band at the edges.</summary>
        public void Cutting()
        {
            TranslateX = Math.Min(0, Math.Max(Width - Width * Scale, TranslateX));
            TranslateY = Math.Min(0, Math.Max(Height - Height * Scale, TranslateY));
        }

        /// <summary>Picks the image under the last touch, if any, and tells the reader.</summary>
        public void CallTapImage()
        {
            double factor = factorZoom * factorAdaptDevice;
            double x = (downX - TranslateX) / Scale / factor, y = (downY - TranslateY) / Scale / factor;
            for (int i = 0; listPdfPoints != null && i < listPdfPoints.Count; i++)
            {
                var corners = listPdfPoints[i];
                double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
                foreach (var point in corners)
                {
                    left = Math.Min(left, point.X); right = Math.Max(right, point.X);
                    top = Math.Min(top, point.Y); bottom = Math.Max(bottom, point.Y);
                }
                if (x >= left && x <= right && y >= top && y <= bottom)
                {
                    numberImage = i;
                    GestureTapImage?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }
        }
    }
}
