// Part of the Android host stand-in: android.content, android.preferences and
// android.content.res. Shared preferences are kept in a JSON file in the Host's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/Context")]
    public partial class Context : Java.Lang.Object
    {
        public virtual Res.Resources Resources => Res.Resources.System;

        public virtual void StartActivity(Intent intent) => Host.Host.Start(intent);
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

        private readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        /// <summary>
        /// The context is ignored in this stub; Android uses it to name the component's package.
        /// </summary>
        public Intent(Context context, Type type)
        {
            ComponentType = type;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Type ComponentType { get; }

        public string Action { get; }

        public Android.Net.Uri Data { get; }

        public string DataString => Data?.ToString();

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }

        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value as string : null;

        public int GetIntExtra(string name, int defaultValue) => extras.TryGetValue(name, out var value) && value is int i ? i : defaultValue;
    }

    public interface IDialogInterface : IJavaObject
    {
        void Dismiss();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    public interface ISharedPreferences : IJavaObject
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
        void Apply();
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        private readonly string text;

        private Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string text) => new Uri(text);

        public override string ToString() => text;
    }
}

namespace Android.Preferences
{
    using Android.Content;

    public static class PreferenceManager
    {
        /// <summary>
        /// Each call in this stub loads a new object from the JSON file, so edits made through one
        /// object are seen by another only after a commit.
        /// </summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => new FilePreferences(Path.Combine(Host.Host.DataFolder, "shared_prefs.json"));

        private sealed class FilePreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
        {
            private readonly string path;
            private readonly Dictionary<string, string> values;

            public FilePreferences(string path)
            {
                this.path = path;
                values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
            }

            public string GetString(string key, string defValue) => values.TryGetValue(key, out var value) && value != null ? value : defValue;

            public ISharedPreferencesEditor Edit() => this;

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                values[key] = value;
                return this;
            }

            /// <summary>
            /// Writes synchronously and returns true; here a failed write throws, whereas Android's
            /// commit returns false.
            /// </summary>
            public bool Commit()
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, JsonSerializer.Serialize(values));
                return true;
            }

            /// <summary>
            /// Writes to disk at once, unlike Android, whose Apply writes in the background.
            /// </summary>
            public void Apply() => Commit();
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
    }
}

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();

        private readonly global::System.Collections.Generic.Dictionary<int, int> colors = new global::System.Collections.Generic.Dictionary<int, int>();

        public Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics { WidthPixels = Host.Host.ScreenWidth, HeightPixels = Host.Host.ScreenHeight };

        /// <summary>Defines a colour resource.</summary>
        public void PutColor(int id, Graphics.Color color) => colors[id] = color;

        public Graphics.Color GetColor(int id) => colors.TryGetValue(id, out var color) ? new Graphics.Color(color) : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

        public class NotFoundException : global::System.Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
    }
}
