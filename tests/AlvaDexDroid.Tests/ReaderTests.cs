/*
 * Exercises the reader opened by ManualTapsTests.WithDownloadedManual on the five-page manual. It
 * covers paging by swipe and seek bar, resuming at the last page read, bookmarks, the chapter
 * index, text search with highlighting, and long presses on a page image. The seek bar counts from
 * 0 while the pdfTextSeekBar label shows page/total from 1, so seek 3 reads "4/5".
 */
using System.Linq;
using AlvaDex.Droid.Manager;
using AlvaDex.Droid.Utility;
using Xunit;

namespace AlvaDexDroid.Tests
{
    [Collection("app")]
    public class ReaderTests
    {
        public ReaderTests(PortalFixture portal)
        {
        }

        [Fact]
        public void Read_SwipeAndSeekChangePage_ReopeningResumesAtTheLastPage()
        {
            using (var app = ManualTapsTests.WithDownloadedManual())
            {
                Assert.Contains("pdfTextSeekBar: \"1/5\"", app.Do("screen"));
                // A left swipe moves one page forward and a right swipe moves one page back.
                Assert.Contains("pdfTextSeekBar: \"2/5\"", app.Do("swipe pdfimageView left"));
                var screen = app.Do("seek pdfseekBar 3");
                Assert.Contains("pdfTextSeekBar: \"4/5\"", screen);
                Assert.Contains("pdfseekBar: seek 3/4", screen);
                Assert.Contains("pdfTextSeekBar: \"3/5\"", app.Do("swipe pdfimageView right"));
                // A right swipe at the first page stays on 1/5.
                Assert.Contains("pdfTextSeekBar: \"1/5\"", app.Do("seek pdfseekBar 0", "swipe pdfimageView right"));

                // The reader is left at seek 2, that is page 3. Reopening the row resumes there
                // rather than at page 1.
                app.Do("seek pdfseekBar 2", "back");
                Assert.Contains("pdfTextSeekBar: \"3/5\"", app.Do("item recyclerManuali 0"));
            }
        }

        [Fact]
        public void Bookmarks_AddShowsTheIcon_ListJumpsToThePage_RemoveHidesIt()
        {
            using (var app = ManualTapsTests.WithDownloadedManual())
            {
                // On a page without a bookmark the dialog offers adding but not removing. The
                // bookmark icon belongs to one page, so it disappears after moving on.
                var screen = app.Do("swipe pdfimageView left", "menu action_bookmark");
                Assert.Contains("Vuoi aggiungere questa pagina ai segnalibri?", screen);
                Assert.DoesNotContain("btnRemoveBookmark", screen);
                Assert.Contains("image_bookmark", app.Do("tap btnAddBookmark"));
                Assert.DoesNotContain("image_bookmark", app.Do("swipe pdfimageView left"));

                screen = app.Do("menu action_bookmark", "tap btnShowBookmarks");
                Assert.Contains("== PDFBookmarkActivity ==", screen);
                // The bookmark reads "Pagina 2" because it was set after one left swipe from the
                // first page.
                Assert.Contains("recyclerList: 1 rows\n  [0] \"Motore Diesel\" | \"Pagina 2\" | \"Data", screen);

                screen = app.Do("item recyclerList 0");
                Assert.Contains("pdfTextSeekBar: \"2/5\"", screen);
                Assert.Contains("image_bookmark", screen);

                // On a marked page the dialog swaps the add button for the remove button.
                screen = app.Do("menu action_bookmark");
                Assert.DoesNotContain("btnAddBookmark", screen);
                Assert.DoesNotContain("image_bookmark", app.Do("tap btnRemoveBookmark"));
            }
        }

        [Fact]
        public void Index_ListsTheChapters_ATapOpensTheChaptersPage()
        {
            using (var app = ManualTapsTests.WithDownloadedManual())
            {
                var screen = app.Do("tap pdfImageIndice");
                // The rows follow the index the server sends. Tapping Filtri, row 2, opens its
                // page 4.
                Assert.Contains("recyclerList: 4 rows\n  [0] \"Sicurezza\" | \"\" | \"Pagina 2\"", screen);
                Assert.Contains("[2] \"Filtri\" | \"\" | \"Pagina 4\"", screen);

                Assert.Contains("pdfTextSeekBar: \"4/5\"", app.Do("item recyclerList 2"));
            }
        }

        [Fact]
        public void Search_ResultsWithPagesAndOccurrences_OpenedPageIsHighlighted()
        {
            using (var app = ManualTapsTests.WithDownloadedManual())
            {
                var screen = app.Do("menu action_search", "type etSearch filtro", "tap btnSearch");
                Assert.Contains("recyclerList: 1 rows\n  [0] \"Pagina 4\" | \"filtro olio del motore ogni 10000 km. Controllare il filtro aria.\" | \"Risultati 2\"", screen);
                // "MOTORE" gives five result rows, so the search does not match on case alone. Row
                // 3 opens page 4, which GetHighlight below addresses as page 3.
                Assert.Contains("recyclerList: 5 rows", app.Do("type etSearch MOTORE", "tap btnSearch"));

                Assert.Contains("pdfTextSeekBar: \"4/5\"", app.Do("item recyclerList 3"));

                var page = (ScaleImageView)app.Device.Find("pdfimageView");
                // The word's page coordinates are turned into bitmap pixels by multiplying by
                // factorZoom times factorAdaptDevice. The centre is the midpoint of corners 0 and
                // 1 across and of corners 0 and 2 down.
                double factor = page.factorZoom * page.factorAdaptDevice;
                var word = PDFManager.GetHighlight("motore_diesel", 3, "MOTORE").Single();
                int x = (int)((word[0].X + word[1].X) / 2 * factor), y = (int)((word[0].Y + word[2].Y) / 2 * factor);
                var highlighted = new Android.Graphics.Color(page.ImageBitmap.GetPixel(x, y));
                // A highlighted pixel has full red and green with blue between 150 and 220. A
                // point 200 pixels lower stays white, so only the word is tinted.
                Assert.Equal((255, 255), (highlighted.R, highlighted.G));
                Assert.InRange(highlighted.B, 150, 220);
                Assert.Equal(Android.Graphics.Color.White.ToArgb(), page.ImageBitmap.GetPixel(x, y + 200));
            }
        }

        [Fact]
        public void PageImage_LongPressOnTheImageOpensIt_ElsewhereNot()
        {
            using (var app = ManualTapsTests.WithDownloadedManual())
            {
                // On page 3 a long press at 400,300 misses the image and the reader stays open. At
                // 400,800 the press hits the image and opens it as a 48x32 bitmap, and back
                // returns to the same page.
                app.Do("seek pdfseekBar 2");
                Assert.Contains("== PDFActivity ==", app.Do("longpress pdfimageView 400 300"));

                var screen = app.Do("longpress pdfimageView 400 800");
                Assert.Contains("== PDFImageActivity ==", screen);
                Assert.Contains("ivImage: bitmap 48x32", screen);
                Assert.Contains("pdfTextSeekBar: \"3/5\"", app.Do("back"));
            }
        }
    }
}
