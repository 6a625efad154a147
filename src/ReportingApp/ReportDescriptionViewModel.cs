/*
 * Serves step 2 for three kinds of page. Checks looks at the type of the page it was built with:
 * ChildAbusePage, DomesticViolencePage, or any other page, which gets the plain description. Only
 * the picker lists are held here. Description and the Selected* properties read and write straight
 * through to Report, so a picker's choice goes into the draft as an id and a name. Load fills the
 * lists and Reload reloads the draft, and each then raises a change for every property. Push runs
 * the page's checks in order, shows the first failure, and otherwise saves and opens the
 * date-and-location step.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using ReportingApp.Core.Models;
using ReportingApp.Core.ViewModels;
using ReportingApp.Core.Views;
using ReportingApp.i18n;
using Xamarin.Forms;

namespace ReportingApp
{
    /// <summary>
    /// Step 2: the description and subcategory, or the child-abuse or domestic-violence form,
    /// whichever page it serves; the forms bind the draft's fields through Report.
    /// </summary>
    public class ReportDescriptionViewModel : BaseViewModel
    {
        IList<Category> subCategories;
        IList<AgencyOrPerson> agencies;

        public ICommand LoadCommand { get; private set; }
        public ICommand ReloadCommand { get; private set; }
        public ICommand PushCommand { get; private set; }

        public ReportDescriptionViewModel(Page page, IUserDialogs dialogs) : base(page, dialogs)
        {
            LoadCommand = new Command(async () => await Load());
            ReloadCommand = new Command(async () => await Reload());
            PushCommand = new Command(async () => await Push());
        }

        /// <summary>
        /// Built once per instance from the localized strings of the culture current at that time.
        /// </summary>
        public IList<string> Genders { get; } = new List<string> { AppResources.Male, AppResources.Female };

        /// <summary>The draft category's subcategories; on the child-abuse form, the kinds of abuse.</summary>
        public IList<Category> SubCategories
        {
            get { return subCategories; }
            set
            {
                subCategories = value;
                OnPropertyChanged();
            }
        }

        public IList<AgencyOrPerson> Agencies
        {
            get { return agencies; }
            set
            {
                agencies = value;
                OnPropertyChanged();
            }
        }

        public string Description
        {
            get { return Report?.Description; }
            // No change is raised here; the entry that set the value already shows it.
            set { Report.Description = value; }
        }

        public Category SelectedSubCategory
        {
            // Matched by id against the loaded list. It stays null until both the list and the
            // draft are loaded, so the picker shows no choice until then.
            get { return SubCategories?.FirstOrDefault(c => c.Id == Report?.SubCategoryId); }
            set
            {
                // Both the id and the name are written; choosing null clears both.
                Report.SubCategoryId = value?.Id;
                Report.SubCategory = value?.Name;
            }
        }

        public Category SelectedKindOfAbuse
        {
            // Matched by name rather than id, since the draft keeps only the kind's name.
            get { return SubCategories?.FirstOrDefault(c => c.Name == Report?.KindOfAbuse); }
            set { Report.KindOfAbuse = value?.Name; }
        }

        public AgencyOrPerson SelectedAgency
        {
            get { return Agencies?.FirstOrDefault(a => a.Id == Report?.AgencyId); }
            set
            {
                Report.AgencyId = value?.Id;
                Report.AgencyPerson = value?.Name;
            }
        }

        /// <summary>
        /// The pickers' lists; ReloadCommand, run on appearing, loads the draft. Whichever ends
        /// last, each picker gets its list before its choice (given its list after its choice, a
        /// picker drops the choice).
        /// </summary>
        async Task Load()
        {
            // The category comes from the unsent report read from the database here, not from
            // Report, which Reload may not have filled yet.
            SubCategories = await App.Database.GetSubCategoriesAsync((await App.Database.GetNotSentReportAsync()).CategoryId.Value);
            Agencies = await App.Database.GetAgenciesAsync();
            // An empty property name raises a change for every property, so the Selected* getters
            // run again against the new lists.
            OnPropertyChanged(string.Empty);
        }

        async Task Reload()
        {
            await LoadReportAsync();
            // Every binding reads the reloaded draft again.
            OnPropertyChanged(string.Empty);
        }

        async Task Push()
        {
            // Only the first failing check is shown, in the listed order, so the user fixes one
            // field at a time, starting from the top.
            var failed = Checks().FirstOrDefault(c => !c.Ok);

            // When every check passes, FirstOrDefault gives the default tuple (false, null), so a
            // null Message means that nothing failed.
            if (failed.Message != null)
            {
                await Dialogs.AlertAsync(failed.Message, AppResources.Oups, AppResources.OK);
                return;
            }

            await SaveAndPushAsync(() => new ReportDateAndLocationPage());
        }

        /// <summary>
        /// Whitespace alone counts as empty.
        /// </summary>
        static bool Filled(string s) => !string.IsNullOrWhiteSpace(s);
        /// <summary>
        /// Allows an optional leading plus, then only digits and spaces: "+12 345" passes and
        /// "123-4" fails. Null or empty passes, so this check alone does not make a number
        /// mandatory.
        /// </summary>
        static bool Number(string s) => Regex.IsMatch(s ?? "", @"^\+?[0-9 ]*$");
        /// <summary>
        /// Fails on any digit: "Ann 2" fails and "Ann" passes. Null or empty passes.
        /// </summary>
        static bool Name(string s) => !Regex.IsMatch(s ?? "", "[0-9]");

        /// <summary>The served page's checks, in the order of its fields.</summary>
        (bool Ok, string Message)[] Checks()
        {
            var r = Report;

            // Each mandatory field's Filled check comes before its format check. An empty field
            // therefore reports "mandatory", and since Name and Number pass on empty text, the
            // format check would not catch it anyway.
            if (page is ChildAbusePage) return new[]
            {
                (Filled(r.NameOfVictimOrChild), AppResources.The_name_of_victim_is_mandatory),
                (Name(r.NameOfVictimOrChild), AppResources.The_name_of_victim_is_not_valid),
                (Filled(r.AddressOfVictimOrChild), AppResources.Address_of_victim_is_mandatory),
                (Number(r.Telephone), AppResources.Phone_Number_in_Details_of_child_section_is_not_valid),
                (Filled(r.KindOfAbuse), AppResources.Kind_of_abuse_is_mandatory),
                (Name(r.RelationshipToChild), AppResources.Relationship_to_child_is_not_valid),
                (Number(r.ContactOfResponsible), AppResources.Phone_Number_in_Responsible_party_section_is_not_valid),
                (Name(r.Locality), AppResources.Locality_is_not_valid),
                (Name(r.ContactPerson), AppResources.Contact_Person_is_not_valid),
                (Number(r.ContactNumber), AppResources.Contact_Number_in_Other_agencies_person_section_is_not_valid),
                (Filled(r.ContactDetailsName), AppResources.Contact_name_is_mandatory),
                (Name(r.ContactDetailsName), AppResources.Contact_name_is_not_valid),
                (Filled(r.ContactDetailsPhoneNumber), AppResources.Contact_number_is_mandatory),
                (Number(r.ContactDetailsPhoneNumber), AppResources.Phone_Number_in_Contact_Details_section_is_not_valid),
            };

            if (page is DomesticViolencePage) return new[]
            {
                (Filled(r.NameOfVictimOrChild), AppResources.The_name_of_victim_is_mandatory),
                (Name(r.NameOfVictimOrChild), AppResources.The_name_of_victim_is_not_valid),
                (Filled(r.AddressOfVictimOrChild), AppResources.Address_of_victim_is_mandatory),
                (Number(r.Telephone), AppResources.Home_Number_in_Details_of_victim_section_is_not_valid),
                (Number(r.MobileNumber), AppResources.Mobile_Number_in_Details_of_victim_section_is_not_valid),
                (Filled(r.ContactDetailsName), AppResources.Contact_name_is_mandatory),
                (Name(r.ContactDetailsName), AppResources.Contact_name_is_not_valid),
                (Number(r.ContactNumber), AppResources.Home_Number_in_Contact_Details_section_is_not_valid),
                (Filled(r.ContactDetailsPhoneNumber), AppResources.Contact_number_is_mandatory),
                (Number(r.ContactDetailsPhoneNumber), AppResources.Mobile_Number_in_Contact_Details_section_is_not_valid),
            };

            // Any other page only requires a description that is not blank.
            return new[] { (Filled(r.Description), AppResources.Description_is_not_valid) };
        }
    }
}
