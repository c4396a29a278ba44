// Starts the app on the device stand-in and plays commands from standard input, one a line.
// ALVADEX_BASE_URL points the app at a portal; unset, the portal stand-in starts in-process on a
// free loopback port. ALVADEX_DEVICE_DATA is the device's data folder (default ~/.alvadex-device).
using System;
using System.IO;
using Portal;

if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ALVADEX_BASE_URL")))
{
    var portal = await PortalServer.StartAsync();
    AlvaDex.Config.BASE_URL = portal.BaseUrl;
    Console.Error.WriteLine("portal stand-in at " + portal.BaseUrl);
}
// The app's own console output goes to standard error; the screens to standard output.
var screen = Console.Out;
Console.SetOut(Console.Error);
var data = Environment.GetEnvironmentVariable("ALVADEX_DEVICE_DATA");
if (string.IsNullOrEmpty(data)) data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".alvadex-device");
var device = new Device.Device(data);
screen.WriteLine(Device.Device.Help);
screen.Write(device.Screen());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    screen.WriteLine("> " + line);
    screen.Write(device.Command(line));
}
