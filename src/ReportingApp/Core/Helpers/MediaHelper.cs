/*
 * Captures or picks photos and videos through the Media plugin. Each result is returned as a Media
 * object with path, type and size, plus the file's bytes when it is below
 * GlobalSetting.MaxUploadSize. The four public methods share one pattern: they create a
 * TaskCompletionSource, queue the plugin work onto the UI thread with
 * Device.BeginInvokeOnMainThread, and return the source's task at once. The queued lambda
 * initializes the plugin, checks device support and runs the capture or picker. It then copies the
 * stream with StreamToByteArray, disposes the file and completes the task. The caller's await ends
 * only when that UI-thread work sets a result or an exception.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media;
using Plugin.Media.Abstractions;
using ReportingApp.Core.Models;
using Xamarin.Forms;

namespace ReportingApp.Core.Helpers
{
    public static class MediaHelper
    {
        public static Task<Media> TakePhotoAsync(string Name = "test.jpg", string Directory = "Sample",
            PhotoSize PhotoSize = PhotoSize.Medium)
        {
            // Carries the result of the main-thread callback back to the caller; the lambda cannot
            // return the Media directly.
            var tcs = new TaskCompletionSource<Media>();

            try
            {
                // BeginInvokeOnMainThread returns before the lambda runs, so this method returns
                // the pending task without waiting for the capture.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        // Initialize must complete before the support flags below are read.
                        await CrossMedia.Current.Initialize();
                        if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                        {
                            // Lack of support fails the task with NotSupportedException, which
                            // callers can tell apart from a null result.
                            tcs.SetException(new NotSupportedException());
                            return;
                        }
                        var file = await CrossMedia.Current.TakePhotoAsync(
                            new StoreCameraMediaOptions
                            {
                                PhotoSize = PhotoSize,
                                Directory = Directory,
                                Name = Name
                            }
                        );
                        // Stays null when the plugin returns no file, so callers must handle a
                        // null Media as well as a failed task.
                        Media media = null;
                        if (file != null)
                        {
                            // Length is read before any copying, and reading it does not advance
                            // the position that StreamToByteArray copies from.
                            using (var stream = file.GetStream())
                            {
                                media = new Media
                                {
                                    Path = file.Path,
                                    Type = MediaType.Image,
                                    size = stream.Length
                                };
                                // Files of MaxUploadSize bytes or more keep bytes null and only Path and size
                                // are set, so callers must check bytes before uploading.
                                if (media.size < GlobalSetting.MaxUploadSize)
                                {
                                    media.bytes = StreamToByteArray(stream);
                                }
                            }
                            // Disposes the plugin's MediaFile after the using block has closed its
                            // stream.
                            file.Dispose();
                        }
                        // Completing the task resumes the caller; every path through the lambda
                        // sets the task exactly once.
                        tcs.SetResult(media);
                    }
                    catch (Exception ex)
                    {
                        // A capture or pick that fails fails the returned task, so the caller hears of it.
                        tcs.SetException(ex);
                    }
                });
            }
            catch (Exception ex)
            {
                // Catches failures in queuing the callback itself, so the task is failed rather
                // than left pending forever.
                tcs.SetException(ex);
            }
            return tcs.Task;
        }

/*
 * PICK PHOTO
 */

        public static Task<Media> PickPhotoAsync(PhotoSize PhotoSize = PhotoSize.Medium)
        {
            var tcs = new TaskCompletionSource<Media>();
            try
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await CrossMedia.Current.Initialize();
                        // Picking needs only gallery support, not a camera.
                        if (!CrossMedia.Current.IsPickPhotoSupported)
                        {
                            tcs.SetException(new NotSupportedException());
                            return;
                        }
                        // Only PhotoSize is passed to the picker, whereas TakePhotoAsync also sets
                        // Name and Directory.
                        var file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                        {
                            PhotoSize = PhotoSize
                        });
                        Media media = null;
                        if (file != null)
                        {
                            using (var stream = file.GetStream())
                            {
                                media = new Media
                                {
                                    Path = file.Path,
                                    Type = MediaType.Image,
                                    size = stream.Length
                                };
                                // Same size rule as TakePhotoAsync: bytes stay null at or above
                                // MaxUploadSize.
                                if (media.size < GlobalSetting.MaxUploadSize)
                                {
                                    media.bytes = StreamToByteArray(stream);
                                }
                            }
                            file.Dispose();
                        }
                        tcs.SetResult(media);
                    }
                    catch (Exception ex)
                    {
                        tcs.SetException(ex);
                    }
                });
            }
            catch (Exception ex)
            {
                tcs.SetException(ex);
            }
            return tcs.Task;
        }

/*
 * TAKE
 * VIDEO
 */

        public static Task<Media> TakeVideoAsync(string Name = "video.mp4", string Directory = "DefaultVideos")
        {
            var tcs = new TaskCompletionSource<Media>();
            try
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await CrossMedia.Current.Initialize();
                        // Requires both a camera and support for video capture.
                        if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakeVideoSupported)
                        {
                            tcs.SetException(new NotSupportedException());
                            return;
                        }
                        // DesiredLength reads GlobalSetting.VideoMaxDuration as seconds; a value
                        // of 30 would request a 30-second limit.
                        var file = await CrossMedia.Current.TakeVideoAsync(
                            new StoreVideoOptions
                            {
                                Name = Name,
                                Directory = Directory,
                                DesiredLength = TimeSpan.FromSeconds(GlobalSetting.VideoMaxDuration)
                            }
                        );
                        Media media = null;
                        if (file != null)
                        {
                            using (var stream = file.GetStream())
                            {
                                // Tagged MediaType.Video, which sets these results apart from the
                                // image results of the photo methods.
                                media = new Media
                                {
                                    Path = file.Path,
                                    Type = MediaType.Video,
                                    size = stream.Length
                                };
                                if (media.size < GlobalSetting.MaxUploadSize)
                                {
                                    media.bytes = StreamToByteArray(stream);
                                }
                            }
                            file.Dispose();
                        }
                        tcs.SetResult(media);
                    }
                    catch (Exception ex)
                    {
                        tcs.SetException(ex);
                    }
                });
            }
            catch (Exception ex)
            {
                tcs.SetException(ex);
            }
            return tcs.Task;
        }

/*
 * PICK VIDEOS
 */

        public static Task<Media> PickVideoAsync()
        {
            var tcs = new TaskCompletionSource<Media>();
            try
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await CrossMedia.Current.Initialize();
                        if (!CrossMedia.Current.IsPickVideoSupported)
                        {
                            tcs.SetException(new NotSupportedException());
                            return;
                        }
                        // Called with no options, so the plugin's defaults apply.
                        var file = await CrossMedia.Current.PickVideoAsync();
                        Media media = null;
                        if (file != null)
                        {
                            using (var stream = file.GetStream())
                            {
                                media = new Media
                                {
                                    Path = file.Path,
                                    Type = MediaType.Video,
                                    size = stream.Length
                                };
                                if (media.size < GlobalSetting.MaxUploadSize)
                                {
                                    media.bytes = StreamToByteArray(stream);
                                }
                            }
                            file.Dispose();
                        }
                        tcs.SetResult(media);
                    }
                    catch (Exception ex)
                    {
                        tcs.SetException(ex);
                    }
                });
            }
            catch (Exception ex)
            {
                tcs.SetException(ex);
            }
            return tcs.Task;
        }

        /// <summary>
        /// Copies from the stream's current position to its end into a new array; input is neither
        /// closed nor disposed here, so the caller still owns it.
        /// </summary>
        public static byte[] StreamToByteArray(Stream input)
        {
            using (var ms = new MemoryStream())
            {
                input.CopyTo(ms);
                // ToArray returns a new array sized to the written length, so it stays valid after
                // the MemoryStream is disposed.
                return ms.ToArray();
            }
        }
    }
}
