using Android.Support.V7.App;

namespace AlvaDex.Droid.Activities
{
    /// <summary>
    /// Base of the app's plain screens.
    /// </summary>
    public class BaseActivity : AppCompatActivity
    {
    }
}
