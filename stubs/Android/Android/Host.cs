// Part of the Android host stand-in: the device's side of it. One UI thread (a single-threaded
// SynchronizationContext that the device pumps until the app is idle), the activity back stack,
// the open dialogs, the data folder and the app's resources (its Resource class and the layouts
// and menus embedded in its assembly). stubs/Device drives it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;

namespace Android.Host
{
    /// <summary>The UI thread's queue. async void methods count as outstanding work until they end.</summary>
    public sealed class UiLooper : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback, object)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        private int outstanding;
        public Thread Thread { get; private set; }

        public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == Thread) d(state);
            else
            {
                using (var done = new ManualResetEventSlim())
                {
                    Post(s => { try { d(s); } finally { done.Set(); } }, state);
                    done.Wait();
                }
            }
        }

        public override void OperationStarted() => Interlocked.Increment(ref outstanding);

        public override void OperationCompleted() => Interlocked.Decrement(ref outstanding);

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs queued work on this thread until nothing is queued or outstanding.</summary>
        public bool PumpUntilIdle(TimeSpan timeout)
        {
            Thread = Thread.CurrentThread;
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                var end = DateTime.UtcNow + timeout;
                while (true)
                {
                    if (queue.TryTake(out var item, 20))
                    {
                        item.Item1(item.Item2);
                        continue;
                    }
                    if (Volatile.Read(ref outstanding) <= 0 && queue.Count == 0) return true;
                    if (DateTime.UtcNow > end) return false;
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }

    public static class Host
    {
        public static UiLooper Looper { get; } = new UiLooper();

        /// <summary>The activities, bottom first.</summary>
        public static List<Activity> BackStack { get; } = new List<Activity>();

        /// <summary>The dialogs on screen, oldest first.</summary>
        public static List<object> Dialogs { get; } = new List<object>();

        public static Activity Current => BackStack.LastOrDefault();

        public static Assembly AppAssembly { get; set; }

        /// <summary>Where preferences live; the manuals go in ApplicationData.</summary>
        public static string DataFolder { get; set; } = Path.Combine(Path.GetTempPath(), "android-host");

        public static int ScreenWidth { get; set; } = 1080;

        public static int ScreenHeight { get; set; } = 1920;

        public static void Reset()
        {
            BackStack.Clear();
            Dialogs.Clear();
        }

        private static Type ResourceClass(string kind) =>
            AppAssembly.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType(kind) != null).GetNestedType(kind);

        /// <summary>The name of a resource id of a kind (Id, Layout, Menu, Mipmap...), or null.</summary>
        public static string ResourceName(string kind, int id)
        {
            if (AppAssembly == null) return null;
            return ResourceClass(kind).GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.FieldType == typeof(int) && (int)f.GetValue(null) == id)?.Name;
        }

        public static int ResourceId(string kind, string name)
        {
            var field = ResourceClass(kind).GetField(name, BindingFlags.Public | BindingFlags.Static) ?? throw new KeyNotFoundException("No resource " + kind + "." + name);
            return (int)field.GetValue(null);
        }

        /// <summary>An XML resource (layout or menu) embedded in the app as Resources/kind/name.xml.</summary>
        public static XElement Xml(string folder, int id)
        {
            var name = ResourceName(folder == "layout" ? "Layout" : "Menu", id) ?? throw new KeyNotFoundException(folder + " 0x" + id.ToString("x"));
            var resource = AppAssembly.GetManifestResourceNames().First(r => r.EndsWith("." + folder + "." + name + ".xml", StringComparison.Ordinal));
            using (var stream = AppAssembly.GetManifestResourceStream(resource))
                return XElement.Load(stream);
        }

        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        /// <summary>The activity class an intent names, or the one whose IntentFilter matches its data URI.</summary>
        public static Type ActivityFor(Intent intent)
        {
            if (intent.ComponentType != null) return intent.ComponentType;
            var uri = new Uri(intent.DataString);
            return AppAssembly.GetTypes().First(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f =>
                (f.Actions ?? new string[0]).Contains(intent.Action) && (f.DataScheme == null || f.DataScheme == uri.Scheme) && (f.DataHost == null || f.DataHost == uri.Host)));
        }

        public static void Start(Intent intent)
        {
            var type = ActivityFor(intent);
            AppAssembly = AppAssembly ?? type.Assembly;
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            var below = Current;
            BackStack.Add(activity);
            activity.Create();
            below?.Stop();
        }

        public static void Finish(Activity activity)
        {
            int index = BackStack.IndexOf(activity);
            if (index < 0) return;
            BackStack.RemoveAt(index);
            Dialogs.RemoveAll(d => (d as Dialog)?.Owner == activity);
            activity.Destroy();
            if (index == BackStack.Count && Current != null) Current.Restart();
        }

        public static void FinishAll()
        {
            foreach (var activity in BackStack.ToArray()) activity.Destroy();
            BackStack.Clear();
            Dialogs.Clear();
        }
    }
}
