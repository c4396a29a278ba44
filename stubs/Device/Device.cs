// Stand-in for an Android device running the app: it starts the activity marked
// MainLauncher = true on the Android host stand-in, plays the user's commands (one a line) and
// prints the screen as text once the app is idle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Device
{
    /// <summary>
    /// Drives the app headlessly: the constructor points the host at the data folder, resets it and
    /// starts the activity marked MainLauncher, and each known command becomes one action posted to
    /// the host looper. Run pumps that looper until idle, records any exception in Errors and pumps
    /// on. Command advances a private clock by 1000 per command, so the touch events it builds
    /// carry rising times. It then returns Screen's text, led by the first line of each new error.
    /// Find searches open dialogs newest first, then the activity; Screen writes the activity's
    /// visible views, then each dialog.
    /// </summary>
    public class Device
    {
        private long clock = 1_000_000;

        public const string Help = "commands: screen | type <id> <text> | tap <id> | item <listId> <n> | longitem <listId> <n> | menu <itemId> | press <button label> | tab <n> | back | swipe <id> left|right | longpress <id> <x> <y> | doubletap <id> <x> <y> | seek <id> <n> | open <uri> | quit";

        /// <summary>Lays out the device's data folder and starts the app's launcher activity.</summary>
        public Device(string dataFolder)
        {
            Host.DataFolder = dataFolder;
            var files = Path.Combine(dataFolder, "files");
            Directory.CreateDirectory(files);
            // The app keeps its manuals in ApplicationData, which follows XDG_CONFIG_HOME here.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", files);
            Host.Reset();
            Host.AppAssembly = typeof(AlvaDex.Droid.Resource).Assembly;
            var launcher = Host.AppAssembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Errors = new List<string>();
            Run(() => Host.Start(new Intent(null, launcher)));
        }

        /// <summary>What the app threw, in order.</summary>
        public List<string> Errors { get; }

        public Activity Activity => Host.Current;

        private void Run(Action action)
        {
            Host.Looper.Post(_ => action(), null);
            while (true)
            {
                try
                {
                    if (!Host.Looper.PumpUntilIdle(TimeSpan.FromSeconds(120))) Errors.Add("timeout: the app did not become idle");
                    return;
                }
                catch (Exception ex)
                {
                    Errors.Add(ex.ToString());
                }
            }
        }

        /// <summary>A view by its id's name: in the open dialog first, then on the activity.</summary>
        public View Find(string idName)
        {
            int id = Host.ResourceId("Id", idName);
            foreach (var dialog in Host.Dialogs.OfType<Dialog>().Reverse())
            {
                var inDialog = dialog.FindViewById(id);
                if (inDialog != null) return inDialog;
            }
            return Activity?.FindViewById(id) ?? throw new ArgumentException("no view " + idName + " on screen");
        }

        private MotionEvent Touch(long down, long time, MotionEventActions action, float x, float y) => MotionEvent.Obtain(down, time, action, x, y, MetaState.None);

        /// <summary>Plays one command and answers the screen, or an error line.</summary>
        public string Command(string line)
        {
            var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return Screen();
            string verb = parts[0], a = parts.Length > 1 ? parts[1] : null, b = parts.Length > 2 ? parts[2] : null;
            clock += 1000;
            long t = clock;
            Action action;
            switch (verb)
            {
                case "screen": action = () => { }; break;
                case "type": action = () => ((TextView)Find(a)).Text = b ?? ""; break;
                case "tap": action = () => Find(a).PerformClick(); break;
                case "item": action = () => ((RecyclerView)Find(a)).GetChildAt(int.Parse(b)).PerformClick(); break;
                case "longitem": action = () => ((RecyclerView)Find(a)).GetChildAt(int.Parse(b)).PerformLongClick(); break;
                case "menu":
                    action = () =>
                    {
                        var item = a == "home" ? new MenuItem(16908332, "home") : Activity.Menu.FindItem(Host.ResourceId("Id", a)) ?? throw new ArgumentException("no menu item " + a);
                        Activity.OnOptionsItemSelected(item);
                    };
                    break;
                case "press": action = () => Host.Dialogs.OfType<Android.Support.V7.App.AlertDialog>().Last().Press(string.Join(' ', parts.Skip(1))); break;
                case "tab": action = () => FindAll<TabLayout>(Activity.ContentView).First().SelectTab(int.Parse(a)); break;
                case "back":
                    action = () =>
                    {
                        var dialog = Host.Dialogs.OfType<Dialog>().LastOrDefault();
                        if (dialog != null && dialog.Cancelable) dialog.Dismiss();
                        else if (dialog == null) Activity.OnBackPressed();
                    };
                    break;
                case "swipe":
                    action = () =>
                    {
                        var view = Find(a);
                        float x = view.Width / 2f, y = view.Height / 2f, dx = b == "left" ? -400 : 400;
                        view.DispatchTouchEvent(Touch(t, t, MotionEventActions.Down, x, y));
                        view.DispatchTouchEvent(Touch(t, t + 100, MotionEventActions.Move, x + dx / 2, y));
                        view.DispatchTouchEvent(Touch(t, t + 200, MotionEventActions.Up, x + dx, y));
                    };
                    break;
                case "longpress":
                case "doubletap":
                    action = () =>
                    {
                        var view = Find(a);
                        var xy = b.Split(' ');
                        float x = float.Parse(xy[0]), y = float.Parse(xy[1]);
                        if (verb == "longpress")
                        {
                            view.DispatchTouchEvent(Touch(t, t, MotionEventActions.Down, x, y));
                            view.DispatchTouchEvent(Touch(t, t + 600, MotionEventActions.Move, x, y));
                            view.DispatchTouchEvent(Touch(t, t + 700, MotionEventActions.Up, x, y));
                        }
                        else
                        {
                            view.DispatchTouchEvent(Touch(t, t, MotionEventActions.Down, x, y));
                            view.DispatchTouchEvent(Touch(t, t + 50, MotionEventActions.Up, x, y));
                            view.DispatchTouchEvent(Touch(t + 150, t + 150, MotionEventActions.Down, x, y));
                            view.DispatchTouchEvent(Touch(t + 150, t + 200, MotionEventActions.Up, x, y));
                        }
                    };
                    break;
                case "seek": action = () => ((SeekBar)Find(a)).Drag(int.Parse(b)); break;
                case "open": action = () => Host.Start(new Intent(Intent.ActionView, Android.Net.Uri.Parse(a))); break;
                default: return Help;
            }
            int errors = Errors.Count;
            Run(() =>
            {
                try { action(); }
                catch (ArgumentException ex) { Errors.Add(ex.Message); }
            });
            var screen = Screen();
            return Errors.Count > errors ? string.Join("\n", Errors.Skip(errors).Select(e => "error: " + e.Split('\n')[0])) + "\n" + screen : screen;
        }

        private static IEnumerable<T> FindAll<T>(View view) where T : View
        {
            if (view == null || view.Visibility != ViewStates.Visible) yield break;
            if (view is T found) yield return found;
            var children = view is ViewPager pager ? new[] { pager.CurrentView } : view is ViewGroup group ? group.Children.ToArray() : new View[0];
            foreach (var child in children)
                foreach (var inner in FindAll<T>(child))
                    yield return inner;
        }

        /// <summary>The screen as text: the activity, its toolbar and menu, each visible view by id,
        /// list rows, and the dialogs on top.</summary>
        public string Screen()
        {
            var text = new StringBuilder();
            var activity = Activity;
            if (activity == null) return "(no activity: the app has closed)\n";
            text.Append("== ").Append(activity.GetType().Name).Append(" ==\n");
            if (activity.Menu != null && activity.Menu.Size() > 0)
                text.Append("menu: ").Append(string.Join(", ", Enumerable.Range(0, activity.Menu.Size()).Select(i => Host.ResourceName("Id", activity.Menu.GetItem(i).ItemId)))).Append('\n');
            Render(activity.ContentView, text, "");
            foreach (var dialog in Host.Dialogs.OfType<Dialog>())
            {
                text.Append("-- dialog");
                if (!string.IsNullOrEmpty(dialog.TitleText)) text.Append(": ").Append(dialog.TitleText);
                text.Append(" --\n");
                if (dialog is ProgressDialog progress)
                    text.Append("  ").Append(progress.Message).Append(progress.Indeterminate ? "" : " " + progress.Progress + "%").Append('\n');
                if (dialog is Android.Support.V7.App.AlertDialog alert)
                {
                    text.Append("  ").Append(alert.Message?.Replace("\n", "\n  ")).Append('\n');
                    text.Append("  buttons: ").Append(string.Join(" ", alert.Buttons.Select(x => "[" + x.Label + "]"))).Append('\n');
                }
                Render(dialog.ContentView, text, "  ");
            }
            return text.ToString();
        }

        private static string Describe(View view)
        {
            string state = view.Enabled ? "" : " (disabled)";
            switch (view)
            {
                case Android.Support.V7.Widget.Toolbar toolbar: return "title \"" + toolbar.Title + "\"";
                case TextView textView:
                    return "\"" + textView.Text + "\"" + (string.IsNullOrEmpty(textView.Error) ? "" : " error \"" + textView.Error + "\"") + state;
                case AlvaDex.Droid.Utility.ScaleImageView page:
                    return (page.ImageBitmap == null ? "no page" : "page " + page.ImageBitmap.Width + "x" + page.ImageBitmap.Height) + " zoom " + page.Scale;
                case ImageView image:
                    return image.ImageBitmap != null ? "bitmap " + image.ImageBitmap.Width + "x" + image.ImageBitmap.Height : image.ImageResource != 0 ? "image " + Host.ResourceName("Mipmap", image.ImageResource) : "image";
                case SeekBar seek: return "seek " + seek.Progress + "/" + seek.Max;
                case ProgressBar _: return "progress";
                default: return null;
            }
        }

        private static void Render(View view, StringBuilder text, string indent)
        {
            if (view == null || view.Visibility != ViewStates.Visible) return;
            var name = view.Id == -1 ? null : Host.ResourceName("Id", view.Id);
            switch (view)
            {
                case TabLayout tabs:
                    text.Append(indent).Append(name).Append(": ").Append(string.Join(" | ", Enumerable.Range(0, tabs.TabCount).Select(i => "[" + i + "] " + tabs.TabTitle(i) + (i == tabs.SelectedTabPosition ? " *" : "")))).Append('\n');
                    return;
                case ViewPager pager:
                    Render(pager.CurrentView, text, indent);
                    return;
                case RecyclerView list:
                    text.Append(indent).Append(name).Append(": ").Append(list.ChildCount).Append(" rows\n");
                    for (int i = 0; i < list.ChildCount; i++)
                    {
                        var cells = FindAll<View>(list.GetChildAt(i)).Select(Describe).Where(d => d != null);
                        text.Append(indent).Append("  [").Append(i).Append("] ").Append(string.Join(" | ", cells)).Append('\n');
                    }
                    return;
            }
            var description = Describe(view);
            if (name != null && description != null) text.Append(indent).Append(name).Append(": ").Append(description).Append('\n');
            if (view is ViewGroup group)
                foreach (var child in group.Children) Render(child, text, indent);
        }
    }
}
