/*
 * Holds static state shared by the Android screens, notably the PDFManager whose loaded manual the
 * bookmark and index adapters read. AndroidFunctions adds two helpers: a blocking download that
 * turns an image URL into a Bitmap, and a builder for a non-cancellable dialog.
 */
using System.Net;
using Android.App;
using Android.Graphics;
using AlvaDex.Droid.Manager;
using Android.Support.V7.App;
using Android.Content;
using System;
using Xamarin.InAppBilling;
using Java.Lang;
using System.Collections.Generic;

namespace AlvaDex.Droid.Utility
{
    public static class AndroidConstants
    {
        public static PDFManager PdfManager;
        public static IList<Product> products;

        public static string publicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";

        /// <summary>
        /// An alpha of 75 out of 255 makes this yellow about 29% opaque, so content drawn beneath
        /// it stays visible.
        /// </summary>
        public static Color yellow = Color.Argb(75, 255, 255, 0);
    }

    public class AndroidFunctions
    {

        public static Bitmap GetImageBitmapFromUrl(string url)
        {
            using (WebClient webClient = new WebClient())
            {
                byte[] imageBytes = webClient.DownloadData(url);
                // A null or empty download yields null instead of a bitmap, and DecodeByteArray
                // also returns null for bytes it cannot decode.
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    return BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }

            return null;
        }

        public static void ShowDialog(Activity activity, string title, string message, string positiveButton, string negativeButton, EventHandler<DialogClickEventArgs> positiveAction, EventHandler<DialogClickEventArgs> negativeAction)
        {
            var builder = new Android.Support.V7.App.AlertDialog.Builder(activity);

            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetCancelable(false);
            // A button is added only when its handler is non-null, so passing null for an action
            // omits that button; with SetCancelable(false) the dialog then closes only through a
            // button that remains.
            if (positiveAction != null)
                builder.SetPositiveButton(positiveButton, positiveAction);
            if (negativeAction != null)
                builder.SetNegativeButton(negativeButton, negativeAction);

            builder.Create().Show();
        }
    }
}
