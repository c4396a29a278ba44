/*
 * Shows one image of the reader's current page. It rebuilds the page's PDF path from the open
 * manual's file name and PDFActivity.currentPage, then asks the shared PdfManager for the image
 * numbered by the numberImage extra, under a progress dialog that cannot be dismissed.
 */
using System.IO;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AlvaDex.Droid.Manager;
using AlvaDex.Droid.Utility;

namespace AlvaDex.Droid.Activities
{
    /// <summary>
    /// Shows one image of the reader's current page, the one numberImage names.
    /// </summary>
    [Activity(Label = "Immagine")]
    public class PDFImageActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_pdf_image);
            SetToolbar(Res.ViewTitle_Gallery);
            // With no extra the first image, number 0, is asked for.
            LoadImage(Intent.GetIntExtra("numberImage", 0));
        }

        private async void LoadImage(int numberImage)
        {
            var progressDialog = new ProgressDialog(this);
            progressDialog.SetTitle(Res.Title_Attendere);
            progressDialog.SetMessage(Res.Message_AperturaImmagineInCorso);
            progressDialog.SetCancelable(false);
            progressDialog.Show();
            var name = AndroidConstants.PdfManager.Manuale.FileManualeNome;
            // The page file's name is the manual's name with the current page appended, so page 5
            // of a manual named "m" gives "m5", looked up in the manual's folder under the
            // documents directory.
            var path = PDFManager.GetPDFPath(Path.Combine(PDFManager.GetDocumentsDirectory(), name), name + PDFActivity.currentPage);
            var bitmap = await AndroidConstants.PdfManager.GetPdfVisualSingleImage(path, numberImage);
            progressDialog.Dismiss();
            // With no bitmap the error dialog's OK closes the screen.
            if (bitmap == null)
                AndroidFunctions.ShowDialog(this, Res.ErroreTitleMessage, Res.ErroreGenericMesssage, Res.Button_OK, "", (s, e) => Finish(), null);
            else
                FindViewById<ImageView>(Resource.Id.ivImage).SetImageBitmap(bitmap);
        }
    }
}
