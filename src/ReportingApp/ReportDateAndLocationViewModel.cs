using System.Windows.Input;
using Acr.UserDialogs;
using ReportingApp.Core.ViewModels;
using Xamarin.Forms;

namespace ReportingApp
{
    // Smallest shape that compiles; its issue fills it in.
    public class ReportDateAndLocationViewModel : BaseViewModel
    {
        public ICommand LoadCommand { get; private set; } = new Command(() => { });
        public ICommand LoadMapCommand { get; private set; } = new Command(() => { });
        public ICommand SetPinCommand { get; private set; } = new Command(() => { });
        public ICommand PickMapLocationCommand { get; private set; } = new Command(() => { });
        public ICommand PopModalCommand { get; private set; } = new Command(() => { });
        public ICommand PushCommand { get; private set; } = new Command(() => { });
        public Xamarin.Forms.GoogleMaps.Map Map { get; set; }

        public ReportDateAndLocationViewModel(Page page, IUserDialogs dialogs) : base(page, dialogs)
        {
        }
    }
}
