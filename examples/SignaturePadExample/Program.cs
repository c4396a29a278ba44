// The signature pad binding on the Android host stand-in: two strokes, then clear.
using System;
using Android.Content;
using Android.Views;
using Com.Github.Veltelix.Signaturepad.Views;

var pad = new SignaturePad(new Context(), null);
// Gives the pad its bounds, 200 by 100, before any touch arrives.
pad.Layout(0, 0, 200, 100);
pad.StartSigning += (s, e) => Console.WriteLine("event: StartSigning");
pad.Signed += (s, e) => Console.WriteLine("event: Signed");
pad.ClearEvent += (s, e) => Console.WriteLine("event: Clear");

// Sends one stroke as touch events that share the down time start: the first point is Down, the
// last is Up and the rest are Move, each 16 ms after the one before; six points give Down, four
// Moves and Up at start plus 0 to 80.
void Stroke(long start, params (float X, float Y)[] points)
{
    for (int i = 0; i < points.Length; i++)
    {
        var action = i == 0 ? MotionEventActions.Down : i == points.Length - 1 ? MotionEventActions.Up : MotionEventActions.Move;
        pad.OnTouchEvent(MotionEvent.Obtain(start, start + i * 16, action, points[i].X, points[i].Y, MetaState.None));
    }
}

Stroke(1000, (20, 80), (40, 60), (60, 40), (80, 30), (100, 40), (120, 60));
Stroke(2000, (30, 20), (60, 25), (90, 30), (120, 35), (150, 40));

Console.WriteLine("IsEmpty: " + pad.IsEmpty);
Console.WriteLine("Points: " + pad.Points.Count);
Console.WriteLine("SVG: " + pad.SignatureSvg);
var bitmap = pad.SignatureBitmap;
int inked = 0;
// Counts the pixels that are not opaque white.
for (int y = 0; y < bitmap.Height; y++)
    for (int x = 0; x < bitmap.Width; x++)
        if (bitmap.GetPixel(x, y) != Android.Graphics.Color.White.ToArgb()) inked++;
Console.WriteLine("Bitmap: " + bitmap.Width + "x" + bitmap.Height + ", inked pixels: " + inked);
var cropped = pad.GetTransparentSignatureBitmap(true);
Console.WriteLine("Cropped: " + cropped.Width + "x" + cropped.Height);
pad.Clear();
Console.WriteLine("IsEmpty after Clear: " + pad.IsEmpty);
