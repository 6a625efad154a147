// Stand-in for the Xam.Plugin.Media package, which is not served here: the entry point; cast Current
// to MediaImplementation to set the file the camera or gallery hands back.
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();
    }
}
