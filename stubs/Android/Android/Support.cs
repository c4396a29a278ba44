// Part of the Android host stand-in: the support libraries the app uses (v4 fragments and
// ViewPager, v7 AppCompat, Toolbar, RecyclerView and AlertDialog, Design TabLayout).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public Android.App.Activity Activity { get; internal set; }

        public Context Context => Activity;

        public Android.Views.View View { get; internal set; }

        public Bundle Arguments { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(Android.Views.View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnDestroy() { }

        /// <summary>Runs the fragment's lifecycle up to resumed, inside the given container.</summary>
        internal void Attach(Android.App.Activity activity, ViewGroup container)
        {
            Activity = activity;
            OnCreate(null);
            // The view is not added to the container here; on Android a pager's fragment view
            // becomes a child of the pager.
            View = OnCreateView(LayoutInflater.From(activity), container, null);
            if (View != null) OnViewCreated(View, null);
            OnActivityCreated(null);
            OnStart();
            OnResume();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        public FragmentManager(Android.App.Activity activity)
        {
            Activity = activity;
        }

        internal Android.App.Activity Activity { get; }
    }

    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager fragmentManager;

        public FragmentActivity()
        {
        }

        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public FragmentManager SupportFragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager(this));
    }

    public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        protected FragmentStatePagerAdapter(FragmentManager fm)
        {
            FragmentManager = fm;
        }

        internal FragmentManager FragmentManager { get; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            fragment.Attach(FragmentManager.Activity, container);
            return fragment;
        }

        /// <summary>
        /// Only OnDestroy runs; on Android the fragment is paused and stopped before it is
        /// destroyed.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => ((Fragment)@object).OnDestroy();

        public override Android.Views.View ViewOf(Java.Lang.Object @object) => ((Fragment)@object).View;
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        internal ViewPager Pager { get; set; }

        public abstract int Count { get; }

        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;

        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);

        public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object);

        public abstract Android.Views.View ViewOf(Java.Lang.Object @object);

        /// <summary>Asks each live item for its position; an item that answers PositionNone is made again.</summary>
        public void NotifyDataSetChanged() => Pager?.Refresh();
    }

    public class ViewPager : ViewGroup
    {
        private readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        private readonly List<Java.Lang.Object> items = new List<Java.Lang.Object>();
        private PagerAdapter adapter;
        private int currentItem;

        public ViewPager(Context context) : base(context) { }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                // A null adapter throws here, whereas Android accepts null and removes the pages.
                adapter.Pager = this;
                items.Clear();
                // Every page is made and resumed at once; Android's ViewPager keeps only the
                // current page and its neighbors.
                for (int i = 0; i < adapter.Count; i++) items.Add(adapter.InstantiateItem(this, i));
                currentItem = 0;
            }
        }

        public int CurrentItem
        {
            get => currentItem;
            set
            {
                // An index out of range is ignored; Android clamps it to the first or last page.
                if (value == currentItem || value < 0 || value >= items.Count) return;
                currentItem = value;
                foreach (var listener in listeners.ToArray()) listener.OnPageSelected(value);
            }
        }

        /// <summary>The view of the page on screen.</summary>
        public Android.Views.View CurrentView => items.Count == 0 ? null : adapter.ViewOf(items[currentItem]);

        public void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);

        internal void Refresh()
        {
            // Only pages made when the adapter was set are checked, so a change in Count adds or
            // drops no page, unlike Android.
            for (int i = 0; i < items.Count; i++)
                if (adapter.GetItemPosition(items[i]) == PagerAdapter.PositionNone)
                {
                    adapter.DestroyItem(this, i, items[i]);
                    items[i] = adapter.InstantiateItem(this, i);
                }
        }

        /// <summary>
        /// Only the current page is searched; on Android every page the pager holds is a child and
        /// is searched.
        /// </summary>
        public override Android.Views.View FindViewById(int id) => Id == id ? this : CurrentView?.FindViewById(id);

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
    }
}

namespace Android.Support.Design.Widget
{
    using Android.Support.V4.View;

    public class TabLayout : ViewGroup
    {
        private ViewPager pager;

        public TabLayout(Context context) : base(context) { }

        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int TabCount => pager?.Adapter?.Count ?? 0;

        public int SelectedTabPosition => pager?.CurrentItem ?? -1;

        public string TabTitle(int position) => pager.Adapter.GetPageTitleFormatted(position)?.ToString();

        public void SetupWithViewPager(ViewPager viewPager) => pager = viewPager;

        public void SelectTab(int position) => pager.CurrentItem = position;
    }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        private readonly Android.Support.V7.Widget.Toolbar toolbar;

        internal ActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            this.toolbar = toolbar;
        }

        public bool DisplayShowTitle { get; private set; } = true;

        public bool DisplayHomeAsUp { get; private set; }

        public string Title { get => toolbar.Title; set => toolbar.Title = value; }

        public void SetDisplayShowTitleEnabled(bool showTitle) => DisplayShowTitle = showTitle;

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => DisplayHomeAsUp = showHomeAsUp;
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public AppCompatActivity()
        {
        }

        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) => SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
    }

    public class AlertDialog : Dialog
    {
        internal AlertDialog(Context context) : base(context)
        {
        }

        public string Message { get; private set; }

        /// <summary>The buttons' labels and handlers, positive first.</summary>
        public List<(string Label, EventHandler<DialogClickEventArgs> Handler, int Which)> Buttons { get; } = new List<(string, EventHandler<DialogClickEventArgs>, int)>();

        /// <summary>The user presses a button: the dialog closes and its handler runs.</summary>
        public void Press(string label)
        {
            var button = Buttons.First(b => b.Label == label);
            // The dialog is dismissed before the handler runs; Android's AlertDialog runs the
            // click listener first and dismisses after.
            Dismiss();
            button.Handler?.Invoke(this, new DialogClickEventArgs(button.Which));
        }

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title) { dialog.SetTitle(title); return this; }

            public Builder SetMessage(string message) { dialog.Message = message; return this; }

            public Builder SetCancelable(bool cancelable) { dialog.SetCancelable(cancelable); return this; }

            /// <summary>
            /// A second call adds another positive button; Android's builder keeps only the last
            /// one set.
            /// </summary>
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons.Insert(0, (text, handler, -1)); return this; }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons.Add((text, handler, -2)); return this; }

            /// <summary>
            /// Every call returns the same dialog, whereas Android's builder makes a new one each
            /// time.
            /// </summary>
            public AlertDialog Create() => dialog;

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }

        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Title { get; set; }
    }

    public class RecyclerView : ViewGroup
    {
        private Adapter adapter;

        public RecyclerView(Context context) : base(context) { }

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public LayoutManager Layout { get; private set; }

        public void SetLayoutManager(LayoutManager layout) => Layout = layout;

        public void SetAdapter(Adapter value)
        {
            adapter?.Views.Remove(this);
            adapter = value;
            adapter?.Views.Add(this);
            // Rows are built even when no layout manager is set; Android lays nothing out until
            // one is.
            Rebuild();
        }

        /// <summary>Makes and binds a holder for every position, so every row is on screen.</summary>
        internal void Rebuild()
        {
            RemoveAllViews();
            if (adapter == null) return;
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.AdapterPosition = i;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
            }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(Android.Views.View itemView)
            {
                ItemView = itemView;
            }

            public Android.Views.View ItemView { get; }

            public int AdapterPosition { get; internal set; } = -1;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Views = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            public virtual int GetItemViewType(int position) => 0;

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public void NotifyDataSetChanged()
            {
                foreach (var view in Views.ToArray()) view.Rebuild();
            }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context)
        {
        }
    }
}
