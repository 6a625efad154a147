using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Plugin.Connectivity;
using ReportingApp.Core.Events;
using ReportingApp.Core.Models;
using ReportingApp.Core.Services;
using ReportingApp.Core.ViewModels;
using ReportingApp.Core.Views;
using ReportingApp.Core.Views.Templates;
using Xamarin.Forms;

namespace ReportingApp
{
    /// <summary>
    /// Step 1: the top-level categories as tiles; the chosen one goes on the draft and decides the
    /// next page.
    /// </summary>
    public class ReportCategoryViewModel : BaseViewModel
    {
        bool isValid;
        Category selected;
        Grid tiles;

        public ICommand RefreshCommand { get; private set; }
        public ICommand PushCommand { get; private set; }

        public ReportCategoryViewModel(Page page, IUserDialogs dialogs) : base(page, dialogs)
        {
            RefreshCommand = new Command(async () => await Refresh());
            PushCommand = new Command(async () => await Push());
        }

        /// <summary>Whether a category is chosen, which enables Next.</summary>
        public bool IsValid
        {
            get { return isValid; }
            set
            {
                isValid = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Online, stores the server's categories, statuses and agencies first; then shows the
        /// stored top-level categories with the draft's one marked.
        /// </summary>
        async Task Refresh()
        {
            // One at a time: two refreshes would drop and fill the same tables together.
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    var categories = await RemoteService.Instance.FetchCategories();
                    await App.Database.InsertCategoriesAsync(categories.Select(c => new Category
                    {
                        Id = int.Parse(c.id), ParentId = c.parentId == 0 ? (int?)null : (int)c.parentId,
                        Name = c.name, Color = c.color, Icon = c.icon, Code = c.code
                    }).ToList());

                    var statuses = await RemoteService.Instance.FetchStatuses();
                    await App.Database.InsertStatusesAsync(statuses.Select(s => new Status
                    {
                        Id = int.Parse(s.id), Name = s.name, IsDefault = s.isDefault, IsInitialStatus = s.isInitialStatus
                    }).ToList());

                    var agencies = await RemoteService.Instance.FetchAgencies();
                    await App.Database.InsertAgenciesAsync(agencies.Select(a => new AgencyOrPerson { Id = int.Parse(a.id), Name = a.name }).ToList());
                }
            }
            catch (HttpRequestException)
            {
                // The server doesn't answer: as offline, the stored categories show.
            }

            var draft = await App.Database.GetNotSentReportAsync();
            var stored = await App.Database.GetCategoriesAsync();

            selected = stored.FirstOrDefault(c => c.Id == draft?.CategoryId);
            IsValid = selected != null;

            tiles = new Grid();
            for (var i = 0; i < stored.Count; i++)
            {
                var tile = new CategoryItemTemplate(stored[i], selected?.Id ?? 0);
                tile.Tapped += OnTileTapped;
                tiles.Children.Add(tile, i % 3, i / 3);
            }
            ((ReportCategoryPage)page).GetScrollView().Content = tiles;

            IsBusy = false;
        }

        void OnTileTapped(object sender, CategoryItemTappedEventArgs e)
        {
            foreach (var tile in tiles.Children.OfType<CategoryItemTemplate>().Where(t => t != sender))
            {
                tile.SetOpacity(1);
            }

            selected = e.Category;
            IsValid = true;
        }

        async Task Push()
        {
            // Not while a refresh replaces the stored categories or resets the choice.
            if (IsBusy) return;

            var draft = await LoadReportAsync();
            if (draft.CategoryId != selected.Id)
            {
                // The old category's subcategory and kind of abuse don't belong to the new one.
                draft.SubCategoryId = null;
                draft.SubCategory = null;
                draft.KindOfAbuse = null;
            }
            draft.CategoryId = selected.Id;
            draft.Category = selected.Name;
            // Saved before the next page is built, since that page loads the draft's category.
            await App.Database.SaveReportAsync(draft);

            await page.Navigation.PushAsync(selected.Code == "CHILD_ABUSE" ? new ChildAbusePage()
                : selected.Code == "DOMESTIC_VIOLENCE" ? new DomesticViolencePage()
                : (Page)new ReportDescriptionPage());
        }

        /// <summary>
        /// A reset on this page pops nothing, so the page doesn't reappear: the tiles are redrawn
        /// here to drop the old choice.
        /// </summary>
        protected override void OnDraftReset()
        {
            RefreshCommand.Execute(null);
        }
    }
}
