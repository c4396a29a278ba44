/*
 * Drives the signed-in app on the test Device through the manual shop: downloading the free
 * manual, opening a file that is not a PDF, buying through the in-app billing hook, deleting, and
 * locating words for highlighting. Each test gets an App with a data folder of its own. Each
 * device command returns a text dump of the screen, and the assertions search that text.
 * WithDownloadedManual is shared with ReaderTests. The paid answer set with AnswerPaidForTest is
 * static, so it is cleared in a finally block.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AlvaDex;
using AlvaDex.Droid.Manager;
using AlvaDex.Droid.Utility;
using AlvaDex.Servizi;
using Plugin.InAppBilling;
using Xunit;

namespace AlvaDexDroid.Tests
{
    [Collection("app")]
    public class ManualTapsTests
    {
        /// <summary>
        /// Takes the fixture only so that the collection's portal server is running and
        /// Config.BASE_URL points at it.
        /// </summary>
        public ManualTapsTests(PortalFixture portal)
        {
        }

        /// <summary>Downloads the free "Motore Diesel" from the shop tab and opens it.</summary>
        internal static App WithDownloadedManual()
        {
            var app = App.SignedIn("anna.bianchi@example.it", "anna123");
            // Row 0 of the shop tab is the free manual. Tapping it asks before downloading, and
            // Scarica downloads the manual and opens the reader.
            var screen = app.Do("tab 1", "item recyclerManuali 0");
            Assert.Contains("Scaricare il manuale Motore Diesel?", screen);
            screen = app.Do("press Scarica");
            Assert.Contains("== PDFActivity ==", screen);
            return app;
        }

        [Fact]
        public void Download_SplitsPagesReadsTextsAndIndex_RowShowsScaricato()
        {
            using (var app = WithDownloadedManual())
            {
                var files = Path.Combine(app.Folder, "files");
                // Besides the whole PDF, the download leaves a folder named after the file that
                // holds the split page PDFs and a JSON file.
                Assert.True(File.Exists(Path.Combine(files, "motore_diesel.pdf")));
                Assert.True(File.Exists(Path.Combine(files, "motore_diesel", "motore_diesel4.pdf")));
                Assert.True(File.Exists(Path.Combine(files, "motore_diesel", "motore_diesel.json")));
                Assert.Equal(100, Manuali_Services.Instance().percentuale_avanzamento_download);
                var manuale = AndroidConstants.PdfManager.Manuale;
                Assert.Equal(5, manuale.PagesList.Count);
                // PagesList counts from 0, so index 3 is the fourth page, where the Filtri chapter
                // sits. The leading space is part of the extracted text.
                Assert.Equal(" Capitolo 3 Filtri Sostituire il filtro olio del motore ogni 10000 km. Controllare il filtro aria.", manuale.PagesList[3].Text);
                Assert.Equal(4, manuale.IndiceManualeLista.Count);

                // After going back to the list and to tab 0, the downloaded manual is labelled
                // Scaricato instead of Gratis.
                var screen = app.Do("back", "tab 0");
                Assert.Contains("\"Motore Diesel\" | \"\" | \"Numero pagine: 5\" | \"Scaricato\"", screen);
            }
        }

        [Fact]
        public void Open_ADownloadedFileThatIsNoPdf_ShowsTheErrorDialog()
        {
            using (var app = App.SignedIn("anna.bianchi@example.it", "anna123"))
            {
                Directory.CreateDirectory(Path.Combine(app.Folder, "files"));
                // Plants a file that is not a PDF under the name a download would use, so tapping
                // the row opens that file instead of downloading, and the open fails.
                File.WriteAllText(Path.Combine(app.Folder, "files", "motore_diesel.pdf"), "non è un PDF");

                var screen = app.Do("tab 1", "item recyclerManuali 0");

                Assert.Contains("Si è verificato un errore generico.", screen);
                Assert.Contains("== ManualsActivity ==", screen);
            }
        }

        [Fact]
        public async Task Buy_StoreUnpaidTellsTheUser_PaidCompletesAndShowsAcquistato()
        {
            using (var app = App.SignedIn("anna.bianchi@example.it", "anna123"))
            {
                var screen = app.Do("tab 1", "item recyclerManuali 2");
                Assert.Contains("Per acquistare il manuale Cambio Automatico al prezzo di 9,90 €", screen);
                // On the first attempt no paid answer is set, so the store reports no payment, the
                // app warns, and the server still lists manual 3 as not bought.
                screen = app.Do("press Sì");
                Assert.Contains("Ultima procedura di acquisto riscontrato dei problemi", screen);
                Assert.False((await Manuali_Services.Instance().GetManualeAsync(3)).content.Acquistato);

                // From here on the store reports a paid purchase whose code is built from the
                // product id. The answer is cleared in finally because it is static and would leak
                // into other tests.
                CrossInAppBilling.AnswerPaidForTest(product => "GPA." + product);
                try
                {
                    // Dismisses the warning and buys again. This time the app completes the
                    // transaction, and the row label turns to Acquistato.
                    screen = app.Do("press Ok", "item recyclerManuali 2", "press Sì");
                }
                finally
                {
                    CrossInAppBilling.AnswerPaidForTest(null);
                }
                Assert.Contains("\"Cambio Automatico\" | \"\" | \"Numero pagine: 4\" | \"Acquistato\"", screen);
                Assert.True((await Manuali_Services.Instance().GetManualeAsync(3)).content.Acquistato);
            }
        }

        [Fact]
        public void Delete_RemovesThePdf_AndTheLabelGoesBack()
        {
            using (var app = WithDownloadedManual())
            {
                // A long press on the row asks to delete, and after Sì the row label goes back to
                // Gratis.
                var screen = app.Do("back", "longitem recyclerManuali 0");
                Assert.Contains("Eliminare il manuale Motore Diesel dalDispositvo?", screen);
                screen = app.Do("press Sì");

                Assert.False(File.Exists(Path.Combine(app.Folder, "files", "motore_diesel.pdf")));
                Assert.Contains("\"Motore Diesel\" | \"\" | \"Numero pagine: 5\" | \"Gratis\"", screen);
            }
        }

        [Fact]
        public void Highlight_CornersOfAWord_AreTopLeftPageCoordinates()
        {
            using (var app = WithDownloadedManual())
            {
                // Page 1 is the second page counted from 0, and "MOTORE" appears there once, so
                // there is a single set of four corners.
                var corners = PDFManager.GetHighlight("motore_diesel", 1, "MOTORE");

                var word = Assert.Single(corners);
                // Bottom-left, bottom-right, top-right, top-left, with y measured from the page top.
                Assert.True(word[0].X < word[1].X);
                Assert.Equal(word[0].Y, word[1].Y, 3);
                Assert.True(word[2].Y < word[0].Y);
                // Flipping a bottom-up y of 756 into a top-down one gives 842 − 756 = 86. The
                // word's top must therefore lie between 72 and 86.
                Assert.InRange(word[2].Y, 842 - 756 - 14, 842 - 756);
                // Page 0 has no "filtro", so the result is an empty list, not null.
                Assert.Empty(PDFManager.GetHighlight("motore_diesel", 0, "filtro"));
            }
        }
    }
}
