// Xamarin.Forms platform stand-in (a renderer that draws nothing): Device.PlatformServices and friends.
// Posts to the headless main loop, runs timers and the animation ticker on it, prints opened URIs,
// reports an Android phone, and gives minimal answers to what Forms asks a platform (sizes, hashes...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace HeadlessForms
{
    sealed class HeadlessPlatformServices : IPlatformServices
    {
        static readonly HashSet<Timer> Timers = new HashSet<Timer>(); // keeps running timers rooted
        readonly MainLoop _loop;

        public HeadlessPlatformServices(MainLoop loop) => _loop = loop;

        public bool IsInvokeRequired => !_loop.IsCurrent;
        public string RuntimePlatform => Device.Android;
        /// <summary>
        /// RequestedTheme is always Light here, whereas a real device reports the theme the user
        /// has set.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => _loop.Post(_ => action(), null);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => BeginInvokeOnMainThread(() =>
            {
                bool again = false;
                try { again = callback(); }
                finally
                {
                    if (again) timer.Change(interval, Timeout.InfiniteTimeSpan);
                    else { lock (Timers) Timers.Remove(timer); timer.Dispose(); }
                }
            }));
            lock (Timers) Timers.Add(timer);
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        public void OpenUriAction(Uri uri) => Console.WriteLine("[uri] " + uri);
        public void QuitApplication() => HeadlessPlatform.Quit();
        public Ticker CreateTicker() => new HeadlessTicker(this);
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(input))) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        // Android's sizes in dp.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync(uri, cancellationToken).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();
                return new MemoryStream(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
            }
        }

        /// <summary>
        /// This throws, whereas the real platforms hand back an isolated store, so saving or
        /// loading Application.Properties fails in this stub.
        /// </summary>
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("Nothing here keeps application properties.");

        // Nothing is drawn, so native views measure as empty.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(Size.Zero);
    }

    // Animation ticker: ~60 signals a second on the main thread while animations run.
    sealed class HeadlessTicker : Ticker
    {
        readonly HeadlessPlatformServices _services;
        Timer _timer;

        public HeadlessTicker(HeadlessPlatformServices services) => _services = services;

        protected override void EnableTimer() =>
            _timer = _timer ?? new Timer(_ => _services.BeginInvokeOnMainThread(() => SendSignals(-1)), null, 16, 16);

        protected override void DisableTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }

    // A 360x640 dp phone at 3x.
    sealed class HeadlessDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    sealed class HeadlessSystemResourcesProvider : ISystemResourcesProvider
    {
        /// <summary>
        /// This gives an empty dictionary, whereas the real platforms fill it with the
        /// Device.Styles entries, so dynamic lookups of those style keys find nothing here.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
