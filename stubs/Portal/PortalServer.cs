// Stand-in for the manuals portal that the app's services call. It answers every task and method
// of AlvaDex.Services from its data in data/portal.json; the manuals' PDFs are made at start with
// PdfPig from the pages' text, with data/immagine.png drawn on one page.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Portal
{
    /// <summary>
    /// Answers the app's portal calls from portal.json: the constructor hashes its secret into the
    /// lowercase hex MD5 digest every request must carry and renders one PDF per manual. StartAsync
    /// maps /index.php to Handle and reads back the bound address, so port 0 gets a free port.
    /// Handle gives 403 for a wrong option, format or digest, takes mobile.login credentials from
    /// form or query, and for other tasks needs a Basic header of username#password, else 401;
    /// unknown tasks get 404. Purchases stay in memory: completing a transaction adds the manual to
    /// the user's acquisti, which lets paid manuals download.
    /// </summary>
    public class PortalServer
    {
        private readonly JsonObject data;
        private readonly string digest;
        private readonly Dictionary<int, byte[]> pdfs = new Dictionary<int, byte[]>();
        private readonly List<JsonObject> transazioni = new List<JsonObject>();
        private readonly object sync = new object();

        public WebApplication App { get; private set; }

        /// <summary>How many requests reached the portal.</summary>
        public int Requests;

        /// <summary>The base URL the app's Config.BASE_URL points at, ending with "/".</summary>
        public string BaseUrl { get; private set; }

        public PortalServer(string dataFolder)
        {
            data = JsonNode.Parse(File.ReadAllText(Path.Combine(dataFolder, "portal.json"))).AsObject();
            digest = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes((string)data["secret"])));
            var image = File.ReadAllBytes(Path.Combine(dataFolder, "immagine.png"));
            foreach (var manuale in Manuali())
                pdfs[(int)manuale["id"]] = MakePdf(manuale, image);
        }

        public static async Task<PortalServer> StartAsync(string url = "http://127.0.0.1:0", string dataFolder = null)
        {
            var server = new PortalServer(dataFolder ?? Path.Combine(AppContext.BaseDirectory, "data"));
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            server.App = builder.Build();
            server.App.Map("/index.php", server.Handle);
            await server.App.StartAsync();
            var address = server.App.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            server.BaseUrl = address.TrimEnd('/') + "/";
            return server;
        }

        public Task StopAsync() => App.StopAsync();

        private IEnumerable<JsonObject> Manuali() => data["manuali"].AsArray().Select(m => m.AsObject());

        private IEnumerable<JsonObject> Users() => data["users"].AsArray().Select(u => u.AsObject());

        private static byte[] MakePdf(JsonObject manuale, byte[] image)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            var pagine = manuale["Pagine"].AsArray();
            for (int i = 0; i < pagine.Count; i++)
            {
                var page = builder.AddPage(595, 842);
                var y = 780.0;
                foreach (var line in ((string)pagine[i]).Split('\n'))
                {
                    page.AddText(line, 14, new PdfPoint(60, y), font);
                    y -= 24;
                }
                if (i == (int)manuale["ImmaginePagina"])
                    page.AddPng(image, new PdfRectangle(60, 400, 300, 560));
            }
            return builder.Build();
        }

        private async Task Handle(HttpContext context)
        {
            Interlocked.Increment(ref Requests);
            var query = context.Request.Query;
            var form = context.Request.HasFormContentType ? await context.Request.ReadFormAsync() : null;
            string Param(string name) => form != null && form.ContainsKey(name) ? (string)form[name] : (string)query[name];

            if (query["option"] != "com_gestionecorsi" || query["format"] != "json" || query["digest"] != digest)
            {
                context.Response.StatusCode = StatusCodes.Status403Forbidden;
                return;
            }
            string task = query["task"];
            if (task == "mobile.login")
            {
                var found = FindUser(Param("username"), Param("password"));
                await Answer(context, found == null ? Fail("Credenziali non valide") : Ok(UserContent(found)));
                return;
            }
            var user = HeaderUser(context.Request.Headers.Authorization);
            if (user == null)
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }
            switch (task)
            {
                case "mobile.logout":
                    await Answer(context, Ok(JsonValue.Create("Logout effettuato")));
                    break;
                case "manualidigitalimobile.getItems":
                    await Answer(context, Ok(new JsonArray(Manuali().Select(m => (JsonNode)ManualeContent(m, user, false)).ToArray())));
                    break;
                case "manualidigitalimobile.getItem":
                    var manuale = FindManuale(Param("IdManuale"));
                    await Answer(context, manuale == null ? Fail("Manuale non trovato") : Ok(ManualeContent(manuale, user, true)));
                    break;
                case "manualidigitalimobile.downloadItem":
                    await Download(context, user, FindManuale(Param("IdManuale")));
                    break;
                case "manualidigitalimobile.startTransaction":
                    await Answer(context, StartTransaction(user, FindManuale(Param("IdManuale")), Param("CodiceStore")));
                    break;
                case "manualidigitalimobile.completeTransaction":
                    await Answer(context, CompleteTransaction(user, Param("IdTransazione"), Param("CodiceConferma")));
                    break;
                case "SimulazioniMobile.getDomanda":
                    var domanda = data["domande"].AsArray().FirstOrDefault(d => ((int)d["numero"]).ToString() == Param("numero"));
                    await Answer(context, domanda == null ? Fail("Domanda non trovata") : Ok(domanda.DeepClone()));
                    break;
                default:
                    context.Response.StatusCode = StatusCodes.Status404NotFound;
                    break;
            }
        }

        private JsonObject FindUser(string username, string password) =>
            Users().FirstOrDefault(u => (string)u["username"] == username && (string)u["password"] == password);

        /// <summary>The header is Basic Base64("username#password").</summary>
        private JsonObject HeaderUser(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Basic ")) return null;
            try
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6)));
                var hash = pair.IndexOf('#');
                return hash < 0 ? null : FindUser(pair.Substring(0, hash), pair.Substring(hash + 1));
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private JsonObject FindManuale(string id) => Manuali().FirstOrDefault(m => ((int)m["id"]).ToString() == id);

        private bool Bought(JsonObject user, JsonObject manuale)
        {
            lock (sync) return user["acquisti"].AsArray().Any(a => (int)a == (int)manuale["id"]);
        }

        private static JsonObject UserContent(JsonObject user) => new JsonObject
        {
            ["id"] = (int)user["id"], ["name"] = (string)user["name"], ["Cognome"] = (string)user["Cognome"],
            ["username"] = (string)user["username"], ["email"] = (string)user["email"]
        };

        private JsonObject ManualeContent(JsonObject manuale, JsonObject user, bool withIndex)
        {
            var content = new JsonObject();
            foreach (var pair in manuale)
                if (pair.Key != "Pagine" && pair.Key != "Indice" && pair.Key != "ImmaginePagina")
                    content[pair.Key] = pair.Value.DeepClone();
            content["NumeroPagine"] = manuale["Pagine"].AsArray().Count;
            content["Acquistato"] = Bought(user, manuale);
            if (withIndex)
            {
                var indice = manuale["Indice"].AsArray();
                content["IndiceManualeLista"] = new JsonArray(indice.Select((c, i) => (JsonNode)new JsonObject
                {
                    ["id"] = (int)manuale["id"] * 100 + i + 1, ["IdManuale"] = (int)manuale["id"], ["Nome"] = (string)c["Nome"],
                    ["NumeroPagina"] = (int)c["NumeroPagina"], ["published"] = 1, ["ordering"] = i + 1
                }).ToArray());
            }
            return content;
        }

        private async Task Download(HttpContext context, JsonObject user, JsonObject manuale)
        {
            if (manuale == null || ((string)manuale["Gratuito"] == "0" && !Bought(user, manuale)))
            {
                context.Response.StatusCode = StatusCodes.Status403Forbidden;
                return;
            }
            var bytes = pdfs[(int)manuale["id"]];
            context.Response.ContentType = "application/pdf";
            context.Response.ContentLength = bytes.Length;
            await context.Response.Body.WriteAsync(bytes);
        }

        private JsonObject StartTransaction(JsonObject user, JsonObject manuale, string codiceStore)
        {
            if (manuale == null) return Fail("Manuale non trovato");
            lock (sync)
            {
                var transazione = new JsonObject
                {
                    ["id"] = transazioni.Count + 1, ["Descrizione"] = "Acquisto " + (string)manuale["Nome"],
                    ["IdUtente"] = (int)user["id"], ["IdManuale"] = (int)manuale["id"], ["Importo"] = (double)manuale["PrezzoIvato"],
                    ["CodiceTransazione"] = codiceStore, ["DataInizioTransazione"] = DateTime.Now
                };
                transazioni.Add(transazione);
                return Ok(transazione.DeepClone());
            }
        }

        private JsonObject CompleteTransaction(JsonObject user, string idTransazione, string codiceConferma)
        {
            lock (sync)
            {
                var transazione = transazioni.FirstOrDefault(t => ((int)t["id"]).ToString() == idTransazione && (int)t["IdUtente"] == (int)user["id"]);
                if (transazione == null || string.IsNullOrEmpty(codiceConferma)) return Fail("Transazione non valida");
                transazione["CodiceConferma"] = codiceConferma;
                transazione["DataFineTransazione"] = DateTime.Now;
                var acquisti = user["acquisti"].AsArray();
                if (!acquisti.Any(a => (int)a == (int)transazione["IdManuale"])) acquisti.Add((int)transazione["IdManuale"]);
                return Ok(transazione.DeepClone());
            }
        }

        private static JsonObject Ok(JsonNode content) => new JsonObject { ["result"] = true, ["code"] = 0, ["error"] = "", ["message"] = "OK", ["content"] = content };

        private static JsonObject Fail(string error) => new JsonObject { ["result"] = false, ["code"] = 1, ["error"] = error, ["message"] = error, ["type"] = "KO" };

        private static Task Answer(HttpContext context, JsonObject body)
        {
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(body.ToJsonString());
        }
    }
}
