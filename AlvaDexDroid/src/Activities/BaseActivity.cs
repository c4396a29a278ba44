using Android.Support.V7.App;
using Android.Views;

namespace AlvaDex.Droid.Activities
{
    /// <summary>
    /// Base of the app's plain screens. The reader's secondary screens show a toolbar whose back
    /// arrow (their only menu item) closes them.
    /// </summary>
    public class BaseActivity : AppCompatActivity
    {
        protected void SetToolbar(string title)
        {
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.listToolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            toolbar.Title = title;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            OnBackPressed();
            return true;
        }
    }
}
