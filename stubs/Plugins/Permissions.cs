// Stands in for the Plugin.Permissions package (its Xamarin build needs a device): there is no user to ask
// on this machine, so every permission is granted.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    /// <summary>
    /// Holds only these three permissions, unlike Plugin.Permissions, whose enum lists many more,
    /// such as Location and Contacts.
    /// </summary>
    public enum Permission
    {
        Camera,
        Photos,
        Storage
    }

    /// <summary>
    /// Granted is the only status here, unlike the package, which also has Denied, Disabled,
    /// Restricted and Unknown.
    /// </summary>
    public enum PermissionStatus
    {
        Granted
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);

        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);

        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new GrantingPermissions();

        private class GrantingPermissions : IPermissions
        {
            public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
            {
                return Task.FromResult(PermissionStatus.Granted);
            }

            public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
            {
                return Task.FromResult(false);
            }

            public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
            {
                return Task.FromResult(permissions.Distinct().ToDictionary(x => x, x => PermissionStatus.Granted));
            }
        }
    }
}
