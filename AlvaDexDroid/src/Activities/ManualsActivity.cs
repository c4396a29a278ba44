/*
 * Hosts the main manuals screen: a toolbar, a ViewPager fed by SectionsPagerAdapter, and a
 * TabLayout built from that pager. OnCreate sets the layout, finds the views, then wires them, and
 * registers this activity as the plugin's current activity. The options menu either asks for
 * logout confirmation or opens a search dialog. The search dialog's OK button passes the typed
 * text to the adapter for a single refresh. Activity results are forwarded to the in-app billing
 * plugin.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

using AlvaDex.Droid.Fragment;
using AlvaDex.Droid.Utility;
using Plugin.InAppBilling;
using System;

namespace AlvaDex.Droid.Activities
{
    /// <summary>
    /// Rotation and screen-size changes are handled by this activity instead of recreating it, so
    /// the pager and dialog survive them.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class ManualsActivity : AppCompatActivity, ViewPager.IOnPageChangeListener
    {
        private DialogSearchFragment dialogSearchFragment;
        private Adapter.SectionsPagerAdapter mSectionsPagerAdapter;
        Android.Support.V7.Widget.Toolbar toolbar;
        private ViewPager mViewPager;
        private TabLayout tabLayout;
        private ProgressBar progressBar;

        public ManualsActivity()
        {
        }

        /// <summary>
        /// The constructor form the Xamarin runtime uses when it wraps an existing Java instance.
        /// </summary>
        protected ManualsActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Needs SetContentView to have run first; otherwise each lookup returns null.
        /// </summary>
        private void findViews()
        {
            toolbar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            mViewPager = (ViewPager)FindViewById(Resource.Id.container);
            tabLayout = (TabLayout)FindViewById(Resource.Id.tabs);
        }

        /// <summary>
        /// SetSupportActionBar must come before SupportActionBar is used. The search dialog is
        /// built before the adapter, which is safe because its OK handler reads
        /// mSectionsPagerAdapter only when clicked.
        /// </summary>
        private void setViews()
        {
            try
            {
                SetSupportActionBar(toolbar);
                progressBar = new ProgressBar(this, null, 2131230978);
                progressBar.Visibility = ViewStates.Gone;

                toolbar.Visibility = ViewStates.Visible;
                SupportActionBar.SetDisplayShowTitleEnabled(false);
                SetDialogSearch();
                mSectionsPagerAdapter = new Adapter.SectionsPagerAdapter(SupportFragmentManager);
                mViewPager.Adapter = mSectionsPagerAdapter;
                mViewPager.AddOnPageChangeListener(this);
                // Tabs are generated from the adapter's pages and kept in step with the pager.
                tabLayout.SetupWithViewPager(mViewPager);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     PageScrollStateChanged.
        /// </summary>
        public void OnPageScrollStateChanged(int state)
        {
            Console.WriteLine("OnPageScrollStateChanged  " + state.ToString());
        }

        /// <summary>
        ///     PageScrolled
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            Console.WriteLine("OnPageScrolled  " + position.ToString());
        }

        /// <summary>
        ///     PageSelected
        /// </summary>
        public void OnPageSelected(int position)
        {
            // The adapter is asked to refresh on every page selection, not just after a search.
            mSectionsPagerAdapter.NotifyDataSetChanged();
            Console.WriteLine("OnPageSelected " + position.ToString());
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Window features must be requested before SetContentView, or Android throws.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.Activity_Manuals);
            findViews();
            setViews();
            // Plugins that need the foreground activity, such as in-app billing, read it from
            // here.
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = this;
        }

        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // The billing plugin receives every result, so purchase flows that start from this
            // screen can complete.
            InAppBillingImplementation.HandleActivityResult(requestCode, resultCode, data);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_home, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The settings item asks for confirmation: Yes runs FunctionLogout, No only closes the
            // dialog.
            if (item.ItemId == Resource.Id.action_settings)
            {
                AndroidFunctions.ShowDialog(this, Res.Title_AIMS, Res.Message_Logout, Res.Button_SI, Res.Button_NO
                    
                    , (sender, e) =>
                {
                    FunctionLogout();
                }, (sender, e) =>
                {; }
                    );
                return true;
            }
            else
            {
                // Any other item opens the search dialog, provided SetDialogSearch managed to
                // create it.
                Console.WriteLine("-----> SHOW DIALOG");
                if (dialogSearchFragment != null) dialogSearchFragment.Show();
                return true;
            }
        }

        private void SetDialogSearch()
        {
            try
            {
                Console.WriteLine("-----> INSTANCE DIALOG");
                // Create is called before the title, subtitle and OK button are used.
                dialogSearchFragment = new DialogSearchFragment(this);
                dialogSearchFragment.Create();

                dialogSearchFragment.title.Text = Res.Title_Ricerca;
                dialogSearchFragment.subTitle.Text = Res.Message_CercaManuali;

                dialogSearchFragment.ok.Click += (e, a) =>
                {
                    Console.WriteLine("-----> CLICK DIALOG");
                    // SearchItem holds the typed text only for the duration of the
                    // NotifyDataSetChanged call, and is then reset to empty before the dialog
                    // closes.
                    mSectionsPagerAdapter.SearchItem = dialogSearchFragment.editText.Text;
                    mSectionsPagerAdapter.NotifyDataSetChanged();
                    mSectionsPagerAdapter.SearchItem = "";
                    dialogSearchFragment.Dismiss();
                };
            }
            catch (Exception ex)
            {
                Console.WriteLine("ManualsActivity(SetDialogSearch): " + ex);
            }
        }

        /// <summary>
        ///     Logout AIMS
        /// </summary>
        public void FunctionLogout()
        {
            // Saved credentials are overwritten with null, and the bookmarks and last-read pages
            // are deleted, before LoginActivity is started.
            SaveManager.SaveUsernameAndPassword(this, null, null);
            SaveManager.DeleteBookmarks(this);
            SaveManager.DeleteBooksLastPage(this);
            var intent = new Intent(this, typeof(LoginActivity));
            StartActivity(intent);
            // The popup animations replace the default transition into the login screen.
            OverridePendingTransition(Resource.Animation.popup_show, Resource.Animation.popup_hide);
        }
    }
}
