/*
 * Lists manuals in a RecyclerView. Each row shows the name, the page count, a cover image loaded
 * through Glide, and a status line derived from the purchased, free and downloaded state. The
 * downloaded state is checked with PDFManager.PDFExist on every bind, so a row reflects whether
 * the file is present when it is drawn. Row taps and long presses travel from the holder to the
 * adapter's ItemClick and ItemLongClick events as the current adapter position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Graphics;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Android.Support.V4.App;
using Android.Graphics.Drawables;
using System.Globalization;

namespace AlvaDex.Droid
{
    public class ManualsItemAdapter : RecyclerView.Adapter
    {
        private Activity activity;
        private List<Model.Manuale> _manuali;

        public ManualsItemAdapter(Activity activity)
        {
            this.activity = activity;
        }
        /// <summary>
        /// Never returns null: an empty list is created on first read, so ItemCount is zero before
        /// any list is assigned.
        /// </summary>
        public List<Model.Manuale> Manuali { get { if (_manuali == null) { _manuali = new List<Model.Manuale>(); } return _manuali; } set { _manuali = value; } }
        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ItemLongClick;

        public override int ItemCount
        {
            get { return Manuali.Count; }
        }

        void OnItemClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
        void OnItemLongClick(int position)
        {
            ItemLongClick?.Invoke(this, position);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ManualsItemAdapterHolder;
            var item = Manuali[position];

            vh.Nome.Typeface = Typeface.DefaultBold;
            vh.Nome.Text = item.Nome;
            vh.NumPagine.Text = "Numero pagine: " + item.NumeroPagine;

            var requestOptions = new RequestOptions().Placeholder(Resource.Mipmap.libri);
            Glide.With(activity)
                .Load(item.Immagine)
                .Apply(requestOptions)
                .Into(vh.ImmManuale);

            // Status text, in priority order: a purchased manual shows the downloaded label if its
            // PDF exists, else the purchased label; a free one likewise shows the downloaded label
            // or the free label; anything else shows PrezzoIvato formatted as currency with the
            // it-IT culture, so 12.5 becomes "12,50 €".
            vh.Acquistato.Text = item.Acquistato ? Manager.PDFManager.PDFExist(item.FileManualeNome) ? Res
                .Label_Scaricato : Res
                .Label_Acquistato : item.Gratis ? Manager.PDFManager.PDFExist(item.FileManualeNome) ? Res.Label_Scaricato : Res
                .Label_Gratis : item.PrezzoIvato.ToString("C", new CultureInfo("it-IT"));
            // The purchased badge appears for any purchased manual, downloaded or not, but for a
            // free one only once its PDF exists; Invisible rather than Gone keeps the badge's
            // space in the layout so rows stay aligned.
            vh.ImmManualeAcquistato.Visibility = item.Acquistato || (item.Gratis && Manager.PDFManager.PDFExist(item.FileManualeNome)) ? ViewStates.Visible : ViewStates.Invisible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.manuale_item, parent, false);

            return new ManualsItemAdapterHolder(itemView, OnItemClick, OnItemLongClick);
        }

        public class ManualsItemAdapterHolder : RecyclerView.ViewHolder
        {
            public TextView Nome { get; private set; }
            public TextView Anno { get; private set; }
            public TextView NumPagine { get; private set; }
            public ImageView ImmManuale { get; private set; }
            public TextView Acquistato { get; private set; }
            public ImageView ImmManualeAcquistato { get; private set; }

            public ManualsItemAdapterHolder(View itemView, Action<int> listener, Action<int> listenerLong) : base(itemView)
            {
                Nome = itemView.FindViewById<TextView>(Resource.Id.tvManualeName);
                Anno = itemView.FindViewById<TextView>(Resource.Id.tvAnno);
                NumPagine = itemView.FindViewById<TextView>(Resource.Id.tvPagine);
                ImmManuale = itemView.FindViewById<ImageView>(Resource.Id.ivProduct);
                Acquistato = itemView.FindViewById<TextView>(Resource.Id.tvAcquistato);
                ImmManualeAcquistato = itemView.FindViewById<ImageView>(Resource.Id.ivImmAcquistato);

                // The position is read at click time, so after inserts or moves the event still
                // names the row the user touched.
                itemView.Click += (s, e) => { listener(AdapterPosition); };
                itemView.LongClick += (s, e) => { listenerLong(AdapterPosition); };
            }
        }

    }
}
