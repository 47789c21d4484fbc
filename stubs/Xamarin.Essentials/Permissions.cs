// Stands in for Xamarin.Essentials.Permissions and PermissionStatus: the device's answer to a permission.
using System.Threading.Tasks;
using Android.StandIn;

namespace Xamarin.Essentials
{
    /// <summary>A permission's status on the device.</summary>
    public enum PermissionStatus
    {
        Unknown = 0,
        Denied = 1,
        Disabled = 2,
        Granted = 3,
        Restricted = 4
    }

    /// <summary>Checks and requests the device's permissions.</summary>
    public static class Permissions
    {
        /// <summary>The permission's current status.</summary>
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
            => new TPermission().CheckStatusAsync();

        /// <summary>Asks the device for the permission; gives the status it ends with.</summary>
        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
            => new TPermission().RequestAsync();

        /// <summary>A permission the device can check and request.</summary>
        public abstract class BasePermission
        {
            /// <summary>The permission's current status.</summary>
            public abstract Task<PermissionStatus> CheckStatusAsync();

            /// <summary>Asks for the permission; gives the status it ends with.</summary>
            public abstract Task<PermissionStatus> RequestAsync();
        }

        /// <summary>Writing to shared storage: its status is DeviceState.StorageWrite.</summary>
        public class StorageWrite : BasePermission
        {
            /// <summary>The device's storage-write status.</summary>
            public override Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(DeviceState.StorageWrite);

            /// <summary>The device's answer to the request: the user keeps the status the device has (a denial stays denied).</summary>
            public override Task<PermissionStatus> RequestAsync() => Task.FromResult(DeviceState.StorageWrite);
        }
    }
}
