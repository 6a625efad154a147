// Stand-in for the Xam.Plugin.Media package, which is not served here: a file the camera took or the
// gallery picked. Each GetStream call opens a new read stream on it; Dispose leaves the file in place.
using System;
using System.IO;

namespace Plugin.Media.Abstractions
{
    public class MediaFile : IDisposable
    {
        private bool disposed;

        internal MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            if (disposed)
                throw new ObjectDisposedException(nameof(MediaFile));
            return new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        public void Dispose()
        {
            disposed = true;
        }
    }
}
