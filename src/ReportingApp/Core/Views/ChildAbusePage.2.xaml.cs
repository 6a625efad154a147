namespace ReportingApp.Core.Views
{
    using System.Net.Http;
    using Acr.UserDialogs;
    using MediaServices;
    using Models;
    using Plugin.Geolocator;
    using Plugin.Geolocator.Abstractions;
    using Plugin.Media;
    using Plugin.Media.Abstractions;
    using Plugin.Permissions;
    using Plugin.Permissions.Abstractions;
    using Plugin.Settings;
    using ReportingApp.Core.Enums;
    using ReportingApp.Core.Services;
    using Rg.Plugins.Popup.Pages;
    using RestSharp.Portable;
    using RestSharp.Portable.HttpClient;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using ReportingApp.Core.Controls;

    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ChildAbusePage : ContentPage
	{
		public ChildAbusePage()
		{ 
		}
	}
}
