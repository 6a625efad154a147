/*
 * Uploads every report the local database holds as not sent, one at a time, and tells the UI the
 * outcome through MessagingCenter on the main thread. PushReports blocks overlapping runs with the
 * static isBusy flag, fails at once with an OperationCanceledException message when there is no
 * connection, and runs the upload loop on a worker task. PushReport sends each report as one
 * multipart request with its JSON and media files, then stores the server's submission and status
 * ids on the report row.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;


using Newtonsoft.Json;
using Plugin.Connectivity;
using ReportingApp;
using ReportingApp.Core;
using ReportingApp.Core.Helpers;
using ReportingApp.Core.Models;
using ReportingApp.Messages;
using Xamarin.Forms;

namespace ReportingApp
{
    public static class TaskCounter
    {
        /// <summary>
        /// Shared by all callers; a second PushReports call while one is running returns at once
        /// without sending any message.
        /// </summary>
        static bool isBusy = false;

        public static async Task PushReports(CancellationToken token)
        {
            if (isBusy) return;

            isBusy = true;

            if (!CrossConnectivity.Current.IsConnected)
            {
                // Being offline is reported as a failure carrying a new
                // OperationCanceledException, and no report is read.
                Device.BeginInvokeOnMainThread(() =>
                    MessagingCenter.Send(new PushFailedMessage
                    {
                        Exception = new OperationCanceledException()
                    }, "PushFailedMessage"));

                isBusy = false;

                return;
            }

            // If the token is already cancelled when Task.Run starts, the lambda never runs, so
            // isBusy is cleared here too, and later pushes still run.
            try
            {
                await Task.Run(async () =>
                {
                    try
                    {
                        var reports = await App.Database.GetNotSentReportsAsync();

                        // Count is the number of unsent reports found before pushing, e.g. 3
                        // pending reports give Count 3, though the message is sent only after all
                        // three pushes finish.
                        var succeededMessage = new PushSucceededMessage
                        {
                            Count = reports.Count
                        };

                        if (reports.Count > 0)
                        {
                            foreach (var report in reports)
                            {
                                // Cancellation is checked before each report; the exception thrown
                                // here, like any push error, skips the remaining reports and is
                                // sent as a PushFailedMessage.
                                token.ThrowIfCancellationRequested();

                                await PushReport(report);
                            }
                        }

                        Device.BeginInvokeOnMainThread(() => MessagingCenter.Send(succeededMessage, "PushSucceededMessage"));
                    }
                    catch (Exception e)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                            MessagingCenter.Send(new PushFailedMessage { Exception = e }, "PushFailedMessage"));
                    }

                    // Reached after both success and a caught failure.
                    isBusy = false;
                }, token);
            }
            finally
            {
                isBusy = false;
            }

        }

        static async Task PushReport(Report report)
        {

            try
            {
                // SentAt is set on the object and goes into the serialized JSON, but the UPDATE
                // statements below write only SubmissionId and StatusId.
                report.SentAt = DateTime.UtcNow;

                //upload report
                var request = new FileUploadRequest("POST", new Uri($"{GlobalSetting.Instance.DataEndpoint}containers/reports/upload?guid={report.UniqueId}"));

                // The report itself is the first part, named report, with a file name built from
                // its UniqueId, e.g. UniqueId abc gives abc.json.
                request.AddMultipartData("report", new System.IO.MemoryStream(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(report))), "application/json", $"{report.UniqueId}.json");

                var medias = await App.Database.GetMediasAsync(report);

                if (medias.Count > 0)
                {
                    // Media parts are named file0, file1 and so on, in the order the database
                    // returns them.
                    var i = 0;

                    foreach (var media in medias)
                    {
                        var stream = new System.IO.MemoryStream(media.bytes);

                        string contentType = null;

                        var ext = Path.GetExtension(media.Path);


                        if (ext != null)
                        {

                            // Extensions are matched without the dot and ignoring case, e.g.
                            // photo.JPG gives jpg and image/jpeg; no extension or an unlisted one
                            // leaves contentType null.
                            switch (ext.TrimStart('.').ToLowerInvariant())
                            {


                                case "jpeg":
                                case "jpg":
                                    contentType = "image/jpeg";
                                    break;
                                case "png":
                                    contentType = "image/png";
                                    break;
                                case "gif":
                                    contentType = "image/gif";
                                    break;
                                case "bmp":
                                    contentType = "image/bmp";
                                    break;
                                case "mp4":
                                    contentType = "video/mp4";
                                    break;

                                case "avi":
                                    contentType = "video/x-msvideo";
                                    break;
                            }

                        }

                        request.AddMultipartData($"file{i}", stream, contentType, Path.GetFileName(media.Path));

                        i++;
                    }
                }

                var response = await request.GetResponseAsync();

                var serverResult = JsonConvert.DeserializeObject<UploadResponse>(response.GetResponseText());

                // The reply must hold result.fields, whose numeric id becomes the string
                // SubmissionId, e.g. id 42 is stored as "42".
                report.SubmissionId = serverResult.result.fields.id.ToString();

                report.StatusId = serverResult.result.fields.statusId;

                await App.Database.ExecuteAsync("UPDATE [Report] SET SubmissionId=?, StatusId=? WHERE Id=?", report.SubmissionId, report.StatusId, report.Id);


            }
            catch (AggregateException aggregateException)
            {
                // Only an AggregateException wrapping a WebException that carries a server
                // response is examined; the error code REPORT_ALREADY_EXISTS is handled like a
                // success, storing the reportId and statusId from the error body.
                var webException = aggregateException.InnerException as WebException;

                if (webException != null)
                {
                    if (webException.Response != null)
                    {
                        using (var stream = webException.Response.GetResponseStream())
                        {
                            var errorMessage = new StreamReader(stream).ReadToEnd();

                            var error = JsonConvert.DeserializeObject<LBException>(errorMessage);

                            if (error.error.code == "REPORT_ALREADY_EXISTS")
                            {
                                report.SubmissionId = error.error.reportId.ToString();
                                report.StatusId = error.error.statusId;

                                await App.Database.ExecuteAsync("UPDATE [Report] SET SubmissionId=?, StatusId=? WHERE Id=?", report.SubmissionId, report.StatusId, report.Id);
                            }
                            else
                            {
                                // A throw from inside this catch clause leaves the method
                                // directly; the general catch below does not see it, so
                                // SubmissionId is not reset.
                                throw;
                            }
                        }
                    }
                    else
                    {
                        // No answer from the server: the push failed and the report stays unsent.
                        throw;
                    }
                }
                else
                {
                    throw;
                }


            }
            catch (Exception)
            {

                // Any other failure clears SubmissionId in the database before rethrowing, which
                // ends the loop in PushReports.
                report.SubmissionId = null;

                await App.Database.ExecuteAsync("UPDATE [Report] SET SubmissionId=? WHERE Id=?", report.SubmissionId, report.Id);

                throw;
            }

        }

    }




}
