// Part of the Android host stand-in: android.content.
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/Context")]
    public partial class Context : Java.Lang.Object
    {
        public virtual Res.Resources Resources => Res.Resources.System;
    }
}

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();

        private readonly System.Collections.Generic.Dictionary<int, int> colors = new System.Collections.Generic.Dictionary<int, int>();

        /// <summary>Defines a colour resource.</summary>
        public void PutColor(int id, Graphics.Color color) => colors[id] = color;

        public Graphics.Color GetColor(int id) => colors.TryGetValue(id, out var color) ? new Graphics.Color(color) : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

        public class NotFoundException : System.Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}
