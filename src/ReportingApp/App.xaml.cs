/*
 * Starts the application: it broadcasts a start message whenever connectivity returns, points the
 * REST gateway at the data endpoint, loads the saved language, then shows the disclaimer on first
 * launch or the main page otherwise. A shared report database is created on first access.
 */
using ReportingApp.Core;
using ReportingApp.Core.Data;
using ReportingApp.Messages;
using Plugin.Connectivity;
using Xamarin.Forms;
using Acr.UserDialogs;

namespace ReportingApp
{
    public partial class App : Application
    {
        static ReportDatabase database;

        public App()
        {
            CrossConnectivity.Current.ConnectivityChanged += (sender, args) =>
            {
                if (args.IsConnected)
                {
                    // Sent on every reconnect, so listeners may receive it several times; losing
                    // the connection sends nothing.
                    MessagingCenter.Send(new StartLongRunningTaskMessage(), "StartLongRunningTaskMessage");
                }
            };

            // The REST client is handed the server address before its first request, and the saved
            // language is applied before any page is built.
            LBXamarinSDK.LBRepo.Gateway.SetServerBaseURL(new System.Uri(GlobalSetting.Instance.DataEndpoint));
            LanguageManager.SharedInstance();

            InitializeComponent();

            if (Helpers.Settings.FirstTimeLaunch)
            {
                MainPage = new DisclaimerPage();
            }
            else
            {
                MainPage = new ReportingAppPageCS();
            }
		}

		public static ReportDatabase Database
		{
			get
			{
                if (database == null)
                {
                    // The file path comes from the platform's IFileHelper registered with
                    // DependencyService.
                    database = new ReportDatabase(DependencyService.Get<IFileHelper>().GetLocalFilePath(GlobalSetting.Instance.DatabaseName));
                }

                return database;
			}
		}

		/// <summary>
		/// Lifecycle hooks do nothing; all setup is in the constructor.
		/// </summary>
		protected override void OnStart()
		{
		}

		protected override void OnSleep()
		{
		}

		protected override void OnResume()
		{
		}
    }
}
