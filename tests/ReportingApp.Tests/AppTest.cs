using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using HeadlessForms;
using Plugin.Connectivity;
using Plugin.Geolocator;
using Plugin.Media;
using Plugin.Settings;
using ReportServer;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReportingApp.Tests
{
    /// <summary>
    /// Starts the app as example/ does, against the report server stand-in, with fresh settings,
    /// an empty report database and the device stand-ins back to a connected phone with a GPS fix.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "reportingapp-tests-" + Environment.ProcessId);
        static int serverPort;
        static bool started;

        readonly TextWriter originalOut = Console.Out;
        static StringWriter output;
        readonly Queue<object> answers = new Queue<object>();

        protected AppTest()
        {
            if (serverPort == 0)
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                serverPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                ReportServerHost.Start($"http://127.0.0.1:{serverPort}");
            }

            output = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(output));

            Connectivity.IsConnected = true;
            Gps.IsGeolocationAvailable = Gps.IsGeolocationEnabled = true;
            Gps.CurrentPosition = new Plugin.Geolocator.Abstractions.Position(-20.1609, 57.5012);
            Camera.NextFile = null;
            Camera.IsCameraAvailable = true;

            // Each alert takes the next bool and each action sheet the next string queued by
            // Answer; with none queued the platform's defaults answer.
            HeadlessPlatform.AlertResponder = args => answers.Count > 0 ? (bool)answers.Dequeue() : args.Cancel == null;
            HeadlessPlatform.ActionSheetResponder = args => answers.Count > 0 ? (string)answers.Dequeue() : args.Cancel;
        }

        protected static ConnectivityImplementation Connectivity => (ConnectivityImplementation)CrossConnectivity.Current;
        protected static GeolocatorImplementation Gps => (GeolocatorImplementation)CrossGeolocator.Current;
        protected static MediaImplementation Camera => (MediaImplementation)CrossMedia.Current;
        protected static Store Server => ReportServerHost.Data;

        /// <summary>What the app printed so far: pages, alerts, sheets, toasts, dialled numbers.</summary>
        protected string Output => output.ToString();

        /// <summary>Starts the app afresh: new settings (the disclaimer accepted unless firstLaunch) and no reports.</summary>
        protected App StartApp(bool firstLaunch = false)
        {
            Directory.CreateDirectory(DataFolder);
            SettingsImplementation.FilePath = Path.Combine(DataFolder, "settings.json");
            File.Delete(SettingsImplementation.FilePath);
            if (!firstLaunch)
            {
                Helpers.Settings.FirstTimeLaunch = false;
            }

            if (started)
            {
                App.Database.ExecuteAsync("DELETE FROM [Media]").Wait();
                App.Database.ExecuteAsync("DELETE FROM [Report]").Wait();
            }
            started = true;

            return RestartApp();
        }

        /// <summary>Starts the app again over the settings and data it has.</summary>
        protected App RestartApp()
        {
            return Example.Program.Start(DataFolder, serverPort);
        }

        /// <summary>Queues the answers to the next alerts (bool) and action sheets (string).</summary>
        protected void Answer(params object[] next)
        {
            foreach (var answer in next) answers.Enqueue(answer);
        }

        protected static T OnMain<T>(Func<T> func) => HeadlessPlatform.Invoke(func);

        protected static void OnMain(Action action) => HeadlessPlatform.Invoke(action);

        protected static void WaitFor(Func<bool> condition, string what, int seconds = 10)
        {
            Assert.True(HeadlessPlatform.WaitUntil(condition, TimeSpan.FromSeconds(seconds)), $"timed out waiting for {what}; the app printed:\n{output}");
        }

        /// <summary>The page the user sees: the top modal page, else the current tab's top page.</summary>
        protected static Page TopPage => OnMain(() =>
        {
            var main = Application.Current.MainPage;
            var page = main.Navigation.ModalStack.LastOrDefault() ?? main;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
            {
                page = container.CurrentPage;
            }
            return page;
        });

        protected static T WaitForPage<T>() where T : Page
        {
            WaitFor(() => TopPage is T, typeof(T).Name);
            return (T)TopPage;
        }

        /// <summary>The first element under root of type T that matches.</summary>
        protected static T Find<T>(Element root, Func<T, bool> match = null) where T : Element
        {
            return OnMain(() => Descendants(root).OfType<T>().FirstOrDefault(e => match == null || match(e)));
        }

        static IEnumerable<Element> Descendants(Element root)
        {
            foreach (var child in ((IElementController)root).LogicalChildren)
            {
                yield return child;
                foreach (var descendant in Descendants(child)) yield return descendant;
            }
        }

        /// <summary>Taps a view as a user would: its tap gestures, or a button's click.</summary>
        protected static void Tap(View view)
        {
            OnMain(() =>
            {
                if (view is Button button) button.SendClicked();
                foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>()) tap.SendTapped(view);
            });
        }

        /// <summary>Taps the label or button whose text is the given one.</summary>
        protected static void TapText(Element root, string text)
        {
            var view = Find<View>(root, v => (v as Label)?.Text == text || (v as Button)?.Text == text);
            Assert.True(view != null, $"no \"{text}\" on {root.GetType().Name}");
            Tap(view);
        }

        public void Dispose()
        {
            Console.SetOut(originalOut);
            Connectivity.IsConnected = true;
        }
    }
}
