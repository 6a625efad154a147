using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp.Core.Views
{
    // Smallest shape that compiles; its issue fills it in.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportResumePage : ContentPage
    {
        public ReportResumePage()
        {
            InitializeComponent();
        }

        public void ConfirmWithUser()
        {
        }
    }
}
