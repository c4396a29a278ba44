using Android.App;
using Android.Widget;

namespace AlvaDex.Droid.Fragment
{
    /// <summary>
    /// Bookmark dialog of the reader: add the current page, remove it, or show the list. Each Show
    /// makes its views anew, so the caller wires the buttons after Show.
    /// </summary>
    public class DialogBookmarkFragment
    {
        private Activity activity;
        private Dialog dialog;

        public TextView title;
        public TextView subTitle;
        public Button add;
        public Button remove;
        public Button show;

        public static DialogBookmarkFragment NewInstance(Activity activity)
        {
            return new DialogBookmarkFragment { activity = activity };
        }

        public void Show()
        {
            dialog = new Dialog(activity);
            dialog.SetContentView(Resource.Layout.dialog_bookmark);
            title = dialog.FindViewById<TextView>(Resource.Id.dialogTitle);
            subTitle = dialog.FindViewById<TextView>(Resource.Id.dialogSubTitle);
            add = dialog.FindViewById<Button>(Resource.Id.btnAddBookmark);
            remove = dialog.FindViewById<Button>(Resource.Id.btnRemoveBookmark);
            show = dialog.FindViewById<Button>(Resource.Id.btnShowBookmarks);
            add.Text = Res.Button_AggiungiSegnalibro;
            remove.Text = Res.Button_RimuoviSegnalibro;
            show.Text = Res.Button_VisualizzaSegnalibri;
            dialog.Show();
        }

        public void Dismiss()
        {
            if (dialog != null) dialog.Dismiss();
        }
    }
}
