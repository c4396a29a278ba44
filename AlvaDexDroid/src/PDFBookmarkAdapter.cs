/*
 * Shows the bookmarks of the PDF that is currently open, one row per entry in Bookmarks, with the
 * manual name, the page and the bookmark's Data timestamp. The manual name comes from the shared
 * AndroidConstants.PdfManager rather than from the bookmark, so that manager must hold a manual
 * before any row is bound. Taps and long presses are forwarded from each row as its current
 * position through ItemClick and ItemLongClick.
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
    public class PDFBookmarkAdapter : RecyclerView.Adapter
    {
        public PDFBookmarkAdapter()
        {

        }

        public PDFBookmarkAdapter(List<Model.BookMark> bookmarks)
        {
            Bookmarks = bookmarks;
        }

        private List<Model.BookMark> _bookmarks;
        /// <summary>
        /// Lazily initialised, so ItemCount is zero rather than failing when no list has been
        /// supplied.
        /// </summary>
        public List<Model.BookMark> Bookmarks { get { if (_bookmarks == null) { _bookmarks = new List<Model.BookMark>(); } return _bookmarks; } set { _bookmarks = value; } }
        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ItemLongClick;

        public override int ItemCount
        {
            get { return Bookmarks.Count; }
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
            var vh = holder as PDFBookmarkItemAdapterHolder;
            var item = Bookmarks[position];

            // Every row shows the same title, which is the name of the manual loaded in
            // PdfManager.
            vh.Description.Text = AndroidConstants.PdfManager.Manuale.Nome;
            // Page is stored zero-based and shown one-based. The parentheses make the addition
            // happen before string concatenation: Page 0 reads as the label followed by " 1",
            // where without them it would read " 01".
            vh.Page.Text = Res.Label_Pagina + " " + (item.Page + 1);
            // "g" is the general short-date, short-time pattern of the current culture.
            vh.Data.Text = Res.Label_Data + item.Data.ToString("g");
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.bookmark_item, parent, false);

            return new PDFBookmarkItemAdapterHolder(itemView, OnItemClick, OnItemLongClick);
        }

        public class PDFBookmarkItemAdapterHolder : RecyclerView.ViewHolder
        {
            public TextView Description { get; private set; }
            public TextView Page { get; private set; }
            public TextView Data { get; private set; }

            public PDFBookmarkItemAdapterHolder(View itemView, Action<int> listener, Action<int> listenerLong) : base(itemView)
            {
                Description = itemView.FindViewById<TextView>(Resource.Id.tvbookmarkdescription);
                Page = itemView.FindViewById<TextView>(Resource.Id.tvbookmarkpage);
                Data = itemView.FindViewById<TextView>(Resource.Id.tvbookmarkdata);
                itemView.Click += (s, e) => { listener(AdapterPosition); };
                itemView.LongClick += (s, e) => { listenerLong(AdapterPosition); };
            }
        }
    }
}
