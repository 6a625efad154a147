/*
 * Map page that gives its map control to a view model and runs that view model's commands to load
 * the map and set a pin; ViewModel must be assigned before the page appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;



using Xamarin.Forms.Xaml;


namespace ReportingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationPickerPage : ContentPage
    {
        public LocationPickerPage()
        {
            InitializeComponent();
        }

        public ReportDateAndLocationViewModel ViewModel
        {
            get
            {
                // Yields null when BindingContext is unset or of another type, so the handlers
                // below would then throw.
                return BindingContext as ReportDateAndLocationViewModel;
            }
            set
            {
                this.BindingContext = value;
                // Passes the page's map to the view model; a null value throws here.
                value.Map = map;
            }
        }

        void OnCompleted(object sender, System.EventArgs e)
        {
            ViewModel.SetPinCommand.Execute(null);
        }

        protected override void OnAppearing()
        {
            // Runs before base.OnAppearing.
            ViewModel.LoadMapCommand.Execute(null);

            base.OnAppearing();
        }
    }
}
