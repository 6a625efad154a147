/*
 * Drives the New report tab through its first steps in a running app, then checks the draft that
 * App.Database holds. The steps are picking a category tile, filling the page that category opens,
 * and moving past step three. The helpers build on each other: NewReportTab selects the second tab
 * and waits for its tiles, Choose starts the app and reaches the second step, and ValidForm also
 * fills that step's mandatory fields. NextPastStepThree and NextRefuses then tap Next and check
 * where the app lands. UI reads and writes are wrapped in OnMain, and waits poll with WaitFor, so
 * each step waits for the app before the next.
 */
using System;
using System.Linq;
using ReportingApp.Core.Models;
using ReportingApp.Core.Views;
using ReportingApp.Core.Views.Templates;
using Xamarin.Forms;
using Xunit;

namespace ReportingApp.Tests
{
    public class NewReportTests : AppTest
    {
        /// <summary>
        /// Looks a key up in the shared LanguageManager, so placeholders, titles and messages are
        /// matched in whatever language the app currently speaks.
        /// </summary>
        static string Text(string key) => LanguageManager.SharedInstance().Localize(key, null);
        /// <summary>
        /// Blocks on the task and returns the one report not yet sent, which the tests treat as the
        /// draft the wizard edits.
        /// </summary>
        static Report Draft() => App.Database.GetNotSentReportAsync().Result;
        static TabbedPage Tabs => OnMain(() => (TabbedPage)Application.Current.MainPage);
        /// <summary>
        /// Tiles are the CategoryItemTemplate children of the grid inside the page's scroll view;
        /// OfType skips any other children of that grid.
        /// </summary>
        static CategoryItemTemplate[] Tiles(ReportCategoryPage page) =>
            OnMain(() => ((Grid)page.GetScrollView().Content).Children.OfType<CategoryItemTemplate>().ToArray());
        /// <summary>
        /// Matches an Entry by its localized placeholder. With empty set, it takes only an Entry
        /// whose text is null or empty, so ValidForm can fill two fields that share a placeholder
        /// one after the other, such as the two Name_star fields on the child abuse form.
        /// </summary>
        static Entry Field(Page page, string key, bool empty = false) =>
            Find<Entry>(page, e => e.Placeholder == Text(key) && (!empty || string.IsNullOrEmpty(e.Text)));
        static void Set(Entry entry, string value) => OnMain(() => entry.Text = value);

        /// <summary>
        /// Tiles reads the scroll view's content, so callers get the page only once that content
        /// exists.
        /// </summary>
        static ReportCategoryPage NewReportTab()
        {
            OnMain(() => Tabs.CurrentPage = Tabs.Children[1]);
            var page = WaitForPage<ReportCategoryPage>();
            WaitFor(() => OnMain(() => page.GetScrollView().Content) != null, "the category tiles");
            return page;
        }

        /// <summary>
        /// Single fails unless exactly one tile carries the code; the tap goes to the Frame inside
        /// that tile.
        /// </summary>
        static void TapTile(ReportCategoryPage page, string code) =>
            Tap(Find<Frame>(Tiles(page).Single(t => t.GetCategory().Code == code)));

        /// <summary>
        /// The wait polls until the top page's binding context is a ReportDescriptionViewModel
        /// holding a report; on any other page the as cast yields null and polling goes on.
        /// </summary>
        Page Choose(string code)
        {
            StartApp();
            var page = NewReportTab();
            TapTile(page, code);
            TapText(page, Text("Next"));
            WaitFor(() => (TopPage.BindingContext as ReportDescriptionViewModel)?.Report != null, "the second step's draft");
            return TopPage;
        }

        Page ValidForm(string code) // its mandatory fields filled in rightly
        {
            var page = Choose(code);
            // Values come in placeholder and text pairs. For CHILD_ABUSE, i = 0 fills Name_star
            // with Anna Bégué, and i = 4 fills the second, still empty, Name_star with Jean Li.
            var values = code == "CHILD_ABUSE"
                ? new[] { "Name_star", "Anna Bégué", "Address_star", "Rue Royale", "Name_star", "Jean Li", "Phone_Number_star", "+230 5251 1234" }
                : new[] { "Full_Name_star", "Marie Laval", "Home_Address_star", "Rose Hill", "Name_star", "Jean Li", "Phone_Number_star", "5251 1234" };
            for (var i = 0; i < values.Length; i += 2) Set(Field(page, values[i], empty: true), values[i + 1]);

            // Only forms that have a kind-of-abuse picker get one chosen. The wait for three items
            // makes sure index 0 is picked from a loaded list.
            var kind = Find<Picker>(page, p => p.Title == Text("Select_kind_of_abuse_star"));
            if (kind != null)
            {
                WaitFor(() => OnMain(() => kind.Items.Count) == 3, "the kinds of abuse");
                OnMain(() => kind.SelectedIndex = 0);
            }
            return page;
        }

        /// <summary>Step 2's Next, then step 3's Next once it has loaded the draft.</summary>
        static void NextPastStepThree(Page page)
        {
            TapText(page, Text("Next"));
            var step3 = WaitForPage<ReportDateAndLocationPage>();
            WaitFor(() => OnMain(() => ((ReportDateAndLocationViewModel)step3.BindingContext).Report) != null, "step 3's draft");
            TapText(step3, Text("Next"));
            WaitForPage<ReportUploadPage>();
        }

        /// <summary>
        /// A refusal must show the localized message in Output, and Assert.Same checks that the
        /// very same page instance stays on top.
        /// </summary>
        void NextRefuses(Page page, string key)
        {
            TapText(page, Text("Next"));
            WaitFor(() => Output.Contains(Text(key)), key);
            Assert.Same(page, TopPage);
        }

        /// <summary>
        /// Covers three states: online with the server's three categories, offline with only what
        /// the database stores, and online with no server answering, which also falls back to the
        /// stored list.
        /// </summary>
        [Fact]
        public void NewReportShowsTheServersCategoriesAndOfflineOrWithNoServerThoseStored()
        {
            StartApp();
            Assert.Equal(new[] { "Child abuse", "Domestic violence", "Other family problem" },
                Tiles(NewReportTab()).Select(t => t.GetCategory().Name));

            Connectivity.IsConnected = false;
            // Offline, the tab must list exactly this inserted category, so Single expects one
            // tile.
            App.Database.InsertCategoriesAsync(new[] { new Category { Id = 99, Name = "Stored only" } }).Wait();
            RestartApp();
            Assert.Equal("Stored only", Tiles(NewReportTab()).Single().GetCategory().Name);

            Connectivity.IsConnected = true;
            RestartApp();
            LBXamarinSDK.LBRepo.Gateway.SetServerBaseURL(new Uri("http://127.0.0.1:9/api/")); // online, but no server answers
            var page = NewReportTab();
            Assert.Equal("Stored only", Tiles(page).Single().GetCategory().Name);
            // Waits for IsBusy to drop so the failed refresh ends within this test.
            WaitFor(() => !OnMain(() => ((ReportCategoryViewModel)page.BindingContext).IsBusy), "the refresh to end");
        }

        [Theory]
        [InlineData("CHILD_ABUSE", 1, typeof(ChildAbusePage))]
        [InlineData("DOMESTIC_VIOLENCE", 2, typeof(DomesticViolencePage))]
        [InlineData("OTHER_FAMILY_PROBLEM", 3, typeof(ReportDescriptionPage))]
        public void ChoosingACategoryEnablesNextWhichOpensThePageForItsCode(string code, int id, Type next)
        {
            StartApp();
            var page = NewReportTab();
            var button = Find<Button>(page);
            Assert.False(OnMain(() => button.IsEnabled));

            // Picks another tile first so the next tap has to move the choice; CHILD_ABUSE uses
            // OTHER_FAMILY_PROBLEM as that other tile.
            TapTile(page, code == "CHILD_ABUSE" ? "OTHER_FAMILY_PROBLEM" : "CHILD_ABUSE");
            TapTile(page, code);
            // The chosen tile is the one drawn with opacity below 1. Exactly one tile, the last
            // one tapped, may be drawn that way.
            Assert.Equal(new[] { code }, Tiles(page).Where(t => OnMain(() => t.Opacity) < 1).Select(t => t.GetCategory().Code));
            Assert.True(OnMain(() => button.IsEnabled));

            Tap(button);
            WaitFor(() => next.IsInstanceOfType(TopPage), next.Name);
            // The draft's CategoryId must equal the id in the row, for example 2 for
            // DOMESTIC_VIOLENCE.
            Assert.Equal(id, Draft().CategoryId);
        }

        [Fact]
        public void DescriptionListsTheSubcategoriesAndNextSavesThemPastStepThree()
        {
            var page = Choose("OTHER_FAMILY_PROBLEM");
            var picker = Find<Picker>(page);
            WaitFor(() => OnMain(() => picker.Items.Count) > 0, "the subcategories");
            Assert.Equal(new[] { "Abandonment", "Family conflict" }, OnMain(() => picker.Items.ToArray()));

            // With no subcategory and no text, Next must refuse with the description message.
            NextRefuses(page, "Description_is_not_valid");
            OnMain(() => { picker.SelectedIndex = 1; Find<Editor>(page).Text = "Shouting every night"; });
            NextPastStepThree(page);

            // Index 1 is Family conflict, which the draft stores as subcategory 10.
            Assert.Equal((10, "Shouting every night"), (Draft().SubCategoryId, Draft().Description));
        }

        [Fact]
        public void AnotherCategoryChosenOnComingBackDropsTheOldSubcategory()
        {
            var page = Choose("OTHER_FAMILY_PROBLEM");
            var picker = Find<Picker>(page);
            WaitFor(() => OnMain(() => picker.Items.Count) > 0, "the subcategories");
            OnMain(() => { picker.SelectedIndex = 1; Find<Editor>(page).Text = "Shouting every night"; });
            TapText(page, Text("Next"));
            WaitForPage<ReportDateAndLocationPage>();

            // Going back to the root category page and choosing again must change the category,
            // clear the subcategory and keep the description.
            OnMain(() => page.Navigation.PopToRootAsync());
            var categories = WaitForPage<ReportCategoryPage>();
            WaitFor(() => !OnMain(() => ((ReportCategoryViewModel)categories.BindingContext).IsBusy), "the refresh to end");
            TapTile(categories, "DOMESTIC_VIOLENCE");
            TapText(categories, Text("Next"));
            var form = WaitForPage<DomesticViolencePage>();

            // The summary is pushed directly to read the draft as shown. A label holding only the
            // category name, with no " - subcategory" suffix, shows that the subcategory is gone.
            OnMain(() => form.Navigation.PushAsync(new ReportResumePage()));
            var summary = WaitForPage<ReportResumePage>();
            WaitFor(() => Find<Label>(summary, l => l.Text?.StartsWith("Domestic violence") == true) != null, "the summary's category");
            Assert.NotNull(Find<Label>(summary, l => l.Text == "Domestic violence"));
            Assert.Equal((2, null, "Shouting every night"), (Draft().CategoryId, Draft().SubCategoryId, Draft().Description));
        }

        [Theory]
        [InlineData("CHILD_ABUSE", "Name_star", "Phone_Number", "Phone_Number_in_Details_of_child_section_is_not_valid")]
        [InlineData("DOMESTIC_VIOLENCE", "Full_Name_star", "Mobile_Number", "Mobile_Number_in_Details_of_victim_section_is_not_valid")]
        public void ACaseFormRefusesAnEmptyMandatoryFieldAndANumberWithLetters(string code, string name, string number, string message)
        {
            var page = ValidForm(code);
            Set(Field(page, name), "");
            // Clearing the name must block Next with the mandatory-name message before any number
            // check is reached.
            NextRefuses(page, "The_name_of_victim_is_mandatory");

            Set(Field(page, name), "Lina Ah-Kee");
            Set(Field(page, number), "5251 12a4");
            NextRefuses(page, message);

            // A number in international form with a plus sign and spaces passes the check.
            Set(Field(page, number), "+230 5251 1234");
            NextPastStepThree(page);
            var draft = Draft();
            // The number is accepted in Telephone or, when that is null, in MobileNumber, so both
            // forms share one assertion.
            Assert.Equal(("Lina Ah-Kee", "+230 5251 1234"), (draft.NameOfVictimOrChild, draft.Telephone ?? draft.MobileNumber));
        }

        /// <summary>
        /// Each row breaks one field of an otherwise valid form. For example, a single space in
        /// Address_star is refused as an empty address, and 230+5251 fails because the plus sign is
        /// not in front.
        /// </summary>
        [Theory]
        [InlineData("CHILD_ABUSE", "Address_star", " ", "Address_of_victim_is_mandatory")]
        [InlineData("CHILD_ABUSE", "Relationship_to_child", "2nd cousin", "Relationship_to_child_is_not_valid")]
        [InlineData("CHILD_ABUSE", "Contact_Number", "230+5251", "Contact_Number_in_Other_agencies_person_section_is_not_valid")]
        [InlineData("DOMESTIC_VIOLENCE", "Home_Number", "5251-1234", "Home_Number_in_Details_of_victim_section_is_not_valid")]
        [InlineData("DOMESTIC_VIOLENCE", "Phone_Number_star", "", "Contact_number_is_mandatory")]
        public void TheChecksRefuseWhatTheirMessageNames(string code, string field, string value, string message)
        {
            var page = ValidForm(code);
            Set(Field(page, field), value);
            NextRefuses(page, message);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ComingBackToTheTabWithADraftAsksNewOrContinue(bool createNew)
        {
            // The draft exists once Choose returns; leaving the tab and coming back is what asks
            // the question.
            Choose("DOMESTIC_VIOLENCE");
            OnMain(() => Tabs.CurrentPage = Tabs.Children[2]);
            // The answer is set before the tab change that raises the question.
            Answer(createNew);
            OnMain(() => Tabs.CurrentPage = Tabs.Children[1]);
            WaitFor(() => Output.Contains(Text("DO_YOU_WANT_TOCREATE_NEW_OR_CONTINUE")), "the new-or-continue question");

            if (!createNew)
            {
                // Continuing keeps the category 2 draft and reopens its form.
                Assert.IsType<DomesticViolencePage>(TopPage);
                Assert.Equal(2, Draft().CategoryId);
                return;
            }
            var categories = WaitForPage<ReportCategoryPage>();
            // Creating a new report must clear the draft's category, reset every tile to full
            // opacity and disable Next; all three are polled together in one WaitFor.
            WaitFor(() => Draft().CategoryId == null && Tiles(categories).All(t => OnMain(() => t.Opacity) == 1)
                && !OnMain(() => Find<Button>(categories).IsEnabled), "the draft and the choice to be cleared");
        }
    }
}
