/*
 * Shows one Media item's picture on a page with a navigation bar, loading it from the item's file
 * path; ViewModel passes straight through to BindingContext.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ReportingApp.Core.Models;

namespace ReportingApp.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MediaView : ContentPage
    {
        public MediaView (Media media)
        {
            // Must run first, since it creates the XAML-declared image element that is set below.
            InitializeComponent ();

            NavigationPage.SetHasNavigationBar(this, true);

            image.Source = ImageSource.FromFile(media.Path);
        }

        public object ViewModel
        {
            get { return BindingContext; }
            set { BindingContext = value; }
        }
    }
}
