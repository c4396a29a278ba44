/*
 * Tests the signature pad binding by feeding touch strokes to a 200x100 pad and reading back its
 * bitmaps, SVG text and events. It also checks the Bezier, TimedPoint and SVG helpers on points
 * whose results can be worked by hand. Stroke makes one gesture from its points: the first is
 * Down, the last Up and the rest Move, all sharing one down time and spaced 20 apart in event
 * time.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Com.Github.Veltelix.Signaturepad.Utils;
using Com.Github.Veltelix.Signaturepad.Views;
using Xunit;

namespace Bindings.Tests
{
    public class SignaturePadTests
    {
        private static SignaturePad NewPad()
        {
            var pad = new SignaturePad(new Context(), null);
            // Lays the pad out at 200x100, which is the size its full bitmaps take.
            pad.Layout(0, 0, 200, 100);
            return pad;
        }

        private static void Stroke(SignaturePad pad, long start, params (float X, float Y)[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                // With only two points there is no Move, just Down and Up, which is how the tap
                // test draws a dot.
                var action = i == 0 ? MotionEventActions.Down : i == points.Length - 1 ? MotionEventActions.Up : MotionEventActions.Move;
                pad.OnTouchEvent(MotionEvent.Obtain(start, start + i * 20, action, points[i].X, points[i].Y, MetaState.None));
            }
        }

        private static TimedPoint Point(float x, float y, long time)
        {
            var point = new TimedPoint().Set(x, y);
            // Set takes only coordinates, so the time is assigned afterwards; VelocityFrom below
            // depends on it.
            point.Timestamp = time;
            return point;
        }

        [Fact]
        public void Strokes_InkTheBitmapAndSvg_EventsFireInOrder_ClearEmpties()
        {
            var pad = NewPad();
            var events = new List<string>();
            pad.StartSigning += (s, e) => events.Add("start");
            pad.Signed += (s, e) => events.Add("signed");
            pad.ClearEvent += (s, e) => events.Add("clear");
            Assert.True(pad.IsEmpty);

            Stroke(pad, 100, (20, 50), (40, 50), (60, 50), (80, 50), (100, 50), (120, 50));

            Assert.False(pad.IsEmpty);
            // One stroke fires StartSigning and then Signed, once each.
            Assert.Equal(new[] { "start", "signed" }, events);
            Assert.Contains("<path stroke-width=", pad.SignatureSvg);
            Assert.Contains("M20,50c", pad.SignatureSvg);
            var bitmap = pad.SignatureBitmap;
            Assert.Equal((200, 100), (bitmap.Width, bitmap.Height));
            // The ink runs along y 50, so 60,50 is black. The point 60,10 is white on the plain
            // bitmap and 0, fully transparent, on the transparent one.
            Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(60, 50));
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(60, 10));
            Assert.Equal(0, pad.TransparentSignatureBitmap.GetPixel(60, 10));

            pad.Clear();

            Assert.True(pad.IsEmpty);
            Assert.Equal("clear", events[^1]);
            Assert.DoesNotContain("<path", pad.SignatureSvg);
        }

        [Fact]
        public void Tap_DrawsADot_AndTrimmedBitmapIsCroppedToTheInk()
        {
            var pad = NewPad();
            // Equal minimum and maximum widths fix the pen at 10. The tap's dot is then about 10
            // pixels across, so the trimmed bitmap is 8 to 12 wide, against the full 200 when
            // untrimmed.
            pad.SetMaxWidth(10);
            pad.SetMinWidth(10);

            Stroke(pad, 0, (50, 50), (50, 50));

            var trimmed = pad.GetTransparentSignatureBitmap(true);
            Assert.InRange(trimmed.Width, 8, 12);
            Assert.InRange(trimmed.Height, 8, 12);
            Assert.Equal(200, pad.GetTransparentSignatureBitmap(false).Width);
        }

        [Fact]
        public void PenColor_IsUsedForTheInk()
        {
            var pad = NewPad();
            pad.SetPenColor(Color.Red);

            Stroke(pad, 0, (20, 50), (40, 50), (60, 50), (80, 50), (100, 50));

            Assert.Equal(Color.Red.ToArgb(), pad.SignatureBitmap.GetPixel(50, 50));
        }

        private class ClearListener : Java.Lang.Object, SignaturePadBindingAdapter.IOnClearListener
        {
            public int Calls;

            public void OnClear() => Calls++;
        }

        private class SignedListener : Java.Lang.Object, SignaturePadBindingAdapter.IOnSignedListener
        {
            public int Calls;

            public void OnSigned() => Calls++;
        }

        [Fact]
        public void BindingAdapter_ReachesEachKindOfListener()
        {
            var pad = NewPad();
            var clear = new ClearListener();
            var signed = new SignedListener();

            // The overload taking one clear listener reports the Clear. After the four-argument
            // overload installs the signed listener, the signing is reported and the earlier clear
            // listener is not called again.
            SignaturePadBindingAdapter.SetOnSignedListener(pad, clear);
            Stroke(pad, 0, (10, 10), (30, 30), (50, 50), (70, 70));
            pad.Clear();
            Assert.Equal(1, clear.Calls);

            SignaturePadBindingAdapter.SetOnSignedListener(pad, null, signed, null);
            Stroke(pad, 0, (10, 10), (30, 30), (50, 50), (70, 70));
            pad.Clear();
            Assert.Equal(1, signed.Calls);
            Assert.Equal(1, clear.Calls);
        }

        [Fact]
        public void Bezier_TimedPoint_SvgBuilder_OnKnownPoints()
        {
            var start = Point(0, 0, 0);
            var end = Point(30, 40, 10);
            var curve = new Bezier().Set(start, Point(10, 0, 0), Point(20, 0, 0), Point(30, 0, 10));

            // All control points lie on y 0 from x 0 to 30, so the curve is 30 long. The end point
            // 30,40 lies sqrt(900 + 1600) = 50 from the start, which over 10 time units gives a
            // velocity of 5. Point at t 0.5 is 0.125 × 0 + 0.375 × 10 + 0.375 × 20 + 0.125 × 30 =
            // 15.
            Assert.Equal(30f, curve.Length(), 3);
            Assert.Equal(50f, end.DistanceTo(start));
            Assert.Equal(5f, end.VelocityFrom(start));
            Assert.Equal(15.0, curve.Point(0.5f, 0, 10, 20, 30), 6);

            // The 2.4 stroke width is written as 2. Build puts the 30x40 size into the svg
            // element, and the path opens with M at the start point followed by the c segment.
            var svg = new SvgBuilder().Append(curve, 2.4f).Build(30, 40);
            Assert.Contains("height=\"40\" width=\"30\"", svg);
            Assert.Contains("<path stroke-width=\"2\" d=\"M0,0c10,0 20,0 30,0\"/>", svg);
            Assert.Equal("0,0", new SvgPoint(start).ToAbsoluteCoordinates());
            Assert.Equal("30,40", new SvgPoint(end).ToRelativeCoordinates(new SvgPoint(start)));
        }
    }
}
