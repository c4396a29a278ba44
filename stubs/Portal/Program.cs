// Starts the manuals portal stand-in: dotnet run --project stubs/Portal [-- http://127.0.0.1:5080]
using Portal;

var server = await PortalServer.StartAsync(args.Length > 0 ? args[0] : "http://127.0.0.1:5080");
Console.WriteLine("Portal listening at " + server.BaseUrl);
Console.WriteLine("Point the app at it with ALVADEX_BASE_URL=" + server.BaseUrl);
await server.App.WaitForShutdownAsync();
