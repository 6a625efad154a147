// Stand-in for the Xam.Plugin.Media package, which is not served here: a camera and gallery stand-in.
// Every take or pick hands back NextFile, which the start or a test sets; null stands for the user
// cancelling, and the call returns null. The flags are all true at first.
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public class MediaImplementation : IMedia
    {
        public string NextFile { get; set; }

        public bool IsCameraAvailable { get; set; } = true;

        public bool IsTakePhotoSupported { get; set; } = true;

        public bool IsPickPhotoSupported { get; set; } = true;

        public bool IsTakeVideoSupported { get; set; } = true;

        public bool IsPickVideoSupported { get; set; } = true;

        public Task<bool> Initialize() => Task.FromResult(true);

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Next();

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Next();

        public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options) => Next();

        public Task<MediaFile> PickVideoAsync() => Next();

        private Task<MediaFile> Next()
        {
            var path = NextFile;
            return Task.FromResult(path == null ? null : new MediaFile(path));
        }
    }
}
