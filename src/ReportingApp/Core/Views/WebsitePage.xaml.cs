/*
 * Shows a web view that hides when the page appears offline and reloads its current URL once
 * connectivity returns. Navigation start runs the view model's LoadCommand with true and
 * navigation end runs it with false, also making the view visible again. Some URLs open in the
 * system browser instead.
 */
using System;
using Acr.UserDialogs;
using Plugin.Connectivity;
using ReportingApp.i18n;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebsitePage : ContentPage
    {
        IUserDialogs Dialogs;

        public WebsitePage()
        {
            InitializeComponent();
            ViewModel = new WebsiteViewModel(this, UserDialogs.Instance);

            //This remove the white strip on the top
            NavigationPage.SetHasNavigationBar(this, false);

            Dialogs = UserDialogs.Instance;
            // Reassigning the current Url makes the web view load the page again.
            CrossConnectivity.Current.ConnectivityChanged += (sender, args) =>
            {
                if (args.IsConnected)
                {
                    webView.Source = (webView.Source as UrlWebViewSource).Url;
                }
            };
        }

        public Core.Renderers.FWWebView GetFWWebView()
        {
            return webView;
        }


        WebsiteViewModel ViewModel
        {
            // Yields null if BindingContext holds any other type.
            get { return BindingContext as WebsiteViewModel; }
            set { BindingContext = value; }
        }

        protected override void OnAppearing()
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                webView.IsVisible = false;
                Dialogs.Toast(AppResources.No_internet_connection_available);
            }

          
            base.OnAppearing();
        }

        void webOnNavigating(object sender, WebNavigatingEventArgs e)
        {
            // && binds tighter than ||, so the portal match applies on every platform. The
            // unescaped pattern matches "pdf" after any character anywhere, so "a.pdf?x" and
            // "mypdf" both match.
            if ("https://portal.example/".Equals(e.Url) || (Device.RuntimePlatform == Device.Android) && System.Text.RegularExpressions.Regex.IsMatch(e.Url, ".pdf", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                Device.OpenUri(new Uri(e.Url));
                // The browser shows it, so the in-app view doesn't load it too.
                e.Cancel = true;
                return;
            }
            ViewModel.LoadCommand.Execute(true);
        }

        void webOnEndNavigating(object sender, WebNavigatedEventArgs e)
        {
            webView.IsVisible = true;
            ViewModel.LoadCommand.Execute(false);
        }
    }
}
