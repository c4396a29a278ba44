// Part of the Android host stand-in: views and widgets. Layouts are inflated from the app's
// embedded Resources/layout XML by tag name (project views by their full class name); each view
// keeps its text, error, enabled state, visibility, image and click handlers for the device. A View
// made in managed code is its own Java object; a bound Java view (a managed peer) forwards size,
// layout and touch to its Java side.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Host;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum WindowFeatures
    {
        NoTitle = 1,
    }

    [Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        AdjustResize = 16,
    }

    [Register("android/view/View")]
    public partial class View : Java.Lang.Object
    {
        private int width, height;
        private ViewTreeObserver viewTreeObserver;
        private readonly Context context;

        public View(Context context)
        {
            this.context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The Java-side view of a bound Java view, or null when this view is its own Java object.</summary>
        protected JavaSide.Android.JavaView JavaSide => Jvm.Get(Handle) as JavaSide.Android.JavaView;

        public Context Context => JavaSide?.getContext() ?? context;

        public int Id { get; set; } = -1;

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public ViewGroup Parent { get; internal set; }

        /// <summary>
        /// An unlaid view reports the screen size, so IsLaidOut is true at once; Android reports 0
        /// until layout.
        /// </summary>
        public int Width => JavaSide?.getWidth() ?? (width > 0 ? width : Host.Host.ScreenWidth);

        public int Height => JavaSide?.getHeight() ?? (height > 0 ? height : Host.Host.ScreenHeight);

        public bool IsLaidOut => Width > 0 && Height > 0;

        public ViewTreeObserver ViewTreeObserver => JavaSide?.getViewTreeObserver() ?? (viewTreeObserver ?? (viewTreeObserver = new ViewTreeObserver()));

        public event EventHandler Click;

        public event EventHandler<LongClickEventArgs> LongClick;

        public bool PerformClick()
        {
            // A disabled view ignores the click here; Android's performClick calls the listener
            // regardless.
            if (!Enabled || Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public bool PerformLongClick()
        {
            if (!Enabled || LongClick == null) return false;
            LongClick(this, new LongClickEventArgs(true));
            return true;
        }

        public void Layout(int left, int top, int right, int bottom)
        {
            if (JavaSide != null) { JavaSide.layout(left, top, right, bottom); return; }
            width = right - left;
            height = bottom - top;
            ViewTreeObserver.DispatchOnGlobalLayout();
        }

        public virtual bool OnTouchEvent(MotionEvent e) => JavaSide?.onTouchEvent(e) ?? false;

        public virtual bool DispatchTouchEvent(MotionEvent e) => OnTouchEvent(e);

        public void Invalidate() => JavaSide?.invalidate();

        /// <summary>
        /// Asking for -1 matches any view without an id, since Id starts at -1; Android returns
        /// null for that id.
        /// </summary>
        public virtual View FindViewById(int id) => Id == id ? this : null;

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>Applies the XML attributes every view understands.</summary>
        internal virtual void Inflated(XElement element)
        {
            var id = (string)element.Attribute(Host.Host.AndroidNs + "id");
            // An id such as @android:id/name is looked up in the app's own Id class and throws if
            // missing; Android resolves platform ids.
            if (id != null) Id = Host.Host.ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            var visibility = (string)element.Attribute(Host.Host.AndroidNs + "visibility");
            if (visibility != null) Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public IReadOnlyList<View> Children => children;

        public virtual void AddView(View child)
        {
            // A child that already has a parent is taken without a check; Android throws in that
            // case.
            children.Add(child);
            child.Parent = this;
        }

        public void RemoveAllViews() => children.Clear();

        public override View FindViewById(int id) => base.FindViewById(id) ?? children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context context;

        private LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Make(Host.Host.Xml("layout", resource));
            if (root != null && attachToRoot) root.AddView(view);
            // With attachToRoot set, Android returns the root; this stub returns the inflated
            // view.
            return view;
        }

        private static readonly Dictionary<string, Type> tags = new Dictionary<string, Type>
        {
            ["View"] = typeof(View),
            ["TextView"] = typeof(Android.Widget.TextView),
            ["EditText"] = typeof(Android.Widget.EditText),
            ["Button"] = typeof(Android.Widget.Button),
            ["ImageView"] = typeof(Android.Widget.ImageView),
            ["ProgressBar"] = typeof(Android.Widget.ProgressBar),
            ["SeekBar"] = typeof(Android.Widget.SeekBar),
            ["LinearLayout"] = typeof(Android.Widget.LinearLayout),
            ["RelativeLayout"] = typeof(Android.Widget.RelativeLayout),
            ["FrameLayout"] = typeof(Android.Widget.FrameLayout),
            ["ScrollView"] = typeof(Android.Widget.ScrollView),
            ["android.support.v7.widget.Toolbar"] = typeof(Android.Support.V7.Widget.Toolbar),
            ["android.support.v7.widget.RecyclerView"] = typeof(Android.Support.V7.Widget.RecyclerView),
            ["android.support.v4.view.ViewPager"] = typeof(Android.Support.V4.View.ViewPager),
            ["android.support.design.widget.TabLayout"] = typeof(Android.Support.Design.Widget.TabLayout),
        };

        private View Make(XElement element)
        {
            var name = element.Name.LocalName;
            // A tag missing here and not a full app class name throws, including include and
            // merge, which Android expands.
            var type = tags.TryGetValue(name, out var known) ? known : Host.Host.AppAssembly.GetType(name, true);
            var view = (View)Activator.CreateInstance(type, context, null);
            view.Inflated(element);
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Make(child));
            return view;
        }
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        string TitleFormatted { get; }
    }

    public interface IMenu : IJavaObject
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
    }

    public class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> items = new List<MenuItem>();

        public int Size() => items.Count;

        public IMenuItem GetItem(int index) => items[index];

        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title)
        {
            ItemId = id;
            TitleFormatted = title;
        }

        public int ItemId { get; }

        public string TitleFormatted { get; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Context context)
        {
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var item in Host.Host.Xml("menu", menuRes).Elements("item"))
            {
                // A title given as @string/name is kept as that text, not resolved as Android
                // does.
                var id = (string)item.Attribute(Host.Host.AndroidNs + "id");
                ((Menu)menu).items.Add(new MenuItem(Host.Host.ResourceId("Id", id.Substring(id.IndexOf('/') + 1)), (string)item.Attribute(Host.Host.AndroidNs + "title")));
            }
        }
    }

    /// <summary>Tells taps, double taps and long presses apart from the events' times.</summary>
    public class GestureDetector : Java.Lang.Object
    {
        public const int LongPressTimeout = 500;
        public const int DoubleTapTimeout = 300;
        private const float TouchSlop = 24;

        private readonly IOnGestureListener listener;
        private MotionEvent down, lastUp;
        private bool moved, longPressed;

        public GestureDetector(Context context, IOnGestureListener listener)
        {
            this.listener = listener;
        }

        public GestureDetector(IOnGestureListener listener)
        {
            this.listener = listener;
        }

        public bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    bool doubleTap = lastUp != null && e.EventTime - lastUp.EventTime <= DoubleTapTimeout && (listener as IOnDoubleTapListener) != null;
                    down = e;
                    moved = longPressed = false;
                    // OnShowPress is never called here; Android's detector calls it when a press
                    // rests briefly without moving.
                    listener.OnDown(e);
                    if (doubleTap) { lastUp = null; return ((IOnDoubleTapListener)listener).OnDoubleTap(e); }
                    // A Down that is not a double tap is always reported as handled; Android
                    // returns what OnDown returns.
                    return true;
                case MotionEventActions.Move:
                    if (down == null) return false;
                    CheckLongPress(e);
                    if (Math.Abs(e.GetX() - down.GetX()) > TouchSlop || Math.Abs(e.GetY() - down.GetY()) > TouchSlop) moved = true;
                    // The distances here run from the Down event; Android gives the distance since
                    // the previous scroll callback.
                    return moved && listener.OnScroll(down, e, down.GetX() - e.GetX(), down.GetY() - e.GetY());
                case MotionEventActions.Up:
                    if (down == null) return false;
                    CheckLongPress(e);
                    bool handled = false;
                    if (moved)
                    {
                        // Velocity is averaged over the whole gesture, and every moved gesture
                        // reaches OnFling; Android uses a VelocityTracker and a minimum fling
                        // velocity.
                        float seconds = Math.Max(e.EventTime - down.EventTime, 1) / 1000f;
                        handled = listener.OnFling(down, e, (e.GetX() - down.GetX()) / seconds, (e.GetY() - down.GetY()) / seconds);
                    }
                    else if (!longPressed)
                    {
                        handled = listener.OnSingleTapUp(e);
                        lastUp = e;
                    }
                    down = null;
                    return handled;
                default:
                    return false;
            }
        }

        private void CheckLongPress(MotionEvent e)
        {
            // A long press is noticed only on a later Move or Up; Android fires it from a timer
            // while the finger rests.
            if (!moved && !longPressed && e.EventTime - down.EventTime >= LongPressTimeout)
            {
                longPressed = true;
                lastUp = null;
                listener.OnLongPress(down);
            }
        }

        public interface IOnGestureListener : IJavaObject
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        public interface IOnDoubleTapListener : IJavaObject
        {
            bool OnDoubleTap(MotionEvent e);
        }

        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener, IOnDoubleTapListener
        {
            public virtual bool OnDown(MotionEvent e) => false;
            public virtual bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) => false;
            public virtual void OnLongPress(MotionEvent e) { }
            public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;
            public virtual void OnShowPress(MotionEvent e) { }
            public virtual bool OnSingleTapUp(MotionEvent e) => false;
            public virtual bool OnDoubleTap(MotionEvent e) => false;
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        private string text = "";

        /// <summary>Typing into an edit text clears its error, as on a device.</summary>
        public string Text
        {
            get => text;
            set
            {
                if (this is EditText && value != text) Error = null;
                text = value ?? "";
            }
        }

        public string Error { get; set; }

        public Typeface Typeface { get; set; }

        internal override void Inflated(XElement element)
        {
            base.Inflated(element);
            // Text given as @string/name is kept as that text; Android resolves the string
            // resource.
            Text = (string)element.Attribute(Host.Host.AndroidNs + "text") ?? "";
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>The image shown: a resource id, or a bitmap.</summary>
        public int ImageResource { get; private set; }

        public Bitmap ImageBitmap { get; private set; }

        public virtual void SetImageResource(int resId)
        {
            ImageResource = resId;
            ImageBitmap = null;
        }

        public virtual void SetImageBitmap(Bitmap bitmap)
        {
            ImageBitmap = bitmap;
            ImageResource = 0;
        }

        internal override void Inflated(XElement element)
        {
            base.Inflated(element);
            var src = (string)element.Attribute(Host.Host.AndroidNs + "src");
            // Only @mipmap/ sources are read; any other src, such as @drawable/name, shows no
            // image here, unlike Android.
            if (src != null && src.StartsWith("@mipmap/")) ImageResource = Host.Host.ResourceId("Mipmap", src.Substring(8));
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        /// <summary>
        /// Values outside 0 to Max are kept as given; Android's ProgressBar clamps them.
        /// </summary>
        public int Progress { get; set; }

        public int Max { get; set; } = 100;
    }

    public class SeekBar : ProgressBar
    {
        private IOnSeekBarChangeListener listener;
        private int progress;

        public SeekBar(Context context) : base(context) { }

        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new int Progress
        {
            get => progress;
            set
            {
                int clamped = Math.Max(0, Math.Min(Max, value));
                bool changed = clamped != progress;
                progress = clamped;
                if (changed) listener?.OnProgressChanged(this, progress, false);
            }
        }

        public void SetOnSeekBarChangeListener(IOnSeekBarChangeListener l) => listener = l;

        /// <summary>The user drags the thumb to a position and lets go.</summary>
        public void Drag(int value)
        {
            listener?.OnStartTrackingTouch(this);
            progress = Math.Max(0, Math.Min(Max, value));
            listener?.OnProgressChanged(this, progress, true);
            listener?.OnStopTrackingTouch(this);
        }

        public interface IOnSeekBarChangeListener : IJavaObject
        {
            void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser);
            void OnStartTrackingTouch(SeekBar seekBar);
            void OnStopTrackingTouch(SeekBar seekBar);
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }

        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Android.Graphics
{
    public sealed class Typeface : Java.Lang.Object
    {
        private Typeface(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static Typeface DefaultBold { get; } = new Typeface("bold");
    }
}
