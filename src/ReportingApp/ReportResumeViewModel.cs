using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using ReportingApp.Messages;
using Xamarin.Forms;

namespace ReportingApp
{
    /// <summary>
    /// The summary: the draft as the steps filled it, its media (list, load and viewer from the
    /// upload step), Edit back to the first step and Submit.
    /// </summary>
    public class ReportResumeViewModel : ReportUploadViewModel
    {
        string category;
        string details;

        public ICommand EditCommand { get; private set; }
        public ICommand SubmitCommand { get; private set; }

        public ReportResumeViewModel(Page page, IUserDialogs dialogs) : base(page, dialogs)
        {
            EditCommand = new Command(async () => await page.Navigation.PopToRootAsync());
            SubmitCommand = new Command(async () => await Submit());
        }

        /// <summary>The category's name, then the subcategory's.</summary>
        public string Category
        {
            get { return category; }
            set
            {
                category = value;
                OnPropertyChanged();
            }
        }

        /// <summary>The description, or what the case form holds, a line each.</summary>
        public string Details
        {
            get { return details; }
            set
            {
                details = value;
                OnPropertyChanged();
            }
        }

        protected override async Task LoadAsync()
        {
            await base.LoadAsync();

            var subCategory = Report.SubCategoryId == null ? null : await App.Database.GetCategoryByIdAsync(Report.SubCategoryId.Value);
            Category = string.Join(" - ", new[] { (await App.Database.GetCategoryAsync(Report))?.Name, subCategory?.Name }.Where(n => n != null));
            Details = string.Join(Environment.NewLine, new[] { Report.Description, Report.NameOfVictimOrChild, Report.AddressOfVictimOrChild, Report.KindOfAbuse, Report.NatureOfProblem }
                .Where(s => !string.IsNullOrEmpty(s)));
        }

        /// <summary>
        /// Marks the draft submitted and asks for the push; its answer (offline, TaskCounter
        /// answers it failed) picks the confirmation.
        /// </summary>
        async Task Submit()
        {
            // Held here: a reload on appearing (back from the viewer) may replace Report meanwhile.
            var report = Report;
            // Local time, as the report's Date.
            report.SubmittedOn = DateTime.Now;
            report.StatusId = (await App.Database.GetInitialStatusAsync())?.Id;
            await App.Database.SaveReportAsync(report);

            MessagingCenter.Subscribe<PushSucceededMessage>(this, "PushSucceededMessage", message => ShowConfirmation(true));
            MessagingCenter.Subscribe<PushFailedMessage>(this, "PushFailedMessage", message => ShowConfirmation(false));
            MessagingCenter.Send(new StartLongRunningTaskMessage(), "StartLongRunningTaskMessage");
        }

        void ShowConfirmation(bool sent)
        {
            MessagingCenter.Unsubscribe<PushSucceededMessage>(this, "PushSucceededMessage");
            MessagingCenter.Unsubscribe<PushFailedMessage>(this, "PushFailedMessage");
            Application.Current.MainPage = new ConfirmationPage(sent);
        }
    }
}
