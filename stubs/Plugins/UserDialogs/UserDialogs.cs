// Stand-in for the Acr.UserDialogs package, which is not served here: the entry point.
namespace Acr.UserDialogs
{
    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new PageDialogs();
    }
}
