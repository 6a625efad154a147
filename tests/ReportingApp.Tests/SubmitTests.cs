/*
 * Tests submitting reports. Summary writes a draft with a photo straight into App.Database and
 * opens its summary page, while Submitted stores a report already marked as submitted. Push asks
 * for a send the way the app does, over MessagingCenter, and returns the success or failure
 * message that comes back. The tests then compare the local row, read again through Stored, with
 * Server.Reports: ids and statuses copied back on success, an offline submission sent once the
 * connection returns, and nothing sent when a push fails.
 */
using System;
using System.Linq;
using System.Threading;
using FormsPlugin.Iconize;
using ReportingApp.Core.Models;
using ReportingApp.Core.Views;
using ReportingApp.Core.Views.Templates;
using ReportingApp.Messages;
using Xamarin.Forms;
using Xunit;

namespace ReportingApp.Tests
{
    public class SubmitTests : AppTest
    {
        /// <summary>
        /// Three bytes are enough to compare the photo the server receives with the one stored.
        /// </summary>
        static readonly byte[] Photo = { 1, 2, 3 };
        /// <summary>
        /// Set by Summary, then used by the tests to find the local row and the server's copy.
        /// </summary>
        Report draft;

        static string Text(string key) => LanguageManager.SharedInstance().Localize(key, null);

        /// <summary>
        /// Reads the row again by Id, so the test sees what pushing wrote rather than the object it
        /// holds.
        /// </summary>
        static Report Stored(Report report) => App.Database.GetReportByIdAsync(report.Id).Result;

        static bool Shows(Page page, string text) => Find<Label>(page, l => l.Text == text) != null;

        /// <summary>Opens the New report tab (which stores the server's categories), fills a draft with a photo, and shows its summary.</summary>
        ReportResumePage Summary()
        {
            StartApp();
            var tabs = OnMain(() => (ReportingAppPageCS)Application.Current.MainPage);
            var tab = OnMain(() => tabs.CurrentPage = tabs.Children[1]);
            // Waits for a tile so the categories are loaded before the draft names category 3.
            WaitFor(() => Find<CategoryItemTemplate>(TopPage) != null, "the categories");
            // CategoryId 3 with SubCategoryId 10 shows on the summary as "Other family problem -
            // Family conflict".
            draft = new Report { CategoryId = 3, SubCategoryId = 10, Description = "Children left alone", Location = "Port Louis" };
            App.Database.SaveReportAsync(draft).Wait();
            // The media is tied to the report by draft.Id, so the report is saved first.
            App.Database.CreateMediaAsync(new Media { ReportId = draft.Id, Path = "photo.jpg", Type = MediaType.Image, bytes = Photo, size = Photo.Length }).Wait();
            OnMain(() => tab.Navigation.PushAsync(new ReportResumePage()));
            var page = WaitForPage<ReportResumePage>();
            WaitFor(() => Shows(page, "Other family problem - Family conflict"), "the category on the summary");
            return page;
        }

        /// <summary>A submitted report waiting to be sent.</summary>
        static Report Submitted()
        {
            var report = new Report { CategoryId = 3, Description = "Children left alone", SubmittedOn = DateTime.Now };
            App.Database.SaveReportAsync(report).Wait();
            return report;
        }

        /// <summary>Asks for the push as the app does, and returns its answer.</summary>
        static object Push()
        {
            object answer = null;
            // A fresh object serves as the subscriber key, so the Unsubscribe calls remove only
            // these two handlers.
            var listener = new object();
            OnMain(() =>
            {
                MessagingCenter.Subscribe<PushSucceededMessage>(listener, "PushSucceededMessage", m => answer = m);
                MessagingCenter.Subscribe<PushFailedMessage>(listener, "PushFailedMessage", m => answer = m);
                // Both subscriptions are made before the send, so an answer that comes quickly is
                // not missed.
                MessagingCenter.Send(new StartLongRunningTaskMessage(), "StartLongRunningTaskMessage");
            });
            WaitFor(() => answer != null, "the push's answer");
            OnMain(() =>
            {
                // Unsubscribing after the answer keeps later Push calls from writing into this
                // closure.
                MessagingCenter.Unsubscribe<PushSucceededMessage>(listener, "PushSucceededMessage");
                MessagingCenter.Unsubscribe<PushFailedMessage>(listener, "PushFailedMessage");
            });
            return answer;
        }

        [Fact]
        public void SummaryShowsTheDraftAndSubmitSendsItWithItsPhoto()
        {
            var page = Summary();
            Assert.True(Shows(page, "Children left alone") && Shows(page, "Port Louis"));

            Tap(Find<Image>(page));
            var viewer = WaitForPage<MediaView>();
            Assert.False(Find<IconLabel>(viewer, l => l.Text == "fa-trash-o").IsVisible);
            Tap(Find<IconLabel>(viewer, l => l.Text == "fa-chevron-left"));
            WaitForPage<ReportResumePage>();

            TapText(page, Text("Submit"));
            var confirmation = WaitForPage<ConfirmationPage>();
            Assert.True(Shows(confirmation, Text("Your_report_has_been_sent")));

            // The server's report is matched by Guid against the draft's UniqueId, and it must
            // carry exactly one file with the photo's bytes.
            var sent = Assert.Single(Server.Reports, r => r.Guid == draft.UniqueId);
            Assert.Equal(Photo, Assert.Single(sent.Files).Bytes);
            Assert.Equal(sent.Id.ToString(), Stored(draft).SubmissionId);
            Assert.Equal(sent.StatusId, Stored(draft).StatusId);
        }

        [Fact]
        public void SubmittedOfflineItIsSentWhenTheConnectionComesBack()
        {
            var page = Summary();
            Connectivity.IsConnected = false;

            TapText(page, Text("Submit"));
            var confirmation = WaitForPage<ConfirmationPage>();
            Assert.True(Shows(confirmation, Text("Unable_to_send_your_report")));
            Assert.DoesNotContain(Server.Reports, r => r.Guid == draft.UniqueId);
            Assert.Equal(1, Stored(draft).StatusId);

            Connectivity.IsConnected = true;
            // Restoring the connection alone must trigger the send; WaitFor polls until
            // SubmissionId is written.
            WaitFor(() => Stored(draft).SubmissionId != null, "the report to be sent");
            Assert.Equal(Server.Reports.Single(r => r.Guid == draft.UniqueId).Id.ToString(), Stored(draft).SubmissionId);
        }

        [Fact]
        public void AReportTheServerAlreadyHoldsTakesTheServersId()
        {
            StartApp();
            var report = Submitted();
            Push();
            var id = Stored(report).SubmissionId;
            // Clearing SubmissionId and StatusId makes the row look unsent while the server
            // already holds it by Guid. The second push must take the server's id rather than
            // create a copy, which Assert.Single checks.
            App.Database.ExecuteAsync("UPDATE [Report] SET SubmissionId=NULL, StatusId=NULL WHERE Id=?", report.Id).Wait();

            Assert.IsType<PushSucceededMessage>(Push());
            Assert.Equal(id, Stored(report).SubmissionId);
            Assert.Equal(1, Stored(report).StatusId);
            Assert.Single(Server.Reports, r => r.Guid == report.UniqueId);
        }

        [Fact]
        public void APushAskedWithAnAlreadyCancelledTokenLeavesLaterPushesWorking()
        {
            StartApp();
            // A token created already cancelled makes PushReports throw. GetAwaiter().GetResult()
            // rethrows the exception without wrapping it, so ThrowsAny sees the
            // OperationCanceledException.
            Assert.ThrowsAny<OperationCanceledException>(() => TaskCounter.PushReports(new CancellationToken(true)).GetAwaiter().GetResult());
            var report = Submitted();

            Assert.IsType<PushSucceededMessage>(Push());
            Assert.NotNull(Stored(report).SubmissionId);
        }

        [Theory]
        [InlineData("", new byte[] { 1 }, false, typeof(AggregateException))] // the server refuses it (no guid: BAD_REQUEST)
        [InlineData(null, null, false, typeof(ArgumentNullException))] // a media without its bytes
        [InlineData(null, new byte[] { 1 }, true, typeof(AggregateException))] // no server answers
        public void AFailedPushKeepsTheReportUnsent(string uniqueId, byte[] bytes, bool serverDown, Type failure)
        {
            StartApp();
            var report = Submitted();
            // A null uniqueId keeps the stored UniqueId, while an empty string overwrites it so
            // that the server refuses the report.
            if (uniqueId != null) App.Database.ExecuteAsync("UPDATE [Report] SET UniqueId=? WHERE Id=?", uniqueId, report.Id).Wait();
            App.Database.CreateMediaAsync(new Media { ReportId = report.Id, Path = "photo.jpg", bytes = bytes }).Wait();
            var endpoint = Core.GlobalSetting.Instance.DataEndpoint;
            if (serverDown) Core.GlobalSetting.Instance.DataEndpoint = "http://127.0.0.1:9/api/";

            try
            {
                // The failure comes back inside PushFailedMessage rather than being thrown, and
                // each row names the Exception type it expects.
                Assert.IsType(failure, Assert.IsType<PushFailedMessage>(Push()).Exception);
            }
            finally
            {
                // Restoring the endpoint in finally keeps later tests reaching the server even
                // when the assertion fails.
                Core.GlobalSetting.Instance.DataEndpoint = endpoint;
            }
            // After any failure the row must stay without a SubmissionId, and the server must hold
            // nothing with its Guid.
            Assert.Null(Stored(report).SubmissionId);
            Assert.DoesNotContain(Server.Reports, r => r.Guid == report.UniqueId);
        }
    }
}
