// Stand-in for the Plugin.Permissions package, which is not served here: a device stand-in that grants
// whatever is asked. A permission reads Denied until it has been requested, and Granted after.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public class PermissionsImplementation : IPermissions
    {
        private readonly HashSet<Permission> granted = new HashSet<Permission>();

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            lock (granted)
                return Task.FromResult(granted.Contains(permission) ? PermissionStatus.Granted : PermissionStatus.Denied);
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var result = new Dictionary<Permission, PermissionStatus>();
            lock (granted)
            {
                foreach (var permission in permissions ?? new Permission[0])
                {
                    granted.Add(permission);
                    result[permission] = PermissionStatus.Granted;
                }
            }
            return Task.FromResult(result);
        }
    }
}
