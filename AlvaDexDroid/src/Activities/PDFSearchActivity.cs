/*
 * Searches the open manual for the text typed in the box and lists the results. Choosing one hands
 * both the page and the searched text back to the reader through the static
 * PDFActivity.currentPage and Constants.SearchString, then closes the screen.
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
    /// Searches the open manual's pages; a tap goes back to the reader at the result's page, with
    /// the searched text highlighted.
    /// </summary>
    [Activity(Label = "Cerca")]
    public class PDFSearchActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_pdf_search);
            SetToolbar(Res.Title_Cerca);

            var searchText = FindViewById<EditText>(Resource.Id.etSearch);
            var emptyText = FindViewById<TextView>(Resource.Id.tvEmpty);
            var adapter = new PDFSearchAdapter();
            var recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerList);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            recyclerView.SetAdapter(adapter);
            // Shared by both handlers: it keeps the text of the last search, so editing the box
            // after searching does not change what the reader highlights.
            string searched = "";

            FindViewById<Button>(Resource.Id.btnSearch).Click += (s, e) =>
            {
                searched = searchText.Text;
                // Search is called only with non-empty text.
                adapter.Words = string.IsNullOrEmpty(searched) ? null : AndroidConstants.PdfManager.Manuale.Search(searched);
                adapter.NotifyDataSetChanged();
                emptyText.Text = Res.Message_ListaVuota;
                emptyText.Visibility = adapter.Words.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            };
            // Word.Page counts from 1, the reader's page from 0.
            adapter.ItemClick += (s, position) =>
            {
                Constants.SearchString = searched;
                // A result on page 7 opens the reader at page 6.
                PDFActivity.currentPage = adapter.Words[position].Page - 1;
                Finish();
            };
        }
    }
}
