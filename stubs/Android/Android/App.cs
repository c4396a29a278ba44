// Part of the Android host stand-in: android.app. Activities run their lifecycle on the Host's
// back stack; dialogs show on the Host until dismissed.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public int Icon { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataPathPrefix { get; set; }

        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }
    }

    public class Activity : Context
    {
        private View content;
        private bool running;

        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : this()
        {
        }

        public Intent Intent { get; set; }

        public string Title { get; set; }

        public bool IsFinishing { get; private set; }

        public IMenu Menu { get; private set; }

        public MenuInflater MenuInflater => new MenuInflater(this);

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        /// <summary>The activity's root view, for the device's screen.</summary>
        public View ContentView => content;

        internal void Create()
        {
            OnCreate(null);
            Start();
            Menu = new Menu();
            OnCreateOptionsMenu(Menu);
        }

        private void Start()
        {
            running = true;
            OnStart();
            OnResume();
        }

        internal void Stop()
        {
            if (!running) return;
            running = false;
            OnPause();
            OnStop();
        }

        internal void Restart()
        {
            if (running) return;
            OnRestart();
            Start();
        }

        internal void Destroy()
        {
            Stop();
            IsFinishing = true;
            OnDestroy();
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => false;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnBackPressed() => Finish();

        public void SetContentView(int layoutResId) => content = LayoutInflater.Inflate(layoutResId, null);

        public void SetContentView(View view) => content = view;

        public View FindViewById(int id) => content?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        public override void StartActivity(Intent intent) => Host.Host.Start(intent);

        public virtual void Finish() => Host.Host.Finish(this);

        public void FinishAffinity() => Host.Host.FinishAll();

        /// <summary>
        /// Does nothing in this stub; Android applies the given enter and exit animations to the
        /// next transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        /// <summary>
        /// Always posts to the Host's looper in this stub, while Android runs the action at once
        /// when called on the UI thread.
        /// </summary>
        public void RunOnUiThread(Action action) => Host.Host.Looper.Post(_ => action(), null);
    }

    /// <summary>A dialog with a content layout.</summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        private View content;

        public Dialog(Context context)
        {
            Context = context;
            Owner = context as Activity ?? Host.Host.Current;
        }

        public Context Context { get; }

        internal Activity Owner { get; }

        public bool IsShowing => Host.Host.Dialogs.Contains(this);

        public string TitleText { get; protected set; }

        public View ContentView => content;

        public bool Cancelable { get; private set; } = true;

        public void SetTitle(string title) => TitleText = title;

        public void SetContentView(int layoutResId) => content = LayoutInflater.From(Context).Inflate(layoutResId, null);

        public void SetContentView(View view) => content = view;

        public View FindViewById(int id) => content?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void SetCancelable(bool flag) => Cancelable = flag;

        /// <summary>
        /// Ignored in this stub; Android cancels the dialog on a touch outside its window.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel)
        {
        }

        public virtual void Show()
        {
            if (!IsShowing) Host.Host.Dialogs.Add(this);
        }

        public virtual void Dismiss() => Host.Host.Dialogs.Remove(this);

    }

    public class ProgressDialog : Dialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        public string Message { get; private set; }

        public int Progress { get; set; }

        public int Max { get; set; } = 100;

        public bool Indeterminate { get; set; }

        public void SetMessage(string message) => Message = message;

        public void SetProgressStyle(ProgressDialogStyle style) => Indeterminate = style == ProgressDialogStyle.Spinner;
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0,
        Horizontal = 1,
    }
}

namespace Android.OS
{
    /// <summary>
    /// Holds no values in this stub, unlike Android's Bundle, which is a key-value store; Create
    /// always passes null to OnCreate.
    /// </summary>
    public class Bundle : Java.Lang.Object
    {
    }

    public enum ParcelFileMode
    {
        ReadOnly = 268435456,
    }

    public sealed class ParcelFileDescriptor : Java.Lang.Object
    {
        public string Path { get; }

        private ParcelFileDescriptor(string path)
        {
            Path = path;
        }

        /// <summary>
        /// In this stub the mode is ignored and only the path's existence is checked; Android opens
        /// the file and returns a descriptor for it.
        /// </summary>
        public static ParcelFileDescriptor Open(Java.IO.File file, ParcelFileMode mode)
        {
            if (!System.IO.File.Exists(file.Path)) throw new Java.IO.FileNotFoundException(file.Path);
            return new ParcelFileDescriptor(file.Path);
        }

        /// <summary>
        /// Does nothing here; Android closes the descriptor.
        /// </summary>
        public void Close()
        {
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public string Path { get; }

        public File(string path)
        {
            Path = path;
        }
    }

    public class FileNotFoundException : System.IO.IOException
    {
        public FileNotFoundException(string message) : base(message)
        {
        }
    }
}
