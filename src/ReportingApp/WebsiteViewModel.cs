/*
 * Exposes a WebsitePage's FWWebView navigation state as bindable properties and commands.
 * LoadCommand is the only path that refreshes CanGoBack and CanGoForward, because both are read
 * live from the web view and raise no notifications of their own.
 */
using ReportingApp.Core.Renderers;
using ReportingApp.Core.Views;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Acr.UserDialogs;

namespace ReportingApp
{
	public class WebsiteViewModel : INotifyPropertyChanged
	{
		Page page;
		bool _isLoading, _canGoBack, _canGoForward;

		public event PropertyChangedEventHandler PropertyChanged;

		public ICommand LoadCommand { get; private set; }
		public ICommand GoBackCommand { get; private set; }
		public ICommand GoForwardCommand { get; private set; }

		protected IUserDialogs Dialogs
		{
			get;
		}

		public WebsiteViewModel(Page page, IUserDialogs dialogs)
		{
			this.page = page;
			this.Dialogs = dialogs;

			// The command parameter must be a bool, and it becomes the new IsLoading value.
			LoadCommand = new Command<bool>(SetLoading);
			GoBackCommand = new Command(GoBack);
			GoForwardCommand = new Command(GoForward);
		}

		public bool IsLoading
		{
			get
			{
				return this._isLoading;
			}
			set
			{
				// Raises PropertyChanged only when the value actually changes.
				if (this._isLoading != value)
				{
					this._isLoading = value;
					this.OnPropertyChanged();
				}
			}
		}

		public bool CanGoBack
		{
			// A null page or a missing web view yields false, but a non-null page that isn't a
			// WebsitePage throws on the cast.
			get { return page != null && ((WebsitePage)page).GetFWWebView() != null && ((WebsitePage)page).GetFWWebView().CanGoBack; }

		}

		public bool CanGoForward
		{
			get { return page != null && ((WebsitePage)page).GetFWWebView() != null && ((WebsitePage)page).GetFWWebView().CanGoForward; }
		}

		void SetLoading(bool loading)
		{
			IsLoading = loading;
			OnPropertyChanged(nameof(CanGoBack));
			OnPropertyChanged(nameof(CanGoForward));
		}

		void GoBack()
		{
			if (page == null)
				return;
			FWWebView webView = ((WebsitePage)page).GetFWWebView();
			if (webView == null)
				return;
			if (webView.CanGoBack)
				webView.GoBack();
		}

		void GoForward()
		{
			if (page == null)
				return;
			FWWebView webView = ((WebsitePage)page).GetFWWebView();
			if (webView == null)
				return;
			if (webView.CanGoForward)
				webView.GoForward();
		}

        /// <summary>
        /// CallerMemberName fills in the calling member's name, so the IsLoading setter raises
        /// "IsLoading" without passing it.
        /// </summary>
        void OnPropertyChanged([CallerMemberName]string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
