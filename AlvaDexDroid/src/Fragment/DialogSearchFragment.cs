/*
 * Wraps a Dialog built from dialog_search and exposes its views as public fields that the caller
 * fills and wires. Show builds the dialog on its first use and reuses it afterwards, so handlers
 * wired once on ok stay attached. Dismiss before any Show does nothing.
 */
using Android.App;
using Android.Widget;

namespace AlvaDex.Droid.Fragment
{
    /// <summary>
    /// Search dialog: a title, a subtitle, the text to search and its confirm button. The caller
    /// wires the button once, after Create.
    /// </summary>
    public class DialogSearchFragment
    {
        private readonly Activity activity;
        private Dialog dialog;

        public TextView title;
        public TextView subTitle;
        public EditText editText;
        public Button ok;

        public DialogSearchFragment(Activity activity)
        {
            this.activity = activity;
        }

        /// <summary>
        /// Calling Create again replaces the dialog and all fields, so handlers wired on the old
        /// button are no longer reached.
        /// </summary>
        public void Create()
        {
            dialog = new Dialog(activity);
            dialog.SetContentView(Resource.Layout.dialog_search);
            title = dialog.FindViewById<TextView>(Resource.Id.dialogTitle);
            subTitle = dialog.FindViewById<TextView>(Resource.Id.dialogSubTitle);
            editText = dialog.FindViewById<EditText>(Resource.Id.dialogEditText);
            ok = dialog.FindViewById<Button>(Resource.Id.dialogOk);
        }

        public void Show()
        {
            if (dialog == null) Create();
            // Each Show starts from an empty box, whatever was typed before.
            editText.Text = "";
            dialog.Show();
        }

        public void Dismiss()
        {
            if (dialog != null) dialog.Dismiss();
        }
    }
}
