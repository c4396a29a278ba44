/*
 * Covers sign-in, the two manual lists, the list search and logout, each on a fresh App. The first
 * test counts server requests to show that empty fields are caught in the app. It then points
 * Config.BASE_URL at a path the server does not serve to make a login fail, restores it in
 * finally, and restarts the device on the same folder to show that the next start signs in by
 * itself. SaveManager is read straight from the current activity to check what sign-in stores and
 * what logout clears.
 */
using System.IO;
using AlvaDex.Droid.Activities;
using AlvaDex.Droid;
using AlvaDex.Model;
using Xunit;

namespace AlvaDexDroid.Tests
{
    [Collection("app")]
    public class SignInAndListTests
    {
        private readonly PortalFixture portal;

        public SignInAndListTests(PortalFixture portal)
        {
            this.portal = portal;
        }

        [Fact]
        public void SignIn_EmptyFieldsWrongPasswordRight_ThenNextStartSignsInByItself()
        {
            using (var app = new App())
            {
                // The request count stays the same, so empty email and password are refused before
                // anything is sent to the server.
                int requests = portal.Server.Requests;
                var screen = app.Do("tap btnLogin");
                Assert.Contains(" - Inserire un email.\n   - Inserire la password.", screen);
                Assert.Equal(requests, portal.Server.Requests);

                screen = app.Do("press Ok", "type email mario.rossi@example.it", "type password sbagliata", "tap btnLogin");
                Assert.Contains("Credenziali non valide", screen);
                Assert.Contains("== LoginActivity ==", screen);

                // A path the server does not serve makes the login request fail. The app shows its
                // generic login error and, as the next check shows, leaves no control disabled.
                AlvaDex.Config.BASE_URL = portal.Server.BaseUrl + "altrove/";
                try
                {
                    screen = app.Do("press Ok", "type password mario123", "tap btnLogin");
                }
                finally
                {
                    AlvaDex.Config.BASE_URL = portal.Server.BaseUrl;
                }
                Assert.Contains("Impossibile effettuare il login", screen);
                Assert.DoesNotContain("(disabled)", screen);

                screen = app.Do("press Ok", "tap btnLogin");
                Assert.Contains("== ManualsActivity ==", screen);
                // The password can be loaded through SaveManager, yet no file in the data folder
                // contains it as plain text.
                Assert.Equal("mario123", SaveManager.LoadPassword(app.Device.Activity));
                Assert.DoesNotContain(Directory.GetFiles(app.Folder, "*", SearchOption.AllDirectories), file => File.ReadAllText(file).Contains("mario123"));

                // Restart builds a new Device on the same folder, and the saved credentials take
                // the app straight past the login screen.
                app.Restart();
                Assert.Contains("== ManualsActivity ==", app.Do("screen"));
            }
        }

        [Fact]
        public void Lists_MyManualsAndShop_WithLabelsAndEmptyMessage()
        {
            using (var app = App.SignedIn("mario.rossi@example.it", "mario123"))
            {
                var mine = app.Do("screen");
                // The first account's tab shows only the bought manual. The shop lists all three,
                // labelled as free, by price or as bought.
                Assert.Contains("recyclerManuali: 1 rows", mine);
                Assert.Contains("\"Impianto Elettrico\" | \"\" | \"Numero pagine: 4\" | \"Acquistato\"", mine);

                var shop = app.Do("tab 1");
                Assert.Contains("recyclerManuali: 3 rows", shop);
                Assert.Contains("\"Motore Diesel\" | \"\" | \"Numero pagine: 5\" | \"Gratis\"", shop);
                Assert.Contains("\"Cambio Automatico\" | \"\" | \"Numero pagine: 4\" | \"9,90 €\"", shop);
                Assert.Contains("image libri", shop);
            }
            using (var app = App.SignedIn("anna.bianchi@example.it", "anna123"))
            {
                var mine = app.Do("screen");
                // The second account has nothing downloaded, so its tab shows zero rows and the
                // empty message.
                Assert.Contains("recyclerManuali: 0 rows", mine);
                Assert.Contains("tvEmpty: \"Non ci sono manuali ancora scaricati.", mine);
            }
        }

        [Fact]
        public void Search_FiltersByNameIgnoringCase_NextRefreshShowsAll()
        {
            using (var app = App.SignedIn("mario.rossi@example.it", "mario123"))
            {
                // A mixed-case query finds Impianto Elettrico, so the filter ignores case, and no
                // dialog stays open after dialogOk.
                var screen = app.Do("tab 1", "menu action_search", "type dialogEditText eLeTtRiCo", "tap dialogOk");
                Assert.Contains("recyclerManuali: 1 rows", screen);
                Assert.Contains("Impianto Elettrico", screen);
                Assert.DoesNotContain("-- dialog", screen);

                // Switching tabs reloads the shop without the filter.
                screen = app.Do("tab 0", "tab 1");
                Assert.Contains("recyclerManuali: 3 rows", screen);
            }
        }

        [Fact]
        public void Logout_ClearsCredentialsBookmarksAndLastPages_AndShowsLogin()
        {
            using (var app = App.SignedIn("mario.rossi@example.it", "mario123"))
            {
                var activity = app.Device.Activity;
                // Saves a bookmark and a last page for manual 2 directly, so logout has something
                // to clear.
                SaveManager.SaveBookmark(activity, new BookMark { IdManuale = 2, Page = 1 });
                SaveManager.SaveBookLastPage(activity, 2, 3);

                var screen = app.Do("menu action_settings");
                Assert.Contains("Stai per uscire dall'app. Vuoi procedere?", screen);
                screen = app.Do("press Sì");

                Assert.Contains("== LoginActivity ==", screen);
                Assert.Equal("", SaveManager.LoadUsername(app.Device.Activity));
                Assert.Empty(SaveManager.LoadBookmarks(app.Device.Activity));
                // 0 is the last page read back once logout has cleared the saved one.
                Assert.Equal(0, SaveManager.LoadBookLastPage(app.Device.Activity, 2));
                app.Restart();
                Assert.Contains("== LoginActivity ==", app.Do("screen"));
            }
        }
    }
}
