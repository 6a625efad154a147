using System.Threading.Tasks;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace ReportingApp.Core.Helpers
{
    /// <summary>
    /// Asks the user for a permission the app needs when it is not granted yet.
    /// </summary>
    public static class PermissionHelper
    {
        public static async Task<bool> CheckPermissions(Permission permission)
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);

            if (status != PermissionStatus.Granted)
            {
                var results = await CrossPermissions.Current.RequestPermissionsAsync(permission);
                results.TryGetValue(permission, out status);
            }

            return status == PermissionStatus.Granted;
        }
    }
}
