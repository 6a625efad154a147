/*
 * Holds the draft's photos and videos in Medias, kept in step with the database. AddMedia adds one
 * from the camera or gallery within the count and size limits. Tapping an item stores it in the
 * media field and opens a viewer with this instance as its view model; DeleteMedia then removes
 * that stored media and closes the viewer. LoadAsync is virtual, and ReportResumeViewModel extends
 * it to fill its summary after the media load. Media are written to the database as they are added
 * or deleted, and PushCommand only opens the summary page.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using ReportingApp.Core;
using ReportingApp.Core.Events;
using ReportingApp.Core.Helpers;
using ReportingApp.Core.Models;
using ReportingApp.Core.ViewModels;
using ReportingApp.Core.Views;
using ReportingApp.i18n;
using Xamarin.Forms;

namespace ReportingApp
{
    /// <summary>
    /// Step 4: the draft's photos and videos. The summary derives from it for the list, its load
    /// and the viewer.
    /// </summary>
    public class ReportUploadViewModel : BaseViewModel
    {
        /// <summary>The number of uploads that Recommend_max_3_files names.</summary>
        const int MaxMediaCount = 3;

        bool isEditable;
        /// <summary>
        /// The media shown in the open viewer: set by PushModal and read by DeleteMedia.
        /// </summary>
        Media media;

        public ICommand LoadCommand { get; private set; }
        public ICommand PushModalCommand { get; private set; }
        public ICommand PopModalCommand { get; private set; }
        public ICommand DeleteMediaCommand { get; private set; }
        public ICommand AddMediaCommand { get; private set; }
        public ICommand PushCommand { get; private set; }

        public ReportUploadViewModel(Page page, IUserDialogs dialogs) : base(page, dialogs)
        {
            LoadCommand = new Command(async () => await LoadAsync());
            PushModalCommand = new Command<MediaItemTappedEventArgs>(async e => await PushModal(e));
            PopModalCommand = new Command(async () => await page.Navigation.PopModalAsync());
            DeleteMediaCommand = new Command(async () => await DeleteMedia());
            AddMediaCommand = new Command(async () => await AddMedia());
            PushCommand = new Command(async () => await page.Navigation.PushAsync(new ReportResumePage()));
        }

        /// <summary>The draft's media, as stored.</summary>
        public ObservableCollection<Media> Medias { get; } = new ObservableCollection<Media>();

        /// <summary>Whether the open viewer offers to delete its media.</summary>
        public bool IsEditable
        {
            get { return isEditable; }
            set
            {
                isEditable = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Loads the draft and its media.</summary>
        protected virtual async Task LoadAsync()
        {
            // The draft is reloaded first, and LoadReportAsync's result selects which media are
            // read.
            var medias = await App.Database.GetMediasAsync(await LoadReportAsync());

            // The list is cleared before refilling, so running LoadCommand again does not
            // duplicate items.
            Medias.Clear();
            foreach (var item in medias) Medias.Add(item);
        }

        async Task PushModal(MediaItemTappedEventArgs e)
        {
            media = e.Media;
            IsEditable = e.IsEditable;

            // Videos get VideoView; every other type gets MediaView.
            var viewer = media.Type == MediaType.Video
                ? new VideoView(media) { ViewModel = this }
                : (Page)new MediaView(media) { ViewModel = this };
            await page.Navigation.PushModalAsync(viewer);
        }

        async Task DeleteMedia()
        {
            if (!await Dialogs.ConfirmAsync(AppResources.Are_you_sure_to_delete_this_media, AppResources.Delete_media, AppResources.Yes, AppResources.No))
            {
                return;
            }

            // Removed from the database before the list, then the viewer is closed. Declining the
            // confirmation leaves the viewer open.
            await App.Database.DeleteMediaAsync(media);
            Medias.Remove(media);
            await page.Navigation.PopModalAsync();
        }

        /// <summary>
        /// The count limit is checked before asking, so the user isn't sent to the camera for
        /// nothing; the size limits once the file is known.
        /// </summary>
        async Task AddMedia()
        {
            // With three media already attached, adding is refused before the action sheet opens.
            if (Medias.Count >= MaxMediaCount)
            {
                await Dialogs.AlertAsync(AppResources.You_have_reached_the_limit_for_the_number_of_uploads, AppResources.Sorry, AppResources.OK);
                return;
            }

            // Cancel, or any text matching none of the four options, leaves added null, and the
            // method returns after the try block.
            var choice = await Dialogs.ActionSheetAsync(AppResources.Add_Media, AppResources.CANCEL, null, null,
                AppResources.Take_Photo, AppResources.Pick_Photo_from_Gallery, AppResources.Take_Video, AppResources.Pick_Video_from_Gallery);

            Media added = null;
            try
            {
                if (choice == AppResources.Take_Photo) added = await MediaHelper.TakePhotoAsync();
                else if (choice == AppResources.Pick_Photo_from_Gallery) added = await MediaHelper.PickPhotoAsync();
                else if (choice == AppResources.Take_Video) added = await MediaHelper.TakeVideoAsync();
                else if (choice == AppResources.Pick_Video_from_Gallery) added = await MediaHelper.PickVideoAsync();
            }
            catch (NotSupportedException)
            {
                // No camera, or this capture or pick isn't supported on the phone.
                await Dialogs.AlertAsync(AppResources.Not_available, AppResources.Sorry, AppResources.OK);
                return;
            }
            catch (Exception failure)
            {
                // The camera or gallery failed, e.g. its permission was denied.
                await Dialogs.AlertAsync(failure.Message, AppResources.Oups, AppResources.OK);
                return;
            }

            if (added == null) return;

            // A media that comes back without bytes is reported as over the size limit.
            if (added.bytes == null)
            {
                await Dialogs.AlertAsync(AppResources.File_size_exceeds_the_allowable_limit, AppResources.Maximum_size_exceeded, AppResources.OK);
            }
            else if (Medias.Sum(m => m.size) + added.size > GlobalSetting.MaxUploadSize)
            {
                // The total of stored sizes plus the new size may equal
                // GlobalSetting.MaxUploadSize but not exceed it. For example, with a limit of 10,
                // a stored total of 7 allows a new size of 3 but refuses 4.
                await Dialogs.AlertAsync(AppResources.Upload_size_exceeds_the_allowable_limit, AppResources.Maximum_size_exceeded, AppResources.OK);
            }
            else
            {
                // The media is linked to the draft and stored before it joins the list, so the
                // list mirrors the database.
                added.ReportId = Report.Id;
                await App.Database.CreateMediaAsync(added);
                Medias.Add(added);
            }
        }
    }
}
