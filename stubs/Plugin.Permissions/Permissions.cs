// Stand-in for the Plugin.Permissions package (CrossPermissions, PermissionsImplementation and the Abstractions
// enums). A request stays pending, visible to the phone, until the activity hands the answer to
// OnRequestPermissionsResult. The grants belong to the install (the app data folder) while the process runs.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;
using Xamarin.Essentials;

namespace Plugin.Permissions.Abstractions
{
    /// <summary>
    /// Only Camera and Storage exist here; the plugin's own enum has many more, such as Location
    /// and Microphone.
    /// </summary>
    public enum Permission
    {
        Camera,
        Storage
    }

    /// <summary>
    /// Only Denied and Granted; the plugin also has Disabled, Restricted and Unknown, which this
    /// stub never gives.
    /// </summary>
    public enum PermissionStatus
    {
        Denied,
        Granted
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static PermissionsImplementation Current => PermissionsImplementation.Current;
    }

    public class PermissionsImplementation
    {
        private readonly Dictionary<int, (string[] Names, TaskCompletionSource<bool> Done)> _pending = new Dictionary<int, (string[], TaskCompletionSource<bool>)>();
        private readonly HashSet<string> _granted = new HashSet<string>();
        private readonly HashSet<string> _denied = new HashSet<string>();
        private string _install;
        private int _lastRequestCode = 24;

        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        /// <summary>The requests waiting for the phone's answer: request code and Android permission names.</summary>
        public IReadOnlyList<(int RequestCode, string[] Permissions)> Pending
        {
            get { lock (_pending) return _pending.Select(p => (p.Key, p.Value.Names)).ToList(); }
        }

        private static string[] AndroidNames(Permission permission) => permission == Permission.Camera
            ? new[] { "android.permission.CAMERA" }
            : new[] { "android.permission.READ_EXTERNAL_STORAGE", "android.permission.WRITE_EXTERNAL_STORAGE" };

        private PermissionStatus Status(Permission permission)
        {
            lock (_pending)
            {
                if (_install != FileSystem.AppDataDirectory)
                {
                    _install = FileSystem.AppDataDirectory;
                    _granted.Clear();
                    _denied.Clear();
                }
                return AndroidNames(permission).All(_granted.Contains) ? PermissionStatus.Granted : PermissionStatus.Denied;
            }
        }

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) => Task.FromResult(Status(permission));

        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            lock (_pending) return Task.FromResult(Status(permission) != PermissionStatus.Granted && AndroidNames(permission).Any(_denied.Contains));
        }

        public async Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            if (permissions.Any(p => Status(p) != PermissionStatus.Granted))
            {
                var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                lock (_pending)
                    _pending.Add(++_lastRequestCode, (permissions.SelectMany(AndroidNames).Distinct().ToArray(), done));
                await done.Task;
            }
            return permissions.Distinct().ToDictionary(p => p, Status);
        }

        /// <summary>The user's answer, as the activity receives it; results for other request codes are ignored.</summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            TaskCompletionSource<bool> done;
            lock (_pending)
            {
                if (!_pending.Remove(requestCode, out var request))
                    return;
                done = request.Done;
                for (var i = 0; i < permissions.Length; i++)
                {
                    var granted = grantResults[i] == Android.Content.PM.Permission.Granted;
                    (granted ? _granted : _denied).Add(permissions[i]);
                    (granted ? _denied : _granted).Remove(permissions[i]);
                }
            }
            done.TrySetResult(true);
        }
    }
}
