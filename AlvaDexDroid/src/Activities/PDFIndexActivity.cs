/*
 * Lists the open manual's chapter index, read from AndroidConstants.PdfManager. Choosing a chapter
 * sets the static PDFActivity.currentPage and closes the screen; with no index only a message is
 * shown.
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
    /// The open manual's chapter index; a tap goes back to the reader at the chapter's page.
    /// </summary>
    [Activity(Label = "Indice")]
    public class PDFIndexActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_pdf_list);
            SetToolbar(Res.Title_Indice);

            var indice = AndroidConstants.PdfManager.Manuale.IndiceManualeLista;
            var emptyText = FindViewById<TextView>(Resource.Id.tvEmpty);
            // A null and an empty index are treated alike; the method returns before an adapter is
            // made, so the list stays without one.
            if (indice == null || indice.Count == 0)
            {
                emptyText.Text = Res.Message_NoIndice;
                emptyText.Visibility = ViewStates.Visible;
                return;
            }

            var adapter = new PDFIndexAdapter(indice);
            // NumeroPagina counts from 1, the reader's page from 0.
            adapter.ItemClick += (s, position) =>
            {
                // A chapter starting on page 12 sets the reader to page 11.
                PDFActivity.currentPage = indice[position].NumeroPagina - 1;
                Finish();
            };
            var recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerList);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            recyclerView.SetAdapter(adapter);
        }
    }
}
