/*
 * Shows a manual one page at a time. Each page is a separate PDF file, rendered with Android's
 * PdfRenderer into a bitmap scaled to the screen height. Matches for Constants.SearchString are
 * painted over the bitmap as yellow rectangles. After each render, the page's image corner points
 * are loaded into the view for tap handling. Swipes and the seek bar all change the static
 * currentPage and then call LoadPdf. LoadPdf saves that page as the manual's last-read page
 * through GetFilePath. OnStart re-renders every time the activity becomes visible, and bookmarks
 * are stored per manual and page through SaveManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Pdf;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using AlvaDex.Droid.Fragment;
using AlvaDex.Droid.Manager;
using AlvaDex.Droid.Utility;

using Xfinium.Pdf;
using Xfinium.Pdf.Content;
using Xfinium.Pdf.Graphics;

namespace AlvaDex.Droid.Activities
{
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class PDFActivity : AppCompatActivity, SeekBar.IOnSeekBarChangeListener
    {
        private DialogBookmarkFragment dialogBookmarkFragment;
        private DialogSearchFragment dialogSearchFragment;
        private ProgressDialog progressDialog;
        private ScaleImageView mPdfImageView;
        private Bitmap bitmap;
        private Paint paint;
        List<Bitmap> Images = new List<Bitmap>();
        private ImageView imageBookmark;

        private void findViews()
        {
            mPdfImageView = (ScaleImageView)FindViewById(Resource.Id.pdfimageView);
            imageBookmark = (ImageView)FindViewById(Resource.Id.image_bookmark);
            toolbar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.PDFtoolbar);

            seekBar = FindViewById<SeekBar>(Resource.Id.pdfseekBar);
            pdfTextSeekBar = FindViewById<TextView>(Resource.Id.pdfTextSeekBar);
            pdfImageIndice = FindViewById<ImageView>(Resource.Id.pdfImageIndice);

        }

        Android.Support.V7.Widget.Toolbar toolbar;
        /// <summary>
        /// Zero-based page index, static so it is shared by every instance. OnCreate sets it from
        /// the saved last page; swipes and the seek bar move it.
        /// </summary>
        public static int currentPage;

        //  PDF
        SeekBar seekBar;
        TextView pdfTextSeekBar;
        ImageView pdfImageIndice;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            RequestWindowFeature(WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.Activity_PDF);

            findViews();

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            progressDialog = new ProgressDialog(this);
            progressDialog.SetTitle(Res.Title_Attendere);
            progressDialog.SetMessage(Res.Message_AperturaPaginaInCorso);
            progressDialog.SetCancelable(false);
            progressDialog.SetCanceledOnTouchOutside(false);

            toolbar.Visibility = ViewStates.Visible;
            var nomeManuale = Intent.GetStringExtra("NomeManuale");
            toolbar.Title = !string.IsNullOrEmpty(nomeManuale) ? nomeManuale : "Senza titolo";

            dialogSearchFragment = new DialogSearchFragment(this);
            dialogBookmarkFragment = DialogBookmarkFragment.NewInstance(this);

            currentPage = SaveManager.LoadBookLastPage(this, AndroidConstants.PdfManager.Manuale.id);
            // Progress is still 0 here, so the label starts as "1/N". LoadPdf later rewrites it
            // with currentPage.
            pdfTextSeekBar.Text = string.Format("{0}/{1}", seekBar.Progress + 1, AndroidConstants.PdfManager.Manuale.PagesList.Count());
            // Progress is a zero-based page index. For example, 20 pages give a range of 0 to 19.
            seekBar.Max = AndroidConstants.PdfManager.Manuale.PagesList.Count() - 1;
            seekBar.SetOnSeekBarChangeListener(this);
            seekBar.Visibility = ViewStates.Visible;

            setGestureSwipe();
            pdfImageIndice.Click += (s, e) =>
            {
                var intent = new Intent(this, typeof(PDFIndexActivity));
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.popup_show_up, Resource.Animation.popup_hide_down);
            };
        }


        /// <summary>
        /// Runs on the first display and on every return from the index, search, bookmark or image
        /// screens. Each time, currentPage and the search string are read afresh and the page is
        /// rendered again.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            progressDialog.Show();
            // The paint must exist before LoadPdf draws the highlights.
            SetHighlightText();
            LoadPdf();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_pdfimage, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_bookmark)
            {
                dialogBookmarkFragment.Show();

                dialogBookmarkFragment.title.Text = Res.Title_Segnalibri;
                dialogBookmarkFragment.subTitle.Text = Res.Message_AggiungiSegnalibro;
                // These handlers are added each time the menu item is tapped, on the fresh buttons
                // that each Show makes, so every open carries the action once.
                dialogBookmarkFragment.add.Click += (e, a) =>
                {
                    SaveBookmark();
                    dialogBookmarkFragment.Dismiss();
                };
                dialogBookmarkFragment.remove.Click += (e, a) =>
                {
                    RemoveBookmark();
                    dialogBookmarkFragment.Dismiss();
                };
                dialogBookmarkFragment.show.Click += (e, a) =>
                {
                    dialogBookmarkFragment.Dismiss();
                    var intent = new Intent(this, typeof(PDFBookmarkActivity));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.popup_show, Resource.Animation.popup_hide);
                };
                // Run after the handlers are attached, so the dialog shows Add or Remove depending
                // on whether the current page is already bookmarked.
                CheckBookmark();
                return true;
            }
            else if (item.ItemId == Resource.Id.action_search)
            {
                var intent = new Intent(this, typeof(PDFSearchActivity));
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.popup_hide_down, Resource.Animation.popup_show_up);
                return true;
            }
            else
            {
                // Any other item, including the up arrow, acts as Back.
                OnBackPressed(); return true;
            }
        }

        /// <summary>
        /// Returns true if the current page is in this manual's saved bookmarks. It first resets to
        /// "not bookmarked" (icon hidden, Add shown), and the first matching entry switches to the
        /// icon plus Remove. The dialog button updates are wrapped separately, so a failure there
        /// is only logged and the icon state is still set, for example when LoadPdf calls this
        /// method.
        /// </summary>
        private bool CheckBookmark()
        {
            imageBookmark.Visibility = ViewStates.Invisible;
            try
            {
                dialogBookmarkFragment.add.Visibility = ViewStates.Visible;
                dialogBookmarkFragment.remove.Visibility = ViewStates.Gone;
            }
            catch (Exception ex)
            {
                Console.WriteLine("CheckBookmark(INV): " + ex);
            }
            var lista = SaveManager.LoadBookmarks(this, AndroidConstants.PdfManager.Manuale.id);
            foreach (var book in lista)
            {
                if (book.Page == currentPage)
                {
                    imageBookmark.Visibility = ViewStates.Visible;
                    try
                    {
                        dialogBookmarkFragment.add.Visibility = ViewStates.Gone;
                        dialogBookmarkFragment.remove.Visibility = ViewStates.Visible;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("CheckBookmark(V): " + ex);
                    }
                    return true;
                }
            }
            return false;
        }

        private void SaveBookmark()
        {
            // A bookmark is identified by manual id and current page, and is stamped with the
            // local time.
            var model = new Model.BookMark
            {
                Data = DateTime.Now,
                Description = AndroidConstants.PdfManager.Manuale.Descrizione,
                IdManuale = AndroidConstants.PdfManager.Manuale.id,
                Page = currentPage
            };
            SaveManager.SaveBookmark(this, model);
            // Refreshes the icon and the dialog buttons to the new saved state.
            CheckBookmark();
        }

        private void RemoveBookmark()
        {
            SaveManager.RemoveBookmark(this, AndroidConstants.PdfManager.Manuale.id, PDFActivity.currentPage);
            CheckBookmark();
        }

        private async void LoadPdf()
        {
            Android.OS.ParcelFileDescriptor fileDescriptor = null;
            PdfRenderer renderer = null;
            PdfRenderer.Page page = null;
            try
            {
                // Releases the previous page's bitmap from the view before a new one is allocated.
                CleanPDF();
                mPdfImageView = (ScaleImageView)FindViewById(Resource.Id.pdfimageView);

                Java.IO.File file = new Java.IO.File(GetFilePath());
                fileDescriptor = Android.OS.ParcelFileDescriptor.Open(file, Android.OS.ParcelFileMode.ReadOnly);
                renderer = new PdfRenderer(fileDescriptor);


                // Each file holds a single manual page, chosen by currentPage in GetFilePath, so
                // only page 0 is opened.
                page = renderer.OpenPage(0);
                // Scales the page so its height fills the screen. For example, a 612×792 page on a
                // 1920-pixel-high screen gives about 2.424, and with factorZoom 1 the bitmap is
                // 1483×1920.
                mPdfImageView.factorAdaptDevice = (double)Resources.DisplayMetrics.HeightPixels / page.Height;

                int width = (int)(page.Width * mPdfImageView.factorZoom * mPdfImageView.factorAdaptDevice);
                int height = (int)(page.Height * mPdfImageView.factorZoom * mPdfImageView.factorAdaptDevice);

                bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
                page.Render(bitmap, null, null, PdfRenderMode.ForDisplay);

                Canvas userCanvas = new Canvas(bitmap);

                if (HighlightText().Count > 0)
                {
                    foreach (var item in HighlightText())
                    {
                        // Highlights are drawn into the page bitmap itself, using the same scale
                        // factors as the render, so they move and zoom with the image.
                        userCanvas.DrawRect(RectFromPDFPoints(item), paint);
                    }
                }
                mPdfImageView.SetImageBitmap(bitmap);

                pdfTextSeekBar.Text = string.Format("{0}/{1}", currentPage + 1, AndroidConstants.PdfManager.Manuale.PagesList.Count());
                // Setting Progress from code reports fromUser as false, so OnProgressChanged
                // leaves the label alone.
                seekBar.Progress = currentPage;

                CheckBookmark();

                try
                {
                    // The corners are loaded after the page is already on screen. A failure only
                    // logs and leaves an empty list, so the page stays visible.
                    mPdfImageView.listPdfPoints = await GetImageCorners();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("PDFActivity - LoadPdf(GetImageCorners) " + ex);
                    mPdfImageView.listPdfPoints = new List<PdfPoint[]>();
                }
            }
            catch (Exception ex)
            {
                // Failures such as a missing page file show the generic error dialog.
                Console.WriteLine("PDFActivity - LoadPdf: " + ex);
                AndroidFunctions.ShowDialog(this, Res.ErroreTitleMessage, Res.ErroreGenericMesssage, Res.Button_OK, "", (s, e) => { }, null);
            }
            finally
            {
                // Page, renderer and descriptor are closed in that order, also when the page fails
                // to load.
                if (page != null) page.Close();
                if (renderer != null) renderer.Close();
                if (fileDescriptor != null) fileDescriptor.Close();
                // Because of the await above, this block runs only after the corner lookup
                // finishes. The loading dialog therefore stays up until then, and is closed on
                // success and on error alike.
                progressDialog.Dismiss();
            }
        }

        private void CleanPDF()
        {
            try
            {
                mPdfImageView.SetImageBitmap(null);
            }
            catch (Exception ex)
            {
                Console.WriteLine("CleanPDF: " + ex);
            }
            finally
            {
                // Forces a collection so the bitmap just released from the view can be reclaimed
                // before the next one is created.
                GC.Collect();
            }
        }

        /// <summary>
        /// Every call also saves currentPage as this manual's last page. The path is the documents
        /// directory, then a folder named after the file name, then the file name plus the page
        /// index. For example, name "Manual" at page 3 gives Manual/Manual3.pdf.
        /// </summary>
        private string GetFilePath()
        {
            SaveManager.SaveBookLastPage(this, AndroidConstants.PdfManager.Manuale.id, currentPage);
            var bookname = AndroidConstants.PdfManager.Manuale.FileManualeNome;
            return System.IO.Path.Combine(System.IO.Path.Combine(PDFManager.GetDocumentsDirectory(), bookname), bookname + currentPage.ToString() + ".pdf");
        }

        private void SetHighlightText()
        {
            paint = new Paint();
            paint.Color = AndroidConstants.yellow;
        }

        private async Task<List<PdfPoint[]>> GetImageCorners()
        {
            List<PdfPoint[]> listListPdfPoint = new List<PdfPoint[]>();
            var visualCollection = await AndroidConstants.PdfManager.GetPdfVisualCollection(GetFilePath(), false);
            // A null collection or a null first entry gives an empty list; otherwise every entry's
            // ImageCorners is added.
            if (visualCollection != null && visualCollection[0] != null)
            {
                foreach (var i in visualCollection)
                {
                    listListPdfPoint.Add(i.ImageCorners);
                }
            }

            return listListPdfPoint;
        }

        private List<PdfPoint[]> HighlightText()
        {
            try
            {
                // With no search text, PDFManager is not queried and nothing is highlighted.
                if (string.IsNullOrEmpty(Constants.SearchString)) return new List<PdfPoint[]>();
                return PDFManager.GetHighlight(AndroidConstants.PdfManager.Manuale.FileManualeNome, currentPage, Constants.SearchString);
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
                return new List<PdfPoint[]>();
            }
        }

        private Rect RectFromPDFPoints(PdfPoint[] points)
        {
            try
            {
                // The rectangle uses x1 as left, y3 as top, x2 as right and y1 as bottom, each
                // multiplied by the render scale factors. For example, at a total factor of 2,
                // x1=100, x2=200, y3=50, y1=60 gives Rect(200,100,400,120).
                var x1 = points[0].X;
                var y1 = points[0].Y;
                var x2 = points[1].X;
                var y2 = points[1].Y;
                var x3 = points[2].X;
                var y3 = points[2].Y;
                var x4 = points[3].X;
                var y4 = points[3].Y;

                return new Rect((int)(x1 * mPdfImageView.factorZoom * mPdfImageView.factorAdaptDevice), (int)(y3 * mPdfImageView.factorZoom * mPdfImageView.factorAdaptDevice), (int)(x2 * mPdfImageView.factorZoom * mPdfImageView.factorAdaptDevice), (int)(y1 * mPdfImageView.factorZoom * mPdfImageView.factorAdaptDevice));
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
                // If fewer than four points are given, this empty rectangle is drawn instead, so
                // nothing visible appears.
                return new Rect();
            }
        }

        private void setGestureSwipe()
        {
            // Swiping left moves one page forward. On the last page the index stays the same but
            // LoadPdf still runs: with 20 pages and currentPage 19, the test 19 < 19 fails and
            // page 19 is rendered again.
            mPdfImageView.GestureSwipeLeft += ((sender, e) =>
            {
                if (currentPage < AndroidConstants.PdfManager.Manuale.PagesList.Count() - 1)
                {
                    progressDialog.Show();
                    currentPage = currentPage + 1;
                    seekBar.Progress = currentPage;
                    pdfTextSeekBar.Text = string.Format("{0}/{1}", seekBar.Progress + 1, AndroidConstants.PdfManager.Manuale.PagesList.Count());
                }
                LoadPdf();

            });

            // Swiping right moves one page back. On page 0 the index stays the same and the page
            // is rendered again.
            mPdfImageView.GestureSwipeRight += ((sender, e) =>
            {
                if (currentPage > 0)
                {
                    progressDialog.Show();
                    currentPage = currentPage - 1;
                    seekBar.Progress = currentPage;
                    pdfTextSeekBar.Text = string.Format("{0}/{1}", seekBar.Progress + 1, AndroidConstants.PdfManager.Manuale.PagesList.Count());
                }
                LoadPdf();
            });

            mPdfImageView.GestureTapImage += (sender, e) =>
            {

                var intent = new Intent(this, typeof(PDFImageActivity));
                // The view's numberImage is passed on so PDFImageActivity knows which image was
                // tapped.
                intent.PutExtra("numberImage", mPdfImageView.numberImage);
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.popup_hide_down, Resource.Animation.popup_show_up);
            };
        }

        void SeekBar.IOnSeekBarChangeListener.OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
            // While the thumb is dragged, only the label follows it; the page is loaded on
            // release.
            if (fromUser)
            {
                pdfTextSeekBar.Text = string.Format("{0}/{1}", seekBar.Progress + 1, AndroidConstants.PdfManager.Manuale.PagesList.Count());
            }
        }

        public void OnStartTrackingTouch(SeekBar seekBar)
        { }

        /// <summary>
        /// Releasing the thumb makes its position the current page and renders it.
        /// </summary>
        public void OnStopTrackingTouch(SeekBar seekBar)
        {
            progressDialog.Show();
            currentPage = seekBar.Progress;
            LoadPdf();
        }
    }
}
