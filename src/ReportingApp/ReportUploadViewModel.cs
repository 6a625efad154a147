using System.Windows.Input;
using Acr.UserDialogs;
using ReportingApp.Core.ViewModels;
using Xamarin.Forms;

namespace ReportingApp
{
    // Smallest shape that compiles; its issue fills it in.
    public class ReportUploadViewModel : BaseViewModel
    {
        public ICommand LoadCommand { get; private set; } = new Command(() => { });
        public ICommand PushModalCommand { get; private set; } = new Command(() => { });
        public ICommand AddMediaCommand { get; private set; } = new Command(() => { });
        public ICommand PushCommand { get; private set; } = new Command(() => { });

        public ReportUploadViewModel(Page page, IUserDialogs dialogs) : base(page, dialogs)
        {
        }
    }
}
