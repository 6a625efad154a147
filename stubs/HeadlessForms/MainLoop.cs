// Xamarin.Forms platform stand-in (a renderer that draws nothing): the main UI thread.
// One dedicated thread runs a dispatcher loop and is its own SynchronizationContext, so
// Device.BeginInvokeOnMainThread, timers and await continuations of code started on it come back to it.
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace HeadlessForms
{
    sealed class MainLoop : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback Callback, object State)> _queue =
            new BlockingCollection<(SendOrPostCallback, object)>();
        readonly Thread _thread;

        public MainLoop()
        {
            _thread = new Thread(Loop) { IsBackground = true, Name = "HeadlessForms main thread" };
            _thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == _thread;

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var work in _queue.GetConsumingEnumerable())
                Execute(work);
        }

        static void Execute((SendOrPostCallback Callback, object State) work)
        {
            try { work.Callback(work.State); }
            catch (Exception ex) { Console.WriteLine("[error] " + ex); }
        }

        // Runs queued work on the main thread itself while it waits for something (nested loop).
        public void PumpUntil(Func<bool> done, TimeSpan slice)
        {
            while (!done())
                if (_queue.TryTake(out var work, slice))
                    Execute(work);
        }

        public override void Post(SendOrPostCallback d, object state) => _queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent) { d(state); return; }
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try { d(state); }
                    catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                    finally { done.Set(); }
                }, null);
                done.Wait();
            }
            error?.Throw();
        }

        public override SynchronizationContext CreateCopy() => this;
    }
}
