/*
 * Runs the three shared service singletons (User_Services, Manuali_Services, Simulazioni_Services)
 * against the portal server that the collection fixture starts on loopback. Each test signs in
 * through SignIn, which stores the returned user in the static Constants.User; the service calls
 * that follow run as that user, so tests in the "portal" collection must run one at a time. The
 * download tests read the singleton's percentuale_avanzamento_download after each call. One test
 * briefly points the static Config.BASE_URL at its own listener and puts the fixture's URL back in
 * a finally block.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.Http;
using System.Threading.Tasks;
using AlvaDex.Servizi;
using UglyToad.PdfPig;
using Xunit;

namespace AlvaDex.Tests
{
    /// <summary>
    /// Joins the collection that shares one PortalFixture, so the server is running and
    /// Config.BASE_URL points at it before any test here starts.
    /// </summary>
    [Collection("portal")]
    public class ServicesTests
    {
        private readonly PortalFixture portal;

        public ServicesTests(PortalFixture portal)
        {
            this.portal = portal;
        }

        /// <summary>
        /// Clears Constants.User, logs in, fails the test if the login is refused, then keeps the
        /// returned user as Constants.User. The password is copied in from the argument because
        /// later calls depend on it, as WrongDigestOrWrongHeaderPassword_IsRefused shows with a
        /// wrong one.
        /// </summary>
        private static async Task<User> SignIn(string username, string password)
        {
            Constants.User = null;
            var response = await User_Services.Instance().LoginAsync(username, password);
            Assert.True(response.result);
            Constants.User = response.content;
            Constants.User.password = password;
            return Constants.User;
        }

        [Fact]
        public async Task Login_RightAndWrong_ThenLogout()
        {
            // A refused login does not throw: it comes back as result false, with the server's
            // message in error.
            var wrong = await User_Services.Instance().LoginAsync("mario.rossi@example.it", "sbagliata");
            Assert.False(wrong.result);
            Assert.Equal("Credenziali non valide", wrong.error);

            var user = await SignIn("mario.rossi@example.it", "mario123");
            Assert.Equal(1, user.id);
            Assert.Equal("Mario Rossi", user.FullName);

            var logout = await User_Services.Instance().LogoutAsync(user.id);
            Assert.True(logout.result);
        }

        [Fact]
        public async Task ManualList_AcquistatoFollowsEachUsersPurchases()
        {
            // GetManualiAsync answers for whoever is in Constants.User, so each list is fetched
            // right after its own sign-in.
            await SignIn("mario.rossi@example.it", "mario123");
            var mario = (await Manuali_Services.Instance().GetManualiAsync()).content;
            await SignIn("anna.bianchi@example.it", "anna123");
            var anna = (await Manuali_Services.Instance().GetManualiAsync()).content;

            Assert.Equal(3, mario.Count);
            // Manual 2 is the same item in both lists, but it counts as bought only for the first
            // account.
            Assert.True(mario.Single(m => m.id == 2).Acquistato);
            Assert.False(anna.Single(m => m.id == 2).Acquistato);
            Assert.True(mario.Single(m => m.id == 1).Gratis);
            Assert.Equal("motore_diesel", mario.Single(m => m.id == 1).FileManualeNome);
        }

        [Fact]
        public async Task OneManual_CarriesItsIndex()
        {
            await SignIn("anna.bianchi@example.it", "anna123");

            var manuale = (await Manuali_Services.Instance().GetManualeAsync(1)).content;

            // The index keeps the server's order. Entry 2, Filtri, points to page 4, the page the
            // app tests find the filter text on.
            Assert.Equal(new[] { "Sicurezza", "Schema", "Filtri", "Avviamento" }, manuale.IndiceManualeLista.Select(i => i.Nome));
            Assert.Equal(4, manuale.IndiceManualeLista[2].NumeroPagina);
        }

        [Fact]
        public async Task Download_GivesThePdfWithProgress_AndIsRefusedForAnUnboughtManual()
        {
            await SignIn("anna.bianchi@example.it", "anna123");
            // Reset to 0 so that the 100 checked below can only come from this download.
            Manuali_Services.Instance().percentuale_avanzamento_download = 0;

            var bytes = await Manuali_Services.Instance().DownloadManualeAsync(1);

            Assert.Equal(100, Manuali_Services.Instance().percentuale_avanzamento_download);
            // The returned bytes must parse as a real five-page PDF, not just be non-empty.
            using (var document = PdfDocument.Open(bytes))
            {
                Assert.Equal(5, document.NumberOfPages);
                Assert.Contains("motore", document.GetPage(2).Text);
            }
            // Manual 3 is not bought by this account, so the download gives null instead of bytes.
            // The progress, still 100 from the download above, goes back to 0.
            Assert.Null(await Manuali_Services.Instance().DownloadManualeAsync(3));
            Assert.Equal(0, Manuali_Services.Instance().percentuale_avanzamento_download);
        }

        [Fact]
        public async Task Download_WithoutContentLength_GivesEveryByteOfAManualOver21MB()
        {
            // Binding a TcpListener to port 0 makes the OS pick a free port. The port is read and
            // released, then used in the HttpListener prefix.
            var listener = new HttpListener();
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/";
            server.Stop();
            listener.Prefixes.Add(url);
            listener.Start();
            // Serves a single request with chunked encoding, so the response has no
            // Content-Length. It writes 22 blocks of 1 << 20 bytes, 23,068,672 bytes in all, which
            // is just over 21 MB.
            var serving = Task.Run(async () =>
            {
                var context = await listener.GetContextAsync();
                context.Response.SendChunked = true;
                for (int i = 0; i < 22; i++)
                    await context.Response.OutputStream.WriteAsync(new byte[1 << 20]);
                context.Response.Close();
            });
            Config.BASE_URL = url;
            try
            {
                var bytes = await Manuali_Services.Instance().DownloadManualeAsync(1);

                // The null-conditional turns a refused download into a failed equality instead of
                // a NullReferenceException.
                Assert.Equal(22 << 20, bytes?.Length);
                Assert.Equal(100, Manuali_Services.Instance().percentuale_avanzamento_download);
            }
            finally
            {
                // Restored before awaiting the serving task, so later tests in the collection
                // reach the portal again even if an assert above failed.
                Config.BASE_URL = portal.Server.BaseUrl;
                await serving;
                listener.Stop();
            }
        }

        [Fact]
        public async Task Transaction_StartedThenCompleted_MakesTheManualBought()
        {
            await SignIn("mario.rossi@example.it", "mario123");
            // The refusal before buying shows that the purchase is what unlocks manual 3.
            Assert.Null(await Manuali_Services.Instance().DownloadManualeAsync(3));

            var started = await Manuali_Services.Instance().StartTransactionAsync(3, "manuale_cambio_automatico");
            Assert.True(started.result);
            Assert.Equal(9.9f, started.content.Importo);
            // Completes the transaction with the id that the start call returned, together with a
            // confirmation code that comes back in CodiceConferma.
            var completed = await Manuali_Services.Instance().CompleteTransactionAsync(started.content.id, "GPA.1234");

            Assert.True(completed.result);
            Assert.Equal("GPA.1234", completed.content.CodiceConferma);
            Assert.True((await Manuali_Services.Instance().GetManualeAsync(3)).content.Acquistato);
            Assert.NotEmpty(await Manuali_Services.Instance().DownloadManualeAsync(3));
        }

        [Fact]
        public async Task QuizQuestion_WithAnswersAndImages_OrNotFound()
        {
            await SignIn("anna.bianchi@example.it", "anna123");

            var domanda = (await Simulazioni_Services.Instance().GetDomandaAsync(2)).content;
            // An unknown question number gives result false rather than an exception or a null
            // response.
            var missing = await Simulazioni_Services.Instance().GetDomandaAsync(99);

            Assert.Equal("Cosa alimenta la batteria?", domanda.descrizione);
            Assert.Equal(4, domanda.risposte.Count);
            Assert.Single(domanda.risposte, r => r.corretta);
            Assert.Equal(2, domanda.immagini.Count);
            Assert.False(missing.result);
        }

        [Fact]
        public async Task WrongDigestOrWrongHeaderPassword_IsRefused()
        {
            // The id and username are right but the password is wrong. The service call is
            // refused, and GetManualiAsync then returns null rather than a response with result
            // false.
            Constants.User = new User { id = 1, username = "mario.rossi@example.it", password = "sbagliata" };
            Assert.Null(await Manuali_Services.Instance().GetManualiAsync());

            using (var client = new HttpClient())
            {
                // Posts the login by hand with a digest computed from another string. The server
                // answers 403 even though the username and password are right, so the digest is
                // checked apart from the credentials.
                var url = portal.Server.BaseUrl + "index.php?option=com_gestionecorsi&task=mobile.login&format=json&digest=" + CryptHelper.GetMD5("altro");
                var response = await client.PostAsync(url, new FormUrlEncodedContent(new[] {
                    new System.Collections.Generic.KeyValuePair<string, string>("username", "mario.rossi@example.it"),
                    new System.Collections.Generic.KeyValuePair<string, string>("password", "mario123") }));
                Assert.Equal(System.Net.HttpStatusCode.Forbidden, response.StatusCode);
            }
        }
    }
}
