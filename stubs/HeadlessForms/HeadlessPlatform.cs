// Xamarin.Forms platform stand-in (a renderer that draws nothing): the entry point.
// Init starts the main thread and installs the platform services; Invoke/WaitUntil run
// work on the main thread for the start and the tests; Run/Quit hold the process; alerts and action
// sheets are answered by replaceable responders and printed as a user would see them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace HeadlessForms
{
    public static partial class HeadlessPlatform
    {
        static readonly object Gate = new object();
        static readonly object Subscriber = new object();
        static readonly ManualResetEventSlim QuitEvent = new ManualResetEventSlim();
        static readonly TimeSpan Slice = TimeSpan.FromMilliseconds(20);
        static MainLoop _loop;
        static volatile bool _hasQuit;

        /// <summary>Answers each alert: true for the accept button. Default: false when there is a cancel button, else true.</summary>
        public static Func<AlertArguments, bool> AlertResponder = args => args.Cancel == null;

        /// <summary>Answers each action sheet with the chosen button text. Default: the cancel text.</summary>
        public static Func<ActionSheetArguments, string> ActionSheetResponder = args => args.Cancel;

        public static bool HasQuit => _hasQuit;

        static MainLoop Loop => _loop ?? throw new InvalidOperationException("Call HeadlessPlatform.Init() first.");

        public static void Init()
        {
            lock (Gate)
            {
                if (_loop != null) return;
                _loop = new MainLoop();
                Device.PlatformServices = new HeadlessPlatformServices(_loop);
                Device.Info = new HeadlessDeviceInfo();
                Device.SetIdiom(TargetIdiom.Phone);
                DependencyService.Register<ISystemResourcesProvider, HeadlessSystemResourcesProvider>();
                MessagingCenter.Subscribe<Page, AlertArguments>(Subscriber, Page.AlertSignalName, OnAlert);
                MessagingCenter.Subscribe<Page, ActionSheetArguments>(Subscriber, Page.ActionSheetSignalName, OnActionSheet);
            }
        }

        public static void Invoke(Action action) => Loop.Send(_ => action(), null);

        public static T Invoke<T>(Func<T> func)
        {
            T result = default;
            Loop.Send(_ => result = func(), null);
            return result;
        }

        /// <summary>Evaluates condition on the main thread every ~20 ms until it is true or timeout (default 10 s) passes.</summary>
        public static bool WaitUntil(Func<bool> condition, TimeSpan? timeout = null)
        {
            var limit = timeout ?? TimeSpan.FromSeconds(10);
            var clock = Stopwatch.StartNew();
            while (true)
            {
                if (Invoke(condition)) return true;
                if (clock.Elapsed >= limit) return false;
                if (Loop.IsCurrent)
                {
                    var until = clock.Elapsed + Slice;
                    Loop.PumpUntil(() => clock.Elapsed >= until, TimeSpan.FromMilliseconds(5));
                }
                else Thread.Sleep(Slice);
            }
        }

        /// <summary>Blocks the calling thread until Quit() (on the main thread it keeps running the loop meanwhile).</summary>
        public static void Run()
        {
            if (_loop != null && _loop.IsCurrent) _loop.PumpUntil(() => _hasQuit, Slice);
            else QuitEvent.Wait();
        }

        public static void Quit()
        {
            _hasQuit = true;
            QuitEvent.Set();
        }

        // Dialogs are answered a moment later on the main thread, as a user would.
        static void OnAlert(Page page, AlertArguments args) => Loop.Post(_ =>
        {
            var answer = Answer(() => AlertResponder(args), args.Cancel == null);
            var buttons = string.Join("|", new[] { args.Accept, args.Cancel }.Where(b => b != null));
            var chosen = (answer ? args.Accept : args.Cancel) ?? answer.ToString();
            Console.WriteLine($"[alert] {args.Title}: {args.Message} [{buttons}] -> {chosen}");
            args.SetResult(answer);
        }, null);

        static void OnActionSheet(Page page, ActionSheetArguments args) => Loop.Post(_ =>
        {
            var answer = Answer(() => ActionSheetResponder(args), args.Cancel);
            var buttons = new List<string>();
            if (args.Destruction != null) buttons.Add(args.Destruction);
            buttons.AddRange(args.Buttons ?? Enumerable.Empty<string>());
            Console.WriteLine($"[sheet] {args.Title}: {string.Join(", ", buttons)} [{args.Cancel}] -> {answer ?? "(none)"}");
            args.SetResult(answer);
        }, null);

        // A responder that throws is reported and the default answer is given, so the app never hangs.
        static T Answer<T>(Func<T> responder, T fallback)
        {
            try { return responder(); }
            catch (Exception ex) { Console.WriteLine("[error] responder: " + ex); return fallback; }
        }
    }
}
