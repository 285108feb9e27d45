/*
 * Checks a runtime permission and asks for it when it is not yet granted, returning true only if
 * the final status is Granted.
 */
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System.Threading.Tasks;

namespace Cysarex.Pregnancy.Mobile.Core
{
    public class PermissionHelper
    {
        public static async Task<bool> Check(Permission permission)
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
            if (status != PermissionStatus.Granted)
            {
                var results = await CrossPermissions.Current.RequestPermissionsAsync(permission);
                // The request result maps each requested permission to its new status; only this
                // one is read.
                status = results[permission];
            }
            if (status == PermissionStatus.Granted)
            {
                return true;
            }
            return false;
        }
    }
}
