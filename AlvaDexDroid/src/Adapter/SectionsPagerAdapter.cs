/*
 * Supplies a two-page ViewPager in which both pages are ManualsFragment instances built from their
 * position index. A search string stored on the adapter is pushed into each live fragment whenever
 * the pager re-queries item positions, for example after NotifyDataSetChanged.
 */
using Android.App;
using Android.Support.V4.App;

namespace AlvaDex.Droid.Adapter
{
    public class SectionsPagerAdapter : FragmentStatePagerAdapter
    {
        public string SearchItem { get; set; }
        public Activity Activity { get; set; }

        public SectionsPagerAdapter(Android.Support.V4.App.FragmentManager fm)
        : base(fm)
        { }
        public override int Count
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// ViewPager calls this for each attached fragment during NotifyDataSetChanged, so setting
        /// SearchItem and then notifying refreshes the existing fragments in place; the base result
        /// leaves their positions unchanged, so they are kept rather than recreated.
        /// </summary>
        public override int GetItemPosition(Java.Lang.Object @object)
        {
            if (@object is AlvaDex.Droid.Fragment.ManualsFragment fragment)
            {
                fragment.SearchItem = SearchItem;
                fragment.OnDataUpdated();
            }
            return base.GetItemPosition(@object);
        }
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            return AlvaDex.Droid.Fragment.ManualsFragment.NewInstance(position);
        }
        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            switch (position)
            {
                case Constants.MIEI: return new Java.Lang.String("Manuali Contoso");
                case Constants.TUTTI: return new Java.Lang.String("Shop");
                default: return null;
            }
        }
    }
}
