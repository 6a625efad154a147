/*
 * Builds the app's four-tab bottom bar and turns the first tab into a menu. Selecting that tab
 * opens a modal menu page instead of showing content, and a menu choice switches tabs and closes
 * the modal. The page remembers the last real tab in lastPage, which sets the menu's starting
 * index and is restored when the menu picks index 0. Reselecting the new-report tab asks the
 * report step on top of its navigation stack to confirm with the user.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using ReportingApp.Core.Views;
namespace ReportingApp
{
    public class ReportingAppPageCS : BottomBarPage
    {
        /// <summary>
        /// Placeholder tab with no content of its own; landing on it opens the modal menu.
        /// </summary>
        Page MenuTab;
        Page NewReportTab;
        Page PhoneNumbersTab;
        Page UsefulInformationTab;

        /// <summary>
        /// Last selected tab other than the menu; null until a non-menu tab has been selected.
        /// </summary>
        Page lastPage;

        public ReportingAppPageCS()
        {
            // Only Android gets white bar text and the semi-transparent dark theme; other
            // platforms keep the defaults.
            if (Device.RuntimePlatform == Device.Android)
            {
                this.BarTextColor = Color.White;
                BarTheme = BarThemeTypes.DarkWithAlpha;
            }

            try
            {
                MenuTab = new ContentPage { Icon = "menu.png", Title = i18n.AppResources.Menu };
                // Only the new-report tab is wrapped in a NavigationPage, so its report steps can
                // be pushed within the tab.
                NewReportTab = buildTab(new ReportCategoryPage(), i18n.AppResources.New_report, "plus.png");
                PhoneNumbersTab = new ContactsPage { Icon = "phone.png", Title = i18n.AppResources.Phone_numbers };
                UsefulInformationTab = new Core.Views.WebsitePage { Icon = "website.png", Title = i18n.AppResources.Useful_information };
                this.Children.Add(MenuTab);
                this.Children.Add(NewReportTab);
                this.Children.Add(PhoneNumbersTab);
                this.Children.Add(UsefulInformationTab);
                // Attached once all four tab fields are assigned, so the handler compares against
                // real pages.
                CurrentPageChanged += OnCurrentPageChanged;
                // Index 2 is the phone numbers tab, the tab the page opens on.
                CurrentPage = Children[2];
            }
            catch (Exception)
            {
            }

        }

        NavigationPage buildTab(Page page, string title, string icon)
        {
            return new NavigationPage(page) { Icon = icon, Title = title };
        }

        async void OnCurrentPageChanged(object sender, EventArgs e)
        {
            try
            {
                // Selecting the menu tab does not update lastPage, so the menu still knows which
                // tab the user came from.
                if (CurrentPage == MenuTab)
                {
                    var menu = new MenuPage();

                    menu.BindingContext = new MenuViewModel { CurrentMenuIndex = getCurrentMenuIndex(lastPage) };

                    (menu.BindingContext as MenuViewModel).MenuItemClicked += OnMenuItemClicked;

                    await Navigation.PushModalAsync(menu);
                }
                else
                {
                    // lastPage becomes the tab just selected, so for the new-report tab its
                    // NavigationPage supplies the stack read below.
                    lastPage = this.CurrentPage;

                    if (CurrentPage == NewReportTab)
                    {


                        var pages = lastPage.Navigation.NavigationStack.ToList();

                        if (pages != null && pages.Count > 0)
                        {
                            // The top of the stack is the step the user is on; a top page of any
                            // type not listed below is left alone.
                            var lastNewReportPage = pages[pages.Count - 1];

                            if (lastNewReportPage is ReportCategoryPage)
                            {
                                (lastNewReportPage as ReportCategoryPage).ConfirmWithUser();
                            }
                            else if (lastNewReportPage is ReportDescriptionPage)
                            {
                                (lastNewReportPage as ReportDescriptionPage).ConfirmWithUser();
                            }
                            else if (lastNewReportPage is ChildAbusePage)
                            {
                                (lastNewReportPage as ChildAbusePage).ConfirmWithUser();
                            }
                            else if (lastNewReportPage is DomesticViolencePage)
                            {
                                (lastNewReportPage as DomesticViolencePage).ConfirmWithUser();
                            }
                            else if (lastNewReportPage is ReportDateAndLocationPage)
                            {
                                (lastNewReportPage as ReportDateAndLocationPage).ConfirmWithUser();
                            }
                            else if (lastNewReportPage is ReportUploadPage)
                            {
                                (lastNewReportPage as ReportUploadPage).ConfirmWithUser();
                            }
                            else if (lastNewReportPage is ReportResumePage)
                            {
                                (lastNewReportPage as ReportResumePage).ConfirmWithUser();
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        void OnMenuItemClicked(object sender, int e)
        {
            try
            {
                // Indexes follow getCurrentMenuIndex: 0 returns to the remembered tab, and 1 to 3
                // pick the new-report, phone numbers and useful information tabs; any other value
                // only closes the menu.
                switch (e)
                {
                    case 0:
                        if (lastPage != null)
                        {
                            CurrentPage = lastPage;
                        }
                        break;
                    case 1:
                        CurrentPage = NewReportTab;
                        break;
                    case 2:
                        CurrentPage = PhoneNumbersTab;
                        break;
                    case 3:
                        CurrentPage = UsefulInformationTab;
                        break;
                }



                // The modal menu is closed whatever index was chosen; the pop is started but not
                // awaited.
                this.Navigation.PopModalAsync();

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Maps a tab back to its menu index, e.g. PhoneNumbersTab gives 2; the menu tab, null or
        /// any other page gives 0.
        /// </summary>
        int getCurrentMenuIndex(Page page)
        {
            if (page == NewReportTab) return 1;
            if (page == PhoneNumbersTab) return 2;
            if (page == UsefulInformationTab) return 3;

            return 0;
        }
    }
}
