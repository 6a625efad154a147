// Stand-in for the Acr.UserDialogs package, which is not served here: alerts, confirms and action
// sheets are handed on, on the main thread, to the current Xamarin.Forms page (the top modal page when
// there is one, else Application.Current.MainPage), so they reach the platform through DisplayAlert /
// DisplayActionSheet. Toasts and loading text are written to the console.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    internal class PageDialogs : IUserDialogs
    {
        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            return Device.InvokeOnMainThreadAsync(
                () => CurrentPage().DisplayAlert(title, message, okText ?? "OK"));
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
        {
            return Device.InvokeOnMainThreadAsync(
                () => CurrentPage().DisplayAlert(title, message, okText ?? "OK", cancelText ?? "Cancel"));
        }

        public Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            return Device.InvokeOnMainThreadAsync(
                () => CurrentPage().DisplayActionSheet(title, cancel, destructive, buttons ?? new string[0]));
        }

        public void ShowLoading(string title = null)
        {
            Console.WriteLine(string.IsNullOrEmpty(title) ? "[loading]" : "[loading] " + title);
        }

        public void HideLoading()
        {
        }

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            Console.WriteLine("[toast] " + title);
            return new NoOp();
        }

        private static Page CurrentPage()
        {
            var main = Application.Current?.MainPage
                ?? throw new InvalidOperationException("There is no Application.Current.MainPage to show the dialog on.");
            var modals = main.Navigation.ModalStack;
            return modals.Count > 0 ? modals.Last() : main;
        }

        private sealed class NoOp : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
