/*
 * Starts the app on the headless Xamarin.Forms host. Main picks the data folder: the first
 * argument, else ReportingApp under local application data. It calls Start, then hands control to
 * HeadlessPlatform.Run. Start sets up the platform, settings file, platform services and
 * endpoints, wires the report push to the app's start and stop messages, then builds App through
 * HeadlessPlatform.Invoke. The two message handlers share one cancellation source. Start drops its
 * earlier subscriptions before adding new ones, so it can be called again.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using HeadlessForms;
using Plugin.Settings;
using ReportingApp.Core;
using ReportingApp.Helpers;
using ReportingApp.Messages;
using Xamarin.Forms;

namespace ReportingApp.Example
{
    /// <summary>
    /// Does the phone platform project's part, and only that: starts the headless platform,
    /// registers the app's platform services, points the app at the report server stand-in on
    /// this machine, runs the report push when the app asks for it, then creates and starts App.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Fixed subscriber identity for MessagingCenter, so a later Start can unsubscribe exactly
        /// the handlers an earlier Start added.
        /// </summary>
        static readonly object pushSubscriber = new object();
        /// <summary>
        /// Set by each start message and read by the stop handler, so a stop cancels only the most
        /// recently started push.
        /// </summary>
        static CancellationTokenSource pushCancellation;

        /// <summary>
        /// Folder that FileHelper resolves names under, so it has to be set before the app asks for
        /// any local file path.
        /// </summary>
        public static string DataFolder { get; private set; }

        public static int Main(string[] args)
        {
            Start(args.Length > 0 ? args[0] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ReportingApp"));
            HeadlessPlatform.Run();
            return 0;
        }

        /// <summary>
        /// Starts the app with its data (settings and database) in dataFolder, talking to the
        /// report server stand-in on this machine's serverPort.
        /// </summary>
        public static App Start(string dataFolder, int serverPort = 3004)
        {
            // The platform is initialised before any service is registered, any message is
            // subscribed or App is built.
            HeadlessPlatform.Init();

            DataFolder = dataFolder;
            // CreateDirectory does nothing when the folder already exists, so repeated starts on
            // the same folder go through.
            Directory.CreateDirectory(dataFolder);
            // The settings file is placed in the data folder before App is created and reads any
            // setting.
            SettingsImplementation.FilePath = Path.Combine(dataFolder, "settings.json");

            DependencyService.Register<IFileHelper, FileHelper>();
            DependencyService.Register<ILocale, Locale>();
            DependencyService.Register<ICloseApp, CloseApp>();
            DependencyService.Register<IDialer, Dialer>();

            GlobalSetting.Instance.BaseEndpoint = "http://127.0.0.1";
            GlobalSetting.Instance.DataEndpoint = $"http://127.0.0.1:{serverPort}/api/";
            GlobalSetting.Instance.GeocodingEndpoint = $"http://127.0.0.1:{serverPort}/maps/api/geocode/json";

            // Removing the earlier handlers first keeps a second Start from running each push
            // twice.
            MessagingCenter.Unsubscribe<StartLongRunningTaskMessage>(pushSubscriber, "StartLongRunningTaskMessage");
            MessagingCenter.Unsubscribe<StopLongRunningTaskMessage>(pushSubscriber, "StopLongRunningTaskMessage");
            MessagingCenter.Subscribe<StartLongRunningTaskMessage>(pushSubscriber, "StartLongRunningTaskMessage", async message =>
            {
                // The local copy keeps this push's own source even if a later start message
                // replaces the shared field.
                var cancellation = pushCancellation = new CancellationTokenSource();
                try
                {
                    // Only OperationCanceledException is swallowed; any other exception from
                    // PushReports is not caught here.
                    await TaskCounter.PushReports(cancellation.Token);
                }
                catch (OperationCanceledException)
                {
                }
                finally
                {
                    // CancelledMessage is posted on the main thread whenever this push's token was
                    // cancelled, even if PushReports finished without noticing.
                    if (cancellation.IsCancellationRequested)
                    {
                        Device.BeginInvokeOnMainThread(() => MessagingCenter.Send(new CancelledMessage(), "CancelledMessage"));
                    }
                }
            });
            // Before any push has started, the field is null and a stop message does nothing.
            MessagingCenter.Subscribe<StopLongRunningTaskMessage>(pushSubscriber, "StopLongRunningTaskMessage", message => pushCancellation?.Cancel());

            // App is created, attached and sent its start inside Invoke, and that same instance is
            // returned to the caller.
            return HeadlessPlatform.Invoke(() =>
            {
                var app = new App();
                HeadlessPlatform.Attach(app);
                app.SendStart();
                return app;
            });
        }

        class FileHelper : IFileHelper
        {
            public string GetLocalFilePath(string filename)
            {
                // A relative name such as data.db resolves to data.db inside DataFolder.
                return Path.Combine(DataFolder, filename);
            }
        }

        class Locale : ILocale
        {
            public string GetCurrent()
            {
                return CultureInfo.CurrentUICulture.Name;
            }

            public void OverideLocale(string lang)
            {
                // An unknown culture name makes the CultureInfo constructor throw
                // CultureNotFoundException, before any culture is changed.
                var culture = new CultureInfo(lang);
                // Setting the defaults as well as the current cultures means threads started later
                // also use the new language.
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = culture;
                CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = culture;
            }

            public void SetLocale()
            {
                // Reapplies the current UI culture to all four culture settings.
                OverideLocale(GetCurrent());
            }
        }

        class CloseApp : ICloseApp
        {
            public void CloseApplication()
            {
                Console.WriteLine("[app] closed");
                HeadlessPlatform.Quit();
            }
        }

        /// <summary>
        /// The phone's dialler stand-in: prints the number it dials.
        /// </summary>
        class Dialer : IDialer
        {
            public bool Dial(string number)
            {
                Console.WriteLine($"[dial] {number}");
                // Reports success every time, so callers never take a failed-dial path.
                return true;
            }
        }
    }
}
