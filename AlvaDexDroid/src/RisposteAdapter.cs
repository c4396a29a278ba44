/*
 * Renders the answer choices of a question as rows with a check image and text, where the image
 * depends on each rispostaSim's selezionata, confermata and corretta flags. Before confirmation
 * only the user's selection is marked; after confirmation the rows reveal which answers were
 * correct and which chosen ones were wrong. The owning screen changes the flags in response to
 * ItemClick or ItemLongClick, which report the current row position, and must then notify the
 * adapter so OnBindViewHolder redraws the marks.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Widget;
using Android.Support.V7.Widget;
using AlvaDex.Model;

namespace AlvaDex.Droid
{
    public class RisposteAdapter : RecyclerView.Adapter
    {
        private Activity activity;
        private bool IsVisible;
        private List<rispostaSim> _risposte;
        /// <summary>
        /// Lazy getter: reading it never yields null.
        /// </summary>
        public List<rispostaSim> Risposte { get { if (_risposte == null) { _risposte = new List<rispostaSim>(); } return _risposte; } set { _risposte = value; } }

        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ItemLongClick;

        public RisposteAdapter()
        {
        }

        public RisposteAdapter(Activity activity, List<rispostaSim> risposte)
        {
            this.activity = activity;
            Risposte = risposte;
        }

        public override int ItemCount
        {
            get { return Risposte.Count; }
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
            var vh = holder as RisposteItemAdapterHolder;
            var risposta = Risposte[position];

            // Every branch sets Visibility explicitly because holders are recycled; a branch that
            // left it alone could keep showing the mark of the row the holder displayed before.
            if (!risposta.confermata)
            {
                // Unconfirmed: a selected answer gets the blue check, and an unselected one shows
                // nothing.
                if (risposta.selezionata)
                {
                    vh.ImageCheckBox.Visibility = Android.Views.ViewStates.Visible;
                    vh.ImageCheckBox.SetImageResource(Resource.Mipmap.checkbox_checked_blue);
                }
                else
                {
                    vh.ImageCheckBox.Visibility = Android.Views.ViewStates.Invisible;
                }
            } 
            else
            {
                // Confirmed: a correct answer turns green whether or not it was picked, a picked
                // wrong answer turns red, and an unpicked wrong answer stays blank; for example
                // corretta false with selezionata true gives red.
                if (risposta.corretta)
                {
                    vh.ImageCheckBox.Visibility = Android.Views.ViewStates.Visible;
                    vh.ImageCheckBox.SetImageResource(Resource.Mipmap.checkbox_checked_green);
                }
                else if (!risposta.corretta && risposta.selezionata)
                {
                    vh.ImageCheckBox.Visibility = Android.Views.ViewStates.Visible;
                    vh.ImageCheckBox.SetImageResource(Resource.Mipmap.checkbox_checked_red);
                }
                else
                {
                    vh.ImageCheckBox.Visibility = Android.Views.ViewStates.Invisible;
                }
            }

            vh.CheckText.Text = risposta.descrizione;

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            var itemView = Android.Views.LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.risposta_item, parent, false);

            return new RisposteItemAdapterHolder(itemView, OnItemClick, OnItemLongClick);
        }

        public class RisposteItemAdapterHolder : RecyclerView.ViewHolder
        {
            public LinearLayout CheckBoxLayout { get; set; }
            public ImageView ImageCheckBox { get; set; }
            public TextView CheckText { get; set; }

            public RisposteItemAdapterHolder(Android.Views.View itemView, Action<int> listener, Action<int> listenerLong) : base(itemView)
            {
                CheckBoxLayout = itemView.FindViewById<LinearLayout>(Resource.Id.CheckChoiceRisposta);
                ImageCheckBox = itemView.FindViewById<ImageView>(Resource.Id.ivCheckBoxRisp);
                CheckText = itemView.FindViewById<TextView>(Resource.Id.tvCheckBoxRisp);
                // AdapterPosition is read when the event fires, so the row index matches what is
                // on screen even after recycling.
                itemView.Click += (s, e) => { listener(AdapterPosition); };
                itemView.LongClick += (s, e) => { listenerLong(AdapterPosition); };
            }
        }

    }
}
