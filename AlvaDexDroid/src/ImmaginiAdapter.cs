/*
 * Feeds a RecyclerView with one image cell per entry of a list, loading each entry's image through
 * Glide and showing a placeholder until the load finishes. Each view holder forwards taps and long
 * presses to the adapter, together with the row position at the moment of the event. The adapter
 * re-raises them as ItemClick and ItemLongClick for the screen that owns the list.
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
using AlvaDex.Model;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;

namespace AlvaDex.Droid
{
    public class ImmaginiAdapter : RecyclerView.Adapter
    {
        private Activity activity;
        private List<immagineSim> _immagini;

        /// <summary>
        /// Lazily creates an empty list on first read, so ItemCount and binding never see null;
        /// assigning null just resets it to empty on the next access.
        /// </summary>
        public List<immagineSim> Immagini { get { if (_immagini == null) { _immagini = new List<immagineSim>(); } return _immagini; } set { _immagini = value; } }

        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ItemLongClick;

        public ImmaginiAdapter()
        {
        }

        public ImmaginiAdapter(Activity activity, List<immagineSim> immagini)
        {
            this.activity = activity;
            Immagini = immagini;
        }

        public override int ItemCount
        {
            get { return Immagini.Count; }
        }

        void OnItemClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
        void OnItemLongClick(int position)
        {
            ItemLongClick?.Invoke(this, position);
        }

        /// <summary>
        /// Rebinding a recycled holder starts a new Glide request into the same ImageView, which
        /// replaces the earlier request for that view, so an image for a row that has scrolled away
        /// does not paint over the current one.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ImmaginiItemAdapterHolder;
            var immagine = Immagini[position];

            var requestOptions = new RequestOptions().Placeholder(Resource.Mipmap.photo_placeholder);
            Glide.With(activity)
                .Load(immagine.immagine)
                .Apply(requestOptions)
                .Into(vh.Image);

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            var itemView = Android.Views.LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.img_item, parent, false);

            return new ImmaginiItemAdapterHolder(itemView, OnItemClick, OnItemLongClick);
        }

        public class ImmaginiItemAdapterHolder : RecyclerView.ViewHolder
        {
            public ImageView Image { get; set; }
            
            public ImmaginiItemAdapterHolder(View itemView, Action<int> listener, Action<int> listenerLong) : base(itemView)
            {
                Image = itemView.FindViewById<ImageView>(Resource.Id.ivCheckBoxRisp);
                // AdapterPosition is read when the click happens rather than captured at creation,
                // so a recycled holder reports the row it currently shows.
                itemView.Click += (s, e) => { listener(AdapterPosition); };
                itemView.LongClick += (s, e) => { listenerLong(AdapterPosition); };
            }
        }

    }
}
