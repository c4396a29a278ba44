// Part of the Android host stand-in: android.view's touch events and ViewTreeObserver, and the
// attribute set type (the views are in Widgets.cs).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
    }

    public enum MetaState
    {
        None = 0,
    }

    [Register("android/view/MotionEvent")]
    public sealed class MotionEvent : Java.Lang.Object
    {
        private readonly float x, y;

        public MotionEventActions Action { get; }

        public long DownTime { get; }

        public long EventTime { get; }

        private MotionEvent(long downTime, long eventTime, MotionEventActions action, float x, float y)
        {
            DownTime = downTime;
            EventTime = eventTime;
            Action = action;
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// metaState is dropped here; an Android MotionEvent keeps it.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, [GeneratedEnum] MotionEventActions action, float x, float y, [GeneratedEnum] MetaState metaState)
            => new MotionEvent(downTime, eventTime, action, x, y);

        public float GetX() => x;

        public float GetY() => y;
    }

    [Register("android/view/ViewTreeObserver")]
    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        private readonly System.Collections.Generic.List<IOnGlobalLayoutListener> listeners = new System.Collections.Generic.List<IOnGlobalLayoutListener>();

        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener) => listeners.Add(listener);

        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener listener) => listeners.Remove(listener);

        /// <summary>Tells every listener that a layout pass ran.</summary>
        public void DispatchOnGlobalLayout()
        {
            foreach (var listener in listeners.ToArray()) listener.OnGlobalLayout();
        }

        [Register("android/view/ViewTreeObserver$OnGlobalLayoutListener", "", "")]
        public interface IOnGlobalLayoutListener : IJavaObject
        {
            [Register("onGlobalLayout", "()V", "")]
            void OnGlobalLayout();
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
    }
}
