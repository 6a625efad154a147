/*
 * Checks step 4, the media picker of a draft report. Add sets the file the camera or gallery will
 * return, queues the action-sheet choice and taps the add tile. Added photos and videos are stored
 * in the database and reload when the step is opened again. A cancelled or failed capture, a
 * missing camera, and files past the size or count limits add nothing. A photo opens in a viewer
 * and can be deleted after confirmation. Tiles and Stored read the same media from the screen and
 * from the database.
 */
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using FormsPlugin.Iconize;
using ReportingApp.Core.Controls;
using ReportingApp.Core.Models;
using ReportingApp.Core.Views;
using Xamarin.Forms;
using Xunit;

namespace ReportingApp.Tests
{
    public class MediaTests : AppTest
    {
        /// <summary>
        /// One shared temp folder; NewFile overwrites a file of the same name because it opens with
        /// FileMode.Create.
        /// </summary>
        static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "reportingapp-media")).FullName;

        static string L(string key) => LanguageManager.SharedInstance().Localize(key, null);

        /// <summary>
        /// Only the length matters, so the file is sized with SetLength and holds no written
        /// content.
        /// </summary>
        static string NewFile(string name, long size)
        {
            var path = Path.Combine(Folder, name);
            using (var file = new FileStream(path, FileMode.Create)) file.SetLength(size);
            return path;
        }

        static Media[] Stored() => App.Database.GetMediasAsync(App.Database.GetNotSentReportAsync().Result).Result.ToArray();

        /// <summary>Each tile of the picker: "image", or the icon of a video or of the add tile.</summary>
        static string[] Tiles(Page page)
        {
            var picker = Find<MediaPicker>(page);
            // Icon tiles are Labels whose text names the icon (fa-video-camera, fa-plus); every
            // other tile counts as "image".
            return OnMain(() => ((StackLayout)picker.Content).Children.Select(v => (v as Label)?.Text ?? "image").ToArray());
        }

        /// <summary>Starts the app with a draft holding media of these sizes and opens step 4.</summary>
        ReportUploadPage OpenStep(params long[] stored)
        {
            // Each stored media row records the given size while its file on disk is 1 byte, so
            // the limit cases below rest on the recorded sizes. The wait expects one tile more
            // than the rows, for the add tile.
            StartApp();
            var draft = new Report();
            App.Database.SaveReportAsync(draft).Wait();
            foreach (var size in stored)
                App.Database.CreateMediaAsync(new Media { ReportId = draft.Id, Path = NewFile("stored.jpg", 1), Type = MediaType.Image, size = size }).Wait();
            var page = PushStep();
            WaitFor(() => Tiles(page).Length == stored.Length + 1, "the stored media");
            return page;
        }

        /// <summary>Opens step 4 and waits for it to load the draft's media, as a user would see them before tapping.</summary>
        static ReportUploadPage PushStep()
        {
            // The handler is attached before the push, so the Reset raised when the media load is
            // not missed; |= keeps loaded true once a Reset is seen.
            var loaded = false;
            OnMain(() =>
            {
                var tabs = (ReportingAppPageCS)Application.Current.MainPage;
                tabs.CurrentPage = tabs.Children[1];
                var step = new ReportUploadPage();
                ((ReportUploadViewModel)step.BindingContext).Medias.CollectionChanged += (sender, e) => loaded |= e.Action == NotifyCollectionChangedAction.Reset;
                tabs.Children[1].Navigation.PushAsync(step);
            });
            WaitFor(() => loaded, "the media to load");
            return WaitForPage<ReportUploadPage>();
        }

        void Add(Page page, string choice, string file)
        {
            // The answer is queued before the tap because the sheet the tap opens takes the next
            // queued string.
            Camera.NextFile = file;
            Answer(L(choice));
            Tap(Find<IconLabel>(page, l => l.Text == "fa-plus"));
        }

        [Fact]
        public void PhotoAndVideoAreAddedAndStillThereWhenComingBack()
        {
            var page = OpenStep();
            Add(page, "Take_Photo", NewFile("photo.jpg", 10));
            WaitFor(() => Tiles(page).Length == 2, "the photo");
            Add(page, "Pick_Video_from_Gallery", NewFile("video.mp4", 20));
            WaitFor(() => Tiles(page).Length == 3, "the video");

            // The back icon returns to the category step, and pushing step 4 again reloads from
            // the database, which shows the two media were stored.
            Tap(Find<IconLabel>(page, l => l.Text == "fa-chevron-left"));
            WaitForPage<ReportCategoryPage>();
            page = PushStep();
            WaitFor(() => Tiles(page).Length == 3, "the media again");

            Assert.Equal(new[] { "image", "fa-video-camera", "fa-plus" }, Tiles(page));
            Assert.Equal(new[] { (MediaType.Image, 10L), (MediaType.Video, 20L) }, Stored().Select(m => (m.Type, m.size)));
            Tap(Find<IconLabel>(page, l => l.Text == "fa-video-camera"));
            WaitForPage<VideoView>();
        }

        [Fact]
        public void CancellingTheCameraAddsNothing()
        {
            var page = OpenStep();
            // A null NextFile makes the capture return no file, as a cancelled take does.
            Add(page, "Take_Photo", null);
            WaitFor(() => Output.Contains("[sheet]"), "the add sheet");

            // The add tile still works, so the cancelled take has run to its end.
            Tap(Find<IconLabel>(page, l => l.Text == "fa-plus"));
            // Splitting on "[sheet]" into three parts means the sheet was printed twice.
            WaitFor(() => Output.Split("[sheet]").Length == 3, "the add sheet again");

            Assert.Equal(new[] { "fa-plus" }, Tiles(page));
            Assert.Empty(Stored());
        }

        [Fact]
        public void WithoutACameraTakingAPhotoIsRefusedAndPickingStillWorks()
        {
            var page = OpenStep();
            Camera.IsCameraAvailable = false;
            Add(page, "Take_Photo", NewFile("photo.jpg", 10));
            WaitFor(() => Output.Contains("[alert]") && Output.Contains(L("Not_available")), "the not-available alert");
            Assert.Empty(Stored());

            Add(page, "Pick_Photo_from_Gallery", NewFile("picked.jpg", 10));
            WaitFor(() => Tiles(page).Length == 2, "the picked photo");
            Assert.Single(Stored());
        }

        [Theory]
        [InlineData("Take_Photo")]
        [InlineData("Pick_Photo_from_Gallery")]
        [InlineData("Take_Video")]
        [InlineData("Pick_Video_from_Gallery")]
        public void ACaptureOrPickThatFailsShowsTheErrorAndAddsNothing(string choice)
        {
            var page = OpenStep();
            // missing.jpg is never created, so every choice fails on it and must show the Oups
            // alert.
            Add(page, choice, Path.Combine(Folder, "missing.jpg"));
            WaitFor(() => Output.Contains("[alert]") && Output.Contains(L("Oups")), "the error alert");

            Assert.Equal(new[] { "fa-plus" }, Tiles(page));
            Assert.Empty(Stored());
        }

        /// <summary>
        /// Traced: a lone new file of 52428800 bytes (50 × 1048576) is refused. 52428790 stored
        /// plus 10 new reaches exactly 52428800 and is accepted, while 52428791 plus 10 is refused.
        /// Two stored plus one is accepted; three stored plus one hits the count limit.
        /// </summary>
        [Theory]
        [InlineData(new long[0], 52428800L, "File_size_exceeds_the_allowable_limit")]
        [InlineData(new long[] { 52428790 }, 10L, null)]
        [InlineData(new long[] { 52428791 }, 10L, "Upload_size_exceeds_the_allowable_limit")]
        [InlineData(new long[] { 1, 1 }, 1L, null)]
        [InlineData(new long[] { 1, 1, 1 }, 1L, "You_have_reached_the_limit_for_the_number_of_uploads")]
        public void UploadsPastTheSizeOrCountLimitAreRefused(long[] stored, long size, string refusal)
        {
            var page = OpenStep(stored);
            var file = NewFile("new.jpg", size);
            try
            {
                Add(page, "Pick_Photo_from_Gallery", file);
                if (refusal != null) WaitFor(() => Output.Contains("[alert]") && Output.Contains(L(refusal)), refusal);
                else WaitFor(() => Tiles(page).Length == stored.Length + 2, "the new photo");
                Assert.Equal(stored.Length + (refusal == null ? 1 : 0), Stored().Length);
            }
            finally
            {
                // The new file can be 50 MiB long, so it is removed even when an assertion fails.
                File.Delete(file);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TappingAPhotoOpensItAndDeletingItAfterConfirmationRemovesIt(bool confirm)
        {
            // One stored image, so the only Image is its tile, and tapping it opens MediaView.
            var page = OpenStep(1);
            Tap(Find<Image>(page));
            var viewer = WaitForPage<MediaView>();

            // The queued bool answers the delete confirmation. On yes the viewer pops back to step
            // 4 with only the add tile; on no it stays open and the media remains.
            Answer(confirm);
            Tap(Find<IconLabel>(viewer, l => l.Text == "fa-trash-o"));
            WaitFor(() => Output.Contains(L("Are_you_sure_to_delete_this_media")), "the confirmation");

            if (confirm) WaitForPage<ReportUploadPage>();
            Assert.Equal(confirm ? new[] { "fa-plus" } : new[] { "image", "fa-plus" }, Tiles(page));
            Assert.Equal(confirm ? 0 : 1, Stored().Length);
            Assert.Equal(!confirm, TopPage is MediaView);
        }
    }
}
