// Stand-in for the .NET MAUI platform members that the kiosk calls (FileSystem, DeviceInfo,
// AppInfo, Application). The kiosk runs in ASP.NET Core's Blazor host here instead of MAUI's
// BlazorWebView, and MAUI's portable build cannot answer these members on plain net10.0.
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Maui.Storage
{
    public static class FileSystem
    {
        private static string? appDataDirectory;

        /// <summary>
        /// The app's private data folder: a per-user folder named after the running program,
        /// created on first use. Tests set it to a folder of their own.
        /// </summary>
        public static string AppDataDirectory
        {
            get
            {
                appDataDirectory ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), Assembly.GetEntryAssembly()?.GetName().Name ?? "Kiosko");
                Directory.CreateDirectory(appDataDirectory);
                return appDataDirectory;
            }
            set { appDataDirectory = value; }
        }
    }
}

namespace Microsoft.Maui.Devices
{
    public readonly record struct DevicePlatform(string Name)
    {
        public static DevicePlatform Android { get; } = new("Android");
        public static DevicePlatform WinUI { get; } = new("WinUI");
    }

    public static class DeviceInfo
    {
        /// <summary>WinUI on Windows, Android on any other system.</summary>
        public static DevicePlatform Platform => RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? DevicePlatform.WinUI : DevicePlatform.Android;
    }
}

namespace Microsoft.Maui.ApplicationModel
{
    public class AppInfo
    {
        public static AppInfo Current { get; } = new();

        /// <summary>The running program's version, as major.minor.build.</summary>
        public string VersionString => Assembly.GetEntryAssembly()?.GetName().Version?.ToString(3) ?? "1.0.0";
    }
}

namespace Microsoft.Maui.Controls
{
    public class Application
    {
        public static Application Current { get; } = new();

        /// <summary>Ends the program.</summary>
        public void Quit() => Environment.Exit(0);
    }
}
