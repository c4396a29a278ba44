/*
 * One tab of the manuals screen, backed by the ManualsHelper singleton's cache. Creating the view
 * loads the whole catalogue from the server into that cache; OnDataUpdated then picks this tab's
 * share of it by position and SearchItem. A tap takes one of three paths: open a file already on
 * the device, download a free or bought manual and then open it, or buy it through the server and
 * the store and then reload the catalogue. Opening replaces the shared
 * AndroidConstants.PdfManager, which the reader's screens read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using AlvaDex.Droid.Activities;
using AlvaDex.Droid.Manager;
using AlvaDex.Droid.Utility;
using AlvaDex.Model;
using AlvaDex.Servizi;
using Plugin.InAppBilling;

namespace AlvaDex.Droid.Fragment
{
    /// <summary>
    /// One tab of the manual list: position Constants.MIEI shows the user's manuals (bought or
    /// downloaded), Constants.TUTTI the shop. A tap opens, downloads or buys a manual; a long press
    /// deletes a downloaded one.
    /// </summary>
    public class ManualsFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Compared only with Constants.MIEI; any other value shows the shop.
        /// </summary>
        private int position;
        private RecyclerView recyclerView;
        private TextView emptyText;
        private ManualsItemAdapter adapter;

        /// <summary>
        /// Set by the pager adapter before OnDataUpdated; an empty text shows the whole list.
        /// </summary>
        public string SearchItem { get; set; }

        public static ManualsFragment NewInstance(int position)
        {
            return new ManualsFragment { position = position };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_manuals, container, false);
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerManuali);
            emptyText = view.FindViewById<TextView>(Resource.Id.tvEmpty);
            adapter = new ManualsItemAdapter(Activity);
            adapter.ItemClick += OnItemClick;
            adapter.ItemLongClick += OnItemLongClick;
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            recyclerView.SetAdapter(adapter);
            // Called after the adapter exists because OnDataUpdated returns at once while the
            // adapter is null.
            LoadManuals();
            return view;
        }

        /// <summary>
        /// Loads every manual from the server into ManualsHelper.AllManuals, then shows this tab.
        /// </summary>
        private async void LoadManuals()
        {
            var response = await ManualsHelper.Instance().getAllManuals();
            // On failure AllManuals keeps its earlier content, and OnDataUpdated still runs, so
            // the tab shows what was cached or its empty message. The dialog shows the server's
            // own error text when it has one, else the generic server message.
            if (response != null && response.result && response.content != null)
                ManualsHelper.Instance().AllManuals = response.content;
            else
                AndroidFunctions.ShowDialog(Activity, Res.ErroreTitleMessage, response == null || string.IsNullOrEmpty(response.error) ? Res.ServerErrorMessage : response.error, Res.Button_OK, "", (s, e) => { }, null);
            OnDataUpdated();
        }

        /// <summary>
        /// Shows this tab's list, filtered by SearchItem, or its message when the list is empty.
        /// </summary>
        public void OnDataUpdated()
        {
            // The pager can call this before OnCreateView has run; the list is then filled by
            // LoadManuals instead.
            if (adapter == null) return;
            var helper = ManualsHelper.Instance();
            List<Manuale> manuali;
            // In the MIEI tab an empty SearchItem gives getMyManuals, while "fis" gives
            // getSearchMyManuals("fis"); the shop tab follows the same rule with getShop and
            // getSearchAllManuals.
            if (position == Constants.MIEI)
                manuali = string.IsNullOrEmpty(SearchItem) ? helper.getMyManuals() : helper.getSearchMyManuals(SearchItem);
            else
                manuali = string.IsNullOrEmpty(SearchItem) ? helper.getShop() : helper.getSearchAllManuals(SearchItem);
            adapter.Manuali = manuali;
            adapter.NotifyDataSetChanged();
            emptyText.Text = position == Constants.MIEI ? Res.Message_NoManualiScaricati : Res.Message_NoManuali;
            emptyText.Visibility = manuali.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        private void OnItemClick(object sender, int position)
        {
            var manuale = adapter.Manuali[position];
            // A file on the device wins over price checks: it opens whatever Gratis and Acquistato
            // say.
            if (PDFManager.PDFExist(manuale.FileManualeNome))
                OpenManual(manuale);
            else if (manuale.Gratis || manuale.Acquistato)
                AndroidFunctions.ShowDialog(Activity, Res.Title_AIMS, string.Format(Res.Message_ScaricaManuale, manuale.Nome, "?"), Res.Button_Procedi, Res.Button_Annulla,
                    (s, e) => DownloadManual(manuale), (s, e) => { });
            else
                AndroidFunctions.ShowDialog(Activity, Res.Title_AIMS, string.Format(Res.Message_AcquistaManuale, manuale.Nome, manuale.PrezzoIvato.ToString("N2", new CultureInfo("it-IT")), " €"), Res.Button_SI, Res.Button_NO,
                    (s, e) => BuyManual(manuale), (s, e) => { });
        }

        private void OnItemLongClick(object sender, int position)
        {
            var manuale = adapter.Manuali[position];
            // A long press does nothing for a manual that is not on the device.
            if (!PDFManager.PDFExist(manuale.FileManualeNome)) return;
            AndroidFunctions.ShowDialog(Activity, Res.Title_Elimina, string.Format(Res.Message_EliminaManuale, manuale.Nome), Res.Button_SI, Res.Button_NO,
                (s, e) =>
                {
                    ManualsHelper.Instance().DeleteManual(manuale);
                    OnDataUpdated();
                }, (s, e) => { });
        }

        /// <summary>
        /// The dialog cannot be cancelled, so it stays up until the awaited work ends and the
        /// caller dismisses it.
        /// </summary>
        private ProgressDialog NewProgressDialog(string message)
        {
            var progressDialog = new ProgressDialog(Activity);
            progressDialog.SetTitle(Res.Title_Attendere);
            progressDialog.SetMessage(message);
            progressDialog.SetCancelable(false);
            return progressDialog;
        }

        /// <summary>
        /// Prepares the downloaded manual (pages, texts, index) and opens the reader on it.
        /// </summary>
        private async void OpenManual(Manuale manuale)
        {
            var progressDialog = NewProgressDialog(Res.Message_AperturaManualeInCorso);
            progressDialog.Show();
            // The shared PdfManager is replaced before the check, so after a failure it holds the
            // failed result, not the previous manual.
            AndroidConstants.PdfManager = await PDFManager.Create(manuale);
            progressDialog.Dismiss();
            if (AndroidConstants.PdfManager.Manuale == null || AndroidConstants.PdfManager.Manuale.PagesList == null)
            {
                AndroidFunctions.ShowDialog(Activity, Res.ErroreTitleMessage, Res.ErroreGenericMesssage, Res.Button_OK, "", (s, e) => { }, null);
                return;
            }
            var intent = new Intent(Activity, typeof(PDFActivity));
            // The reader gets only the display name here; the manual's content comes through
            // AndroidConstants.PdfManager.
            intent.PutExtra("NomeManuale", manuale.Nome);
            Activity.StartActivity(intent);
        }

        private async void DownloadManual(Manuale manuale)
        {
            var progressDialog = NewProgressDialog(Res.Message_DownloadInCorso);
            progressDialog.SetProgressStyle(ProgressDialogStyle.Horizontal);
            progressDialog.Show();
            // The service's progress is shared, so it is reset here to keep an earlier download's
            // value off the bar.
            Manuali_Services.Instance().percentuale_avanzamento_download = 0;
            var download = Manuali_Services.Instance().DownloadManualeAsync(manuale.id);
            // Polls the service's percentage every 100 ms; WhenAny returns as soon as the download
            // ends, so no extra delay is added. A download lasting one second updates the bar
            // about ten times.
            while (!download.IsCompleted)
            {
                progressDialog.Progress = Manuali_Services.Instance().percentuale_avanzamento_download;
                await Task.WhenAny(download, Task.Delay(100));
            }
            // The task has finished, so this only takes its result, or throws its exception if it
            // failed.
            var bytes = await download;
            // One last update, so the bar shows the final value before it closes.
            progressDialog.Progress = Manuali_Services.Instance().percentuale_avanzamento_download;
            progressDialog.Dismiss();
            // A null or empty download counts as failure, and nothing is written to disk.
            if (bytes == null || bytes.Length == 0)
            {
                AndroidFunctions.ShowDialog(Activity, Res.ErroreTitleMessage, Res.ServerErrorMessage, Res.Button_OK, "", (s, e) => { }, null);
                return;
            }
            // Saved under the same name PDFExist checks, so the next tap opens the manual
            // directly.
            PDFManager.SavePDF(bytes, manuale.FileManualeNome);
            OnDataUpdated();
            // The list is refreshed first so the manual already shows as downloaded; OpenManual
            // runs on without being awaited.
            OpenManual(manuale);
        }

        /// <summary>
        /// Starts the server transaction, asks the store, and completes the transaction with the
        /// store's confirmation; the list is loaded again once the manual is bought.
        /// </summary>
        private async void BuyManual(Manuale manuale)
        {
            // The purchase needs a server transaction first; its id goes to the store as text with
            // the purchase, and back to the server on completion.
            var transazione = await Manuali_Services.Instance().StartTransactionAsync(manuale.id, manuale.CodiceAndroid);
            if (transazione == null || !transazione.result || transazione.content == null)
            {
                AndroidFunctions.ShowDialog(Activity, Res.ErroreTitleMessage, Res.Message_AcquistoFallitoServer, Res.Button_OK, "", (s, e) => { }, null);
                return;
            }
            var billing = CrossInAppBilling.Current;
            try
            {
                // A return inside the try still runs the finally, so from this point on every path
                // disconnects from the store, a failed connection included.
                if (!await billing.ConnectAsync(ItemType.InAppPurchase))
                {
                    AndroidFunctions.ShowDialog(Activity, Res.ErroreTitleMessage, Res.Message_NoConnessioneGooglePlayStore, Res.Button_OK, "", (s, e) => { }, null);
                    return;
                }
                var purchase = await billing.PurchaseAsync(manuale.CodiceAndroid, ItemType.InAppPurchase, transazione.content.id.ToString());
                // Any state other than Purchased, or no purchase at all, counts as a failure and
                // ends before the server is told.
                if (purchase == null || purchase.State != PurchaseState.Purchased)
                {
                    AndroidFunctions.ShowDialog(Activity, Res.ErroreTitleMessage, Res.Message_AcquistoFallito, Res.Button_OK, "", (s, e) => { }, null);
                    return;
                }
                // The server gets the store's purchase id together with its own transaction id.
                var completata = await Manuali_Services.Instance().CompleteTransactionAsync(transazione.content.id, purchase.Id);
                if (completata == null || !completata.result)
                {
                    AndroidFunctions.ShowDialog(Activity, Res.ErroreTitleMessage, Res.Message_AcquistoFallitoServer, Res.Button_OK, "", (s, e) => { }, null);
                    return;
                }
                // The catalogue is read again from the server so the list shows the manual as the
                // server now reports it.
                LoadManuals();
            }
            catch (InAppBillingPurchaseException)
            {
                // Store errors raised as InAppBillingPurchaseException show the same message as a
                // refused purchase.
                AndroidFunctions.ShowDialog(Activity, Res.ErroreTitleMessage, Res.Message_AcquistoFallito, Res.Button_OK, "", (s, e) => { }, null);
            }
            finally
            {
                await billing.DisconnectAsync();
            }
        }
    }
}
