/*
 * Shows one quiz question fetched from the server, chosen by the number at the end of the link
 * that opened the screen. OnCreate first builds the answers and images lists on empty adapters and
 * wires the tap and confirm handlers, then parses the number and starts LoadDomanda, which hands
 * the adapters the question's lists when the response arrives. The answers' selezionata and
 * confermata flags are the state shared by the tap handler, the confirm button and the adapter's
 * drawing.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using AlvaDex.Droid.Utility;
using AlvaDex.Servizi;

namespace AlvaDex.Droid.Activities
{
    /// <summary>
    /// A quiz question opened by an aims://domanda/&lt;numero&gt; link: its text, answers and
    /// images. A tap selects one answer; confirming shows the correct one and a wrong pick.
    /// </summary>
    [Activity(Label = "Domanda")]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = Constants.PATH_AIMS, DataHost = Constants.PATH_DOMANDA)]
    public class DomandaActivity : BaseActivity
    {
        private RisposteAdapter risposteAdapter;
        private ImmaginiAdapter immaginiAdapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_domanda);

            risposteAdapter = new RisposteAdapter(this, null);
            risposteAdapter.ItemClick += (s, position) =>
            {
                // After confirmation taps are ignored, so the chosen answer cannot change once the
                // result is on screen.
                if (risposteAdapter.Risposte[position].confermata) return;
                // Rewrites every flag rather than only the tapped one, so at most one answer is
                // selected: tapping position 2 of four leaves only index 2 true.
                for (int i = 0; i < risposteAdapter.Risposte.Count; i++)
                    risposteAdapter.Risposte[i].selezionata = i == position;
                risposteAdapter.NotifyDataSetChanged();
            };
            var risposte = FindViewById<RecyclerView>(Resource.Id.recyclerRisposte);
            risposte.SetLayoutManager(new LinearLayoutManager(this));
            risposte.SetAdapter(risposteAdapter);

            immaginiAdapter = new ImmaginiAdapter(this, null);
            var immagini = FindViewById<RecyclerView>(Resource.Id.recyclerImmagini);
            immagini.SetLayoutManager(new LinearLayoutManager(this));
            immagini.SetAdapter(immaginiAdapter);

            FindViewById<Button>(Resource.Id.btnConferma).Click += (s, e) =>
            {
                // Every answer is marked, not only the selected one, so the adapter can draw all
                // of them in their confirmed state and the tap handler above stops accepting
                // changes.
                foreach (var risposta in risposteAdapter.Risposte)
                    risposta.confermata = true;
                risposteAdapter.NotifyDataSetChanged();
            };

            int numero;
            // A launch with no data gives a null DataString; the empty string makes the prefix
            // test fail and leads to the error dialog.
            var uri = Intent.DataString ?? "";
            // Strips the prefix and any trailing slash before parsing: the prefix followed by
            // "42/" gives 42. A link with another prefix parses the empty string, which fails.
            if (!int.TryParse(uri.StartsWith(Constants.PATH_URL_DOMANDA) ? uri.Substring(Constants.PATH_URL_DOMANDA.Length).TrimEnd('/') : "", out numero))
                ShowError();
            else
                LoadDomanda(numero);
        }

        // A null response, a false result and a missing content all end in the same error dialog,
        // leaving the views empty.
        private async void LoadDomanda(int numero)
        {
            var response = await Simulazioni_Services.Instance().GetDomandaAsync(numero);
            if (response == null || !response.result || response.content == null)
            {
                ShowError();
                return;
            }
            var domanda = response.content;
            FindViewById<TextView>(Resource.Id.tvNumeroDomanda).Text = domanda.numero.ToString();
            FindViewById<TextView>(Resource.Id.tvMateria).Text = domanda.materia;
            FindViewById<TextView>(Resource.Id.tvDomanda).Text = domanda.descrizione;
            // The adapters were created without data, so they get the question's lists here and
            // are told to redraw.
            risposteAdapter.Risposte = domanda.risposte;
            risposteAdapter.NotifyDataSetChanged();
            immaginiAdapter.Immagini = domanda.immagini;
            immaginiAdapter.NotifyDataSetChanged();
        }

        private void ShowError()
        {
            // The dialog's only button does nothing, so the screen stays open with no question.
            AndroidFunctions.ShowDialog(this, Res.ErroreTitleMessage, Res.ServerErrorMessage, Res.Button_OK, "", (s, e) => { }, null);
        }
    }
}
