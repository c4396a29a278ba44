using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Portal;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlvaDexDroid.Tests
{
    /// <summary>The portal stand-in, started once on a free loopback port, with the app pointed at it.</summary>
    public class PortalFixture : IAsyncLifetime
    {
        public PortalServer Server { get; private set; }

        public async Task InitializeAsync()
        {
            Server = await PortalServer.StartAsync();
            AlvaDex.Config.BASE_URL = Server.BaseUrl;
        }

        public Task DisposeAsync() => Server.StopAsync();
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<PortalFixture>
    {
    }

    /// <summary>The app started on the device stand-in, with a data folder of its own.</summary>
    public sealed class App : IDisposable
    {
        public string Folder { get; }

        public Device.Device Device { get; private set; }

        public App(string folder = null)
        {
            Folder = folder ?? Path.Combine(Path.GetTempPath(), "alvadex-test-" + Guid.NewGuid().ToString("N"));
            Device = new Device.Device(Folder);
        }

        public static App SignedIn(string username, string password)
        {
            var app = new App();
            app.Do("type email " + username, "type password " + password, "tap btnLogin");
            Assert.Equal("ManualsActivity", app.Device.Activity.GetType().Name);
            return app;
        }

        /// <summary>Plays the commands and answers the last screen; the app must not throw.</summary>
        public string Do(params string[] commands)
        {
            string screen = Device.Screen();
            foreach (var command in commands)
                screen = Device.Command(command);
            Assert.DoesNotContain(Device.Errors, e => !e.StartsWith("timeout") && !e.Contains("no view"));
            return screen;
        }

        /// <summary>Starts the app again on the same data folder, as after a restart.</summary>
        public void Restart() => Device = new Device.Device(Folder);

        public void Dispose()
        {
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
