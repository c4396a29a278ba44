/*
 * Displays the table of contents of the manual held by the shared AndroidConstants.PdfManager, one
 * row per entry with chapter name, description and page number. Both the row count and the bound
 * entries are read from that manual's IndiceManualeLista on each call, so the list follows
 * whatever manual is loaded there. The manager and its manual must therefore be set before the
 * RecyclerView lays out. Row taps and long presses surface through ItemClick and ItemLongClick as
 * the position at the time of the event.
 */
using System;
using System.Collections.Generic;
using AlvaDex.Droid.Utility;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Graphics;

namespace AlvaDex.Droid
{
    public class PDFIndexAdapter : RecyclerView.Adapter
    {
        public PDFIndexAdapter()
        {

        }

        public PDFIndexAdapter(List<Model.Indice> indexes)
        {
            Indexes = indexes;
        }

        private List<Model.Indice> _indexes;
        public List<Model.Indice> Indexes { get { if (_indexes == null) { _indexes = new List<Model.Indice>(); } return _indexes; } set { _indexes = value; } }
        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ItemLongClick;

        public override int ItemCount
        {
            // Counted from the shared manual index on every layout pass; after that list changes,
            // the adapter still has to be notified for the rows to refresh.
            get { return AndroidConstants.PdfManager.Manuale.IndiceManualeLista.Count; }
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
            var vh = holder as PDFIndexItemAdapterHolder;
            var item = AndroidConstants.PdfManager.Manuale.IndiceManualeLista[position];

            vh.Chapter.Text = item.Nome;
            vh.Description.Text = item.Descrizione;
            // NumeroPagina is printed as stored, without the one-based shift that the bookmark
            // rows apply.
            vh.Page.Text = Res.Label_Pagina + " " + item.NumeroPagina;

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.index_item, parent, false);

            return new PDFIndexItemAdapterHolder(itemView, OnItemClick, OnItemLongClick);
        }

        public class PDFIndexItemAdapterHolder : RecyclerView.ViewHolder
        {
            public TextView Chapter { get; private set; }
            public TextView Description { get; private set; }
            public TextView Page { get; private set; }

            public PDFIndexItemAdapterHolder(View itemView, Action<int> listener, Action<int> listenerLong) : base(itemView)
            {
                Chapter = itemView.FindViewById<TextView>(Resource.Id.tvchapter);
                Description = itemView.FindViewById<TextView>(Resource.Id.tvdescription);
                Page = itemView.FindViewById<TextView>(Resource.Id.tvindexpage);
                itemView.Click += (s, e) => { listener(AdapterPosition); };
                itemView.LongClick += (s, e) => { listenerLong(AdapterPosition); };
            }
        }
    }
}
