using System.Windows.Input;
using Acr.UserDialogs;
using ReportingApp.Core.ViewModels;
using Xamarin.Forms;

namespace ReportingApp
{
    // Smallest shape that compiles; its issue fills it in.
    public class ReportDescriptionViewModel : BaseViewModel
    {
        public ICommand LoadCommand { get; private set; } = new Command(() => { });
        public ICommand ReloadCommand { get; private set; } = new Command(() => { });
        public ICommand PushCommand { get; private set; } = new Command(() => { });

        public ReportDescriptionViewModel(Page page, IUserDialogs dialogs) : base(page, dialogs)
        {
        }
    }
}
