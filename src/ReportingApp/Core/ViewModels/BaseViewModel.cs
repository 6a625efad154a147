using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using ReportingApp.Core.Models;
using ReportingApp.i18n;
using Xamarin.Forms;

namespace ReportingApp.Core.ViewModels
{
    /// <summary>
    /// What the report steps' view models share: the page and dialogs they are built with, the
    /// draft report, the language choice, the new-or-continue confirmation, back and forward
    /// navigation and the busy state.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        protected readonly Page page;
        bool isBusy;
        Report report;

        public event PropertyChangedEventHandler PropertyChanged;

        public ICommand ChangeLanguageCommand { get; private set; }
        public ICommand ConfirmWithUserCommand { get; private set; }
        public ICommand PopCommand { get; private set; }

        protected IUserDialogs Dialogs
        {
            get;
        }

        protected BaseViewModel(Page page, IUserDialogs dialogs)
        {
            this.page = page;
            this.Dialogs = dialogs;

            ChangeLanguageCommand = new Command(async () => await ChangeLanguage());
            ConfirmWithUserCommand = new Command(async () => await ConfirmWithUser());
            PopCommand = new Command(async () => await page.Navigation.PopAsync());
        }

        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                if (isBusy != value)
                {
                    isBusy = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The draft: the report whose SubmittedOn is still null.
        /// </summary>
        public Report Report
        {
            get { return report; }
            protected set
            {
                report = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Loads the draft, or starts and saves a new one when there is none.
        /// </summary>
        protected async Task<Report> LoadReportAsync()
        {
            var draft = await App.Database.GetNotSentReportAsync();

            if (draft == null)
            {
                draft = new Report();
                await App.Database.SaveReportAsync(draft);
            }

            Report = draft;

            return draft;
        }

        /// <summary>
        /// Saves the draft and moves on to the next step, whose page is built only then, since it
        /// loads the draft.
        /// </summary>
        protected async Task SaveAndPushAsync(Func<Page> next)
        {
            await App.Database.SaveReportAsync(Report);
            await page.Navigation.PushAsync(next());
        }

        async Task ChangeLanguage()
        {
            var choice = await Dialogs.ActionSheetAsync(AppResources.CHOOSE_LANG, AppResources.CANCEL, null, null,
                AppResources.ENGLISH, AppResources.FRENCH, AppResources.CREOLE);

            string lang = null;
            if (choice == AppResources.ENGLISH) lang = "en";
            else if (choice == AppResources.FRENCH) lang = "fr-FR";
            else if (choice == AppResources.CREOLE) lang = "mfe";

            if (lang == null) return;

            // Saved only: the pages speak the new language from the next start.
            LanguageManager.SharedInstance().OverrideLanguage(lang);
            await Dialogs.AlertAsync(AppResources.LANG_CHANGED_RESTART, AppResources.SUCCESS, AppResources.OK);
        }

        /// <summary>
        /// When the draft holds anything, asks whether to start a new report or continue it. A new
        /// report drops the draft's media, clears it and goes back to the first step.
        /// </summary>
        async Task ConfirmWithUser()
        {
            var draft = await App.Database.GetNotSentReportAsync();

            if (draft == null || draft.CategoryId == null) return;

            var createNew = await Dialogs.ConfirmAsync(AppResources.DO_YOU_WANT_TOCREATE_NEW_OR_CONTINUE,
                AppResources.New_report_or_continue, AppResources.New_report, AppResources.Continue);

            if (!createNew) return;

            await App.Database.DeleteMediasAsync(draft);
            draft.reset();
            await App.Database.SaveReportAsync(draft);
            Report = draft;

            await page.Navigation.PopToRootAsync();
            OnDraftReset();
        }

        /// <summary>
        /// Called after the draft was cleared for a new report.
        /// </summary>
        protected virtual void OnDraftReset()
        {
        }

        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
