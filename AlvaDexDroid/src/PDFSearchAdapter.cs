/*
 * Lists the results of a text search, one row per Word entry showing its page, its text and its
 * occurrence count, each number prefixed with a label from Res. Rows are bound only from the Words
 * list, supplied through the constructor or the setter. The owning screen listens to ItemClick and
 * ItemLongClick, which carry the row position read when the user touches it.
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

namespace AlvaDex.Droid
{
    public class PDFSearchAdapter : RecyclerView.Adapter
    {
        public PDFSearchAdapter()
        {
        }

        public PDFSearchAdapter(List<Word> words)
        {
            Words = words;
        }

        private List<Word> _words;
        /// <summary>
        /// The getter creates an empty list when none is set, so an adapter built with the
        /// parameterless constructor shows zero rows instead of failing.
        /// </summary>
        public List<Word> Words { get { if (_words == null) { _words = new List<Word>(); } return _words; } set { _words = value; } }
        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ItemLongClick;

        public override int ItemCount
        {
            get { return Words.Count; }
        }

        private void OnItemClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
        private void OnItemLongClick(int position)
        {
            ItemLongClick?.Invoke(this, position);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as PDFSearchItemAdapterHolder;
            var item = Words[position];

            // item.Page is shown as is: a Word with Page 3 and Occurrences 2 yields the page label
            // followed by " 3" and the occurrence label followed by " 2".
            vh.Page.Text = Res.Label_Pagina + " " + item.Page;
            vh.Text.Text = item.Text;
            vh.Occurrences.Text = Res.Label_Occorrenze + " " + item.Occurrences;

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.search_item, parent, false);

            return new PDFSearchItemAdapterHolder(itemView, OnItemClick, OnItemLongClick);
        }

        public class PDFSearchItemAdapterHolder : RecyclerView.ViewHolder
        {
            public TextView Page { get; private set; }
            public TextView Text { get; private set; }
            public TextView Occurrences { get; private set; }

            public PDFSearchItemAdapterHolder(View itemView, Action<int> listener, Action<int> listenerLong) : base(itemView)
            {
                Page = itemView.FindViewById<TextView>(Resource.Id.tvSearchPage);
                Text = itemView.FindViewById<TextView>(Resource.Id.tvSearchDescription);
                Occurrences = itemView.FindViewById<TextView>(Resource.Id.tvSearchOccurrences);

                // The handlers read AdapterPosition from the holder at event time rather than a
                // fixed index, so the reported position follows the row through recycling.
                itemView.Click += (s, e) => { listener(AdapterPosition); };
                itemView.LongClick += (s, e) => { listenerLong(AdapterPosition); };
            }
        }
    }
}
