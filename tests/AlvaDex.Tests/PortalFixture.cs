using System;
using System.Threading.Tasks;
using Portal;
using Xunit;

namespace AlvaDex.Tests
{
    /// <summary>Starts the portal stand-in on a free loopback port and points Config.BASE_URL at it.</summary>
    public class PortalFixture : IAsyncLifetime
    {
        public PortalServer Server { get; private set; }

        public async Task InitializeAsync()
        {
            Server = await PortalServer.StartAsync();
            Config.BASE_URL = Server.BaseUrl;
        }

        public Task DisposeAsync() => Server.StopAsync();
    }

    /// <summary>Tests that share the portal and the static Constants.User run one at a time.</summary>
    [CollectionDefinition("portal")]
    public class PortalCollection : ICollectionFixture<PortalFixture>
    {
    }
}
