/*
 * Lists the bookmarks SaveManager holds for the manual open in AndroidConstants.PdfManager.
 * Choosing one hands its page back to the reader through the static PDFActivity.currentPage and
 * closes the screen; removing one deletes it from storage and reloads the whole list with
 * LoadBookmarks, the same method used at start.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using AlvaDex.Droid.Utility;

namespace AlvaDex.Droid.Activities
{
    /// <summary>
    /// The open manual's bookmarks, newest first; a tap goes back to the reader at the bookmarked
    /// page, a long press removes the bookmark.
    /// </summary>
    [Activity(Label = "Segnalibri")]
    public class PDFBookmarkActivity : BaseActivity
    {
        private PDFBookmarkAdapter adapter;
        private TextView emptyText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_pdf_list);
            SetToolbar(Res.Title_Segnalibri);
            emptyText = FindViewById<TextView>(Resource.Id.tvEmpty);

            adapter = new PDFBookmarkAdapter();
            adapter.ItemClick += (s, position) =>
            {
                // The stored page is used as it is, with no 1-based conversion as in the index and
                // search screens.
                PDFActivity.currentPage = adapter.Bookmarks[position].Page;
                Finish();
            };
            adapter.ItemLongClick += (s, position) =>
            {
                // The bookmark is taken before the dialog opens, so the removal acts on the row
                // that was pressed.
                var bookmark = adapter.Bookmarks[position];
                AndroidFunctions.ShowDialog(this, Res.Title_Segnalibri, Res.Message_RimuoviSegnalibro, Res.Button_SI, Res.Button_NO, (a, e) =>
                {
                    // Removal is by manual id and page; the list is then read again from storage
                    // instead of being edited in place.
                    SaveManager.RemoveBookmark(this, bookmark.IdManuale, bookmark.Page);
                    LoadBookmarks();
                }, (a, e) => { });
            };
            var recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerList);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            recyclerView.SetAdapter(adapter);
            LoadBookmarks();
        }

        private void LoadBookmarks()
        {
            adapter.Bookmarks = SaveManager.LoadBookmarks(this, AndroidConstants.PdfManager.Manuale.id);
            adapter.NotifyDataSetChanged();
            // The message is set each time but shown only when no bookmark is left.
            emptyText.Text = Res.Message_SegnalibroNonTrovato;
            emptyText.Visibility = adapter.Bookmarks.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
