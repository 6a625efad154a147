// Stand-in for the Acr.UserDialogs package, which is not served here: the dialog calls the view models
// and WebsitePage make.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);

        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);

        Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons);

        void ShowLoading(string title = null);

        void HideLoading();

        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
    }
}
