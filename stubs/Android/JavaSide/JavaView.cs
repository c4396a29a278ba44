// Part of the Android host stand-in: the Java side of android.view.View for bound Java views.
using Android.Content;
using Android.Views;
using Java.Interop;

namespace JavaSide.Android
{
    [JavaClass("android/view/View")]
    public class JavaView
    {
        private readonly Context context;
        private readonly ViewTreeObserver viewTreeObserver = new ViewTreeObserver();
        private int width, height;

        public JavaView(Context context)
        {
            this.context = context;
        }

        public Context getContext() => context;

        public int getWidth() => width;

        public int getHeight() => height;

        /// <summary>
        /// This is true only for a nonzero size. Android's isLaidOut is true after any layout since
        /// the view was attached, including a zero-sized one.
        /// </summary>
        public bool isLaidOut() => width > 0 && height > 0;

        public ViewTreeObserver getViewTreeObserver() => viewTreeObserver;

        public void layout(int left, int top, int right, int bottom)
        {
            int oldWidth = width, oldHeight = height;
            width = right - left;
            height = bottom - top;
            if (width != oldWidth || height != oldHeight) onSizeChanged(width, height, oldWidth, oldHeight);
            viewTreeObserver.DispatchOnGlobalLayout();
        }

        protected virtual void onSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        public virtual bool onTouchEvent(MotionEvent e) => false;

        public virtual void invalidate()
        {
        }
    }
}
